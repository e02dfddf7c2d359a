namespace DaldeVex.Model
{
    public partial class NetworkDetail
    {
        /// <summary>
        /// Whether the gateway answered the search, on the WirelessStatus scale that Status holds.
        /// </summary>
        public enum NetworkState
        {
            Offline = WirelessStatus.gatewayNotReachable,
            Online = WirelessStatus.gatewayReachable
        }
    }
}
