/*
 * Requests one page from a serial device and returns the reply once its checksum checks out. The
 * constructor builds the request once. receive sends it, waits for the reply and retries on
 * failure.
 */
using DaldeVex.Common;
using System.IO.Ports;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class ReceiverPacket : IReceiver
    {
        public CommunicationOptionBase option { get; protected set; }

        public string command { get; protected set; }

        public ReceiverPacket(int page, CommunicationOptionBase option)
        {
            this.option = option;

            // The frame is an ACK byte, the page number split into high and low bytes, then two
            // zero bytes. Example: page 300 gives 1 and 44.
            command = new string(new char[] { (char)SerialPortConstraints.ACK, (char)(page / 256), (char)(page % 256), (char)0, (char)0 });
            command += CommunicationHelper.getCheckSumSingle(command.ToCharArray()).ToString();
        }

        public byte[] receive(SerialPort serialPort, CancellationTokenSource cancel, int bufferSize = 271, int retry = 2)
        {
            while (true)
            {
                // With retry = 2 there are at most three attempts, 100 ms apart. Cancellation is
                // checked only after a failed attempt. Only a reply whose double checksum
                // validates is returned, and null ends the call otherwise.
                if (serialPort.writeSync(command, cancel) && serialPort.readWait(bufferSize, cancel, 5d))
                {
                    var response = serialPort.readSpecific(cancel, 6, 265);

                    if (CommunicationHelper.validateChecksumDouble(response))
                    {
                        return response;
                    }
                }

                if ((cancel != null && cancel.IsCancellationRequested) || retry-- == 0)
                {
                    return null;
                }

                Thread.Sleep(100);
            }
        }
    }
}
