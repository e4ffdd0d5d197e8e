/*
 * Time units of hour, day and week; hr (0) is InfusionProtocol's initial and reset value.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 時間単位
	/// </summary>
	public enum TimeUnitType
	{
		hr,		///<summary> (0) hur</summary>
		day,	///<summary> (1) day</summary>
		week	///<summary> (2) week</summary>
	};
}
