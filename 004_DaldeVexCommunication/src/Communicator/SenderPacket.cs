/*
 * Sends one page of data in two exchanges: a command naming the page, then the data itself, which
 * must be acknowledged.
 */
using System;

using System.IO.Ports;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class SenderPacket : ISender
    {
        String _command;

        public int page { get; protected set; }

        public String data { get; protected set; }

        public String packet
        {
            get
            {
                return _command + data;
            }
        }

        public SenderPacket(char[] data, int page)
        {
            // The command is 5, the page split into high and low bytes, and two zeros, followed by
            // a single checksum. Page 300 gives 1 and 44. The data gets a two-character checksum.
            char[] command = new char[] { (char)5, (char)(page / 256), (char)(page % 256), (char)0, (char)0 };
            this._command = new String(command) + CommunicationHelper.getCheckSumSingle(command);
            this.data = new String(data) + CommunicationHelper.getCheckSumDouble(data);
            this.page = page;
        }

        /// <summary>
        /// The command needs only a reply as long as itself, while the data must be followed by
        /// ACK. retry 1 gives two rounds, one second apart.
        /// </summary>
        public bool send(SerialPort serialPort, CancellationTokenSource cancel, double timeoutSecond = 5, int retry = 1, int wait = 50)
        {
        restart:
            if (new Sender(_command).send(serialPort, cancel, timeoutSecond, 1, wait))
            {
                if (new Sender(data).send(serialPort, cancel, SerialPortConstraints.ACK, timeoutSecond, 1, wait))
                {
                    return true;
                }
            }
            if ((cancel != null && cancel.IsCancellationRequested) || retry-- == 0)
            {
                return false;
            }
            Thread.Sleep(TimeSpan.FromSeconds(1));
            goto restart;
        }
    }
}
