/*
 * One pump log entry: a timestamp and a message as strings, plus an index byte, a start time, a
 * duration, a pulse count and a flow rate as numbers. Entries are stored in AnimalInformation's
 * history lists. Being a struct, each entry read back is a copy, so edits must be written back
 * into the list.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 投与管理情報一時格納データ取扱いクラス
	/// </summary>
	public struct PumpHistory
	{
		/// <summary>
		/// ペリスタルティックポンプの投与履歴時間
		/// </summary>
		private string m_TimeStamp;
		public string TimeStamp
		{
			get
			{
				return m_TimeStamp;
			}
			set
			{
				m_TimeStamp = value;
			}
		}
		    
		/// <summary>
		/// ペリスタルティックポンプの投与履歴メッセージ
		/// </summary>
		private string m_LogMessage;
		public string LogMessage
		{
			get
			{
				return m_LogMessage;
			}
			set
			{
				m_LogMessage = value;
			}
		}    
		    
		/// <summary>
		/// パルス最大値
		/// </summary>
		private byte m_Idx;
		/// <summary>
		/// As a byte, Idx holds only 0 to 255.
		/// </summary>
		public byte Idx
		{
			get
			{
				return m_Idx;
			}
			set
			{
				m_Idx = value;
			}
		}
		    
		/// <summary>
		/// 開始時間
		/// </summary>
		private long m_Starttime;
		public long Starttime
		{
			get
			{
				return m_Starttime;
			}
			set
			{
				m_Starttime = value;
			}
		}
		    
		/// <summary>
		/// 累積時間
		/// </summary>
		private int m_Duration;
		public int Duration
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
		    
		/// <summary>
		/// パルス数
		/// </summary>
		private int m_Pulse;
		public int Pulse
		{
			get
			{
				return m_Pulse;
			}
			set
			{
				m_Pulse = value;
			}
		}
		    
		/// <summary>
		/// 送液量
		/// </summary>
		private double m_Flowrate;
		public double Flowrate
		{
			get
			{
				return m_Flowrate;
			}
			set
			{
				m_Flowrate = value;
			}
		}
	}
}
