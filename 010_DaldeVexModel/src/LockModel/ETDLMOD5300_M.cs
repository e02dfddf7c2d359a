namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 3 double-sided PIN-only variant with remote functions off and showing cards turned
    /// off.
    /// </summary>
    public abstract class ETDLMOD5300_M : Model3
    {
        /// <summary>
        /// Initializes a new instance of Model 3 class.
        /// </summary>
        internal ETDLMOD5300_M()
        {  
            doubleSided = true;
            dayLight = 2;
            enableRemoteFunctions = false;
            showCard = false;
            Interface = LockInterface.PinOnly;
            majorModelName = "ETDLMOD5300_M";
        }
    }
}
