/*
 * Builds and checks the 124-byte configuration record 0 for a gateway. The record holds its TCP
 * port, its static IP, subnet and default gateway, and up to eight characters of a DHCP name. When
 * DHCP is on, the address fields are zeroed. The reply is accepted only if its first four bytes
 * match one of two fixed headers.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Text;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceRecord0AssignCommand : CommandBaseNetwork
    {
        private Gateway _gateway;

        public DeviceRecord0AssignCommand(InitializerNetwork initializer, Gateway gateway) : base(initializer)
        {
            this.commandName = Strings.Command_WriteConfiguration;
            this._gateway = gateway;
        }

        protected override void createCommand()
        {
            // Four is also the number of leading response bytes that validate reads.
            this.length = new int?(4);
            this.command = new byte[124];
            this.command[0] = 0;
            this.command[1] = 1;
            this.command[2] = 0;
            this.command[3] = 253;
            this.command[11] = 255;
            this.command[20] = 76;
            this.command[21] = 8;
            this.command[22] = 2;
            // BitConverter uses host byte order, so on a little-endian host byte 24 takes the low
            // byte. For example, port 10001 (0x2711) gives 0x11 at byte 24 and 0x27 at byte 25.
            this.command[24] = BitConverter.GetBytes(_gateway.TCPPort)[0];
            this.command[25] = BitConverter.GetBytes(_gateway.TCPPort)[1];
            this.command[32] = 196;
            this.command[33] = 128;
            this.command[34] = 3;
            this.command[38] = 51;
            this.command[39] = 2;
            byte[] bytes;
            // A static IP goes into bytes 4–7 only when one is set; with no address those bytes
            // stay at the zero the array was created with.
            if (!_gateway.UseDHCP && !string.IsNullOrEmpty(_gateway.IPAddress))
            {
                bytes = System.Net.IPAddress.Parse(_gateway.IPAddress).GetAddressBytes();
                this.command[4] = bytes[0];
                this.command[5] = bytes[1];
                this.command[6] = bytes[2];
                this.command[7] = bytes[3];
            }
            if (!_gateway.UseDHCP)
            {
                // The subnet mask is packed into the single byte 10 by makeSubNet, unlike the
                // four-byte address fields.
                this.command[10] = ProtocolHelper.protocolHelper.makeSubNet(_gateway.SubNetMask);
            }
            if (!_gateway.UseDHCP && !string.IsNullOrEmpty(_gateway.DefaultGatewayAddress))
            {
                bytes = System.Net.IPAddress.Parse(_gateway.DefaultGatewayAddress).GetAddressBytes();
                this.command[16] = bytes[0];
                this.command[17] = bytes[1];
                this.command[18] = bytes[2];
                this.command[19] = bytes[3];
            }
            // Runs after the static branches so that DHCP always leaves the IP, subnet and
            // default-gateway fields zero.
            if (_gateway.UseDHCP)
            {
                this.command[4] = 0;
                this.command[5] = 0;
                this.command[6] = 0;
                this.command[7] = 0;
                this.command[10] = 0;
                this.command[16] = 0;
                this.command[17] = 0;
                this.command[18] = 0;
                this.command[19] = 0;
            }
            if (!string.IsNullOrEmpty(_gateway.DHCPName))
            {
                // Copies at most eight characters into bytes 116–123 and stops early when the name
                // is shorter. Each char is cast to byte, so only its low eight bits are kept.
                for (int i = 0; i < 8; i++)
                {
                    if (_gateway.DHCPName.Length <= i)
                    {
                        break;
                    }
                    this.command[116 + i] = (byte)_gateway.DHCPName[i];
                }
            }
        }
        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm();
        }

        protected override bool validate(byte[] response)
        {
            if (!base.validate(response))
            {
                return false;
            }
            // The four header bytes are joined into one string, and it must equal one of the two
            // accepted values; anything else fails even when the base check passes.
            string text = response[0].N2H(2) + response[1].N2H(2) + response[2].N2H(2) + response[3].N2H(2);
            return text == "000000FB" || text == "000100FB";
        }
    }
}
