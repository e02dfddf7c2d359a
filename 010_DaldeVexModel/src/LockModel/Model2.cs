using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 2 class.
    /// </summary>
    public abstract class Model2 : LegacyType
    {
        /// <summary>
        /// Gets the number corresponding to Model 2.
        /// </summary>
        public static int modelNo
        {
            get { return 2; }
        }
        
        /// <summary>
        /// Initializes a new instance of Model 2 class.
        /// </summary>
        internal Model2()
        {
            memoryBlock     = 1;
            modelValue      = modelNo;
            Interface = LockInterface.PinOnly;
        }

        /// <summary>
        /// Text to indicate any key should be pressed.
        /// </summary>
        /// <returns>Message.</returns>
        public override string anyKeyPressText()
        {
            // PIN-only legacy locks use the any-key-press prompt instead of the base text.
            return Strings.Features_AnyKeyPress;         
        }
    }
}
