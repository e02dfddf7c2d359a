/*
 * Runs a full data exchange with one lock through its gateway, in this order: upload of the
 * selected profile parts, then the clock, then the event log. Each stage returns true when its
 * option is not selected, and the run stops at the first stage that fails. All stages reuse this
 * command's initializer, and its cancellation token is checked before each stage. The token also
 * decides whether a failure is marked canceled or error on the CommunicationOptions.
 * executeCommands checks the gateway is reachable before any stage and brackets the run with
 * FireCommStarted and FireCommEnded.
 */
using DaldeVex.Common;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Packagers;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class SendReceiveLockCommand : CommandBaseNetwork
    {
        /// <summary>
        /// Holds the selection flags and per-item status for each stage. Sub-commands read it, and
        /// the stages update it through resetStatus.
        /// </summary>
        public CommunicationOptions _options;
        public LockProfile _lockProfile { get; set; }

        /// <summary>
        /// Takes the gateway from the profile's NetworkLock, which must not be null.
        /// </summary>
        public SendReceiveLockCommand(CommunicationOptions options, LockProfile lockProfile, CancellationTokenSource cancel)
            : this(lockProfile.NetworkLock.Gateway, cancel) {
            this._options = options;
            _lockProfile = lockProfile;
        }
        private SendReceiveLockCommand(Gateway gateway, CancellationTokenSource cancel)
            : base(InitializerNetwork.Get(gateway, cancel)) {
            commandName = Strings.Command_DataTransmission;
        }
        protected override void createCommand() {
            //must override
        }
        protected override bool InitializeBridge() {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }

        public override bool communicate(int retry = 1, double wait = 1) {
            if (initializer == null)//cancellation requested
                return false;
            // The completed message is raised only when every selected stage succeeded. On
            // failure, a cancel message is added if the token was cancelled.
            if (executeCommands()) {
                var message = Strings.CommunicationCompleted;
                deviceResponseFire(new DeviceMessageEventArgs(message));
                return true;
            }
            else {
                if (initializer.cancel.IsCancellationRequested) {
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.ExecutingCancel));
                }
                return false;
            }
        }

        private bool executeCommands() {
            try {
                // Every run starts by putting the statuses into the stop state before any stage
                // changes them.
                _options.resetStatus(CommunicationStatus.stop);
                FireCommStarted();
                // The gateway must answer a 5-second search before anything is sent.
                if (new GatewaySearchCommand(_lockProfile.NetworkLock.Gateway, timeoutSecond: 5).VerifyGateway()) {
                    if (!sendProfile()) {
                        if (initializer.cancel.IsCancellationRequested) {
                            // A failed profile upload marks every item, so the later stages that
                            // never ran are marked too.
                            _options.resetStatus(CommunicationStatus.canceled);
                        }
                        else {
                            _options.resetStatus(CommunicationStatus.error);
                        }
                        return false;
                    }
                    // Fixed 250 ms pause between stages.
                    Thread.Sleep(250);
                    if (!sendDateTime()) {
                        if (initializer.cancel.IsCancellationRequested) {
                            // Only the date-time and log items are marked here, leaving the
                            // profile items as the upload set them.
                            _options.resetStatus(CommunicationStatus.canceled, _options.dateTime, _options.eventLogs);
                        }
                        else {
                            _options.resetStatus(CommunicationStatus.error, _options.dateTime, _options.eventLogs);
                        }
                        return false;
                    }
                    Thread.Sleep(250);
                    if (!receiveLog()) {
                        if (initializer.cancel.IsCancellationRequested) {
                            _options.eventLogs.resetStatus(CommunicationStatus.canceled);
                        }
                        else {
                            _options.eventLogs.resetStatus(CommunicationStatus.error);
                        }
                        return false;
                    }
                    return true;
                }
                else {
                    // An unreachable gateway only raises this message. The statuses stay as reset
                    // at the start and the method returns false.
                    deviceResponseFire(new DeviceMessageEventArgs(String.Format(Strings.GatewayNotReachableFormat, _lockProfile.NetworkLock.Gateway.Description, _lockProfile.NetworkLock.Gateway.IPAddress)));
                }
            }
            catch (OperationCanceledException) {
                // Cancellation thrown by a sub-command ends the run as canceled and returns false
                // instead of propagating.
                _options.resetStatus(CommunicationStatus.canceled);
            }
            catch (Exception e) {
                // Any other exception marks everything as error and is rethrown to the caller.
                _options.resetStatus(CommunicationStatus.error);
                throw e;
            }
            finally {
                // Runs on every path, so FireCommEnded always follows FireCommStarted.
                if (initializer.cancel.IsCancellationRequested) {
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.ExecutingCancel));
                }
                FireCommEnded();
            }
            return false;
        }

        private bool sendProfile() {
            if (initializer.cancel.IsCancellationRequested) {
                return false;
            }
            // With none of users, schedules or features selected, the upload is skipped and counts
            // as success.
            if (!_options.users.selected && !_options.schedules.selected && !_options.features.selected) {
                return true;   //skip sending profile
            }
            // The lock's feature flags are adjusted before upload only in a USB session.
            if (_options.features.selected && this.initializer.IsUSBInit) {
                this.UpdateLockFeature();
            }
            _options.resetStatus(CommunicationStatus.processing, _options.users, _options.schedules, _options.features);


            // Collects readable names for the audit entry, e.g. "User Data, Schedule Information".
            IList<string> options = new List<string>();
            IList<IPackager> profileRelateData = new List<IPackager>();

            if (_options.users.selected) {
                // The lock's entry in CommandModels must be a CommandModelNetworkBase, otherwise
                // the cast throws.
                profileRelateData.Add(((CommandModelNetworkBase)CommandModels.commandModels[_lockProfile]).getUserPackager(_lockProfile, _options.users));
                options.Add("User Data");
            }

            if (_options.schedules.selected) {
                profileRelateData.Add(new SchedulePackager(_lockProfile, null));
                options.Add("Schedule Information");
            }

            if (_options.features.selected) {
                profileRelateData.Add(new FeaturePackager(_lockProfile, 855, true, true));
                options.Add("Feature Information");
            }



            // All selected parts go in one SendProfileCommand, in the order users, schedules,
            // features. It is given 2 retries with a wait of 2.
            SendProfileCommand command = new SendProfileCommand(initializer, _lockProfile, profileRelateData.ToArray());

            if (command.communicate(2, 2)) {
                auditCommunicationLog(_lockProfile.Description, "Data Download", string.Join(", ", options.ToArray()));
                options.Clear();
                // After a good upload, a Bluetooth-capable lock with no stored MAC address is
                // asked for it. The result is ignored, so a MAC failure does not fail the upload.
                if (_lockProfile.getModel().IsBluetoothEnabled && _lockProfile.NetworkLock != null && string.IsNullOrEmpty(_lockProfile.NetworkLock.BluetoothMACAddress)) {
                    receiveBlueToothMACAddress();
                }
                _options.resetStatus(CommunicationStatus.completed, _options.users, _options.schedules, _options.features);
                return true;
            }
            else {
                // On failure only the audit entry is written; executeCommands sets the error or
                // canceled status.
                auditCommunicationLog(_lockProfile.Description, "Download Failed", string.Join(", ", options.ToArray()));
                options.Clear();
                return false;
            }
        }

        private void auditCommunicationLog(string location, string action, string description) {

            AuditLogger.auditLogger.LogToDatabase(location, action, description);
        }

        /// <summary>
        /// Applies the same flag change to the in-memory feature and to the stored row, then saves.
        /// Any exception, including the one a missing row causes, is swallowed, so the upload still
        /// goes ahead.
        /// </summary>
        private void UpdateLockFeature() {
            try {
                DisableGlobalCommand(_lockProfile.Feature);
                using (var context = Database.getContext()) {
                    var feature = context.Features.Where(f => f.LockProfileID == _lockProfile.LockProfileID).FirstOrDefault();
                    DisableGlobalCommand(feature);
                    context.SaveChanges();
                }
            }
            catch { }
        }
        /// <summary>
        /// Clears bits 0x08 and 0x80 and sets 0x04 and 0x40, leaving the others alone: 0x88 becomes
        /// 0x44, and 0x00 also becomes 0x44.
        /// </summary>
        private void DisableGlobalCommand(Feature feature) {
            feature.EmgFlagByte &= 0xF7;
            feature.EmgFlagByte |= 0x04;
            feature.EmgFlagByte &= 0x7F;
            feature.EmgFlagByte |= 0x40;
        }
        private bool sendDateTime() {
            if (initializer.cancel.IsCancellationRequested) {
                return false;
            }
            if (!_options.dateTime.selected) {
                return true;
            }
            _options.dateTime.resetStatus(CommunicationStatus.processing);
            // The clock command is addressed by gateway and lock address, and is given 2 retries
            // with a wait of 2.
            LockClockCommand command = new LockClockCommand(initializer, _lockProfile.NetworkLock.Gateway, _lockProfile.NetworkLock.Address);
            if (command.communicate(2, 2)) {
                _options.dateTime.resetStatus(CommunicationStatus.completed);
                auditCommunicationLog(_lockProfile.Description, "Data Download", "Update Date Time");
                return true;
            }
            else {
                // Leaves the date-time status for executeCommands to set.
                return false;
            }
        }
        private bool receiveLog() {
            if (initializer.cancel.IsCancellationRequested) {
                return false;
            }
            if (!_options.eventLogs.selected) {
                return true;
            }
            _options.eventLogs.resetStatus(CommunicationStatus.processing);
            ReceiveLogCommand command = new ReceiveLogCommand(initializer, _lockProfile, _options.eventLogs);
            // Log retrieval gets 2 retries with a longer wait of 5.
            if (command.communicate(2, 5)) {
                auditCommunicationLog(_lockProfile.Description, "Data Download", "Received Log");
                _options.eventLogs.resetStatus(CommunicationStatus.completed);
                return true;
            }
            else {
                // Unlike the other stages, a failed log read raises its own error message here.
                deviceResponseFire(new DeviceMessageEventArgs(Strings.CommunicationError));
                return false;
            }
        }

        private bool receiveBlueToothMACAddress() {
            if (initializer.cancel.IsCancellationRequested) {
                return false;
            }
            // One attempt on the shared initializer, with no CommunicationOption.
            var command = new RetrieveBluetoothMacCommand(initializer, _lockProfile);
            return command.communicate(1, 1);
        }
    }
}
