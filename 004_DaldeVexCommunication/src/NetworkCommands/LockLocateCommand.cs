/*
 * Sends a locate packet carrying a flash duration, with responseWait off. The lock is picked by
 * address and serial number, or, through the gateway-only constructor, given an all-zero serial
 * and address 0. communicate turns the base result into a user message and returns it unchanged.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;

namespace DaldeVex.Communication.NetworkCommands
{
    public class LockLocateCommand : CommandBaseNetwork
    {
        private byte _address;
        private string _serialNo;

        private byte _timeToFlash;
        /// <summary>
        /// Used when no lock profile is at hand: the packet carries serial "00000000" and address 0
        /// instead of a lock's identity.
        /// </summary>
        public LockLocateCommand(Gateway gateway, byte timeToFlash)
            : this(gateway, "00000000", 0, timeToFlash) {
        }
        /// <summary>
        /// Reads the gateway, serial and address from the profile's NetworkLock, which must not be
        /// null. The address is truncated to one byte.
        /// </summary>
        public LockLocateCommand(LockProfile lockProfile, byte timeToFlash)
            : this(lockProfile.NetworkLock.Gateway, lockProfile.NetworkLock.SerialNo, (byte)lockProfile.NetworkLock.Address, timeToFlash) {
        }
        private LockLocateCommand(Gateway gateway, string serialNo, byte address, byte timeToFlash)
            : base(InitializerNetwork.Get(gateway)) {
            commandName = Strings.Command_LocateLock;
            this._serialNo = serialNo;
            this._address = address;
            this._timeToFlash = timeToFlash;
        }
        protected override void createCommand() {
            acknowledgeWait = 1;
            responseWait = false;
            command = new byte[19];
            setSecurity();
            command[0] = 0x1C;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();
            command[11] = _address;
            setSerial(_serialNo);
            // Flash duration as given by the caller, in the byte after the serial.
            command[16] = this._timeToFlash;
            makeCheckSum();
        }
        protected override bool InitializeBridge() {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }
        /// <summary>
        /// Shows a received or failed message and passes the base result through, so callers get
        /// the same bool either way.
        /// </summary>
        public override bool communicate(InitializerNetwork initializer) {
            var val = base.communicate(initializer);
            if (val == true) {
                deviceResponseFire(new DeviceMessageEventArgs(Strings.LocateCommandReceived, true, false, false));
            }
            else {
                deviceResponseFire(new DeviceMessageEventArgs(Strings.FailedToCommunicate, true, true, false));
            }
            return val;
        }
    }

}
