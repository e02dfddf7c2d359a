/*
 * Holds the working arrays that turn a lock profile's schedules into fixed-size event records,
 * sized by the lock's command model. Construction loads the account's time zones and links each
 * one back to this object. SchedulePackager then fills each zone and calls processScheduleEvents,
 * which loads the lock's schedules and adds on and off records for the filled day slots of each
 * schedule's zone. sortScheduleEvents reorders those records by which date fields they use and
 * renders the final string, and release drops every array. compare and timeZoneOnOffT are per-zone
 * scratch arrays that clearTempArrays resets.
 */
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using DaldeVex.Language;
using System.Collections.Generic;
using System.Linq;
using DaldeVex.BinaryExtentions;

namespace DaldeVex.Communication.Packagers
{
    public class TimeZonesArrays
    {
        /// <summary>
        /// Columns per day-based array: Sunday to Saturday plus one for "All". It is static, so it
        /// is shared by every instance, and arrays are sized from it only when they are allocated.
        /// </summary>
        public static int daysTimeZone = 8;

        public LockProfile lockProfile { get; set; }

        public CommandModelBase commandModel { get; set; }

        /// <summary>
        /// Index of the last filled slot in schedEvent; -1 when there is no event.
        /// </summary>
        public int lastEventIndex { get; set; }

        /// <summary>
        /// Row 0 is for start and row 1 for end. Each column holds the detail index setCompare
        /// recorded for that day.
        /// </summary>
        public int?[,] compare { get; set; }

        public string[,] timeZoneOnOffT { get; set; }

        /// <summary>
        /// Row 0 holds on records and row 1 off records, each limited to noSchedule/2 entries.
        /// </summary>
        public string[,] schedEventOnOff { get; set; }

        /// <summary>
        /// Event records in output order, at most noSchedule of them.
        /// </summary>
        public string[] schedEvent { get; set; }

        /// <summary>
        /// Buckets that sortScheduleEvents fills while pulling events out of schedEvent, one per
        /// combination of date fields in use.
        /// </summary>
        public string[] sched_M { get; set; }

        public string[] sched_DM { get; set; }

        public string[] sched_DW { get; set; }

        public string[] sched_M_DM { get; set; }

        public string[] sched_M_DW { get; set; }

        public string[] sched_M_DM_DW { get; set; }

        public string[] sched_DM_DW { get; set; }

        public IList<TimeZonesRawData> zones { get; set; }

        public IList<Schedule> schedules { get; set; }

        /// <summary>
        /// commandModel must be set before initialize, because initialize sizes the arrays from its
        /// noSchedule.
        /// </summary>
        public TimeZonesArrays(LockProfile lockProfile)
        {
            this.lockProfile = lockProfile;
            this.commandModel = this.lockProfile.getCommandModel();
            this.initialize();
        }

        public void loadZones()
        {
            using (var ctx = Database.getContext())
            {
                // Keeps only the distinct zone IDs of the profile's account, not the zone rows
                // themselves.
                this.zones = ctx.TimeZones.Where(t => t.AccountID == this.lockProfile.AccountID).Select(e => new TimeZonesRawData
                {
                    zoneID = e.ZoneID
                }).Distinct().ToList();
            }
            // Each zone gets the profile, and this object as its shared arrays.
            foreach (TimeZonesRawData zone in zones)
            {
                zone.lockProfile = this.lockProfile;
                zone.timeZonesArrays = this;
            }
        }

        /// <summary>
        /// Replaces schedules with the lock profile's current rows on each call.
        /// </summary>
        public void loadSchedules()
        {
            using (var ctx = Database.getContext())
            {
                this.schedules = ctx.Schedules.Where(e => e.LockProfileID == this.lockProfile.LockProfileID).ToList();
            }
        }

        private void initialize()
        {
            this.compare = new int?[2, TimeZonesArrays.daysTimeZone];
            this.timeZoneOnOffT = new string[2, TimeZonesArrays.daysTimeZone];
            this.schedEventOnOff = new string[2, this.commandModel.noSchedule / 2];
            this.schedEvent = new string[this.commandModel.noSchedule];
            this.sched_M = new string[this.commandModel.noSchedule];
            this.sched_DM = new string[this.commandModel.noSchedule];
            this.sched_DW = new string[this.commandModel.noSchedule];
            this.sched_M_DM = new string[this.commandModel.noSchedule];
            this.sched_M_DW = new string[this.commandModel.noSchedule];
            this.sched_M_DM_DW = new string[this.commandModel.noSchedule];
            this.sched_DM_DW = new string[this.commandModel.noSchedule];
            this.loadZones();
        }

