/*
 * Protocol dose units; ul_hr (0) is InfusionProtocol's initial and reset value.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 投与量単位
	/// </summary>
	public enum InfusionUnitType
	{
		ul_hr,			///<summary> (0) μl/hr</summary>
		ug_kg_hr,		///<summary> (1) μg/kg/hr</summary>
		mg_kg_hr,		///<summary> (2) mg/kg/hr</summary>
		ug_kg_day,		///<summary> (3) μg/kg/day</summary>
		mg_kg_day		///<summary> (4) mg/kg/day</summary>
	};
}
