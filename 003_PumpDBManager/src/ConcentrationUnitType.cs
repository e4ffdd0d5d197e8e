/*
 * Drug concentration units per millilitre; ug_ml has value 0 and is GroupInformation's default
 * unit.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 投与薬剤濃度単位属性値
	/// </summary>
	public enum ConcentrationUnitType
	{
		ug_ml,  /// <summary>(0) microgram/ml</summary>
		mg_ml,  /// <summary>(1) milligram/ml</summary>
		g_ml,   /// <summary>(2) gram/ml</summary>
	};
}
