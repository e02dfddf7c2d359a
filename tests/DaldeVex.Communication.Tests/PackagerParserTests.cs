using DaldeVex.Communication;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Packagers;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DaldeVex.Communication.Tests
{
    public class PackagerParserTests
    {
        // The lock users come from the database in the program; here they are handed over.
        class UsersModel3 : UserPackagerModel3
        {
            public UsersModel3(LockProfile lp, IList<LockUser> users) : base(lp, null) { lockUsers = users; }
        }

        class UsersModel2 : UserPackagerModel2
        {
            public UsersModel2(LockProfile lp, IList<LockUser> users) : base(lp, null) { lockUsers = users; }
        }

        static LockProfile profile(string model)
        {
            return new LockProfile
            {
                Model = model,
                LockID = 1234,
                Account = new Account { SecurityKey = "A1B2C3" },
                Feature = new Feature
                {
                    Feature6 = true, Feature8 = true, Feature13 = true, Feature15 = true, RelayOnAjar = true,
                    Feature1 = true, Feature2 = true, Feature4 = 5, Feature5 = 30, Feature16 = 10,
                    EntryDelay = 15, ForceUnlock = true, GroupMaster2 = true, GroupMaster4 = true,
                    DoorAjarDur = 20, AdjustDST = "03211121", DayLight = 12
                }
            };
        }

        static LockUser user(int id, bool enabled, int status, string code = null, string card = null, int proxLength = 0)
        {
            return new LockUser
            {
                LockUserID = id, Enabled = enabled, StatusByte = status, Group1 = true, Group3 = true,
                GlobalUser = new GlobalUser { ID = id, Code = code, RawCardData = card, ProxLength = proxLength }
            };
        }

        // Record k of a page: byte j at k + 50 * j.
        static int[] record(SenderPacket page, int slot)
        {
            return Enumerable.Range(0, 5).Select(j => (int)page.data[slot + 50 * j]).ToArray();
        }

        [Fact]
        public void Model3UsersArePackedIntoColumnPagesAt0_400_600()
        {
            var packets = new UsersModel3(profile("PDL3000"), new[]
            {
                user(1, true, 0x03, code: "1230"),
                user(52, true, 0x05, card: "0012ABCD", proxLength: 26)
            }).createPackets().Cast<SenderPacket>().ToList();

            Assert.Equal(40 * 3, packets.Count);
            Assert.Equal(new[] { 0, 400, 600, 1, 401, 601 }, packets.Take(6).Select(p => p.page));

            // user 1: code 1,2,3,0 as 12 3B FF; groups 1 and 3 (0x50) | code (1); status bits 0-1
            Assert.Equal(new[] { 0x12, 0x3B, 0xFF, 0x51, 0x03 }, record(packets[0], 0));
            // user 52 (page 1, slot 1): 26-bit card (type 2), low three card bytes on page 401
            Assert.Equal(new[] { 0xFF, 0xFF, 0xFF, 0x52, 0x05 }, record(packets[3], 1));
            Assert.Equal(new[] { 0x12, 0xAB, 0xCD, 0x50, 0x05 }, record(packets[4], 1));
            Assert.Equal(new[] { 0xFF, 0xFF, 0xFF, 26, 0xFF }, record(packets[5], 1));
            // an empty slot stays blank
            Assert.Equal(new[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, record(packets[0], 1));
            // each page is 263 bytes followed by its 16-bit sum
            Assert.Equal(263 + 2, packets[0].data.Length);
            Assert.Equal(CommunicationHelper.getCheckSumDouble(packets[0].data.Take(263).ToArray()), packets[0].data.Substring(263));
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 0)]
        public void Model2UserPageHoldsOneRecordPerUser(bool enabled, int status)
        {
            var packets = new UsersModel2(profile("DL3500"), new[] { user(7, enabled, 0x06, code: "905") })
                .createPackets().Cast<SenderPacket>().ToList();

            Assert.Equal(Enumerable.Range(0, 6), packets.Select(p => p.page));
            // code 9,0,5 as 9B 5F FF; model 2 keeps only bit 0 of the prox type
            Assert.Equal(new[] { 0x9B, 0x5F, 0xFF, 0x51, status }, record(packets[0], 6));
        }

        [Fact]
        public void Model3FeaturePageParsesBackIntoTheSameSettings()
        {
            var source = profile("PDL3000");
            source.Feature.DoorAjar = true;
            source.Feature.Group3Once = true;
            // the page as read from a lock: model byte 14 (BCD) at 10
            var lockPage = new string((char)0xFF, 263).ToCharArray();
            lockPage[10] = (char)0x14;
            var packager = new FeaturePackagerModel3(source, null, lockPage, true, true, false);
            var page = (SenderPacket)packager.createPackets().Single();
            Assert.Equal(1022, page.page);

            byte[] bytes = packager.feature.Select(c => (byte)c).ToArray();
            // lock ID 1234 as BCD, then the account's security code
            Assert.Equal(new byte[] { 0x12, 0x34 }, bytes.Skip(31).Take(2));
            Assert.Equal("A1B2C3", packager.feature.Skip(33).Take(6).Aggregate("", (s, c) => s + c));

            var target = profile("PDL3000");
            target.Feature = new Feature();
            // the parser sets every field, then saves; there is no database here
            var saving = Record.Exception(() => new FeatureParserModel3(target, bytes, true, true).processData());
            Assert.Contains("saveChanges", saving.StackTrace);

            var a = source.Feature; var b = target.Feature;
            Assert.Equal(new[] { a.Feature6, a.Feature7, a.Feature8, a.Feature13, a.Feature14, a.Feature15, a.Feature17, a.RelayOnAjar },
                         new[] { b.Feature6, b.Feature7, b.Feature8, b.Feature13, b.Feature14, b.Feature15, b.Feature17, b.RelayOnAjar });
            Assert.Equal(new[] { a.GroupMaster1, a.GroupMaster2, a.GroupMaster3, a.GroupMaster4, a.Feature1, a.Feature2, a.ForceUnlock },
                         new[] { b.GroupMaster1, b.GroupMaster2, b.GroupMaster3, b.GroupMaster4, b.Feature1, b.Feature2, b.ForceUnlock });
            Assert.Equal(new[] { a.Feature4, a.Feature5, a.Feature16, a.EntryDelay, a.DoorAjarDur }, new[] { b.Feature4, b.Feature5, b.Feature16, b.EntryDelay, b.DoorAjarDur });
            Assert.Equal(new[] { a.AjarSound, a.DoorAjar, a.Group3Once }, new[] { b.AjarSound, b.DoorAjar, b.Group3Once });
            Assert.Equal(a.AdjustDST, b.AdjustDST);
            Assert.Equal(a.DayLight, b.DayLight);
            Assert.Equal("14", target.Version);
        }

        [Fact]
        public void Model1FeatureBlockParsesBackAndCarriesTheDaylightSavingBit()
        {
            var source = profile("DL3000");
            var packager = new FeaturePackagerModel1(source, Enumerable.Repeat((byte)0xFF, 128).ToArray(), null, 30);
            var packets = packager.createPackets().ToList();
            // the feature block, then the follow-up command for firmware above 23
            Assert.IsType<SenderPacketLegacy>(packets[0]);
            Assert.IsType<SenderLegacy>(packets[1]);

            byte[] bytes = packager.feature.Select(c => (byte)c).ToArray();
            var target = profile("DL3000");
            target.Feature = new Feature();
            Assert.Contains("saveChanges", Record.Exception(() => new FeatureParserModel1(target, bytes).processData()).StackTrace);

            var a = source.Feature; var b = target.Feature;
            Assert.Equal(new[] { a.Feature1, a.Feature2, a.Feature6, a.Feature8, a.Feature13, a.Feature15, a.RelayOnAjar },
                         new[] { b.Feature1, b.Feature2, b.Feature6, b.Feature8, b.Feature13, b.Feature15, b.RelayOnAjar });
            Assert.Equal(new[] { a.Feature4, a.Feature5, a.Feature16 }, new[] { b.Feature4, b.Feature5, b.Feature16 });

            // bit 0x10 of byte 105: first Sunday of April 02:00 up to last Sunday of October 02:00
            var now = DateTime.Now;
            var start = Enumerable.Range(1, 7).Select(d => new DateTime(now.Year, 4, d)).First(d => d.DayOfWeek == DayOfWeek.Sunday).AddHours(2);
            var end = Enumerable.Range(25, 7).Select(d => new DateTime(now.Year, 10, d)).First(d => d.DayOfWeek == DayOfWeek.Sunday).AddHours(2);
            Assert.Equal(now >= start && now < end, (bytes[105] & 0x10) != 0);
        }

        // A model 1 lock holds 300 users of 5 bytes; a shorter read is refused, not read past its end.
        [Fact]
        public void Model1UserPagesShorterThan300UsersAreRefused()
        {
            // the constructor reads the lock's users from the database, which does not run here
            var parser = (UserParserModel1)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(UserParserModel1));
            typeof(UserParserModel1).GetProperty("userPages").SetValue(parser, new byte[1497]);
            Assert.False(parser.processData());
        }

        static DateTime bcd(string s, int at)
        {
            Func<int, int> v = i => Convert.ToInt32(((int)s[at + i]).ToString("X"));
            return new DateTime(2000 + v(2), v(0), v(1), v(4), v(5), v(6));
        }

        [Fact]
        public void DatePageAndDTMClockCarryNowAsBCD()
        {
            var page = (SenderPacket)new DateTimePackager(null).createPackets().Single();
            var dtm = (SenderDTM)new DateTimePackagerDTM("A1B2C3", null).createPackets().Single();

            Assert.Equal(1021, page.page);
            Assert.InRange((DateTime.Now - bcd(page.data, 0)).TotalSeconds, -1, 5);
            Assert.Equal(DateTime.Now.DayOfWeek.weekday(), (int)page.data[3]);

            // DTM frame: SOH 00 FF, payload from 6, key at 13..18, 8-bit sum at 131
            Assert.Equal(new[] { 1, 0, 0xFF }, dtm.command.Take(3).Select(c => (int)c));
            Assert.InRange((DateTime.Now - bcd(dtm.command, 6)).TotalSeconds, -1, 5);
            Assert.Equal("A1B2C3", dtm.command.Substring(13, 6));
            Assert.Equal(CommunicationHelper.getCheckSumSingle(dtm.command.Take(131).ToArray()), dtm.command[131]);
        }

        [Fact]
        public void NetworkLogReplyGivesEveryRecord()
        {
            // 0x19 reply: 17 header bytes, five 8-byte records (date, time, event 0x11), 2-byte sum
            var records = Enumerable.Range(1, 5).SelectMany(k => new byte[] { 0x35, 0x9A, 8, (byte)k, 0, 0x11, 0, (byte)k });
            var reply = new byte[17].Concat(records).Concat(new byte[2]).ToArray();
            reply[0] = 0x19;
            var lp = profile("PDL3000");
            lp.lockUsers = new List<LockUser>();
            var parser = new LogParser(lp, reply);

            // the records are counted, then handed to the database
            Assert.Contains("saveLogs", Record.Exception(() => parser.processData(m => { })).StackTrace);
            Assert.Equal(5, parser.recordNo);
            Assert.Equal(new[] { 5, 4, 3, 2, 1 }, parser.eventLogs.Select(e => e.EventDateTime.Value.Minute));
        }

        [Fact]
        public void DTMReadCommandNamesBankPagesFunctionAndLock()
        {
            var function = new DTMFunction { value = 2, dtmByte = 3, OR = 4 };
            var command = new ReceiverPacketDTM("A1B2C3", 1234, 1, 1, 27, 5, function, 8, true, null).command;

            // baud code, bank, then action 1 (read), pages 1..27, DTM byte, flags 2|16|8|4, lock 12 34
            Assert.Equal(new[] { 5, 1, 1, 1, 27, 3, 2 | 16 | 8 | 4, 0x12, 0x34 }, command.Skip(4).Take(9).Select(c => (int)c));
            Assert.Equal(132, command.Length);
        }
    }
}
