/*
 * Sends one fixed string over a serial port and waits for the reply bytes, optionally checking the
 * status byte that arrives after as many bytes as were sent.
 */
using System.IO.Ports;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class Sender : ISender
    {
        string _data;
        public Sender(string data)
        {
            _data = data;
        }

        /// <summary>
        /// Succeeds once at least as many bytes as were sent are waiting in the input buffer. Their
        /// content is not checked.
        /// </summary>
        public bool send(SerialPort serialPort, CancellationTokenSource cancel = null, double timeoutSecond = 5, int retry = 2, int wait = 50)
        {
            return sendData(serialPort, cancel, _data.Length, timeoutSecond, retry, wait);
        }

        /// <summary>
        /// Waits for one byte more than was sent and compares the byte at index _data.Length with
        /// the expected status.
        /// </summary>
        public bool send(SerialPort serialPort, CancellationTokenSource cancel, SerialPortConstraints status, double timeoutSecond = 5, int retry = 2, int wait = 50)
        {
            return send(serialPort, cancel, status, _data.Length + 1, timeoutSecond, retry, wait);
        }

        bool send(SerialPort serialPort, CancellationTokenSource cancel, SerialPortConstraints status, int bufferSize, double timeoutSecond = 5, int retry = 2, int wait = 50)
        {
        // Retries nest. Each outer pass calls sendData, which keeps its own copy of retry, so
        // retry 2 can mean up to 3 × 3 = 9 writes.
        restart: if (sendData(serialPort, cancel, bufferSize, timeoutSecond, retry, wait))
            {
                byte[] ackResponse = serialPort.readSpecific(cancel, bufferSize - 1, 1);
                if (ackResponse[0] == (byte)status)
                {
                    return true;
                }
            }
            if ((cancel != null && cancel.IsCancellationRequested) || retry-- == 0)
            {
                return false;
            }
            Thread.Sleep(50);
            goto restart;
        }

        bool sendData(SerialPort serialPort, CancellationTokenSource cancel, int bufferSize,
            double timeoutSecond = 5, int retry = 2, int wait = 50)
        {
        // Sleeps wait milliseconds before writing and again before polling. writeSync clears the
        // input buffer before it writes, so readWait counts only bytes that arrived after this
        // write.
        restart: System.Threading.Thread.Sleep(wait);
            if (serialPort.writeSync(_data, cancel))
            {
                System.Threading.Thread.Sleep(wait);
                if (serialPort.readWait(bufferSize, cancel, timeoutSecond))
                {
                    return true;
                }
            }

            if ((cancel != null && cancel.IsCancellationRequested) || retry-- == 0)
            {
                return false;
            }
            Thread.Sleep(20);
            goto restart;
        }
    }      
}
