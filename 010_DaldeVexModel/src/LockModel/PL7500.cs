/*
 * Mirrors PL7100 except for type 71; the base constructor runs before these assignments, so the
 * values set here are the ones that hold.
 */
namespace DaldeVex.Model.LockModel
{
    public class PL7500 : MODNEW_M
    {
        public PL7500() 
            : base()
        {
            this.lockType = 71;
            this.name = "PL7500";
            this.CanLockout = false;
            this.startKeyAsEntryKey = false;
            this.showCode = false;
            this.Interface = LockInterface.ProxOnly;
        }
    }
}
