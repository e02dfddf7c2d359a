/*
 * Sends a 14-byte lock-down network command through a gateway, with the chosen lock command in
 * byte 11 after the opcode and two random bytes. communicate reports success without sending when
 * the gateway has no assigned locks. Otherwise it checks that the gateway answers before letting
 * the base class send, and it reports the outcome.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Common;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.NetworkCommands
{
    public class LockDownCommand : CommandBaseNetwork
    {
        Gateway _gateway;
        NetworkLockCommands _lockCommand;

        public LockDownCommand(Gateway gateway, NetworkLockCommands lockCommand)
            : base(InitializerNetwork.Get(gateway))
        {
            this.commandName = Strings.Command_WirelessEmergency;
            this._gateway = gateway;
            _lockCommand = lockCommand;
        }

        protected override void createCommand()
        {
            // One acknowledgement is awaited and no response.
            this.acknowledgeWait = 1;
            responseWait = false;

            command = new byte[14];
            command[0] = (byte)NetworkLockCommands.LockDown;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();
            command[11] = (byte)_lockCommand;

            setSecurity();
            makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }

        protected override bool communicate()
        {
            // No assigned locks means there is nothing to send, which is treated as success.
            if (_gateway.AssignedLocks == 0)
                return true;

            deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.CommunicatingWith, initializer.IP)));
            if (new GatewaySearchCommand(_gateway).VerifyGateway())
            {
                if (base.communicate())
                {
                    deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.CommandSentSuccessfully, _gateway.Description), true));
                    return true;
                }
            }
            else
            {
                // Only the unreachable-gateway case reports here and sets messageReported; a
                // failed base send returns false with no message.
                deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.FailedToCommunicateWith, initializer.IP)));
                initializer.messageReported = true;
            }

            return false;
        }
    }
}
