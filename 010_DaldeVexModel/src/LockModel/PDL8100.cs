/*
 * Follows the same pattern as PDL7500 but with type 72; the base setup runs first, so these
 * assignments replace its values.
 */
namespace DaldeVex.Model.LockModel
{
    public class PDL8100 : MODNEW_M
    {
        public PDL8100()
            : base()
        {
            this.lockType = 72;
            this.name = "PDL8100";
            this.Interface = LockInterface.PinAndProx;
        }
    }
}
