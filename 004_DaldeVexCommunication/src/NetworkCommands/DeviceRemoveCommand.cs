/*
 * Builds the 1037-byte table write that clears a gateway. It uses the same header layout as the
 * assign command, but the RF channel, sync words and the three bytes after them are zero and there
 * are no lock slots.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceRemoveCommand : CommandBaseNetwork
    {
        protected Gateway _gateway;

        public DeviceRemoveCommand( Gateway gateway )
            : base( InitializerNetwork.Get( gateway, null, false ) )
        {
            commandName = Strings.Command_AssignLock;
            _gateway = gateway;            
        }
        
        protected override void createCommand()
        {
            makeDefaultCommand( _gateway );

            command[ 26 ] = ( byte ) 0x00; // Zero locks to be configured

            // The checksum comes last so it covers the zeroed fields.
            makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        }


        protected void makeDefaultCommand( Gateway gateway )
        {
            command = new byte[ 1037 ];

            // Set security options
            setSecurity();
            // Copies the security bytes 3 to 8 set just above into bytes 11 to 16, so setSecurity
            // must run first.
            command[ 11 ] = command[ 3 ];
            command[ 12 ] = command[ 4 ];
            command[ 13 ] = command[ 5 ];
            command[ 14 ] = command[ 6 ];
            command[ 15 ] = command[ 7 ];
            command[ 16 ] = command[ 8 ];

            command[ 0 ] = 0x13;
            command[ 9 ] = RandomByte.nextByte();
            command[ 10 ] = RandomByte.nextByte();
            // Channel and sync words are zero here, where the assign command sends the gateway's
            // values.
            command[ 17 ] = ( byte ) 0;
            command[ 18 ] = ( byte ) 0;
            command[ 19 ] = ( byte ) 0;

            // Previous settings
            command[ 20 ] = ( byte ) 0;
            command[ 21 ] = ( byte ) 0;
            command[ 22 ] = ( byte ) 0;

            // Delete last signal time
            command[ 23 ] = command[ 24 ] = command[ 25 ] = 0x00;
        }
    }
}
