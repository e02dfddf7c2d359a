/*
 * Holds one shared list of lock styles, each pairing a description with a one-letter code, created
 * and filled once in the static constructor and read through LockStyle. The codes I, J, S, L, T
 * and M are the letters that follow the N95 or N90 prefix in DisplayName values of
 * NomenClatureLockTypes, such as N95I0 or N90M8.
 */
using System.Collections.Generic;

namespace DaldeVex.Model.LockModel
{
    public class NomenClatureStyle: List<NomenClature>
    {
        #region ATTRIBUTE

        #region Static

        static NomenClatureStyle _lockStyle;

        #endregion Static

        #endregion ATTRIBUTE

        #region PROPERTY

        #region public

        /// <summary>
        /// List of Lock Styles.
        /// </summary>
        public static NomenClatureStyle LockStyle
        {
            get { return _lockStyle; }
        }

        #endregion public

        #endregion PROPERTY

        #region CONSTRUCTOR

        /// <summary>
        /// Static constructor.
        /// </summary>
        static NomenClatureStyle()
        {
            // The CLR runs this once before LockStyle is first read, so every caller gets the same
            // filled instance, not a copy.
            _lockStyle = new NomenClatureStyle();
            _lockStyle.genereateStyleList();
        }

        #endregion CONSTRUCTOR

        #region METHOD

        #region private

        /// <summary>
        /// Generates the lock styles list.
        /// </summary>
        private void genereateStyleList()
        {
            this.Add(new NomenClature() { DisplayValue = "Electronic Insert", DisplayText = "I" });
            this.Add(new NomenClature() { DisplayValue = "Electronic Insert with Bluetooth", DisplayText = "J" });
            this.Add(new NomenClature() { DisplayValue = "Surface Mount Electronics", DisplayText = "S" });
            this.Add(new NomenClature() { DisplayValue = "Surface Mount Electronics with Lockdown Indicator", DisplayText = "L" });
            this.Add(new NomenClature() { DisplayValue = "Surface Mount Electronics with Bluetooth", DisplayText = "T" });
            this.Add(new NomenClature() { DisplayValue = "Surface Mount Electronics with Bluetooth and Lockdown Indicator", DisplayText = "M" });
            // Code "0" stands for Others both here and in NomenClatureReaderType, so the code
            // alone does not say which list it came from.
            this.Add(new NomenClature() { DisplayValue = "Others", DisplayText = "0" });
        }

        #endregion private

        #endregion METHOD
    }
}
