/*
 * Asks a gateway to report the locks it can reach and turns the reply into a list of NetworkLock
 * objects. communicate scales the timeout by the number of expanders stored for the gateway and
 * runs the base exchange. It then judges the outcome only by whether processResponse left a
 * non-empty networkLocks list. Progress and results go out through the gateway's statusMessage and
 * response events.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceDiscoverLocksCommand : ComamndBaseNetworkLock
    {
        public IList<NetworkLock> networkLocks { get; protected set; }

        public DeviceDiscoverLocksCommand(CancellationTokenSource cancel, Gateway gateway, int timeout = 150)
            : base(InitializerNetwork.Get(gateway, cancel), gateway) {

            commandName = Strings.Command_DiscoverLocks;
            _gateway = gateway;
            sendWait = 1; //second
            this.timeout = timeout;
        }

        protected override void createCommand() {
            length = 11;
            command = new byte[14];
            command[0] = _gateway.IsExpanderSuported == true
                ? (byte)0x11
                : (byte)0x11;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();
            // Number of locks the gateway is expected to have, truncated to one byte, so 300 would
            // be sent as 44.
            command[11] = (byte)_gateway.noOfLock;
            setSecurity();
            makeCheckSum();
        }

        public override bool communicate(int retry = 1, double wait = 1) {
            if (_gateway.IsExpanderSuported == true) {//wait for expander if needed
                var lockTimeout = 1;
                using (var context = Database.getContext()) {
                    var count = context.Expanders.Where(exp => exp.AccountID == _gateway.AccountID && exp.GatewayID == _gateway.GatewayID).Count();
                    if (count > 0) {
                        lockTimeout = count;
                    }
                }
                // Each stored expander adds one multiple of the base timeout: with the default of
                // 150 and 3 expanders the timeout becomes 450, and with none it stays at 150.
                this.timeout *= lockTimeout;
            }
            _gateway.statusMessage = Strings.SearchingLocks;
            if (base.communicate(retry, wait)) {
                deviceResponseFire(new DeviceMessageEventArgs(this));
            }
            // Success is decided by the parsed list, not by the exchange: a reply that arrives but
            // reports zero locks still ends in false and the no-locks message.
            if (networkLocks != null && networkLocks.Count > 0) {
                _gateway.statusMessage = string.Format(Strings.LocksDiscoveredTarget, networkLocks.Count, _gateway.noOfLock);
                return true;
            }
            if (initializer.cancel?.IsCancellationRequested == true) {
                _gateway.statusMessage = Strings.LockDiscoveryCanceled;
            }
            else {
                _gateway.statusMessage = Strings.Gateways_NoLocksDiscovered;
                deviceResponseFire(new DeviceMessageEventArgs(Strings.Gateways_NoLocksDiscovered, true, false, false));
            }

            return false;
        }

        protected override bool processResponse() {
            if (base.processResponse()) {
                // Reset to an empty list on every processed reply, so a previous result never
                // survives. A null reply, a first byte other than 0x11 or a zero count in byte 11
                // leaves it empty.
                networkLocks = new List<NetworkLock>();
                if (response == null
                    || response[0] != 0x11
                    || response[11] == 0)
                    return initializer.success;
                // Passes offset 11 and the lock count from byte 11 to the base helper that builds
                // the list.
                networkLocks = createNetworkLocks(11, response[11]);
            }
            return initializer.success;
        }
    }
}
