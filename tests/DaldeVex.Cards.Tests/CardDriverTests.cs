using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using DaldeVex.Cards;
using DaldeVex.Cards.Drivers;
using Xunit;

namespace DaldeVex.Cards.Tests
{
    public class CardDriverTests
    {
        // Bit positions are 0-based in the raw read. Parity items: E/O<bit>:<from>-<to>[/r] is even/odd
        // parity over from..to, leaving out bits p with p % 3 == r, computed in order; S<bit>/Z<bit>
        // is a bit fixed at 1/0. The raw read is built here from these, then decoded and encoded.
        [Theory]
        [InlineData("ProxCardDriver", "Standard 26-bit", 26, 1, 8, 9, 16, 0, "E0:1-12,O25:13-24", 0xA5, 0x3C71)]
        [InlineData("ProxCardDriver", "HID 26-bit H10301", 26, 2, 8, 10, 16, 0, "", 0x5A, 0xC38E)] // reader payload, parity stripped
        [InlineData("HID35Driver", "Corporate 35-bit", 35, 2, 12, 14, 20, 0, "E1:2-33/1,O34:1-32/0,O0:1-34", 0x9C3, 0x6B2D1)]
        [InlineData("HD237Driver", "37-bit", 37, 1, 16, 17, 19, 0, "O0:2-35/1,E36:1-34/2", 0xB1E4, 0x5D2A7)]
        [InlineData("RCK37Driver", "37-bit", 37, 1, 16, 17, 19, 0xAE, "E0:1-35/0,O36:1-34/2", 0x2F6B, 0x71C3D)]
        [InlineData("SmartCardDriver", "Smart 26-bit", 26, 1, 8, 9, 16, 0, "E0:1-12,O25:13-24", 0x3D, 0x8E5B)]
        [InlineData("ASU35Driver", "ASU 35-bit", 35, 2, 12, 14, 20, 0, "E1:2-33/1,O34:1-32/0,O0:1-34,Z1", 0x9C3, 0x6B2D1)]
        [InlineData("SwipeCardBFDriver", "Swipe 26-bit", 26, 1, 8, 9, 16, 0, "O0:1-12,E25:13-24", 0x77, 0x1234)]
        [InlineData("CardCSNDriver", "CSN 32-bit", 32, 0, 0, 0, 32, 0, "", 0, 0xDEADBEEF)]
        [InlineData("FIPS201Driver", "FIPS 48-bit", 48, 1, 14, 27, 20, 0, "S0,S47", 0x2A17, 0xF00D5)]
        public void DriverDecodesARawReadAndEncodesItBack(string driver, string format, int length, int facAt, int facLen,
            int cardAt, int cardLen, int cardOffset, string parity, long facility, long card)
        {
            var bits = new string('0', length).ToCharArray();
            Put(bits, facAt, facLen, facility);
            Put(bits, cardAt, cardLen, card - cardOffset);
            foreach (var p in Parities(parity))
                bits[p.Bit] = p.Kind == 'S' ? '1' : p.Kind == 'Z' ? '0'
                    : (p.Covered.Count(i => bits[i] == '1') + (p.Kind == 'O' ? 1 : 0)) % 2 == 1 ? '1' : '0';
            var cardDriver = CardManager.getInstance(driver);
            string raw = Hex(new string(bits), cardDriver is ProxCardDriver ? 12 : 1);
            int shift = format.StartsWith("HID 26") ? 1 : 0;

            var fac = new CardField(facLen == 0 ? null : (int?)(facAt + 1 - shift), facLen);
            var cardField = new CardField(cardAt + 1 - shift, cardLen);
            Assert.NotNull(cardDriver.decipher(Data(driver, format, length, raw, fac, cardField, parity)));
            Assert.Equal(facLen == 0 ? null : facility.ToString(), fac.value);
            Assert.Equal(card.ToString(), cardField.value);

            var encoded = cardDriver.cipher(Data(driver, format, length, null,
                new CardField(facility.ToString(), fac.offset + 1, facLen), new CardField(card.ToString(), cardField.offset + 1, cardLen), parity));
            Assert.Equal(raw, encoded.rawCardData);
        }

        // Track-style swipe: sentinel, chars, separator, chars, end sentinel; each 4 bits behind an odd parity bit,
        // least significant bit first when the format's LSB-first flag is set.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SwipeCardCBEncodesCharactersWithSentinelsAndParity(bool lsbFirst)
        {
            var none = new CardField(null, 0);
            var data = new SwipeCardCBData("Swipe CB", 48, new CardField("1234", 5, 4), new CardField("56", 5, 2), none, none,
                new CardField(null, 1), new CardField(null, lsbFirst ? 1 : 0), new CardField(null, 0xB), new CardField(null, 0xD), new CardField(null, 0xF),
                new List<SmartParity>(), InputType.Numeric);
            string expected = string.Concat(new[] { 0xB, '1', '2', '3', '4', 0xD, '5', '6', 0xF }.Select(c =>
            {
                string b = Convert.ToString(c & 0xF, 2).PadLeft(4, '0');
                if (lsbFirst) b = new string(b.Reverse().ToArray());
                return (b.Count(x => x == '1') % 2 == 0 ? "1" : "0") + b;
            }));
            Assert.Equal(Hex(expected.PadRight(48, '0'), 1), CardManager.getInstance("SwipeCardCBDriver").cipher(data).rawCardData);
        }

