/*
 * Wraps a reservoir alert volume, which each new instance takes from
 * UserDef.DefaultRefillAlertVol.
 */
namespace PumpDBManager
{
    /// <summary>
    /// リザーバ内の液量アラート値
    /// </summary>
    public class RefillAlertVol
    {
        /// <summary>
        /// 液量
        /// </summary>
        public decimal Volume;

        public RefillAlertVol()
        {
            Volume = UserDef.DefaultRefillAlertVol;
        }
    }
}
