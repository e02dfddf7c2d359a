using System;
using System.Linq;

namespace DaldeVex.Model.Helpers
{
    public static class AccountHelper
    {
        /// <summary>
        /// Writes one audit row.
        /// </summary>
        public static void LogToDatabase(string location, string action, string description, string userName)
        {
            using (var context = Database.getContext())
            {
                var audit = DBAudit.CreateDBAudit(0, action, userName, location);
                audit.Description = description;
                audit.UpdateTime = DateTime.Now;
                context.DBAudits.AddObject(audit);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// True when the lock profile has features, users or schedules not yet sent to the lock.
        /// </summary>
        public static bool IsPending(int lockProfileID)
        {
            using (var context = Database.getContext())
            {
                return context.LockProfiles.Any(e => e.LockProfileID == lockProfileID && (e.IsFeatureChanged || e.IsUserChanged || e.IsScheduleChanged));
            }
        }

        /// <summary>
        /// True when a gateway of the account takes its address by DHCP.
        /// </summary>
        public static bool IsConfirured(int accountID)
        {
            using (var context = Database.getContext())
            {
                return context.Gateways.Any(e => e.AccountID == accountID && e.UseDHCP);
            }
        }
    }
}
