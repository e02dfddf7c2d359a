/*
 * Builds the frame that writes a gateway's lock configuration table with no lock slots, carrying
 * the gateway's RF channel and sync words; subclasses reuse makeDefaultCommand and the shared
 * _gateway field to fill in their own table bytes.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceAssignCommand : CommandBaseNetwork
    {
        protected Gateway _gateway;

        public DeviceAssignCommand( Gateway gateway )
            : base( InitializerNetwork.Get( gateway, null, false ) )
        {
            commandName = Strings.Command_AssignLock;
            _gateway = gateway;
        }
        
        protected override void createCommand()
        {
            makeDefaultCommand( _gateway );

            command[ 26 ] = ( byte ) 0x00; // No lock slots configured

            // The checksum is made last so it covers every byte set above, including the zero slot
            // count.
            makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        }

        /// <summary>
        /// Lays out the 1037-byte frame header; subclasses call it before adding their own table
        /// bytes.
        /// </summary>
        protected void makeDefaultCommand( Gateway gateway )
        {
            command = new byte[ 1037 ];

            // Set security options
            setSecurity();
            // setSecurity must run first, because its bytes 3 to 8 are copied here into bytes 11
            // to 16.
            command[ 11 ] = command[ 3 ];
            command[ 12 ] = command[ 4 ];
            command[ 13 ] = command[ 5 ];
            command[ 14 ] = command[ 6 ];
            command[ 15 ] = command[ 7 ];
            command[ 16 ] = command[ 8 ];

            command[ 0 ] = 0x13;
            command[ 9 ] = RandomByte.nextByte();
            command[ 10 ] = RandomByte.nextByte();
            command[ 17 ] = ( byte ) gateway.RFChannel;
            command[ 18 ] = ( byte ) gateway.SyncWordUpper;
            command[ 19 ] = ( byte ) gateway.SyncWordLower;
            command[ 20 ] = ( byte ) ( 'O' );
            command[ 21 ] = ( byte ) ( 'C' );
            command[ 22 ] = ( byte ) ( 'R' );
            command[ 23 ] = command[ 24 ] = command[ 25 ] = 0x00; 
        }
    }
}
