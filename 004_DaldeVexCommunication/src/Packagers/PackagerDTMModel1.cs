/*
 * Builds the two DTM packets for a Model 1 lock from its profile. The first joins user data with
 * the tail of the feature block; the second places the schedules behind a fixed run of zero
 * characters.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.Packagers
{
    public class PackagerDTMModel1 : PackagerDTMModelBase
    {
        public PackagerDTMModel1(string securityKey, BaudRate baudRate, DTMDetail dtm, DTMFunction command, CommunicationOptionDTM option, int dataRetentionTime, bool lockClock) : base(securityKey, baudRate, dtm, command, option, dataRetentionTime, lockClock)
        {
        }

        protected override IEnumerable<ISender> createPackets(DTMFunctions function)
        {
            List<ISender> packets = new List<ISender>();


            var fe = new FeaturePackagerModel1(dtm.LockProfile).generateFeature();
            // From the default 128-byte block this is indexes 92 to 127, with index 92 then set to
            // 0xFF. The 1500 user characters plus these 36 make 1536.
            var common = fe.Skip(fe.Length - 36).Take(36).ToArray();
            common[0] = 'ÿ';
            packets.Add(createPacket(new UserPackagerModel1(dtm.LockProfile).createData() + new string(common), 0, 1, 12));


            var raw = new SchedulePackagerModel1(dtm.LockProfile).generateSchedules();

            // Zero characters fill 6352 positions before the schedules, which are padded to 1536,
            // for 7888 characters in all when the schedules fit.
            packets.Add(createPacket(
                new string('\0', 6272)
                + new string('\0', 80)
                + raw.PadRight(1536, '\0')
                , 0, 50, 62));

            return packets;
        }

        protected override IEnumerable<ISender> createDefaultPacket()
        {
            return createDefaultPacket(new UserPackagerModel1(dtm.LockProfile));
        }

    }
}
