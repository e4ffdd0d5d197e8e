/*
 * Holds a refill alert volume that starts at UserDef.DefaultRefillAlertVol.
 */
namespace prineRix
{
    public class RefillAlertVol
    {
        public decimal Volume;
        public RefillAlertVol()
        {
            Volume = UserDef.DefaultRefillAlertVol;
        }
    }
}
