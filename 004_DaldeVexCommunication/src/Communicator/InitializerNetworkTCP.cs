/*
 * Sets a network initializer up for TCP over a stream socket, along with the expander and
 * net-config flags.
 */
using System.Net.Sockets;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class InitializerNetworkTCP : InitializerNetwork
    {
        public InitializerNetworkTCP(string ip, string securityKey, int port = -1, CancellationTokenSource cancel = null, bool isExpanderSupported = false, bool isNetConfig = false) : base(ip, securityKey, cancel)
        {
            // Only -1 selects the default port 10001. Any other value, including 0 or a negative
            // number, is used as given.
            remotePort = port == -1 ? 10001 : port;
            socketType = SocketType.Stream;
            protocolType = ProtocolType.Tcp;
            IsExpanderSupported = isExpanderSupported;
            IsNetConfig = isNetConfig;
        }
    }
}
