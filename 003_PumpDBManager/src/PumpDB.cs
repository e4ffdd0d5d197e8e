/*
 * Describes one peristaltic pump: its serial number, calibration factor, two counters for
 * schedules set and end codes received, and its condition and operating state. It only stores
 * values and never increments the counters. A zero-filled instance starts with both counts at 0,
 * PumpCondition at STATE_NEW and PumpState at STATE_IDLE, the first members of their enums.
 */
namespace PumpDBManager
{
	/// <summary>
	/// ペリスタルティックポンプ情報取扱いクラス
	/// </summary>
	public struct PumpDB
	{
		/// <summary>
		///ペリスタルティックポンプのシリアルナンバー
		/// </summary>
		private string m_PumpSerialNumber;
		public string PumpSerialNumber
		{
			get
			{
				return m_PumpSerialNumber;
			}
			set
			{
				m_PumpSerialNumber = value;
			}
		}
		
		/// <summary>
		/// ペリスタルティックポンプのキャリブレーション係数値
		/// </summary>
		private int m_CalibrationFactor;
		/// <summary>
		/// A plain int with no range check here.
		/// </summary>
		public int CalibrationFactor
		{
			get
			{
				return m_CalibrationFactor;
			}
			set
			{
				m_CalibrationFactor = value;
			}
		}
    
		/// <summary>
		/// ペリスタルティックポンプのスケジュール設定カウント値
		/// </summary>
		private int m_SetScheduleCount;
		public int SetScheduleCount
		{
			get
			{
				return m_SetScheduleCount;
			}
			set
			{
				m_SetScheduleCount = value;
			}
		}

		/// <summary>
		/// ペリスタルティックポンプの終了コード受信カウント値
		/// </summary>
		private int m_GetEndCodeCount;
		public int GetEndCodeCount
		{
			get
			{
				return m_GetEndCodeCount;
			}
			set
			{
				m_GetEndCodeCount = value;
			}
		}
		    
		/// <summary>
		/// 状態属性値
		/// </summary>
		private PumpConditionType m_ConditionType;
		public PumpConditionType PumpCondition
		{
			get
			{
				return m_ConditionType;
			}
			set
			{
				m_ConditionType = value;
			}
		}
		    
		/// <summary>
		/// 動作状態属性値
		/// </summary>
		private PumpStateType m_StateType;
		public PumpStateType PumpState
		{
			get
			{
				return m_StateType;
			}
			set
			{
				m_StateType = value;
			}
		}
	}
}
