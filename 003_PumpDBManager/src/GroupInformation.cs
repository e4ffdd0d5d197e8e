/*
 * Holds one dosing group's settings: a composed ID, a drug concentration with its unit, animal
 * weight and dose ranges, and the group's own InfusionProtocol. The constructor marks every
 * numeric setting with the -0.1 sentinel and every string as blank, so callers detect an unset
 * value by comparing it against NullValue. Dispose forwards to the owned protocol, which releases
 * its step arrays.
 */
using System;

namespace PumpDBManager
{
	/// <summary>
	/// グループ登録情報データ取扱いクラス
	/// </summary>
	public class GroupInformation : IDisposable
	{
		#region '#### 変数 ####'

		/// <summary>
		/// 投与レンジ未設定値
		/// </summary>
		private static readonly decimal NULL_VALUE = -0.1m;

		/// <summary>
		/// 未設定値
		/// </summary>
		public decimal NullValue
		{
			get
			{
				return NULL_VALUE;
			}
		}

		/// <summary>
		/// グループID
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
		/// 投与溶液識別文字列
		/// ・'/': Slash string
		/// ・' ': Space
		/// ・半角文字のみ
		/// ・最大15文字
		/// </summary>
		private string m_ComposedID;
		public string ComposedID
		{
			get
			{
				return m_ComposedID;
			}
			set
			{
				m_ComposedID = value;
			}
		}

		/// <summary>
		/// 投与薬剤設定濃度
		/// </summary>
		private decimal m_Concentration;
		public decimal Concentration
		{
			get
			{
				return m_Concentration;
			}
			set
			{
				m_Concentration = value;
			}
		}

		/// <summary>
		/// 投与薬剤濃度単位
		/// </summary>
		private ConcentrationUnitType m_CUnit;			
		public ConcentrationUnitType CUnit
		{
			get
			{
				return m_CUnit;
			}
			set
			{
				m_CUnit = value;
			}
		}

		/// <summary>
		/// 対象動物体重レンジ（下限）
		/// </summary>
		private decimal m_WeightRangeLower;
		public decimal WeightRangeLower
		{
			get
			{
				return m_WeightRangeLower;
			}
			set
			{
				m_WeightRangeLower = value;
			}
		}

		/// <summary>
		/// 対象動物体重レンジ（上限）
		/// </summary>
		private decimal m_WeightRangeUpper;
		public decimal WeightRangeUpper
		{
			get
			{
				return m_WeightRangeUpper;
			}
			set
			{
				m_WeightRangeUpper = value;
			}
		}

		/// <summary>
		/// 投与薬剤量レンジ（下限）
		/// </summary>
		private decimal m_DoseRangeLower;
		public decimal DoseRangeLower
		{
			get
			{
				return m_DoseRangeLower;
			}
			set
			{
				m_DoseRangeLower = value;
			}
		}

		/// <summary>
		/// 投与薬剤量レンジ（上限）
		/// </summary>
		private decimal m_DoseRangeUpper;
		public decimal DoseRangeUpper
		{
			get
			{
				return m_DoseRangeUpper;
			}
			set
			{
				m_DoseRangeUpper = value;
			}
		}

		/// <summary>
		/// グループに設定された投与プロトコル
		/// </summary>
		public InfusionProtocol IProtocol;

		#endregion

		#region '#### コンストラクタ ####'

		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		public GroupInformation()
		{
			// Each group gets its own protocol instance, so edits to one group's protocol or
			// disposing it do not reach another group.
			IProtocol = new InfusionProtocol();
			// -0.1 is negative, so an unset concentration or range cannot be confused with an
			// entered zero. InfusionProtocol marks its own unset ranges with -1 instead, so
			// compare each class's values against that class's NullValue.
			m_Concentration = NULL_VALUE;
			m_WeightRangeUpper = NULL_VALUE;
			m_WeightRangeLower = NULL_VALUE;
			m_DoseRangeLower = NULL_VALUE;
			m_DoseRangeUpper = NULL_VALUE;
			m_ComposedID = "";
			m_CUnit = ConcentrationUnitType.ug_ml;
			m_GroupID = "";
		}

		#endregion

		#region '#### メソッド ####'

		/// <summary>
		/// リソースを、破棄に関連付けられているデータの消失を伴わずにアプリケーションで
		///  使用できる状態のままにしておくかどうかを指示します。
		/// </summary>
		public void Dispose()
		{
			// After this the protocol's amount, duration, program ID and repeat arrays are null,
			// so the group's step data can no longer be read or copied.
			IProtocol.Dispose();
		}

		#endregion
	}
}
