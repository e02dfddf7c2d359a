/*
 * Finds gateways with the device search, either by broadcast or by a request sent to one gateway's
 * address, and can end a search early once every wanted MAC address has answered. SearchByMac
 * stores the wanted list, communicate hands it to _macListTemp, and finished removes each MAC from
 * it as that MAC answers. The retry overload repeats this for the gateway given to the
 * constructor. VerifyGateway checks that a gateway answers and posts progress and failure messages
 * through deviceResponseFire.
 */
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class GatewaySearchCommand : DeviceSearchCommand
    {
        private Gateway _gateway;
        private IList<string> _macList;
        private IList<string> _macListTemp;

        public GatewaySearchCommand(CancellationTokenSource cancel = null, int timeoutSecond = 5)
            : base(cancel, timeoutSecond)
        {
            commandName = Strings.Command_GatewaySearch;
        }

        /// <summary>
        /// The search goes to this gateway's IPAddress instead of searchAddress.
        /// </summary>
        public GatewaySearchCommand(Gateway gateway, CancellationTokenSource cancel = null, int timeoutSecond = 5)
            : base(gateway.IPAddress, cancel, timeoutSecond)
        {
            this.commandName = Strings.Command_GatewaySearch;
            this._gateway = gateway;
        }

        protected override bool finished(CommunicationDevice device)
        {
            // Matching removes MACs from the list passed to SearchByMac, since _macListTemp is the
            // same list object, not a copy. If the list is null, the search never stops early.
            if (_macListTemp != null && _macListTemp.Contains(device.MACAddress))
            {
                _macListTemp.Remove(device.MACAddress);
                return _macListTemp.Count == 0;
            }

            return false;
        }

        public override bool communicate(InitializerNetwork initializer)
        {
            this._macListTemp = this._macList;
            return base.communicate(initializer);
        }

        public IList<CommunicationDevice> SearchByMac(IList<string> macList)
        {
            this._macList = macList;
            this.communicate();
            return this.devices;
        }

        public CommunicationDevice SearchByMac(int retry = 10)
        {
            // Repeats until a round returns any device, then stops even if none of them has the
            // gateway's MAC, and returns null in that case; a retry of 0 returns null without
            // searching.
            while (retry-- > 0)
            {
                this.SearchByMac(new List<string>() { this._gateway.MACAddress });
                if (this.devices != null && this.devices.Count > 0)
                    return this.devices.SingleOrDefault(e => e.MACAddress == _gateway.MACAddress);
            }

            return null;
        }

        public bool VerifyGateway()
        {
            if (this._gateway == null)
                return false;

            // USB gateways, USB-only mode and remote gateways all pass without any network
            // traffic.
            if (_gateway.IsUSB || ApplicationData.applicationData.USBOnly)
                return true;

            if (this._gateway.OnRemote)
                return true;

            deviceResponseFire(new DeviceMessageEventArgs(
                    string.Format(Strings.Gateways_Verifying, _gateway.IPAddress, _gateway.MACAddress),
                    false, false, false));

            
            // A single attempt of DeviceRecordF6Command decides reachability; on failure two
            // messages follow, and only the second sets its extra flags.
            if (new DeviceRecordF6Command(this._gateway).communicate(1))
                return true;

            deviceResponseFire(new DeviceMessageEventArgs(
                    string.Format(Strings.GatewayNotReachableFormat, _gateway.Description, _gateway.IPAddress),
                    false, false, false));

            deviceResponseFire(new DeviceMessageEventArgs(
                    string.Format(Strings.GatewayNotReachableMessageFormat, _gateway.Description, _gateway.IPAddress),
                    true, true, false));
            return false;
        }

        public bool VerifyGateway(NetworkDetail network)
        {
            if (VerifyGateway())
            {
                // The result is stored on the network record and also returned.
                network.Status = (int)NetworkDetail.NetworkState.Online;
                return true;
            }
            else
            {
                network.Status = (int)NetworkDetail.NetworkState.Offline;
                return false;
            }
        }
    }
}
