using System;

namespace DaldeVex.Common
{
    /// <summary>
    /// Class that represents byte to string convert.
    /// </summary>
    public static class ByteToStrings
    {
        /// <summary>
        /// Converts byte to string.
        /// </summary>
        /// <param name="b">Byte to be converted to string.</param>
        /// <returns>String representation of byte object.</returns>
        public static string ByteToTextStr(byte b)
        {
            // Each nibble is printed separately so every byte yields exactly two uppercase hex
            // digits, e.g. 0x0A gives "0A" and 255 gives "FF".
            return String.Format("{0:X}{1:X}", b >> 4, b & 0xf);
        }

        /// <summary>
        /// Converts array of bytes to string.
        /// </summary>
        /// <param name="val">array of bytes to be converted to string.</param>
        /// <returns>String representation of array of bytes object.</returns>
        public static string BytesToHexStr(byte[] val)
        {
            // Both null and empty input return an empty string rather than throwing.
            if (val == null || val.Length <= 0) { return String.Empty; }

            String st = String.Empty;

            for (int i = 0; i < val.Length; i++)
            {
                // String concatenation in a loop copies the string each time, so cost grows
                // quadratically with packet length.
                st += ByteToTextStr(val[i]);
            }

            return st;
        }

        /// <summary>
        /// Converts byte array object to String.
        /// </summary>
        /// <param name="val">Values to be converted ot string.</param>
        /// <returns>Byte array in string hexadecimal format.</returns>
        public static string GetBytesToHexStr(this byte[] val)
        {
            return BytesToHexStr(val);
        }
    }
}
