/*
 * Puts a gateway into test mode for a set duration. It first checks that the gateway can still be
 * found, then sends a 14-byte frame with opcode 0x25. The frame holds the security fields, a
 * target RF address, one random byte and the duration, and ends with a checksum. Success or
 * failure is reported as a device-response event.
 */
using DaldeVex.Language;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.NetworkCommands
{
    public class EnterGatewayTestModeCommand : ComamndBaseNetworkLock
    {
        /// <summary>
        /// Placed unchanged into byte 11 of the frame.
        /// </summary>
        public byte TestDuration;
        /// <summary>
        /// Goes into byte 9; the constructor's default of 0 is used when no lock address is given.
        /// </summary>
        public byte RFAddress { get; set; }

        public EnterGatewayTestModeCommand(Gateway gateway, byte duration, byte rfAddress = 0) : base(Communicator.InitializerNetwork.Get(gateway), gateway)
        {
            commandName = Strings.TestMode;
            _gateway = gateway;
            TestDuration = duration;
            RFAddress = rfAddress;
        }

        protected override void createCommand()
        {
            // Waits only for an acknowledgement: responseWait is false, so no data reply is
            // expected.
            acknowledgeWait = 1;
            this.responseWait = false;
            this.command = new byte[14];
            this.command[0] = 0x25;
            this.setSecurity();
            this.command[9] = RFAddress;
            // Each frame gets a fresh random byte at position 10.
            this.command[10] = RandomByte.nextByte();
            this.command[11] = TestDuration;
            this.makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm();
        }

        protected override bool communicate()
        {
            // If the gateway cannot be verified, this returns false without firing any message;
            // the failure message below is only for a send that failed after verification.
            var searchCommand = new GatewaySearchCommand(_gateway, null);
            if (searchCommand.VerifyGateway())
            {
                if (base.communicate())
                {
                    deviceResponseFire(new DeviceMessageEventArgs(String.Format(Strings.Command_EnterTestMode, _gateway.Description, _gateway.IPAddress), true));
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
