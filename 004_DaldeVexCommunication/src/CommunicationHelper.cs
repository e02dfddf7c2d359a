/*
 * Additive checksums for packets. Validation sums a fixed span of received bytes and compares the
 * result with the trailing checksum bytes, while the getters sum outgoing chars into a 16-bit
 * total and split it into one or two checksum chars.
 */
using DaldeVex.Language;
using System;

namespace DaldeVex.Communication
{
    public static class CommunicationHelper
    {
        public static bool validateChecksumDouble(byte[] data)
        {
            // Needs 128+128+7 data bytes plus two checksum bytes. The 16-bit sum of bytes 0–262
            // must equal byte 263 (high) and byte 264 (low); a sum of 0x1234 needs 0x12 then 0x34.
            if (data.Length >= 128 + 128 + 7 + 2)
            {
                int totalSum = 0;
                for (int loop = 0; loop < 128 + 128 + 7; loop++)
                {
                    totalSum += data[loop];
                }
                totalSum &= 0xFFFF;
                Int32 higherByteData = (totalSum & 0xFF00) / 256;
                byte lowerByteData = (byte)(totalSum & 0x00FF);
                if (higherByteData == data[128 + 128 + 7] && lowerByteData == data[128 + 128 + 7 + 1])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sums bytes 3 through 130 and compares the low 8 bits with byte 131; shorter arrays fail.
        /// </summary>
        public static bool validateChecksumSingle(byte[] data)
        {
            if (data.Length >= 128 + 4)
            {
                long totalSum = 0;
                for (int loop = 3; loop < 128 + 3; loop++)
                {
                    totalSum += data[loop];
                }
                totalSum &= 0xFF;
                byte lowerByteData = (byte)(totalSum & 0x00FF);
                if (lowerByteData == data[128 + 3])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Puts the high byte first, then the low byte.
        /// </summary>
        public static string getCheckSumDouble(char[] data)
        {
            long totalSum = getCheckSum(data);

            return new string(new char[] { (char)(totalSum >> 8), (char)(totalSum & 0x00FF) });
        }

        public static char getCheckSumSingle(char[] data)
        {
            return (char)(getCheckSum(data) & 0xFF);
        }

        /// <summary>
        /// Masks after each addition, so the total stays within 0–0xFFFF.
        /// </summary>
        public static long getCheckSum(char[] data)
        {
            long totalSum = 0;
            //PERFORM SUM
            foreach (char dataByte in data)
            {
                totalSum = (totalSum + dataByte) & 0xFFFF;
            }
            return totalSum;
        }
    }

}
