/*
 * Takes a gateway out of test mode. It checks that the gateway can still be found, then sends a
 * 14-byte frame with opcode 0x26. The frame holds the security fields, an RF address, one random
 * byte and a time value, and ends with a checksum. The outcome is reported as a device-response
 * event.
 */
using DaldeVex.Language;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.NetworkCommands
{
    public class ExitGatewayTestModeCommand : ComamndBaseNetworkLock
    {
        /// <summary>
        /// Taken from the constructor's duration argument and sent unchanged in byte 11.
        /// </summary>
        private byte _timeInMinutes;
        /// <summary>
        /// Placed in byte 9; it is 0 unless the caller gives an address.
        /// </summary>
        public byte RFAddress { get; set; }

        public ExitGatewayTestModeCommand(Gateway gateway, byte duration, byte rfAddress = 0) : base(Communicator.InitializerNetwork.Get(gateway), gateway)
        {
            commandName = Strings.TestExit;
            _gateway = gateway;
            _timeInMinutes = duration;
            RFAddress = rfAddress;
        }

        protected override void createCommand()
        {
            // Only an acknowledgement is awaited, because responseWait is false.
            acknowledgeWait = 1;
            this.responseWait = false;
            this.command = new byte[14];
            this.command[0] = 0x26;
            this.setSecurity();
            this.command[9] = RFAddress;
            // Byte 10 is random on each build, so two frames with the same fields still differ.
            this.command[10] = RandomByte.nextByte();
            this.command[11] = _timeInMinutes;
            this.makeCheckSum();
        }
        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm();
        }

        protected override bool communicate()
        {
            var searchCommand = new GatewaySearchCommand(_gateway, null);
            // When verification fails, this returns false silently; the "failed to communicate"
            // event covers only a failed send.
            if (searchCommand.VerifyGateway())
            {
                if (base.communicate())
                {
                    deviceResponseFire(new DeviceMessageEventArgs(String.Format(Strings.Command_ExitTestMode, _gateway.Description, _gateway.IPAddress), true));
                    return true;
                }
                else
                {
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.FailedToCommunicate, true, true));
                    return false;
                }
            }
            return false;
        }
    }
}
