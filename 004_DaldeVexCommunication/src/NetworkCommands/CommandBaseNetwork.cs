/*
 * Runs one request/response exchange with a gateway device, either over a socket or over a USB
 * bridge, and retries it when needed. A subclass builds the bytes in createCommand, and
 * communicate then sends each chunk and feeds every received buffer to processData. processData
 * puts the bytes together into packets, handles acknowledge packets, checks length and checksum,
 * and decides whether to keep reading. Results are kept on the shared InitializerNetwork through
 * its success, timeout, busy and security flags and through resposeMessage. processResponse and
 * checkNext read those flags to choose the outcome and whether another attempt is made.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Common;
using DaldeVex.Encryption;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using static DaldeVex.Communication.Communicator.SocketExtention;

namespace DaldeVex.Communication.NetworkCommands
{
    public abstract class CommandBaseNetwork : DeviceCommandBase
    {
        #region Constructor

        /// <summary>
        /// Defaults: timeout is the value handed to readWait, CheckRxBuffer and Poll; sendWait is
        /// in seconds, because it is passed to TimeSpan.FromSeconds.
        /// </summary>
        protected CommandBaseNetwork()
        {
            timeout = 30;
            sendWait = 0.1;
            cancelAnytime = true;
            EndofLog = true;
        }


        /// <summary>
        /// A null initializer leaves the field unset, so the public communicate(retry, wait)
        /// returns false at once.
        /// </summary>
        protected CommandBaseNetwork(InitializerNetwork initializer)
            : this()
        {
            if (initializer != null)
            {
                this.initializer = initializer;
                IsUSBComm = initializer.IsUSBInit;
            }
        }

        #endregion

        #region Fields
        /// <summary>
        /// While false, processData treats each data packet as one part of a multi-part log and
        /// keeps reading; reset sets it back to true.
        /// </summary>
        public bool EndofLog { get; set; }

        /// <summary>
        /// When set, processData drops the first short reply (five bytes or fewer), or the first
        /// five bytes of a reply that starts with 30 or 21, before normal parsing.
        /// </summary>
        public bool IsEscCommand { get; set; }

        #endregion

        #region Properties

        public string commandName { get; set; }

        public bool cancelAnytime { get; set; }

        protected InitializerNetwork initializer { get; set; }

        /// <summary>
        /// The number of acknowledge packets still expected. Chunks after the first set it to 2, so
        /// the first ack is swallowed and the second one counts.
        /// </summary>
        protected int acknowledgeWait { get; set; }

        /// <summary>
        /// Becomes the return value of processData: true keeps the read loop going, false ends it
        /// after a data packet.
        /// </summary>
        protected bool responseWait { get; set; }

        /// <summary>
        /// True when the next bytes start a packet whose length must still be read from its header.
        /// </summary>
        protected bool newPacket { get; set; }

        /// <summary>
        /// Expected packet size, taken from header bytes 1 and 2 on TCP and USB. It stays 0 on
        /// other socket protocols.
        /// </summary>
        protected int packetLength { get; set; }

        public byte[] response { get; protected set; }

        /// <summary>
        /// Collects the parts of a multi-part log while EndofLog is false.
        /// </summary>
        private byte[] responseBuffer { get; set; }

        public byte[] acknowledge { get; protected set; }

        protected double timeout { get; set; }

        protected double sendWait { get; set; }

        /// <summary>
        /// Optional minimum response length checked by validate; null skips the check.
        /// </summary>
        protected int? length { get; set; }

        /// <summary>
        /// Set only by makeCheckSum (and cleared by reset), so validateChecksum verifies replies
        /// only for commands that built a checksum.
        /// </summary>
        protected bool checksum { get; set; }

        protected byte[] command { get; set; }

        /// <summary>
        /// When a subclass leaves this null, VefiryChunkCommand wraps command as the single chunk.
        /// </summary>
        protected byte[][] commandChunk { get; set; }

        protected bool IsUSBComm { get; set; }

        /// <summary>
        /// Set when a network exchange gets no response; checkNext then stops retrying.
        /// </summary>
        public bool IsResetRequired { get; set; }

        /// <summary>
        /// Time the last chunk finished sending, used by IsBusyResponseReceived.
        /// </summary>
        private DateTime commandSendAt { get; set; }

        #endregion

        #region Abstract Methods

        protected abstract void createCommand();

        protected abstract bool InitializeBridge();

        #endregion

        #region Protected methods

        /// <summary>
        /// Clears per-exchange state before createCommand runs. initializer.timeout starts true and
        /// becomes false only while data is arriving, so an exchange that receives nothing fails in
        /// processResponse.
        /// </summary>
        protected virtual void reset()
        {
            acknowledge = null;
            response = null;
            responseBuffer = null;
            EndofLog = true;
            packetLength = 0;
            checksum = false;
            responseWait = true;
            acknowledgeWait = 0;
            newPacket = true;

            initializer.busy = false;
            initializer.success = true;
            initializer.timeout = true;
            IsResetRequired = false;
            commandChunk = null;
            command = null;
        }

        /// <summary>
        /// Opens the link when canCommunicate passes. For the network, a socket of the configured
        /// type is bound to the adapter address and the next local port from ProtocolHelper, then
        /// connected to IP:remotePort. For USB, the bridge is fetched and the subclass
        /// InitializeBridge decides initialized.
        /// </summary>
        public virtual InitializerNetwork initialize()
        {
            try
            {
                if (canCommunicate())
                {
                    if (!IsUSBComm)
                    {
                        deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.CommunicatingWith, initializer.IP)));

                        initializer.socket = new Socket(AddressFamily.InterNetwork, initializer.socketType, initializer.protocolType);
                        initializer.socket.Bind(new IPEndPoint(ProtocolHelper.protocolHelper.interfaceIPAddress, ProtocolHelper.protocolHelper.getNextPort()));
                        initializer.socket.Connect(new IPEndPoint(IPAddress.Parse(initializer.IP), initializer.remotePort));
                        initializer.initialized = true;
                        Logger.logger.WriteToFile("DataSendReceived", $"Connected To: {initializer.IP}:{initializer.remotePort}");
                    }
                    else if (IsUSBComm && ((InitializerNetworkUSB)initializer).GetBridge())
                    {
                        deviceResponseFire(new DeviceMessageEventArgs("Communicating through device - " + initializer.Bridge.SerialNo));
                        initializer.initialized = InitializeBridge();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are stored as the message, and timeout is cleared so that
                // checkNextMessage does not also report a timeout.
                Logger.logger.WriteToFile("DataSendReceived", "Failed to connected!");
                deviceResponseFire(new DeviceMessageEventArgs(ex.Message));
                initializer.message = resposeMessage = ex.Message;
                initializer.timeout = false;
            }

            return initializer;
        }

        /// <summary>
        /// Each attempt opens a new connection. An attempt counts only if it succeeds and the
        /// device did not report busy. Example with retry = 3: checkNext lowers it to 2 and 1 and
        /// allows retries, then lowers it to 0 and stops, so at most three attempts run.
        /// </summary>
        public virtual bool communicate(int retry = 1, double wait = 1)
        {
            if (initializer == null)
            {
                return false;
            }

            do
            {
                if (communicate() && !initializer.busy)
                {
                    return true;
                }
            } while (checkNext(ref retry, wait));

            return false;
        }

        /// <summary>
        /// The using block disposes the initializer once the exchange finishes, whatever the
        /// result.
        /// </summary>
        protected virtual bool communicate()
        {
            initializer = initialize();
            using (initializer)
            {
                if (initializer.initialized)
                {
                    return this.communicate(initializer);
                }
            }
            return false;
        }

        /// <summary>
        /// Retries over an initializer the caller supplies, without calling initialize between
        /// attempts.
        /// </summary>
        internal virtual bool communicate(InitializerNetwork initializer, int retry, double wait = 1)
        {
            do
            {
                if (communicate(initializer) && !this.initializer.busy)
                {
                    return true;
                }
            } while (checkNext(ref retry, wait));

            return false;
        }

        /// <summary>
        /// Runs one exchange on an already initialized connection: reset, build the command, then
        /// send each chunk and read until processData stops or the wait runs out.
        /// </summary>
        public virtual bool communicate(InitializerNetwork initializer)
        {
            this.initializer = initializer;
            if (this.initializer.cancel !=null && this.initializer.cancel.IsCancellationRequested)
            {
                return false;
            }
            reset();

            deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.ExecutingCommandFormat, "...")));

            Logger.logger.WriteToFile("DataSendReceived", $"Preparing DATA packet for - {this.initializer.IP}");

            createCommand();
            // Must run after createCommand, which fills command or commandChunk.
            VefiryChunkCommand();
            for (int i = 0, len = commandChunk.GetLength(0); i < len; i++)
            {
                // Every chunk after the first gets a new connection and waits for two acknowledge
                // packets.
                if (i > 0)
                {
                    acknowledgeWait = 2;
                    this.initializer.CloseConnection();
                    this.initializer = this.initialize();
                }
                this.response = null;
                this.command = commandChunk[i];
                if (!IsUSBComm)
                {
                    // Unless this is a net-config exchange, the socket must become writable within
                    // the Poll wait or the attempt fails.
                    if (!this.initializer.IsNetConfig && !this.initializer.socket.Poll((int)timeout, SelectMode.SelectWrite))
                    {
                        return this.initializer.success = false;
                    }

                    CypherUnmanaged cypher = null;
                    try
                    {
                        if (this.initializer.protocolType == ProtocolType.Tcp && !this.initializer.IsNetConfig)
                        {
                            // The log copy has bytes 3 to 8 zeroed, the positions setSecurity
                            // fills with the key.
                            Logger.logger.WriteToFile("DataSendReceived", $"{commandName}-TX({this.initializer.IP})", hideSecurity(command));
                            Thread.Sleep((int)CypherUnmanaged.RandomByteGenerator.nextByte());
                            cypher = new CypherUnmanaged();
                            // The cypher IV goes out in clear before any data, and the same cypher
                            // instance later decrypts the replies.
                            this.initializer.socket.Send(cypher.encryptIV);
                            int iLocFrom = 0;
                            int iLocTo = 1400;//max TCP/IP packet allowed 
                            // Sends the command in encrypted slices of at most 1400 bytes.
                            // Example: 3000 bytes go out as 1400, 1400 and 200; the last slice
                            // shortens iLocTo.
                            while (iLocFrom < command.Length)
                            {
                                if (iLocFrom + iLocTo > command.Length) //if only less than 1400  
                                    iLocTo = command.Length - iLocFrom;

                                if (iLocTo > 0)
                                {
                                    byte[] chunk = command.Skip(iLocFrom).Take(iLocTo).ToArray();
                                    this.initializer.socket.Send(cypher.encrypt(chunk));
                                    iLocFrom += chunk.Length;
                                }
                            }
                        }
                        else
                        {
                            this.initializer.socket.Send(command);
                        }

                        if (sendWait > 0)
                        {
                            Thread.Sleep(TimeSpan.FromSeconds(sendWait));
                        }
                        commandSendAt = DateTime.Now;
                        // Expander-capable devices get a wait of at least 25.
                        if (this.initializer.IsExpanderSupported && timeout < 25)
                        {
                            timeout = 25;
                        }
                        // Each buffer that arrives clears timeout while it is handled. The flag is
                        // set back to true only if processData asks for more. The loop can end in
                        // two ways. If it breaks on a finished packet, timeout stays false. If
                        // readWait gives up waiting, timeout ends true.
                        while (this.initializer.socket.readWait(timeout, this.initializer.cancel, cancelAnytime))
                        {
                            this.initializer.timeout = false;

                            // The short pause lets more bytes queue up before Available is read.
                            Thread.Sleep(50);
                            byte[] buffer = new byte[this.initializer.socket.Available];
                            this.initializer.socket.Receive(buffer);

                            if (this.initializer.protocolType == ProtocolType.Tcp && !this.initializer.IsNetConfig)
                            {
                                Thread.Sleep((int)CypherUnmanaged.RandomByteGenerator.nextByte());
                                buffer = cypher.decrypt(buffer);
                            }

                            Logger.logger.WriteToFile("DataSendReceived", $"{commandName}-RX({this.initializer.IP})", buffer);
                            // A net-config reply is not parsed. The first non-empty buffer is the
                            // whole response, and the command's validate judges it.
                            if (buffer.Length > 0 && this.initializer.IsNetConfig)
                            {
                                if (!validate(buffer))
                                {
                                    this.initializer.success = false;
                                }
                                break;
                            }
                            else if(!processData(buffer))
                            {
                                break;   
                            }
                            this.initializer.timeout = true;
                        }
                        // Without any response the retry loop is stopped through IsResetRequired.
                        if (response == null)
                        {
                            Logger.logger.WriteToFile("DataReceived", $"Data Received: " + "No Response");
                            this.IsResetRequired = true;
                        }
                    }
                    finally
                    {
                        cypher?.Dispose();
                    }
                }
                else if (IsUSBComm)
                {
                    uint sendDataCount = 0;
                    bool IsSend = false;
                    // USB sends only when the bridge reports TxReady; otherwise nothing is read
                    // and timeout stays true from reset.
                    if (this.initializer.Bridge.TxReady)
                    {
                        IsSend = this.initializer.Bridge.SendData(command, Convert.ToUInt32(command.Length), ref sendDataCount, null);
                    }

                    if (IsSend)
                    {
                        uint rxBytes;
                        while (this.initializer.Bridge.CheckRxBuffer(out rxBytes, timeout, this.initializer.cancel, cancelAnytime))
                        {
                            this.initializer.timeout = false;
                            byte[] buffer = new byte[rxBytes];
                            uint rxDataCount = 0;
                            if (this.initializer.Bridge.ReceiveData(ref buffer, rxBytes, ref rxDataCount, null))
                            {
                                if (!processData(buffer))
                                {
                                    break;
                                }
                                this.initializer.timeout = true;
                            }
                        }
                    }
                }
            }
            // Runs once after all chunks are done, so the flags left by the last chunk decide the
            // result.
            return processResponse();
        }

        /// <summary>
        /// Works on a copy so the bytes actually sent keep the key.
        /// </summary>
        private static byte[] hideSecurity(byte[] data)
        {
            byte[] copy = data.ToArray();
            for (int i = 3; i <= 8 && i < copy.Length; i++)
            {
                copy[i] = 0;
            }
            return copy;
        }

        private void VefiryChunkCommand()
        {
            if (commandChunk == null && command != null)
            {
                commandChunk = new byte[1][];
                commandChunk[0] = command;
            }
        }

        /// <summary>
        /// An acknowledge packet is one whose first byte is 21.
        /// </summary>
        protected bool isAcknowledge(byte[] response)
        {
            return response != null && response.Length > 0 && response[0] == 21;
        }

        /// <summary>
        /// Adds a received buffer to response and reacts once a whole packet is present. Returns
        /// true to keep reading and false to stop. The header gives the packet size on TCP and USB.
        /// On other socket protocols each buffer is taken as complete.
        /// </summary>
        protected bool processData(byte[] buffer)
        {
            if (IsEscCommand)
            {
                // In escape mode, a buffer of five bytes or fewer is dropped and reading goes on.
                // A longer one that starts with 30 or 21 loses its first five bytes, and the rest
                // is parsed.
                if (buffer != null && buffer.Length <=5)
                {
                    IsEscCommand = false;
                    return true;
                }
                if (buffer != null && buffer.Length > 0)
                {
                    if (buffer[0] == 30 || buffer[0] == 21)
                    {
                        IsEscCommand = false;
                        byte[] remain = buffer.Skip(5).ToArray();
                        response = null;
                        if (remain.Length > 0)
                        {
                            return processData(remain);
                        }
                    }
                }
            }
            response = response == null ? buffer : response.Concat(buffer).ToArray();

            if (newPacket)
            {
                if (initializer.protocolType == ProtocolType.Tcp || IsUSBComm)
                {
                    // With fewer than 3 bytes the length is unknown, so newPacket stays true and
                    // the next buffer tries again.
                    if (!calculatePacketLenth())
                    {
                        return true;
                    }
                }
            }

            if (response.Length >= packetLength || (initializer.protocolType != ProtocolType.Tcp && !IsUSBComm))
            {
                // A 30 reply that arrives more than 15 seconds after sending is dropped as a
                // 5-byte busy notice, and any bytes after it are parsed.
                if (initializer.IsExpanderSupported && IsBusyResponseReceived(response))
                {
                    byte[] remain = response.Skip(5).ToArray();
                    response = null;
                    return remain.Length == 0 || processData(remain);
                }

                if (!checkResponse(response[0]))
                {
                    return false;
                }

                // An ack is trimmed to its declared length and checked. If further acks are
                // expected, they are awaited. Otherwise any bytes after the ack are parsed at once
                // as the next packet.
                if (isAcknowledge(response))
                {
                    newPacket = true;
                    acknowledge = response.Take(packetLength).ToArray();

                    if (!validateChecksum(acknowledge))
                    {
                        return false;
                    }

                    // acknowledgeWait is 0 after reset, so --acknowledgeWait gives -1 and the
                    // first ack counts. With 2 it gives 1, so one more ack is needed.
                    if (--acknowledgeWait > 0)
                    {
                        response = null;
                        return true;
                    }

                    if (responseWait)
                    {
                        buffer = response.Skip(packetLength).ToArray();
                        response = null;
                        if (buffer.Length > 0)
                        {
                            processData(buffer);
                        }
                    }
                }
                else
                {
                    // A data packet normally ends reading, because responseWait becomes false.
                    newPacket = true;
                    responseWait = false;

                    if (packetLength != 0)
                    {
                        response = response.Take(packetLength).ToArray();
                        if (!validate(response))
                        {
                            initializer.success = false;
                        }
                    }

                    // Log parts must have at least 19 bytes. The first part keeps everything but
                    // its last 19 bytes. Later parts also drop their first 16. Example: two
                    // 100-byte parts give 81 and then 65 bytes.
                    if (!EndofLog)
                    {
                        if (response.Length < 19)
                        {
                            initializer.success = false;
                            resposeMessage = Strings.Gateways_InvalidLength;
                            return false;
                        }

                        responseWait = true;

                        if (responseBuffer == null)
                        {
                            responseBuffer = new byte[response.Length - 19];
                            response = response.Take(response.Length - 19).ToArray();
                            response.CopyTo(responseBuffer, 0);
                        }
                        else
                        {
                            responseBuffer = responseBuffer.Concat(response.Skip(16).Take(response.Length - 19 - 16)).ToArray();
                        }
                        response = null;
                    }
                    else if (responseBuffer != null && EndofLog)
                    {
                        responseBuffer = responseBuffer.Concat(response.Skip(16)).ToArray();
                        response = responseBuffer;
                    }
                }
            }
            else
            {
                // Length known but bytes still missing: keep reading without re-reading the
                // header.
                newPacket = false;
                return true;
            }

            return responseWait;
        }

        /// <summary>
        /// Returns true only for a reply starting with 30 that arrives more than 15 seconds after
        /// commandSendAt.
        /// </summary>
        private bool IsBusyResponseReceived(byte[] response)
        {
            if (response != null && response.Length > 0 && response[0] == 30)
            {
                DateTime timeComapre = DateTime.Now;
                if (timeComapre.CompareTo(commandSendAt.AddSeconds(15)) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the packet length from bytes 1 and 2, high byte first. Example: 0x01, 0x2C gives
        /// "012C", which is 300.
        /// </summary>
        protected virtual bool calculatePacketLenth()
        {
            if (response.Length < 3)
            {
                return false;
            }
            packetLength = Convert.ToInt32(response[1].ToString("X").PadLeft(2, '0') + response[2].ToString("X").PadLeft(2, '0'), 16);
            return true;
        }

        /// <summary>
        /// A retry needs all of these: no reset required, retries left after the decrement, no
        /// cancellation, an initialized link and no security error. The wait is spent in three
        /// equal sleeps with progress dots. When it stops, the final message is reported.
        /// </summary>
        private bool checkNext(ref int retry, double wait)
        {
            if (!IsResetRequired && (--retry > 0) && (initializer.cancel == null || !initializer.cancel.IsCancellationRequested) && (initializer.initialized && !initializer.security))
            {
                deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.ExecutingCommandFormat, ".  ")));
                Thread.Sleep(TimeSpan.FromSeconds(wait / 3));
                deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.ExecutingCommandFormat, ".. ")));
                Thread.Sleep(TimeSpan.FromSeconds(wait / 3));
                deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.ExecutingCommandFormat, "...")));
                Thread.Sleep(TimeSpan.FromSeconds(wait / 3));
                return true;
            }
            else
            {
                checkNextMessage();
                return false;
            }
        }

        /// <summary>
        /// Reports once per initializer. The order is cancellation, then security error, then
        /// timeout, then busy. An emergency command clears its flag instead of setting the cancel
        /// message.
        /// </summary>
        private void checkNextMessage()
        {
            if (initializer.messageReported)
            {
                return;
            }

            if (initializer.cancel != null && initializer.cancel.IsCancellationRequested)
            {
                if (!ApplicationData.IsEmergencyCommand)
                {
                    resposeMessage = string.Format(Strings.ExecutingCancelFormat);
                }
                else
                {
                    ApplicationData.IsEmergencyCommand = false;
                }
            }
            else if (initializer.security)
            {
                deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.SecurityErrorFormat, initializer.IP), true, true));
            }
            else if (initializer.timeout)
            {
                resposeMessage = string.Format(Strings.CommandTimeout);
            }
            else if (initializer.busy)
            {
                resposeMessage = string.Format(Strings.DeviceBusy);
            }

            deviceResponseFire(new DeviceMessageEventArgs(this));
            initializer.messageReported = true;
        }

        /// <summary>
        /// Sums bytes 0 to packetLength-3, keeps the low 16 bits, and compares them with the last
        /// two bytes taken high byte first. Example: a 6-byte packet 0x10 0x00 0x06 0x05 0x00 0x1B
        /// passes, because 0x10+0x06+0x05 = 0x1B. The result is also stored in initializer.success.
        /// </summary>
        protected bool validateChecksum(byte[] response)
        {
            if (!checksum)
            {
                return true;
            }
            response = response.Take(packetLength).ToArray();

            if (response == null || response.Count() == 0 || response.Length < packetLength)
            {
                return initializer.success = false;
            }

            int iLocEnd = packetLength - 3;
            int result = 0;

            try
            {
                for (int i = 0; i <= iLocEnd; i++)
                {
                    result = result + response[i];
                }

                // Taking the last four hex digits keeps the sum modulo 65536.
                string cshex = result.ToString("X").PadLeft(4, '0');
                result = Convert.ToInt32(cshex.Substring(cshex.Length - 4), 16);

                long crcCheck = (response[iLocEnd + 1] * 256) + response[iLocEnd + 2];

                initializer.success = crcCheck == result;

                if (!initializer.success)
                {
                    resposeMessage = Strings.BadChecksumReceived;
                }
            }
            catch
            {
                initializer.success = false;
            }

            return initializer.success;
        }

        /// <summary>
        /// Writes the command length into bytes 1 and 2, high byte first. It then writes a 16-bit
        /// running sum of every byte of command into the last two bytes, counting whatever those
        /// last two hold at that moment. It also turns on checksum checking for replies.
        /// </summary>
        protected void makeCheckSum()
        {
            string hex = (command.Length / 65535 < 1) ? command.Length.ToString("X") : (command.Length - 65536).ToString("X");
            hex = hex.PadLeft(4, '0');

            command[1] = Convert.ToByte(hex.Substring(0, 2), 16);
            command[2] = Convert.ToByte(hex.Substring(2, 2), 16);

            long result = 0;

            foreach (byte cmd in command)
            {
                result = (result + cmd) & 0xffff;
            }
            command[command.Length - 2] = (byte)(result >> 8);
            command[command.Length - 1] = (byte)(result & 0xff);

            checksum = true;
        }

        /// <summary>
        /// Stores the response, fails on empty input or one shorter than length, and then applies
        /// validateChecksum. That sets success when checksums are enabled.
        /// </summary>
        protected virtual bool validate(byte[] response)
        {
            this.response = response;

            if (this.response == null || this.response.Length == 0)
            {
                initializer.success = false;
                resposeMessage = Strings.FailedToCommunicate;
                return false;
            }

            initializer.success = (length == null || this.response.Count() >= length);

            if (initializer.success)
            {
                validateChecksum(this.response);
            }
            else
            {
                resposeMessage = Strings.Gateways_InvalidLength;
            }

            return initializer.success;
        }

        protected virtual bool canCommunicate()
        {
            // This unbraced if covers only the adapter check that follows, so USB skips it, while
            // the security-code check applies to both transports.
            if(!IsUSBComm)
            if (!adaperCheck())
            {
                return false;
            }
            if (!initializer.securityCodeEntered())
            {
                resposeMessage = initializer.securityMessage;
                return false;
            }
            return true;
        }

        /// <summary>
        /// A network link needs a local interface address to bind to.
        /// </summary>
        protected bool adaperCheck()
        {
            if (ProtocolHelper.protocolHelper.interfaceIPAddress == null)
            {
                resposeMessage = Strings.SetNetworkAdapter;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies six security-key values into bytes 3 to 8, the range hideSecurity blanks in logs.
        /// </summary>
        protected void setSecurity()
        {
            command[3] = (byte)initializer.securityKey[0];
            command[4] = (byte)initializer.securityKey[1];
            command[5] = (byte)initializer.securityKey[2];
            command[6] = (byte)initializer.securityKey[3];
            command[7] = (byte)initializer.securityKey[4];
            command[8] = (byte)initializer.securityKey[5];
        }

        /// <summary>
        /// Expects at least eight hex digits. Example: "0A1B2C3D" fills bytes 12 to 15 with 0x0A,
        /// 0x1B, 0x2C, 0x3D.
        /// </summary>
        protected void setSerial(string serialNo)
        {
            command[12] = Convert.ToByte(serialNo.Substring(0, 2), 16);
            command[13] = Convert.ToByte(serialNo.Substring(2, 2), 16);
            command[14] = Convert.ToByte(serialNo.Substring(4, 2), 16);
            command[15] = Convert.ToByte(serialNo.Substring(6, 2), 16);
        }

        /// <summary>
        /// A read that ended by running out of time counts as a failure even when earlier packets
        /// validated.
        /// </summary>
        protected virtual bool processResponse()
        {
            if (initializer.timeout)
            {
                initializer.success = false;
            }

            return initializer.success;
        }

        /// <summary>
        /// Maps a packet's first byte to GatewayCommands and sets the progress message. NACK and
        /// security errors fail the exchange. Busy also sets initializer.busy, which makes
        /// communicate retry. A security error sets initializer.security, which stops retries.
        /// Every call fires a device event.
        /// </summary>
        protected bool checkResponse(int data)
        {
            GatewayCommands returnCode = (GatewayCommands)(byte)data;

            if (returnCode == GatewayCommands.gatewayACK)
            {
                if (commandName == Strings.Command_AssignLock)
                {
                    resposeMessage = Strings.AssigningLocks;
                }
                else
                {
                    resposeMessage = IsUSBComm ? Strings.ReceiveAcknowledgeUSB : string.Format(Strings.ReceiveAcknowledgeFormat, initializer.IP);
                }
            }
            else if (returnCode == GatewayCommands.gatewayNACK)
            {
                initializer.success = false;
                if (commandName == Strings.Command_SendProfile)
                {
                    resposeMessage = Strings.CommunicationError;
                }
                else
                {
                    resposeMessage = IsUSBComm ? Strings.RejectedCommandUSB : string.Format(Strings.RejectedCommand, initializer.IP);
                }
            }
            else if (returnCode == GatewayCommands.gatewayBusy)
            {
                initializer.success = false;
                initializer.busy = true;
            }
            else if (returnCode == GatewayCommands.securityCodeError)
            {
                initializer.success = false;
                initializer.security = true;
                resposeMessage = string.Format(Strings.WrongSecurityErrorFormat, initializer.IP);
            }
            else if (returnCode == GatewayCommands.discoverLocks)
            {
                resposeMessage = IsUSBComm ? Strings.ReceivedDiscoveryUSB : string.Format(Strings.ReceivedDiscoveryFormat, initializer.IP);
            }
            else if (returnCode == GatewayCommands.getGatewayConfigTable ||
                     returnCode == GatewayCommands.retrieveStatusTable)
            {
                resposeMessage = IsUSBComm ? Strings.ReceivedConfigurationTableUSB : string.Format(Strings.ReceivedConfigurationTableFormat, initializer.IP);
            }
            else if (returnCode == GatewayCommands.getGWStatus)
            {
                resposeMessage = IsUSBComm ? Strings.ReceivedGatewayStatusUSB : string.Format(Strings.ReceivedGatewayStatus, initializer.IP);
            }
            else if (commandName == Strings.Command_WriteConfiguration)
            {
                resposeMessage = IsUSBComm ? Strings.Command_SendingConfigurationUSB : string.Format(Strings.Command_SendingConfiguration, initializer.IP);
            }
            else
            {
                resposeMessage = IsUSBComm ? Strings.ReceivedDataUSB : string.Format(Strings.ReceivedDataFormat, initializer.IP);
            }

            deviceResponseFire(new DeviceMessageEventArgs(this));
            return initializer.success;
        }
        #endregion
    }
}
