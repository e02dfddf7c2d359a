/*
 * Requests a range of blocks from a lock over a serial port and collects the reply. The
 * constructor prepares a single SenderDTM request frame. receive sends that frame, checks the
 * first reply packet, then hands off to the inherited validate and receiveAll for the rest,
 * retrying the whole exchange on any failure.
 */
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class ReceiverPacketDTM : ReceiverPacketLagecy
    {

        public override bool valid
        {
            get
            {
                return start <= end;
            }
        }

        public ReceiverPacketDTM(string securityKey, int lockID, int memoryBank, int start, int end, int baudRate, DTMFunction dtmCommand, int dataRetentionTime, bool lockClock, CommunicationOptionBase option) : base(option)
        {
            this.count = end - start;
            this.lockID = lockID;
            this.start = start;
            this.end = end;

            // Uses action 1, where SenderPacketDTM uses 2. Only the encoded frame string is kept.
            this.command = new SenderDTM(securityKey, baudRate, lockID, memoryBank, 1, start, end, dtmCommand, dataRetentionTime, lockClock).command;
        }

        public override byte[] receive(SerialPort serialPort, CancellationTokenSource cancel, int bufferSize = 132, int retry = 5)
        {
            var initialStart = start;
        restart: Thread.Sleep(50);
            if (serialPort.writeSync(command, cancel))
            {
                // The reply must reach 265 bytes within 5 seconds. It holds a 132-byte block, then
                // a status byte at index 132 that must be ACK, then the first 132-byte data packet
                // at indexes 133 to 264.
                if (serialPort.readWait(265, cancel, 5))
                {
                    byte[] b = serialPort.readSpecific(cancel, 0, 265);
                    if (b[132] == CommunicationConstants.ACK)
                    {
                        b = b.Skip(133).Take(132).ToArray();
                        IEnumerable<byte> firstPacket = validate(serialPort, cancel, b);
                        if (firstPacket.Count() > 0)
                        {
                            IEnumerable<byte> fullResponse = receiveAll(serialPort, cancel, firstPacket);
                            if (fullResponse != null && fullResponse.Count() > 0)
                            {
                                return fullResponse.ToArray();
                            }
                        }

                    }
                }
            }
            // With retry 5 the loop makes up to six attempts. start is restored before each new
            // attempt so every attempt asks from the same block.
            if (((cancel != null && cancel.IsCancellationRequested) || retry-- == 0))
            {
                return null;
            }
            Thread.Sleep(100);
            start = initialStart;
            goto restart;
        }
    }
}
