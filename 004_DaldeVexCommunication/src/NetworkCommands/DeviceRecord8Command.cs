/*
 * Reads the gateway's wireless record by sending the 4-byte request 0xE8. The 130-byte reply,
 * tagged 0xD8 in byte 3, is decoded through ProtocolHelper into mode, network type, channel, SSID,
 * security, authentication, encryption and key type on the gateway. Its byte positions match those
 * written by DeviceRecord8AssignCommand.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceRecord8Command : CommandBaseNetwork
    {
        public Gateway _gateway;

        public DeviceRecord8Command( InitializerNetwork initializer, Gateway gateway )
            : base( initializer )
        {
            commandName = Strings.Command_RetrieveConfiguration;
            _gateway = gateway;
        }
        
        protected override void createCommand()
        {
            command = new byte[] { 0, 0, 0, 0xE8 };
            length = 130;
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        }

        protected override bool processResponse()
        {
            if ( !base.processResponse() ) return initializer.success;
            if ( response[ 3 ] == 0xD8)
            {
                _gateway.WirelessMode = (int) ProtocolHelper.protocolHelper.getWirelessType( response[ 4 ] );
                // Byte 5 carries both the network type and the channel, and byte 6 carries the
                // security, authentication and encryption settings, so each is decoded from the
                // same byte.
                _gateway.NetworkType = ( int ) ProtocolHelper.protocolHelper.getNetType( response[ 5 ] );
                _gateway.WiFiChannelNo = ProtocolHelper.protocolHelper.getChannel( ( int ) response[ 5 ] );
                _gateway.SSID = ProtocolHelper.protocolHelper.getSSID( response );
                _gateway.SecurityType = ( int ) ProtocolHelper.protocolHelper.getSecurityType( ( int ) response[ 6 ] );
                _gateway.Authentication = ( int ) ProtocolHelper.protocolHelper.getAuthenticationType( ( int ) response[ 6 ] );
                _gateway.Encryption = ( int ) ProtocolHelper.protocolHelper.getEncryptionMethod( ( int ) response[ 6 ] );
                // The key itself is not read here, only its type at byte 75.
                _gateway.KeyType = ( int ) ProtocolHelper.protocolHelper.getKeyType( response[ 75 ] );
                return initializer.success;
            } 
            return initializer.success = false;
        }
    }
}
