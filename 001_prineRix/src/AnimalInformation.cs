/*
 * Holds one animal's study data: identity and pump, body details, its group, activation and KVO
 * options, and time stamps kept as text, with real-time starts as Int64 values. It owns two
 * dead-volume settings, a schedule of its own, and four synchronized collections that gather log
 * lines and refill records separately for the KVO phase and the infusion phase. Also declares
 * KVOSetting for a study's KVO parameters and PumpHistory for one pump log record.
 */
using System;
using System.Collections.Generic;
using PumpDBManager;

namespace prineRix
{
    public class AnimalInformation : IDisposable
    {
        /// <summary>
        /// Unset marker for the int fields; the weight uses -1 as a decimal.
        /// </summary>
        private const int NULL_VALUE = -1;

        private String m_AnimalID;
        private decimal m_AnimalWeight;
        private String m_PumpID;
        private int m_PumpCalibrationFactor;
        private AnimalSexType m_Sex;
        private int m_AnimalAge;
        private AnimalAgeUnitType m_AgeUnit;
        private String m_AnimalSpecies;
        private String m_AnimalStrain;
        private String m_AdministrationRoute;
        private string m_GroupID;
        private bool m_UseActivation;
        private decimal m_ActivationStartTime;      //活性化時間
        private bool m_UseKVO;                      // KVOを使用するかのフラグ
        private String m_KVOStartTime;              // KVO開始時間
        private String m_ExchangeStartTime;         // 交換開始時間
        private String m_FlushingStartTime;         // フラッシング開始時間
        private String m_AdministrationStartTime;   // 動物投与開始時刻
        private String m_PumpStartTime;             // ポンプ開始時刻（動物投与開始の時刻と異なる可能性がある）
        private String m_StartAllTime;              // 一括開始時刻
        private String m_AbortAllTime;              // 一括停止時刻
        private String m_IndividualStartTime;       // 個別開始時刻
        private String m_IndividualAbortTime;       // 個別停止時刻
        private String m_KVOReasonOfStop;           // KVO中止理由
        private String m_AdministrationReasonOfStop;// 投与中止理由                                          
        /// <summary>
        /// Neither Int64 value is set by the constructor, so both start at 0.
        /// </summary>
        private Int64 m_RealKVOStartEpochTime;      // リアルタイムモードのKVO開始時間
        private Int64 m_RealAdministrationStartEpochTime;   //　リアルタイムモードの投与開始時刻
        /// <summary>
        /// Struct field, so its members can be set in place; initParams marks part of it unset.
        /// </summary>
        public DeadVolumeSetting DVSetting;         // デッドボリューム設定情報

        /// <summary>
        /// SynchronizedCollection locks each individual call such as Add or Clear; enumerating it
        /// while another thread adds requires holding its SyncRoot.
        /// </summary>
        public SynchronizedCollection<byte[]> KVOHistory;    // KVO中のログデータフルラインの配列
        public SynchronizedCollection<RefillLogs> KVORemarks;    // デッドボリューム補充歴用 KVO中（デフォルトのデッドボリューム補充）構造体配列

        /// <summary>
        /// Created all zero and given no -1 markers here, unlike DVSetting.
        /// </summary>
        public DeadVolumeSetting InfusionDVSetting; // デフォルトのデッドボリューム設定以外に、投与パターンセットアップで設定したデフォルトよりも新たに設定したデッドボリューム設定情報
        /// <summary>
        /// Starts as a default schedule, not a group's, and is disposed with this animal. The
        /// InfusionProtocol copy constructor yields a schedule with its own arrays when a group's
        /// schedule is to be held here.
        /// </summary>
        public InfusionProtocol m_InfusionProtocol; // 初期状態は、GroupInformationのクローンを保持し、投与パターンセットアップでデフォルトからカスタマイズされた場合には、再度、適合伸長情報を入力する
        public SynchronizedCollection<byte[]> InfusionHistory;    // 投与開始から終了するまでのログデータフルラインの配列
        public SynchronizedCollection<RefillLogs> InfusionRemarks;    // デッドボリューム補充歴用 投与中の補充　構造体配列

        private bool m_IsStudy;

        /// <summary>
        /// 無効値定義
        /// </summary>
        public int NullValue
        {
            get { return NULL_VALUE; }
        }

        /// <summary>
        /// 動物IDの読み書き可能プロパティ
        /// </summary>
        public String AnimalID
        {
            get { return m_AnimalID; }
            set { m_AnimalID = value; }
        }

        /// <summary>
        /// 動物体重の読み書き可能プロパティ
        /// </summary>
        public decimal AnimalWeight
        {
            get { return m_AnimalWeight; }
            set { m_AnimalWeight = value; }
        }

        /// <summary>
        /// ポンプIDの読み書き可能プロパティ
        /// </summary>
        public String PumpID
        {
            get { return m_PumpID; }
            set { m_PumpID = value; }
        }

