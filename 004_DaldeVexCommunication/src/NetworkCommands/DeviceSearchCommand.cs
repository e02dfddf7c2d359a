using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace DaldeVex.Communication.NetworkCommands
{
    /// <summary>
    /// Broadcasts or unicasts a 0xf6 discovery packet over UDP, collects gateway replies until the
    /// read times out, and can then also add a USB device.
    /// </summary>
    public class DeviceSearchCommand : CommandBaseNetwork
    {
        #region Local Variables
        
        private bool _adapterFailed = false;

        #endregion

        #region Construtors

        /// <summary>
        /// Creates a default device serach command.
        /// </summary>
        /// <param name="cancel">Task cancellation token</param>
        /// <param name="timeoutSecond">Default timeout as configured on desktop</param>
        public DeviceSearchCommand(CancellationTokenSource cancel = null, int timeoutSecond = 5)
            : base(InitializerNetwork.Get(searchAddress, null, cancel))
        {
            commandName = Strings.Command_DeviceSearch;
            timeout = timeoutSecond;
        }

        /// <summary>
        /// Creates device search command for given device
        /// </summary>
        /// <param name="address">IP address or FQDN of destination gateway/device</param>
        /// <param name="cancel">Task cancellation token</param>
        /// <param name="timeoutSecond">Default timeout as configured on desktop</param>
        protected DeviceSearchCommand(string address, CancellationTokenSource cancel = null, int timeoutSecond = 5)
            : base(InitializerNetwork.Get(address, null, cancel))
        {
            this.timeout = timeoutSecond;
        }

        #endregion

        /// <summary>
        /// Where a search without an address is sent: the broadcast address unless the program sets
        /// another (e.g. one gateway's address).
        /// </summary>
        public static string searchAddress { get; set; } = IPAddress.Broadcast.ToString();

        #region Public Events

        /// <summary>
        /// Device found event. Will raise as devices found on the network.
        /// </summary>
        public event EventHandler<DeviceFoundEventArgs> deviceFound;

        /// <summary>
        /// Search complete event.
        /// </summary>
        public event EventHandler<DeviceSearchCompletedEventArgs> deviceSearchCompleted;

        #endregion

        #region Protected Properties
        protected IList<CommunicationDevice> devices { get; set; }

        /// <summary>
        /// Passed unchanged into both event args as addToAccount.
        /// </summary>
        private bool flag { get; set; }

        public object tag { get; set; }

        #endregion

        #region Protected Methods

        protected override void createCommand()
        {
            command = new byte[4];
            command[0] = 0x00;
            command[1] = 0x00;
            command[2] = 0x00;
            command[3] = 0xf6; // Static command

            // Expected response length for a discovery reply. CreateNetworkDevice reads bytes up
            // to index 29.
            length = 30;
        }

        protected override bool InitializeBridge()
        {
            return this.initializer.Bridge.InitializeForComm(3000, 3000);
        }

        /// <summary>
        /// Do not execute this method directly. Communication will be handled by thread messanger.
        /// </summary>
        /// <param name="initializer">Initializer for device search. Contains all required parameters for communication.</param>
        /// <returns></returns>
        public override bool communicate(InitializerNetwork initializer)
        {
            this.initializer = initializer;

            this.createCommand();
            this.devices = new List<CommunicationDevice>();

            try
            {
                #region Gateway Search

                if (!_adapterFailed)
                {
                    var remoteEndpoint = new IPEndPoint(IPAddress.Parse(this.initializer.IP), this.initializer.remotePort); //Initialized Remote endpoint
                    EndPoint localEndpoint; //Local endpoint depending upon communication type (Broadcast or Unicast)

                    if (remoteEndpoint.Address.ToString() == IPAddress.Broadcast.ToString()) //Starts here
                    {
                        localEndpoint = new IPEndPoint(IPAddress.Any, ProtocolHelper.protocolHelper.getNextPort());
                        this.initializer.socket.EnableBroadcast = true;
                    }
                    else
                    {
                        localEndpoint = new IPEndPoint(remoteEndpoint.Address, ProtocolHelper.protocolHelper.getNextPort());
                    }

                    this.initializer.socket.SendTo(command, remoteEndpoint);

                    // Each reply restarts the timeout wait. The loop ends on timeout, on cancel,
                    // or when finished() matches.
                    while (this.initializer.socket.readWait(timeout, this.initializer.cancel)) //Loops here until end of all responses
                    {
                        EndPoint tempEP = localEndpoint;
                        byte[] temp = new byte[8192];
                        // tempEP is overwritten with the sender's address. localEndpoint is used
                        // only as its starting value.
                        int readLength = this.initializer.socket.ReceiveFrom(temp, ref tempEP);
                        if (validate(temp.Take(readLength).ToArray()))
                        {
                            var d = CommunicationDevice.CreateNetworkDevice(temp, tempEP);
                            if (d != null)
                            {
                                if (deviceFound != null)
                                    deviceFound.Invoke(this, new DeviceFoundEventArgs(d, this.flag));

                                devices.Add(d);
                                if (finished(d))
                                    break;
                            }
                        }

                    } //Ends here
                }

                #endregion

                #region USB Device Search

                // Discovery adds a USB device only when none is known yet. Replacement search adds
                // one only if its serial differs from the current USBSerial.
                if ((DiscoverySearch && !ApplicationData.applicationData.USBExist) 
                    || ReplacementSearch)
                {
                    var d = CommunicationDevice.CreateUSBDevice(USBCommUtility.DiscoverDevice());
                    if (d != null)
                    {
                        if (DiscoverySearch || (ReplacementSearch && d.SerialNo != ApplicationData.applicationData.USBSerial))
                        {
                            if (deviceFound != null)
                                deviceFound.Invoke(this, new DeviceFoundEventArgs(d, this.flag));

                            devices.Add(d);
                        }
                    }
                }

                #endregion

                return true;
            }
            catch (Exception e)
            {
                this.deviceResponseFire(new DeviceMessageEventArgs(e.Message, true, false, false));
                return this.initializer.success = false;
            }
            finally
            {
                // Always raised, even after an exception, with whatever devices were gathered up
                // to that point.
                if (deviceSearchCompleted != null)
                    deviceSearchCompleted.Invoke(this, new DeviceSearchCompletedEventArgs(devices, this.flag));
            }
        }

        /// <summary>
        /// Stops early only for a unicast search, once the addressed device has replied. For a
        /// broadcast search no device IP equals the broadcast address.
        /// </summary>
        protected virtual bool finished(CommunicationDevice device)
        {
            return initializer.IP == device.IPAddress;
        }

        public override InitializerNetwork initialize()
        {
            try
            {
                if (canCommunicate())
                {
                    this.initializer.socket = new Socket(AddressFamily.InterNetwork, this.initializer.socketType, this.initializer.protocolType);
                    this.initializer.socket.Bind(new IPEndPoint(ProtocolHelper.protocolHelper.interfaceIPAddress, ProtocolHelper.protocolHelper.getNextPort()));
                    this.initializer.initialized = true;
                }
            }
            catch (Exception e)
            {
                this.initializer.initialized = false;
                this.deviceResponseFire(new DeviceMessageEventArgs(e.Message, true, false, false));
                this.initializer.message = e.Message;
            }

            // A failed adapter is still reported as initialized so that communicate runs;
            // _adapterFailed then skips the network part and only the USB search runs.
            if (!this.initializer.initialized)
            {
                this._adapterFailed = true;
                this.initializer.initialized = true;
            }

            return this.initializer;
        }

        protected override bool canCommunicate()
        {
            return adaperCheck();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Performs a device search.
        /// </summary>
        /// <param name="addToAccount">This will add search CommunicationDevice object of search result</param>
        /// <returns>List of CommunicationDevice</returns>
        public IList<CommunicationDevice> search(bool addToAccount)
        {
            this.flag = addToAccount;
            this.communicate();
            return this.devices;
        }

        /// <summary>
        /// Performs a device search and returns the first device found.
        /// </summary>
        /// <returns>CommunicationDevice</returns>
        public CommunicationDevice search()
        {
            // The first device is simply the first reply received.
            this.search(false);

            if (this.devices != null && this.devices.Count > 0)
                return this.devices[0];

            return null;
        }

        public bool DiscoverySearch { get; set; }

        public bool ReplacementSearch { get; set; }

        #endregion
    }
}
