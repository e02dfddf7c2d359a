/*
 * Prepares a USB-backed initializer. It keeps the device serial number and marks the
 * initialization as USB. Callers look up the matching bridge by that number through GetBridge.
 * Dispose releases that bridge after the base cleanup.
 */
using DaldeVex.Model;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class InitializerNetworkUSB : InitializerNetwork
    {
        private string _serialNo;

        public InitializerNetworkUSB(string serialNo, string securityKey, CancellationTokenSource cancel = null, bool isExpanderSupported = false) : base(securityKey, cancel)
        {
            _serialNo = serialNo;
            IsUSBInit = true;
            IsExpanderSupported = isExpanderSupported;
        }

        internal USBHostingType HostingType { get; set; }

        public bool GetBridge()
        {
            // The lookup result replaces any earlier Bridge, so a failed lookup leaves Bridge
            // null. The return value only reports whether a bridge was found.
            Bridge = USBCommUtility.GetBridge(_serialNo);
            return Bridge != null;
        }

        public override void Dispose()
        {
            base.Dispose();

            if (Bridge != null)
            {
                Bridge.Dispose();
            }
        }
    }
}
