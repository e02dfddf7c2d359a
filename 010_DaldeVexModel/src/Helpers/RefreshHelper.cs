using System;

namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Tells the views that a table changed, so they reload it.
    /// </summary>
    public static class RefreshHelper
    {
        public static event RefreshDataEventHandler refreshData;

        public static void refreshDataFire(object sender, RefreshDataEventArgs e)
        {
            refreshData?.Invoke(sender, e);
        }
    }

    public class RefreshDataEventArgs : EventArgs
    {
        public RefreshDataEventArgs(RefreshTable table, bool refreshAll = false, object item = null)
        {
            this.table = table;
            this.refreshAll = refreshAll;
            this.item = item;
        }

        public RefreshTable table { get; private set; }

        public bool refreshAll { get; private set; }

        /// <summary>
        /// The changed entity, or null.
        /// </summary>
        public object item { get; private set; }
    }

    public class ProcessStartingEventArgs : EventArgs
    {
    }

    public class ProgressUpdatedEventArgs : EventArgs
    {
    }
}
