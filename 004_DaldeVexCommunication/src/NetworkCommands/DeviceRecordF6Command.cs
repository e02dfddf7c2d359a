/*
 * Checks that the device reached is the expected gateway. It opens its own connection, either a
 * socket bound to a local interface port or a USB bridge, then sends the 4-byte request 0xF6. It
 * compares the MAC address in the 30-byte reply with the gateway's stored one. initialize and
 * communicate replace the base versions, and communicate runs the send-and-read loop itself
 * through initializer.socket.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceRecordF6Command : CommandBaseNetwork
    {
        public Gateway _gateway;
        public DeviceRecordF6Command( Gateway gateway )
            : base( InitializerNetwork.Get( gateway, null, false ) )
        {
            commandName = Strings.Command_RetrieveConfiguration;
            _gateway = gateway;
            this.responseWait = true;            
        }

        protected override void createCommand()
        {
            command = new byte[] { 0, 0, 0, 0xF6 };
            length = 30;
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        }
        
        public override InitializerNetwork initialize()
        {
            try
            {
                // If canCommunicate is false, nothing is set up and the initializer is returned as
                // it was.
                if ( canCommunicate() )
                {
                    if ( !IsUSBComm )
                    {
                        deviceResponseFire( new DeviceMessageEventArgs( string.Format( Strings.CommunicatingWith, initializer.IP ), false ) );
                        initializer.socket = new Socket( AddressFamily.InterNetwork, initializer.socketType, initializer.protocolType );
                        // The local end is bound to the helper's interface address and next port
                        // before connecting to port 30718 on the gateway's IP.
                        initializer.socket.Bind( new IPEndPoint( ProtocolHelper.protocolHelper.interfaceIPAddress, ProtocolHelper.protocolHelper.getNextPort() ) );
                        initializer.socket.Connect( new IPEndPoint( IPAddress.Parse( initializer.IP ), 30718 ) );
                        initializer.initialized = true;
                    }
                    else if ( IsUSBComm )
                    {
                        // The bridge is initialized only when GetBridge succeeds; otherwise
                        // initialized is not touched.
                        if ( ( ( InitializerNetworkUSB ) initializer ).GetBridge() )
                        {
                            deviceResponseFire( new DeviceMessageEventArgs( "Communicating through device - " + initializer.Bridge.SerialNo, false ) );
                            initializer.initialized = InitializeBridge();
                        }
                    }

                }
            }
            catch ( Exception e )
            {
                // Any failure while opening is reported as an event and stored in message instead
                // of being thrown.
                initializer.initialized = false;
                deviceResponseFire( new DeviceMessageEventArgs( e.Message, true ) );
                initializer.message = e.Message; 
            }
            return initializer;
        }
        
        public override bool communicate( InitializerNetwork initializer )
        {
            this.initializer = initializer;
            reset();
            // The frame is rebuilt on each call after reset and sent as is, with no checksum
            // added.
            createCommand();
            this.initializer.socket.Send( command );
            if ( sendWait > 0.0 )
                Thread.Sleep( TimeSpan.FromSeconds( sendWait ) );
            // Reads repeat while readWait reports data. timeout is cleared during each read and
            // set again after it, so it stays set unless processData stops the loop.
            while ( this.initializer.socket.readWait( timeout, this.initializer.cancel, cancelAnytime ) )
            {
                this.initializer.timeout = false;
                // Each pass reads exactly the bytes available at that moment.
                byte[] data = new byte[ this.initializer.socket.Available ];
                this.initializer.socket.Receive( data );
                if ( !processData( data ) )
                    break;
                this.initializer.timeout = true;
            }
            return processResponse();
        }
        

        protected override bool processResponse()
        {
            if ( !base.processResponse() ) return initializer.success;
            if ( response[ 3 ] == 0xF7 )
            {
                // Bytes 24 to 29 hold the MAC. PhysicalAddress.ToString gives uppercase hex
                // without separators, e.g. "001A2B3C4D5E", so MACAddress must be stored in that
                // form to match.
                PhysicalAddress physical = new PhysicalAddress( new byte[] { response[ 24 ], response[ 25 ], response[ 26 ], response[ 27 ], response[ 28 ], response[ 29 ] } );
                if ( physical.ToString().Equals( _gateway.MACAddress ) )
                    return initializer.success;
                else
                    return initializer.success = false;
            }
            else
                return initializer.success = false;
        }
    }
}
