/*
 * Fills the lock configuration table of the shared frame with one 16-byte slot per lock address 1
 * to 63, sends it, and on success updates the gateway and its locks. makeLockData also recounts
 * how many locks were already flagged assigned. After a successful send, communicate may refresh
 * the gateway's status and firmware, stamps every lock as assigned when no lock or config error is
 * set, and reports the result as an event.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.Linq;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceAssignLockCommand : DeviceAssignCommand
    {
        public DeviceAssignLockCommand( Gateway gateway )
            : base( gateway )
        {
        }

        protected override void createCommand()
        {
            timeout = 30;
            acknowledgeWait = 1;
            length = 13;

            // The default header must be built first, because makeLockData writes into the array
            // it creates and the checksum then covers both.
            makeDefaultCommand( _gateway );

            makeLockData( _gateway );

            makeCheckSum();
        }

        protected void makeLockData( Gateway gateway )
        {
            command[ 26 ] = ( byte ) gateway.NetworkLocks.Count; // Number of locks to be configured

            int offset = 26;
            // Reset so that the loop below counts only locks already flagged 0xAA.
            gateway.AssignedLocks = 0;

            // The slot for address i runs from 26 + (i - 1) * 16 + 1 to +16, so address 63 ends at
            // byte 1034 of the 1037-byte frame; addresses with no lock keep zero bytes.
            for ( int i = 1; i <= 63; i++ )
            {
                // If two locks share an address, only the first is written.
                NetworkLock l = gateway.NetworkLocks.Where( x => x.Address == i ).FirstOrDefault();
                if ( l != null )
                {
                    command[ offset + 1 ] = ( byte ) l.Address;
                    command[ offset + 2 ] = Convert.ToByte( l.SerialNo.Substring( 0, 2 ), 16 );
                    command[ offset + 3 ] = Convert.ToByte( l.SerialNo.Substring( 2, 2 ), 16 );
                    command[ offset + 4 ] = Convert.ToByte( l.SerialNo.Substring( 4, 2 ), 16 );
                    command[ offset + 5 ] = Convert.ToByte( l.SerialNo.Substring( 6, 2 ), 16 );
                    
                    command[ offset + 6 ] = Convert.ToByte( l.RSSI ); // Signal Strength (dB)
                    // Types below 99 are written as their decimal digits read as hex, e.g. type 25
                    // becomes 0x25; this mirrors how createNetworkLocks reads a type back.
                    command[ offset + 7 ] = l.LockType < 99 ? Convert.ToByte( l.LockType.ToString(), 16 ) : Convert.ToByte( l.LockType ); // Lock type;
                    command[ offset + 8 ] = ( byte ) 0; // Bits 0-4 LastSignalTime (0 - Recent, 1 - 31 minutes ago)
                    command[ offset + 9 ] = Convert.ToByte( l.FWMajor ); // Program version
                    command[offset + 10] = ( byte ) l.FWMinor; // Program version minor
                    command[ offset + 11 ] = Convert.ToByte( gateway.IsExpanderSuported == true && l.RFAddress == 0 ? 231 : l.RFAddress ); // Routing address for ALP projects only Default 231
                    command[ offset + 12 ] = ( byte ) 0; // Voltage DIV 64
                    command[ offset + 13 ] = ( byte ) 0; // Amps x10
                    command[ offset + 14 ] = ( byte ) 0; //Error Rate [7:4] & Battery[2:0]
                    command[ offset + 15 ] = ( byte ) 0; // CPU Temperature

                    if ( l.Assigned == 0xAA )
                    {
                        command[ offset + 16 ] = ( byte ) 0xAA; // Flag for Assigned                        
                        gateway.AssignedLocks++;
                    }
                    else
                        command[ offset + 16 ] = ( byte ) 1; // Old locks are tagged different
                }

                offset = offset + 16;
            }

        }

        public override bool communicate( InitializerNetwork initializer )
        {
            if ( base.communicate( initializer ) )
            {
                // Only a USB initializer can host the gateway.
                if ( _gateway.HostingStatus == USBHostingStatus.Peripheral || ( initializer as InitializerNetworkUSB )?.HostingType == USBHostingType.USBHost )
                {
                    // A fresh status query reads the gateway's status and firmware. If the gateway
                    // is not USB or the query fails, bytes 11 to 13 of this command's own response
                    // are used instead.
                    DeviceStatusCommand command = new DeviceStatusCommand( _gateway, null, false );
                    if ( _gateway.IsUSB && command.communicate( initializer ) )
                    {
                        _gateway.LastUpdate = DateTime.Now;
                        _gateway.Status = ( int ) command.response[ 11 ]; _gateway.FWMajor = ( int ) command.response[ 12 ]; _gateway.FWMinor = ( int ) command.response[ 13 ];
                    }
                    else
                    {
                        _gateway.LastUpdate = DateTime.Now;
                        _gateway.Status = ( int ) response[ 11 ]; _gateway.FWMajor = ( int ) response[ 12 ]; _gateway.FWMinor = ( int ) response[ 13 ];
                    }
                }
                // Only when neither flag is set are all locks stamped as assigned (0xAA) and
                // counted, so the next table write flags them as assigned.
                if ( !_gateway.lockCommError && !_gateway.ConfigFail )
                {
                    _gateway.AssignedLocks = _gateway.NetworkLocks.Count;
                    foreach ( NetworkLock n in _gateway.NetworkLocks )
                    {
                        n.LastUpdate = DateTime.Now;
                        n.Assigned = 0xAA ;
                    }
                }
                deviceResponseFire( new DeviceMessageEventArgs( Strings.LockConfigTableWrittenSuccess, true ) );
                return true;
            }
            // On failure the count falls back to the total number of locks, and a secured
            // initializer marks the gateway condition as an incorrect key.
            if ( _gateway.NetworkLocks != null )
                _gateway.AssignedLocks = _gateway.NetworkLocks.Count;
            deviceResponseFire( new DeviceMessageEventArgs( Strings.LockConfigTableWrittenFailed, false ) );
            if ( initializer.security ) _gateway.condition = GatewayCondtions.IncorrectKey;
            return false;
        }
    }
}
