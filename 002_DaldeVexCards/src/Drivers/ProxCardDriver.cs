using System.Collections.Generic;

namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Base prox driver with card code, facility and issue, plus one odd and one even parity field.
    /// </summary>
    public class ProxCardDriver : DriverBase
    {
        protected override ICardData deciphered(ICardData cardData)
        {
            ((ProxCardData)cardData).cardCode.value = decipherCardCode(((ProxCardData)cardData).cardCode.value);
            return cardData;
        }

        protected override IEnumerable<CardField> generateCardFileds(ICardData cardData)
        {
            var cardFields = new List<CardField>()
            {
                ((ProxCardData)cardData).cardCode,
                ((ProxCardData)cardData).facility,
                ((ProxCardData)cardData).issue
            };

            return cardFields;
        }

        protected override ICardData roundCardValue(ICardData cardData)
        {
            // Pads the hex result to at least 12 digits.
            cardData.rawCardData = cardData.rawCardData.PadLeft(12, '0');
            return cardData;
        }

        protected override void cipherParity(ICardData cardData)
        {
            // Positions come from the data's odd and even parity field settings.
            cipherParity(cardData, ((ProxCardData)cardData).oddParityFiled, ((ProxCardData)cardData).evenParityFiled);
        }

        protected override int parityLength(ICardData cardData)
        {
            return 2;
        }

        protected override IEnumerable<CardField> ciphering(ICardData cardData)
        {
            ((ProxCardData)cardData).cardCode.value = cipherCardCode(((ProxCardData)cardData).cardCode.value);
            return generateCardFileds(cardData);
        }

        protected virtual string decipherCardCode(string cardCode)
        {
            return cardCode;
        }

        protected virtual string cipherCardCode(string cardCode)
        {
            return cardCode;
        }

        protected override ICardDataPacket createDataPacket(IGenericCardData cardData)
        {
            var packet = new CardDataPacket(cardData.inputType);
            processUInt64(packet, cardData.cardCode, 0);
            processUInt16(packet, cardData.facility, 8);
            processChar(packet, cardData.issue, 13);

            return packet;
        }
    }
}
