/*
 * Writes a new network configuration to a gateway by running three record-assignment commands in a
 * fixed order. All three share one connection, which is opened to the gateway's current settings.
 * It then finds the gateway again at the address it will use from now on. If the gateway moves
 * from a static address to DHCP, it is searched for by MAC address and its IP is updated.
 * Otherwise it is pinged. Success is reported through a device-response event.
 */
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class ConfigurationSendCommand : CommandBaseNetwork
    {
        private Gateway _gateway;
        private Gateway _gatewayOriginal;

        /// <summary>
        /// The connection is built from gatewayOriginal because the new settings are not active on
        /// the device until the three records have been written.
        /// </summary>
        public ConfigurationSendCommand(Gateway gateway, Gateway gatewayOriginal, CancellationTokenSource cancel = null) : base(Communicator.InitializerNetwork.Get(gatewayOriginal, 30718, cancel, true))
        {
            this.commandName = Strings.Command_WriteConfiguration;
            this._gateway = gateway;
            this._gatewayOriginal = gatewayOriginal;
        }
        /// <summary>
        /// Left empty because this command sends nothing itself: the frames are built by the record
        /// commands that communicate creates.
        /// </summary>
        protected override void createCommand()
        {
        }
        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm();
        }
        public override bool communicate(Communicator.InitializerNetwork initializer)
        {
            // Records 0, 8 and 9 are sent in that order on the same initializer, and each is sent
            // only if the one before it succeeded, so a failure leaves any later records unsent.
            var command = new DeviceRecord0AssignCommand(this.initializer, this._gateway);
            bool success = false;
            if (command.communicate())
            {
                var command2 = new DeviceRecord8AssignCommand(this.initializer, this._gateway);
                if (command2.communicate())
                {
                    var command3 = new DeviceRecord9AssignCommand(this.initializer, this._gateway);
                    if (command3.communicate())
                    {
                        success = true;
                    }
                }
            }
            if (success)
            {
                // Only a change from static to DHCP needs a search: the new address is unknown
                // until the device takes a lease, so the gateway is found by MAC and its IPAddress
                // is overwritten when found.
                if (!_gatewayOriginal.UseDHCP && _gateway.UseDHCP)
                {
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.Gateways_RelocatingGateway, true));
                    var searchCommand = new GatewaySearchCommand(_gateway);
                    var gateway = searchCommand.SearchByMac(10);
                    if (gateway != null)
                    {
                        _gateway.IPAddress = gateway.IPAddress;
                    }
                }
                else
                {
                    // In every other case the address is already known from the configuration, so
                    // a ping is enough; its result does not change the return value.
                    PingCommand.Ping(_gateway, false);
                }
                deviceResponseFire(new DeviceMessageEventArgs(Strings.ConfigurationSendingSuccess, true));
                return true;
            }
            return false;
        }
    }
}
