/*
 * Holds the working arrays used to encode one time zone for a lock. Each array is indexed by row i
 * (0 or 1) and a day slot. setStartEnd fills a slot with a start or end time and its encoded
 * entry. The merge methods then collapse days with the same times into one entry with a combined
 * day code: 9 for days 0 and 6, 8 for days 1–5, and 10 for all seven days. mergeAlwaysOn relies on
 * the codes 9 and 8, so it only has an effect after mergeSatSun and mergeMondayThruFriday have
 * run. The slot for each day comes from timeZonesArrays.compare.
 */
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.Packagers
{
    public class TimeZonesRawData
    {
        public TimeZonesArrays timeZonesArrays;
        /// <summary>
        /// Each byte is built as month times 16 plus the day code in dayTz. For example, month 3
        /// with code 9 gives 0x39.
        /// </summary>
        public int[,] monthTz = new int[2, TimeZonesArrays.daysTimeZone];
        public char[,] dayOfMonthTz = new char[2, TimeZonesArrays.daysTimeZone];
        public char[,] monthDay = new char[2, TimeZonesArrays.daysTimeZone];
        public int[,] dayTz = new int[2, TimeZonesArrays.daysTimeZone];
        public string[,] startEndTz = new string[2, TimeZonesArrays.daysTimeZone];
        public string[,] timeZoneOnOff = new string[2, TimeZonesArrays.daysTimeZone];
        public int zoneID;
        public LockProfile lockProfile { get; set; }

        /// <summary>
        /// Resets only timeZoneOnOff; the other arrays and timeZonesArrays.timeZoneOnOffT keep
        /// their values.
        /// </summary>
        public void clearTempArrays()
        {
            timeZoneOnOff = new string[2, TimeZonesArrays.daysTimeZone];
        }

        public void setStartEnd(TimeSpan? startEnd, int i, int x)
        {
            if (startEnd != null)
            {
                // The decimal digits of the hours and minutes are read as hex, so each becomes a
                // BCD byte. For example, 13:45 becomes the chars 0x13 and 0x45.
                startEndTz[i, x] = new string(new char[]
                    {
                        (char)Convert.ToUInt32("0x" + startEnd.Value.Hours, 16),
                        (char)Convert.ToUInt32("0x" + startEnd.Value.Minutes, 16)
                    });
                // Two entries are built. timeZoneOnOff uses monthDay, which includes the day code.
                // timeZoneOnOffT uses the month alone, so the same times on different days give
                // equal strings and the merge methods can compare them.
                timeZoneOnOff[i, x] = dayOfMonthTz[i, x]
                                      + monthDay[i, x].ToString()
                                      + startEndTz[i, x];
                timeZonesArrays.timeZoneOnOffT[i, x] = dayOfMonthTz[i, x]
                                                       + monthTz[i, x].ToString()
                                                       + startEndTz[i, x];
            }
            else
            {
                // A missing time clears both entries, so that slot counts as empty when merging.
                timeZoneOnOff[i, x] = null;
                timeZonesArrays.timeZoneOnOffT[i, x] = null;
            }
        }

        public void mergeSatSun(int i)
        {
            // Does nothing when either day has no slot or day 0's entry is empty.
            if (timeZonesArrays.compare[i, 0] == null || timeZonesArrays.compare[i, 6] == null)
            {
                return;
            }

            if (timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 0]] == null)
            {
                return;
            }

            // Entries are compared without the day code, so only matching month and times decide a
            // merge.
            if (timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 0]]
                == timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 6]])
            {
                // Day 0's entry is rebuilt with code 9, and day 6's entry is cleared so it is not
                // sent twice.
                dayTz[i, (int)timeZonesArrays.compare[i, 0]] = 9;
                monthDay[i, (int)timeZonesArrays.compare[i, 0]] = (char)(monthTz[i, (int)timeZonesArrays.compare[i, 0]] * 16 +
                                                                         dayTz[i, (int)timeZonesArrays.compare[i, 0]]);
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 0]] = dayOfMonthTz[i, (int)timeZonesArrays.compare[i, 0]] +
                                         monthDay[i, (int)timeZonesArrays.compare[i, 0]].ToString() +
                                         startEndTz[i, (int)timeZonesArrays.compare[i, 0]];
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 6]] = null;
            }
        }

        public void mergeMondayThruFriday(int i)
        {
            // All five days need slots, and day 1 must have an entry; otherwise nothing changes.
            if (timeZonesArrays.compare[i, 1] == null || timeZonesArrays.compare[i, 2] == null ||
                timeZonesArrays.compare[i, 3] == null || timeZonesArrays.compare[i, 4] == null ||
                timeZonesArrays.compare[i, 5] == null)
            {
                return;
            }

            if (timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 1]] == null)
            {
                return;
            }
            // The entries are compared in a chain, day 1 against 2, 2 against 3 and so on, so all
            // five must match.
            if (
                timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 1]] ==
                timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 2]]
                &&
                timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 2]] ==
                timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 3]]
                &&
                timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 3]] ==
                timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 4]]
                &&
                timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 4]] ==
                timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 5]])
            {
                // Day 1 takes code 8 for the whole group, and days 2–5 are cleared.
                dayTz[i, (int)timeZonesArrays.compare[i, 1]] = 8;
                monthDay[i, (int)timeZonesArrays.compare[i, 1]] = (char)(monthTz[i, (int)timeZonesArrays.compare[i, 1]] * 16 +
                        dayTz[i, (int)timeZonesArrays.compare[i, 1]]);
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 1]] = dayOfMonthTz[i, (int)timeZonesArrays.compare[i, 1]] +
                                                                       monthDay[i, (int)timeZonesArrays.compare[i, 1]].ToString() +
                                                                       startEndTz[i, (int)timeZonesArrays.compare[i, 1]];
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 2]] = null;
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 3]] = null;
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 4]] = null;
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 5]] = null;
            }
        }

        public void mergeAlwaysOn(int i)
        {
            if (timeZonesArrays.compare[i, 0] == null || timeZonesArrays.compare[i, 1] == null)
            {
                return;
            }

            if (timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 0]] == null ||
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 1]] == null)
            {
                return;
            }
            // Merges only when day 0 already has code 9 and day 1 has code 8 and their times
            // match. Day 0 then takes code 10, day 1's code is reset to 0, and the entries for
            // days 1–6 are cleared, leaving one entry for the whole week.
            if (dayTz[i, (int)timeZonesArrays.compare[i, 0]] == 9
                && dayTz[i, (int)timeZonesArrays.compare[i, 1]] == 8
                && timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 0]] ==
                timeZonesArrays.timeZoneOnOffT[i, (int)timeZonesArrays.compare[i, 1]])
            {
                dayTz[i, (int)timeZonesArrays.compare[i, 0]] = 10;
                dayTz[i, (int)timeZonesArrays.compare[i, 1]] = 0;
                monthDay[i, (int)timeZonesArrays.compare[i, 0]] = (char)(monthTz[i, (int)timeZonesArrays.compare[i, 0]] * 16 +
                                                                         dayTz[i, (int)timeZonesArrays.compare[i, 0]]);
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 0]] = dayOfMonthTz[i, (int)timeZonesArrays.compare[i, 0]] +
                                         monthDay[i, (int)timeZonesArrays.compare[i, 0]].ToString() +
                                         startEndTz[i, (int)timeZonesArrays.compare[i, 0]];
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 1]] = null;
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 2]] = null;
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 3]] = null;
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 4]] = null;
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 5]] = null;
                timeZoneOnOff[i, (int)timeZonesArrays.compare[i, 6]] = null;
            }
        }

        /// <summary>
        /// Opens and disposes its own database context, and returns only active details for the
        /// zone, ordered by DayNo. The zoneID argument is used rather than the field.
        /// </summary>
        public IList<TimeZoneDetail> getTimeZone(int zoneID)
        {
            using (var entity = Database.getContext())
            {
                return entity.TimeZoneDetails.Where(e => e.ZoneID == zoneID && e.Status == true).OrderBy(e => e.DayNo).ToList();
            }
        }
    }
}
