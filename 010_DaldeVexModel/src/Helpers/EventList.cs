using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// One schedule event: its display text and its NetworkLockEvents value.
    /// </summary>
    public class EventType
    {
        public EventType(string text, int value)
        {
            this.text = text;
            this.value = value;
        }

        public string text { get; set; }

        public int value { get; set; }
    }

    /// <summary>
    /// The schedule events, one per NetworkLockEvents value. The values are sparse, so the
    /// indexers look an event up by its value or by the code a lock stores, never by position.
    /// </summary>
    public class EventList : List<EventType>
    {
        private static EventList _eventList;

        public static EventList eventList
        {
            get { return _eventList ?? (_eventList = new EventList()); }
        }

        /// <summary>
        /// Event code in a lock's schedule record (as written by the schedule packager) mapped to
        /// the event. Codes 1 and 2 disable and enable a user, or a group when the record is a
        /// group record.
        /// </summary>
        private static readonly Dictionary<int, NetworkLockEvents> lockCodes = new Dictionary<int, NetworkLockEvents>
        {
            { 0, NetworkLockEvents.Empty },
            { 3, NetworkLockEvents.DeadBoltPassageEnable }, { 4, NetworkLockEvents.DeadBoltPassageDisable },
            { 5, NetworkLockEvents.DeadBoltTwoDoorEnable }, { 6, NetworkLockEvents.DeadBoltTwoDoorDisable },
            { 7, NetworkLockEvents.DeadBoltDisableUsersEnable }, { 8, NetworkLockEvents.DeadBoltDisableUsersDisable },
            { 9, NetworkLockEvents.DeadBoltLockDownEnable }, { 16, NetworkLockEvents.DeadBoltLockDownDisable },
            { 17, NetworkLockEvents.DeadBoltGroup2PassageEnable }, { 18, NetworkLockEvents.DeadBoltGroup2PassageDisable },
            { 19, NetworkLockEvents.DeadBoltGroup23PassageEnable }, { 20, NetworkLockEvents.DeadBoltGroup23PassageDisable },
            { 21, NetworkLockEvents.DeadBoltCommModeEnable }, { 22, NetworkLockEvents.DeadBoltCommModeDisable }
        };

        private EventList()
        {
            // Enum.GetValues repeats a value for every alias; one item is made per value.
            foreach (int value in Enum.GetValues(typeof(NetworkLockEvents)).Cast<int>().Distinct().OrderBy(v => v))
                Add(new EventType(value == 0 ? string.Empty : Regex.Replace(Enum.GetName(typeof(NetworkLockEvents), value), "(?<=[a-z0-9])(?=[A-Z])", " "), value));
        }

        /// <summary>
        /// The event with this NetworkLockEvents value, or null.
        /// </summary>
        public new EventType this[int eventValue]
        {
            get { return this.FirstOrDefault(e => e.value == eventValue); }
        }

        /// <summary>
        /// The event for a lock's event code, given as hex digits; group tells a group record
        /// from a user record. Null for a code no event uses.
        /// </summary>
        public EventType this[string hexCode, bool group]
        {
            get
            {
                int code = Convert.ToInt32(hexCode, 16);
                if (code == 1)
                    return this[(int)(group ? NetworkLockEvents.DisableGroup : NetworkLockEvents.DisableUser)];
                if (code == 2)
                    return this[(int)(group ? NetworkLockEvents.EnableGroup : NetworkLockEvents.EnableUser)];
                NetworkLockEvents e;
                return lockCodes.TryGetValue(code, out e) ? this[(int)e] : null;
            }
        }
    }
}
