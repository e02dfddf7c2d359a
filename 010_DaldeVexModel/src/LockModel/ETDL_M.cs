namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 3 PIN-only variant with remote functions on. Its majorModelName is "ETL_M", which does
    /// not match the class name.
    /// </summary>
    public abstract class ETDL_M : Model3
    {
        /// <summary>
        /// Initializes a new instance of Model 3 class.
        /// </summary>
        internal ETDL_M()
        {
            showCard = false;
            enableRemoteFunctions = true;
            majorModelName = "ETL_M";
            Interface = LockInterface.PinOnly;
        }
    }
}
