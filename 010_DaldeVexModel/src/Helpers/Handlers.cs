using System;

namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Refresh data handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void RefreshDataEventHandler(object sender, RefreshDataEventArgs e);

    /// <summary>
    /// ProcessStartingEvent handler.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ProcessStartingEventHandler(object sender, ProcessStartingEventArgs e);

    /// <summary>
    /// ProgressUpdatedEvent handler.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ProgressUpdatedEventHandler(object sender, ProgressUpdatedEventArgs e);

    /// <summary>
    /// Progress display interface.
    /// </summary>
    public interface IProgressDisplay
    {
        /// <summary>
        /// The start and progress events use their own argument types. ProcessCompleted uses plain
        /// EventArgs and carries no data.
        /// </summary>
        event ProcessStartingEventHandler ProcessStarting;
        event ProgressUpdatedEventHandler ProgressUpdated;
        event EventHandler ProcessCompleted;

        string DisplayTitle { get; set; }
    }
}
