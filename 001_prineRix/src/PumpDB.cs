/*
 * Per-pump record of the serial number, the calibration factor, counts of schedule sends and
 * end-code reads, and the condition and state values. Because it is a struct, assignment copies
 * it, so an edited copy must be stored back to change the original. A default instance has a null
 * serial number, zero counts and each enum at its zero value.
 */
using PumpDBManager;

namespace prineRix
{
    /// <summary>
    /// ポンプ情報。
    /// </summary>
    public struct PumpDB
    {
        private string m_PumpSerialNumber;
        private int m_CalibrationFactor;
        /// <summary>
        /// A plain counter with no overflow or range check; nothing here increments it.
        /// </summary>
        private int m_SetScheduleCount;
        private int m_GetEndCodeCount;
        private PumpConditionType m_ConditionType;
        private PumpStateType m_StateType;

        /// <summary>
        /// 機器製造番号。
        /// </summary>
        public string PumpSerialNumber { get { return this.m_PumpSerialNumber; } set { this.m_PumpSerialNumber = value; } }

        /// <summary>
        /// 機器校正定数。
        /// </summary>
        public int CalibrationFactor { get { return this.m_CalibrationFactor; } set { this.m_CalibrationFactor = value; } }

        /// <summary>
        /// スケジュール送信回数。
        /// </summary>
        public int SetScheduleCount { get { return this.m_SetScheduleCount; } set { this.m_SetScheduleCount = value; } }

        /// <summary>
        /// 終了コード取得回数。
        /// </summary>
        public int GetEndCodeCount { get { return this.m_GetEndCodeCount; } set { this.m_GetEndCodeCount = value; } }

        /// <summary>
        /// ポンプ条件情報。
        /// </summary>
        public PumpConditionType PumpCondition { get { return this.m_ConditionType; } set { this.m_ConditionType = value; } }

        /// <summary>
        /// ポンプ状態情報。
        /// </summary>
        public PumpStateType PumpState { get { return this.m_StateType; } set { this.m_StateType = value; } }
    }
}
