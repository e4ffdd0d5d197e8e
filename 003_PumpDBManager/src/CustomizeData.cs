/*
 * Holds user-editable defaults: a default KVO flow rate and duration, and pick lists for animal
 * species, strain and administration route. The constructor creates empty lists and sets the KVO
 * defaults to 0.1 and 7.0 through initParams. resetKVOSetting reruns initParams, restoring only
 * those two numbers and leaving the lists untouched. Dispose empties the lists but leaves the
 * numbers.
 */
using System;
using System.Collections.Generic;

namespace PumpDBManager
{
	/// <summary>
	/// カスタマイズデータ操作クラス
	/// </summary>
	public class CustomizeData : IDisposable
	{
		#region '#### Field ####'

		/// <summary>
		/// プロトコル編集において、流速の設定値の初期値
		/// </summary>
		private static readonly decimal KVO_FRATE = 0.1m;

		/// <summary>
		/// プロトコル編集において、持続時間の設定値の初期値
		/// </summary>
		private static readonly decimal KVO_DUR = 7.0m;

		/// <summary>
		/// ＫＶＯのフロー流量
		/// </summary>
		private decimal m_DefaultKVOFlowRate;
		public decimal DefaultKVOFlowRate
		{
			get
			{
				return m_DefaultKVOFlowRate;
			}
			set
			{
				m_DefaultKVOFlowRate = value;
			}
		}

		/// <summary>
		/// ＫＶＯの持続時間
		/// </summary>
		private decimal m_DefaultKVODuration;
		/// <summary>
		/// Named DefaultDuration, though it reads and writes m_DefaultKVODuration.
		/// </summary>
		public decimal DefaultDuration
		{
			get
			{
				return m_DefaultKVODuration;
			}
			set
			{
				m_DefaultKVODuration = value;
			}
		}

		/// <summary>
		/// 動物種
		/// </summary>
		public List<string> AnimalSpecies;

		/// <summary>
		/// 動物株
		/// </summary>
		public List<string> AnimalStrain;

		/// <summary>
		/// 投与経路
		/// </summary>
		public List<string> AdministrationRoute;
		#endregion

		#region '#### コンストラクタ ####'

		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		public CustomizeData()
		{
			AnimalSpecies = new List<string>();
			AnimalStrain = new List<string>();
			AdministrationRoute = new List<string>();

			initParams();
		}

		#endregion

		#region '#### メソッド ####'

		/// <summary>
		/// リソースを、破棄に関連付けられているデータの消失を伴わずにアプリケーションで使用できる状態のままにしておくかどうかを指示します。
		/// </summary>
		public void Dispose()
		{

			AnimalSpecies.Clear();

			AnimalStrain.Clear();

			AdministrationRoute.Clear();
		}

		#region '#### 内部で使われるメソッド ####'

		/// <summary>
		/// パラメータ初期化
		/// </summary>
		private void initParams()
		{
			// KVO_FRATE and KVO_DUR are static readonly, so a reset always returns to 0.1 and 7.0,
			// whatever was set through the properties.
			m_DefaultKVOFlowRate = KVO_FRATE;
			m_DefaultKVODuration = KVO_DUR;
		}

		/// <summary>
		/// KVO情報を初期値に戻す
		/// </summary>
		public void resetKVOSetting()
		{
			initParams();
		}
		#endregion

		#endregion
	}
}
