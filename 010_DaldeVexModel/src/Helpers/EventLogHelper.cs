using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Model.Helpers
{
    public class EventLogHelper
    {
        /// <summary>
        /// Adds the logs read from a lock, numbered on from the lock's last saved log.
        /// </summary>
        public void saveLogs(IList<EventLog> logs, LockProfile lockProfile)
        {
            using (var context = Database.getContext())
            {
                int logNo = context.EventLogs.Where(e => e.LockProfileID == lockProfile.LockProfileID).Select(e => (int?)e.LogNo).Max() ?? 0;
                foreach (var log in logs)
                {
                    log.LockProfileID = lockProfile.LockProfileID;
                    log.LogNo = ++logNo;
                    context.EventLogs.AddObject(log);
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Stores the Bluetooth MAC address read from a lock on its network lock; false when the
        /// lock profile has none.
        /// </summary>
        public bool SaveBluetoothMacAddress(LockProfile lockProfile, string mac)
        {
            using (var context = Database.getContext())
            {
                var networkLock = context.NetworkLocks.SingleOrDefault(e => e.NetworkLockID == lockProfile.NetworkLockID);
                if (networkLock == null)
                    return false;
                networkLock.BluetoothMACAddress = mac;
                context.SaveChanges();
                return true;
            }
        }
    }
}
