/*
 * Turns a lock's time-zone and schedule records into schedule pages for the lock.
 * createSchedulePages fills the per-zone arrays of a TimeZonesArrays from each zone's details,
 * then has it build the event records and sort them. makeSchedulesPacket cuts the resulting string
 * into 250-character slices, one packet per page from 832 upward, and makes sure page 851 is
 * present. If processScheduleEvents returns an error text, createSchedulePages returns that text
 * in place of the event data.
 */
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldeVex.Communication.Packagers
{
    public class SchedulePackager : IPackager
    {
        public CommunicationOptionBase option { get; private set; }

        public LockProfile lockProfile { get; set; }

        public SchedulePackager(LockProfile lockProfile, CommunicationOptionBase option = null)
        {
            this.lockProfile = lockProfile;
            this.option = option;
        }

        public IEnumerable<ISender> createPackets()
        {
            return this.makeSchedulesPacket(generateSchedules());
        }

        internal string generateSchedules()
        {
            return createSchedulePages();
        }

        /// <summary>
        /// The string is padded with 0xFF to a multiple of 250, then each slice is padded to 263
        /// and given the next page number from 832. For example, 600 characters become 750, giving
        /// three packets on pages 832–834.
        /// </summary>
        protected virtual IEnumerable<ISender> makeSchedulesPacket(string schedules)
        {
            List<ISender> list = new List<ISender>();
            int num1 = 832;
            int num2 = 250;
            if (schedules.Length % num2 != 0)
                schedules = schedules.PadRight((schedules.Length / num2 + 1) * num2, (char)byte.MaxValue);
            for (int startIndex = 0; startIndex < schedules.Length; startIndex += num2)
                list.Add((ISender)new SenderPacket(schedules.Substring(startIndex, 250).PadRight(263, (char)byte.MaxValue).ToCharArray(), num1++));

            makeFirstLastPage(list, 263);
            return (IEnumerable<ISender>)list;
        }

        /// <summary>
        /// An empty list gets a blank 0xFF page 832. A blank page 851 is appended unless the slices
        /// already reached it, which takes 20 pages (5000 characters). Every packet must be a
        /// SenderPacket, or the cast in the check throws.
        /// </summary>
        protected virtual void makeFirstLastPage(IList<ISender> packets, int packetSize)
        {
            if (packets.Count == 0)
                packets.Add((ISender)new SenderPacket(new string('ÿ', packetSize).ToCharArray(), 832));
            if (!packets.Any((Func<ISender, bool>)(e => ((SenderPacket)e).page == 851)))
                packets.Add((ISender)new SenderPacket(new string('ÿ', packetSize).ToCharArray(), 851));
        }

        public string createSchedulePages()
        {
            // The constructor loads the account's zones, so zoneData.zones is ready for the loop.
            TimeZonesArrays zoneData = new TimeZonesArrays(lockProfile);
            foreach (TimeZonesRawData zone in zoneData.zones)
            {
                // Both the zone's arrays and the shared compare arrays are reset for each zone,
                // since setCompare and copyCompare write into the shared ones.
                zone.clearTempArrays();
                zoneData.clearTempArrays();
                IList<TimeZoneDetail> data = zone.getTimeZone(zone.zoneID);
                int index1 = 0;
                foreach (TimeZoneDetail timeZoneDetail in (IEnumerable<TimeZoneDetail>)data)
                {
                    int monthTz = timeZoneDetail.DayofMonth;
                    int num1 = timeZoneDetail.EndDayofMonth;
                    int dayNo = timeZoneDetail.DayNo;
                    if (timeZoneDetail.IsHolidayTimeDetails)
                    {
                        // Holiday days are stored as their decimal digits read as hex, so day 25
                        // becomes 0x25 = 37, and the day number is forced to 10.
                        monthTz = Convert.ToInt32(timeZoneDetail.DayofMonth.ToString(), 16);
                        num1 = Convert.ToInt32(timeZoneDetail.EndDayofMonth.ToString(), 16);
                        dayNo = 10;
                    }
                    // Row 0 of each array describes the start of detail index1, and row 1 its end.
                    zone.dayTz[0, index1] = dayNo;
                    zoneData.setCompare(timeZoneDetail, 0, index1);
                    zone.monthTz[0, index1] = timeZoneDetail.Month;
                    zone.dayOfMonthTz[0, index1] = (char)monthTz;
                    // Packs the month into the high nibble and the day number into the low one:
                    // month 3, day 2 gives 3*16+2 = 50.
                    zone.monthDay[0, index1] = (char)((int)zone.monthTz[0, index1] * 16 + (int)zone.dayTz[0, index1]);
                    // Holidays take their end month and end day for row 1. Both branches skip row
                    // 1 when Start and End are both present and equal, leaving it as cleared.
                    if (timeZoneDetail.IsHolidayTimeDetails && !(timeZoneDetail.Start.HasValue && timeZoneDetail.End.HasValue && (timeZoneDetail.Start.Value.CompareTo(timeZoneDetail.End.Value) == 0)))
                    {
                        zone.dayTz[1, index1] = zone.dayTz[0, index1];
                        zone.monthTz[1, index1] = timeZoneDetail.EndMonth;
                        zone.dayOfMonthTz[1, index1] = (char)num1;
                        zone.monthDay[1, index1] = (char)((int)zone.monthTz[1, index1] * 16 + (int)zone.dayTz[1, index1]);
                        zoneData.copyCompare();
                    }
                    else if (!(timeZoneDetail.Start.HasValue && timeZoneDetail.End.HasValue && (timeZoneDetail.Start.Value.CompareTo(timeZoneDetail.End.Value) == 0)))
                    {
                        zone.dayTz[1, index1] = zone.dayTz[0, index1];
                        zone.monthTz[1, index1] = zone.monthTz[0, index1];
                        zone.dayOfMonthTz[1, index1] = zone.dayOfMonthTz[0, index1];
                        zone.monthDay[1, index1] = zone.monthDay[0, index1];
                        zoneData.copyCompare();
                    }
                    zone.setStartEnd(timeZoneDetail.Start, 0, index1);
                    zone.setStartEnd(timeZoneDetail.End, 1, index1);
                    ++index1;
                }
                zone.mergeSatSun(0);
                zone.mergeSatSun(1);
                zone.mergeMondayThruFriday(0);
                zone.mergeMondayThruFriday(1);
                zone.mergeAlwaysOn(0);
                zone.mergeAlwaysOn(1);
            }
            // A non-empty result is an error text and is returned instead of schedule data.
            string str1 = zoneData.processScheduleEvents();
            if (!string.IsNullOrEmpty(str1))
                return str1;
            if (zoneData.commandModel.needModded)
                zoneData.setModded();
            string str2 = zoneData.sortScheduleEvents();
            // release nulls all of zoneData's arrays, so it must come after sortScheduleEvents.
            zoneData.release();
            return str2;
        }

        /// <summary>
        /// Builds the schedule string from stored compiled data instead: each ScheduleView of this
        /// lock profile, ordered by SchedduleNo, appends its CompileData in turn.
        /// </summary>
        public string createSchedulePagesCompiled()
        {
            var sb = new StringBuilder();
            using (var ctx = Database.getContext())
            {
                foreach (var schedule in
                    ctx.ScheduleViews.Where(e => e.LockProfileID == lockProfile.LockProfileID)
                        .OrderBy(e => e.SchedduleNo))
                    sb.Append(schedule.CompileData);
            }
            return sb.ToString();
        }
    }
}
