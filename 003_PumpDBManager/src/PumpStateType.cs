/*
 * Operating states of a pump, from idle through standby, schedule set, administering and stopped
 * to finished or aborted. They are numbered 0 to 6 in declaration order, and a zero-filled PumpDB
 * reads STATE_IDLE.
 */
namespace PumpDBManager
{
	/// <summary>
	/// ペリスタルティックポンプの動作状態属性値
	/// </summary>
	public enum PumpStateType
	{
		STATE_IDLE,					///<summary> (0) アイドル状態</summary>
		STATE_READY = STATE_IDLE,	///<summary> (0) 準備完了（STATE_IDLEと同値）</summary>
		STATE_STANDBY,				///<summary> (1) スタンバイ状態</summary>
		STATE_SETSCHEDULE,			///<summary> (2) 条件設定済状態</summary>
		STATE_ADMINISTERING,		///<summary> (3) 投与動作状態</summary>
		STATE_STOP,					///<summary> (4) 投与停止状態</summary>
		STATE_FINISH,				///<summary> (5) 投与動作終了</summary>
		STATE_ABORT					///<summary> (6) 動作中止</summary>
	};
}
