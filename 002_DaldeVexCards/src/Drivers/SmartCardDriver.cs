using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Smart-card driver whose parity bits are set from hex masks in SmartParityList.
    /// </summary>
    public class SmartCardDriver : DriverBase
    {
        protected override void cipherParity(ICardData cardData)
        {
            foreach(var parity in ((SmartCardData)cardData).SmartParityList)
            {
                SetParity(cardData, parity);
            }
        }

        private void SetParity(ICardData cardData, SmartParity parity)
        {
            if(parity.ParityBitPosition.HasValue)
            {
                int maxLength = cardData.formatLength;
                string mask = Convert.ToString(Convert.ToInt64(parity.ParityMask, 16), 2).PadLeft(maxLength, '0');
                string handledMask = string.Empty;

                if (mask.Length == maxLength)
                    handledMask = mask;
                else if (mask.Length < maxLength)
                    handledMask = mask.PadLeft(maxLength, '0');
                else if (mask.Length > maxLength)
                    handledMask = mask.Substring(mask.Length - maxLength, maxLength);

                List<int> maskValuedIndex = new List<int>();

                for (int i = 0; i < maxLength; i++)
                    if (handledMask[i] == '1')
                        maskValuedIndex.Add(i);

                // Counts set bits under the mask; 1 means the count is odd.
                int parityData = maskValuedIndex.Count(i => cardData.rawCardData[i] == '1') % 2;

                string parityValue = "0";

                // Type 0 gives even parity over the masked bits plus this bit, type 1 gives odd.
                if (parity.ParityBitType == 0 && parityData == 1)
                    parityValue = "1";
                else if (parity.ParityBitType == 1 && parityData == 0)
                    parityValue = "1";

                // ParityBitPosition is one-based.
                cardData.rawCardData = cardData.rawCardData.Remove(parity.ParityBitPosition.Value - 1, 1).Insert(parity.ParityBitPosition.Value - 1, parityValue);
            }
        }

        protected override int parityLength(ICardData cardData)
        {
            return ((SmartCardData)cardData).SmartParityList.Count;  // Using custom parity
        }

        protected override IEnumerable<CardField> generateCardFileds(ICardData cardData)
        {

            var cardFields = new List<CardField>()
            {
                ((SmartCardData)cardData).cardCode,
                ((SmartCardData)cardData).facility,
                ((SmartCardData)cardData).credentialSeries,
                ((SmartCardData)cardData).issue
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
            processUInt64(packet, cardData.cardCode, 0);
            processUInt16(packet, cardData.facility, 8);
            processUInt16(packet, cardData.agencyCode, 10);
            processChar(packet, cardData.credentialSeries, 12);
            processChar(packet, cardData.issue, 13);

            return packet;
        }
    }
}
