/*
 * Sends a 12-byte packet to a gateway with command byte 0xa9 and an RSSI level in byte 9, with
 * responseWait off, and reports the outcome as a user message.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;

namespace DaldeVex.Communication.NetworkCommands
{
    public class SetExDiscoveryRSSICommand : CommandBaseNetwork
    {
        protected Gateway _gateway;
        private byte rssiLevel = 0;
        public SetExDiscoveryRSSICommand(Gateway gateway, byte _rssiLevel)
            : base(InitializerNetwork.Get(gateway)) {
            commandName = Strings.Command_LocateLock;
            // Stored as given; any byte value from 0 to 255 is sent unchanged.
            rssiLevel = _rssiLevel;
        }
        protected override void createCommand() {
            acknowledgeWait = 1;
            responseWait = false;
            command = new byte[12];
            setSecurity();
            this.command[0] = 0xa9;
            command[9] = rssiLevel;
            makeCheckSum();
        }

        protected override bool InitializeBridge() {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }

        /// <summary>
        /// Raises a received or failed message and returns the base result unchanged.
        /// </summary>
        public override bool communicate(InitializerNetwork initializer) {
            var val = base.communicate(initializer);
            if (val == true) {
                deviceResponseFire(new DeviceMessageEventArgs(Strings.SetExDiscoCommandReceived, true, false, false));
            }
            else {
                deviceResponseFire(new DeviceMessageEventArgs(Strings.FailedToCommunicate, true, true, false));
            }
            return val;
        }
    }
}
