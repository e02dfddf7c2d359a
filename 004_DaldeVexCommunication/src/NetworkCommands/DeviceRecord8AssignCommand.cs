/*
 * Writes the gateway's wireless settings as a 130-byte record with header 00 01 00 C8: mode,
 * channel and network type, security bits, SSID, encryption, and key length and type. The reply is
 * accepted only with one of the two expected B8 headers.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceRecord8AssignCommand : CommandBaseNetwork
    {
        Gateway _gateway;
        public DeviceRecord8AssignCommand( InitializerNetwork initializer, Gateway gateway ) : base( initializer )
        {
            commandName = Strings.Command_WriteConfiguration;
            _gateway = gateway;
        }

        protected override void createCommand()
        {
            // The expected reply length is only the 4-byte header that validate checks.
            length = 4;
            command = new byte[ 130 ];
            command[ 0 ] = 0x00; command[ 1 ] = 0x01; command[ 2 ] = 0x00; command[ 3 ] = 0xC8;            
            if ( _gateway.WirelessMode == ( int ) WirelessTypes.G_wireless )
                command[ 4 ] = 0x7E;
            else if( _gateway.WirelessMode == ( int ) WirelessTypes.N_wireless )
                command[ 4 ] = 0x7F;
            // The channel's hex digit and NetworkType are joined and read as hex, e.g. channel 11
            // and type 1 give "B1" = 0xB1; a channel above 15 gives three digits, which overflows
            // a byte.
            command[ 5 ] = Convert.ToByte( _gateway.WiFiChannelNo.ToString( "X" ) + _gateway.NetworkType, 16 );
            // The three pieces, 3 + 3 + 2 characters, are joined and parsed as one 8-bit binary
            // number.
            command[ 6 ] = Convert.ToByte( BinaryExtentions.Binary.N2B( _gateway.Encryption, 3 ) + BinaryExtentions.Binary.N2B( _gateway.Authentication, 3 ) + BinaryExtentions.Binary.N2B( _gateway.SecurityType, 2 ), 2 );
            if ( !string.IsNullOrEmpty( _gateway.SSID ) )
                for ( int i = 0; i < 32; i++ )
                {
                    // At most 32 SSID characters go into bytes 7 to 38, each cast down to one
                    // byte.
                    if ( _gateway.SSID.Length <= i ) break;
                    command[ 7 + i ] = ( byte ) _gateway.SSID[ i ];
                }
            if ( _gateway.SecurityType == ( int ) SecurityTypes.PSK )
                command[ 73 ] = ( byte ) _gateway.Encryption; 
            
            // Hex keys take two characters per byte, so a 10-character hex key reports 5.
            command[ 74 ] = _gateway.Key1 == null ? ( byte ) 0x00 : Convert.ToByte( _gateway.KeyType == ( int ) KeyTypes.Hex ? _gateway.Key1.Length / 2 : _gateway.Key1.Length );
            command[ 75 ] = Convert.ToByte( "0x" + _gateway.KeyType, 16 );
            command[ 76 ] = 0x00;            
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        }

        protected override bool validate( byte[] response )
        {
            if ( !base.validate( response ) ) return false;
            string checkDR8 = BinaryExtentions.Binary.N2H( response[ 0 ], 2 ) + BinaryExtentions.Binary.N2H( response[ 1 ], 2 ) + BinaryExtentions.Binary.N2H( response[ 2 ], 2 ) + BinaryExtentions.Binary.N2H( response[ 3 ], 2 );
            return checkDR8 == "000000B8" || checkDR8 == "000100B8";
        }       
    }
}
