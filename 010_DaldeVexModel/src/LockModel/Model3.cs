namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 3 class
    /// </summary>
    public abstract class Model3 : LegacyType
    {
        /// <summary>
        /// Gets the number corresponding to Model 3.
        /// </summary>
        public static int modelNo
        {
            get { return 3; }
        }

        /// <summary>
        /// Initializes a new instance of Model 3 class.
        /// </summary>
        internal Model3()
        {
            memoryBlock     = 5;
            modelValue      = modelNo;
            noUser          = 2000;
            showCard        = true;
        }
    }
}
