/*
 * Checks whether a gateway is reachable, making up to retry attempts. A USB gateway counts as
 * reachable when a USB device is attached. Any other gateway is sent an ICMP echo, to its WAN
 * address when remote and its IP address otherwise. Results go to the application's information
 * messages, and any failure or exception returns false.
 */
using DaldeVex.Common;
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace DaldeVex.Communication.NetworkCommands
{
    public class PingCommand
    {
        public static bool Ping(Gateway gateway, bool message = true, int retry = 1) {
            if (gateway == null)
                return false;
            try {
                if (gateway.IsUSB == true) {
                    // A retry of 0 or less makes no check and returns false. The attempts run back
                    // to back with no pause.
                    while (retry-- > 0) {
                        if (USBCommUtility.DeviceAttached == true) {
                            return true;
                        }
                    }
                    return false;
                }

                Ping ping = new Ping();
                var serverIP = gateway.OnRemote == true ? gateway.WANAddress : gateway.IPAddress;
                while (retry-- > 0) {
                    // Each attempt waits up to 3000 ms; a null reply or any status other than
                    // Success moves on to the next attempt.
                    PingReply reply = ping.Send(serverIP, 3000); //0 Success
                    if (reply != null && reply.Status == IPStatus.Success) {
                        if (message)
                            ApplicationData.applicationData.SendInformation(String.Format(Strings.Gateways_PingSuccessFormat, serverIP), true);
                        return true;
                    }
                }
                // The failure message is sent whatever the message flag says; only the success
                // message depends on it.
                ApplicationData.applicationData.SendInformation(String.Format(Strings.Gateways_PingFail, serverIP), true);
                return false;
            }
            catch (Exception e) {
                // Errors such as an unresolvable address end here: the message is shown on the
                // information bar and the method returns false.
                ApplicationData.applicationData.SendInformation(e.Message, true, Common.InfoLocation.InformationBar);
            }
            return false;
        }
    }
}