        /// <summary>
        /// Replaces both scratch arrays with new empty ones instead of clearing them in place.
        /// </summary>
        public void clearTempArrays()
        {
            this.timeZoneOnOffT = new string[2, TimeZonesArrays.daysTimeZone];
            this.compare = new int?[2, TimeZonesArrays.daysTimeZone];
        }

        /// <summary>
        /// After this, members that read the arrays or zones, such as copyCompare, setCompare,
        /// sortScheduleEvents and processScheduleEvents, throw.
        /// </summary>
        public void release()
        {
            this.compare = (int?[,]) null;
            this.timeZoneOnOffT = (string[,]) null;
            this.schedEventOnOff = (string[,]) null;
            this.schedEvent = (string[]) null;
            this.sched_M = (string[]) null;
            this.sched_DM = (string[]) null;
            this.sched_DW = (string[]) null;
            this.sched_M_DM = (string[]) null;
            this.sched_M_DW = (string[]) null;
            this.sched_M_DM_DW = (string[]) null;
            this.sched_DM_DW = (string[]) null;
            this.zones = (IList<TimeZonesRawData>) null;
            this.schedules = (IList<Schedule>) null;
        }

        /// <summary>
        /// Copies the start row of compare into the end row for all eight columns.
        /// </summary>
        public void copyCompare()
        {
            for (int index = 0; index < TimeZonesArrays.daysTimeZone; ++index)
                this.compare[1, index] = this.compare[0, index];
        }

        /// <summary>
        /// Records detail index x in row i, in the column for the detail's own DayNo: Sunday 0
        /// through Saturday 6, and All 7. Any other day string writes nothing.
        /// </summary>
        public void setCompare(TimeZoneDetail timeZone, int i, int x)
        {
            string dayString = Days.getDayString(timeZone.DayNo);
            switch (dayString)
            {
                case "Sunday":
                    this.compare[i, 0] = new int?(x);
                    break;
                case "Monday":
                    this.compare[i, 1] = new int?(x);
                    break;
                case "Tuesday":
                    this.compare[i, 2] = new int?(x);
                    break;
                case "Wednesday":
                    this.compare[i, 3] = new int?(x);
                    break;
                case "Thursday":
                    this.compare[i, 4] = new int?(x);
                    break;
                case "Friday":
                    this.compare[i, 5] = new int?(x);
                    break;
                case "Saturday":
                    this.compare[i, 6] = new int?(x);
                    break;
                case "All":
                    this.compare[i, 7] = new int?(x);
                    break;
            }
        }

