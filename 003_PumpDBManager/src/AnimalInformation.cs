/*
 * Holds one animal's registration data and two parallel sets of run data. KVO uses DVSetting,
 * KVOHistory and KVORemarks; infusion uses InfusionDVSetting, m_InfusionProtocol, InfusionHistory
 * and InfusionRemarks. The constructor creates every collection and the protocol before initParams
 * writes the unset markers, so only the string fields, which stay null until assigned, start out
 * null. The history and refill lists are SynchronizedCollection instances, which lock around each
 * single operation such as an add or remove; enumerating them still needs their SyncRoot lock.
 * Dispose releases the protocol's arrays and empties all four lists.
 */
using System;
using System.Collections.Generic;

namespace PumpDBManager
{
	/// <summary>
	/// 動物登録情報データ取扱いクラス
	/// </summary>
	public class AnimalInformation : IDisposable
	{
		#region ####　メンバ変数 ####

		/// <summary>
		/// 未設定値
		/// </summary>
		private const int NULL_VALUE = -1;
		public int NullValue
		{
			get
			{
				return NULL_VALUE;
			}
		}

		#endregion

		#region ####　プロパティ定義 ####

		/// <summary>
		/// 動物ID
		/// ・"/"・" "を含まない半角英数字
		/// ・32文字以下
		/// </summary>
		private string m_AnimalID;
		public string AnimalID
		{
			get
			{
				return m_AnimalID;
			}
			set
			{
				m_AnimalID = value;
			}
		}

		/// <summary>
		/// 動物体重値
		/// </summary>
		private decimal m_AnimalWeight;
		public decimal AnimalWeight
		{
			get
			{
				return m_AnimalWeight;
			}
			set
			{
				m_AnimalWeight = value;
			}
		}

		/// <summary>
		/// ペリスタルティックポンプID
		/// ・半角で英数字と"-"・"_"のみ
		/// ・最大26文字
		/// </summary>
		private string m_PumpID;
		public string PumpID
		{
			get
			{
				return m_PumpID;
			}
			set
			{
				m_PumpID = value;
			}
		}
		    
		/// <summary>
		/// 個体差補正値
		/// ・2000～8000の値</summary>
		private int m_PumpCalibrationFactor;
		/// <summary>
		/// Starts at NULL_VALUE (-1), which lies outside the documented 2000–8000 range.
		/// </summary>
		public int PumpCalibrationFactor
		{
			get
			{
				return m_PumpCalibrationFactor;
			}
			set
			{
				m_PumpCalibrationFactor = value;
			}
		}

		/// <summary>
		/// 動物の性別属性値
		/// </summary>
		private AnimalSexType m_Sex;
		public AnimalSexType Sex
		{
			get
			{
				return m_Sex;
			}
			set
			{
				m_Sex = value;
			}
		}

		/// <summary>
		/// 動物の年齢値
		/// </summary>
		private int m_AnimalAge;
		public int AnimalAge
		{
			get
			{
				return m_AnimalAge;
			}
			set
			{
				m_AnimalAge = value;
			}
		}

		/// <summary>
		/// 動物の年齢の単位属性値
		/// </summary>
		private	AnimalAgeUnitType m_AgeUnit;
		public AnimalAgeUnitType AgeUnit
		{
			get
			{
				return m_AgeUnit;
			}
			set
			{
				m_AgeUnit = value;
			}
		}

		/// <summary>
		/// 動物種
		/// ・最大20文字
		/// </summary>
		private string m_AnimalSpecies;
		public string AnimalSpecies
		{
			get
			{
				return m_AnimalSpecies;
			}
			set
			{
				m_AnimalSpecies = value;
			}
		}

		/// <summary>
		/// 動物株
		/// ・最大20文字
		/// </summary>
		private string m_AnimalStrain;
		public string AnimalStrain
		{
			get
			{
				return m_AnimalStrain;
			}
			set
			{
				m_AnimalStrain = value;
			}
		}

		/// <summary>
		/// 投与経路
		/// ・最大20文字
		/// </summary>
		private string m_AdministrationRoute;
		public string AdministrationRoute
		{
			get
			{
				return m_AdministrationRoute;
			}
			set
			{
				m_AdministrationRoute = value;
			}
		}

		/// <summary>
		/// グループuID
		/// </summary>
		private string m_GroupID;
		public string GroupID
		{
			get
			{
				return m_GroupID;
			}
			set
			{
				m_GroupID = value;
			}
		}

		/// <summary>
		/// KVO開始日時
		/// </summary>
		private string m_KVOStartTime;
		public string KVOStartTime
		{
			get
			{
				return m_KVOStartTime;
			}
			set
			{
				m_KVOStartTime = value;
			}
		}