        /// <summary>
        /// ポンプのキャリブレーションファクターの読み書き可能プロパティ
        /// </summary>
        public int PumpCalibrationFactor
        {
            get { return m_PumpCalibrationFactor; }
            set { m_PumpCalibrationFactor = value; }
        }

        /// <summary>
        /// 動物性別（0:不明、1:オス、2:メス）
        /// </summary>
        public AnimalSexType Sex
        {
            get { return m_Sex; }
            set { m_Sex = value; }
        }

        /// <summary>
        /// 動物の年齢
        /// </summary>
        public int AnimalAge
        {
            get { return m_AnimalAge; }
            set { m_AnimalAge = value; }
        }
        /// <summary>
        /// 動物の年齢単位
        /// </summary>
        public AnimalAgeUnitType AgeUnit
        {
            get { return m_AgeUnit; }
            set { m_AgeUnit = value; }
        }

        /// <summary>
        /// 動物の種類
        /// </summary>
        public String AnimalSpecies
        {
            get { return m_AnimalSpecies; }
            set { m_AnimalSpecies = value; }
        }

        /// <summary>
        /// 動物の系
        /// </summary>
        public String AnimalStrain
        {
            get { return m_AnimalStrain; }
            set { m_AnimalStrain = value; }
        }

        /// <summary>
        /// 投与経路
        /// </summary>
        public String AdministrationRoute
        {
            get { return m_AdministrationRoute; }
            set { m_AdministrationRoute = value; }
        }

        /// <summary>
        /// グループIDの読み書き可能プロパティ
        /// </summary>
        public String GroupID
        {
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }

        /// <summary>
        /// 活性化時間を使用するかのスイッチを読み書きするプロパティ
        /// </summary>
        public bool UseActivation
        {
            get { return m_UseActivation; }
            set { m_UseActivation = value; }
        }

        /// <summary>
        /// 活性化時間を読み書きするプロパティ
        /// </summary>
        public decimal ActivationStartTime
        {
            get { return m_ActivationStartTime; }
            set { m_ActivationStartTime = value; }
        }

        /// <summary>
        /// KVO実行状態を読み書きするプロパティ
        /// </summary>
        public bool UseKVO
        {
            get { return m_UseKVO; }
            set { m_UseKVO = value; }
        }

        /// <summary>
        /// KVO開始時間を読み書きするプロパティ
        /// </summary>
        public String KVOStartTime
        {
            get { return m_KVOStartTime; }
            set { m_KVOStartTime = value; }
        }

        /// <summary>
        /// 交換開始時間を読み書きするプロパティ
        /// </summary>
        public String ExchangeStartTime
        {
            get { return m_ExchangeStartTime; }
            set { m_ExchangeStartTime = value; }
        }

        /// <summary>
        /// フラッシング開始時間を読み書きするプロパティ
        /// </summary>
        public String FlushingStartTime
        {
            get { return m_FlushingStartTime; }
            set { m_FlushingStartTime = value; }
        }

        /// <summary>
        /// 投与開始時間を読み書きするプロパティ
        /// </summary>
        public String AdministrationStartTime
        {
            get { return m_AdministrationStartTime; }
            set { m_AdministrationStartTime = value; }
        }

        /// <summary>
        /// ポンプ開始時間を読み書きするプロパティ
        /// </summary>
        public String PumpStartTime
        {
            get { return m_PumpStartTime; }
            set { m_PumpStartTime = value; }
        }

        /// <summary>
        /// 一括開始時間を読み書きするプロパティ（評価用）
        /// </summary>
        public String StartAllTime
        {
            get { return m_StartAllTime; }
            set { m_StartAllTime = value; }
        }
        /// <summary>
        /// 一括停止時間を読み書きするプロパティ（評価用）
        /// </summary>
        public String AbortAllTime
        {
            get { return m_AbortAllTime; }
            set { m_AbortAllTime = value; }
        }

        /// <summary>
        /// 個別開始時間を読み書きするプロパティ（評価用）
        /// </summary>
        public String IndividualStartTime
        {
            get { return m_IndividualStartTime; }
            set { m_IndividualStartTime = value; }
        }

        /// <summary>
        /// 個別停止時間を読み書きするプロパティ（評価用）
        /// </summary>
        public String IndividualAbortTime
        {
            get { return m_IndividualAbortTime; }
            set { m_IndividualAbortTime = value; }
        }
        /// <summary>
        /// KVO中止理由を読み書きするプロパティ
        /// </summary>
        public String KVOReasonOfStop
        {
            get { return m_KVOReasonOfStop; }
            set { m_KVOReasonOfStop = value; }
        }

        /// <summary>
        /// 投与中止理由を読み書きするプロパティ
        /// </summary>
        public String AdministrationReasonOfStop
        {
            get { return m_AdministrationReasonOfStop; }
            set { m_AdministrationReasonOfStop = value; }
        }


        public Int64 RealKVOStartEpochTime
        {
            get { return m_RealKVOStartEpochTime; }
            set { m_RealKVOStartEpochTime = value; }
        }

