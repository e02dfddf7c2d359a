/*
 * Reads one block and checks a marker at offset 8181. It feeds three regions of the block to the
 * Model2 user, feature and schedule parsers in that order, stopping at the first failure.
 * isValidData is protected, and ReceiveProgramCommandDTMModel1 reuses it.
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
    public class ReceiveProgramCommandDTMModel2 : ReceiveDataCommandBaseDTM
    {
        public ReceiveProgramCommandDTMModel2(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
            : base(option, dtm, command)
        {
        }

        public override IList<ReceiverPacketDTM> createPackets(InitializerSerialDTM initializer)
        {
            return new List<ReceiverPacketDTM>()
            {
                new ReceiverPacketDTM(initializer.account.SecurityKey, dtm.LockProfile.Feature.DoorNo, 0, 1, 64, initializer.baudRate.value, command,
                                       this.initializer.dataRetentionTime, this.initializer.lockClock,option),
            };
        }

        protected bool isValidData()
        {
            // Either 0x76 or 0x56 at 8181 is accepted. Other values show blank information.
            if (pages[0][8181] != 0x76 && pages[0][8181] != 0x56)
            {
                showBlankInformation();
                return false;

            }
            return true;
        }

        public override bool processData()
        {
            if (!isValidData())
            {
                return false;

            }
            List<UserPage> userPages = new List<UserPage>();
            int pageId = 0;
            // i takes 0, 256 and so on up to 1280, so six UserPages are built. Each comes from
            // bytes 1 to 250 of its 256-byte block.
            for (int i = 0; i + 256 <= 0x600; i += 256)
            {
                userPages.Add(new UserPage(pageId++, new[] { pages[0].Skip(i).Take(256).Skip(1).Take(250).ToArray() }));
            }

            // The user parser receives the pages in block order, with page ids 0 to 5.
            var userParser = new UserParserModel2(dtm.LockProfile, userPages, option);
            if (!userParser.processData(null))
            {
                return false;
            }

            var featureParser = new FeatureParserModel2(
                dtm.LockProfile,
                pages[0].Skip(0x1ec1).Take(0x107).ToArray(),
                true,
                false
            );
            if (!featureParser.processData(null))
            {
                return false;
            }

            StringBuilder sb = new StringBuilder();
            // i runs from 0x18C1 to 0x1CC1, so five blocks each give their first 250 bytes as
            // text, 1250 characters in all.
            for (int i = 0x18C1; i + 256 <= 0x1dc1; i += 256)
            {
                sb.Append(new string(pages[0].Skip(i).Take(250).ToArray().toCharArray()));
            }
            ScheduleParserModel2 scheduleParser = new ScheduleParserModel2(dtm.LockProfile, sb.ToString());
            return scheduleParser.processData(null);
        }
    }

}
