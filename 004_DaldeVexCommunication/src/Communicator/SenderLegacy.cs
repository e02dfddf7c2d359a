/*
 * Implements the framed serial protocols that send commands and data blocks to a lock.
 * SenderLegacyBase pushes a list of packets one by one, each expecting ACK. SenderLegacy either
 * wraps one command into a 132-character frame or sends a packet list between a NAK/ACK wait and
 * closing EOTs. SenderPacketLegacy splits data into numbered 128-character blocks and sends a
 * start/end command followed by the blocks. SenderDTM and SenderPacketDTM build a similar frame
 * carrying baud rate, memory bank, flags, lock ID and a six-character security key, and send
 * without the handshake or EOT.
 */
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO.Ports;
using System.Threading;
using DaldeVex.Language;

namespace DaldeVex.Communication.Communicator
{
    public abstract class SenderLegacyBase : ISender
    {
        protected IList<String> _packets;
        /// <summary>
        /// Optional. When set, its message is updated after each acknowledged packet.
        /// </summary>
        protected CommunicationOptionBase _option;

        internal SenderLegacyBase() { }
        internal SenderLegacyBase(IList<String> packets, CommunicationOptionBase option)
        {
            _option = option;
            _packets = packets;
        }

        /// <summary>
        /// Each packet is written once and must be answered with ACK after its own length in bytes.
        /// On a miss the method waits up to one second for a NAK, then resends the same packet. A
        /// second miss ends the whole send with false. The miss count resets after every success,
        /// so each packet gets two tries.
        /// </summary>
        public virtual bool send(SerialPort serialPort, CancellationTokenSource cancel, double timeoutSecond = 0.1, int retry = 2, int wait = 150)
        {
            int counter = 0;
            int reties = 0;
            foreach (String packet in _packets)
            {
            sendingPacket:
                if (cancel != null && cancel.IsCancellationRequested)
                {
                    return false;
                }
                if (new Sender(packet).send(serialPort, cancel, SerialPortConstraints.ACK, timeoutSecond, 0, wait))
                {
                    reties = 0;
                    if (_option != null)
                    {
                        // counter counts acknowledged packets, so the message shows progress
                        // against the list's total.
                        _option.message = String.Format(Strings.SendingPacket, ++counter, _packets.Count);
                    }
                }
                else
                {
                    if(cancel != null && cancel.IsCancellationRequested)
                    {
                        return false;
                    }
                    serialPort.statusWait(cancel,1,SerialPortConstraints.NAK);
                    if (reties++ > 0)
                    {
                        return false;
                    }
                    goto sendingPacket;
                }
            }
            return true;
        }
    }

    public class SenderLegacy : SenderLegacyBase
    {
        int? _sleepTime;

        /// <summary>
        /// Frame layout: SOH, 0, FF, the command length, two zeros, the command from index 6, and a
        /// checksum at 131, computed while that slot is still zero. A command longer than 125
        /// characters does not fit and throws.
        /// </summary>
        internal SenderLegacy(char[] command, int? sleepTime = null)
        {
            char[] codedCommand = new char[132];
            codedCommand[0] = (char)CommunicationConstants.SOH;
            codedCommand[1] = (char)0;
            codedCommand[2] = (char)CommunicationConstants.FF;
            codedCommand[3] = (char)command.Length;
            codedCommand[4] = (char)0;
            codedCommand[5] = (char)0;
            int i = 6;
            foreach (char c in command)
            {
                codedCommand[i++] = c;
            }
            codedCommand[131] = CommunicationHelper.getCheckSumSingle(codedCommand);
            _sleepTime = sleepTime;
            _packets = new List<String>();
            _packets.Add(new String(codedCommand));
        }

        public SenderLegacy(IList<String> packets, CommunicationOptionBase option) : base(packets, option) { }

        String generateCommandPacket(char[] command)
        {
            char[] codedCommand = new char[132];
            codedCommand[0] = (char)CommunicationConstants.SOH;
            codedCommand[1] = (char)0;
            codedCommand[2] = (char)CommunicationConstants.FF;
            codedCommand[3] = (char)command.Length;
            codedCommand[4] = (char)0;
            codedCommand[5] = (char)0;
            int i = 6;
            foreach (char c in command)
            {
                codedCommand[i++] = c;
            }
            codedCommand[131] = CommunicationHelper.getCheckSumSingle(codedCommand);
            return new String(codedCommand);
        }

