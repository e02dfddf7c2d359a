using System;
using System.Collections.Generic;
using System.Linq;
using DaldeVex.BinaryExtentions;
using DaldeVex.Language;

namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Swipe-card driver that builds the raw bit string from sentinels, up to three data fields and
    /// separators, each character followed by a parity bit, then applies any per-format mask
    /// parities.
    /// </summary>
    public class SwipeCardCBDriver : DriverBase
    {
        /// <summary>
        /// Applies every entry of the smart parity list in order, so a later parity bit may cover a
        /// bit set by an earlier one.
        /// </summary>
        protected override void cipherParity(ICardData cardData)
        {
            foreach(var parity in ((SwipeCardCBData)cardData).SmartParityList)
            {
                SetParity(cardData, parity);
            }
        }

        private void SetParity(ICardData cardData, SmartParity parity)
        {
            if (parity.ParityBitPosition.HasValue)
            {
                int maxLength = cardData.formatLength;
                // The hex mask is widened to a bit string of formatLength bits; for example mask
                // "3" with length 8 gives "00000011", selecting the last two bits.
                string mask = Convert.ToString(Convert.ToInt64(parity.ParityMask, 16), 2).PadLeft(maxLength, '0');
                string handledMask = string.Empty;

                    // PadLeft above already makes short masks full length, so only an over-long
                    // mask reaches the trim branch, which keeps its rightmost formatLength bits.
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

                        // Counts set bits of the raw data under the mask; the result is 1 when
                        // that count is odd.
                        int parityData = maskValuedIndex.Count(i => cardData.rawCardData[i] == '1') % 2;
                    
                        string parityValue = "0";
                        
                        // Type 0 makes the covered bits plus this bit even, type 1 makes them odd.
                        if (parity.ParityBitType == 0 && parityData == 1)
                            parityValue = "1";
                        else if (parity.ParityBitType == 1 && parityData == 0)
                            parityValue = "1";

                            // ParityBitPosition is one-based, so position 1 replaces the first
                            // character of rawCardData.
                            cardData.rawCardData = cardData.rawCardData.Remove(parity.ParityBitPosition.Value - 1, 1).Insert(parity.ParityBitPosition.Value - 1, parityValue);
            }
        }

        protected override int parityLength(ICardData cardData)
        {
            return ((SwipeCardCBData)cardData).SmartParityList.Count;  // Using custom parity
        }

        protected override IEnumerable<CardField> generateCardFileds(ICardData cardData)
        {

            var cardFields = new List<CardField>()
            {
                ((SwipeCardCBData)cardData).field1,
                ((SwipeCardCBData)cardData).field2,
                ((SwipeCardCBData)cardData).field3,
                ((SwipeCardCBData)cardData).parityBitPosition,
                ((SwipeCardCBData)cardData).isOddParity,
                ((SwipeCardCBData)cardData).isLSBFirst,
                ((SwipeCardCBData)cardData).startSentinel,
                ((SwipeCardCBData)cardData).fieldSeparator,
                ((SwipeCardCBData)cardData).endSentinel
            };

            return cardFields;
        }

        protected override ICardData deciphered(ICardData cardData)
        {
            return cardData;
        }

        protected override IEnumerable<CardField> ciphering(ICardData cardData)
        {
            var cardFields = generateCardFileds(cardData);

            return cardFields;
        }


        /// <summary>
        /// Unlike the base layout, the lock code goes at 24 and 25 first and the format number at
        /// 26.
        /// </summary>
        public override ICardDataPacket createDataPacket(IGenericCardData cardData, int formatNumber, int lockCodeNumber)
        {
            ICardDataPacket packet = createDataPacket(cardData);
            processUInt16(packet, Convert.ToUInt16(lockCodeNumber), 24);

            // The format number is stored as a single char, so only its low 16 bits are kept.
            packet.cardData[26] = (char)formatNumber;
            return packet;
        }

        /// <summary>
        /// Card code, facility and agency code are written back to back, each character taking one
        /// packet slot, starting at 0.
        /// </summary>
        protected override ICardDataPacket createDataPacket(IGenericCardData cardData)
        {
            var packet = new CardDataPacket(cardData.inputType);
            int index = 0;
            
            getPacketData(packet, cardData.cardCode , cardData, index); index += cardData.cardCode.length;
            getPacketData(packet, cardData.facility, cardData, index); index += cardData.facility.length;
            getPacketData(packet, cardData.agencyCode, cardData, index);
            return packet;
        }


        private void getPacketData(CardDataPacket packet, int data, int length, IGenericCardData bitInfo, int index)
        {
            var binaryData = data.N2B(length);
            var parityBit = GetParityBit(binaryData, bitInfo.issue);
            var b = (parityBit + binaryData).B2Byte();

            replace(packet, new IntBig((long)b).getBytes(), index, 1);
        }

        private void getPacketData(CardDataPacket packet, CardField field, IGenericCardData bitInfo, int index)
        {
            if (field == null || field.length == 0 || string.IsNullOrEmpty(field.value))
                return;

            int length = field.length;

            // When the packet is shorter than the field, 128 is taken from the length before
            // padding.
            if(packet.cardData.Length < field.length)
            {
                length = field.length - 128;
            }

            // PadLeft never shortens, so a value longer than length still writes all its
            // characters.
            var data = field.value.PadLeft(length, '0').ToCharArray();
            
            foreach(char c in data)
            {
                // Each character's code is written as field.offset bits, with a parity bit in
                // front, forming one byte.
                var binaryData = ((int)c).N2B(field.offset);
                var parityBit = GetParityBit(binaryData,  bitInfo.issue);
                var b = (parityBit + binaryData).B2Byte();

                replace(packet, new IntBig((long)b).getBytes(), index, 1);

                index++;
            }
        }

        /// <summary>
        /// A nonzero length on the parity field selects odd parity, zero selects even.
        /// </summary>
        private object GetParityBit(string binaryData, CardField bitInfo)
        {
            if (bitInfo.length > 0)
                return oddParityBit(binaryData);

            return evenParityBit(binaryData);
        }

        private void replace(ICardDataPacket packet, byte[] data, int position, int length)
        {
            // Takes the lowest length bytes of the value, assuming getBytes returns most
            // significant first.
            foreach (var b in data.Reverse().Take(length))
                packet.cardData[position++] = (char)b;
        }

        /// <summary>
        /// Any failure while building the bit string is rethrown as a format-mismatch
        /// CardDataException.
        /// </summary>
        public override ICardData cipher(ICardData cardData)
        {

            ciphering(cardData);

            try
            {

                string str = string.Empty;
                string str2 = string.Empty;

                // Starts from formatLength spaces so bits never written become zeros after the
                // space replacement.
                cardData.rawCardData = new string(' ', cardData.formatLength);
                // The sentinel and separator codes come from each field's length, not its value.
                string data2 = GetdatawithParity(((SwipeCardCBData)cardData).startSentinel.length, cardData);
                data2 += GetdatawithParity(((SwipeCardCBData)cardData).field1.value, cardData);

                str = GetdatawithParity(((SwipeCardCBData)cardData).fieldSeparator.length, cardData);
                str2 = GetdatawithParity(((SwipeCardCBData)cardData).field2.value, cardData);
                // A separator is added only when the field after it produced bits, so empty fields
                // add no separator.
                if (!string.IsNullOrEmpty(str2))
                    data2 = $"{data2}{str}{str2}";

                str = GetdatawithParity(((SwipeCardCBData)cardData).fieldSeparator.length, cardData);
                str2 = GetdatawithParity(((SwipeCardCBData)cardData).field3.value, cardData);
                if (!string.IsNullOrEmpty(str2))
                    data2 = $"{data2}{str}{str2}";

                data2 += GetdatawithParity(((SwipeCardCBData)cardData).endSentinel.length, cardData);

                // Overlays the built bits at the start; this throws if data2 is longer than
                // formatLength and is then reported as a format mismatch.
                cardData.rawCardData = cardData.rawCardData.Remove(0, data2.Length).Insert(0, data2);
                // Parity runs while unused positions are still spaces; spaces never count as set
                // bits.
                cipherParity(cardData);
                cardData.rawCardData = cardData.rawCardData.Replace(Strings.Char_Space, Strings.Char_Zero);
                cardData.rawCardData = cardData.rawCardData.B2H();
                return roundCardValue(cardData);
            }
            catch (Exception e)
            {
                throw new CardDataException(Strings.Card_FormatMismatch + Environment.NewLine + e.Message);
            }

        }

        private string GetdatawithParity(string rawData, ICardData cardData)
        {
            string data = "";
            if (string.IsNullOrEmpty(rawData))
                return data;

            foreach (char c in rawData.ToCharArray())
            {
                // Every character uses field1.offset as its bit width, whatever field it comes
                // from.
                var binaryData = ((int)c).N2B(((SwipeCardCBData)cardData).field1.offset);
                if (((SwipeCardCBData)cardData).isLSBFirst.length > 0)
                    binaryData = GetStringReverse(binaryData);

                var parityBit = GetParityBit(binaryData, ((SwipeCardCBData)cardData).isOddParity);  // parity 1bit
                data = $"{data}{parityBit}{binaryData}";
            }

            return data;
        }
        private string GetdatawithParity(int rawData, ICardData cardData)
        {
            string data = "";

            var binaryData = rawData.N2B(((SwipeCardCBData)cardData).field1.offset);
            if (((SwipeCardCBData)cardData).isLSBFirst.length > 0)
                binaryData = GetStringReverse(binaryData);

            var parityBit = GetParityBit(binaryData, ((SwipeCardCBData)cardData).isOddParity);  // parity 1bit
            data = $"{data}{parityBit}{binaryData}";

            return data;
        }


        private string GetStringReverse(string stringToReverse)
        {
            char[] charArray = stringToReverse.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
    }
}
