/*
 * Time units of minute, hour, day and week, in the order of UserDef.TimeUnitList; hr is InfusionProtocol's initial and reset value.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 時間単位
	/// </summary>
	public enum TimeUnitType
	{
		min,	///<summary> (0) min</summary>
		hr,		///<summary> (1) hur</summary>
		day,	///<summary> (2) day</summary>
		week	///<summary> (3) week</summary>
	};
}
