namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 6 class: wired (serial) locks with up to 5000 users.
    /// </summary>
    public abstract class Model6 : ModelType
    {
        /// <summary>
        /// Gets the number corresponding to Model 6.
        /// </summary>
        public static int modelNo
        {
            get { return 6; }
        }

        /// <summary>
        /// Initializes a new instance of Model 6 class.
        /// </summary>
        internal Model6()
        {
            modelValue     = modelNo;
            noUser         = 5000;
            showCard       = true;
        }
    }
}
