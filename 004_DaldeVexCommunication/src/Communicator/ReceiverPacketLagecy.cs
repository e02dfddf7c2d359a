/*
 * Receives a range of pages from a legacy serial device through an ACK/NAK handshake. receive
 * sends an SOH request naming the start page, end page and lock ID, then a NAK to prompt
 * transmission. receiveAll reads one frame per page. validate checks each frame and advances start
 * when the frame is accepted. checkPage answers frames that arrive out of order. The mutable start
 * and retry properties carry the progress of the transfer between these methods. ackEOT closes the
 * exchange.
 */
using DaldeVex.Common;
using DaldeVex.Language;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class ReceiverPacketLagecy : IReceiver
    {
        public CommunicationOptionBase option { get; protected set; }

        public string command { get; protected set; }

        protected int start { get; set; }

        protected int end { get; set; }

        protected int retry { get; set; }

        /// <summary>
        /// start advances once per accepted page, so end is exclusive.
        /// </summary>
        public virtual bool valid
        {
            get
            {
                return start < end;
            }
        }

        public int lockID { get; protected set; }

        public int count { get; protected set; }

        protected ReceiverPacketLagecy(CommunicationOptionBase option)
        {
            this.option = option;
        }

        /// <summary>
        /// Example: start 4 and end 7 give count 3 and fetch pages 4, 5 and 6.
        /// </summary>
        public ReceiverPacketLagecy(int lockID, int start, int end, CommunicationOptionBase option) : this(option)
        {
            this.start = start;
            this.end = end;
            this.lockID = lockID;
            this.count = end - start;
        }

        public virtual byte[] receive(SerialPort serialPort, CancellationTokenSource cancel, int bufferSize = 132, int retry = 5)
        {
            // If SenderLegacy does not accept the request, nothing is read and null is returned.
            if (new SenderLegacy(new char[] { (char)SerialPortConstraints.SOH, (char)start, (char)end, (char)lockID, (char)0 }, null).send(serialPort, cancel, 0.1, retry, 100))
            {
                // _retry allows three NAK prompts, but only while no page has been accepted. Once
                // start has moved past first, a partial transfer ends in null instead of
                // restarting. If start equals end, an empty array comes back. If start is above
                // end, the equality never holds and the call ends in null.
                var _retry = 2;
                var first = start;

                while (true)
                {
                    Thread.Sleep(30);

                    if (serialPort.writeSync(new byte[] { (byte)SerialPortConstraints.NAK }, cancel, 5d))
                    {
                        var response = receiveAll(serialPort, cancel, new byte[] { });

                        if (start == end && response != null)
                        {
                            return response.ToArray();
                        }
                    }

                    if ((cancel != null && cancel.IsCancellationRequested) || start != first || _retry-- == 0)
                    {
                        return null;
                    }

                    Thread.Sleep(100);
                }
            }
            return null;
        }
        
        protected IEnumerable<byte> receiveAll(SerialPort serialPort, CancellationTokenSource cancel, IEnumerable<byte> response)
        {
            // retry counts consecutive frames that arrive out of order or not at all. It is reset
            // here and again for each accepted page.
            retry = 0;
            // This local counts frames whose page matched start, for the progress message. The
            // count property is the total.
            var count = 0;

            while (valid)
            {
                if (serialPort.readWait(133, cancel, 5d))
                {
                    var r = serialPort.readSpecific(cancel, 1, 132);

                    // Byte 1 of a frame holds its page number.
                    if (r != null && r[1] == start)
                    {
                        // validate yields data only on success. A rejected frame adds nothing and
                        // leaves start in place so the device can resend it.
                        response = response.Concat(validate(serialPort, cancel, r));
                        var message = string.Format(Strings.ReceivingPacket, ++count, this.count);
                        // Status text reaches the option only when an option exists and the
                        // application's communication status flag is off.
                        if (option != null && !ApplicationData.applicationData.IsCommunicationStatus)
                        {
                            option.message = message;
                        }
                    }
                    else if (!checkPage(serialPort, cancel, r[1]))
                    {
                        return null;
                    }   
                }
                else
                {
                    // A timeout is handled as a frame for the current page. checkPage answers it
                    // with a NAK, which asks the device to resend.
                    if (!checkPage(serialPort, cancel, (byte)start))
                    {
                        return null;
                    }
                }
            }

            // The result of the EOT handshake is not checked. The data is returned once every page
            // has arrived.
            ackEOT(serialPort, cancel);
            return response;
        }

        /// <summary>
        /// Returns true at once if no EOT arrives. After the first EOT it ACKs, waits for a second
        /// EOT, and ACKs again before stopping. serialCount caps the loop at three passes, and
        /// false means the second EOT never came.
        /// </summary>
        private bool ackEOT(SerialPort serialPort, CancellationTokenSource cancel = null)
        {
            var count = 0;
            var serialCount = 2;

            if (serialPort.statusWait(cancel, 3d, SerialPortConstraints.EOT))
            {
                count++;
                while (count <= 2)
                {
                    if (serialPort.writeSync(new byte[] { (byte)SerialPortConstraints.ACK }, cancel, 5d))
                    {
                        if (count == 2)
                        {
                            break;
                        }

                        if (serialPort.statusWait(cancel, 3d, SerialPortConstraints.EOT))
                        {
                            count++;
                        }
                    }

                    if (serialCount-- < 1)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private bool checkPage(SerialPort serialPort, CancellationTokenSource cancel, byte page)
        {
            // The third consecutive call fails, which makes receiveAll return null.
            if (retry++ >= 2)
            {
                return false;
            }

            // A page one below start is a repeat of a page already accepted, so it is ACKed again.
            // Anything else gets a NAK. Example: with start 5, page 4 gets an ACK and page 7 gets
            // a NAK.
            if (page + 1 == start)
            {
                return serialPort.writeSync(new byte[] { (byte)SerialPortConstraints.ACK }, cancel, 5d);
            }
            else
            {
                return serialPort.writeSync(new byte[] { (byte)SerialPortConstraints.NAK }, cancel, 5d);
            }
        }

        protected IEnumerable<byte> validate(SerialPort serialPort, CancellationTokenSource cancel, byte[] response)
        {
            if (CommunicationHelper.validateChecksumSingle(response))
            {
                // A page counts as accepted only if the ACK write also succeeds. Only then is
                // retry reset and start advanced.
                if (serialPort.writeSync(new byte[] { (byte)SerialPortConstraints.ACK }, cancel, 5d))
                {
                    retry = 0;
                    start++;
                    // Drops the 3 header bytes and keeps the next 128 bytes as page data.
                    return response.Skip(3).Take(128);
                }
            }
            else
            {
                serialPort.writeSync(new byte[] { (byte)SerialPortConstraints.NAK }, cancel, 5d);
            }

            return new byte[] { };
        }
    }
}