		/// <summary>
		/// 投与開始日時
		/// </summary>
		private string m_AdministrationStartTime;
		public string AdministrationStartTime
		{
			get
			{
				return m_AdministrationStartTime;
			}
			set
			{
				m_AdministrationStartTime = value;
			}
		}

        /// <summary>
        /// 個別にKVO設定を行うかどうか true:する、 default false
        /// </summary>
        private bool m_IsStudy;
        /// <summary>
        /// Only stored here; initParams starts it at false.
        /// </summary>
        public bool IsStudy
        {
            get
            {
                return m_IsStudy;
            }
            set
            {
                m_IsStudy = value;
            }
        }

		#endregion

		#region ####　メンバ定義 ####

		/// <summary>
		/// 不感領域設定データ変数
		/// </summary>
		public DeadVolumeSetting DVSetting;

		/// <summary>
		/// KVO履歴情報
		/// </summary>
		public System.Collections.Generic.SynchronizedCollection<PumpHistory> KVOHistory;

		/// <summary>
		/// KVO動作時リフィルログ情報
		/// </summary>
		public System.Collections.Generic.SynchronizedCollection<RefillLogs> KVORemarks;

		/// <summary>
		/// 動物個体差不感領域設定データ変数
		/// </summary>
		public DeadVolumeSetting InfusionDVSetting;

		/// <summary>
		/// 投与プロトコル情報格納構造体
		/// </summary>
		public InfusionProtocol m_InfusionProtocol;

		/// <summary>
		/// 投与履歴情報
		/// </summary>
		public System.Collections.Generic.SynchronizedCollection<PumpHistory> InfusionHistory;

		/// <summary>
		/// 投与時のリフィル記録
		/// </summary>
		public System.Collections.Generic.SynchronizedCollection<RefillLogs> InfusionRemarks;

		/// <summary>
		/// クラスの新しいインスタンスを初期化する
		/// </summary>
		public AnimalInformation()
		{
			// DVSetting and InfusionDVSetting are struct fields, so new here only zero-fills them;
			// the -1 markers for DVSetting come later from initParams.
			DVSetting = new DeadVolumeSetting();
			KVOHistory = new System.Collections.Generic.SynchronizedCollection<PumpHistory>();
			KVORemarks = new System.Collections.Generic.SynchronizedCollection<RefillLogs>();

			// initParams writes no -1 markers into InfusionDVSetting, so its numbers stay 0 and
			// its EnableDVSetting stays false until set.
			InfusionDVSetting = new DeadVolumeSetting();

			m_InfusionProtocol = new InfusionProtocol();
			InfusionHistory = new System.Collections.Generic.SynchronizedCollection<PumpHistory>();
			InfusionRemarks = new System.Collections.Generic.SynchronizedCollection<RefillLogs>();

			initParams();
		}

		#endregion

		#region ####　メソッド定義 ####

		/// <summary>
		/// リソースを、破棄に関連付けられているデータの消失を伴わずにアプリケーションで使用できる状態のままにしておくかどうかを指示します。
		/// </summary>
		public void Dispose()
		{
			// After this the infusion protocol's step arrays are null, so any later use of them
			// through m_InfusionProtocol throws.
			m_InfusionProtocol.Dispose();

			KVOHistory.Clear();
			InfusionHistory.Clear();

			KVORemarks.Clear();
			InfusionRemarks.Clear();
		}

		#endregion

		#region '#### Utility ####'

		/// <summary>
		/// メンバ変数の初期化 
		/// </summary>
		private void initParams()
		{
			//## 不感領域設定の初期化
			DVSetting.ConncetTubeLength = -1;
			// These writes change DVSetting in place only because it is a field; through a
			// property returning the struct, the compiler would reject them.
			DVSetting.ConnectedTubeDiameter = -1;
			DVSetting.ConnectedTubeVolume = -1;
			DVSetting.FlushingFlowRate = -1;
			DVSetting.InnerVolume = -1;
			DVSetting.OutletTubeLength = -1;
			// The KVO dead-volume setting therefore starts with correction enabled.
			DVSetting.EnableDVSetting = true;

			//## 動物登録情報の初期化
			m_AnimalAge = NULL_VALUE;
			// Weight is a decimal, so it takes the literal -1 rather than the int NULL_VALUE; both
			// compare equal to NullValue.
			m_AnimalWeight = -1;
			m_PumpCalibrationFactor = NULL_VALUE;
			// Undefined is set explicitly because a zero-filled AnimalSexType would read as Male.
			m_Sex = AnimalSexType.Undefined;
			m_AgeUnit = AnimalAgeUnitType.day;
            m_IsStudy = false;
		}
		#endregion
	}
}
