using System;
using System.Collections.Generic;
using System.Linq;

using DaldeVex.BinaryExtentions;
using DaldeVex.Language;

namespace DaldeVex.Cards.Drivers
{
    /// <summary>
    /// Shared encode and decode logic that drivers tune through parity, field and packet hooks.
    /// </summary>
    public abstract class DriverBase : ICardDriver
    {
        /// <summary>
        /// Formats listed here have their fields shifted one bit right, and their first two bits
        /// set to zero instead of parity.
        /// </summary>
        public string[] HIDCardFormat = new string[] { "HID 26-bit H10301", "HID26Bit", "User Define 26-bit Swipe Version" };

        protected abstract void cipherParity(ICardData cardData);

        protected abstract int parityLength(ICardData cardData);

        protected abstract IEnumerable<CardField> generateCardFileds(ICardData cardData);

        protected abstract ICardData deciphered(ICardData cardData);

        protected abstract IEnumerable<CardField> ciphering(ICardData cardData);

        protected abstract ICardDataPacket createDataPacket(IGenericCardData cardData);

        /// <summary>
        /// Returns 1 when binaryData has an odd number of '1' characters, otherwise 0.
        /// </summary>
        protected int getParityBit(string binaryData)
        {
            int num = 0;
            for (int i = 0; i < binaryData.Length; i++)
            {
                if (binaryData[i] == '1')
                {
                    num++;
                }
            }
            num %= 2;
            return num;
        }

        protected string oddParityBit(string binaryData)
        {
            if (getParityBit(binaryData) == 0)
            {
                return "1";
            }
            return "0";
        }

        protected string evenParityBit(string binaryData)
        {
            if (getParityBit(binaryData) == 0)
            {
                return "0";
            }
            return "1";
        }

        protected void cipherParity(ICardData cardData, ParityFiled oddParityFiled, ParityFiled evenParityFiled)
        {
            // Nothing happens when either parity field has zero length or the driver reports no
            // parity.
            if (parityLength(cardData) > 0 && oddParityFiled.length > 0 && evenParityFiled.length > 0)
            {
                string str = oddParityBit(cardData.rawCardData.Substring(oddParityFiled.offset, oddParityFiled.length));
                string str2 = evenParityBit(cardData.rawCardData.Substring(evenParityFiled.offset, evenParityFiled.length));
                // The odd bit is written first, so the even field's range includes it when the
                // ranges overlap.
                cardData.rawCardData = cardData.rawCardData.Remove(oddParityFiled.parityBitOffset, 1).Insert(oddParityFiled.parityBitOffset, str);
                cardData.rawCardData = cardData.rawCardData.Remove(evenParityFiled.parityBitOffset, 1).Insert(evenParityFiled.parityBitOffset, str2);
            }
        }

        public virtual ICardData decipher(ICardData cardData)
        {
            // Returns null both for empty input and for any parse failure, so callers cannot tell
            // the two apart.
            if (string.IsNullOrEmpty(cardData.rawCardData) || cardData.formatLength == 0)
            {
                return null;
            }
            try
            {
                // Extracts the card code, facility code and issue from the raw card data.
                string data = Binary.H2B(cardData.rawCardData, cardData.formatLength);
                IEnumerable<CardField> source = generateCardFileds(cardData);
                foreach (CardField field in source)
                {
                    if (field.length > 0)
                    {
                        if (HIDCardFormat.Contains(cardData.formatName))
                            field.value = data.Substring(field.offset + 1, field.length);
                        else
                            field.value = data.Substring(field.offset, field.length);

                        // Each field value becomes a decimal string of its bits.
                        field.value = new IntBig(field.value, 2).ToString();

                    }
                }
                return deciphered(cardData);
            }
            catch
            {
                return null;
            }
        }

