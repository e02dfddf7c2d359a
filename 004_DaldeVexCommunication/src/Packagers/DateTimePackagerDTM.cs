using DaldeVex.Communication.Communicator;
using System;
using System.Collections.Generic;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Sets the DTM's clock: a DTM command whose 7 payload bytes are month, day, yy, weekday
    /// (Sunday = 1), hour, minute and second as BCD, the layout of DateTimePackager's page.
    /// </summary>
    public class DateTimePackagerDTM : IPackager
    {
        readonly string securityKey;

        public CommunicationOptionBase option { get; private set; }

        public DateTimePackagerDTM(string securityKey, CommunicationOptionDTM option)
        {
            this.securityKey = securityKey;
            this.option = option;
        }

        public IEnumerable<ISender> createPackets()
        {
            return new List<ISender> { new SenderDTM(securityKey, bcd(DateTime.Now).ToCharArray(), option) };
        }

        /// <summary>
        /// The decimal text of each field read as hex, e.g. month 12 gives 0x12.
        /// </summary>
        internal static string bcd(DateTime now)
        {
            return new string(new[]
            {
                (char)Convert.ToByte(now.Month.ToString(), 16),
                (char)Convert.ToByte(now.Day.ToString(), 16),
                (char)Convert.ToByte(now.ToString("yy"), 16),
                (char)Convert.ToByte(now.DayOfWeek.weekday().ToString(), 16),
                (char)Convert.ToByte(now.Hour.ToString(), 16),
                (char)Convert.ToByte(now.Minute.ToString(), 16),
                (char)Convert.ToByte(now.Second.ToString(), 16)
            });
        }
    }
}
