/*
 * Wireless operations; sendProfileReceiveLog, 3, names both actions together.
 */
namespace DaldeVex.Model
{
    /// <summary>
    /// Wireless functions
    /// </summary>
    public enum WirelessFunctions
    {
        none = 0,
        sendProfile,
        receiveLog,
        sendProfileReceiveLog
    }
}
