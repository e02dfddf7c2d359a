/*
 * Configures a prox-only lock model with type 70, replacing the inherited defaults to turn off
 * lockout, using the start key as the entry key, and code display.
 */
namespace DaldeVex.Model.LockModel
{
    public class PL7100 : MODNEW_M
    {
        public PL7100() 
            : base()
        {
            this.lockType = 70;
            this.name = "PL7100";
            this.CanLockout = false;
            this.startKeyAsEntryKey = false;
            this.showCode = false;
            this.Interface = LockInterface.ProxOnly;
        }
    }
}
