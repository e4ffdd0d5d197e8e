/*
 * Holds one dosing group's settings: concentration and its unit, weight and dose ranges, KVO and
 * activation options, a step schedule (InfusionProtocol) and a dead-volume setting
 * (DeadVolumeSetting), and defines RefillLogs for refill records. Numeric settings start at -1 to
 * mean not yet entered, and NullValue exposes that marker. A group owns its schedule, and CopyTo
 * writes values into the destination's own schedule arrays, so two groups never share arrays after
 * a copy. DeadVolumeSetting is a value type held in a public field, so its members are set in
 * place on the owning object.
 */
using System;
using PumpDBManager;

namespace prineRix
{
    /// <summary>
    /// グループに対する情報を保持する構造体
    /// </summary>
    public class GroupInformation : IDisposable
    {
        /// <summary>
        /// Marker for a value not yet entered; every decimal setting of a new group holds -1 until
        /// written, so callers compare against NullValue rather than against zero.
        /// </summary>
        private static readonly decimal NULL_VALUE = (decimal)-1.0;

        private String m_GroupID;
        private String m_ComposedID;
        private decimal m_Concentration;
        private ConcentrationUnitType m_CUnit;

        private decimal m_WeightRangeLower;
        private decimal m_WeightRangeUpper;
        private decimal m_DoseRangeLower;
        private decimal m_DoseRangeUpper;
        /// <summary>
        /// Starts at 0 here while a new InfusionProtocol starts its own WakeupIntervalSelect at 1;
        /// the two are separate fields, and CopyTo copies each of them.
        /// </summary>
        private int m_WakeupIntervalSelect;

        /// <summary>
        /// Created by the constructor and owned by this group; Dispose passes on to it.
        /// </summary>
        public InfusionProtocol IProtocol;      // 投与スケジュール
        /// <summary>
        /// A struct in a public field, so an assignment such as DVSetting.InnerVolume = x changes
        /// the stored value, while reading it into a local or passing it as an argument gives a
        /// separate copy.
        /// </summary>
        public DeadVolumeSetting DVSetting;     // デッドボリューム設定情報構造体（回復対応）

        private bool m_UseKVO;                  // KVOを使用するかのフラグ
        private bool m_UseActivation;
        private decimal m_ActivationStartTime;

        public decimal NullValue
        {
            get { return NULL_VALUE; }
        }

        public String GroupID
        {
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }

        public String ComposedID
        {
            get { return m_ComposedID; }
            set { m_ComposedID = value; }
        }

        public decimal Concentration
        {
            get { return m_Concentration; }
            set { m_Concentration = value; }
        }

        public ConcentrationUnitType CUnit
        {
            get { return m_CUnit; }
            set { m_CUnit = value; }
        }

        public decimal WeightRangeLower
        {
            get { return m_WeightRangeLower; }
            set { m_WeightRangeLower = value; }
        }

        public decimal WeightRangeUpper
        {
            get { return m_WeightRangeUpper; }
            set { m_WeightRangeUpper = value; }
        }

        public decimal DoseRangeLower
        {
            get { return m_DoseRangeLower; }
            set { m_DoseRangeLower = value; }
        }

        public decimal DoseRangeUpper
        {
            get { return m_DoseRangeUpper; }
            set { m_DoseRangeUpper = value; }
        }

        public int WakeupIntervalSelect
        {
            get { return m_WakeupIntervalSelect; }
            set { m_WakeupIntervalSelect = value; }
        }

        public bool UseKVO
        {
            get { return m_UseKVO; }
            set { m_UseKVO = value; }
        }

        public bool UseActivation
        {
            get { return m_UseActivation; }
            set { m_UseActivation = value; }
        }

        public decimal ActivationStartTime
        {
            get { return m_ActivationStartTime; }
            set { m_ActivationStartTime = value; }
        }

