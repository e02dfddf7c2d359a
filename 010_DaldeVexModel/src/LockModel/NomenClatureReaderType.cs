/*
 * Holds one shared list of reader entries, each pairing a description with a one-character code.
 * The list is built once by the static constructor and read through ReaderType. The codes 1, 2, 7,
 * 8, A and B also appear as the final character of DisplayName values in NomenClatureLockTypes,
 * for example N95J7 or N90SB.
 */
using System.Collections.Generic;

namespace DaldeVex.Model.LockModel
{
    public class NomenClatureReaderType : List<NomenClature>
    {
        #region ATTRIBUTE

        #region Static

        static NomenClatureReaderType _readerType;

        #endregion Static

        #endregion ATTRIBUTE

        #region PROPERTY

        #region public

        /// <summary>
        /// List of Reader types.
        /// </summary>
        public static NomenClatureReaderType ReaderType
        {
            get { return _readerType; }
        }

        #endregion public

        #endregion PROPERTY

        #region CONSTRUCTOR

        /// <summary>
        /// Static constructor.
        /// </summary>
        static NomenClatureReaderType()
        {
            // Runs once before the first use of ReaderType, so the list is filled before any
            // caller sees it. ReaderType returns this same mutable instance every time.
            _readerType = new NomenClatureReaderType();
            _readerType.genereateStyleList();
        }

        #endregion CONSTRUCTOR

        #region METHOD

        #region private

        /// <summary>
        /// Generates the reader types list.
        /// </summary>
        private void genereateStyleList()
        {
            this.Add(new NomenClature() { DisplayValue = "Prox Oval 125 kHz", DisplayText = "1" });
            this.Add(new NomenClature() { DisplayValue = "Prox Square 125 kHz", DisplayText = "2" });
            this.Add(new NomenClature() { DisplayValue = "Swipe Oval", DisplayText = "3" });
            this.Add(new NomenClature() { DisplayValue = "Swipe Square", DisplayText = "4" });
            this.Add(new NomenClature() { DisplayValue = "Keypad Prox", DisplayText = "7" });
            // This DisplayValue ends with a space, so an exact string comparison against it must
            // include that space.
            this.Add(new NomenClature() { DisplayValue = "Keypad Smart Prox ", DisplayText = "8" });
            this.Add(new NomenClature() { DisplayValue = "Smart Oval 13.56 MHz", DisplayText = "A" });
            this.Add(new NomenClature() { DisplayValue = "Smart Square 13.56 MHz", DisplayText = "B" });
            this.Add(new NomenClature() { DisplayValue = "Others", DisplayText = "0" });
        }

        #endregion private

        #endregion METHOD
    }
}
