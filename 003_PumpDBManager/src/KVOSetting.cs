/*
 * Pairs a keep-open flow rate with its duration; a new value holds zeros until both are assigned.
 */
namespace PumpDBManager
{
	/// <summary>
	/// KVO設定データ取扱いクラス
	/// </summary>
	public struct KVOSetting
	{
		/// <summary>
		/// ＫＶＯのフロー流量
		/// </summary>
		private decimal m_FlowRate;  
		public decimal FlowRate
		{
			get
			{
				return m_FlowRate;
			}
			set
			{
				m_FlowRate = value;
			}
		}

		/// <summary>
		/// ＫＶＯの持続時間
		/// </summary>
		private decimal m_Duration;
		public decimal Duration
		{
			get
			{
				return m_Duration;
			}
			set
			{
				m_Duration = value;
			}
		}
	}
}
