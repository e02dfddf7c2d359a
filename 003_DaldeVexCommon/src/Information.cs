using System;

namespace DaldeVex.Common
{
    /// <summary>
    /// Class the represents information.
    /// </summary>
    public class Information
    {
        /// <summary>
        /// Event Disposed.
        /// </summary>
        public event removeEventHandler disposed;

        /// <summary>
        /// Represents a method that will handle Dispose events.
        /// </summary>
        /// <param name="information">information object.</param>
        public delegate void removeEventHandler(Information information);

        /// <summary>
        /// Gets or sets timer.
        /// </summary>
        private System.Threading.Timer timer { get; set; }

        /// <summary>
        /// Initializes a new instance of the Information class.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="error">Is error.</param>
        public Information(String message, Boolean error = false)
        {
            this.error = error;
            this.message = message;
            // A single one-shot 15000 ms timer (period Infinite) removes the message about 15 s
            // after creation; the instance is passed as the callback state.
            timer = new System.Threading.Timer(new System.Threading.TimerCallback(removeItem), this, 15000, System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Removes item.
        /// </summary>
        /// <param name="state">System object</param>
        public void removeItem(Object state)
        {
            // The timer callback runs on a thread-pool thread; disposing and clearing the
            // reference here means a second direct call would throw on the null timer.
            timer.Dispose();
            timer = null;

            if (disposed != null)
            {
                // Subscribers are raised on the timer thread, so handlers must marshal to the UI
                // thread themselves, as InformationList does.
                disposed(this);
            }
        }

        /// <summary>
        /// Gets or sets is error.
        /// </summary>
        public Boolean error { get; set; }

        /// <summary>
        /// Gets or sets message.
        /// </summary>
        public String message { get; set; }
    }
}
