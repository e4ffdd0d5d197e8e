/*
 * Animal sex values; a zero-filled value is Male, so AnimalInformation sets Undefined explicitly.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 動物性別属性値
	/// </summary>
	public enum AnimalSexType
	{
		Male,		///<summary>(0)未交配の雄</summary>
		Female,		///<summary>(1)未交配の雌</summary>
		Undefined	///<summary>(2)未特定</summary>
	};
}
