/*
 * Reads bytes from a serial port, with an optional buffer size and retry count.
 */
using System.IO.Ports;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public interface IReceiver
    {
        string command { get; }

        byte[] receive(SerialPort serialPort, CancellationTokenSource cancel, int bufferSize = 0, int retry = 2);
    }
}
