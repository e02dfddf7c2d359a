using DaldeVex.Common;
using DaldeVex.Communication.NetworkCommands;
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.Net.Sockets;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    /// <summary>
    /// Shared state for one gateway session: a socket (TCP tunnel or net-config, UDP discovery) or
    /// the USB bridge. Get picks the kind from the gateway or device.
    /// </summary>
    public abstract class InitializerNetwork : IInitializer, IDisposable
    {
        public const int netConfigPort = 30718;

        public CancellationTokenSource cancel { get; protected set; }

        public bool success { get; set; }
        public bool timeout { get; set; }
        public bool initialized { get; set; }
        public bool busy { get; set; }
        public bool security { get; set; }
        public bool messageReported { get; set; }

        public string message { get; set; }
        public string securityKey { get; set; }
        public string securityMessage { get; set; }

        public string IP { get; set; }
        public int remotePort { get; protected set; }
        public SocketType socketType { get; protected set; }
        public ProtocolType protocolType { get; protected set; }
        public Socket socket { get; set; }

        public UBridge Bridge { get; set; }

        public bool IsExpanderSupported { get; set; }
        public bool IsNetConfig { get; set; }
        public bool IsUSBInit { get; set; }

        protected InitializerNetwork(string ip, string securityKey, CancellationTokenSource cancel)
            : this(securityKey, cancel)
        {
            IP = ip;
        }

        protected InitializerNetwork(string securityKey, CancellationTokenSource cancel)
        {
            this.securityKey = securityKey;
            this.cancel = cancel;
        }

        /// <summary>
        /// The account's code must be set (not empty, not "000000") before a gateway is
        /// addressed.
        /// </summary>
        public bool securityCodeEntered()
        {
            if (string.IsNullOrEmpty(securityKey) || securityKey == "000000")
            {
                securityMessage = Strings.SetSecurityPassword;
                return false;
            }
            return true;
        }

        public void CloseConnection()
        {
            if (socket != null)
            {
                if (socket.Connected)
                    socket.Shutdown(SocketShutdown.Both);
                socket.Close();
                socket = null;
            }
        }

        public virtual void Dispose()
        {
            CloseConnection();
        }

        /// <summary>
        /// A USB gateway, or a LAN gateway hosted on the USB dongle (hosting pending or ready),
        /// goes over the bridge; otherwise TCP to the gateway's LAN address (its WAN address when
        /// it is reached remotely). With isNetConfig, plain TCP to the net-config port.
        /// </summary>
        public static InitializerNetwork Get(Gateway gateway, CancellationTokenSource cancel = null, bool isNetConfig = false)
        {
            if (isNetConfig)
                return Get(gateway, netConfigPort, cancel, true);

            string securityKey = gateway.Account?.SecurityKey;
            bool isExpanderSupported = gateway.IsExpanderSuported ?? false;

            if (gateway.IsUSB || gateway.HostingStatus == USBHostingStatus.Pending || gateway.HostingStatus == USBHostingStatus.Ready)
            {
                return new InitializerNetworkUSB(gateway.IsUSB ? gateway.SerialNo : ApplicationData.applicationData.USBSerial, securityKey, cancel, isExpanderSupported)
                {
                    HostingType = gateway.IsUSB ? USBHostingType.NonHosting : USBHostingType.USBHost
                };
            }

            return new InitializerNetworkTCP(address(gateway), securityKey, gateway.TCPPort > 0 ? gateway.TCPPort : -1, cancel, isExpanderSupported);
        }

        public static InitializerNetwork Get(Gateway gateway, int port, CancellationTokenSource cancel, bool isNetConfig)
        {
            return new InitializerNetworkTCP(address(gateway), gateway.Account?.SecurityKey, port, cancel, gateway.IsExpanderSuported ?? false, isNetConfig);
        }

        /// <summary>
        /// A device just found by a search: over the bridge when it is the USB dongle, otherwise
        /// TCP to the default tunnel port.
        /// </summary>
        public static InitializerNetwork Get(CommunicationDevice device, string securityKey)
        {
            if (device.IsUSB)
                return new InitializerNetworkUSB(device.SerialNo, securityKey) { HostingType = USBHostingType.NonHosting };
            return new InitializerNetworkTCP(device.IPAddress, securityKey);
        }

        /// <summary>
        /// UDP discovery to one address or the broadcast address.
        /// </summary>
        public static InitializerNetwork Get(string address, string securityKey, CancellationTokenSource cancel)
        {
            return new InitializerNetworkUDP(address, securityKey, cancel);
        }

        static string address(Gateway gateway)
        {
            return gateway.OnRemote ? gateway.WANAddress : gateway.IPAddress;
        }
    }
}
