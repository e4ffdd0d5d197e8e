/*
 * Units for an animal's age; day, the first member, is AnimalInformation's default.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 動物の年齢単位属性値
	/// </summary>
	public enum AnimalAgeUnitType
	{
		day,		///<summary>(0)日</summary>
		week,		///<summary>(1)週</summary>
		month		///<summary>(2)月</summary>
	};
}
