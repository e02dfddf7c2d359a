namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Prox driver for a three-parity layout.
    /// </summary>
    public class HID35Driver : ProxCardDriver
    {
        protected override int parityLength(ICardData cardData)
        {
            return 3;
        }

        protected override void cipherParity(ICardData cardData)
        {
            // Drops the first two and the last bit, which are then replaced by recomputed parity
            // bits.
            string str = cardData.rawCardData.Substring(2, cardData.rawCardData.Length - 3);
            string str2 = evenParityBit(getLeftParityData(str));
            str = str2 + str;
            string str3 = oddParityBit(getRightParityData(str));
            str += str3;
            // The leading bit is odd parity over everything else, including the other two parity
            // bits, so it must be computed last.
            str2 = oddParityBit(str);
            cardData.rawCardData = str2 + str;
        }

        private string getLeftParityData(string cardData)
        {
            string str = string.Empty;
            // Takes two of every three bits; throws when the remaining length is not a whole
            // multiple of three plus at least two.
            for (int i = 0; i < cardData.Length; i += 3)
            {
                str += cardData.Substring(i, 2);
            }
            return str;
        }

        private string getRightParityData(string cardData)
        {
            string str = string.Empty;
            for (int i = 0; i < cardData.Length; i += 3)
            {
                str += cardData.Substring(i, 2);
            }
            return str;
        }
    }
}
