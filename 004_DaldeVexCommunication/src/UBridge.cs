/*
 * Wraps a USB-to-serial bridge driven through the SiUSBX calls. Get creates an instance for a
 * serial number, while Search probes each attached device by index with a status command and
 * returns its details. InitializeForComm resolves the index, opens the handle, configures
 * timeouts, baud rate, line control and flow control, then flushes. SendData needs TxReady from
 * that setup, and ReceiveData needs RxReady, which only CheckRxBuffer sets. Instance driver calls
 * store their result in _status, and Succeed reads that last result, so return values reflect the
 * most recent call.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using DaldeVex.Communication.SiliconLab;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication
{
    public class UBridge : IDisposable
    {
        /// <summary>
        /// Both flush flags go to SI_FlushBuffers to clear the transmit and receive buffers;
        /// TX_FLUSH also serves as the default CTS mask in the constructor.
        /// </summary>
        const byte TX_FLUSH = 0x01;
        const byte RX_FLUSH = 0x01;

        uint _baudRate;
        ushort _lineControl;
        private int _deviceNo;
        private IntPtr _handle;
        int _status;
        string _message;
        /// <summary>
        /// Shared by all instances and written by the static lookup helpers, separate from the
        /// per-instance _status.
        /// </summary>
        static int _staticStatus;

        /// <summary>
        /// A deviceNo of -1 means the index is not known yet; InitializeForComm then looks it up by
        /// serial number. Defaults are 115200 baud and line control 0x0802.
        /// </summary>
        private UBridge(int deviceNo = -1, uint baudRate = 115200, ushort lineControl = 0x0802)
        {
            this._deviceNo = deviceNo;
            _baudRate = baudRate;
            _lineControl = lineControl;
            _handle = IntPtr.Zero;

            // Only stores the masks; they reach the driver in InitializeForComm.
            SetFlowControl(ctsMask: TX_FLUSH, rtsMask: 0x02);
        }

        private UBridge(string serialNo)
            : this()
        {
            this.SerialNo = serialNo;
        }

        #region Flow Control Params
        public byte CTSMask { get; private set; }
        public byte RTSMask { get; private set; }
        public byte DTRMask { get; private set; }
        public byte DSRMask { get; private set; }
        public byte DCDMask { get; private set; }
        public bool FlowFlip { get; private set; }
        #endregion


        #region Device IO Params
        public byte[] TxBuffer { get; private set; }
        public byte[] RxBuffer { get; private set; }
        #endregion


        #region Status Params
        public bool TxReady { get; private set; }
        public bool RxReady { get; private set; }
        public bool Flushed { get; private set; }
        public bool CommSucceed { get; private set; }
        #endregion


        #region Device Info Properties
        public string SerialNo { get; private set; }
        public string LinkName { get; private set; }
        public string Message { get { return _message; } private set { _message = value; } }
        #endregion


        #region Pseudo Properties
        /// <summary>
        /// A zero handle means the device is not open, and a handle value of 1 is also treated as
        /// not open.
        /// </summary>
        public bool Open
        {
            get
            {
                return _handle != IntPtr.Zero && _handle.ToInt64() != 1;
            }
        }
        private bool Succeed
        {
            get
            {
                return _status == 0;
            }
        }
        #endregion

        #region IDisposable Support

        /// <summary>
        /// Closes the device, flushing first if needed.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        #endregion


        #region Public Methods

        public void SetFlowControl(byte ctsMask = 0x01, byte rtsMask = 0x02, byte dtrMask = 0x00, byte dsrMask = 0x00, byte dcdMask = 0x00, bool flowFlip = false)
        {
            this.CTSMask = ctsMask;
            this.RTSMask = rtsMask;
            this.DTRMask = dtrMask;
            this.DSRMask = dsrMask;
            this.DCDMask = dcdMask;
            this.FlowFlip = flowFlip;
        }

        /// <summary>
        /// Each driver step runs only if the previous one returned 0. Any failure ends with the
        /// same generic Message and false, including a handle that is already open or a serial
        /// number that matches no device. On success, TxReady and Flushed are set. A resolved
        /// device index is kept, so a later call does not search again.
        /// </summary>
        public bool InitializeForComm(uint writeTimeout = 0, uint readTimeout = 0)
        {
            if (_deviceNo == -1)
                _deviceNo = CheckForSerialMatch(SerialNo, out _message);

            if (_deviceNo != -1)
            {
                if (!Open)
                {
                    _status = SiUSBX.SI_Open(Convert.ToUInt32(_deviceNo), ref _handle);
                    if (Succeed)
                    {
                        // The timeout properties are recorded before SI_SetTimeouts runs, so they
                        // hold the requested values even if that call fails.
                        this.ReadTimeout = readTimeout;
                        this.WriteTimeout = writeTimeout;
                        _status = SiUSBX.SI_SetTimeouts(readTimeout, writeTimeout);
                        if (Succeed)
                        {
                            _status = SiUSBX.SI_SetBaudRate(_handle, _baudRate);
                            if (Succeed)
                            {
                                _status = SiUSBX.SI_SetLineControl(_handle, _lineControl);
                                if (Succeed)
                                {
                                    _status = SiUSBX.SI_SetFlowControl(_handle, CTSMask, RTSMask, DTRMask, DSRMask, DCDMask, FlowFlip);
                                    if (Succeed)
                                    {
                                        _status = SiUSBX.SI_FlushBuffers(_handle, TX_FLUSH, RX_FLUSH);
                                        if (Succeed)
                                        {
                                            Flushed = true;
                                            TxReady = true;
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Message = "Device initialization failed!";
            return false;
        }

        /// <summary>
        /// TxBuffer keeps the caller's array rather than a copy, so a later Flush or Close zeroes
        /// the caller's data.
        /// </summary>
        public bool SendData(byte[] txBuffer, uint txCount, ref uint txDoneCount, Overlapped asyncHandle = null)
        {
            if (!TxReady)
            {
                Message = "Device is not initialized to receive data";
                return false;
            }

            AsyncCommHandle = asyncHandle;
            IntPtr asyncIntPtr = IntPtr.Zero;
            if (asyncHandle != null)
                asyncIntPtr = asyncHandle.EventHandleIntPtr;

            TxBuffer = txBuffer;

            // Writes longer than 4096 bytes go out as 4096-byte chunks followed by the remainder;
            // 10000 bytes become 4096, 4096 and 1808. txDoneCount holds the count from the last
            // write only. A failed chunk returns false at once, and nothing more is sent.
            if (txCount <= 4096)
            {
                _status = SiUSBX.SI_Write(_handle, txBuffer, txCount, ref txDoneCount, asyncIntPtr);
            }
            else
            {
                int txAdded = 0;
                byte[] data;
                while (txCount > 4096)
                {
                    data = new byte[4096];
                    txCount -= 4096;
                    Array.Copy(txBuffer, txAdded, data, 0, 4096);
                    _status = SiUSBX.SI_Write(_handle, data, 4096, ref txDoneCount, asyncIntPtr);
                    if (Succeed)
                        txAdded += 4096;
                    else
                    {
                        Message = GetStatusMessage(_status);
                        return false;
                    }
                }
                data = new byte[txCount];
                Array.Copy(txBuffer, txAdded, data, 0, txCount);
                _status = SiUSBX.SI_Write(_handle, data, txCount, ref txDoneCount, asyncIntPtr);
            }

            // Clearing Flushed makes Flush and Close flush buffers that now hold traffic.
            if (Succeed)
            {
                Flushed = false;
                CommSucceed = true;
            }

            Message = Succeed ? "Data sent successfully" : GetStatusMessage(_status);
            return Succeed;
        }

        /// <summary>
        /// Polls the receive queue without sleeping until data is present or timeout seconds pass.
        /// If bytes are queued but the queue status is not 0x02, it polls up to three more times
        /// and then gives up, even if time remains. Cancellation is honoured only when
        /// cancelAnytime is true. rxCount holds the queued byte count from the last poll.
        /// </summary>
        public bool CheckRxBuffer(out uint rxCount, double timeout = 15, CancellationTokenSource cancel = null, bool cancelAnytime = true)
        {
            int checkQueueForMinute = 3;
            DateTime waitUntilDateTime = DateTime.Now.AddSeconds(timeout);
            uint queueStatus;
            while (true)
            {
                if (RxDataAvailable(out rxCount, out queueStatus))
                {
                    if (queueStatus == 0x02)
                    {
                        RxReady = true;
                        return true;
                    }
                    else if (checkQueueForMinute > 0)
                    {
                        checkQueueForMinute--;
                        continue;
                    }
                    else
                        return false;
                }
                if (DateTime.Now.CompareTo(waitUntilDateTime) > 0)
                    return false;

                if (cancel != null && cancel.IsCancellationRequested && cancelAnytime)
                    break;

            }
            return false;
        }

        /// <summary>
        /// Requires RxReady from CheckRxBuffer, and RxReady stays set afterwards. RxBuffer keeps a
        /// reference to the caller's array, which Flush later zeroes, so its data must be read
        /// before Flush or Close.
        /// </summary>
        public bool ReceiveData(ref byte[] rxBuffer, uint rxCount, ref uint rxDoneCount, Overlapped asyncHandle = null)
        {
            if (!RxReady)
            {
                Message = "Device is not ready to provide data";
                return false;
            }

            AsyncCommHandle = asyncHandle;

            IntPtr asyncIntPtr = IntPtr.Zero;
            if (asyncHandle != null)
                asyncIntPtr = asyncHandle.EventHandleIntPtr;

            RxBuffer = rxBuffer;

            _status = SiUSBX.SI_Read(_handle, rxBuffer, rxCount, ref rxDoneCount, asyncIntPtr);
            if (Succeed)
            {
                Flushed = false;
                CommSucceed = true;
            }
            Message = Succeed ? "Data received successfully" : GetStatusMessage(_status);
            return Succeed;
        }

        /// <summary>
        /// Does nothing when the device is closed or already flushed; the result then reflects
        /// whichever driver call ran last.
        /// </summary>
        public bool Flush()
        {
            if (Open && !Flushed)
            {
                _status = SiUSBX.SI_FlushBuffers(_handle, TX_FLUSH, RX_FLUSH);
                if (Succeed)
                {
                    Flushed = true;
                    if (TxBuffer != null)
                        Array.Clear(TxBuffer, 0, TxBuffer.Length);
                    if (RxBuffer != null)
                        Array.Clear(RxBuffer, 0, RxBuffer.Length);
                }
            }

            return Succeed;
        }

        /// <summary>
        /// The handle is cleared only when SI_Close succeeds; after a failed close, Open stays
        /// true.
        /// </summary>
        public bool Close()
        {
            if (Open)
            {
                if (!Flushed)
                    Flush();

                _status = SiUSBX.SI_Close(_handle);
                if (Succeed)
                    _handle = IntPtr.Zero;
            }
            return Succeed;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get the Serial No and Link Name of the device
        /// </summary>
        private void GetDeviceInfo()
        {
            // The string fetched with SI_RETURN_SERIAL_NUMBER is stored as SerialNo, and the one
            // fetched with SI_RETURN_LINK_NAME as LinkName. Only the second call's status remains
            // in _status.
            var productName = new StringBuilder(256);
            var serialNo = new StringBuilder(256);
            _status = SiUSBX.SI_GetProductString(Convert.ToUInt32(_deviceNo), productName, SiUSBX.SI_RETURN_SERIAL_NUMBER);
            _status = SiUSBX.SI_GetProductString(Convert.ToUInt32(_deviceNo), serialNo, SiUSBX.SI_RETURN_LINK_NAME);

            SerialNo = productName.ToString();
            LinkName = serialNo.ToString();
        }

        /// <summary>
        /// Returns true only when the query succeeds and at least one byte is queued; on failure,
        /// both outputs are 0.
        /// </summary>
        private bool RxDataAvailable(out uint rxCount, out uint queueStatus)
        {
            uint Count = 0;
            uint Status = 0;
            _status = SiUSBX.SI_CheckRXQueue(_handle, ref Count, ref Status);
            if (Succeed)
            {
                rxCount = Count;
                queueStatus = Status;
                return Count > 0;
            }
            rxCount = 0;
            queueStatus = 0;
            return false;
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Probes devices in index order. For the first device that answers the status command, it
        /// returns the serial number, link name and response bytes 12 and 13; it returns null when
        /// none answers. Each probed device is disposed, so none stays open.
        /// </summary>
        public static object[] Search()
        {
            int deviceCount = GetAttachedDeviceCount();
            if (deviceCount > 0)
            {
                UBridge device;
                for (int i = 0; i < deviceCount; i++)
                {
                    device = new UBridge(i);
                    device.GetDeviceInfo();
                    object[] tokenParams = null;
                    tokenParams = GetDeviceParams(device);
                    device.Dispose();
                    if (tokenParams != null)
                        return tokenParams;
                }
            }
            return null;
        }

        /// <summary>
        /// Only records the serial number; the device index is resolved when InitializeForComm
        /// runs.
        /// </summary>
        public static UBridge Get(string serialNo)
        {
            return new UBridge(serialNo);
        }

        #region Private Static Methods

        private static int GetAttachedDeviceCount()
        {
            uint deviceCount = 0;
            _staticStatus = SiUSBX.SI_GetNumDevices(ref deviceCount);
            return Convert.ToInt32(deviceCount);
        }

        /// <summary>
        /// Opens the device with both timeouts at 3000, sends the status command and reads until a
        /// reply of at least 14 bytes arrives. Shorter replies or failed reads keep the loop going
        /// for as long as CheckRxBuffer succeeds.
        /// </summary>
        private static object[] GetDeviceParams(UBridge bridge)
        {
            if (bridge.InitializeForComm(3000, 3000))
            {
                byte[] tokenData = GenerateStatusCommand();
                uint txCount = Convert.ToUInt32(tokenData.Length);
                uint txDoneCount = 0;
                if (bridge.SendData(tokenData, txCount, ref txDoneCount))
                {
                    uint rxCount;
                    uint rxDoneCount;
                    // The loop ends when the receive check times out. The first successful read
                    // of at least 14 bytes returns.
                    while (bridge.CheckRxBuffer(out rxCount))
                    {
                        byte[] rxBuffer = new byte[rxCount];
                        rxDoneCount = 0;
                        if (bridge.ReceiveData(ref rxBuffer, rxCount, ref rxDoneCount) && rxDoneCount >= 14)
                        {
                            return new object[]
                            {
                                bridge.SerialNo,
                                bridge.LinkName,
                                bridge.RxBuffer[12],
                                bridge.RxBuffer[13]
                            };
                        }
                    }

                }
            }
            return null;
        }

        /// <summary>
        /// Builds a 13-byte frame and sums all its bytes into a 16-bit total while the last two are
        /// still zero, then writes that total big-endian into bytes 11 and 12. With the fixed bytes
        /// 0x14, 0x0D, 0xFF and 0xFF, the sum is 543 = 0x021F, giving 0x02 and 0x1F.
        /// </summary>
        private static byte[] GenerateStatusCommand()
        {
            byte[] command = new byte[13];
            for (int i = 0; i < 13; i++)
                command[i] = 0x00;

            command[0] = 0x14;
            command[1] = 0x00;
            command[2] = 0x0D;
            command[9] = 0xFF;
            command[10] = 0xFF;

            long sum = command.Aggregate(0L, (current, b) => (current + b) & 0x0000FFFF);
            command[command.Length - 2] = (byte)(sum >> 8);
            command[command.Length - 1] = (byte)(sum & 0x000000FF);

            return command;
        }

        /// <summary>
        /// The message starts as not detected, becomes unrecognized once any device is attached,
        /// and becomes detected only on a match. The scan stops at the first product-string query
        /// that fails. Returns the matching index, or -1.
        /// </summary>
        private static int CheckForSerialMatch(string serialNo, out string message)
        {
            message = string.Format(Strings.USBGatewayNotDetected, serialNo);
            int deviceCount = GetAttachedDeviceCount();
            if (deviceCount > 0)
            {
                message = Strings.UnrecognizedUSBGateway;
                var productName = new StringBuilder(256);
                for (int i = 0; i < deviceCount; i++)
                {
                    _staticStatus = SiUSBX.SI_GetProductString(Convert.ToUInt32(i), productName, SiUSBX.SI_RETURN_SERIAL_NUMBER);
                    if (_staticStatus != 0)
                        break;

                    if (productName.ToString().Equals(serialNo))
                    {
                        message = string.Format(Strings.USBGatewayDetected, serialNo);
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Success, and any code not listed here, map to an empty string.
        /// </summary>
        private static string GetStatusMessage(int messageIndex)
        {
            switch (messageIndex)
            {
                case SiUSBX.SI_SUCCESS:
                    return string.Empty;
                case SiUSBX.SI_WRITE_ERROR:
                    return "Write error";
                case SiUSBX.SI_WRITE_TIMED_OUT:
                    return "Write timeout";
                case SiUSBX.SI_READ_TIMED_OUT:
                    return "Read Timeout";
                case SiUSBX.SI_DEVICE_IO_FAILED:
                    return "Device I/O failed";
                case SiUSBX.SI_IO_PENDING:
                    return "Device I/O pending";
                case SiUSBX.SI_SYSTEM_ERROR_CODE:
                    return "Unknown system error";
                case SiUSBX.SI_INVALID_PARAMETER:
                    return "Invalid parameter";
                case SiUSBX.SI_INVALID_HANDLE:
                    return "Invalid device handle";
                case SiUSBX.SI_INVALID_REQUEST_LENGTH:
                    return "Invalid request length";
                case SiUSBX.SI_DEVICE_NOT_FOUND:
                    return "No device found";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// True when an attached device reports the given serial number; message carries the text
        /// that CheckForSerialMatch produced.
        /// </summary>
        public static bool Knock(string serialNo, out string message)
        {
            return CheckForSerialMatch(serialNo, out message) >= 0;
        }

        #endregion

        #endregion




        /// <summary>
        /// Gets or sets the Overlapped structure for asynchronous communication
        /// </summary>
        public Overlapped AsyncCommHandle { get; set; }

        /// <summary>
        /// Gets or sets the timeout parameter of the driver for read requests
        /// </summary>
        public uint ReadTimeout { get; set; }

        /// <summary>
        /// Gets or sets the timeout parameter of the driver for write requests
        /// </summary>
        public uint WriteTimeout { get; set; }
    }
}