        /// <summary>
        /// Allocates the schedule first, then marks each numeric setting unset with -1. The unit
        /// defaults to ug_ml, activation is on with start time 0, and KVO is off. TotalDeadVolume
        /// is not set here, so it keeps the struct default of 0.
        /// </summary>
        public GroupInformation()
        {
            IProtocol = new InfusionProtocol();

            m_Concentration = NULL_VALUE;
            m_WeightRangeUpper = NULL_VALUE;
            m_WeightRangeLower = NULL_VALUE;
            m_DoseRangeLower = NULL_VALUE;
            m_DoseRangeUpper = NULL_VALUE;
            m_WakeupIntervalSelect = 0;
            m_ComposedID = String.Empty;
            m_CUnit = ConcentrationUnitType.ug_ml;
            m_GroupID = String.Empty;
            m_UseKVO = false;
            m_UseActivation = true;         // デフォルトでは活性化時間を使用
            m_ActivationStartTime = (decimal)0.0;

            // デッドボリューム各値をNULL値で初期化
            // 回復対応
            DVSetting.EnableDVSetting = false;
            DVSetting.InnerVolume = NULL_VALUE;
            DVSetting.OutletTubeLength = NULL_VALUE;
            // The tube style is the only dead-volume member given a real default; the tube length,
            // diameter and volume stay at -1.
            DVSetting.CTubeStyle = ConnectedTubeType.Volume;
            DVSetting.ConncetTubeLength = NULL_VALUE;
            DVSetting.ConnectedTubeDiameter = NULL_VALUE;
            DVSetting.ConnectedTubeVolume = NULL_VALUE;
            DVSetting.FlushingFlowRate = NULL_VALUE;
            DVSetting.FlushingDuration = NULL_VALUE;
            DVSetting.KVOFlowRate = NULL_VALUE;
            DVSetting.KVODuration = NULL_VALUE;
            DVSetting.ExchangeFlowRate = NULL_VALUE;
            DVSetting.ExchangeDuration = NULL_VALUE;
        }

        /// <summary>
        /// Disposes only the schedule, which sets most of its arrays to null; after this, CopyTo or
        /// IsEqual involving this group throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            IProtocol.Dispose();
        }

        /// <summary>
        /// Compares field by field and returns false at the first difference. UseKVO,
        /// UseActivation, ActivationStartTime and DVSetting take no part, so groups that differ
        /// only there are reported equal. srcGroupInformation must not be null. Two fresh groups
        /// compare equal, since -1 equals -1 in every unset field.
        /// </summary>
        public bool IsEqual(GroupInformation srcGroupInformation)
        {
            // The schedule is checked first and in full; a null IProtocol on either side throws.
            if (IProtocol.IsEqual(srcGroupInformation.IProtocol) == false)
            {
                return false;
            }

            // Decimal comparison is by value, so 1.0 and 1.00 count as the same concentration.
            if (m_Concentration != srcGroupInformation.Concentration)
            {
                return false;
            }

            if (m_WeightRangeUpper != srcGroupInformation.WeightRangeUpper)
            {
                return false;
            }

            if (m_WeightRangeLower != srcGroupInformation.WeightRangeLower)
            {
                return false;
            }

            if (m_DoseRangeLower != srcGroupInformation.DoseRangeLower)
            {
                return false;
            }

            if (m_DoseRangeUpper != srcGroupInformation.DoseRangeUpper)
            {
                return false;
            }

            if (m_WakeupIntervalSelect != srcGroupInformation.WakeupIntervalSelect)
            {
                return false;
            }

            // String != compares content ordinally and case-sensitively; null and String.Empty
            // count as different.
            if (m_ComposedID != srcGroupInformation.ComposedID)
            {
                return false;
            }

            if (m_CUnit != srcGroupInformation.CUnit)
            {
                return false;
            }

            if (m_GroupID != srcGroupInformation.GroupID)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Overwrites dst with this group's values, including the KVO, activation and dead-volume
        /// settings that IsEqual leaves out. The schedule is copied element by element into dst's
        /// existing arrays instead of replacing dst.IProtocol, so later edits to either group stay
        /// separate. dst and its schedule arrays must be non-null.
        /// </summary>
        public void CopyTo(GroupInformation dst)
        {
            dst.Concentration = this.Concentration;
            dst.WeightRangeUpper = this.WeightRangeUpper;
            dst.WeightRangeLower = this.WeightRangeLower;
            dst.DoseRangeLower = this.DoseRangeLower;
            dst.DoseRangeUpper = this.DoseRangeUpper;
            dst.WakeupIntervalSelect = this.WakeupIntervalSelect;
            dst.ComposedID = this.ComposedID;
            dst.CUnit = this.CUnit;
            dst.GroupID = this.GroupID;
            dst.UseKVO = this.UseKVO;
            dst.UseActivation = this.UseActivation;
            dst.ActivationStartTime = this.ActivationStartTime;

            // Schedule fields are copied one property at a time, so a field added to
            // InfusionProtocol needs a line here as well as in its copy constructor and IsEqual.
            dst.IProtocol.DoseRangeLower = this.IProtocol.DoseRangeLower;
            dst.IProtocol.DoseRangeUpper = this.IProtocol.DoseRangeUpper;
            dst.IProtocol.WakeupIntervalSelect = this.IProtocol.WakeupIntervalSelect;
            dst.IProtocol.InfUnit = this.IProtocol.InfUnit;
            dst.IProtocol.TUnit = this.IProtocol.TUnit;
            dst.IProtocol.UseSteps = this.IProtocol.UseSteps;

            // Copies all 15 slots whether used or not, so unused steps also carry their -1 markers
            // into dst; both InfusionProtocol constructors give arrays of exactly this length.
            for (int i = 0; i < this.IProtocol.InfusionStepMax; i++)
            {
                dst.IProtocol.InfusionAmount[i] = this.IProtocol.InfusionAmount[i];
                dst.IProtocol.Duration[i] = this.IProtocol.Duration[i];
                dst.IProtocol.ProgramID[i] = this.IProtocol.ProgramID[i];
                dst.IProtocol.RepeatTimes[i] = this.IProtocol.RepeatTimes[i];
                dst.IProtocol.StartTime[i] = this.IProtocol.StartTime[i];
                dst.IProtocol.EndTime[i] = this.IProtocol.EndTime[i];
            }

            // デッドボリューム設定データ（回復対応）
            dst.DVSetting.EnableDVSetting = this.DVSetting.EnableDVSetting;
            // Each member is set on dst.DVSetting directly, which works because it is a field.
            // Every member of the struct is written, TotalDeadVolume included, so dst ends with an
            // identical dead-volume setting.
            dst.DVSetting.InnerVolume = this.DVSetting.InnerVolume;
            dst.DVSetting.OutletTubeLength = this.DVSetting.OutletTubeLength;
            dst.DVSetting.CTubeStyle = this.DVSetting.CTubeStyle;
            dst.DVSetting.ConnectedTubeDiameter = this.DVSetting.ConnectedTubeDiameter;
            dst.DVSetting.ConncetTubeLength = this.DVSetting.ConncetTubeLength;
            dst.DVSetting.ConnectedTubeVolume = this.DVSetting.ConnectedTubeVolume;
            dst.DVSetting.FlushingFlowRate = this.DVSetting.FlushingFlowRate;
            dst.DVSetting.FlushingDuration = this.DVSetting.FlushingDuration;
            dst.DVSetting.KVOFlowRate = this.DVSetting.KVOFlowRate;
            dst.DVSetting.KVODuration = this.DVSetting.KVODuration;
            dst.DVSetting.ExchangeFlowRate = this.DVSetting.ExchangeFlowRate;
            dst.DVSetting.ExchangeDuration = this.DVSetting.ExchangeDuration;
            dst.DVSetting.TotalDeadVolume = this.DVSetting.TotalDeadVolume;
        }
    }

