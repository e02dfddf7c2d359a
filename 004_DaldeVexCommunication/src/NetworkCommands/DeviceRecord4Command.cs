/*
 * Sends the 4-byte request 0xE4 and accepts the 130-byte reply only when byte 3 is 0xD4 and one of
 * two fixed signatures matches; no data is stored.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceRecord4Command : CommandBaseNetwork
    {
        public DeviceRecord4Command( InitializerNetwork initializer )
            : base( initializer )
        {
            commandName = Strings.Command_RetrieveConfiguration;
        }
        
        protected override void createCommand()
        {
            command = new byte[] { 0, 0, 0, 0xE4 };
            length = 130;
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        }

        protected override bool processResponse()
        {
            if ( !base.processResponse() ) return initializer.success;
            if ( response[ 3 ] == 0xD4)
            {
                string test = string.Empty;
                // The whole reply becomes uppercase hex text, two characters per byte.
                foreach ( byte b in response )
                    test += b.ToString( "X" ).PadLeft( 2, '0' );

                // The character index is twice the byte index, so 8..15 covers bytes 4 to 7 and
                // 252..259 covers bytes 126 to 129.
                if ( test.Substring( 8, 8 ) == "00000101" || test.Substring( 252, 8 ) == "414C4F43" )
                    return initializer.success; 
                else
                    return initializer.success = false; 
            }
            else
                return initializer.success = false;
        }
    }
}
