using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DaldeVex.Common
{
    /// <summary>
    /// Class that represents DebugInformation list.
    /// </summary>
    public class DebugInformationList : ObservableCollection<DebugInformation>
    {
        /// <summary>
        /// Gets dispatcher service.
        /// </summary>
        public IDispatcherService dispatcherService
        {
            get
            {
                return DispatcherService.dispatcherService;
            }
        }

        /// <summary>
        /// Insert information.
        /// </summary>
        /// <param name="message">Information message.</param>
        /// <param name="error">Is error.</param>
        public void insert(String message, Boolean error = false)
        {
            insert(new DebugInformation(message, error));
        }

        /// <summary>
        /// Insert information.
        /// </summary>
        /// <param name="message">information object.</param>
        private void insert(DebugInformation message)
        {
            // Subscription happens before the dispatch, so an early disposed notification still
            // finds the handler attached.
            message.disposed += disposed;

            dispatcherService.dispatch(() =>
            {
                // Capacity is capped at 126 entries: at 126 items the oldest (last) is dropped
                // before the new one goes in, so the count never exceeds 126.
                if (Count > 125)
                {
                    Remove(this.Last());
                }
                // Newest entries are kept at index 0, so the list reads newest first.
                Insert(0, message);
            });
        }

        /// <summary>
        /// Called when Dispose is invoked.
        /// </summary>
        /// <param name="information">information object.</param>
        private void disposed(DebugInformation information)
        {
            dispatcherService.dispatch(() =>
            {
                // Unsubscribing inside the dispatched block runs on the UI thread alongside the
                // removal, and the Contains check tolerates an item already evicted by the size
                // cap.
                information.disposed -= disposed;
                if (this.Contains(information))
                {
                    this.Remove(information);
                }
            });
        }

        /// <summary>
        /// Clears information list.
        /// </summary>
        public void clear()
        {
            dispatcherService.dispatch(() =>
            {
                Clear();
            });

        }

        /// <summary>
        /// Gets all debug messages.
        /// </summary>
        public String Messages
        {
            get
            {
                // Items is read without dispatching, so calling this off the UI thread races with
                // inserts; output is newest first, one entry per line.
                return String.Join(Environment.NewLine, Items.Select(e => GetFormatedMessage(e)).ToArray());
            }
        }

        /// <summary>
        /// Gets formated message.
        /// </summary>
        /// <param name="e">Debug information object.</param>
        /// <returns>Formated string.</returns>
        private string GetFormatedMessage(DebugInformation e)
        {
            return String.Format("{0} ->>> {1}", e.logTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), e.message);
        }
    }
}
