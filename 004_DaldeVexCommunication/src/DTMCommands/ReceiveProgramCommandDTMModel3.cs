/*
 * Reads three blocks, checks three marker bytes in the first, and joins the second and third into
 * one stream. From that stream it builds 39 UserPages, each combining a user, an admin and a
 * scheduler slice of the same index. It then parses users, features and a schedule text in that
 * order, stopping at the first failure.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldeVex.Communication.DTMCommands
{
    public class ReceiveProgramCommandDTMModel3 : ReceiveDataCommandBaseDTM
    {
        public ReceiveProgramCommandDTMModel3(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
            : base(option, dtm, command)
        {
        }

        public override IList<ReceiverPacketDTM> createPackets(InitializerSerialDTM initializer)
        {
            return new List<ReceiverPacketDTM>()
            {
                new ReceiverPacketDTM(initializer.account.SecurityKey, dtm.LockProfile.Feature.DoorNo, 2, 1, 1, initializer.baudRate.value, command,
                                       this.initializer.dataRetentionTime, this.initializer.lockClock,option),

                new ReceiverPacketDTM(initializer.account.SecurityKey, dtm.LockProfile.Feature.DoorNo, 0, 1, 255, initializer.baudRate.value, command,
                                       this.initializer.dataRetentionTime, this.initializer.lockClock,option),

                new ReceiverPacketDTM(initializer.account.SecurityKey, dtm.LockProfile.Feature.DoorNo, 1, 1, 27, initializer.baudRate.value, command,
                                       this.initializer.dataRetentionTime, this.initializer.lockClock,option),
            };
        }

        public override bool processData()
        {
            // This is the same check as in ReceiveLogCommandDTMModel3: bytes 32 to 34 must all be
            // 0x56.
            if (pages[0][32] != 0x56 || pages[0][33] != 0x56 || pages[0][34] != 0x56)
            {
                showBlankInformation();
                return false;

            }
            // Offsets below index this joined stream, so positions past the end of pages[1]
            // continue into pages[2].
            IEnumerable<byte> data = pages[1].Concat(pages[2]);
            List<UserPage> userPages = new List<UserPage>();

            List<IEnumerable<byte>> userDataPages = new List<IEnumerable<byte>>();
            // i starts at 1 and steps by 256 while i+256 stays within 0x2702, reaching 9729 and
            // giving 39 slices of 250 bytes.
            for (int i = 0x1; i + 256 <= 0x2702; i += 256)
            {
                userDataPages.Add(data.Skip(i).Take(250));
            }
            List<IEnumerable<byte>> adminDataPages = new List<IEnumerable<byte>>();
            // This loop runs from 0x2802 to 19970 and also gives 39 slices, as does the scheduler
            // loop from 0x5002. The merge loop below indexes all three lists up to 38.
            for (int i = 0x2802; i + 256 <= 0x4F02; i += 256)
            {
                adminDataPages.Add(data.Skip(i).Take(250));
            }
            List<IEnumerable<byte>> schedulerDataPages = new List<IEnumerable<byte>>();
            for (int i = 0x5002; i + 256 <= 0x7702; i += 256)
            {
                schedulerDataPages.Add(data.Skip(i).Take(250));
            }

            for (int i = 0; i < 39; i++)
            {
                // Each UserPage holds three arrays in the order user, admin, scheduler.
                userPages.Add(new UserPage(i, new[] { userDataPages[i].ToArray(), adminDataPages[i].ToArray(), schedulerDataPages[i].ToArray() }));
            }
            var userParser = new UserParserModel3(dtm.LockProfile, userPages, option);
            if (!userParser.processData(null))
            {
                return false;
            }

            var featureParser = new FeatureParserModel3(
                dtm.LockProfile,
                data.Skip(0x8C01).Take(0x80).ToArray(),
                true,
                false
            );
            if (!featureParser.processData(null))
            {
                return false;
            }

            StringBuilder sb = new StringBuilder();
            // i runs from 0x7801 to 0x8A01, giving 19 blocks of 250 characters, 4750 in all.
            for (int i = 0x7801; i + 256 <= 0x8B01; i += 256)
            {
                sb.Append(new string(data.Skip(i).Take(250).ToArray().toCharArray()));
            }
            string readCsv = sb.ToString();
            // The first 0x3C (60) characters are dropped, leaving 4690 of the 4750. The generic
            // ScheduleParser, not a Model3 one, then reads the rest.
            readCsv = readCsv.Substring(0x3C, readCsv.Length - 0x3C);
            ScheduleParser scheduleParser = new ScheduleParser(dtm.LockProfile, readCsv);
            return scheduleParser.processData(null);
        }
    }
}
