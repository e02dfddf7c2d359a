using System;
using System.Collections.Generic;

namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Prox driver whose stored card code is offset by 0xae (174) from the printed number.
    /// </summary>
    public class RCK37Driver : ProxCardDriver
    {
        protected override int parityLength(ICardData cardData)
        {
            return 2;
        }

        protected override string cipherCardCode(string cardCode)
        {
            // For example card code 1000 is stored as 826, and decipherCardCode adds 174 back.
            return Convert.ToString(Convert.ToInt64(cardCode) - 0xae);
        }

        protected override string decipherCardCode(string cardCode)
        {
            return Convert.ToString(Convert.ToInt64(cardCode) + 0xae);
        }

        protected override void cipherParity(ICardData cardData)
        {
            // Drops the first and last bit, which become the even and odd parity bits.
            string str = cardData.rawCardData.Substring(1, cardData.rawCardData.Length - 2);
            string str2 = evenParityBit(getEvenParityData(str));
            string str3 = oddParityBit(getOddParityData(str));
            cardData.rawCardData = str2 + str + str3;
        }

        private string getEvenParityData(string cardData)
        {
            string str = string.Empty;
            for (int i = 0; i < cardData.Length; i += 3)
            {
                str += cardData.Substring(i, 2);
            }
            return str;
        }

        private string getOddParityData(string cardData)
        {
            string str = string.Empty;
            for (int i = 0; i < cardData.Length; i += 3)
            {
                string str2 = string.Empty;
                // Takes the first and third bit of each group of three; the last group keeps only
                // its first bit.
                if ((i + 3) < cardData.Length)
                {
                    str2 = cardData.Substring(i, 3);
                }
                else
                {
                    str2 = cardData.Substring(i, 1);
                }
                if (str2.Length > 1)
                {
                    str += str2.Remove(1, 1);
                }
                else
                {
                    str += str2;
                }
            }
            return str;
        }
    }
}
