/*
 * Sends a packet over a serial port and reports success; the timeout is in seconds.
 */
using System.IO.Ports;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public interface ISender
    {
        bool send(SerialPort serialPort, CancellationTokenSource cancel, double timeoutSecond = 5, int retry = 2, int wait = 0);
    }
}
