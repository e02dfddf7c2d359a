/*
 * Builds the paged memory image for a Model 7 lock. After the base class adds its pages, card
 * credentials are packed nine per page from page 128, and card formats five per page on pages 112
 * to 127. Each of these pages starts with 'ý' and is padded with 0xFF to 263 characters.
 * makeLastPage adds 0xFF pages 99, 127 and 683 when they are missing, and user pages are added
 * only when not blank. The result is ordered by page number, so every queued packet must be a
 * SenderPacket.
 */
using DaldeVex.Cards;
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldeVex.Communication.Packagers
{
    public class UserPackagerModel7 : UserPackagerBase
    {
        public UserPackagerModel7(LockProfile lockProfile, CommunicationOptionBase option = null) : base(lockProfile, option, true)
        {
        }

        public override IEnumerable<ISender> createPackets()
        {
            base.createPackets();

            createCardData(263);

            createFormatData(263);

            return packets.OrderBy(e => ((SenderPacket)e).page);
        }

        /// <summary>
        /// Only the first buffer is used, and a blank PIN buffer produces no page at all.
        /// </summary>
        protected sealed override void prepareUsersPacket(char[][] userData, int page)
        {
            if (!isBlankPin(userData[0]))
            {
                packets.Add(new SenderPacket(userData[0], page));
            }
        }

        /// <summary>
        /// A single buffer filled with 0xFF, so every byte left unset reads as 0xFF.
        /// </summary>
        protected sealed override char[][] careateUserDataBuffer(int packetSize)
        {
            return new char[][]
            {
                new String('ÿ',packetSize).ToCharArray()
            };
        }

        protected void createCardData(int packetSize)
        {
            var list = new List<ICardDataPacket>();
            // Only users whose card type has IReader set are included, sorted by the numeric value
            // of CardCode. A non-numeric code throws here, outside the try below.
            foreach (var user in lockUsers.Where(e => e.GlobalUser.CardFormat != null && e.GlobalUser.CardFormat.CardType.IReader).OrderBy(e => Convert.ToInt64(e.GlobalUser.CardCode)))
            {
                // Any failure while building one user's card packet, including an unknown
                // InputType name, skips that user without stopping the others.
                try
                {
                    var tt = user.GlobalUser;
                    var cardData = CardManager.getInstance(user.GlobalUser.CardFormat.Driver).createDataPacket(createGenericCardData(user.GlobalUser), user.GlobalUser.CardFormat.FormatNumber, user.LockUserID);
                    list.Add(cardData);
                }
                catch { }
            }

            int page = 128;
            // Nine entries per page: 20 cards fill pages 128 and 129 with nine each and page 130
            // with two.
            for (int x = 0; x < list.Count(); x += 9)
            {
                var sub = list.Skip(x).Take(9);

                var sb = new StringBuilder();
                foreach (var ss in sub)
                {
                    sb.Append(new string(ss.cardData));
                }

                packets.Add(new SenderPacket(("ý" + sb.ToString()).PadRight(packetSize, 'ÿ').ToCharArray(), page++));
            }
        }

        private IGenericCardData createGenericCardData(GlobalUser globalUser)
        {
            // A blank InputType means ITNone; otherwise the text must name an InputType member, or
            // Enum.Parse throws.
            return new GenericCardData(
                new CardField(globalUser.CardCode, globalUser.CardFormat.CardCodeFirst, GetIntValue(globalUser.CardFormat.AgencyCodeLast)),
                new CardField(globalUser.Facility, globalUser.CardFormat.CardCodeFirst, GetIntValue(globalUser.CardFormat.IssueFirst)),
                new CardField(globalUser.PersonIdentifier, globalUser.CardFormat.CardCodeFirst, GetIntValue(globalUser.CardFormat.IssueLast)),
                new CardField("", globalUser.CardFormat.CardCodeLast, GetIntValue(globalUser.CardFormat.CardCodeLast)),
                new CardField(globalUser.Issue, globalUser.CardFormat.FacilityFirst, GetIntValue(globalUser.CardFormat.FacilityFirst)),
                new CardField("", globalUser.CardFormat.FacilityLast, GetIntValue(globalUser.CardFormat.FacilityLast)),
                new CardField("", globalUser.CardFormat.SystemCodeFirst, GetIntValue(globalUser.CardFormat.SystemCodeFirst)),
                new CardField("", globalUser.CardFormat.SystemCodeLast, GetIntValue(globalUser.CardFormat.SystemCodeLast)),
                new CardField("", globalUser.CardFormat.AgencyCodeFirst, GetIntValue(globalUser.CardFormat.AgencyCodeFirst)),
                string.IsNullOrWhiteSpace(globalUser.InputType) ? InputType.ITNone : (InputType)Enum.Parse(typeof(InputType), globalUser.InputType));
        }

        /// <summary>
        /// A null position becomes 0, so the card field still gets a number.
        /// </summary>
        private static int GetIntValue(int? rawData)
        {
            return (rawData != null) ? rawData.Value : 0;
        }

        protected void createFormatData(int packetSize)
        {
            var ch = new CardHelper();

            var formatList = ch.getFormats(lockProfile);

            // Five 48-byte formats per page plus the 'ý' lead give 241 characters, padded to 263.
            // The loop stops at page 128, so at most 16 pages and 80 formats are sent.
            int format_page = 112;

            for (int i = 0; i < formatList.Count() && format_page < 128; i += 5)
            {
                var sb = new StringBuilder();
                foreach (var ss in formatList.Skip(i).Take(5))
                {
                    var cardData = new string('ÿ', 48).ToCharArray();

                    // Sixteen-bit values are stored low byte first: FormatLength 300 gives 0x2C
                    // and then 0x01.
                    cardData[0] = (char)(ss.FormatLength & 0xFF);
                    cardData[1] = (char)(ss.FormatLength >> 8);
                    cardData[2] = (char)ss.FormatNumber;

                    // A null series leaves byte 3 at 0xFF.
                    if (ss.CredentialSeriesFirst != null) cardData[3] = (char)ss.CredentialSeriesFirst;
                    cardData[4] = (char)(ss.CardNumberOffset & 0xFF);
                    cardData[5] = (char)(ss.CardNumberOffset >> 8);
                    cardData[6] = (char)(ss.Flags & 0xFF);
                    cardData[7] = (char)(ss.Flags >> 8);

                    // Bytes 8 to 23 hold first/last pairs, and bytes 24 to 47 hold three
                    // eight-byte parity masks.
                    setFormatData(cardData, int.MaxValue, ss.CardCodeFirst, ss.CardCodeLast, 8);
                    setFormatData(cardData, int.MaxValue, ss.FacilityFirst, ss.FacilityLast, 10);
                    setFormatData(cardData, int.MaxValue, ss.SystemCodeFirst, ss.SystemCodeLast, 12);
                    setFormatData(cardData, int.MaxValue, ss.AgencyCodeFirst, ss.AgencyCodeLast, 14);
                    setFormatData(cardData, int.MaxValue, ss.IssueFirst, ss.IssueLast, 16);

                    setFormatData(cardData, int.MaxValue, ss.FirstParityBitPosition, ss.FirstParityBitType, 18);
                    setFormatData(cardData, int.MaxValue, ss.SecondParityBitPosition, ss.SecondParityBitType, 20);
                    setFormatData(cardData, int.MaxValue, ss.ThirdParityBitPosition, ss.ThirdParityBitType, 22);

                    SetParityMask(cardData, ss.FirstBitMask, 24);
                    SetParityMask(cardData, ss.SecondBitMask, 32);
                    SetParityMask(cardData, ss.ThirdBitMask, 40);

                    sb.Append(new string(cardData));
                }
                packets.Add(new SenderPacket(("ý" + sb.ToString()).PadRight(packetSize, 'ÿ').ToCharArray(), format_page++));
            }
        }

        /// <summary>
        /// Adds an all-0xFF page for each of pages 99, 127 and 683 that is not already queued.
        /// </summary>
        protected override void makeLastPage(int packetSize)
        {
            if (!packets.Any(e => ((SenderPacket)e).page == 99))
            {
                packets.Add(new SenderPacket(new String('ÿ', packetSize).ToCharArray(), 99));
            }
            if (!packets.Any(e => ((SenderPacket)e).page == 127))
            {
                packets.Add(new SenderPacket(new String('ÿ', packetSize).ToCharArray(), 127));
            }
            if (!packets.Any(e => ((SenderPacket)e).page == 683))
            {
                packets.Add(new SenderPacket(new String('ÿ', packetSize).ToCharArray(), 683));
            }
        }

        /// <summary>
        /// Every call here passes int.MaxValue, so only a null first matters: both bytes then stay
        /// 0xFF. A null last writes 0 into the second byte.
        /// </summary>
        private void setFormatData(char[] data, int length, int? first, int? last, int position)
        {
            if ((length > 0) && (first != null))
            {
                data[position] = (char)first.Value;
                data[++position] = (char)((last != null) ? (ushort)last.Value : (ushort)0);
            }
        }

        /// <summary>
        /// The hex string becomes a 64-bit number whose eight bytes come from BitConverter in the
        /// platform's byte order, least significant first on little-endian machines. So "1F" gives
        /// 0x1F followed by seven zeros, and maxPosition keeps the writes to those eight bytes.
        /// </summary>
        private void SetParityMask(char[] packet, string maskString, int position)
        {
            byte[] bytes = BitConverter.GetBytes(Convert.ToUInt64(maskString, 16));

            int maxPosition = position + 7;

            foreach (var b in bytes)
            {
                if (position <= maxPosition)
                {
                    packet[position++] = (char)b;
                }
            }
        }
    }
}
