using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DaldeVex.Communication.SiliconLab
{
    /// <summary>
    /// The USBXpress driver functions (SiUSBXp.dll) that UBridge calls, with the driver's public
    /// status and product-string codes.
    /// </summary>
    public static class SiUSBX
    {
        const string dll = "SiUSBXp.dll";

        public const int SI_SUCCESS = 0x00;
        public const int SI_INVALID_HANDLE = 0x01;
        public const int SI_WRITE_ERROR = 0x04;
        public const int SI_INVALID_PARAMETER = 0x06;
        public const int SI_INVALID_REQUEST_LENGTH = 0x07;
        public const int SI_DEVICE_IO_FAILED = 0x08;
        public const int SI_SYSTEM_ERROR_CODE = 0x0C;
        public const int SI_READ_TIMED_OUT = 0x0D;
        public const int SI_WRITE_TIMED_OUT = 0x0E;
        public const int SI_IO_PENDING = 0x0F;
        public const int SI_DEVICE_NOT_FOUND = 0xFF;

        public const int SI_RETURN_SERIAL_NUMBER = 0x00;
        public const int SI_RETURN_LINK_NAME = 0x02;

        [DllImport(dll)]
        public static extern int SI_GetNumDevices(ref uint lpdwNumDevices);

        [DllImport(dll)]
        public static extern int SI_GetProductString(uint dwDeviceNum, StringBuilder lpvDeviceString, uint dwFlags);

        [DllImport(dll)]
        public static extern int SI_Open(uint dwDevice, ref IntPtr cyHandle);

        [DllImport(dll)]
        public static extern int SI_Close(IntPtr cyHandle);

        [DllImport(dll)]
        public static extern int SI_Read(IntPtr cyHandle, byte[] lpBuffer, uint dwBytesToRead, ref uint lpdwBytesReturned, IntPtr o);

        [DllImport(dll)]
        public static extern int SI_Write(IntPtr cyHandle, byte[] lpBuffer, uint dwBytesToWrite, ref uint lpdwBytesWritten, IntPtr o);

        [DllImport(dll)]
        public static extern int SI_FlushBuffers(IntPtr cyHandle, byte FlushTransmit, byte FlushReceive);

        [DllImport(dll)]
        public static extern int SI_SetTimeouts(uint dwReadTimeout, uint dwWriteTimeout);

        [DllImport(dll)]
        public static extern int SI_CheckRXQueue(IntPtr cyHandle, ref uint lpdwNumBytesInQueue, ref uint lpdwQueueStatus);

        [DllImport(dll)]
        public static extern int SI_SetBaudRate(IntPtr cyHandle, uint dwBaudRate);

        [DllImport(dll)]
        public static extern int SI_SetLineControl(IntPtr cyHandle, ushort wLineControl);

        [DllImport(dll)]
        public static extern int SI_SetFlowControl(IntPtr cyHandle, byte bCTS_MaskCode, byte bRTS_MaskCode, byte bDTR_MaskCode, byte bDSR_MaskCode, byte bDCD_MaskCode, bool bFlowXonXoff);
    }
}
