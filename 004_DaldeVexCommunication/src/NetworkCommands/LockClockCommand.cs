/*
 * Builds and sends a 22-byte network command that sets a lock's clock from the PC's local time.
 * createCommand writes the opcode, two random bytes, the lock address and the date and time
 * fields, then calls setSecurity and makeCheckSum. communicate first verifies the gateway when one
 * is known, reports progress, and leaves the exchange itself to the base class.
 */
using System;
using DaldeVex.Communication.Communicator;
using DaldeVex.Common;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.NetworkCommands
{
    public class LockClockCommand : CommandBaseNetwork
    {
        Gateway _gateway;
        int _address;

        /// <summary>
        /// Chains to the initializer overload, then stores the gateway so communicate can verify
        /// it. The initializer-only overload leaves _gateway null, which skips the check.
        /// </summary>
        public LockClockCommand(Gateway gateway, int address) : this(InitializerNetwork.Get(gateway), address)
        {
            this._gateway = gateway;
            this._address = address;
        }

        public LockClockCommand(InitializerNetwork initializer, int address)
            : base(initializer)
        {
            commandName = Strings.Command_SetClock;
            this._address = address;
        }

        public LockClockCommand(InitializerNetwork initializer, Gateway gateway, int address)
            : base(initializer)
        {
            commandName = Strings.Command_SetClock;
            this._gateway = gateway;
            this._address = address;
        }

        protected override void createCommand()
        {
            // The command waits for one acknowledgement and no response.
            this.acknowledgeWait = 1;
            this.responseWait = false;

            command = new Byte[22];
            command[0] = (Byte)NetworkLockCommands.SetClock;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();
            command[11] = (Byte)_address;

            command[12] = (Byte)DateTime.Now.Month;
            command[13] = (Byte)DateTime.Now.Day;
            // The year takes two bytes: year Y gives Y mod 100 here, from the two-digit format,
            // and Y / 100 at byte 19.
            command[14] = Convert.ToByte(DateTime.Now.ToString("yy"));
            command[15] = (Byte)DateTime.Now.Hour;
            command[16] = (Byte)DateTime.Now.Minute;
            command[17] = (Byte)DateTime.Now.Second;
            // The weekday is mapped through CommonExtentions.weekday instead of being cast
            // straight from DayOfWeek.
            command[18] = (Byte)CommonExtentions.weekday(DateTime.Now.DayOfWeek);		//day of week
            command[19] = Convert.ToByte((DateTime.Now.Year) / 100);

            setSecurity();
            makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }

        protected override bool communicate()
        {
            // A gateway that fails verification is reported by description and IP, and nothing is
            // sent.
            if (_gateway != null && !new GatewaySearchCommand(_gateway).VerifyGateway())
            {
                this.deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.GatewayNotReachableFormat, _gateway.Description, _gateway.IPAddress), true));
                return false;
            }

            this.deviceResponseFire(new DeviceMessageEventArgs(Strings.SendingDateTime));
            if (base.communicate())
            {
                // Without a gateway the ?. operators pass null for the description and address in
                // the completion message.
                this.deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.DateTimeSetCompleted, _gateway?.Description, _gateway?.IPAddress), true));
                return true;
            }
            return false;
        }
    }
}