        public virtual ICardData cipher(ICardData cardData)
        {
            IEnumerable<CardField> fields = ciphering(cardData);
            try
            {
                // Constructs the raw card data from crad code, facility code and issue.
                cardData.rawCardData = new string(' ', cardData.formatLength);
                foreach (CardField field in fields)
                {
                    if (field.length > 0)
                    {
                        // An empty field is encoded as zero bits.
                        string str = string.IsNullOrEmpty(field.value) ? "0" : field.value;
                        // Numeric values are read as decimal, all other input types as hex.
                        str = cardData.inputType == InputType.Numeric
                            ? new IntBig(str, 10).N2B(field.length)
                            : new IntBig(str, 16).N2B(field.length);

                        if (str.Length > 0)
                        {

                            if (HIDCardFormat.Contains(cardData.formatName))
                                cardData.rawCardData = cardData.rawCardData.Remove(field.offset + 1, field.length).Insert(field.offset + 1, str);
                            else
                                cardData.rawCardData = cardData.rawCardData.Remove(field.offset, field.length).Insert(field.offset, str);
                        }
                    }
                }
                if (HIDCardFormat.Contains(cardData.formatName))
                    cardData.rawCardData = cardData.rawCardData.Remove(0, 2).Insert(0, "00");
                else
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

        protected virtual ICardData roundCardValue(ICardData cardData)
        {
            return cardData;
        }

        protected bool checkFormatLength(IEnumerable<CardField> fields, ICardData cardData)
        {
            int length = fields.Sum(e => e.length) + parityLength(cardData);
            return cardData.formatLength == length;
        }

        protected void processUInt64(ICardDataPacket packet, CardField field, int position)
        {
            if (field == null || field.length == 0 || string.IsNullOrEmpty(field.value))
                return;

            packet.cardCode = packet.inputType == InputType.Numeric
                ? Convert.ToUInt64(field.value)
                : Convert.ToUInt64(field.value, 16);

            // Sets every bit above field.length to 1; for a 26-bit field the top 38 bits are ones.
            var data = ulong.MaxValue << field.length | packet.cardCode;
            replace(packet, new IntBig(data).getBytes(), position, 8);
        }

        protected void processUInt64ToABA(ICardDataPacket packet, CardField field, int position)
        {
            if (field == null || field.length == 0 || string.IsNullOrEmpty(field.value))
                return;

            packet.cardCode = packet.inputType == InputType.Numeric
                ? Convert.ToUInt64(field.value)
                : Convert.ToUInt64(field.value, 16);
            
            var data = ulong.MaxValue << field.length | packet.cardCode;
            replace(packet, new IntBig(data).getBytes(), position, 8);
        }

        private void replace(ICardDataPacket packet, byte[] data, int position, int length)
        {
            foreach (var b in data.Reverse().Take(length))
                packet.cardData[position++] = (char)b;
        }

        protected void processUInt16(ICardDataPacket packet, CardField field, int position)
        {
            if (field == null || field.length == 0 || string.IsNullOrEmpty(field.value))
                return;

            var data = packet.inputType == InputType.Numeric
                ? Convert.ToUInt16(field.value)
                : Convert.ToUInt16(field.value, 16);

            processUInt16(packet, data, position);

        }

        protected void processUInt16(ICardDataPacket packet, ushort data, int position)
        {
            packet.cardData[position++] = (char)((data & 0x00ff) >> 0);
            packet.cardData[position++] = (char)((data & 0xff00) >> 8);
        }

        protected void processChar(ICardDataPacket packet, CardField field, int position)
        {
            if (field == null || field.length == 0 || string.IsNullOrEmpty(field.value))
                return;

            // Characters are written from the last slot back, so the first character lands at
            // position + length - 1.
            position += field.value.Length;
            var val = field.value;

            for (var i = 0; i < val.Length; i++)
            {
                var ch = val[i];
                
                packet.cardData[--position] = (char)((packet.inputType == InputType.Numeric) ? Convert.ToUInt16(ch.ToString()) : Convert.ToUInt16(ch.ToString(), 16));
            }
        }

        /// <summary>
        /// Base packet layout: format number at slot 23, lock code low byte at 24 and high byte at
        /// 25.
        /// </summary>
        public virtual ICardDataPacket createDataPacket(IGenericCardData cardData, int formatNumber, int lockCodeNumber)
        {
            var packet = createDataPacket(cardData);
            packet.cardData[23] = (char)formatNumber;
            processUInt16(packet, Convert.ToUInt16(lockCodeNumber), 24);
            return packet;
        }
    }
}