    /// <summary>
    /// 投与スケジュールに対する保持構造体
    /// </summary>
    public class InfusionProtocol : IDisposable
    {
        /// <summary>
        /// Fixes the length of all six per-step arrays; every loop over steps in this class runs to
        /// this bound.
        /// </summary>
        private const int INFUSIONSTEP_MAX = 15;		// 投与ステップ数の最大値
        /// <summary>
        /// Both limits fit in the byte type used by RepeatTimes and are exposed through
        /// RepeateTimesMax and RepeatEnd.
        /// </summary>
        private const byte REPEATETIMES_MAX = 250;      // しきい値の最大値
        private const byte REPEAT_END = 255;            // リピート終了
        /// <summary>
        /// Unset marker for ProgramID entries; the decimal fields use the same -1 written as a
        /// decimal.
        /// </summary>
        private const int NULL_VALUE = -1;

        private decimal m_DoseRangeLower;
        private decimal m_DoseRangeUpper;
        private int m_WakeupIntervalSelect;
        private InfusionUnitType m_InfUnit;
        private TimeUnitType m_TUnit;
        private int m_UseSteps;

        /// <summary>
        /// The six arrays are parallel: index i of each describes step i, and both constructors
        /// allocate them with INFUSIONSTEP_MAX entries.
        /// </summary>
        public decimal[] InfusionAmount;	            // 注入量
        public decimal[] Duration;	            // 持続時間（単位は秒）
        public int[] ProgramID;		        	    // プログラムID
        public byte[] RepeatTimes;					    // 繰り返し回数（250回しきい値のため、byte型）
        public double[] StartTime;						// 開始時間（最大２日間、秒に変換し、小数点以下２桁まで利用する）
        public double[] EndTime;							// 終了時間（最大２日間、秒に変換し、小数点以下２桁まで利用する）
        public int InfusionStepMax
        {
            get { return INFUSIONSTEP_MAX; }
        }
        public byte RepeateTimesMax
        {
            get { return REPEATETIMES_MAX; }
        }
        public byte RepeatEnd
        {
            get { return REPEAT_END; }
        }
        public int NullValue
        {
            get { return NULL_VALUE; }
        }

