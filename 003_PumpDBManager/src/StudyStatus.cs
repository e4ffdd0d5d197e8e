/*
 * Editing stage of a study, from undefined (0) through header, groups, animal registration, KVO
 * and animal-group coupling to study start and activation (7). Values follow declaration order, so
 * inserting a member renumbers every member after it.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 試験ステータス属性値
	/// </summary>
	public enum StudyStatus
	{
		Non,						///<summary>(0) 未定義</summary>
		StudyHeader,				///<summary>(1) 試験ヘッダー情報編集中状態</summary>
		StudyGroup,					///<summary>(2) グループ情報編集中状態</summary>
		AnimalRegistration,			///<summary>(3) 動物情報編集状態</summary>
		KVO,						///<summary>(4) KVO情報設定状態</summary>
		AnimalGroupCoupling,		///<summary>(5) 動物グループ対応付け状態</summary>
		StudyStart,					///<summary>(6) 試験開始設定状態</summary>
		Activation					///<summary>(7) 制御用DB設定状態</summary>
	};
}
