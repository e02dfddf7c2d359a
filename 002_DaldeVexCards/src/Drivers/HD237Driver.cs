namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Prox driver with an odd parity bit in front and an even parity bit behind.
    /// </summary>
    public class HD237Driver : ProxCardDriver
    {
        protected override int parityLength(ICardData cardData)
        {
            return 2;
        }

        protected override void cipherParity(ICardData cardData)
        {
            string str = cardData.rawCardData.Substring(1, cardData.rawCardData.Length - 2);
            string str2 = oddParityBit(getOddParityData(str));
            string str3 = evenParityBit(getEvenParityData(str));
            cardData.rawCardData = str2 + str + str3;
        }

        private string getOddParityData(string cardData)
        {
            // Odd parity leaves out the first data bit and then takes two of every three.
            string str = cardData.Substring(1);
            string str2 = string.Empty;
            for (int i = 0; i < str.Length; i += 3)
            {
                if ((i + 2) < str.Length)
                {
                    str2 += str.Substring(i, 2);
                }
                else
                {
                    str2 += str.Substring(i);
                }
            }
            return str2;
        }

        private string getEvenParityData(string cardData)
        {
            // Even parity takes the first data bit and then, after skipping one, two of every
            // three bits.
            string str = cardData[0].ToString();
            string str2 = cardData.Substring(2);
            for (int i = 0; i < str2.Length; i += 3)
            {
                str = str + str2.Substring(i, 2);
            }
            return str;
        }
    }
}
