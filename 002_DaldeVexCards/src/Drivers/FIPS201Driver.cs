using System;
using System.Collections.Generic;

namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Driver for FIPS 201 style cards, with one parity bit at each end.
    /// </summary>
    public class FIPS201Driver : DriverBase
    {
        protected override void cipherParity(ICardData cardData)
        {
            // The first and last positions are replaced by the fixed "1" bits, so the length
            // stays the same.
            cardData.rawCardData = "1" + cardData.rawCardData.Substring(1, cardData.rawCardData.Length - 2) + "1";
        }

        protected override int parityLength(ICardData cardData)
        {
            return 2;
        }

        protected override IEnumerable<CardField> generateCardFileds(ICardData cardData)
        {

            var cardFields = new List<CardField>()
            {
                ((FIPS201CardData)cardData).cardCode,
                ((FIPS201CardData)cardData).systemCode,
                ((FIPS201CardData)cardData).agencyCode,
                ((FIPS201CardData)cardData).credentialSeries,
                ((FIPS201CardData)cardData).issue,
                ((FIPS201CardData)cardData).personIdentifier,
                ((FIPS201CardData)cardData).organizationCat,
                ((FIPS201CardData)cardData).organizationIdentifier,
                ((FIPS201CardData)cardData).perAssociationCat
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

            // Only the first five characters of the person identifier are kept, so it fits slots
            // 14 to 18 before organizationCat at 19.
            if(cardData.personIdentifier.length > 0 && cardData.personIdentifier.value != null)
            {
                if (cardData.personIdentifier.value.Length > 5)
                    cardData.personIdentifier.value = cardData.personIdentifier.value.Substring(0, 5);

                processChar(packet, cardData.personIdentifier, 14);
            }

            processChar(packet, cardData.organizationCat, 19);
            processUInt16(packet, cardData.organizationIdentifier, 20);
            processChar(packet, cardData.perAssociationCat, 22);

            return packet;
        }
    }
}
