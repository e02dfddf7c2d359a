/*
 * Sends a lock firmware image to one lock through that lock's gateway. The request is addressed by
 * the lock's address and serial, waits for two acknowledgements, and has a 55-second timeout.
 * Sending happens only after the gateway has been verified. The silent flag is lowered only while
 * this command posts its own two progress messages.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;

namespace DaldeVex.Communication.NetworkCommands
{
    public class UpdateLockFirmwareCommand : CommandBaseNetwork
    {
        #region Local Variables

        private Gateway _gateway;
        private NetworkLock _networkLock;
        private byte[] _fileData;

        #endregion

        public UpdateLockFirmwareCommand(NetworkLock networkLock, byte[] fileData)
            : base(InitializerNetwork.Get(networkLock.Gateway, null))
        {
            this.commandName = Strings.Command_UpdateLockFirmware;
            this._gateway = networkLock.Gateway;
            this._networkLock = networkLock;
            this._fileData = fileData;
            silent = true;
        }

        #region Overrides 
        protected override void createCommand()
        {
            acknowledgeWait = 2;
            responseWait = false;
            timeout = 55;

            // The file data starts at index 16, after the lock address and serial fields, and
            // leaves two bytes after it. For example, 200 bytes fill indexes 16 to 215 of a
            // 218-byte array.
            this.command = new byte[_fileData.Length + 18];

            base.setSecurity();
            this.command[0] = 0x20;
            this.command[9] = RandomByte.nextByte();
            this.command[10] = RandomByte.nextByte();
            this.command[11] = (byte)this._networkLock.Address;

            this.setSerial(this._networkLock.SerialNo);

            int index = 16;
            foreach (byte b in _fileData)
            {
                this.command[index++] = b;
            }
            this.makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return this.initializer.Bridge.InitializeForComm(3000, 3000);
        }

        protected override bool communicate()
        {
            var gsc = new GatewaySearchCommand(this._gateway);
            if (gsc.VerifyGateway())
            {
                // silent is lowered just to post "sending" and raised again for base.communicate.
                // It is lowered once more to post the in-progress message. If verification or
                // sending fails, it stays true.
                silent = false;
                this.resposeMessage = Strings.Firmware_SendingLockFirmware;
                deviceResponseFire(new DeviceMessageEventArgs(this));

                silent = true;
                if (base.communicate())
                {
                    silent = false;
                    resposeMessage = Strings.Firmware_FirmwareDownloadInProgress;
                    deviceResponseFire(new DeviceMessageEventArgs(this));
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
