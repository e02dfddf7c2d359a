/*
 * Asks a gateway to stop lock discovery and collects the locks it reports. It sends a 5-byte frame
 * with opcode 0x35 and a checksum. The reply is parsed into NetworkLock objects, and the gateway's
 * status message is updated to give the count found, a cancellation, or that no locks were found.
 */
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class EscDiscoverlocksCommand : ComamndBaseNetworkLock
    {
        /// <summary>
        /// Set only by processResponse; it stays null if the base response check fails.
        /// </summary>
        public IList<NetworkLock> networkLocks { get; protected set; }

        public EscDiscoverlocksCommand(CancellationTokenSource cancel, Gateway gateway, int timeout = 150)
            : base(Communicator.InitializerNetwork.Get(gateway, cancel), gateway)
        {
            commandName = Strings.Abort;
            _gateway = gateway;
            // The timeout defaults to 150 unless the caller passes another value.
            sendWait = 1;
            this.timeout = timeout;
        }

        protected override void createCommand()
        {
            this.command = new byte[5];
            this.command[0] = 0x35;
            this.makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm();
        }

        /// <summary>
        /// The result depends only on whether locks were parsed, not on the send result: a
        /// successful exchange with no locks still returns false.
        /// </summary>
        public override bool communicate(int retry = 1, double wait = 1)
        {
            if (initializer == null) return false;
            _gateway.statusMessage = Strings.SearchingLocks;
            var results = base.communicate(retry, wait);
            if (results)
            {
                deviceResponseFire(new DeviceMessageEventArgs(this));
            }
            if (networkLocks != null && networkLocks.Count > 0)
            {
                // Reports the number found against the gateway's expected lock count, noOfLock.
                _gateway.statusMessage = String.Format(Strings.LocksDiscoveredTarget, networkLocks.Count, _gateway.noOfLock);
                return true;
            }
            // A cancelled token gets a status message but no event; only a run that was not
            // cancelled fires the "no locks" event.
            if(initializer.cancel != null && initializer.cancel.IsCancellationRequested)
            {
                _gateway.statusMessage = Strings.LockDiscoveryCanceled;
            }
            else
            {
                _gateway.statusMessage = Strings.Gateways_NoLocksDiscovered;
                deviceResponseFire(new DeviceMessageEventArgs(Strings.Gateways_NoLocksDiscovered, true));
            }
            return false;
        }
        protected override bool processResponse()
        {
            if (!base.processResponse()) return initializer.success;
            networkLocks = new List<NetworkLock>();
            // A list is created even for an empty or unexpected reply, so callers see an empty
            // list rather than null. Parsing needs opcode 0x11 at byte 0 and a non-zero lock count
            // at byte 11.
            if (response == null || response[0] != 0x11 || response[11] == 0) return initializer.success;
            networkLocks = createNetworkLocks(11, response[11]);
            return initializer.success;
        }
    }
}
