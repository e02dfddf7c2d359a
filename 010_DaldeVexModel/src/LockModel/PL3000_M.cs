namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 3 prox-only variant. Normal user IDs start at 11 and PIN codes are hidden.
    /// </summary>
    public abstract class PL3000_M : Model3
    {
        /// <summary>
        /// Initializes a new instance of Model 3 class.
        /// </summary>
        internal PL3000_M()
        {  
            startNormalUserID = 11;
            checkCard = true;
            showCode = false;
            startKeyAsEntryKey = false;            
            majorModelName = "PL3000_M";
            Interface = LockInterface.ProxOnly;
        }
    }
}
