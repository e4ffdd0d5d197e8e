/*
 * Physical condition of a pump, whether new, used or faulty; a zero-filled PumpDB reads STATE_NEW.
 */
namespace PumpDBManager
{
	/// <summary>
	/// ペリスタルティックポンプの状態属性値
	/// </summary>
	public enum PumpConditionType
	{
		STATE_NEW,					///<summary> (0) 新品</summary>
		STATE_USED,					///<summary> (1) 使用済み</summary>
		STATE_ERROR,				///<summary> (2) 故障</summary>
		GOOD = STATE_NEW			///<summary> (0) 正常（STATE_NEWと同値）</summary>
	};
}
