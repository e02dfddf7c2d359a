using DaldeVex.Model;

namespace DaldeVex.Communication.NetworkCommands
{
    /// <summary>
    /// Values of NetworkDetail.Status during a wireless run, on the scale that the detail's
    /// display reads (WirelessStatus).
    /// </summary>
    public static class NetworkDetailStatus
    {
        public const int NotSelected = (int)WirelessStatus.notLinked;
        public const int Lost = (int)WirelessStatus.gatewayNotReachable;
        public const int Success = (int)WirelessStatus.communicationCompleted;
        public const int Fail = (int)WirelessStatus.communicationFailed;
        public const int Communicating = (int)WirelessStatus.waitingForCommunication;
        public const int Cancelled = (int)WirelessStatus.executionCanceled;
    }
}
