/*
 * Writes the gateway key as a 130-byte record with header 00 01 00 C9 and sends it twice. The
 * second pass runs only after the first succeeds and leaves byte 1 zero. The key goes in as ASCII
 * characters or as hex pairs, at most 64 bytes from byte 11 on.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceRecord9AssignCommand : CommandBaseNetwork
    {
        Gateway _gateway;
        /// <summary>
        /// Set before the second pass and never cleared, so later calls on the same instance leave
        /// byte 1 zero on both passes.
        /// </summary>
        bool isResend;
        public DeviceRecord9AssignCommand( InitializerNetwork initializer, Gateway gateway ) : base( initializer )
        {
            commandName = Strings.Command_WriteConfiguration;
            _gateway = gateway;
        }

        protected override void createCommand()
        {
            length = 4;
            command = new byte[ 130 ];

            command[ 0 ] = 0x00;

            if( !isResend  )
                command[ 1 ] = 0x01;
            
            command[ 2 ] = 0x00; command[ 3 ] = 0xC9;

            if ( !string.IsNullOrEmpty( _gateway.Key1 ) )
            {
                int value, end;
                end = _gateway.Key1.Length;
                // Hex keys give one byte per two characters, so an odd trailing character is
                // ignored.
                if ( _gateway.KeyType == ( int ) KeyTypes.Hex )
                    end /= 2;
                // For i from 7 to 70, key byte i - 7 goes to command[i + 4], i.e. bytes 11 to 74,
                // for at most end bytes.
                for ( int i = 7; i <= 70; i++ )
                    if ( i - 6 <= end )
                    {
                        if ( _gateway.KeyType == ( int ) KeyTypes.Ascii )
                            command[ i + 4 ] = ( byte ) _gateway.Key1[ i - 7 ];
                        else // for hex
                        {
                            string j = _gateway.Key1.Substring( ( i - 7 ) * 2, 2 ).ToUpper();
                            value = j[ 1 ];
                            // Letters map from 'A' = 65 to 10 and digits from '0' = 48 to 0; e.g.
                            // "3F" gives 3 * 16 + 15 = 0x3F.
                            value = value >= 65 ? value - 55 : value - 48;
                            command[ i + 4 ] = ( byte ) value;
                            value = j[ 0 ];
                            value = value >= 65 ? value - 55 : value - 48;
                            command[ i + 4 ] += ( byte ) ( value * 16 );
                        }
                    }
            }

        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        } 

        public override bool communicate( InitializerNetwork initializer )
        {
            if ( base.communicate( initializer ) )
            {
                isResend = true;
                return base.communicate( initializer );
            }
            return false;
        }

        protected override bool validate( byte[] response )
        {
            if ( !base.validate( response ) ) return false;
            string checkDR9 = BinaryExtentions.Binary.N2H( response[ 0 ], 2 ) + BinaryExtentions.Binary.N2H( response[ 1 ], 2 ) + BinaryExtentions.Binary.N2H( response[ 2 ], 2 ) + BinaryExtentions.Binary.N2H( response[ 3 ], 2 );
            return checkDR9 == "000000B9" || checkDR9 == "000100B9";
        }
    }
}