        public decimal DoseRangeLower
        {
            get { return m_DoseRangeLower; }
            set { m_DoseRangeLower = value; }
        }

        public decimal DoseRangeUpper
        {
            get { return m_DoseRangeUpper; }
            set { m_DoseRangeUpper = value; }
        }

        public int WakeupIntervalSelect
        {
            get { return m_WakeupIntervalSelect; }
            set { m_WakeupIntervalSelect = value; }
        }

        public InfusionUnitType InfUnit
        {
            get { return m_InfUnit; }
            set { m_InfUnit = value; }
        }

        public TimeUnitType TUnit
        {
            get { return m_TUnit; }
            set { m_TUnit = value; }
        }

        public int UseSteps
        {
            get { return m_UseSteps; }
            set { m_UseSteps = value; }
        }
        
        /// <summary>
        /// Sets the same defaults as resetParams (ranges -1, wakeup selection 1, ul_hr and hr
        /// units, UseSteps 0), then fills every step slot through initParams.
        /// </summary>
        public InfusionProtocol()
        {
            m_DoseRangeLower = (decimal)-1.0;
            m_DoseRangeUpper = (decimal)-1.0;
            m_WakeupIntervalSelect = 1;
            m_InfUnit = InfusionUnitType.ul_hr;
            m_TUnit = TimeUnitType.hr;
            m_UseSteps = 0;

            InfusionAmount = new decimal[INFUSIONSTEP_MAX];
            Duration = new decimal[INFUSIONSTEP_MAX];
            ProgramID = new int[INFUSIONSTEP_MAX];
            RepeatTimes = new byte[INFUSIONSTEP_MAX];
            StartTime = new double[INFUSIONSTEP_MAX];
            EndTime = new double[INFUSIONSTEP_MAX];

            initParams();
        }

        /// <summary>
        /// Deep copy: new arrays are allocated and filled element by element, so the copy shares no
        /// array with srcInfusionProtocol. The source must be non-null and not disposed, or reading
        /// its arrays throws.
        /// </summary>
        public InfusionProtocol(InfusionProtocol srcInfusionProtocol)
        {
            m_DoseRangeLower = srcInfusionProtocol.DoseRangeLower;
            m_DoseRangeUpper = srcInfusionProtocol.DoseRangeUpper;
            m_WakeupIntervalSelect = srcInfusionProtocol.WakeupIntervalSelect;
            m_InfUnit = srcInfusionProtocol.InfUnit;
            m_TUnit = srcInfusionProtocol.TUnit;
            m_UseSteps = srcInfusionProtocol.UseSteps;

            InfusionAmount = new decimal[INFUSIONSTEP_MAX];
            Duration = new decimal[INFUSIONSTEP_MAX];
            ProgramID = new int[INFUSIONSTEP_MAX];
            RepeatTimes = new byte[INFUSIONSTEP_MAX];
            StartTime = new double[INFUSIONSTEP_MAX];
            EndTime = new double[INFUSIONSTEP_MAX];

            for (int i = 0; i < INFUSIONSTEP_MAX; i++)
            {
                InfusionAmount[i] = srcInfusionProtocol.InfusionAmount[i];
                Duration[i] = srcInfusionProtocol.Duration[i];
                ProgramID[i] = srcInfusionProtocol.ProgramID[i];
                RepeatTimes[i] = srcInfusionProtocol.RepeatTimes[i];
                StartTime[i] = srcInfusionProtocol.StartTime[i];
                EndTime[i] = srcInfusionProtocol.EndTime[i];
            }
        }

