/*
 * Sends a firmware image through a gateway. Depending on IsGatewayFirmware, it uses one of two
 * opcodes and waits for one or two acknowledgements, and it sends only after the gateway has been
 * verified as reachable. On success it posts a message that the firmware was received.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.NetworkCommands
{
    public class UpdateGatewayFirmwareCommand : CommandBaseNetwork
    {
        #region Local Variables

        private Gateway _gateway;
        private byte[] _fileData;

        #endregion

        #region Public Properties

        public bool IsGatewayFirmware { get; set; }
        
        #endregion

        #region Construtors

        public UpdateGatewayFirmwareCommand(Gateway gateway, byte[] fileData, bool _isGatewayFirmware)
            : base(InitializerNetwork.Get(gateway, null))
        {
            this.commandName = Strings.Command_UpdateLockFirmware;
            this._gateway = gateway;
            this._fileData = fileData;

            this.IsGatewayFirmware = _isGatewayFirmware;
        }

        #endregion

        #region Overrides

        protected override void createCommand()
        {
            // Gateway firmware waits for one acknowledgement and the other kind waits for two; no
            // response packet is expected in either case.
            acknowledgeWait = IsGatewayFirmware ? 1 : 2;
            responseWait = false;
                       
            // The data starts at index 11 and leaves two bytes after it. For example, 100 bytes
            // fill indexes 11 to 110 of a 113-byte array.
            this.command = new byte[_fileData.Length + 13];

            base.setSecurity();
            
            this.command[0] = (byte)(IsGatewayFirmware ? 0x1f : 0x9a);
            this.command[9] = RandomByte.nextByte();
            this.command[10] = RandomByte.nextByte();

            int index = 11;
            foreach(byte b in _fileData)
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
            // If the gateway cannot be verified, nothing is sent; VerifyGateway has already posted
            // its own failure messages.
            if (new GatewaySearchCommand(this._gateway).VerifyGateway())
            {
                if (base.communicate())
                {
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.GatewayFirmwareReceived, true, false, false));
                    return true;                                               
                }       
            }
            return false;
        }

        #endregion
    }
}
