/*
 * Runs a wireless send and receive pass over the selected lock network details. Each eligible
 * detail is marked Communicating and then processed one at a time on the caller's thread, grouped
 * by gateway. For each detail whose gateway verifies, a profile is sent and the lock clock is set
 * when the direction includes Send, and logs are fetched when it includes Receive; the outcome
 * becomes Success, Lost or Fail. Progress goes through the optional CommunicationOptionWireless
 * and the processing event, and a summary, cancel or error message goes out through
 * deviceResponseFire. The shared CancellationTokenSource stops the loop between details.
 */
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DaldeVex.Communication.Communicator;

namespace DaldeVex.Communication.NetworkCommands
{
    public class SendReceiveWirelessCommand : CommandBaseNetwork
    {
        private CommunicationOptionWireless _option;
        /// <summary>
        /// Set to null when communicate ends, so a second communicate call on the same instance
        /// fails at the Where filter with an ArgumentNullException.
        /// </summary>
        private IEnumerable<NetworkDetail> _networkDetails;
        /// <summary>
        /// Required: communicate reads its Token before the try block without a null check.
        /// </summary>
        private CancellationTokenSource _cancel;

        /// <summary>
        /// Raised with finished false just before a verified detail is worked on, and again with
        /// finished true after the detail is saved; the second raise happens only when an option
        /// object was given.
        /// </summary>
        public delegate void SendReceiveWirelessEventHandler(NetworkDetail networkDetail, bool finished = false);
        public event SendReceiveWirelessEventHandler processing;

        public SendReceiveWirelessCommand(IEnumerable<NetworkDetail> networkDetails, CancellationTokenSource cancel, CommunicationOptionWireless option = null)
        {
            commandName = Strings.Command_DataTransmission;
            _networkDetails = networkDetails;
            _cancel = cancel;
            _option = option;
        }

        protected override void createCommand() { }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm(3000u, 3000u);
        }

        public override bool communicate(int retry = 1, double wait = 1)
        {          
            // Only its cancellation token is used: the loop below is sequential, and the token is
            // checked once per detail before any work on it.
            ParallelOptions parallelOption = new ParallelOptions();
            parallelOption.CancellationToken = _cancel.Token;

            // A detail takes part only if it is selected, enabled and has a direction other than
            // None; for example, an enabled Receive detail with status NotSelected is skipped and
            // keeps its status.
            List<NetworkDetail> list = _networkDetails.Where(n => n.Status != NetworkDetailStatus.NotSelected && n.Enabled && n.Command != CommunicationDirection.None).ToList();
            try
            {
                // Marking every detail up front lets the cancel handler turn the unfinished ones,
                // still Communicating, into Cancelled.
                foreach (NetworkDetail network in list)
                {
                    network.Status = NetworkDetailStatus.Communicating;
                }

                // Gateway 별로 그룹핑
                var grouped = list.GroupBy(e => e.LockProfile.NetworkLock.Gateway.IPAddress);

                int count = list.Count();

                if (_option != null)
                {
                    // progress starts at 1 and grows by one after each detail, whether it
                    // succeeded or not.
                    _option.maximum = count;
                    _option.progress = 1;
                    _option.message = string.Format(Strings.ProcessedFormat, _option.progress, count);
                }

                // GroupBy keeps the order in which gateway IPs first appear, so the details of one
                // gateway run back to back.
                foreach (var items in grouped)
                {
                    foreach (var detail in items)
                    {
                        var gateway = detail.LockProfile.NetworkLock.Gateway;
                        var lockDevice = detail.LockProfile.NetworkLock;

                        parallelOption.CancellationToken.ThrowIfCancellationRequested();
                        // autoSave stays off while this detail's fields change and is turned back
                        // on only after its save finishes normally.
                        detail.autoSave = false;
                        GatewaySearchCommand gatewayCommand = new GatewaySearchCommand(gateway, _cancel, 5);

                        // If the gateway does not verify, nothing is sent and the status stays
                        // Communicating; the detail is still saved and counted, and it later makes
                        // the summary report an error.
                        if (gatewayCommand.VerifyGateway(detail))
                        {
                            // processing event
                            if (processing != null)
                                processing(detail);

                            InitializerNetwork init = InitializerNetwork.Get(gateway, _cancel, false);

                            bool result = false;

                            // A null init skips both transfers, and the detail ends as Lost.
                            if (init != null && (detail.Command == CommunicationDirection.Send || detail.Command == CommunicationDirection.SendReceive))
                            {
                                result = this.sendProfile(detail, init);
                                detail.messageText = Strings.SendingDateTime;

                                LockClockCommand lockClockCommand = new LockClockCommand(gateway, lockDevice.Address);

                                // The gateway is saved only when setting the lock clock succeeds;
                                // a clock failure does not change result.
                                if (lockClockCommand.communicate())
                                {
                                    Database.saveChanges(gateway);
                                }
                            }

                            // 최초 설치시 프로파일 송신 뒤 바로 로그도 송신되는 문제가 발생하여, 강제로 Sleep 삽입. Reader는 1.2초 뒤에 LCD에 표시됨.
                            Thread.Sleep(250);

                            if (init != null && (detail.Command == CommunicationDirection.Receive || detail.Command == CommunicationDirection.SendReceive))
                            {
                                // For SendReceive this overwrites the send result, so the final
                                // status reflects only the log transfer.
                                result = this.receiveLog(detail, init);
                            }

                            //  Communication 결과
                            if (result) detail.Status = NetworkDetailStatus.Success;                            
                            else if (init == null) detail.Status = NetworkDetailStatus.Lost;
                            else detail.Status = NetworkDetailStatus.Fail;
                           
                        }

                        // The finally keeps progress and the completion event going even when
                        // saving the detail throws; that exception then leaves the loop for the
                        // general handler.
                        try
                        {
                            Database.saveChanges(detail);
                        }
                        finally
                        {
                            if (_option != null)
                            {
                                _option.progress++;
                                _option.message = string.Format(Strings.ProcessedFormat, _option.progress, count);

                                // update event
                                if (processing != null)
                                    processing(detail, true);
                            }
                        }

                        detail.autoSave = true;
                    }
                }

                // Any detail that is not Success, including one whose gateway failed to verify,
                // produces the error message; true is returned either way.
                if (list.Any(e => e.Status != NetworkDetailStatus.Success)) { deviceResponseFire(new DeviceMessageEventArgs(Strings.CommunicationError)); }
                else { deviceResponseFire(new DeviceMessageEventArgs(Strings.CommunicationCompleted)); }

                return true;
            }
            catch (OperationCanceledException)
            {
                // Only details still Communicating become Cancelled; finished ones keep Success,
                // Fail or Lost.
                Parallel.ForEach(list, network =>
                {
                    // cancel 처리
                    if(network.Status == NetworkDetailStatus.Communicating)
                    network.Status = NetworkDetailStatus.Cancelled;
                });

                deviceResponseFire(new DeviceMessageEventArgs(Strings.ExecutingCancel));

                //ignore cancel error
                return false;
            }
            catch (Exception e)
            {
                // A SecurityKeyException carried as the inner exception is reported by its
                // instruction text, and anything else by its own message.
                if(e.InnerException is SecurityKeyException exception)
                {
                    deviceResponseFire(new DeviceMessageEventArgs(exception.instruction));
                }
                else
                {
                    deviceResponseFire(new DeviceMessageEventArgs(e.Message));
                }

                return false;
            }
            finally
            {
                // Runs on every exit path, so endCommunication is called whether the pass
                // succeeded, failed or was cancelled.
                if (_cancel != null && _cancel.IsCancellationRequested)
                {
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.ExecutingCancel));
                }

