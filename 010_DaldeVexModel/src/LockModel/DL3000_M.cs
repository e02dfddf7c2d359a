namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 1 variant that keeps every Model 1 default apart from its own name.
    /// </summary>
    public abstract class DL3000_M : Model1
    {
        /// <summary>
        /// Initializes a new instance of Model 1 class.
        /// </summary>
        internal DL3000_M()
        {
            majorModelName = "DL3000_M";
        }
    }
}
