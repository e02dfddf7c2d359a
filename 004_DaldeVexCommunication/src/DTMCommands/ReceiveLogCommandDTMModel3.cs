/*
 * Requests two blocks and validates three marker bytes in the first. It then turns the second
 * block into header pages for LogParserModel3, sizing the first page by a count stored in the
 * first block.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using System.Collections.Generic;
using System.Linq;


namespace DaldeVex.Communication.DTMCommands
{
    public class ReceiveLogCommandDTMModel3 : ReceiveDataCommandBaseDTM
    {
        public ReceiveLogCommandDTMModel3(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
            : base(option, dtm, command)
        {
        }

        public override IList<ReceiverPacketDTM> createPackets(InitializerSerialDTM initializer)
        {
            return new List<ReceiverPacketDTM>()
            {
                new ReceiverPacketDTM(initializer.account.SecurityKey, dtm.LockProfile.Feature.DoorNo, 2, 1, 1, initializer.baudRate.value, command,
                                       this.initializer.dataRetentionTime, this.initializer.lockClock,option),

                new ReceiverPacketDTM(initializer.account.SecurityKey, dtm.LockProfile.Feature.DoorNo, 0, 1, 234, initializer.baudRate.value, command,
                                       this.initializer.dataRetentionTime, this.initializer.lockClock,option),
            };
        }

        public override bool processData()
        {
            // Bytes 32, 33 and 34 must all be 0x56, or blank information is shown and false is
            // returned.
            if (pages[0][32] != 0x56 || pages[0][33] != 0x56 || pages[0][34] != 0x56)
            {
                showBlankInformation();
                return false;

            }
            List<IEnumerable<byte>> headerPages = new List<IEnumerable<byte>>();
            // Bytes 16 and 17 form a big-endian count, and 6 is added: 0x00, 0x0A gives 16. Any
            // result above 250 falls back to 5.
            int logIndexCount = (pages[0][16] * 256) + pages[0][17] + 6;
            if (logIndexCount > 250)
            {
                logIndexCount = 5;
            }
            headerPages.Add(pages[1].Take(logIndexCount));

            // i runs from 256 to 0x7300 in steps of 256, adding 115 pages after the first. Take
            // shortens any page that runs past the end of the data.
            for (int i = 256; i <= 0x7302; i += 256)
            {
                headerPages.Add(pages[1].Skip(i).Take(256));
            }
            return new LogParserModel3(dtm.LockProfile, headerPages, new byte[] { pages[0][18], pages[0][19], pages[0][20] }).processData(deviceResponseFire);

        }
    }
}
