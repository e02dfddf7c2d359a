/*
 * Queries a gateway's status with a 13-byte request 0x14 and a 14-byte reply. When the hosting
 * rules allow, it stores status and firmware from reply bytes 11 to 13. It then maps the outcome
 * onto the gateway's condition.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceStatusCommand : CommandBaseNetwork
    {
        Gateway _gateway;

        public DeviceStatusCommand( InitializerNetwork initializer, Gateway gateway, bool silent )
            : base( initializer )
        {            
            commandName = Strings.Command_RetrieveStatus;
            _gateway = gateway;
            this.silent = silent;
        }

        /// <summary>
        /// The optional cancellation source is passed to InitializerNetwork.Get together with the
        /// gateway.
        /// </summary>
        public DeviceStatusCommand( Gateway gateway, System.Threading.CancellationTokenSource cancel = null, bool silent = false )
            : this( InitializerNetwork.Get( gateway, cancel, false ), gateway, silent )
        {
        }
        
        protected override void createCommand()
        {
            timeout = 10;
            command = new byte[ 13 ];
            command[ 0 ] = 0x14;
            command[ 9 ] = RandomByte.nextByte();
            command[ 10 ] = RandomByte.nextByte();
            length = 14;
            setSecurity();
            makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        }
        
        public override bool communicate( InitializerNetwork initializer )
        {
            // Progress counts every attempt, successful or not.
            _gateway.progressValue++;
            if ( base.communicate( initializer ) )
            {
                // A success changes the condition only for a gateway in sync; otherwise the
                // condition is left as it was.
                if ( _gateway.InSync ) _gateway.condition = GatewayCondtions.Success;
                // A LAN initializer has no hosting type and always takes the status.
                if ( _gateway.HostingStatus == USBHostingStatus.Peripheral || ( initializer as InitializerNetworkUSB )?.HostingType != USBHostingType.NonHosting )
                {
                    _gateway.LastUpdate = System.DateTime.Now;
                    // e.g. reply bytes 11 to 13 of 0x05, 0x02, 0x10 give status 5, FWMajor 2 and
                    // FWMinor 16.
                    _gateway.Status = ( int ) response[ 11 ]; _gateway.FWMajor = ( int ) response[ 12 ]; _gateway.FWMinor = ( int ) response[ 13 ];
                }
                return true;
            }
            else if ( initializer.security )
            {
                // A secured initializer takes precedence and its failure means an incorrect key;
                // without security, an in-sync gateway becomes a program error and an out-of-sync
                // one becomes not assigned.
                _gateway.condition = GatewayCondtions.IncorrectKey;                
            }
            else if ( _gateway.InSync ) _gateway.condition = GatewayCondtions.ProgramError;
            else if ( !_gateway.InSync ) _gateway.condition = GatewayCondtions.NotAssigned;
            return false;
        }
    }
}
