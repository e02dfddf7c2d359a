using System;
using System.Text;

namespace DaldeVex.BinaryExtentions
{
    /// <summary>
    /// Static conversion helpers for access-control credential strings, mostly extension methods on
    /// string, char and numeric types.
    /// </summary>
    public static class Binary
    {
        // B stands for binary
        // H stands for hex
        // A stands for ASCII
        // N stands for numeric

        public static string B2H(this string binary, int length)
        {
            return B2H(binary).PadLeft(length, '0');
        }

        public static byte B2Byte(this string binary)
        {
            return Convert.ToByte(binary, 2);
        }

        /// <summary>
        /// Leading zeros in the binary input are lost in the hex result, e.g. "00001111" gives "f"
        /// from IntBig's formatting.
        /// </summary>
        public static string B2H(this string binary)
        {
            return new IntBig(binary, 2).ToString(16);
        }

        public static string A2H(this string ascii)
        {
            if (string.IsNullOrEmpty(ascii)) return string.Empty;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ascii.Length; i++)
            {
                sb.Append(ascii[i].A2H());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Always at least two hex digits; a char above 0xFF gives more, so the output length is
        /// not tied to the input length.
        /// </summary>
        public static string A2H(this char ascii)
        {
            return ((int)ascii).ToString("X").PadLeft(2, '0');
        }

        public static string N2B(this byte source, int length)
        {
            return N2B((long)source, length);
        }

        public static string N2B(this int source, int length)
        {
            return N2B((long)source, length);
        }

        /// <summary>
        /// A length of zero or less yields an empty string instead of a resize to nothing.
        /// </summary>
        public static string N2B(this long source, int length)
        {
            if (length <= 0)
                return string.Empty;
            // resize pads or cuts from the left, so only the low-order length bits survive, e.g.
            // 300 with length 8 gives "00101100".
            return N2B(source).resize(length);
        }

        public static string N2B(this int source)
        {
            return N2B((long)source);
        }

        /// <summary>
        /// Pads to a whole number of nibbles, e.g. 5 gives "0101"; a negative value gives 64
        /// two's-complement bits.
        /// </summary>
        public static string N2B(this long source)
        {
            string binary = Convert.ToString(source, 2);
            if (binary.Length % 4 != 0)
            {
                binary = binary.PadLeft(binary.Length + (4 - (binary.Length % 4)), '0');
            }
            return binary;
        }

        /// <summary>
        /// A null or empty source counts as zero.
        /// </summary>
        public static string N2B(this string source, int length)
        {
            if (string.IsNullOrEmpty(source))
                source = "0";
            return N2B(new IntBig(source, 10), length);
        }

        public static string N2B(this IntBig source, int length)
        {
            // Negative values go through the long path so they come out in two's-complement bits
            // rather than with a minus sign.
            if (source < 0)
                return N2B(source.LongValue(), length);
            return source.ToString(2).resize(length, padding: '0');
        }

        /// <summary>
        /// Keeps the rightmost length characters when too long, and left-pads when too short.
        /// </summary>
        public static string resize(this string source, int length, char padding = '0')
        {
            if (source.Length < length)
            {
                return source.PadLeft(length, padding);
            }
            else if (source.Length > length)
            {
                return source.Substring(source.Length - length);
            }
            return source;
        }

        public static string N2H(this byte source, int length)
        {
            return source.ToString("X").PadLeft(length, '0');
        }

        public static string N2H(this byte source)
        {
            return source.ToString("X");
        }

        public static string N2H(this int source)
        {
            return source.ToString("X");
        }

        public static string N2H(this string source)
        {
            // Throws on any input that is not a non-negative decimal that fits in a ulong.
            return Convert.ToUInt64(source).ToString("X");
        }

        public static string N2A(this int source)
        {
            return N2A(Convert.ToDouble(source));
        }

        public static string N2A(this double source)
        {
            string value = string.Empty;
            double i = source;
            while (i > 0)
            {
                value = Convert.ToChar((int)(i % 256)).ToString() + value;
                i = Math.Truncate(i / 256);
            }
            return value;
        }

        /// <summary>
        /// Both arguments are rounded to the nearest int before the truncated-division remainder,
        /// e.g. mod(7.6, 3) gives 8 - 3*2 = 2.
        /// </summary>
        public static double mod(double numerator, double denominator)
        {
            numerator = Convert.ToInt32(numerator);
            denominator = Convert.ToInt32(denominator);

            return numerator - (denominator * Math.Truncate(numerator / denominator));
        }

        public static string H2B(this string hexData, int length)
        {
            return resize(hexData.H2B(), length);
        }

        /// <summary>
        /// Leading zero bits are dropped, e.g. "0F" gives "1111"; use the length overload to keep a
        /// fixed width.
        /// </summary>
        public static string H2B(this string hexData)
        {
            if (string.IsNullOrEmpty(hexData)) return string.Empty;
            return new IntBig(hexData, 16).ToString(2);
        }

        public static string H2A(this string hexData)
        {
            return H2A(hexData, null, null);
        }

        public static string H2A(this string hexData, int? start, int? length)
        {
            if (string.IsNullOrEmpty(hexData)) return string.Empty;
            StringBuilder stringBuilder = new StringBuilder();

            // Hex should always be an even length. If we can
            // not determine the number of bytes padd with 0x00
            if (hexData.Length % 2 != 0) hexData = hexData.PadLeft(hexData.Length + 1, '0');

            // Set casing to upper
            hexData = hexData.ToUpper();

            //****************************************
            // This is a 0 based string so everytime
            // counter is incrimented by 1, advance 2 positions
            //****************************************
            start = start > 0 ? start * 2 : 0;
            // length now holds the end index in hex characters, e.g. start 1 and length 2 read
            // characters 2 through 5.
            length = length.HasValue ? start + (length * 2) : hexData.Length;
            // The end index is not checked against the string, so a start or length past the data
            // makes Substring throw.
            for (; start.HasValue && length.HasValue && start.Value < length.Value; start = start + 2)
            {
                // ASCII value is held in decimal. Grab 2 bytes from the string
                // and convert them to decimal
                stringBuilder.Append((char)Convert.ToInt32(hexData.Substring(start.Value, 2), 16));
            }

            return stringBuilder.ToString();
        }

        /**
         *  Get value of bit.  The 0 bit is the first bit of the smallest byte (last).
         **/
        /*
         * lockID starts with 1; however, we're working with 0 based arrays and bytes.
         * Pass isLockID as false if calling without a lockID.
         */
        public static bool bitGet(this string byteString, int bit, bool isLockID = true)
        {
            if (isLockID)
            {
                // lockID starts at 1; we're working with 0 index based arrays and bytes
                --bit;
            }

            if (string.IsNullOrEmpty(byteString))
                byteString = Convert.ToString((char)0);

            // Byte 0 is the last char of the string, so the offset counts bytes back from the end,
            // 1-based.
            int offset = byteString.Length - (bit / 8);
            // When the bit is past the data, the fallback offset is larger than the string, and
            // the check below returns false.
            if (offset <= 0)
            {
                offset = (bit / 8) + 1;
            }

            // Can't have an offset greater than the array length
            if (offset > byteString.Length)
            {
                return false;
            }

            bit %= 8;
            if (bit >= 0 && bit <= 7)
            {
                // Index 0 is a placeholder; bitString[bit + 1] is the single-bit mask 1 << bit.
                string bitString = new string(new char[] { (char)(0x00FF), (char)(0x0001), (char)(0x0002), (char)(0x0004), (char)(0x0008), (char)(0x0010), (char)(0x0020), (char)(0x0040), (char)(0x0080) });
                int data = Convert.ToInt32(byteString[offset - 1]) & Convert.ToInt32(bitString[bit + 1]);
                return (data > 0);
            }
            else return false;

        }

        public static string bitSet(this string byteString, bool value, int bit)
        {
            return bitSet(byteString, value, bit, null);
        }

        /// <summary>
        /// bit is always 1-based here, unlike bitGet, which can be told to treat it as 0-based.
        /// </summary>
        private static string bitSet(this string byteString, bool value, int bit,
            int? offset)
        {
            //LockID starts with 1.  We are working with zero index array and byte
            //updated to allow for rivision of offset param for transmit card data
            bit--;

            if (string.IsNullOrEmpty(byteString))
                byteString = Convert.ToString((char)0);

            if (!offset.HasValue)
            {
                offset = byteString.Length - (bit / 8);
                if (offset <= 0)
                {
                    offset = (bit / 8) + 1;
                }
            }
            else
            {
                // An explicit offset counts from the end of the string: 0 picks the last char.
                offset = byteString.Length - offset.Value - 1;
            }

            // Only a bit past the data on the left can get here; the string is grown with NUL
            // chars and the offset worked out again.
            if (offset > byteString.Length)
            {
                byteString = byteString.PadLeft(offset.Value, '\0');
                offset = byteString.Length - (bit / 8);
            }
            offset--;
            bit %= 8;
            if (bit >= 0 && bit <= 7)
            {
                string bitString = string.Empty;
                int data;
                if (value)
                {
                    bitString = new string(new char[] { (char)(0x00FF), (char)(0x0001), (char)(0x0002), (char)(0x0004), (char)(0x0008), (char)(0x0010), (char)(0x0020), (char)(0x0040), (char)(0x0080) });
                    data = Convert.ToInt32(byteString[offset.Value]) | Convert.ToInt32(bitString[bit + 1]);
                }
                else
                {
                    // Inverted masks, so AND clears just the chosen bit and keeps the others.
                    bitString = new string(new char[] { (char)(0), (char)(0x00FE), (char)(0x00FD), (char)(0x00FB), (char)(0x00F7), (char)(0x00EF), (char)(0x00DF), (char)(0x00BF), (char)(0x007F) });
                    data = Convert.ToInt32(byteString[offset.Value]) & Convert.ToInt32(bitString[bit + 1]);
                }
                byteString = byteString.Remove(offset.Value, 1).Insert(offset.Value, new string(new char[] { (char)data }));
            }
            return byteString;
        }

        /// <summary>
        /// Builds the bit string with byte 0 (the last char) rightmost, so the result reads most
        /// significant bit first.
        /// </summary>
        public static string A2B(this string ascii)
        {
            string value = string.Empty;
            for (int i = 0; i < (ascii.Length * 8); i++)
            {
                // i is 0-based here, so isLockID must be false or every bit would be off by one.
                if (ascii.bitGet(i, isLockID: false))
                {
                    value = "1" + value;
                }
                else
                {
                    value = "0" + value;
                }
            }
            return value;
        }
    }
}
