/*
 * Sends an IP table to a gateway as one packet: the caller's bytes are copied after a two-byte
 * random field into a fixed 1100-byte buffer. communicate first checks that the gateway answers a
 * 5-second search and sends nothing if it does not. After a send it always reports a failure, but
 * reports success only when showMessage is set.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.NetworkCommands
{
    public class SendIPTableCommand : CommandBaseNetwork
    {
        private Gateway _gateway;
        private byte[] _ipTableData;
        /// <summary>
        /// Public flag read only by communicate; it controls the success message.
        /// </summary>
        public bool showMessage = false;

        public SendIPTableCommand(Gateway gateway, byte[] data)
            : base(InitializerNetwork.Get(gateway)) {
            commandName = Strings.Command_SendIPTable;
            this._gateway = gateway;
            this._ipTableData = data;
        }
        protected override void createCommand() {
            acknowledgeWait = 1;
            responseWait = false;
            command = new byte[1100];
            setSecurity();
            command[0] = 0x24;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();
            int index = 11;
            // The data must fit in the 1089 bytes from index 11 to 1099. A longer array throws
            // IndexOutOfRangeException, and unused bytes stay zero.
            foreach (var data in _ipTableData) {
                command[index++] = data;
            }
            makeCheckSum();
        }

        protected override bool InitializeBridge() {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }

        protected override bool communicate() {
            if (new GatewaySearchCommand(_gateway, timeoutSecond: 5).VerifyGateway()) {
                var val = base.communicate();
                if (val == true) {
                    if (showMessage) {
                        deviceResponseFire(new DeviceMessageEventArgs(String.Format(Strings.Command_SendIPTableMessage, _gateway.Description, _gateway.IPAddress), true, false, false));
                    }
                }
                else {
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.FailedToCommunicate, true, true, false));
                }
                return val;
            }
            // An unreachable gateway returns false with no message.
            return false;
        }
    }
}
