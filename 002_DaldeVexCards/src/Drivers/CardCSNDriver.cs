using System.Collections.Generic;

namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Serial-number driver with one field and no parity bits.
    /// </summary>
    public class CardCSNDriver : DriverBase
    {
        protected override void cipherParity(ICardData cardData)
        {
        }

        protected override int parityLength(ICardData cardData)
        {
            return 0;
        }

        protected override IEnumerable<CardField> generateCardFileds(ICardData cardData)
        {

            var cardFields = new List<CardField>()
            {
                ((CSNCardData)cardData).cardSerialNumber
            };

            return cardFields;
        }

        protected override ICardData deciphered(ICardData cardData)
        {
            return cardData;
        }

        protected override IEnumerable<CardField> ciphering(ICardData cardData)
        {
            return generateCardFileds(cardData);
        }

        protected override ICardDataPacket createDataPacket(IGenericCardData cardData)
        {
            var packet = new CardDataPacket(cardData.inputType);
            // The serial number fills packet bytes 0 to 7.
            processUInt64(packet, cardData.cardCode, 0);

            return packet;
        }
    }
}
