using System;

namespace DaldeVex.Common
{
    /// <summary>
    /// Class that reperesents debug information.
    /// </summary>
    public class DebugInformation
    {
        /// <summary>
        /// Event Disposed.
        /// </summary>
        public event removeEventHandler disposed;

        /// <summary>
        /// Represents a method that will handle Dispose events.
        /// </summary>
        /// <param name="information">information object.</param>
        public delegate void removeEventHandler(DebugInformation information);

        /// <summary>
        /// Initializes a new instance of the DebugInformation class.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="error">Is error.</param>
        public DebugInformation(String message, Boolean error = false)
        {
            // Unlike Information, no timer is started here, so an entry leaves its list only when
            // removeItem is called or it is evicted.
            this.error = error;
            this.message = message;
            // Local time is recorded, and that is what the list's formatted output shows.
            logTime = DateTime.Now;
        }

        /// <summary>
        /// Removes item.
        /// </summary>
        /// <param name="state">System object</param>
        public void removeItem(Object state)
        {
            // With no subscribers the call does nothing; the Object parameter lets this serve as a
            // timer callback but is unused.
            if (disposed != null)
            {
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

        /// <summary>
        /// Gets or sets log time.
        /// </summary>
        public DateTime logTime { get; set; }
    }
}
