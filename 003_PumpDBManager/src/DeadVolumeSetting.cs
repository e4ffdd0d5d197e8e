/*
 * Describes the tubing dead volume for one animal. It records whether correction is on, the
 * syringe inner volume, the outlet tube length, and the connected tube as either a diameter and
 * length or a volume, as chosen by CTubeStyle. It also holds a flushing flow rate and stored
 * totals for dead volume and flushing duration. As a struct, plain assignment copies every field.
 * Nothing here derives the totals from the other values; they hold whatever was last assigned.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 不感領域設定データ取扱いクラス
	/// </summary>
	public struct DeadVolumeSetting
	{
		/// <summary>
		/// 不感領域容量補正を有効にするか否かを示す値
		/// </summary>
		private bool m_EnableDVSetting;
		public bool EnableDVSetting
		{
			get
			{
				return m_EnableDVSetting;
			}
			set
			{
				m_EnableDVSetting = value;
			}
		}

		/// <summary>
		/// 注入器内容積値
		/// </summary>
		private decimal m_InnerVolume;
		public decimal InnerVolume
		{
			get
			{
				return m_InnerVolume;
			}
			set
			{
				m_InnerVolume = value;
			}
		}

		/// <summary>
		/// 注入器出口からチューブ先端までの長さ値
		/// </summary>
		private decimal m_OutletTubeLength;
		public decimal OutletTubeLength
		{
			get
			{
				return m_OutletTubeLength;
			}
			set
			{
				m_OutletTubeLength = value;
			}
		}

		/// <summary>
		/// 接続チューブタイプ
		/// </summary>
		private ConnectedTubeType m_CTubeStyle;
		/// <summary>
		/// A zero-filled struct starts with InnerDiameterAndLength, the enum's first member.
		/// </summary>
		public ConnectedTubeType CTubeStyle
		{
			get
			{
				return m_CTubeStyle;
			}
			set
			{
				m_CTubeStyle = value;
			}
		}
		    
		/// <summary>
		/// 接続チューブの内径値
		/// </summary>
		private decimal m_ConnectedTubeDiameter;
		public decimal ConnectedTubeDiameter
		{
			get
			{
				return m_ConnectedTubeDiameter;
			}
			set
			{
				m_ConnectedTubeDiameter = value;
			}
		}

		/// <summary>
		/// 接続チューブの長さ値
		/// </summary>
		private decimal m_ConnectedTubeLength;
		public decimal ConncetTubeLength
		{
			get
			{
				return m_ConnectedTubeLength;
			}
			set
			{
				m_ConnectedTubeLength = value;
			}
		}

		/// <summary>
		/// 接続チューブの体積値
		/// </summary>
		private decimal m_ConnectedTubeVolume;
		public decimal ConnectedTubeVolume
		{
			get
			{
				return m_ConnectedTubeVolume;
			}
			set
			{
				m_ConnectedTubeVolume = value;
			}
		}

		/// <summary>
		/// 不感領域内容積のフラッシュ時の送液速度
		/// </summary>
		private decimal m_FlushingFlowRate;
		public decimal FlushingFlowRate
		{
			get
			{
				return m_FlushingFlowRate;
			}
			set
			{
				m_FlushingFlowRate = value;
			}
		}

		/// <summary>
		/// 不感領域容積の合計値
		/// </summary>
		private decimal m_TotalDeadVolume;
		public decimal TotalDeadVolume
		{
			get
			{
				return m_TotalDeadVolume;
			}
			set
			{
				m_TotalDeadVolume = value;
			}
		}

		/// <summary>
		/// 算出された不感領域内容積のフラッシュ時間値
		/// </summary>
		private decimal m_FlushingDuration;
		public decimal FlushingDuration
		{
			get
			{
				return m_FlushingDuration;
			}
			set
			{
				m_FlushingDuration = value;
			}
		}

		/// <summary>
		/// データをコピーします
		/// </summary>
		/// <param name="dvsetting">不感領域設定データ取扱いクラス</param>
		public void Copy(DeadVolumeSetting dvsetting)
		{
		    // Overwrites all ten values of this instance with those of dvsetting. Because this is
		    // a struct method, calling it on a copy, such as a value read from a property, changes
		    // only that copy, while calling it on a field or local changes the stored setting.
		    ConncetTubeLength = dvsetting.ConncetTubeLength;
		    ConnectedTubeDiameter = dvsetting.ConnectedTubeDiameter;
		    ConnectedTubeVolume = dvsetting.ConnectedTubeVolume;
		    CTubeStyle = dvsetting.CTubeStyle;
		    EnableDVSetting = dvsetting.EnableDVSetting;
		    FlushingDuration = dvsetting.FlushingDuration;
		    FlushingFlowRate = dvsetting.FlushingFlowRate;
		    InnerVolume = dvsetting.InnerVolume;
		    OutletTubeLength = dvsetting.OutletTubeLength;
		    TotalDeadVolume = dvsetting.TotalDeadVolume;
		}
	}
}
