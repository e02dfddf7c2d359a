namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 5 class
    /// </summary>
    public abstract class Model5 : ModelType
    {
        /// <summary>
        /// Gets the number corresponding to Model 5.
        /// </summary>
        public static int modelNo
        {
            get { return 5; }
        }

        /// <summary>
        /// Initializes a new instance of Model 5 class.
        /// </summary>
        internal Model5()
        {
            networkModel   = true;
            modelValue     = modelNo;
            noUser         = 5000;
            lockDown       = true;
            showCard       = true;
            emergencyCommands = true;
        }
    }
}
