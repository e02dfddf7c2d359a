/*
 * Reads one block from the lock and checks a marker byte in it. It then splits the block into
 * 256-byte header pages and passes them, with three separate bytes, to LogParserModel3.
 * ReceiveLogCommandDTMModel1 inherits the packet request and isValidData.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using System.Collections.Generic;
using System.Linq;


namespace DaldeVex.Communication.DTMCommands
{
    public class ReceiveLogCommandDTMModel2 : ReceiveDataCommandBaseDTM
    {
        public ReceiveLogCommandDTMModel2(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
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
            // Offset 8181 must hold 0x76 or 0x56. Any other value shows blank information and
            // stops processing.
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
            List<IEnumerable<byte>> headerPages = new List<IEnumerable<byte>>();
            // Only whole 256-byte chunks are kept: an 8192-byte page would give 32 chunks, and a
            // shorter tail is dropped.
            for (int i = 0; i + 256 <= pages[0].Length; i += 256)
            {
                headerPages.Add(pages[0].Skip(i).Take(256));
            }

            int nextIndexStart = headerPages[0].findIndex((e) => e == 255);
            // The first page is cut before its first 255 byte only when findIndex returns a
            // positive index, so a 255 at index 0 leaves the page whole.
            if (nextIndexStart > 0)
            {
                headerPages[0] = headerPages[0].Take(nextIndexStart);
            }
            // Bytes 7922 to 7924 go to the parser as their own three-byte argument.
            return new LogParserModel3(dtm.LockProfile, headerPages, new byte[] { pages[0][7922], pages[0][7923], pages[0][7924] }).processData(deviceResponseFire);
        }
    }
}
