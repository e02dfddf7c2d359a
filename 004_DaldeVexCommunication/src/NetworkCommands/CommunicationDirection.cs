using DaldeVex.Model;

namespace DaldeVex.Communication.NetworkCommands
{
    /// <summary>
    /// Values of NetworkDetail.Command: what a wireless run does with the lock (WirelessFunctions).
    /// </summary>
    public static class CommunicationDirection
    {
        public const int None = (int)WirelessFunctions.none;
        public const int Send = (int)WirelessFunctions.sendProfile;
        public const int Receive = (int)WirelessFunctions.receiveLog;
        public const int SendReceive = (int)WirelessFunctions.sendProfileReceiveLog;
    }
}
