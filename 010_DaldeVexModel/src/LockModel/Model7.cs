namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 7 class: network locks that take card formats (swipe).
    /// </summary>
    public abstract class Model7 : ModelType
    {
        /// <summary>
        /// Gets the number corresponding to Model 7.
        /// </summary>
        public static int modelNo
        {
            get { return 7; }
        }

        /// <summary>
        /// Initializes a new instance of Model 7 class.
        /// </summary>
        internal Model7()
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
