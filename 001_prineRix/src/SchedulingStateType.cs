/*
 * Scheduling steps of one pump row in StudyStartControl. StudyStartControl compares them with '<':
 * a row below START_DONE that is stopped resets the pump log, and every STOP_ step lies above
 * START_DONE, so START_WRITE_COMPLETE comes before START_DONE.
 */
namespace prineRix
{
    public enum SchedulingStateType
    {
        START_INIT,             ///<summary> (0) 開始前ログ読み出し</summary>
        START_PREPARED,         ///<summary> (1) スケジュール送信準備完了</summary>
        START_WRITE_COMPLETE,   ///<summary> (2) スケジュール書き込み完了</summary>
        START_DONE,             ///<summary> (3) スケジュール送信済み</summary>
        STOP_INIT,              ///<summary> (4) 停止前ログ読み出し</summary>
        STOP_PREPARED,          ///<summary> (5) 停止スケジュール送信準備完了</summary>
        STOP_WRITE_COMPLETE,    ///<summary> (6) 停止スケジュール書き込み完了</summary>
        STOP_DONE               ///<summary> (7) 停止スケジュール送信済み</summary>
    };
}
