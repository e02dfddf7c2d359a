/*
 * Reads a gateway's expander table. It sends a 13-byte request with opcode 0x9c, then parses the
 * reply into Expander objects. The reply holds a group-number byte followed by up to seven 12-byte
 * slots. Slots with a blank or duplicate serial number are skipped. The group number is also
 * written back onto the gateway.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.NetworkCommands
{
    public class ExpanderConfigCommand : CommandBaseNetwork
    {
        public IList<Expander> gatewayExpanders { get; set; }
        protected Gateway _gateway;

        /// <summary>
        /// The public constructor opens its own connection. The internal one lets another command
        /// reuse an initializer it already has.
        /// </summary>
        public ExpanderConfigCommand(Gateway gateway) : this(Communicator.InitializerNetwork.Get(gateway), gateway)
        {
        }
        internal ExpanderConfigCommand(Communicator.InitializerNetwork initializer, Gateway gateway) : base(initializer)
        {
            this._gateway = gateway;
            this.commandName = Strings.Command_RetrieveConfiguration;
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm();
        }
        protected override void createCommand()
        {
            // The request waits up to 15 for a reply and sets length to 11. Bytes 9 and 10 are
            // random, and the security fields and checksum are added afterwards.
            this.timeout = 15.0;
            this.length = new int?(11);
            this.command = new byte[13];
            this.command[0] = 0x9c;
            this.command[9] = RandomByte.nextByte();
            this.command[10] = RandomByte.nextByte();
            this.setSecurity();
            this.makeCheckSum();
        }
        protected override bool processResponse()
        {
            if (!base.processResponse())
            {
                return initializer.success;
            }
            gatewayExpanders = new List<Expander>();
            // Parsing starts at byte 11 and reads at most seven slots.
            gatewayExpanders = this.createGatewayExpanders(11, 7);
            return initializer.success;
        }
        /// <summary>
        /// Byte offset holds the group number. Each slot is 12 bytes running from offset+1 to
        /// offset+12: RF address, a four-byte serial, routing, destination, configuration status,
        /// raw RSSI, status, and firmware major and minor. offset moves 12 per slot whether or not
        /// the slot is kept, so parsing stays aligned.
        /// </summary>
        protected IList<Expander> createGatewayExpanders(int offset, int expanderLimit)
        {
            IList<Expander> list = new List<Expander>();
            int groupNumber = Convert.ToInt32(this.response[offset]);
            // Changes the gateway passed in, not just the returned list.
            this._gateway.ExpanderGroupNo = groupNumber;
            for (int i = 0; i < expanderLimit; i++)
            {
                Expander expander = new Expander();
                expander.AccountID = this._gateway.AccountID;
                expander.GatewayID = this._gateway.GatewayID;
                expander.GroupNumber = new int?(groupNumber);
                expander.RFAddress = Convert.ToInt32(this.response[offset + 1]);
                // The label number is the RF address minus 0xD1. For example, address 0xD3 gives
                // "Expander - 2".
                expander.Description = String.Format("{0} - {1}", Strings.Expander, expander.RFAddress - 0xd1);
                // Each of the four serial bytes becomes two hex digits. Bytes 0x0A 0x1B 0x00 0xFF
                // give "0A1B00FF".
                expander.SerialNumber = this.response[offset + 2].ToString("X").PadLeft(2, '0')
                    + this.response[offset + 3].ToString("X").PadLeft(2, '0')
                    + this.response[offset + 4].ToString("X").PadLeft(2, '0')
                    + this.response[offset + 5].ToString("X").PadLeft(2, '0');
                expander.SerialNumber = expander.SerialNumber.ToUpper();
                // A serial of all FF or all 00 marks an empty slot. A serial already in the list
                // is dropped, so only its first slot is kept.
                if (expander.SerialNumber.Contains("FFFFFFFF") || expander.SerialNumber.Contains("00000000") || 
                    list.Any((Expander p) => p.SerialNumber == expander.SerialNumber))
                {
                    offset += 12;
                }
                else
                {
                    expander.ReturnRoutingByte = new int?((int)response[offset + 6]);
                    expander.DestinationByte = new int?((int)response[offset + 7]);
                    expander.ExpanderConfigStatus = new int?((int)response[offset + 8]);
                    expander.RSSI = new int?(CalculateRSSI(Convert.ToInt32(response[offset + 9])));
                    expander.ExpanderStatus = new int?((int)response[offset + 10]);
                    expander.FWMajor = new int?((int)response[offset + 11]);
                    expander.FWMinor = new int?((int)response[offset + 12]);
                    // When bit 0 of the status byte is set, the computed RSSI is replaced with 0.
                    if ((expander.ExpanderStatus & 1) == 1)
                    {
                        expander.RSSI = new int?(0);
                    }
                    list.Add(expander);
                    offset += 12;
                }
            }
            return list;
        }
        /// <summary>
        /// Turns the raw byte into 105 minus its value. For example, a raw 40 gives 65.
        /// </summary>
        private int CalculateRSSI(int rawRSSI)
        {
            int result;
            try
            {
                result = 105 - rawRSSI;
            }
            catch
            {
                result = 0;
            }
            return result;
        }
    }
}
