/*
 * Hold the data of the two device search events: DeviceFoundEventArgs carries one device each time
 * a device is found, and DeviceSearchCompletedEventArgs carries the whole result list at the end.
 * Both also carry the addToAccount flag given to search.
 */
using System;
using System.Collections.Generic;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceFoundEventArgs:EventArgs
    {
        public bool addToAccount { get; set; }

        public CommunicationDevice device { get; private set; }

        public DeviceFoundEventArgs(CommunicationDevice device, bool addToAccount)
        {
            this.device = device;
            this.addToAccount = addToAccount;
        }
    }

    public class DeviceSearchCompletedEventArgs : EventArgs
    {
        public bool addToAccount { get; set; }

        /// <summary>
        /// The search command passes in its own result list, not a copy.
        /// </summary>
        public IList<CommunicationDevice> devices { get; private set; }

        public DeviceSearchCompletedEventArgs(IList<CommunicationDevice> devices, bool addToAccount)
        {
            this.devices = devices;
            this.addToAccount = addToAccount;
        }
    }
}
