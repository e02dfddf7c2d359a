/*
 * Parses a gateway's device-config-table response into a list of network locks, running its own
 * parsing only after DeviceConfigCommand's processResponse has succeeded.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System.Collections.Generic;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceConfigTableCommand : DeviceConfigCommand
    {
        #region Properties

        public IList<NetworkLock> networkLocks { get; set; }

        #endregion Properties

        public DeviceConfigTableCommand(Gateway gateway) : this(InitializerNetwork.Get(gateway, null, false), gateway)
        { }

        public DeviceConfigTableCommand(InitializerNetwork initializer, Gateway gateway) : base(initializer, gateway)
        { }

        protected override bool processResponse()
        {
            // When base processing fails, networkLocks keeps its previous value; every path
            // returns initializer.success whether or not locks were parsed.
            if (!base.processResponse())
                return initializer.success;

            networkLocks = new List<NetworkLock>();

            // A zero byte at response index 11 leaves networkLocks as an empty list rather than
            // null.
            if (response[11] == 0) // No data
                return initializer.success;

            networkLocks = createNetworkLocks(27, 63);

            return initializer.success;
        }
    }
}
