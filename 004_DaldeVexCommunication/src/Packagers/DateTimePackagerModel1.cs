using DaldeVex.Communication.Communicator;
using System;
using System.Collections.Generic;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Sets the clock of a model 1 lock with one legacy command: 03, then month, day, yy,
    /// weekday (Sunday = 1), hour, minute and second as BCD, as DateTimePackager lays them out.
    /// </summary>
    public class DateTimePackagerModel1 : IPackager
    {
        public CommunicationOptionBase option { get; private set; }

        public DateTimePackagerModel1(CommunicationOption option)
        {
            this.option = option;
        }

        public IEnumerable<ISender> createPackets()
        {
            var now = DateTime.Now;
            return new List<ISender> { new SenderLegacy(("\u0003" + DateTimePackagerDTM.bcd(now)).ToCharArray()) };
        }
    }
}
