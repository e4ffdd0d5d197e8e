/*
 * Flow rate units of microlitres per hour (0) or per day (1).
 */
namespace PumpDBManager
{
	/// <summary>
	/// 投与量単位
	/// </summary>
	public enum FlowRateUnitType
	{
		ul_hr,			///<summary> (0) μl/hr</summary>
		ul_day			///<summary> (1) μl/day</summary>
	};
}
