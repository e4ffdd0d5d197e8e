/*
 * Account roles; UserInformation gives slot 0 Administrator (0) and every other slot Operator (1).
 */
namespace PumpDBManager
{
	/// <summary>
	/// 制御権限属性列挙
	/// </summary>
	public enum AccountType
	{
		Administrator,	///< (0) 管理者
		Operator,		///< (1) 操作者　
		Service,		///< (2) サービス
	}
}
