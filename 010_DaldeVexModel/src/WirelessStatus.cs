/*
 * Wireless link and communication states with implicit values from notLinked at 0 to
 * executionCanceled at 8, covering linking, gateway reach and the outcome of a communication.
 */
namespace DaldeVex.Model
{
    /// <summary>
    /// Wireless status
    /// </summary>
    public enum WirelessStatus
    {
        notLinked = 0,
        linked,
        gatewayReachable,
        gatewayNotReachable,
        communicationCompleted,
        communicationCompletedWithError,
        communicationFailed,
        waitingForCommunication,
        executionCanceled
    }
}
