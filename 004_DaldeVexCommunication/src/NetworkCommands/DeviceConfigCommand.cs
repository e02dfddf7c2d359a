/*
 * Holds a shared base for lock-table commands and the command that reads a gateway's
 * configuration. The base keeps the gateway, converts raw signal bytes into an RSSI value, and
 * parses 16-byte lock records from a response into NetworkLock objects. It sets bit 0 of the
 * gateway status when a parsed lock has CommFail set. DeviceConfigCommand sends a 13-byte request
 * and takes the assigned-lock count from the reply, and for an unconfigured imported gateway also
 * the RF channel and sync words.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.NetworkCommands
{
    public abstract class ComamndBaseNetworkLock : CommandBaseNetwork
    {
        protected Gateway _gateway;

        protected ComamndBaseNetworkLock( InitializerNetwork initializer, Gateway gateway )
            : base( initializer )
        {
            _gateway = gateway;
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm( 3000, 3000 );
        }

        /// <summary>
        /// Bytes of 128 and above are read as negative values: e.g. 10 gives 5 - 74 = -69 and then
        /// 105 - 69 = 36; 200 gives -28 - 74 = -102 and then 3; 128 gives -33, which is replaced by
        /// 90.
        /// </summary>
        protected double calculateRSSI( byte response )
        {
            double ret = 0;
            int n = 74;
            if ( response >= 128 ) ret = ( ( response - 256 ) / 2.0 ) - n;
            else if ( response < 128 ) ret = response / 2.0 - n;
            ret = 105 - Math.Abs( ret );
            if ( ret < 0 ) ret = 90;
            return ret;
        }

        /// <summary>
        /// Reads lockLimit records of 16 bytes starting at offset: address at +1, serial at +2..+5,
        /// RSSI at +6, type at +7, status at +8, firmware at +9 and +10, RF address at +11, gateway
        /// RSSI at +15 and assigned flag at +16.
        /// </summary>
        protected IList<NetworkLock> createNetworkLocks( int offset, int lockLimit )
        {
            IList<NetworkLock> locks = new List<NetworkLock>();
            // Bit 0 is cleared first and set again below only if a lock reports a communication
            // failure.
            _gateway.Status = _gateway.Status & 0xFE;
            for ( int i = 0; i < lockLimit; i++ )
            {
                NetworkLock networkLock = new NetworkLock();
                networkLock.AccountID = _gateway.AccountID;
                networkLock.GatewayID = _gateway.GatewayID;
                networkLock.SerialNo = response[ offset + 2 ].ToString( "X" ).PadLeft( 2, '0' ) + response[ offset + 3 ].ToString( "X" ).PadLeft( 2, '0' ) + response[ offset + 4 ].ToString( "X" ).PadLeft( 2, '0' ) + response[ offset + 5 ].ToString( "X" ).PadLeft( 2, '0' );

                // Avoid duplicate serial no
                if ( locks.Any( p => p.SerialNo == networkLock.SerialNo ) )
                {
                    offset += 16;
                    continue;
                }

                // An all-zero serial marks an empty slot and is skipped, but offset still
                // advances.
                if ( networkLock.SerialNo != "00000000" )
                {
                    networkLock.Address = response[ offset + 1 ];
                    // The byte's hex text is parsed as decimal: 0x25 gives 25, while 0x1A fails to
                    // parse and falls back to the raw value 26.
                    int lockType = -1; if ( !int.TryParse( ( response[ offset + 7 ] ).ToString( "X" ), out lockType ) ) lockType = response[ offset + 7 ];
                    networkLock.LockType = lockType;
                    networkLock.Model = DaldeVex.Model.LockModel.MinorModelList.getModelName( networkLock.LockType );
                    networkLock.Assigned = response[ offset + 16];
                    networkLock.setStatus( response[ offset + 8 ] );
                    // Records flagged 0x80 leave the firmware fields unset.
                    if ( networkLock.Assigned != 0x80 )
                    {
                        networkLock.FWMajor = Convert.ToInt32( response[ offset + 9 ] );
                        networkLock.FWMinor = Convert.ToInt32( response[ offset + 10 ] );
                    }
                    networkLock.RFAddress = Convert.ToInt32( response[ offset + 11 ] );
                    if ( !networkLock.CommFail )
                    {
                        networkLock.RSSI = calculateRSSI( response[ offset + 6 ] );
                        networkLock.GWRSSI = calculateRSSI( response[offset + 15] );
                    } else
                        _gateway.Status = _gateway.Status | 1;
                    networkLock.LastUpdate = System.DateTime.Now;
                    locks.Add( networkLock );
                }
                offset += 16;
            }
            return locks;
        }
    }


    public class DeviceConfigCommand : ComamndBaseNetworkLock
    {
        public DeviceConfigCommand( Gateway gateway )
            : this( InitializerNetwork.Get( gateway, null, false ), gateway )
        {
        }

        internal DeviceConfigCommand( InitializerNetwork initializer, Gateway gateway )
            : base( initializer, gateway )
        {
            commandName = Strings.Command_RetrieveConfiguration;
        }

        protected override void createCommand()
        {
            timeout = 15;
            length = 11; //11 recored length
            command = new byte[ 13 ];
            command[ 0 ] = 0x23;
            command[ 9 ] = RandomByte.nextByte();
            command[ 10 ] = RandomByte.nextByte();
            setSecurity();
            makeCheckSum();
        }

        protected override bool processResponse()
        {
            if ( !base.processResponse() ) return initializer.success;

            // Converting the byte to hex text and back yields the byte's own value, e.g. 0x0C
            // gives 12.
            _gateway.AssignedLocks = Convert.ToInt32( response[ 11 ].ToString( "X" ), 16 );
            if ( response != null && response.Length > 18 && response[ 18 ] != 0 )
            {
                if( _gateway.IsImportLockAndAssignGW && _gateway.condition == GatewayCondtions.NotConfigured )
                {
                    _gateway.RFChannel = ( int ) response[ 18 ];
                    _gateway.SyncWordUpper = ( int ) response[ 19 ];
                    _gateway.SyncWordLower = ( int ) response[ 20 ];
                }
            }

            return initializer.success;
        }


    }
}
