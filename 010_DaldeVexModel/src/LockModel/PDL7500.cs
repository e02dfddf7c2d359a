/*
 * Configures a lock model: the inherited defaults come first, then type 62, its name and a
 * PIN-and-prox interface.
 */
namespace DaldeVex.Model.LockModel
{
    public class PDL7500 : MODNEW_M
    {
        public PDL7500()
            : base()
        {
            this.lockType = 62;
            this.name = "PDL7500";
            this.Interface = LockInterface.PinAndProx;
        }
    }
}
