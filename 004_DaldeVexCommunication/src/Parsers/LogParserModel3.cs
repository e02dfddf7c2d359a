using DaldeVex.BinaryExtentions;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.Parsers
{
    /// <summary>
    /// Parses audit pages into event records and dates them from the three-byte date sent with
    /// them.
    /// </summary>
    public class LogParserModel3 : LogParserBase, IParser
    {
        public byte[] date { get; set; }

        public IList<IEnumerable<byte>> auditPages { get; private set; }

        public LogParserModel3(LockProfile lockProfile, IList<IEnumerable<byte>> auditPages, byte[] date, CommunicationOption option = null) : base(lockProfile, option)
        {
            this.auditPages = auditPages;
            this.date = date;
        }

        public bool processData(Action<DeviceMessageEventArgs> deviceResponse)
        {
            // if return null then pages are not received
            if (auditPages == null)
                return false;

            // auditTable will be replaced with proper IDS
            // if new codes are added to lock it will be treated as different
            lockProfile.reloadLockUsers(false);

            // if date has changed that means we are viewing existing receiver data
            // no need to derive date and save new
            try
            {
                // Date bytes go to setDate in the order 2, 0, 1. A short or null date array is
                // caught and the parse reports failure.
                dateTime = setDate(Convert.ToInt32(date[2].N2H()), Convert.ToInt32(date[0].N2H()), Convert.ToInt32(date[1].N2H()));
            }
            catch
            {
                return false;
            }

            if (!dateTime.HasValue)
            {
                // deviceResponse must not be null here, although the other parsers allow it.
                deviceResponse(new DeviceMessageEventArgs(Language.Strings.DateNotReceived, true, false, false));
                return false;
            }

            
            // loop through each page
            foreach (var page in auditPages)
            {
                // if any of the page has no count then break the loop
                if (page.Count() == 0) break;
                // no of-records
                if (new string(page.Take(3).ToArray().toCharArray()).A2H() == "FFFFFF") break;

                // contains page number (int)(page[2])
                var auditPage = page.Skip(4);

                // if record size is less than 6 that means packet pages in empty
                if (auditPage.Count() < 6) break;

                // loop through all the records in reverse order (new entry first)
                for (int j = auditPage.Count() - auditPage.Count() % 6; j >= 6; j -= 6)
                {
                    // Records are 6 bytes and read from the end of the page backwards, so the
                    // newest come first. Trailing bytes that do not fill a record are skipped.
                    processAudit(auditPage.Skip(j - 6).Take(6).ToArray());

                    recordNo++;
                }
            }

            return saveData(deviceResponse, false);
        }

        private void processAudit(byte[] audit)
        {
            // Bytes 3 to 5 carry the event code. Unknown events stop here before any date or user
            // work.
            bool rslt = processEventCode(audit[3], audit[4], audit[5], lockProfile);
            if (!rslt) return;

            string groupDesc, userState;

            // set user code data as normal group (cannot be set group)
            string group = processUserGroupCheck(audit[4], audit[5], out groupDesc, out userState, 3);

            processProgramEvent(groupDesc, "ProgramEvent_2_");

            setDateChange();

            setEventDateTime(audit[0], audit[1], audit[2]);

            checkScheduleEvent(ref group, groupDesc, userState);

            checkRemoteInput();

            // If no user data is found, the event gets no group.
            if (!setUserData()) return;

            setGroup(group, eventLog);
        }
    }
}
