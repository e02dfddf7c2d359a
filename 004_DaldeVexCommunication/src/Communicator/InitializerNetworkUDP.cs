/*
 * Sets a network initializer up for UDP datagrams on the fixed remote port 30718. Callers cannot
 * override that port, and this type does not set the net-config flag.
 */
using System.Net.Sockets;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class InitializerNetworkUDP : InitializerNetwork
    {
        public InitializerNetworkUDP(string ip = null, string securityKey = null, CancellationTokenSource cancel = null, bool isExpanderSupported = false) : base(ip, securityKey, cancel)
        {
            remotePort = 30718;
            socketType = SocketType.Dgram;
            protocolType = ProtocolType.Udp;
            IsExpanderSupported = isExpanderSupported;
        }
    }
}