        /// <summary>
        /// Waits up to 15 seconds for a NAK or ACK before sending, consuming any other bytes. EOT
        /// follows whether or not the packets went through, and the optional sleep runs after that.
        /// </summary>
        public override bool send(SerialPort serialPort, CancellationTokenSource cancel = null, double timeoutSecond = 0.1, int retry = 1, int wait = 150)
        {
            if (!serialPort.statusWait(cancel, SerialPortConstraints.NAK, SerialPortConstraints.ACK))
            {
                return false;
            }

            bool success = base.send(serialPort, cancel, timeoutSecond, retry, 150);
            sendEOT(serialPort);

            if (_sleepTime != null)
            {
                System.Threading.Thread.Sleep(_sleepTime.Value);
            }

            return success;
        }

        /// <summary>
        /// The loop runs at most three passes, each writing EOT and waiting 5 seconds for ACK.
        /// retries is checked after every pass and reaches zero after two passes, so true comes
        /// back only when the first two EOTs are both acknowledged.
        /// </summary>
        bool sendEOT(SerialPort serialPort, CancellationTokenSource cancel = null)
        {
            int sent = 0;
            int retries = 2;
            while (sent < 2)
            {
                System.Threading.Thread.Sleep(30);
                if (serialPort.writeSync(new byte[] { CommunicationConstants.EOT }, cancel))
                {
                    if (serialPort.statusWait(cancel, 5, SerialPortConstraints.ACK))
                    {
                        sent++;
                    }
                }

                if (retries-- < 1)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class SenderPacketLegacy : ISender
    {
        protected int _start;
        protected int _end;
        protected String _data;
        protected IList<String> _packets;
        protected CommunicationOptionBase _option;

        protected SenderPacketLegacy(String data, int start, int end)
        {
            _data = data;
            _start = start;
            _end = end;
        }

        public SenderPacketLegacy(String data, int start, int end, CommunicationOptionBase option) : this(data, start, end)
        {
            _option = option;
        }

        /// <summary>
        /// Pads the data with FF to a whole number of 128-character blocks: 300 characters become
        /// 384, that is three blocks. Block numbers start at 1, block n starts at character
        /// (n-1)*128, and end must not exceed the padded block count or ToCharArray throws. Each
        /// packet is SOH, the block number, its XOR with FF, 128 data characters and a checksum,
        /// 132 characters in all.
        /// </summary>
        protected void createPackets(int start, int end, int packetSize = 128)
        {
            _packets = new List<String>();

            if (_data.Length % packetSize > 0)
            {
                _data = _data.PadRight(((_data.Length / packetSize) + 1) * 128, CommunicationConstants.FF);
            }

            while (start <= end)
            {
                char[] buffer = _data.ToCharArray((start - 1) * packetSize, packetSize);
                _packets.Add(
                    String.Concat(new String(new char[] { CommunicationConstants.SOH, (char)start, (char)(start ^ CommunicationConstants.FF) }),
                    new String(buffer), CommunicationHelper.getCheckSumSingle(buffer)));
                start++;
            }
        }

        /// <summary>
        /// Sends the three-character STX/start/end command as its own frame, then the blocks.
        /// Because retry-- &lt; 1 ends the loop, there are retry + 1 rounds (three by default), one
        /// second apart, all reusing the packets built above.
        /// </summary>
        public virtual bool send(SerialPort serialPort, CancellationTokenSource cancel, double timeoutSecond = 2, int retry = 2, int wait = 150)
        {
            createPackets(_start, _end);

        restart: if (new SenderLegacy(new char[] { CommunicationConstants.STX, (char)_start, (char)_end }).send(serialPort, cancel, timeoutSecond, retry, 150))
            {
                if (new SenderLegacy(_packets, _option).send(serialPort, cancel, timeoutSecond, 2, 150))
                {
                    return true;
                }
            }
            if ((cancel != null && cancel.IsCancellationRequested) || retry-- < 1)
            {
                return false;
            }
            Thread.Sleep(TimeSpan.FromSeconds(1));
            goto restart;
        }
    }

    public class SenderDTM : SenderLegacyBase
    {
        public String command
        {
            get
            {
                return _packets[0];
            }
        }

        internal SenderDTM(String securityKey, char[] command, CommunicationOptionBase option, int baudRate = 0)
        {
            _option = option;
            createCommand(securityKey, command, baudRate);
        }

        /// <summary>
        /// Command bytes are action, start, end, the function byte, a flag byte and two lock ID
        /// bytes. The flag byte is the function value, ORed with 16 when lockClock is set, with
        /// dataRetentionTime when it is positive and with the function's OR value when that is
        /// positive.
        /// </summary>
        internal SenderDTM(String securityKey, int baudRate,int lockID, int memoryBank, int action, int start, int end, DTMFunction dtmCommand, int dataRetentionTime, bool lockClock)
        {
            char[] command = new char[7];
            command[0] = (char)action;
            command[1] = (char)start;
            command[2] = (char)end;
            command[3] = (char)dtmCommand.dtmByte;
            int dtmF = dtmCommand.value;
            if (lockClock)
            {
                dtmF |= 16;
            }
            if (dataRetentionTime > 0)
            {
                dtmF |= dataRetentionTime;
            }
            if (dtmCommand.OR > 0)
            {
                dtmF |= dtmCommand.OR;
            }
            command[4] = (char)dtmF;
            // Reads the four decimal digits in pairs as hex, so lock 1234 gives bytes 0x12 and
            // 0x34. Only the first four characters are used.
            String lockString = lockID.ToString().PadLeft(4, '0');
            command[5] = (char)Convert.ToByte(lockString.Substring(0, 2), 16);
            command[6] = (char)Convert.ToByte(lockString.Substring(2, 2), 16);
            createCommand(securityKey, command, baudRate, memoryBank);
        }

        /// <summary>
        /// Unlike SenderLegacy, slot 3 stays zero and slots 4 and 5 carry the baud rate and memory
        /// bank. The command fills from index 6, and the six security key characters are written at
        /// 13 to 18 afterwards, overwriting any longer command there. The key needs at least six
        /// characters. _packets is replaced with this one frame.
        /// </summary>
        String createCommand(String securityKey, char[] command, int baudRate = 0, int memoryBank = 0)
        {
            char[] codedCommand = new char[132];
            codedCommand[0] = (char)CommunicationConstants.SOH;
            codedCommand[1] = (char)0;
            codedCommand[2] = (char)CommunicationConstants.FF;
            codedCommand[3] = (char)0;
            codedCommand[4] = (char)baudRate;
            codedCommand[5] = (char)memoryBank;
            int i = 6;
            foreach (char c in command)
            {
                codedCommand[i++] = c;
            }
            codedCommand[13] = securityKey[0];
            codedCommand[14] = securityKey[1];
            codedCommand[15] = securityKey[2];
            codedCommand[16] = securityKey[3];
            codedCommand[17] = securityKey[4];
            codedCommand[18] = securityKey[5];
            codedCommand[131] = CommunicationHelper.getCheckSumSingle(codedCommand);
            _packets = new List<String>();
            _packets.Add(new String(codedCommand));
            return new String(codedCommand);
        }

        public SenderDTM(IList<String> packets, CommunicationOptionBase option) : base(packets, option) { }

        /// <summary>
        /// Sends only the command frame and expects the given status byte after it, using Sender's
        /// nested retries.
        /// </summary>
        public bool send(SerialPort serialPort, CancellationTokenSource cancel, SerialPortConstraints status, double timeoutSecond = 5, int retry = 2, int wait = 0)
        {
            return new Sender(command).send(serialPort, cancel, status, timeoutSecond, retry, wait);
        }
    }

    public class SenderPacketDTM : SenderPacketLegacy
    {
        SenderDTM _command;
        public SenderPacketDTM(String data, String securityKey, int lockID, int memoryBank, int start, int end, int baudRate, DTMFunction dtmCommand, int dataRetentionTime, bool lockClock,
            CommunicationOptionBase option) : base(data, start, end, option)
        {
            _command = new SenderDTM(securityKey, baudRate, lockID, memoryBank, 2, start, end, dtmCommand, dataRetentionTime, lockClock);
        }

        public SenderPacketDTM(SenderDTM command, String data, int start, int end, CommunicationOptionBase option) : base(data, start, end, option)
        {
            _option = option;
            _command = command;
        }

        /// <summary>
        /// Unlike SenderPacketLegacy, there is no NAK/ACK wait and no EOT. The command frame and
        /// then the blocks each go through the inherited per-packet ACK loop. With the default
        /// retry of 0 there is a single round.
        /// </summary>
        public override bool send(SerialPort serialPort, CancellationTokenSource cancel, double timeoutSecond = 5, int retry = 0, int wait = 0)
        {
            createPackets(_start, _end);

        restart: if (_command.send(serialPort, cancel, timeoutSecond, 1, wait))
            {
                if (new SenderDTM(_packets,_option).send(serialPort, cancel, timeoutSecond, 1, wait))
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
