/*
 * Dose units per kilogram per hour or per day, valued 0 to 3 in declaration order.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 投与量単位
	/// </summary>
	public enum DoseUnitType
	{
		ug_kg_hr,		///<summary> (0) μg/kg/hr</summary>
		mg_kg_hr,		///<summary> (1) mg/kg/hr</summary>
		ug_kg_day,		///<summary> (2) μg/kg/day</summary>
		mg_kg_day		///<summary> (3) mg/kg/day</summary>
	};
}
