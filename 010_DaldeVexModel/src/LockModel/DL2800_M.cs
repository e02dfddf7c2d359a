namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 1 variant that turns off relay functions.
    /// </summary>
    public abstract class DL2800_M : Model1
    {
        /// <summary>
        /// Initializes a new instance of Model 1 class.
        /// </summary>
        internal DL2800_M()
        {  
            enableRelayFunctions = false;
            majorModelName = "DL2800_M";
        }
    }            
}
