/*
 * Builds one 263-character packet for page 1021 that carries the current local date and time in
 * its first seven bytes, leaving every other byte at 0xFF.
 */
using DaldeVex.Communication.Communicator;
using System;
using System.Collections.Generic;

namespace DaldeVex.Communication.Packagers
{
    public class DateTimePackager : IPackager
    {
        public CommunicationOptionBase option { get; set; }

        public DateTimePackager(CommunicationOptionBase option)
        {
            this.option = option;
        }

        public IEnumerable<ISender> createPackets()
        {
            var packet = new String('ÿ', 263).ToCharArray();
            // Each value's decimal text is parsed as hexadecimal, so its digits are packed two per
            // byte: day 25 gives "25" and then 0x25. Month, day, year, hour, minute and second all
            // stay within 0 to 99, so each fits one byte.
            packet[0] = (char)Convert.ToByte(DateTime.Now.Month.ToString(), 16);
            packet[1] = (char)Convert.ToByte(DateTime.Now.Day.ToString(), 16);
            packet[2] = (char)Convert.ToByte(DateTime.Now.ToString("yy"), 16);
            packet[3] = (char)Convert.ToByte(DateTime.Now.DayOfWeek.weekday().ToString(), 16);
            packet[4] = (char)Convert.ToByte(DateTime.Now.Hour.ToString(), 16);
            packet[5] = (char)Convert.ToByte(DateTime.Now.Minute.ToString(), 16);
            packet[6] = (char)Convert.ToByte(DateTime.Now.Second.ToString(), 16);

            return new List<ISender>() { new SenderPacket(packet, 1021) };
        }
    }
}
