/*
 * Decodes schedule pages into ScheduleView rows. processData walks fixed 10-character records and
 * rewrites each record's packed event fields into up to three codes at positions 5 to 7. Each
 * non-zero code goes to materializeSchedule, which passes one or more values to processSchedule;
 * that method appends one view per value to the inherited scheduleViews list, and
 * saveScheduleViews runs once after the scan.
 */
using System;
using System.Collections.Generic;

using DaldeVex.BinaryExtentions;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;

namespace DaldeVex.Communication.Parsers
{
    public class ScheduleParserModel2 : ScheduleParser
    {
        public ScheduleParserModel2(LockProfile lockProfile, string schedulePages) : base(lockProfile, schedulePages)
        {
        }

        public override bool processData(Action<DeviceMessageEventArgs> deviceResponse = null)
        {
            if (!validate()) return false;
            scheduleViews = new List<ScheduleView>();
            // Records start at offset 60, a trailing partial record is skipped and a blank or
            // system record ends the scan.
            for(int i=60;i+10<=schedulePages.Length;i+=10)
            {
                var singleSchedule = schedulePages.Substring(i, 10);
                if (checkBlankOrSystem(singleSchedule)) break;
                // Any other value of character 4 zeroes positions 5 to 8, so only a zero code at
                // index 5 is materialized.
                if(singleSchedule[4] == 1 || singleSchedule[4] == 2)
                {
                    if (Convert.ToBoolean((int)singleSchedule[4]))
                    {
                        // Character 5 in hex plus the high nibble of character 6; e.g. 0x90 and 0
                        // give "900", decoded to 900.
                        var eventPart = ((int)singleSchedule[5]).ToString("X") + ((int)(singleSchedule[6] & 0xF0) / 16).ToString("X");
                        singleSchedule = singleSchedule.Remove(5, 1).Insert(5, getEventCode(eventPart).ToString());
                    }
                    if(Convert.ToBoolean(singleSchedule[6] & 0x0F))
                    {
                        var eventPart = (singleSchedule[6] & 0x0F).ToString("X") + ((int)singleSchedule[7]).ToString("X");
                        singleSchedule = singleSchedule.Remove(6, 1).Insert(6, getEventCode(eventPart).ToString());
                        singleSchedule = singleSchedule.Remove(7, 1).Insert(7, '\0'.ToString());
                    }
                    else
                    {
                        // With no second code, position 8 is cleared too, so no third code is
                        // read.
                        singleSchedule = singleSchedule.Remove(6, 3).Insert(6, "\0\0\0");
                    }
                    if (Convert.ToBoolean((int)singleSchedule[8]))
                    {
                        var eventPart = ((int)singleSchedule[8]).ToString("X") + ((int)(singleSchedule[9] & 0xF0) / 16).ToString("X");
                        // The third code is moved down to position 7 so the codes sit at 5, 6 and
                        // 7.
                        singleSchedule = singleSchedule.Remove(7, 1).Insert(7, getEventCode(eventPart).ToString());
                        singleSchedule = singleSchedule.Remove(8, 2).Insert(8, "\0\0");
                    }
                }else
                {
                        singleSchedule = singleSchedule.Remove(5, 4).Insert(5, "\0\0\0\0");
                }
                materializeSchedule(singleSchedule, 5);
                if (Convert.ToBoolean((int)singleSchedule[6])) materializeSchedule(singleSchedule, 6);
                if (Convert.ToBoolean((int)singleSchedule[7])) materializeSchedule(singleSchedule, 7);               
            }
            saveScheduleViews();
            return true;
        }

        /// <summary>
        /// B becomes 0, a leading F becomes 9, an F at index 1 or 2 becomes 0, then the string is
        /// parsed as decimal; e.g. "FB1" becomes "F01", then 901.
        /// </summary>
        char getEventCode(string temp)
        {
            temp = temp.Replace('B', '0');
            if (temp[0] == 'F') temp = temp.Remove(0, 1).Insert(0, "9");
            if (temp[1] == 'F') temp = temp.Remove(1, 1).Insert(1, "0");
            if (temp[2] == 'F') temp = temp.Remove(2, 1).Insert(2, "0");
            return (char)Convert.ToUInt32(temp);
        }

        private void materializeSchedule(string schedule,int index)
        {
            // 0x384 is 900, which expands to 901, 902, 904 and 908.
            if (schedule[index] == 0x384) {
                processSchedule(schedule, new int[] { 901, 902, 904, 908 });
            }
            else processSchedule(schedule, new int[] { schedule[index] });
        }

        private void processSchedule(string schedule,int[] usersOrGroups)
        {
            foreach(var _val in usersOrGroups)
            {
                var scheduleView = new ScheduleView();
                scheduleView.CompileData = schedule;
                // Numbers are 1-based and continue across records and expanded groups.
                scheduleView.SchedduleNo = scheduleViews.Count + 1;
                scheduleViews.Add(scheduleView);
                scheduleView.DayofMonth = schedule[0] == Days.getDayNo("All") ? "All" : schedule[0].A2H();
                var monthDay = schedule[1].A2H();
                // Character 1's hex digits split into month (high) and day of week (low).
                scheduleView.Month = Enum.GetName(typeof(Months), Convert.ToInt32(monthDay[0].ToString(), 16));
                scheduleView.DayofWeek = Days.getDayString(Convert.ToInt32(monthDay[1].ToString(),16));
                var scheduledTime = DateTime.Parse(schedule[2].A2H() + ":" + schedule[3].A2H());
                scheduleView.Time = scheduledTime.ToString("hh:mm tt");
                // Values above 899 are groups; the event text is looked up by character 4 and this
                // flag.
                var isGroupSchedule = _val > 899;
                scheduleView.Event = EventList.eventList[schedule[4].A2H(), isGroupSchedule].text;
                if (isGroupSchedule)
                {
                    var groupValue = _val - 900;
                    int finalGroup = 0;
                    // Bits 1, 2, 4 and 8 of the offset add 1, 2, 3 and 4, so 904 gives 3 and all
                    // four bits sum to 10, shown as 301.
                    if ((groupValue & 1) == 1) finalGroup++;
                    if ((groupValue & 2) == 2) finalGroup += 2;
                    if ((groupValue & 4) == 4) finalGroup += 3;
                    if ((groupValue & 8) == 8) finalGroup += 4;
                    scheduleView.UserorGroup = finalGroup == 10 ? "301" : finalGroup.ToString();
                }
                else
                {
                    scheduleView.UserorGroup = _val == 0 ? null : _val.ToString();
                }                
            }
        }
    }
}
