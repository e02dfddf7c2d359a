using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Model 3 program as ReceiveProgramCommandDTMModel3 reads it back: a header page at bank 2
    /// with 'V' at 32 to 34, then bank 0 (pages 1 to 255) followed by bank 1 (pages 1 to 27) as
    /// one area: 39 pages of codes from 0x1, of card low bytes from 0x2802 and of card high bytes
    /// from 0x5002 (256 bytes apart), 19 schedule blocks from 0x7801 after 60 blank chars, and the
    /// first 0x80 feature bytes at 0x8C01.
    /// </summary>
    public class PackagerDTMModel3 : PackagerDTMModelBase
    {
        public PackagerDTMModel3(string securityKey, BaudRate baudRate, DTMDetail dtm, DTMFunction command, CommunicationOptionDTM option, int dataRetentionTime, bool lockClock) : base(securityKey, baudRate, dtm, command, option, dataRetentionTime, lockClock)
        {
        }

        protected override IEnumerable<ISender> createPackets(DTMFunctions function)
        {
            char[] header = new string(CommunicationConstants.FF, 128).ToCharArray();
            header[32] = header[33] = header[34] = 'V';

            char[] data = new string(CommunicationConstants.FF, (255 + 27) * 128).ToCharArray();

            // createData gives three streams of 40 blocks of 256 ('\0', 250 data, 5 × FF).
            string users = new UserPackagerModel3(dtm.LockProfile, option).createData();
            int[] areas = { 0x1, 0x2802, 0x5002 };
            for (int s = 0; s < 3; s++)
                for (int page = 0; page < 39; page++)
                    users.CopyTo(s * 40 * 256 + page * 256 + 1, data, areas[s] + page * 256, 250);

            string schedules = (new string(CommunicationConstants.FF, 60) + new SchedulePackager(dtm.LockProfile).generateSchedules()).PadRight(19 * 250, CommunicationConstants.FF);
            for (int i = 0; i < 19; i++)
                schedules.CopyTo(i * 250, data, 0x7801 + i * 256, 250);

            new FeaturePackagerModel3(dtm.LockProfile, option, true, true, false).generateFeature(263).Take(0x80).ToArray().CopyTo(data, 0x8C01);

            string area = new string(data);
            return new List<ISender>
            {
                createPacket(new string(header), 2, 1, 1),
                createPacket(area.Substring(0, 255 * 128), 0, 1, 255),
                createPacket(area.Substring(255 * 128), 1, 1, 27)
            };
        }

        protected override IEnumerable<ISender> createDefaultPacket()
        {
            return createDefaultPacket(new UserPackagerModel3(dtm.LockProfile, option));
        }
    }
}
