/*
 * Fetches the current status of every lock assigned to a gateway. It first sends a lock-status
 * request, waits five seconds, and then reads the device configuration table. Both commands share
 * this command's initializer. The parsed locks are exposed through networkLocks.
 */
using DaldeVex.Language;
using DaldeVex.Model;
using System.Collections.Generic;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class ReceiveLockStatusCommand : CommandBaseNetwork
    {
        private Gateway _gateway;

        /// <summary>
        /// Set only when the configuration table is read successfully; otherwise it keeps its
        /// earlier value.
        /// </summary>
        public IList<NetworkLock> networkLocks { get; protected set; }

        public ReceiveLockStatusCommand(Gateway gateway, CancellationTokenSource cancel = null, bool verifyGateway = false) : base(Communicator.InitializerNetwork.Get(gateway, cancel))
        {
            this.commandName = Strings.Command_RetrieveLockStatus;
            this._gateway = gateway;
        }

        /// <summary>
        /// Left empty because the frames are built by the two commands that communicate creates.
        /// </summary>
        protected override void createCommand()
        {
        }
        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm();
        }
        protected override bool communicate()
        {
            // Refuses at once when the gateway has no assigned locks, firing a message instead of
            // opening any exchange.
            if (_gateway.AssignedLocks < 1)
            {
                this.deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.GlobalCommands_NoLocksAssignedToGateway, _gateway.displayText), true));
                return false;
            }
            var command2 = new LocksSatusCommand(this.initializer);
            if (command2.communicate())
            {
                this.deviceResponseFire(new DeviceMessageEventArgs(Strings.WaitingForStatus, false));
                var command3 = new DeviceConfigTableCommand(this.initializer, _gateway);
                // The five-second pause comes between the status request and the table read, and
                // blocks the calling thread.
                Thread.Sleep(5000);
                // The table read is given 3 and 5 as its retry and wait arguments.
                if (command3.communicate(3, 5))
                {
                    this.networkLocks = command3.networkLocks;
                    return true;
                }
            }
            return false;
        }
    }
}
