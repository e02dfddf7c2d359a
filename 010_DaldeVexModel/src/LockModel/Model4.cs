namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 4 class
    /// </summary>
    public abstract class Model4 : ModelType
    {
        /// <summary>
        /// Gets the number corresponding to Model 4.
        /// </summary>
        public static int modelNo
        {
            get { return 4; }
        }

        /// <summary>
        /// Initializes a new instance of Model 4 class.
        /// </summary>
        internal Model4()
        {
            networkModel   = true;
            modelValue     = modelNo;
            noUser         = 5000;
            lockDown       = true;
            showCard       = true;
            emergencyCommands = true;
            IsDeadboltEnabled = true;
        }
    }
}
