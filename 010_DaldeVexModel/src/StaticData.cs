using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Model
{
    /// <summary>
    /// A job the DTM hand-held can do; value is what DTMDetail.Command stores.
    /// </summary>
    public class DTMFunction
    {
        public string text { get; set; }

        public int value { get; set; }

        public DTMFunctions command { get; set; }

        /// <summary>
        /// The function byte sent to the DTM.
        /// </summary>
        public int dtmByte { get; set; }

        /// <summary>
        /// Bits added to the flags byte of the DTM command (model-dependent).
        /// </summary>
        public int OR { get; set; }

        public DTMFunction copy(int or)
        {
            var copy = (DTMFunction)MemberwiseClone();
            copy.OR = or;
            return copy;
        }
    }

    /// <summary>
    /// A job a wireless (network) lock transfer can do.
    /// </summary>
    public class WirelessFunction
    {
        public string text { get; set; }

        public int value { get; set; }

        public WirelessFunctions command { get; set; }
    }

    /// <summary>
    /// Serial speed: value is the code sent to the device, display the rate in bits per second.
    /// </summary>
    public class BaudRate
    {
        public byte value { get; set; }

        public int display { get; set; }
    }

    /// <summary>
    /// Settings of the running program that the communication library reads.
    /// </summary>
    public class ApplicationSettings
    {
        public static ApplicationSettings applicationSettings { get; } = new ApplicationSettings();

        /// <summary>
        /// Serial port of the lock cable or DTM, e.g. "COM1" or "/dev/ttyUSB0".
        /// </summary>
        public string portName { get; set; }
    }

    public static class StaticData
    {
        /// <summary>
        /// The DTM jobs, one per DTMFunctions member other than none.
        /// </summary>
        public static IEnumerable<DTMFunction> dtmFunctions { get; } =
            new[] { DTMFunctions.receiveProgram, DTMFunctions.sendProgram, DTMFunctions.receiveLog }
                .Select(f => new DTMFunction { text = f.ToString(), value = (int)f, command = f, dtmByte = (int)f }).ToList();

        public static IEnumerable<WirelessFunction> WirelessFunctionList { get; } =
            new[] { WirelessFunctions.sendProfile, WirelessFunctions.receiveLog, WirelessFunctions.sendProfileReceiveLog }
                .Select(f => new WirelessFunction { text = f.ToString(), value = (int)f, command = f }).ToList();
    }
}
