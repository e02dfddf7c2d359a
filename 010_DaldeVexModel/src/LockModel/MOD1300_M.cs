namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 3 variant that accepts both PIN and prox, with remote and relay functions turned off.
    /// </summary>
    public abstract class MOD1300_M : Model3
    {
        /// <summary>
        /// Initializes a new instance of Model 3 class.
        /// </summary>
        internal MOD1300_M()
        {  
            enableRemoteFunctions = false;
            dayLight = 2;
            enableRelayFunctions = false;
            majorModelName = "MOD1300_M";
            Interface = LockInterface.PinAndProx;
        }
    }
}