        public Int64 RealAdministrationStartEpochTime
        {
            get { return m_RealAdministrationStartEpochTime; }
            set { m_RealAdministrationStartEpochTime = value; }
        }

        public bool IsStudy
        {
            get { return m_IsStudy; }
            set { m_IsStudy = value; }
        }

        /// <summary>
        /// Creates every owned object before initParams, which writes only scalars and DVSetting
        /// members. String fields are never set, so AnimalID, PumpID, GroupID and the time texts
        /// start null rather than empty; UseActivation and UseKVO start false.
        /// </summary>
        public AnimalInformation()
        {
            DVSetting = new DeadVolumeSetting();     // デフォルトの設定（装置にセットした初期状態の設定を保持する）
            KVOHistory = new SynchronizedCollection<byte[]>();        // バイト配列のコレクションの生成
            KVORemarks = new SynchronizedCollection<RefillLogs>();    // KVO中の補充歴構造体の生成
            InfusionDVSetting = new DeadVolumeSetting();     // デフォルトの設定（投与パターンセットアップで設定したカスタマイズした設定を保持する。以前の設定データでデフォルトは上書きされない）
            InfusionHistory = new SynchronizedCollection<byte[]>();     // バイト配列のコレクションの生成
            InfusionRemarks = new SynchronizedCollection<RefillLogs>();  // 投与中の補充歴構造体を生成
            m_InfusionProtocol = new InfusionProtocol();    // 投与スケジュールの初期化
            initParams();
        }

        /// <summary>
        /// Disposes the schedule, which nulls most of its arrays, then empties the four
        /// collections; the collections stay usable afterwards but the schedule does not.
        /// </summary>
        public void Dispose()
        {
            this.m_InfusionProtocol.Dispose();
            KVOHistory.Clear();
            InfusionHistory.Clear();
            KVORemarks.Clear();
            InfusionRemarks.Clear();
        }

        /// <summary>
        /// 各データを初期化する。
        /// </summary>
        private void initParams()
        {
            // Only these DVSetting members get -1; the tube style, flushing duration, KVO and
            // exchange values and the total volume stay 0 from the struct default.
            DVSetting.EnableDVSetting = false;
            DVSetting.InnerVolume = -1;
            DVSetting.OutletTubeLength = -1;
            DVSetting.ConncetTubeLength = -1;
            DVSetting.ConnectedTubeDiameter = -1;
            DVSetting.ConnectedTubeVolume = -1;
            DVSetting.FlushingFlowRate = -1;

            m_AnimalAge = NULL_VALUE;
            m_AnimalWeight = (decimal)-1.0;
            m_PumpCalibrationFactor = NULL_VALUE;
            m_Sex = AnimalSexType.Undefined;
            m_AgeUnit = AnimalAgeUnitType.day;  // デフォルトは日
            m_IsStudy = false;
        }
    }

    /// <summary>
    /// KVO情報
    /// </summary>
    public struct KVOSetting
    {
        /// <summary>
        /// With no constructor, new KVOSetting() leaves rates and durations 0 and all flags false;
        /// the -1 marker appears only where code writes it.
        /// </summary>
        private decimal m_FlowRate;
        private decimal m_Duration;
        private int m_WakeupIntervalSelect;
        private bool m_KVOSkip;

        public decimal FlowRate
        {
            get { return m_FlowRate; }
            set { m_FlowRate = value; }
        }

        public decimal Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }

        public int WakeupIntervalSelect
        {
            get { return m_WakeupIntervalSelect; }
            set { m_WakeupIntervalSelect = value; }
        }

        public bool KVOSkip
        {
            get { return m_KVOSkip; }
            set { m_KVOSkip = value; }
        }
        /// <summary>
        /// 「投与パターンセットアップ」ボタンがオンで終了したかのフラグ
        /// </summary>
        public bool InfusionProtcolButton;
        public bool KVOFinished;                // KVOが正常に終了した場合のフラグ処理用
    }



    /// <summary>
    /// Value type: each assignment or collection insert copies all seven fields.
    /// </summary>
    public struct PumpHistory
    {
        private String m_TimeStamp;
        private String m_LogMessage;
        private byte m_Idx;
        private Int64 m_Starttime;
        private int m_Duration;
        private int m_Pulse;
        private double m_Flowrate;

        public String TimeStamp
        {
            get { return m_TimeStamp; }
            set { m_TimeStamp = value; }
        }

        public String LogMessage
        {
            get { return m_LogMessage; }
            set { m_LogMessage = value; }
        }

        public byte Idx
        {
            get { return m_Idx; }
            set { m_Idx = value; }
        }

        public Int64 Starttime
        {
            get { return m_Starttime; }
            set { m_Starttime = value; }
        }

        public int Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }

        public int Pulse
        {
            get { return m_Pulse; }
            set { m_Pulse = value; }
        }

        public double Flowrate
        {
            get { return m_Flowrate; }
            set { m_Flowrate = value; }
        }
    }
}
