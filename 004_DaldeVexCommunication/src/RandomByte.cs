/*
 * Draws bytes from a cryptographic generator and redraws until the value is neither 0 nor 255, so
 * nextByte returns a value from 1 to 254, each equally likely.
 */
using System.Security.Cryptography;
using System.Text;

namespace DaldeVex.Communication
{
    public static class RandomByte
    {
        private static readonly RandomNumberGenerator random = RandomNumberGenerator.Create();
        public static byte nextByte()
        {
            byte[] buffer = new byte[1];
            do
            {
                random.GetBytes(buffer);
            } while (buffer[0] == 0 || buffer[0] == 255);
            return buffer[0];
        }

    }
}
