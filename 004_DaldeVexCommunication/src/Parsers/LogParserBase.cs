/*
 * Turns raw lock audit and schedule data into EventLog and ScheduleView records and stores them
 * through the model helpers. LogParserBase keeps per-record state: the current eventLog,
 * eventCode, the running dateTime, recordNo and the date-change counters. Its protected steps read
 * and write that state, so each record must go through processEventCode first, then the user,
 * program, date and schedule steps, then setUserData. saveData then reports the count and persists
 * the collected list. LogParserModel1 reorders the audit buffer and walks it in six-byte records
 * from the end, while ScheduleParser slices a string into ten-character records and expands group
 * entries before saving.
 */
namespace DaldeVex.Communication.Parsers
{
    using DaldeVex.Common;
    using DaldeVex.Language;
    using DaldeVex.Model;
    using DaldeVex.Model.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Globalization;
    using DaldeVex.BinaryExtentions;

    /// <summary>
    /// Log parsing class for giving the processed log data of a lock object.
    /// </summary>
    public abstract class LogParserBase
    {
        /// <summary>
        /// Running date for events: set at the start of parsing from the audit pages, and replaced
        /// whenever a 0x46 record is parsed, so later events take that date plus their own time.
        /// </summary>
        public DateTime? dateTime { get; protected set; }

        public LockProfile lockProfile { get; protected set; }

        /// <summary>
        /// The communication option to determine the type of communication action needed after processing.
        /// </summary>
        public CommunicationOption option { get; protected set; }

        /// <summary>
        /// The list of event logs to be saved to the database.
        /// </summary>
        public IList<EventLog> eventLogs { get; private set; }

        /// <summary>
        /// The event log item being processed.
        /// </summary>
        public EventLog eventLog { get; protected set; }

        /// <summary>
        /// Index of the record being parsed; processData increments it after each six-byte record,
        /// and it is compared against dateChangeCounter.
        /// </summary>
        public int recordNo { get; set; }

        /// <summary>
        /// recordNo at which a program event with uid 38 was seen; zero means none is pending, and
        /// it is reset when a 0x46 record is handled.
        /// </summary>
        public int dateChangeCounter { get; set; }

        /// <summary>
        /// Set when a 0x16 record directly follows the uid-38 program record; the next 0x46 record
        /// reads it, then clears it.
        /// </summary>
        public bool dateChangeCheck { get; set; }

        /// <summary>
        /// Code of the current record, stored by processEventCode and read by every later step for
        /// the same record.
        /// </summary>
        public byte eventCode { get; set; }

        /// <summary>
        /// option may be null; saveData checks it before calling successAction.
        /// </summary>
        public LogParserBase(LockProfile lockProfile, CommunicationOption option = null)
        {
            this.lockProfile = lockProfile;
            this.option = option;
            this.recordNo = 0;
            this.dateChangeCounter = 0;
            // One list is kept for the parser's lifetime, and every record passed to setUserData
            // is appended to it.
            this.eventLogs = new List<EventLog>();
        }

        /// <summary>
        /// Saves collected log data and writes response to the base window if the method's called. 
        /// Notification messages on log saving are passed into the callers base window.
        /// </summary>
        /// <param name="error">error variable for changing the contents of notification message in case of checksum errors.</param>
        protected bool saveData(Action<DeviceMessageEventArgs> deviceResponse, bool error = false)
        {
            // error only chooses the message format; both formats receive the number of collected
            // logs and the lock description.
            if (error)
            {
                deviceResponse(new DeviceMessageEventArgs(string.Format(Strings.LogProcessMsgWithError, eventLogs.Count, lockProfile.Description),
                                                            true,
                                                            false,
                                                            false));
            }
            else
            {
                deviceResponse(new DeviceMessageEventArgs(string.Format(Strings.LogProcessMsg, eventLogs.Count, lockProfile.Description),
                                                            true,
                                                            false,
                                                            false));
            }
            // The message above is sent even when nothing was collected, but saving and
            // successAction run only when at least one log exists.
            if (eventLogs.Count > 0)
            {
                new EventLogHelper().saveLogs(eventLogs, lockProfile);
                if (option != null && option.successAction != null)
                {
                    option.successAction(null);
                }
            }
            // Returns true on every path.
            return true;
        }

