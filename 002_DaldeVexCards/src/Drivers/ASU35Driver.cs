using System.Collections.Generic;
using DaldeVex.Cards;

namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Smart card driver with three parity bits and bit index 1 always forced to zero.
    /// </summary>
    public class ASU35Driver : SmartCardDriver
    {
        protected override int parityLength(ICardData cardData)
        {
            return 3;
        }

        protected override void cipherParity(ICardData cardData)
        {
            base.cipherParity(cardData);

            //Ensure the bit at index 1 is set to 0
            cardData.rawCardData = cardData.rawCardData.Remove(1, 1).Insert(1, "0");
        }

    }
}
