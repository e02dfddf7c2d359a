/*
 * Sends commands to many gateways at once: a lockdown state, reported either as any success or as
 * a count of successes, and a clock update. Each public method first passes the list through
 * canSendGlobalCommand, then sends to the USB and non-USB gateways separately unless the
 * application runs USB-only. In the lockdown methods, USB gateways run on a background task
 * alongside the network gateways, and the caller waits for both. Gateways that fail are reported
 * through the FailToCommunicate event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DaldeVex.Model;
using DaldeVex.Common;
using DaldeVex.Language;
using System.Threading.Tasks;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    /// <summary>
    /// For Global commands
    /// </summary>
    public class NetworkCommandsHelper
    {        
        readonly private object _threadLock = new Object();
        readonly private object _successLock = new Object();

        /// <summary>
        /// Check the presence of at least one gateway with locks and returs value
        /// </summary>
        /// <param name="gateways">collection of gateway IDs</param>
        /// <returns>boolean</returns>
        public static bool canSendGlobalCommand(IEnumerable<Gateway> gateways)
        {
            // An empty sequence returns false without any message.
            if (gateways.Count() <= 0)
            {
                return false;                
            }

            if (gateways.Any(e => (e.AssignedLocks > 0)))
            {
                return true;
            }

            // Reached only when at least one gateway exists but none has assigned locks; the user
            // gets an information entry.
            ApplicationData.applicationData.informations.insert(Strings.GlobalCommands_NoLocksAssignedToAnyGateways, false);
            return false;
        }

        public delegate void FailToCommunicateHandler(Gateway gateway);
        /// <summary>
        /// Handlers can be called from Parallel.ForEach worker threads and from the USB background
        /// task, so they may run off the caller's thread and at the same time as each other.
        /// </summary>
        public event FailToCommunicateHandler FailToCommunicate;
        public void OnFailToCommunicate(Gateway gateway)
        {
            if (FailToCommunicate != null)
                FailToCommunicate.Invoke(gateway);
        }

        /// <summary>
        /// Sends Lockdown command to multiple gateways
        /// </summary>
        /// <param name="gatewayList">List of gateway to send command</param>
        /// <param name="lockCommand">Emergency | Secure | Normal</param>
        /// <returns>Success</returns>
        public bool sendLockDownCommand(IList<Gateway> gatewayList, NetworkLockCommands lockCommand)
        {
                if (!canSendGlobalCommand(gatewayList))
                    return false;

                bool success = false;
                // The three emergency commands set the application-wide IsEmergencyCommand flag to
                // true; this method does not set it back to false.
                if (lockCommand == NetworkLockCommands.emergencyLockDown ||
                    lockCommand == NetworkLockCommands.emergencyPassage ||
                    lockCommand == NetworkLockCommands.emergencyReturnToNormal)
                {
                    ApplicationData.IsEmergencyCommand = true;
                }

                if (ApplicationData.applicationData.USBOnly)
                    success = SendLockDownUSB(gatewayList, lockCommand);
                else
                {
                    bool usbsuccess = false;
                    Task<bool> usbSendTask = null;
                                       
                    // USB gateways run on their own task, so they are sent at the same time as the
                    // network gateways; the Wait below blocks until that task ends before its
                    // result is read.
                    if (gatewayList.Any(p => p.IsUSB))
                        usbSendTask = Task<bool>.Factory.StartNew(() => { return SendLockDownUSB(gatewayList.Where(p => p.IsUSB).ToList(), lockCommand); });
                    
                    bool ntxsuccess = false;
                    if (gatewayList.Any(p => p.IsUSB == false))
                        ntxsuccess = SendLockDownNTX(gatewayList.Where(p => p.IsUSB == false).ToList(), lockCommand);
                    
                    if (usbSendTask != null)
                    {
                        usbSendTask.Wait();
                        usbsuccess = usbSendTask.Result;
                    }
                    // The call counts as a success if any single gateway on either path accepted
                    // the command.
                    success = usbsuccess || ntxsuccess;
                }

                return success;

        }

        /// <summary>
        /// Here a gateway with zero locks fails the condition, so it raises FailToCommunicate; the
        /// count variants skip such gateways silently.
        /// </summary>
        private bool SendLockDownUSB(IList<Gateway> gatewayList, NetworkLockCommands lockCommand)
        {
            bool success = false;
            foreach (var gateway in gatewayList)
            {
                if (gateway.AssignedLocks > 0 && new LockDownCommand(gateway, lockCommand).communicate(1))
                    success = true;
                else OnFailToCommunicate(gateway);
            }
            return success;
        }

        private bool SendLockDownNTX(IList<Gateway> gatewayList, NetworkLockCommands lockCommand)
        {
            bool success = false;
            // Each gateway is sent to on a worker thread. The success flag only ever changes from
            // false to true, and it is written under a lock. ForEach returns only after every body
            // has finished.
            Parallel.ForEach(gatewayList, (gateway) =>
                {
                    if (gateway.AssignedLocks > 0 && new LockDownCommand(gateway, lockCommand).communicate(1))
                    {

                        lock (_successLock)
                            success = true;
                    }
                    else OnFailToCommunicate(gateway);
                });

            return success;
        }

        /// <summary>
        /// Sends Lockdown command to multiple gateways and calculates successful gateways count
        /// </summary>
        /// <param name="gatewayList">List of gateways to send command</param>
        /// <param name="lockCommand">Emergency | Secure | Normal</param>
        /// <returns>Successful gateways count</returns>
        public int sendLockDownCommandCount(IList<Gateway> gatewayList, NetworkLockCommands lockCommand)
        {
            // Example: a USB gateway with 2 locks that succeeds, a network gateway with 0 locks,
            // and a network gateway with 3 locks that fails give a USB count of 1 and a network
            // count of 0. The result is 1, and only the third gateway raises FailToCommunicate.
            int successCount = 0;
            if (!(canSendGlobalCommand(gatewayList)))
                return 0;

            if (lockCommand == NetworkLockCommands.emergencyLockDown ||
                    lockCommand == NetworkLockCommands.emergencyPassage ||
                    lockCommand == NetworkLockCommands.emergencyReturnToNormal)
            {
                ApplicationData.IsEmergencyCommand = true;
            }

            if (ApplicationData.applicationData.USBOnly)
                successCount = SendLockDownCountUSB(gatewayList, lockCommand);
            else
            {
                int usbSuccessCount = 0;
                Task<int> usbSendTask = null;

                if (gatewayList.Any(p => p.IsUSB))
                    usbSendTask = Task<int>.Factory.StartNew(() => { return SendLockDownCountUSB(gatewayList.Where(p => p.IsUSB).ToList(), lockCommand); });

                int ntxSuccessCount = 0;
                if (gatewayList.Any(p => p.IsUSB == false))
                    ntxSuccessCount = SendLockDownCountNTX(gatewayList.Where(p => p.IsUSB == false).ToList(), lockCommand);

                if (usbSendTask != null)
                {
                    usbSendTask.Wait();
                    usbSuccessCount = usbSendTask.Result;
                }
                successCount = usbSuccessCount + ntxSuccessCount;
            }

            return successCount;
        }

        /// <summary>
        /// Counts the gateways with locks that took the command; failures raise FailToCommunicate.
        /// </summary>
        private int SendLockDownCountNTX(IList<Gateway> gatewayList, NetworkLockCommands lockCommand)
        {
            
            int successCount = 0;
            foreach (var gateway in gatewayList)
            {
                if (gateway.AssignedLocks > 0)
                {
                    if (new LockDownCommand(gateway, lockCommand).communicate(1))
                        ++successCount;
                    else
                        OnFailToCommunicate(gateway);
                }
            }
            return successCount;
        }

        /// <summary>
        /// Same logic as SendLockDownCountNTX, applied to the USB subset; both loops send one
        /// gateway at a time.
        /// </summary>
        private int SendLockDownCountUSB(IList<Gateway> gatewayList, NetworkLockCommands lockCommand)
        {
            
            int successCount = 0;
            foreach (var gateway in gatewayList)
            {
                if (gateway.AssignedLocks > 0)
                {
                    if (new LockDownCommand(gateway, lockCommand).communicate(1))
                        ++successCount;
                    else
                        OnFailToCommunicate(gateway);
                }
            }
            return successCount;
        }

        /// <summary>
        /// Sends LockClockCommand to gateways in batches. Within a batch, picked channels are at
        /// least 5 apart. Each batch is split into USB and network sends, and there is a 5-second
        /// pause between batches.
        /// </summary>
        public void sendDateTime(IList<Gateway> gateways)
        {
            if (!(canSendGlobalCommand(gateways)))
                return;

            IList<Gateway> GatewayList = new List<Gateway>();
            // Ascending channel order lets the single greedy pass below build each batch.
            GatewayList = gateways.OrderBy(e => e.RFChannel).ToList();

            while (GatewayList.Count > 0)
            {
                IList<Gateway> gateways1 = new List<Gateway>();
                // Starts 5 below channel 0, so the lowest channel is always picked. For example,
                // channels 3, 8, 12, 20 give a first batch of 3, 8 and 20, then a batch of 12.
                int temprFchannel = -5;
                foreach (var gateway in GatewayList)
                {
                    if ((gateway.RFChannel - temprFchannel) >= 5)
                    {
                        gateways1.Add(gateway);
                        temprFchannel = gateway.RFChannel;
                    }
                }

                // Removal happens after the loop, because removing from GatewayList while
                // enumerating it would throw.
                foreach (var gateway in gateways1)
                {
                    GatewayList.Remove(gateway);
                }              

                if (ApplicationData.applicationData.USBOnly)
                    SendDateTimeUSB(gateways1);
                else
                {
                    if (gateways1.Any(p => p.IsUSB))
                        SendDateTimeUSB(gateways1.Where(p => p.IsUSB).ToList());

                    if (gateways1.Any(p => p.IsUSB == false))
                        SendDateTimeNTX(gateways1.Where(p => p.IsUSB == false).ToList());
                }

                // The pause and the status message happen only when another batch remains.
                if (GatewayList.Count() > 0)
                {
                    ApplicationData.applicationData.statusMessage = Strings.SendingDateTime;
                    Thread.Sleep(5000);
                }
            }            
        }

        private void SendDateTimeNTX(IList<Gateway> gatewayList)
        {
            // The result of communicate is ignored, so the clock update reports no failures.
            // Gateways with zero locks are skipped.
            Parallel.ForEach(gatewayList, (gateway) =>
                {
                    if (gateway.AssignedLocks > 0)
                    {
                        new LockClockCommand(gateway, 0).communicate(1);
                    }
                });
        }

        private void SendDateTimeUSB(IList<Gateway> gatewayList)
        {
            foreach (var gateway in gatewayList)
            {
                if (gateway.AssignedLocks > 0)
                {
                        new LockClockCommand(gateway, 0).communicate(1);
                }                
            }
        }
    }
}