        /// <summary>
        /// Assigns a string id into logs.
        /// </summary>
        /// <param name="groupCheck">String combination of the hex code of userId.</param>
        /// <param name="eventLog">Log object.</param>
        protected void setGroup(string groupCheck, EventLog eventLog)
        {
            // assign group string id
            if (groupCheck.Substring(1, 2) != "FF")
            {
                // When characters 1 and 2 are not "FF", the value is a plain user number, so the
                // UserID set by processUserGroupCheck is kept and no group label is set.
                return;
            }

            // Character 3 is a bit mask over groups 1 to 4 with weights 1, 2, 4 and 8; for example
            // "0FF5" gives 5 = 1 + 4, which is groups 1 and 3, and "F" is all groups.
            switch (groupCheck.Substring(3, 1))
            {
                case "1":
                    eventLog.User = EventStrings.Group + " 1";
                    break;

                case "2":
                    eventLog.User = EventStrings.Group + " 2";
                    break;

                case "3":
                    eventLog.User = EventStrings.Groups + " 1,2";
                    break;

                case "4":
                    eventLog.User = EventStrings.Group + " 3";
                    break;

                case "5":
                    eventLog.User = EventStrings.Groups + " 1,3";
                    break;

                case "6":
                    eventLog.User = EventStrings.Groups + " 2,3";
                    break;

                case "7":
                    eventLog.User = EventStrings.Groups + " 1,2,3";
                    break;

                case "8":
                    eventLog.User = EventStrings.Group + " 4";
                    break;

                case "9":
                    eventLog.User = EventStrings.Groups + " 1,4";
                    break;

                case "A":
                    eventLog.User = EventStrings.Groups + " 2,4";
                    break;

                case "B":
                    eventLog.User = EventStrings.Groups + " 1,2,4";
                    break;

                case "C":
                    eventLog.User = EventStrings.Groups + " 3,4";
                    break;

                case "D":
                    eventLog.User = EventStrings.Groups + " 1,3,4";
                    break;

                case "E":
                    eventLog.User = EventStrings.Groups + " 2,3,4";
                    break;

                case "F":
                    eventLog.User = EventStrings.All + " " + EventStrings.Groups;
                    break;
            }
            // A group entry has no single user, so the id is cleared; this also happens for a
            // character outside the cases, in which case User stays unchanged.
            eventLog.UserID = null;
        }

        /// <summary>
        /// Gets program index and text from EventStrings using programIndex and uid and assigns it into eventLog. dateChangeCounter is also assigned
        /// if uid = 38.
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="programIndex"></param>
        protected void processProgramEvent(string data1, string programIndex = "ProgramEvent_2_")
        {
            //different set of parameters for LockEvent only
            if (eventCode == 0x06)
            {
                // Only lock event 0x06 gets a program text. data1 holds the two hex digits of the
                // first byte: "30" becomes "3", and in the next branch "3B" becomes "30".
                if (data1[1] == '0')
                {
                    data1 = data1[0].ToString();
                }
                else if (data1[1] == 'B')
                {
                    data1 = data1.Remove(1).Insert(1, "0");
                }
                // A value that still holds hex letters fails to parse, which leaves the event text
                // as the plain resource string.
                if (Int32.TryParse(data1, out Int32 uid))
                {
                    // The event resource is a format string that takes the number and the text
                    // found under programIndex plus that number, for example "ProgramEvent_1_3".
                    eventLog.Event = string.Format(eventLog.Event, uid, (string)EventStrings.ResourceManager.GetString(programIndex + uid));
                    eventLog.UserID = null;
                    eventLog.User = EventStrings.PerformedAtLock;
                    // Remembers which record held program 38 so that setDateChange can tell
                    // whether the next record is the matching 0x16.
                    if (uid == 38)
                    {
                        dateChangeCounter = recordNo;
                    }
                }
            }
        }

