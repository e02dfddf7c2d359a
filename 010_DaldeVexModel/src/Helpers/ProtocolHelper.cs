using System;
using System.Linq;
using System.Net;
using System.Text;

namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Gateway protocol values: blank addresses, local UDP ports, and the fields of the gateway's
    /// wireless record (record 8), decoded the reverse of how that record is written.
    /// </summary>
    public class ProtocolHelper
    {
        private const int firstPort = 50000;
        private const int lastPort = 50999;
        private int port = firstPort - 1;

        public static ProtocolHelper protocolHelper { get; } = new ProtocolHelper();

        public IPAddress blankIP => IPAddress.Any;

        /// <summary>
        /// The network adapter the gateway commands bind to; null until one is chosen.
        /// </summary>
        public IPAddress interfaceIPAddress { get; set; }

        public static bool IsBlankIP(string ip)
        {
            return string.IsNullOrWhiteSpace(ip) || ip.Trim() == "0.0.0.0";
        }

        public static bool NotBlankIP(string ip)
        {
            return !IsBlankIP(ip);
        }

        /// <summary>
        /// The next local port, 50000 to 50999 in turn.
        /// </summary>
        public int getNextPort()
        {
            lock (this)
            {
                port = port >= lastPort ? firstPort : port + 1;
                return port;
            }
        }

        /// <summary>
        /// Mask "255.255.255.0" as its prefix length (24).
        /// </summary>
        public byte makeSubNet(string mask)
        {
            return (byte)IPAddress.Parse(mask).GetAddressBytes().Sum(b => Convert.ToString(b, 2).Count(c => c == '1'));
        }

        public string getSubnetMask(byte b)
        {
            uint mask = b == 0 ? 0 : uint.MaxValue << (32 - Math.Min((int)b, 32));
            return string.Join(".", new[] { mask >> 24, (mask >> 16) & 255, (mask >> 8) & 255, mask & 255 });
        }

        /// <summary>
        /// Byte 4 as Gateway.WirelessMode: 0x7E (802.11g) gives 1, 0x7F (802.11n) gives 2, as
        /// DeviceRecord8AssignCommand writes them back; anything else is wired (0).
        /// </summary>
        public int getWirelessType(byte b)
        {
            return b == 0x7E ? 1 : b == 0x7F ? 2 : (int)WirelessTypes.wired;
        }

        /// <summary>
        /// Byte 5 holds the channel in its high nibble and the network type in its low nibble.
        /// </summary>
        public int getNetType(byte b)
        {
            return b & 0x0F;
        }

        public int getChannel(int b)
        {
            return (b >> 4) & 0x0F;
        }

        /// <summary>
        /// Byte 6 holds encryption (3 bits), authentication (3 bits) and security type (2 bits),
        /// high bits first.
        /// </summary>
        public int getSecurityType(int b)
        {
            return b & 0x03;
        }

        public AuthenticationTypes getAuthenticationType(int b)
        {
            return (AuthenticationTypes)((b >> 2) & 0x07);
        }

        public EncryptionMethods getEncryptionMethod(int b)
        {
            return (EncryptionMethods)((b >> 5) & 0x07);
        }

        public EncryptionKeyTypes getKeyType(byte b)
        {
            return (EncryptionKeyTypes)b;
        }

        /// <summary>
        /// The SSID in bytes 7 to 38, ended by the first zero byte.
        /// </summary>
        public string getSSID(byte[] r)
        {
            var bytes = r.Skip(7).Take(32).TakeWhile(b => b != 0).ToArray();
            return Encoding.ASCII.GetString(bytes);
        }
    }
}