        // The packet that 004 sends to the lock for a user's card (UserPackagerModel7).
        [Fact]
        public void ProxPacketHoldsCardFacilityIssueFormatAndLockCode()
        {
            var packet = CardManager.getInstance("ProxCardDriver").createDataPacket(
                Generic(new CardField("12345", 1, 26), new CardField("100", 1, 8), new CardField("3", 1, 1)), 7, 0x0102);
            var expected = Enumerable.Repeat((char)0xFF, 28).ToArray();
            var low = BitConverter.GetBytes(ulong.MaxValue << 26 | 12345); // little-endian, ones above the 26 card bits
            for (int i = 0; i < 8; i++)
                expected[i] = (char)low[i];
            expected[8] = (char)100; expected[9] = (char)0; expected[13] = (char)3; expected[23] = (char)7;
            expected[24] = (char)2; expected[25] = (char)1;
            Assert.Equal(expected, packet.cardData);
        }

        // Smart cards share the layout: facility and agency code are two bytes each at 8 and 10.
        [Fact]
        public void SmartPacketHoldsFacilityAndAgencyCodeInTwoBytesEach()
        {
            var packet = CardManager.getInstance("SmartCardDriver").createDataPacket(new GenericCardData(new CardField("12345", 1, 26),
                new CardField("100", 1, 8), new CardField("515", 1, 16), null, new CardField("3", 1, 1), null, null, null, null, InputType.Numeric), 7, 0x0102);
            Assert.Equal(new[] { 100, 0, 3, 2, 0xFF, 3, 0xFF, 0xFF }, packet.cardData.Skip(8).Take(8).Select(c => (int)c));
        }

        // Each character is one byte: an even parity bit and its low 4 bits; '0' gives the byte 0.
        [Fact]
        public void SwipeCardCBPacketWritesOneParityByteEachCharacter()
        {
            var packet = CardManager.getInstance("SwipeCardCBDriver").createDataPacket(
                Generic(new CardField("10", 5, 2), new CardField("7", 5, 1), new CardField(null, 0)), 9, 0x0304);
            Assert.Equal(new[] { 0x11, 0x00, 0x17, 0xFF }, packet.cardData.Take(4).Select(c => (int)c));
            Assert.Equal(new[] { 4, 3, 9 }, packet.cardData.Skip(24).Take(3).Select(c => (int)c));
        }

        [Theory]
        [InlineData(InputType.Hex, "00FF", "0100")]
        [InlineData(InputType.Numeric, "0999", "1000")]
        public void NextSequenceCountsOnKeepingTheWidth(InputType inputType, string value, string next)
        {
            var none = new CardField(null, 0);
            var data = new ProxCardData("Standard 26-bit", 26, new CardField(value, 10, 16), none, none,
                new ParityFiled(null, null, 0), new ParityFiled(null, null, 0), inputType);
            Assert.True(data.nextSequence());
            Assert.Equal(next, data.cardCode.value);
        }

        [Fact]
        public void UnknownDriverNameFallsBackToProx()
        {
            Assert.IsType<ProxCardDriver>(CardManager.getInstance("NoSuchDriver"));
        }

        class Parity
        {
            public char Kind; public int Bit; public int[] Covered = new int[0];
        }

        static IEnumerable<Parity> Parities(string spec)
        {
            foreach (var item in spec.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = item.Substring(1).Split(':', '-', '/').Select(int.Parse).ToArray();
                var p = new Parity { Kind = item[0], Bit = parts[0] };
                if (parts.Length > 1)
                    p.Covered = Enumerable.Range(parts[1], parts[2] - parts[1] + 1)
                        .Where(i => parts.Length < 4 || i % 3 != parts[3]).ToArray();
                yield return p;
            }
        }

        static ICardData Data(string driver, string format, int length, string raw, CardField fac, CardField card, string parity)
        {
            var none = new CardField(null, 0);
            var parities = Parities(parity).ToList();
            var masks = parities.Where(p => p.Kind == 'E' || p.Kind == 'O').Select(p => new SmartParity(p.Bit + 1, p.Kind == 'O' ? 1 : 0,
                p.Covered.Aggregate(BigInteger.Zero, (m, i) => m | BigInteger.One << (length - 1 - i)).ToString("X"))).ToList();
            ParityFiled Field(char kind) => parities.Where(p => p.Kind == kind)
                .Select(p => new ParityFiled(p.Bit + 1, p.Covered.First() + 1, p.Covered.Length)).FirstOrDefault() ?? new ParityFiled(null, null, 0);
            switch (driver)
            {
                case "SmartCardDriver":
                case "ASU35Driver": return new SmartCardData(format, length, raw, card, fac, none, none, none, masks, InputType.Numeric);
                case "SwipeCardBFDriver": return new SwipeCardBFData(format, length, raw, card, fac, none, none, masks, InputType.Numeric);
                case "CardCSNDriver": return new CSNCardData(format, length, raw, card, InputType.Numeric);
                case "FIPS201Driver": return new FIPS201CardData(format, length, raw, card, none, fac, none, none, none, none, none, none, InputType.Numeric);
                default: return new ProxCardData(format, length, raw, card, fac, none, Field('O'), Field('E'), InputType.Numeric);
            }
        }

        // The swipe driver reads a field's first bit less one as the character width and its length as the character count.
        static IGenericCardData Generic(CardField card, CardField facility, CardField issue)
        {
            return new GenericCardData(card, facility, null, null, issue, null, null, null, null, InputType.Numeric);
        }

        static void Put(char[] bits, int at, int length, long value)
        {
            for (int i = 0; i < length; i++)
                bits[at + i] = (value >> (length - 1 - i) & 1) == 1 ? '1' : '0';
        }

        static string Hex(string bits, int width)
        {
            var value = bits.Aggregate(BigInteger.Zero, (v, b) => v * 2 + (b - '0'));
            return value.ToString("x").TrimStart('0').PadLeft(width, '0');
        }
    }
}
