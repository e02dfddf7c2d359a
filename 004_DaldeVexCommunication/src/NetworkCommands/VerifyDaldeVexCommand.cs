/*
 * Verifies one gateway by running a status check, then a config read, and for network gateways a
 * record read, with progress reported through deviceResponseFire. It can start from a discovered
 * CommunicationDevice under an account, which builds a new Gateway from the device, or from an
 * existing Gateway.
 */
using DaldeVex.Language;
using DaldeVex.Model;
using System.Threading;
using DaldeVex.Communication.Communicator;

namespace DaldeVex.Communication.NetworkCommands
{
    public class VerifyDaldeVexCommand : CommandBaseNetwork
    {
        /// <summary>
        /// Set by both public constructors; communicate reads its IP and MAC addresses for the
        /// progress message.
        /// </summary>
        public Gateway gateway { get; protected set; }


        
        protected VerifyDaldeVexCommand(InitializerNetwork initializer, CancellationTokenSource cancel = null) : base(initializer)
        {
            commandName = Strings.Command_VerifyGateway;
        }

        /// <summary>
        /// Stores the flag on this command's initializer, so it must be called before communicate
        /// to affect it.
        /// </summary>
        public void SetExpanderSupportedGatewayFlag (bool isExpanderSupported)
        {
            initializer.IsExpanderSupported = isExpanderSupported;
        }
 
        /// <summary>
        /// USB devices take their MAC from USBCommUtility and get ports 0, while network devices
        /// keep the device MAC and get TCP 10001 and UDP 30718.
        /// </summary>
        public VerifyDaldeVexCommand(Account account, CommunicationDevice device) : this(initializer: InitializerNetwork.Get(device, account.SecurityKey), cancel: null)
        {
            this.gateway = new Gateway()
            {
                AccountID = account.AccountID,
                Account = account,
                Description = device.IsUSB ? Strings.Gateways_NewUSBGateway : Strings.Gateways_NewGateway,
                IsUSB = device.IsUSB,
                MACAddress = device.IsUSB ? USBCommUtility.GetUSBMac() : device.MACAddress,
                IPAddress = device.IPAddress,
                WANAddress = "0.0.0.0",
                TCPPort = device.IsUSB ? 0 : 10001,
                UDPPort = device.IsUSB ? 0 : 30718,
                FWMajor = device.FWMajor,
                FWMinor = device.FWMinor,
                condition = GatewayCondtions.Ping,
                pingSuccessed = true,
            };

            if (device.IsUSB)
            {
                this.gateway.SerialNo = device.SerialNo;
                this.gateway.LinkName = device.LinkName;
                this.gateway.HostingStatus = USBHostingStatus.None;
            }
        }

        public VerifyDaldeVexCommand(Gateway gateway, CancellationTokenSource cancel = null)
            : this(InitializerNetwork.Get(gateway, cancel, false))
        {
            this.gateway = gateway;
        }

        protected override void createCommand()
        {
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm(3000u, 3000u);
        }

        /// <summary>
        /// Returns true only when the status check succeeds and either the gateway is USB, whatever
        /// the config result, or both the config and record reads succeed.
        /// </summary>
        protected override bool communicate()
        {
            deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.Gateways_Verifying, gateway.IPAddress, gateway.MACAddress)));
            if (new DeviceStatusCommand(initializer, gateway, true).communicate(retry: 1))
            {
                // 장치의 Config 정보와 Profile 정보 조회
                bool success = new DeviceConfigCommand(initializer, gateway).communicate(retry: 1);

                // USB 장치는 Config 수신 후 추가 동작 없음
                if (gateway.IsUSB)
                    return true;

                if (success)
                {
                    // The record read uses a separately fetched initializer obtained with true,
                    // not this command's own.
                    return new DeviceRecord4Command(InitializerNetwork.Get(gateway, null, true)).communicate(retry: 1);
                }
            }

            // Reached when the status check fails or, for a network gateway, the config read
            // fails; a failed record read returns false without this message.
            deviceResponseFire(new DeviceMessageEventArgs(Strings.Ready));
            return false;
        }
    }
}
