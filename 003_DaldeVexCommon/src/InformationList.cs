using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DaldeVex.Common
{
    /// <summary>
    /// Class that represents Information list.
    /// </summary>
    public class InformationList : ObservableCollection<Information>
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
            insert(new Information(message, error));
        }

        /// <summary>
        /// Insert information.
        /// </summary>
        /// <param name="message">information object.</param>
        private void insert(Information message)
        {
            // The handler is attached before the item is queued, so the 15 s timer can fire even
            // before insertion; the Contains check in disposed covers that.
            message.disposed += disposed;

            dispatcherService.dispatch(() =>
            {
                // Capacity is capped at 10 status messages: at 10 items the oldest is dropped
                // before the new one is inserted at the top.
                if (Count > 9)
                {
                    Remove(this.Last());
                }
                Insert(0, message);
            });
        }

        /// <summary>
        /// Called when Dispose is invoked.
        /// </summary>
        /// <param name="information">information object.</param>
        private void disposed(Information information)
        {
            dispatcherService.dispatch(() =>
            {
                // Detaching here stops an evicted or removed item from calling back into this list
                // again.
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
    }
}