        /// <summary>
        /// Leaves one block of events in place, follows it with grouped blocks, then renders all
        /// noSchedule slots behind six fixed header records. Each event is classed by three tests.
        /// The high nibble of its second character (not 0 or 15) adds 1, the low nibble (not 0 or
        /// 10) adds 2, and its first character (not 0 or 10) adds 4. Class 0 events stay put; the
        /// others move into the matching bucket in their original order.
        /// </summary>
        public string sortScheduleEvents()
        {
            int monthDay1 = 0;
            int monthDay2 = 0;
            int monthDay3 = 0;
            int monthDay4 = 0;
            int monthDay5 = 0;
            int monthDay6 = 0;
            int monthDay7 = 0;
            // lastCount tracks the last slot still holding an unbucketed event, and drops by one
            // per removal.
            int lastCount = this.lastEventIndex;
            // The bound stays at lastEventIndex. Slots beyond lastCount are blank after removals,
            // and a blank record is class 0, so it is skipped.
            for (int index1 = 0; index1 <= this.lastEventIndex; ++index1)
            {
                int num = 0;
                int index2 = (int) this.schedEvent[index1][1] & 240;
                if (index2 != 240 && index2 != 0)
                    num |= 1;
                int index3 = (int) this.schedEvent[index1][1] & 15;
                if (index3 != 10 && index3 != 0)
                    num |= 2;
                int index4 = (int) this.schedEvent[index1][0];
                if (index4 != 10 && index4 != 0)
                    num |= 4;
                // Example: A (class 0), B (class 1) and C (class 2) sit in slots 0–2. B goes to
                // sched_M and C shifts to slot 1. index1 is stepped back, so C is tested next and
                // goes to sched_DW. The blank slots after it are skipped.
                switch (num)
                {
                    case 1:
                        this.setSwapData(ref monthDay1, this.sched_M, ref lastCount, ref index1);
                        continue;
                    case 2:
                        this.setSwapData(ref monthDay7, this.sched_DW, ref lastCount, ref index1);
                        continue;
                    case 3:
                        this.setSwapData(ref monthDay5, this.sched_M_DW, ref lastCount, ref index1);
                        continue;
                    case 4:
                        this.setSwapData(ref monthDay6, this.sched_DM, ref lastCount, ref index1);
                        continue;
                    case 5:
                        this.setSwapData(ref monthDay2, this.sched_M_DM, ref lastCount, ref index1);
                        continue;
                    case 6:
                        this.setSwapData(ref monthDay4, this.sched_DM_DW, ref lastCount, ref index1);
                        continue;
                    case 7:
                        this.setSwapData(ref monthDay3, this.sched_M_DM_DW, ref lastCount, ref index1);
                        continue;
                    default:
                        continue;
                }
            }
            // Buckets are written back from the first freed slot in a fixed order: DW, M, DM,
            // M_DW, DM_DW, M_DM, M_DM_DW. The example above ends as A, C, B.
            if (lastCount < this.lastEventIndex)
            {
                ++lastCount;
                this.swapData(monthDay7, ref lastCount, this.sched_DW);
                this.swapData(monthDay1, ref lastCount, this.sched_M);
                this.swapData(monthDay6, ref lastCount, this.sched_DM);
                this.swapData(monthDay5, ref lastCount, this.sched_M_DW);
                this.swapData(monthDay4, ref lastCount, this.sched_DM_DW);
                this.swapData(monthDay2, ref lastCount, this.sched_M_DM);
                this.swapData(monthDay3, ref lastCount, this.sched_M_DM_DW);
            }
            string scheduleEvents = string.Empty;
            for (int index = 0; index <= this.lastEventIndex; ++index)
                scheduleEvents += this.schedEvent[index];
            scheduleEvents.A2H();
            // Each unused slot up to noSchedule becomes ten zero characters.
            for (int index = this.lastEventIndex + 1; index < this.commandModel.noSchedule; ++index)
                scheduleEvents += new string('\0', 10);
            // Six fixed ten-character records go ahead of the events: one with 'F' as its fifth
            // character, then five with 'P' there.
            string str1 = new string(new char[10]
            {
                '\n',
                'ú',
                '\0',
                '\0',
                'F',
                '\0',
                '\0',
                '\0',
                '\0',
                '\0'
            });
            string str2 = new string(new char[10]
            {
                '\n',
                'ú',
                '\0',
                '\0',
                'P',
                '\0',
                '\0',
                '\0',
                '\0',
                '\0'
            });
            scheduleEvents = str1 + str2 + str2 + str2 + str2 + str2 + scheduleEvents;
            return scheduleEvents;
        }

        /// <summary>
        /// Moves event x into tempSwap at position monthDay and closes the gap. It then raises
        /// monthDay and lowers lastCount and x, so the caller's loop increment re-tests slot x.
        /// </summary>
        private void
            setSwapData(ref int monthDay, string[] tempSwap, ref int lastCount, ref int x)
        {
            tempSwap[monthDay] = this.schedEvent[x];
            this.sortEvents(x, lastCount);
            ++monthDay;
            --lastCount;
            --x;
        }

        /// <summary>
        /// Writes the first monthDay entries of a bucket into schedEvent from lastCount onward and
        /// leaves lastCount at the next free slot. An empty bucket writes nothing.
        /// </summary>
        private void swapData(int monthDay, ref int lastCount, string[] swapData)
        {
            if (monthDay <= 0)
                return;
            for (int index = 0; index < monthDay; ++index)
            {
                this.schedEvent[lastCount] = swapData[index];
                ++lastCount;
            }
        }

        /// <summary>
        /// Shifts the entries from x+1 to lastCount+1 down by one slot, stopping at the array end,
        /// then blanks slot lastCount with ten zero characters.
        /// </summary>
        private void sortEvents(int x, int lastCount)
        {
            for (int index = x; index <= lastCount; ++index)
            {
                if (index + 1 < this.schedEvent.Length)
                    this.schedEvent[index] = this.schedEvent[index + 1];
            }
            this.schedEvent[lastCount] = new string('\0', 10);
        }

