using System;
using System.Linq;
using System.Numerics;

namespace DaldeVex
{
    /// <summary>
    /// Arbitrary-size integer for card bit strings: parses and prints radix 2, 10 and 16 (lower-case
    /// digits, no leading zeros).
    /// </summary>
    public class IntBig
    {
        private const string Digits = "0123456789abcdef";
        private readonly BigInteger value;

        private IntBig(BigInteger value)
        {
            this.value = value;
        }

        public IntBig(long value) : this(new BigInteger(value))
        {
        }

        public IntBig(ulong value) : this(new BigInteger(value))
        {
        }

        public IntBig(string value, int radix)
        {
            bool negative = value.StartsWith("-");
            foreach (char c in negative ? value.Substring(1) : value)
            {
                int digit = Digits.IndexOf(char.ToLowerInvariant(c));
                if (digit < 0 || digit >= radix)
                    throw new FormatException("Invalid digit '" + c + "' for radix " + radix);
                this.value = this.value * radix + digit;
            }
            if (negative)
                this.value = -this.value;
        }

        public string ToString(int radix)
        {
            if (value.IsZero)
                return "0";
            var magnitude = BigInteger.Abs(value);
            var text = new System.Text.StringBuilder();
            while (!magnitude.IsZero)
            {
                text.Insert(0, Digits[(int)(magnitude % radix)]);
                magnitude /= radix;
            }
            return (value.Sign < 0 ? "-" : "") + text;
        }

        public override string ToString()
        {
            return ToString(10);
        }

        public string ToHexString()
        {
            return ToString(16);
        }

        /// <summary>
        /// Magnitude bytes, most significant first; zero gives a single 0 byte.
        /// </summary>
        public byte[] getBytes()
        {
            var bytes = BigInteger.Abs(value).ToByteArray().Reverse().SkipWhile(b => b == 0).ToArray();
            return bytes.Length == 0 ? new byte[] { 0 } : bytes;
        }

        /// <summary>
        /// The low 64 bits, in two's complement.
        /// </summary>
        public long LongValue()
        {
            return unchecked((long)(ulong)(value & ulong.MaxValue));
        }

        public static IntBig operator +(IntBig left, int right)
        {
            return new IntBig(left.value + right);
        }

        public static bool operator <(IntBig left, int right)
        {
            return left.value < right;
        }

        public static bool operator >(IntBig left, int right)
        {
            return left.value > right;
        }
    }
}
