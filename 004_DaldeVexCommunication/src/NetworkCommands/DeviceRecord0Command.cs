/*
 * Reads the gateway's IP record by sending the 4-byte request 0xE0. The 124-byte reply, tagged
 * 0xD0 in byte 3, gives DHCP or static addressing, the subnet mask and a host name of up to eight
 * characters.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceRecord0Command : CommandBaseNetwork
    {
        Gateway _gateway;

        public DeviceRecord0Command( InitializerNetwork initializer, Gateway gateway )
            : base( initializer )
        {
            commandName = Strings.Command_RetrieveConfiguration;
            _gateway = gateway;
        }     
        protected override void createCommand()
        {
            command = new byte[] { 0, 0, 0, 0xE0 };
            length = 124;
        }
        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        }
        protected override bool processResponse()
        {
            // A failed base step returns the initializer's success flag unchanged.
            if ( !base.processResponse() ) return initializer.success;
            if ( response[ 3 ] == 0xD0 )
            {
                // Bytes are unsigned, so the sum is zero only when all four address bytes are
                // zero, which is taken as DHCP; the stored IPAddress is then left unchanged.
                if ( response[ 4 ] + response[ 5 ] + response[ 6 ] + response[ 7 ] == 0x00 )
                {
                    _gateway.UseDHCP = true;
                    _gateway.DefaultGatewayAddress = null;
                }
                else
                {
                    _gateway.UseDHCP = false;
                    _gateway.IPAddress = response[ 4 ] + "." + response[ 5 ] + "." + response[ 6 ] + "." + response[ 7 ];
                    _gateway.DefaultGatewayAddress = response[ 16 ] + "." + response[ 17 ] + "." + response[ 18 ] + "." + response[ 19 ];
                }
                _gateway.SubNetMask = ProtocolHelper.protocolHelper.getSubnetMask( response[ 10 ] );
                string hostName = string.Empty;
                // The host name comes from bytes 116 to 123; zero bytes are skipped rather than
                // ending the name.
                for ( int i = 0; i < 8; i++ )
                    if ( response[ 116 + i ] != 0x00 )
                        hostName += ( ( char ) response[ 116 + i ] ).ToString();
                _gateway.DHCPName = hostName.Trim();
                return initializer.success;
            }
            else
                return initializer.success = false;
        }
    }
}
