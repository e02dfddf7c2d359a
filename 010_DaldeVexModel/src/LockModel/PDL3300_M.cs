namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 3 variant that accepts both PIN and prox and reports door-ajar status.
    /// </summary>
    public abstract class PDL3300_M : Model3
    {
        /// <summary>
        /// Initializes a new instance of Model 3 class.
        /// </summary>
        internal PDL3300_M()
        {  
            doorAjar = true;
            majorModelName = "PDL3300_M";
            Interface = LockInterface.PinAndProx;
        }
    }
}
