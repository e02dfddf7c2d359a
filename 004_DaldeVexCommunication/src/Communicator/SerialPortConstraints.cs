/*
 * Serial control byte values; SOH, EOT, ACK and NAK use their ASCII codes.
 */
namespace DaldeVex.Communication.Communicator
{
    public enum SerialPortConstraints
    {
        SOH = 0x01, EOT = 0x04, ACK = 0x06, NAK = 0x15, LOCKMODE = 0x36, DTM3ID = 0x33
    }
}
