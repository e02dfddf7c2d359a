/*
 * Builds a 76-byte frame that writes the gateway's expander table. The table has seven fixed
 * 9-byte slots, one per RF address 210 to 216, and each is filled from the matching expander or
 * with 0xFF when none is found. It does not call makeDefaultCommand, so the RF channel and sync
 * word bytes are not written.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.Linq;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceAssignExpanderCommand : DeviceAssignCommand
    {
        public DeviceAssignExpanderCommand( Gateway gateway )
            : base( gateway )
        {
        }

        protected override void createCommand()
        {
            command = new byte[ 76 ];

            timeout = 30;
            acknowledgeWait = 1;
            responseWait = false;
            length = 13;

            command[ 0 ] = 0x9D;
            setSecurity();

            command[ 9 ] = RandomByte.nextByte();
            command[ 10 ] = RandomByte.nextByte();

            // Table bytes start at index 11, right after the two random bytes at 9 and 10.
            prepareExpanderTable( _gateway );

            makeCheckSum();
        }

        protected void prepareExpanderTable( Gateway gateway )
        {
            int offset = 10;
            for ( int i = 0; i < 7; i++ )
            {
                // A match must also carry this gateway's ID; SingleOrDefault throws if two such
                // expanders share the same RF address.
                Expander e = gateway.Expanders.SingleOrDefault( x => ( x.RFAddress == i + 210 && x.GatewayID == gateway.GatewayID ) );
                if ( e != null )
                {
                    command[ offset + 1 ] = ( byte ) e.RFAddress;
                    // SerialNumber is read as four two-digit hex pairs, so it needs at least eight
                    // characters; e.g. "0A1B2C3D" gives 0x0A, 0x1B, 0x2C, 0x3D.
                    command[ offset + 2 ] = Convert.ToByte( e.SerialNumber.Substring( 0, 2 ), 16 );
                    command[ offset + 3 ] = Convert.ToByte( e.SerialNumber.Substring( 2, 2 ), 16 );
                    command[ offset + 4 ] = Convert.ToByte( e.SerialNumber.Substring( 4, 2 ), 16 );
                    command[ offset + 5 ] = Convert.ToByte( e.SerialNumber.Substring( 6, 2 ), 16 );
                    command[ offset + 6 ] = Convert.ToByte( e.ReturnRoutingByte );
                    command[ offset + 7 ] = Convert.ToByte( e.DestinationByte );
                    command[ offset + 8 ] = Convert.ToByte( e.ExpanderConfigStatus );
                    command[ offset + 9 ] = Convert.ToByte( e.RSSI );
                }
                else
                {
                    command[ offset + 1 ] = 0xFF;
                    command[ offset + 2 ] = 0xFF;
                    command[ offset + 3 ] = 0xFF;
                    command[ offset + 4 ] = 0xFF;
                    command[ offset + 5 ] = 0xFF;                    
                    command[ offset + 6 ] = 0xFF;
                    command[ offset + 7 ] = 0xFF;
                    command[ offset + 8 ] = 0xFF;
                    command[ offset + 9 ] = 0xFF;
                }
                // Slot i covers offset+1 to offset+9; the last slot (i = 6) starts at offset 64
                // and ends at byte 73.
                offset = offset + 9;
            }          

        }
        
    }
}