        /// <summary>
        /// Converts userId part of the userId and groups bytes into hex then into string id.
        /// </summary>
        /// <param name="data1Raw">byte1 of the check bytes.</param>
        /// <param name="data2Raw">byte2 of the check bytes.</param>
        /// <param name="data1">byte1 of the data bytes.</param>
        /// <param name="data2">byte2 of the data bytes.</param>
        /// <param name="userLengh">number of hex characters to be included in Integer's parsing.</param>
        protected string processUserGroupCheck(byte data1Raw, byte data2Raw, out string data1, out string data2, int userLengh = 4)
        {
            // Padding keeps each part at two digits, so groupCheck is always four characters; for
            // example 0x0A and 0x05 give "0A05".
            data1 = data1Raw.ToString("X").PadLeft(2, '0');
            data2 = data2Raw.ToString("X").PadLeft(2, '0');
            var groupCheck = data1 + data2;
            // Only the last userLengh characters are read as hex: with 3, "0A05" yields "A05" =
            // 2565, and the leading character is left for setGroup.
            eventLog.UserID = Convert.ToInt32(groupCheck.Substring(groupCheck.Length - userLengh), 16);
            // Event 0xB0 and id 0 carry no user.
            if (eventCode == 0xB0 || eventLog.UserID == 0)
            {
                eventLog.UserID = null;
            }

            return groupCheck;
        }

        protected bool processEventCode(byte eventCode, byte arg1, byte arg2, LockProfile lockProfile)
        {
            //save event code and stuff
            this.lockProfile = lockProfile;
            // Stored before the zero check, so the later steps for this record all see this code.
            this.eventCode = eventCode;

            if (eventCode == 0x00) // ignore all zeroes
            {
                // false tells the caller to skip the record, so no log is created for an all-zero
                // entry.
                return false;
            }

            string eventString;
            
            if((eventCode == 0x95 || eventCode == 0x96))
            {
                // For 0x95 and 0x96, "DoubleSided" is appended to the resource key only for a
                // double-sided model of lock type 18, for example "LogEvent_0x95DoubleSided".
                string doubleSidedIndex = (this.lockProfile.getModel().doubleSided && this.lockProfile.getModel().lockType == 18) ? "DoubleSided" : string.Empty;
                eventString = EventStrings.ResourceManager.GetString("LogEvent_0x" + eventCode.ToString("X") + doubleSidedIndex);
            }
            else
            {
                // The code is written in hex without padding, so 0x06 looks up "LogEvent_0x6".
                eventString = EventStrings.ResourceManager.GetString("LogEvent_0x" + eventCode.ToString("X"));
            }

            // A fresh EventLog per record; the earlier one remains reachable only through
            // eventLogs.
            eventLog = new EventLog();
            
            if (eventString == Strings.EventLog_Undefined)
            {
                // When the resource gives the undefined marker, the text shows the raw code and
                // both argument bytes instead.
                eventLog.Event = string.Format(Strings.EventLog_UndefinedMessage,
                                                eventCode.N2H(2),
                                                arg1.N2H(2),
                                                arg2.N2H(2));
            }
            else
            {
                eventLog.Event = eventString;
            }
            eventLog.ModelType = lockProfile.ModelType;
            eventLog.LockProfileID = lockProfile.LockProfileID;
            return true;
        }
        
        /// <summary>
        ///  Sets dateChangeCheck if the log described was the log right after the date change program event.
        /// </summary>
        protected void setDateChange()
        {
            if (eventCode == 0x16 && dateChangeCounter != 0)
            {
                // Example: program 38 seen at record 10 sets the counter to 10, and a 0x16 at
                // record 11 sets the flag.
                if (dateChangeCounter + 1 == recordNo)
                {
                    dateChangeCheck = true;
                }
            }
        }

