using System;

namespace DaldeVex.Common
{
    /// <summary>
    /// USB Only changed event arguments class.
    /// </summary>
    public class USBOnlyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the USBOnlyChangedEventArgs class.
        /// </summary>
        /// <param name="accountId">Account's identifier.</param>
        /// <param name="enabled">Is feature enabled.</param>
        public USBOnlyChangedEventArgs(int accountId, Boolean enabled)
        {
            // Both values are stored as given; no check is made that the account identifier refers
            // to an existing account.
            AccountId = accountId;
            IsEnabled = enabled;
        }

        /// <summary>
        /// Gets or sets account's identifier.
        /// </summary>
        public int AccountId { get; set; }

        /// <summary>
        /// Gets or sets is feature enabled.
        /// </summary>
        public Boolean IsEnabled { get; set; }
    }
}