        /// <summary>
        /// Compares the scalar settings, then each of the 15 slots of every array, returning false
        /// at the first difference. All slots are compared whatever UseSteps holds. StartTime and
        /// EndTime are doubles compared exactly, so values reached by different arithmetic can
        /// differ in the last bit.
        /// </summary>
        public bool IsEqual(InfusionProtocol srcInfusionProtocol)
        {
            if (m_DoseRangeLower != srcInfusionProtocol.DoseRangeLower)
            {
                return false;
            }

            if (m_DoseRangeUpper != srcInfusionProtocol.DoseRangeUpper)
            {
                return false;
            }

            if (m_WakeupIntervalSelect != srcInfusionProtocol.WakeupIntervalSelect)
            {
                return false;
            }

            if (m_InfUnit != srcInfusionProtocol.InfUnit)
            {
                return false;
            }

            if (m_TUnit != srcInfusionProtocol.TUnit)
            {
                return false;
            }

            if (m_UseSteps != srcInfusionProtocol.UseSteps)
            {
                return false;
            }

            for (int i = 0; i < INFUSIONSTEP_MAX; i++)
            {
                if (this.InfusionAmount[i] != srcInfusionProtocol.InfusionAmount[i])
                {
                    return false;
                }

                if (this.Duration[i] != srcInfusionProtocol.Duration[i])
                {
                    return false;
                }

                if (this.ProgramID[i] != srcInfusionProtocol.ProgramID[i])
                {
                    return false;
                }

                if (this.RepeatTimes[i] != srcInfusionProtocol.RepeatTimes[i])
                {
                    return false;
                }

                if (this.StartTime[i] != srcInfusionProtocol.StartTime[i])
                {
                    return false;
                }

                if (this.EndTime[i] != srcInfusionProtocol.EndTime[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sets the amount, duration, program ID and repeat arrays to null while StartTime and
        /// EndTime stay allocated; afterwards the copy constructor, IsEqual, resetParams and
        /// GroupInformation.CopyTo throw NullReferenceException on this instance.
        /// </summary>
        public void Dispose()
        {
            this.InfusionAmount = null;
            this.Duration = null;
            this.ProgramID = null;
            this.RepeatTimes = null;
        }

        // パラメータを初期化する。
        private void initParams()
        {
            // Amounts, durations and program IDs become -1 (unset); repeat counts and start and
            // end times become 0. The arrays must already exist, so this runs only after
            // allocation.
            for (int i = 0; i < INFUSIONSTEP_MAX; i++)
            {
                InfusionAmount[i] = (decimal)-1.0;
                Duration[i] = (decimal)-1.0;
                ProgramID[i] = NULL_VALUE;
                RepeatTimes[i] = 0;
                StartTime[i] = 0;
                EndTime[i] = 0;
            }
        }

        /// <summary>
        /// Returns an existing schedule to constructor defaults while keeping the same array
        /// objects, so code holding references to those arrays sees the reset values.
        /// </summary>
        public void resetParams()
        {
            m_DoseRangeLower = (decimal)-1.0;
            m_DoseRangeUpper = (decimal)-1.0;
            m_WakeupIntervalSelect = 1;
            m_InfUnit = InfusionUnitType.ul_hr;
            m_TUnit = TimeUnitType.hr;
            m_UseSteps = 0;

            initParams();
        }
    }

    /// <summary>
    /// デッドボリューム設定データ格納構造体　回復対応
    /// </summary>
    public struct DeadVolumeSetting
    {
        /// <summary>
        /// As a struct, new DeadVolumeSetting() or a fresh field starts with every member 0 or
        /// false; only owners that write -1 give members the unset marker.
        /// </summary>
        private bool m_EnableDVSetting;
        private decimal m_InnerVolume;          //  接続するシリンジの内容量データを格納する
        private decimal m_OutletTubeLength;     // ポンプから先端まのチューブ長さ
        private ConnectedTubeType m_CTubeStyle; // 接続するチューブのスタイル
        private decimal m_ConnectedTubeDiameter;
        private decimal m_ConnectedTubeLength;
        private decimal m_ConnectedTubeVolume;

        private decimal m_FlushingFlowRate;     // フラッシング流量
        private decimal m_FlushingDuration;     // フラッシング時Duration
        private decimal m_KVOFlowRate;          // KVO流量
        private decimal m_KVODuration;          // KVO時Duration
        private decimal m_ExchangeFlowRate;     // 交換流量
        private decimal m_ExchangeDuration;     // 交換時Duration
        private decimal m_TotalDeadVolume;      // デッドボリューム総量

        public bool EnableDVSetting
        {
            get { return m_EnableDVSetting; }
            set { m_EnableDVSetting = value; }
        }

        public decimal InnerVolume
        {
            get { return m_InnerVolume; }
            set { m_InnerVolume = value; }
        }

        public decimal OutletTubeLength
        {
            get { return m_OutletTubeLength; }
            set { m_OutletTubeLength = value; }
        }

        public ConnectedTubeType CTubeStyle
        {
            get { return m_CTubeStyle; }
            set { m_CTubeStyle = value; }
        }

        public decimal ConnectedTubeDiameter
        {
            get { return m_ConnectedTubeDiameter; }
            set { m_ConnectedTubeDiameter = value; }
        }

        /// <summary>
        /// Reads and writes m_ConnectedTubeLength despite the different spelling of the property
        /// name.
        /// </summary>
        public decimal ConncetTubeLength
        {
            get { return m_ConnectedTubeLength; }
            set { m_ConnectedTubeLength = value; }
        }

        public decimal ConnectedTubeVolume
        {
            get { return m_ConnectedTubeVolume; }
            set { m_ConnectedTubeVolume = value; }
        }

        public decimal FlushingFlowRate
        {
            get { return m_FlushingFlowRate; }
            set { m_FlushingFlowRate = value; }
        }

        public decimal KVOFlowRate
        {
            get { return m_KVOFlowRate; }
            set { m_KVOFlowRate = value; }
        }

        public decimal KVODuration
        {
            get { return m_KVODuration; }
            set { m_KVODuration = value; }
        }

        public decimal ExchangeFlowRate
        {
            get { return m_ExchangeFlowRate; }
            set { m_ExchangeFlowRate = value; }
        }

        public decimal ExchangeDuration
        {
            get { return m_ExchangeDuration; }
            set { m_ExchangeDuration = value; }
        }

        public decimal TotalDeadVolume
        {
            get { return m_TotalDeadVolume; }
            set { m_TotalDeadVolume = value; }
        }

        public decimal FlushingDuration
        {
            get { return m_FlushingDuration; }
            set { m_FlushingDuration = value; }
        }

        /// <summary>
        /// 回復対応
        /// デッドボリューム構造体のコピーを作る
        /// </summary>
        /// <param name="dvsetting"></param>
        public void Copy(DeadVolumeSetting dvsetting)
        {
            // Copies every member of the argument into this value. Because this is a struct, the
            // change persists only when called on a field or variable; called on a copy, such as a
            // value returned by a property, the change is lost.
            this.EnableDVSetting = dvsetting.EnableDVSetting;
            this.InnerVolume = dvsetting.InnerVolume;
            this.OutletTubeLength = dvsetting.OutletTubeLength;
            this.CTubeStyle = dvsetting.CTubeStyle;
            this.ConncetTubeLength = dvsetting.ConncetTubeLength;
            this.ConnectedTubeDiameter = dvsetting.ConnectedTubeDiameter;
            this.ConnectedTubeVolume = dvsetting.ConnectedTubeVolume;

            this.FlushingFlowRate = dvsetting.FlushingFlowRate;
            this.FlushingDuration = dvsetting.FlushingDuration;
            this.KVOFlowRate = dvsetting.KVOFlowRate;
            this.KVODuration = dvsetting.KVODuration;
            this.ExchangeFlowRate = dvsetting.ExchangeFlowRate;
            this.ExchangeDuration = dvsetting.ExchangeDuration;
            this.TotalDeadVolume = dvsetting.TotalDeadVolume;
        }
    }

    /// <summary>
    /// 回復対応 デッドボリューム補充歴用構造体
    /// </summary>
    public struct RefillLogs
    {
        /// <summary>
        /// Each instance records one refill; a value is copied whenever it is assigned or added to
        /// a collection.
        /// </summary>
        private decimal m_RefillVolume;
        private decimal m_NewWeight;
        private decimal m_NewConcentration;
        private string m_DateTime;
        private string m_Remark;

        public decimal RefillVolume
        {
            get { return m_RefillVolume; }
            set { m_RefillVolume = value; }
        }

        public decimal NewWeight
        {
            get { return m_NewWeight; }
            set { m_NewWeight = value; }
        }

        public decimal NewConcentration
        {
            get { return m_NewConcentration; }
            set { m_NewConcentration = value; }
        }

        /// <summary>
        /// Kept as text, not as System.DateTime; inside this struct the name DateTime means this
        /// property, so the system type needs its full name here.
        /// </summary>
        public string DateTime
        {
            get { return m_DateTime; }
            set { m_DateTime = value; }
        }

        public string Remark
        {
            get { return m_Remark; }
            set { m_Remark = value; }
        }
    }
}