        /// <summary>
        ///  Converts the paramenters into their integer format then forms a date in the form of year/month/day.("y/M/d")
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        protected DateTime? setDate(int year, int month, int day)
        {
            DateTime date;
            // Builds text such as "24/3/7" and parses it exactly, so an impossible date such as
            // month 13 returns null instead of throwing.
            if (DateTime.TryParseExact(year + "/" + month + "/" + day, "y/M/d", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            return null;
        }

        /// <summary>
        /// Adds the parameters converted into their interger representation as hours, minutes and seconds to the event date time.
        /// </summary>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        /// <param name="second"></param>
        protected void setTime(byte hour, byte minute, byte second)
        {
            try
            {
                // Without a base date no time is added, and the event keeps a null date.
                if (eventLog.EventDateTime.HasValue)
                {
                    // Each byte's hex text is read as a decimal number, so 0x12 becomes 12 hours.
                    // A byte such as 0x1A gives "1A", which fails to convert; the catch then
                    // leaves EventDateTime as it was, because the assignment happens only after
                    // the whole chain succeeds.
                    eventLog.EventDateTime = eventLog
                                                .EventDateTime
                                                .Value
                                                .AddHours(Convert.ToInt32(hour.ToString("X")))
                                                .AddMinutes(Convert.ToInt32(minute.ToString("X")))
                                                .AddSeconds(Convert.ToInt32(second.ToString("X")));
                }
            }
            catch
            {
                // ignore error
            }
        }

        //sets event date time
        protected void setEventDateTime(byte byte0, byte byte1, byte byte2)
        {
            // In a 0x46 record, byte2 is the year, byte0 the month and byte1 the day, and the new
            // date also becomes the running date for later records.
            if (eventCode == 0x46)
            {
                // 46 is date change event
                dateTime = eventLog.EventDateTime = setDate(Convert.ToInt32(byte2.N2H()), Convert.ToInt32(byte0.N2H()), Convert.ToInt32(byte1.N2H()));
            }
            else
            {
                // Other records take the running date; their three bytes are used as hour, minute
                // and second below.
                eventLog.EventDateTime = dateTime;
            }
            setMidNightOnly(byte0, byte1, byte2);
        }

        /// <summary>
        /// Clears the user of a date change event, otherwise adds the time to the event date time.
        /// </summary>
        /// <param name="hour"> </param>
        /// <param name="minute"></param>
        /// <param name="second"></param>
        protected void setMidNightOnly(byte hour, byte minute, byte second)
        {
            if (eventCode == 0x46)
            {
                // A date change has no user and no time part; it is labelled DatePriorToChange
                // only when the paired program and 0x16 records came just before it.
                eventLog.User = null;
                eventLog.UserID = null;
                if (dateChangeCheck)
                {
                    eventLog.User = EventStrings.DatePriorToChange;
                }
                // Reset so that the next pairing starts fresh.
                dateChangeCheck = false;
                dateChangeCounter = 0;
            }
            else
            {
                setTime(hour, minute, second);
            }
        }


        /// <summary>
        /// Assigns user id and "PerformedBySchedule" to lock user depending on the eventCode.
        /// </summary>
        /// <param name="groupCheck"></param>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        protected void checkScheduleEvent(ref string groupCheck, string data1, string data2)
        {
            // check for schedule
            if (eventCode == 0x04 ||
                eventCode == 0x05 ||
                eventCode == 0x10 ||
                eventCode == 0x11 ||
                (eventCode >= 0x30 && eventCode <= 0x39) ||
                (eventCode >= 0x66 && eventCode <= 0x68))
            {
                // All listed codes lose any user taken from the raw bytes; the branches below
                // decide what replaces it.
                eventLog.UserID = null;
                eventLog.User = null;
                if (eventCode == 0x10 || eventCode == 0x11)
                {
                    Int32 result;
                    // For 0x10 and 0x11, the digits are read as decimal after B becomes 0, so "0B"
                    // + "12" gives "0012", which is 12.
                    if (Int32.TryParse((data1 + data2).Replace('B', '0'), out result))
                    {
                        eventLog.UserID = result;
                    }
                }
                if (eventCode == 0x04 ||
                    eventCode == 0x05 ||
                    (eventCode >= 0x30 && eventCode <= 0x39) ||
                    (eventCode >= 0x66 && eventCode <= 0x68))
                {
                    eventLog.User = EventStrings.PerformedBySchedule;
                    // "0000" fails the "FF" test in setGroup, so the schedule label is not
                    // overwritten by a group label.
                    groupCheck = "0000";
                }
            }
        }

        protected virtual void checkRemoteInput()
        {
            // Remote input codes 0x80 to 0x86 end the check here.
            if (eventCode >= 0x80 && eventCode <= 0x86)
            {
                eventLog.User = EventStrings.RemoteInput;
                eventLog.UserID = null;
                return;
            }

            if (eventCode == 0x23 || eventCode == 0x24)
            {
                eventLog.User = EventStrings.PerformedByLock;
                eventLog.UserID = null;
            }
            else if (eventCode == 0x22)
            {
                eventLog.User = null;
                // For 0x22, a resource keyed with the lock model appended replaces the event text
                // when one exists.
                var autoEvent = EventStrings.ResourceManager.GetString("LogEvent_0x" + eventCode.ToString("X") + lockProfile.Model);
                if (!String.IsNullOrEmpty(autoEvent))
                {
                    eventLog.Event = autoEvent;
                }
            }
            else if (eventCode == 0x92)
            {
                eventLog.UserID = null;
                eventLog.User = null;
            }
            else if (eventCode == 0x44 || eventCode == 0x45 || eventCode == 0x72 ||
                eventCode == 0x75 || eventCode == 0x79)
            {
                eventLog.User = null;
            }
        }

        /// <summary>
        /// Uses more previously asigned values of userID from previous checks to identify users and add it into the list of logs.
        /// </summary>
        protected bool setUserData()
        {
            // Event 0x94 and records without an id skip the user lookup.
            if (eventLog.UserID.HasValue && eventCode != 0x94)
            {
                if (eventLog.UserID.Value >= 1 && eventLog.UserID.Value <= 5000)
                {
                    // SingleOrDefault throws if two lock users share the id; if none matches, the
                    // log keeps whatever User the earlier steps set.
                    var lockUser = lockProfile.lockUsers.SingleOrDefault(e => e.LockUserID == eventLog.UserID.GetValueOrDefault() && eventLog.UserID.HasValue);
                    if (eventCode != 0xB0 && lockUser != null && lockUser.GlobalUser != null)
                    {
                        eventLog.GlobalID = lockUser.GlobalUser.GlobalUserID;
                        eventLog.User = lockUser.GlobalUser.User;
                    }
                }
            }
            // add even log
            eventLogs.Add(eventLog);
            // The log is added on every path, so this always returns true.
            return true;
        }

        /// <summary>
        /// Assigns the lock or unlock text as the user of a holiday schedule event.
        /// </summary>
        /// <param name="data6"></param>
        void processHolidaySchedule(string data6)
        {
            eventLog.UserID = null;
            eventLog.GlobalID = null;
            // "03" selects the lock text; any other value selects unlock.
            eventLog.User = data6 == "03" ? Strings.Event_Lock : Strings.Event_Unlock;
        }
    }

    /// <summary>
    /// Audit parser for model 1: auditPages holds the raw pages, including the pointer and date
    /// bytes at fixed offsets.
    /// </summary>
    public class LogParserModel1 : LogParserBase, IParser
    {
        public Byte[] auditPages { get; private set; }

        public LogParserModel1(LockProfile lockProfile, Byte[] auditPages, CommunicationOption option)
            : base(lockProfile, option)
        {
            this.auditPages = auditPages;
        }

        /// <summary>
        /// Processes data to all other resources in lock.
        /// </summary>
        /// <returns>boolean status of processing which may be true or false.</returns>
        public bool processData(Action<DeviceMessageEventArgs> deviceResponse)
        {
            // A null buffer returns false without sending any message.
            if (auditPages == null)
            {
                return false;
            }

            // check start and end pointer
            Byte[] audit = rearrangeLog();

            // check if there is no data
            if (audit == null)
            {
                return false;
            }

            // get date
            lockProfile.reloadLockUsers(false);
            try
            {
                // The base date comes from bytes 1522 (year), 1521 (month) and 1520 (day); a
                // conversion error ends parsing with no save.
                dateTime = setDate(Convert.ToInt32(auditPages[1522].N2H()), Convert.ToInt32(auditPages[1521].N2H()), Convert.ToInt32(auditPages[1520].N2H()));
            }
            catch
            {
                return false;
            }

            // Walks backwards in six-byte records. With a length of 20, the records start at 14, 8
            // and 2, and the two leading bytes are never read.
            for (int i = audit.Length; i >= 6; i -= 6)
            {
                processAudit(audit.Skip(i - 6).Take(6).ToArray());
                recordNo++;
            }

            // Sends the count message and saves the collected logs, with the error flag off.
            return saveData(deviceResponse, false);
        }

        /// <summary>
        /// Joins the Consljoin array which represents the contigous arrangement of data and returns the array.
        /// </summary>
        /// <returns> returns the array containing the contigous arrangement of data</returns>
        private Byte[] rearrangeLog()
        {
            // The start pointer is big-endian across bytes 1508 and 1509; for example 0x45 and
            // 0x10 give 0x4510.
            int start = (auditPages[1508] * 0x100) + auditPages[1509];
            if (start == 0)
            {
                return null;
            }
            // Pointers at or above 0x8000 are first brought down by 0x4000.
            if (start >= 0x8000)
            {
                start -= 0x4000;
            }

            // Bit 0x20 of byte 1513 selects between the two buffer layouts.
            if ((auditPages[1513] & 0x20) == 0x20)
            {
                // Example: 0x4000 becomes 0x4000 - 0x5E0 + 0x2000 = 0x5A20.
                start = start - 0x05e0 + 0x2000;
                if (start < 0)
                {
                    return null;
                }
                var end = auditPages.Skip(0x600).Take(0x12C0);
                var consl2 = auditPages.Skip(0x2000).Take((start - 0x2000) + 6);
                // Joins the bytes after the record at start, then the block from 0x600, then the
                // bytes from 0x2000 up to and including that record.
                return auditPages.Skip(start + 6).Take(Math.Abs(0x32EF - start + 0x7)).Concat(end).Concat(consl2).ToArray();
            }
            // Example: 0x4A00 becomes 0x0A00; a pointer below 0x4000 goes negative and yields no
            // data.
            start -= 0x4000;
            if (start < 0)
            {
                return null;
            }

            var consl3 = auditPages.Skip(0x600).Take(start - 0x600);
            var consl4 = auditPages.Skip(start).Take(0x18C0 - start);
            var consl5 = auditPages.Skip(0x2000).Take(0x12F0);
            // Order: from start up to 0x18C0, then the block at 0x2000, then 0x600 up to start.
            return consl4.Concat(consl5).Concat(consl3).ToArray();
        }

        private void processAudit(Byte[] audit)
        {
            // Byte 3 is the event code and bytes 4 and 5 are its arguments; the steps below depend
            // on the state this call sets.
            if (!processEventCode(arg1: audit[4], arg2: audit[5], eventCode: audit[3], lockProfile: lockProfile))
            {
                return;
            }
            String data1, data2;
            var groupCheck = processUserGroupCheck(audit[4], audit[5], data1: out data1, data2: out data2, userLengh: 3);
            processProgramEvent(data1, programIndex: "ProgramEvent_1_");
            setDateChange();
            // Bytes 0 to 2 hold either a date or a time of day, depending on the event code.
            setEventDateTime(audit[0], audit[1], audit[2]);                      
            checkScheduleEvent(groupCheck: ref groupCheck, data1: data1, data2: data2);
            checkRemoteInput();
            // setUserData has already added eventLog, and setGroup changes that same object, so
            // the group label still reaches the stored entry.
            if (!setUserData())
            {
                return;
            }
            setGroup(groupCheck, eventLog);
        }

        /// <summary>
        /// Replaces the base checks entirely with the model 1 code set.
        /// </summary>
        protected override void checkRemoteInput()
        {
            if (eventCode == 0x24 || eventCode == 0x22)
            {
                eventLog.UserID = null;
                eventLog.User = null;
                return;
            }

            if (eventCode == 0x17 || eventCode == 0x18)//0x17 = Manual Lock and 0x18 = Manual Unlock
            {
                eventLog.User = EventStrings.PerformedByLock;
                eventLog.UserID = null;
            }
        }
    }

    public class ScheduleParser : IParser
    {
        public LockProfile lockProfile { get; protected set; }

        public String schedulePages { get; protected set; }

        public IList<ScheduleView> scheduleViews { get; protected set; }

        public ScheduleParser(LockProfile lockProfile, String schedulePages)
        {
            this.lockProfile = lockProfile;
            this.schedulePages = schedulePages;
        }

        protected virtual bool validate()
        {
            // Fewer than 256 characters returns false, and nothing is parsed or saved.
            return schedulePages.Length >= 256;
        }

        public virtual bool processData(Action<DeviceMessageEventArgs> deviceResponse = null)
        {
            if (!validate())
            {
                return false;
            }

            scheduleViews = new List<ScheduleView>();
            // do a check for blank or unknown values
            for (int i = 0; i + 10 <= schedulePages.Length; i += 10)
            {
                String data1 = schedulePages.Substring(i, 10);
                if (checkBlankOrSystem(data1))
                {
                    continue;
                }
                //1 - lock, 2 - unlock
                if (data1[4] == 1 || data1[4] == 2)
                {
                    // Throwing aborts the whole parse, so no views from this call are saved.
                    if (data1.Substring(6, 2) == "\0\u0001")
                    {
                        // 0x00001 - Master code
                        throw new Exception(Strings.ScheduleTime_MasterCodeEnableDisable);
                    }
                }

                materializeSchedule(data1);
            }

            saveScheduleViews();

            return true;
        }


        private void materializeSchedule(String schedule)
        {
            // The number counts views already in the list, including group clones;
            // saveScheduleViews later fixes any repeats.
            var data = new ScheduleView
            {
                CompileData = schedule,
                SchedduleNo = scheduleViews.Count + 1
            };

            // Added before its fields are filled; later assignments change the same object that is
            // in the list.
            scheduleViews.Add(data);

            data.DayofMonth = schedule[0] == Days.getDayNo("All") ? "All" : schedule[0].A2H();
            // Character 1 holds the month in its high hex digit and the day of week in its low
            // one.
            String monthDow = schedule[1].A2H();
            data.Month = Enum.GetName(typeof(Months), Convert.ToInt32(monthDow[0].ToString(), 16));
            data.DayofWeek = Days.getDayString(Convert.ToInt32(monthDow[1].ToString(), 16));
            // Characters 2 and 3 are the hour and minute, shown in 12-hour form.
            DateTime time = DateTime.Parse(schedule[2].A2H() + ":" + schedule[3].A2H());
            data.Time = time.ToString("hh:mm tt");
            // Characters 5 and 6 give the user or group; a leading "FF" marks a group.
            data.UserorGroup = schedule.Substring(5, 2).A2H().Replace('B', '0');

            bool group = data.UserorGroup.Substring(0, 2) == "FF";
            data.Event = EventList.eventList[schedule[4].A2H(), group].text;

            if (group)
            {
                setScheduleViewGroup(data);
            }
            else
            {
                // A user value is read as decimal, and 0 means no user.
                int uid = Convert.ToInt32(data.UserorGroup);
                data.UserorGroup = uid == 0 ? null : uid.ToString();
            }
        }

        private void setScheduleViewGroup(ScheduleView data)
        {
            // "FF10", "FF20", "FF40" and "FF80" select groups 1 to 4. Any other mask leaves the
            // text unchanged.
            switch (data.UserorGroup.Substring(0, 4))
            {
                case "FF10":
                    data.UserorGroup = "1";
                    break;

                case "FF20":
                    data.UserorGroup = "2";
                    break;

                case "FF40":
                    data.UserorGroup = "3";
                    break;

                case "FF80":
                    data.UserorGroup = "4";
                    break;

                case "FFF0":
                    data.UserorGroup = "1";
                    // "FFF0" keeps group 1 on this view and appends clones for groups 2 to 4,
                    // which share its number.
                    for (int i = 2; i <= 4; i++)
                    {
                        var sv = CloneObject.clone(data);
                        sv.UserorGroup = i.ToString();
                        scheduleViews.Add(sv);
                    }
                    break;
            }
        }

        protected bool checkBlankOrSystem(String schedule)
        {
            // Character 4 is the event code.
            Int32 eventCode = schedule[4];
            var data = schedule.A2H();
            Logger.logger.WriteToFile("SceduleReceived", String.Format("Schedule Data: {0}", data));
            // Every record is logged; all-zero or all-FF records and event codes 0x46, 0x50, 0 or
            // FF are skipped.
            return data == "00000000000000000000" || data == "FFFFFFFFFFFFFFFFFFFF"//Blank or system schedule values
            || eventCode == 0x46 || eventCode == 0x50 || eventCode == 0x00 || eventCode.N2H() == "FF";
        }

        protected void saveScheduleViews()
        {
            try
            {
                // Any number not above the previous one becomes the previous plus one: 1, 2, 2, 2,
                // 5 becomes 1, 2, 3, 4, 5.
                int i = -1;
                foreach (var s in scheduleViews)
                {
                    if (s.SchedduleNo <= i)
                    {
                        s.SchedduleNo = ++i;
                    }
                    i = s.SchedduleNo;
                }
                // An exception from renumbering or saving is caught, so processData still returns
                // true.
                new ScheduleHelper().updateScheduleViews(scheduleViews, lockProfile);
            }
            catch
            {
            }
        }
    }
}