                if (_option != null)
                {
                    _option.endCommunication();
                }

                _networkDetails = null;
            }
        }

        /// <summary>
        /// 로그를 수신합니다.
        /// </summary>
        private bool receiveLog(NetworkDetail networkDetail, InitializerNetwork initializer)
        {
            networkDetail.messageText = Strings.ReceivingLog;
            ReceiveLogCommand receiveLogCommand = new ReceiveLogCommand(initializer, networkDetail.LockProfile, null);
            bool result = receiveLogCommand.communicate(2, 2);
            if (result)
            {
                networkDetail.Status = NetworkDetailStatus.Success;
            }
            else
            {
                networkDetail.Status = NetworkDetailStatus.Fail;
            }

            // The security flag is checked after the status is set, so a detail already marked
            // Success or Fail still aborts the whole pass through the thrown exception.
            if(initializer.security)
            {
                throw new SecurityKeyException(initializer.securityMessage);
            }

            return result;
        }

        /// <summary>
        /// 프로파일을 송신합니다.
        /// </summary>
        private bool sendProfile(NetworkDetail networkDetail, InitializerNetwork initializer)
        {
            // For a USB initializer the lock's EmgFlagByte is changed in memory and in the
            // database before the profile is handed to SendProfileCommand.
            if (initializer.IsUSBInit)
            {
                UpdateLockFeature(networkDetail.LockProfile);
            }

            networkDetail.messageText = Strings.SendingProfile;
            SendProfileCommand sendProfileCommand = new SendProfileCommand(initializer, networkDetail.LockProfile);
            bool result = sendProfileCommand.communicate(2, 2);
            if (initializer.security)
            {
                throw new SecurityKeyException(initializer.securityMessage);
            }

            return result;
        }

        /// <summary>
        /// Applies the same bit change to the in-memory Feature and to the stored row with the
        /// matching LockProfileID. Any failure is swallowed, including a missing row whose null
        /// Feature throws, and changes already made stay in place.
        /// </summary>
        private void UpdateLockFeature(LockProfile lockProfile)
        {
            try
            {
                DisableGlobalCommand(lockProfile.Feature);

                using (DaldeVexEntities context = Database.getContext())
                {
                    Feature feature = context.Features.Where(f => f.LockProfileID == lockProfile.LockProfileID).FirstOrDefault();
                    DisableGlobalCommand(feature);
                    context.SaveChanges();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears bit 3 and sets bit 2, then clears bit 7 and sets bit 6; for example 0x88 becomes
        /// 0x80, then 0x84, then 0x04, then 0x44. Other bits are untouched, and a second call
        /// changes nothing.
        /// </summary>
        private void DisableGlobalCommand(Feature feature)
        {
            feature.EmgFlagByte &= 0xF7;
            feature.EmgFlagByte |= 0x04;
            feature.EmgFlagByte &= 0x7F;
            feature.EmgFlagByte |= 0x40;
        }
    }
}
