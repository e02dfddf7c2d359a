using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System.Collections.Generic;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Model 1 schedules: the 80 register bytes read from the lock, then the 1500 schedule chars,
    /// written as legacy pages 50 to 62.
    /// </summary>
    public class SchedulePackagerModel1 : SchedulePackager
    {
        public string register { get; private set; }

        public SchedulePackagerModel1(LockProfile lockProfile, string register = null, CommunicationOption option = null) : base(lockProfile, option)
        {
            this.register = register;
        }

        /// <summary>
        /// Returns null when the register could not be read. Page 50 starts at offset 49 * 128 of
        /// the data.
        /// </summary>
        protected override IEnumerable<ISender> makeSchedulesPacket(string schedules)
        {
            if (string.IsNullOrEmpty(register))
                return null;

            return new List<ISender>
            {
                new SenderPacketLegacy(new string('\0', 6272) + register + schedules.PadRight(1500, CommunicationConstants.FF), 50, 62, option)
            };
        }
    }
}
