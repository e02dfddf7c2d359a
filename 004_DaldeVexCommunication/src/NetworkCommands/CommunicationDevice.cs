using DaldeVex.Model.Helpers;
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace DaldeVex.Communication.NetworkCommands
{
    /// <summary>
    /// Built only through the factory methods. IsUSB decides which of the paired fields are stored
    /// and returned.
    /// </summary>
    public class CommunicationDevice
    {
        #region Private Variables
        private string _macAddress;
        private string _ipAddress;

        private string _serialNo;
        private string _linkName;
        #endregion

        #region Constructors
        private CommunicationDevice(bool usb)
        {
            IsUSB = usb;
        }
        #endregion
        
        #region Properties

        public bool IsUSB { get; set; }

        /// <summary>
        /// Firmware minor version.
        /// </summary>
        public int FWMinor { get; set; }

        /// <summary>
        /// Firmware major version.
        /// </summary>
        public int FWMajor { get; set; }

        /// <summary>
        /// Gets or sets the device MAC address. This will return with blank MAC if IsUSB property is set.
        /// </summary>
        public string MACAddress
        {
            get
            {
                if (!IsUSB)
                    return _macAddress;

                // USB devices report a fixed all-zero MAC, and setting the MAC on them is ignored.
                return "000000000000";
            }
            set
            {
                if (!IsUSB)
                    _macAddress = value;             
            }
        }

        /// <summary>
        /// Gets or sets device IP address. This will return with blank IP if IsUSB property is set.
        /// </summary>
        public string IPAddress
        {
            get
            {
                if (!IsUSB)
                    return _ipAddress;

                return System.Net.IPAddress.Any.ToString();
            }
            set
            {
                if (!IsUSB)
                    _ipAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets device serial no. This will return with blank serial if IsUSB property is not set.
        /// </summary>
        public string SerialNo
        {
            get
            {
                // Network devices report a fixed placeholder serial, and setting it is ignored.
                if (!IsUSB)
                    return "000000";
                return _serialNo;
            }
            set
            {
                if (IsUSB)
                    _serialNo = value;
            }
        }

        /// <summary>
        /// Gets or sets device link name. This will return with null id IsUSB property is not set.
        /// </summary>
        public string LinkName
        {
            get
            {
                if (IsUSB)
                    return _linkName;
                return null;
            }
            set
            {
                if (IsUSB)
                    _linkName = value;
            }
        }

        /// <summary>
        /// This process returned by the device. can have true or false value.
        /// </summary>
        public bool processed { get; set; }

        /// <summary>
        /// This accepted returned by the device. can have true or false value.
        /// </summary>
        public bool accepted { get; set; }

        /// <summary>
        /// Firmware version string formatted as major.minor
        /// </summary>
        public string FirwareVersion
        {
            get
            {
                return String.Format("{0}.{1}", FWMajor, FWMinor);
            }
        }

        #endregion

        #region Static Method

        public static CommunicationDevice CreateNetworkDevice(byte[] buffer, EndPoint endPoitTemp)
        {
            var remoteIpAddress = ((IPEndPoint)endPoitTemp).Address;
            if (remoteIpAddress.Equals(ProtocolHelper.protocolHelper.blankIP))
                return null;

            // The MAC is read from bytes 24 to 29 of the reply, so the buffer must hold at least
            // 30 bytes.
            var phyaddress = new PhysicalAddress(new byte[] { buffer[24], buffer[25], buffer[26], buffer[27], buffer[28], buffer[29] });

            // Replies whose MAC prefix is not 00204A are dropped.
            if (phyaddress.ToString().Substring(0, 6) != "00204A") // 00-20-4A
                return null;

            // Only device type bytes 0x57 and 0x46 are accepted.
            string deviceType = buffer[8].ToString("X");

            if (deviceType == "57" || deviceType == "46") // WF || FL
            {
                return new CommunicationDevice(false)
                {
                    IPAddress = remoteIpAddress.ToString(),
                    MACAddress = phyaddress.ToString(),
                    FWMajor = Convert.ToInt32(buffer[7].ToString("X")),
                    FWMinor = Convert.ToInt32(buffer[6].ToString("X"))
                };
            }

            return null;
        }

        public static CommunicationDevice CreateUSBDevice(object[] deviceParams)
        {
            // Null means no USB device was discovered. Otherwise at least four entries are
            // expected.
            if (deviceParams == null)
                return null;

            return new CommunicationDevice(true)
            {
                SerialNo = deviceParams[0].ToString(),
                LinkName = deviceParams[1].ToString(),
                FWMajor = System.Convert.ToByte(deviceParams[2]),
                FWMinor = System.Convert.ToByte(deviceParams[3])
            };
        }

#endregion
    }
}
