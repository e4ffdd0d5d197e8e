/*
 * How the animal registration and group controls work: NORMAL for a new study, APPEND for pumps
 * added to a running study through PostRegistrationForm.
 */
namespace prineRix
{
    public enum PumpDetectMode
    {
        NORMAL,     ///<summary> (0) 新規試験</summary>
        APPEND      ///<summary> (1) 試験中のポンプ追加</summary>
    };
}
