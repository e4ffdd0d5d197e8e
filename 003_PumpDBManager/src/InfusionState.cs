/*
 * Infusion stage of an animal: not started (0), running (1) or finished (2).
 */
namespace PumpDBManager
{
	/// <summary>
	/// 動物の投与状態属性値
	/// </summary>
	public enum InfusionState
	{
		Non,		///<summary>(0) 未実施</summary>
		Start,		///<summary>(1) 実施中</summary>
		Finish		///<summary>(2) 終了</summary>
	};
}
