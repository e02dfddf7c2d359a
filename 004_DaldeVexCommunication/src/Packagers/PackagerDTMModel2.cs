using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System.Collections.Generic;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Model 2 program as ReceiveProgramCommandDTMModel2 reads it back: bank 0, pages 1 to 64
    /// (8 KB). User pages are 256-byte blocks from 0, schedules 5 blocks of 250 from 0x18C1,
    /// the 263 feature bytes at 0x1EC1 and the marker 'V' at 8181.
    /// </summary>
    public class PackagerDTMModel2 : PackagerDTMModelBase
    {
        public PackagerDTMModel2(string securityKey, BaudRate baudRate, DTMDetail dtm, DTMFunction command, CommunicationOptionDTM option, int dataRetentionTime, bool lockClock) : base(securityKey, baudRate, dtm, command, option, dataRetentionTime, lockClock)
        {
        }

        protected override IEnumerable<ISender> createPackets(DTMFunctions function)
        {
            char[] data = new string(CommunicationConstants.FF, 64 * 128).ToCharArray();

            new UserPackagerModel2(dtm.LockProfile, option).createData().CopyTo(0, data, 0, 6 * 256);

            string schedules = new SchedulePackager(dtm.LockProfile).generateSchedules().PadRight(5 * 250, CommunicationConstants.FF);
            for (int i = 0; i < 5; i++)
                schedules.CopyTo(i * 250, data, 0x18C1 + i * 256, 250);

            new FeaturePackagerModel2(dtm.LockProfile, option, true, true, false).generateFeature(263).CopyTo(data, 0x1EC1);
            data[8181] = 'V';

            return new List<ISender> { createPacket(new string(data), 0, 1, 64) };
        }

        protected override IEnumerable<ISender> createDefaultPacket()
        {
            return createDefaultPacket(new UserPackagerModel2(dtm.LockProfile, option));
        }
    }
}
