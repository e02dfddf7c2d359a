/*
 * Signature for handlers notified with the arguments of a log packet.
 */
namespace DaldeVex.Communication
{
    public delegate void LogPacketEventHandler(LogPacketEventArgs e);
}
