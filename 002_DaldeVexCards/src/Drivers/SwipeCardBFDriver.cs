using System;
using System.Collections.Generic;
using System.Linq;
using DaldeVex.Cards;

namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Driver for magnetic swipe cards; parity comes from a list of masks, not fixed odd and even
    /// ranges.
    /// </summary>
    public class SwipeCardBFDriver : DriverBase
    {
        protected override void cipherParity(ICardData cardData)
        {
            foreach (SmartParity sParity in ((SwipeCardBFData)cardData).SmartParityList)
            {
                SetParity(cardData, sParity);
            }
        }

        /// <summary>
        /// A parity entry with no position is skipped.
        /// </summary>
        private void SetParity(ICardData cardData, SmartParity parity)
        {
            if (parity.ParityBitPosition != null)
            {
                int rawLength = cardData.formatLength;
                // The mask is parsed as a 64-bit value, so a mask covering more than 64 bits
                // throws on overflow.
                string Mask = Convert.ToString(Convert.ToInt64(parity.ParityMask, 16), 2).PadLeft(rawLength, '0');

                //Ensure mask matches the format length
                string SwipeMask = string.Empty;
                // After the PadLeft above, Mask is never shorter than rawLength, so only the equal
                // and longer cases can happen.
                if (Mask.Length == rawLength)
                {
                    //Do nothing
                    SwipeMask = Mask;
                }
                else if (Mask.Length < rawLength)
                {
                    //Pad left
                    SwipeMask = Mask.PadLeft(rawLength, '0');
                }
                else if (Mask.Length > rawLength)
                {
                    //Grab Rightmost bits
                    SwipeMask = Mask.Substring(Mask.Length - rawLength, rawLength);
                }

                //Do the parity bit calculation
                //create int list of bit position
                List<int> maskItems = new List<int>();
                // Mask positions are 0-based from the left and index rawCardData directly, so
                // rawCardData must be at least formatLength bits long.
                for (int p = 0; p < rawLength; p++)
                {
                    if (SwipeMask[p] == '1')
                    {
                        maskItems.Add(p);
                    }
                }

                //Grab the effective bits, then do the Parity calculation (Sum All Effective Bits, mod 2)
                int Result = maskItems.Count(i => cardData.rawCardData[i] == '1') % 2;

                string parityVal = "0";
                // A type of 0 sets the bit when the covered ones count is odd (even parity); 1
                // sets it when the count is even (odd parity). Any other type gives 0.
                if (parity.ParityBitType == 0 && Result == 1 || parity.ParityBitType == 1 && Result == 0)
                {
                    parityVal = "1";
                }

                //Set the bit into the binary data at the correct position
                cardData.rawCardData = cardData.rawCardData.Remove(parity.ParityBitPosition.Value - 1, 1).Insert(parity.ParityBitPosition.Value - 1, parityVal);
            }
        }

        /// <summary>
        /// One parity bit for each entry in the list.
        /// </summary>
        protected override int parityLength(ICardData cardData)
        {
            return ((SwipeCardBFData)cardData).SmartParityList.Count;
        }

        protected override IEnumerable<CardField> generateCardFileds(ICardData cardData)
        {
            return new List<CardField>()
            {
                ((SwipeCardBFData)cardData).cardCode,
                ((SwipeCardBFData)cardData).facility,
                ((SwipeCardBFData)cardData).issue,
                ((SwipeCardBFData)cardData).additionalBuffer
            };
        }

        protected override ICardData deciphered(ICardData cardData)
        {
            return cardData;
        }

        protected override IEnumerable<CardField> ciphering(ICardData cardData)
        {
            return generateCardFileds(cardData);
        }

        public override ICardDataPacket createDataPacket(IGenericCardData cardData, int formatNumber, int lockCodeNumber)
        {
            ICardDataPacket cardDataPacket = createDataPacket(cardData);
            // The lock code goes in packet bytes 24 and 25, and the format number goes in byte 26.
            processUInt16(cardDataPacket, Convert.ToUInt16(lockCodeNumber), 24);
            cardDataPacket.cardData[26] = (char)formatNumber;
            return cardDataPacket;
        }

        protected override ICardDataPacket createDataPacket(IGenericCardData cardData)
        {
            CardDataPacket packet = new CardDataPacket(cardData.inputType);
            // Every field writes 8 bytes from its position, so later fields overwrite earlier
            // ones: facility at 8 covers the end of the card code, issue lands at 10, and the
            // person identifier at 11 fills 11-18.
            processUInt64(packet, cardData.cardCode, 0, 16);
            processUInt64(packet, cardData.facility, 8, 8);
            processChar(packet, cardData.issue, 10);
            processUInt64(packet, cardData.personIdentifier, 11);
            return packet;
        }

        protected void processUInt64(ICardDataPacket packet, CardField field, int position, int length)
        {
            if (field == null || string.IsNullOrEmpty(field.value))
                return;

            // Numeric input is read as decimal, anything else as hex; cardCode keeps the value
            // from the last field written.
            packet.cardCode = packet.inputType == InputType.Numeric ? Convert.ToUInt64(field.value)
                                                                  : Convert.ToUInt64(field.value, 16);

            // Bits above length are set to 1 so unused high bytes read as 0xFF, e.g. length 16
            // with 0x1234 gives FF..FF1234.
            ulong tempValue = ulong.MaxValue << (int)length | packet.cardCode;
            replace(packet, new IntBig(tempValue).getBytes(), position, 8);
        }

        private void replace(ICardDataPacket packet, byte[] data, int position, int length)
        {
            // getBytes is reversed before bytes are taken, so the first length bytes from its
            // reversed order go out starting at position.
            foreach (byte val in data.Reverse().Take<byte>(length))
            {
                packet.cardData[position++] = (char)val;
            }
        }
    }
}
