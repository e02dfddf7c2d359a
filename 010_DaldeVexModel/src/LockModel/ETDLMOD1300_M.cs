namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 3 PIN-only variant with remote and relay functions off and showing cards turned off.
    /// </summary>
    public abstract class ETDLMOD1300_M : Model3
    {
        /// <summary>
        /// Initializes a new instance of Model 3 class.
        /// </summary>
        internal ETDLMOD1300_M()
        {  
            showCard = false;
            enableRemoteFunctions = false;
            dayLight = 2;
            enableRelayFunctions = false;
            majorModelName = "ETDLMOD1300_M";
            Interface = LockInterface.PinOnly;
        }
    }
}
