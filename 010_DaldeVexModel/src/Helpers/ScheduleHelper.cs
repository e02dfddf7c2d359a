/*
 * Replaces all schedule views of a lock profile in one save and then raises a ScheduleView refresh
 * event. Clearing is the same replace with an empty list.
 */
using System.Linq;
using System.Collections.Generic;

namespace DaldeVex.Model.Helpers
{
    public class ScheduleHelper
    {
        /// <summary>
        /// Clear Schedule Views
        /// </summary>
        public void clearScheduleViews(LockProfile lockProfile)
        {
            updateScheduleViews(new List<ScheduleView>(), lockProfile);
        }

        /// <summary>
        /// Update schedule views
        /// </summary>
        /// <param name="scheduleViews"></param>
        public void updateScheduleViews(IList<ScheduleView> scheduleViews, LockProfile lockProfile)
        {
            using (DaldeVexEntities context = Database.getContext())
            {
                // Delete first to avoid same schedule view name exception
                foreach (var deleteScheduleView in context.ScheduleViews.Where(e => e.LockProfileID == lockProfile.LockProfileID))
                {
                    context.ScheduleViews.DeleteObject(deleteScheduleView);
                }
                foreach (ScheduleView scheduleView in scheduleViews)
                {
                    // Each new view is bound to this profile, overriding any LockProfileID it had.
                    scheduleView.LockProfileID = lockProfile.LockProfileID;
                    context.ScheduleViews.AddObject(scheduleView);
                }
                // Deletes and inserts are committed together in one SaveChanges call.
                context.SaveChanges();
            }

            // The event fires only after the save has succeeded and the context is disposed; a
            // failed save throws before it.
            RefreshHelper.refreshDataFire(this, 
                new RefreshDataEventArgs(RefreshTable.ScheduleView, false));              
        }
    }
}