        /// <summary>
        /// Builds the raw event records. Each schedule with an Event value gets an on/off code pair
        /// from the command model; schedules without one are skipped. Each filled row-0 slot of the
        /// zone's timeZoneOnOff yields an on record (slot text plus items[0]), and each filled
        /// row-1 slot an off record (plus items[1]). Returns an error text, or null on success.
        /// </summary>
        public string processScheduleEvents()
        {
            loadSchedules();
            int index1 = 0;
            int index2 = 0;
            int num = 0;
            // Starting at -1 lets the pre-increment store the first record in slot 0.
            this.lastEventIndex = -1;
            using (IEnumerator<Schedule> enumerator = this.schedules.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Schedule current = enumerator.Current;
                    string[] items;
                    if (current.Event.HasValue)
                    {
                        // The enable and disable events of one kind pass the same two codes in
                        // swapped order, so the on code of one is the off code of the other.
                        switch ((NetworkLockEvents) current.Event.Value)
                        {
                            case NetworkLockEvents.UserEnabled:
                                items = this.commandModel.getUserPgEnableUser(current.ID);
                                break;
                            case NetworkLockEvents.UserDisabled:
                                items = this.commandModel.getUserPgDisableUser(current.ID);
                                break;
                            case NetworkLockEvents.GroupEnabled:
                                items = this.commandModel.getUserPgEnableGroup(current.ID);
                                break;
                            case NetworkLockEvents.GroupDisabled:
                                items = this.commandModel.getUserPgDisableGroup(current.ID);
                                break;
                            case NetworkLockEvents.DeadBoltPassageEnable:
                                items = this.commandModel.getUserPg(3, 4);
                                break;
                            case NetworkLockEvents.DeadBoltPassageDisable:
                                items = this.commandModel.getUserPg(4, 3);
                                break;
                            case NetworkLockEvents.DeadBoltLockDownEnable:
                                items = this.commandModel.getUserPg(9, 16);
                                break;
                            case NetworkLockEvents.DeadBoltLockDownDisable:
                                items = this.commandModel.getUserPg(16, 9);
                                break;
                            case NetworkLockEvents.DeadBoltTwoDoorEnable:
                                items = this.commandModel.getUserPg(5, 6);
                                break;
                            case NetworkLockEvents.DeadBoltTwoDoorDisable:
                                items = this.commandModel.getUserPg(6, 5);
                                break;
                            case NetworkLockEvents.DeadBoltDisableUsersEnable:
                                items = this.commandModel.getUserPg(7, 8);
                                break;
                            case NetworkLockEvents.DeadBoltDisableUsersDisable:
                                items = this.commandModel.getUserPg(8, 7);
                                break;
                            case NetworkLockEvents.DeadBoltGroup2PassageEnable:
                                items = this.commandModel.getUserPg(17, 18);
                                break;
                            case NetworkLockEvents.DeadBoltGroup2PassageDisable:
                                items = this.commandModel.getUserPg(18, 17);
                                break;
                            case NetworkLockEvents.DeadBoltGroup23PassageEnable:
                                items = this.commandModel.getUserPg(19, 20);
                                break;
                            case NetworkLockEvents.DeadBoltGroup23PassageDisable:
                                items = this.commandModel.getUserPg(20, 19);
                                break;
                            case NetworkLockEvents.DeadBoltCommModeEnable:
                                items = this.commandModel.getUserPg(21, 22);
                                break;
                            case NetworkLockEvents.DeadBoltCommModeDisable:
                                items = this.commandModel.getUserPg(22, 21);
                                break;
                            default:
                                items = this.commandModel.getUserPg(0, 0);
                                break;
                        }

                        // A null pair stops the whole build with the not-updated message; records
                        // already placed stay in schedEvent.
                        if (items == null)
                            return Strings.ScheduleNotUpdated;
                        // Schedules whose zone is not among the loaded zones add no records.
                        // SingleOrDefault throws if two zones share the ID.
                        TimeZonesRawData zone = this.zones.SingleOrDefault(e => e.zoneID == current.ZoneID);
                        if (zone != null)
                        {
                            for (int zoneIndex = 0; zoneIndex < daysTimeZone; zoneIndex++)
                            {
                                // index1 and index2 are each capped at noSchedule/2, so at most
                                // noSchedule records are written and any extra ones are dropped
                                // silently. With noSchedule 100, that is 50 on and 50 off records.
                                if (zone.timeZoneOnOff[0, zoneIndex] != null && index1 < this.schedEventOnOff.GetLength(1))
                                {
                                    this.schedEventOnOff[0, index1] = zone.timeZoneOnOff[0, zoneIndex] + items[0];
                                    this.schedEvent[++this.lastEventIndex] = this.schedEventOnOff[0, index1];
                                    ++index1;
                                }
                            }
                            for (int zoneIndex = 0; zoneIndex < daysTimeZone; zoneIndex++)
                            {
                                if (zone.timeZoneOnOff[1, zoneIndex] != null && index2 < this.schedEventOnOff.GetLength(1))
                                {
                                    this.schedEventOnOff[1, index2] = zone.timeZoneOnOff[1, zoneIndex] + items[1];
                                    this.schedEvent[++this.lastEventIndex] = this.schedEventOnOff[1, index2];
                                    ++index2;
                                }
                            }
                        }
                        ++num;
                    }
                }
            }
            return this.lastEventIndex > this.commandModel.noSchedule ? Strings.ScheduleTime_TooManyEvents : (string) null;
        }

        public void setModded()
        {
        }
    }
}
