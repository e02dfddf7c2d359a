/*
 * Reads the data chosen in the lock options from a lock in one serial session: users, schedules,
 * features or group status and event logs, plus an optional lock ID update. communicate() opens
 * and verifies the session and adds one sub-command per selected item. It then runs
 * communicate(initializer), which transfers with each sub-command, signs out, and only afterwards
 * lets each one process its data. Each option's status moves through processing, paused,
 * completed, canceled or error along the way.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace DaldeVex.Communication.LockCommands
{
    public class ReceiveCommand : CommandBaseLock
    {
        #region Properties
        /// <summary>
        /// Communication options.
        /// </summary>
        private CommunicationOptionsLock options { get; set; }
        #endregion Properties
        /// <summary>
        /// Filled by communicate() and run in order by communicate(initializer); the list is
        /// created once, in the constructor.
        /// </summary>
        private IList<CommandBaseLock> commands { get; set; }

        #region Constructors
        public ReceiveCommand(InitializerSerialLock initializer, CommunicationOptionsLock options)
            : base()
        {
            this.initializer = initializer;
            this.options = options;
            commands = new List<CommandBaseLock>();
        }
        #endregion Constructors

        #region Methods
        public override bool communicate()
        {
            options.message = Strings.PleaseEnterPCDataCommand;
            // Shown while the lock is being verified, then replaced by the session message once
            // initialize returns.
            options.lockVerifing = true;

            try
            {
                using (InitializerSerialLock i = this.initialize(options))
                {
                    options.message = i.message;
                    options.lockVerifing = false;
                    if (i.initialized)
                    {
                        // The lock ID update is added as a packet command before any receive
                        // command, and commands run in the order they were added.
                        if (options.updateLockID.selected) { commands.Add(new SendPacketCommand(i.commandModel.getFeaturePackager(i, null, false, false, true), options.updateLockID)); }
                        if (options.users.selected) { commands.Add(i.commandModel.getRecevieUserCommand(options.users)); }
                        if (options.schedules.selected) { commands.Add(i.commandModel.getRecevieScheduleCommand(options.schedules)); }
                        // Features and group status share one command. With only group status
                        // selected it uses the groupStatus options; with features selected, alone
                        // or together with group status, it uses the features options. Both flags
                        // are passed either way.
                        if (!options.features.selected && options.groupStatus.selected) { commands.Add(i.commandModel.getRecevieFeatureCommand(options.groupStatus, options.features.selected, options.groupStatus.selected)); }
                        else if (options.features.selected || options.groupStatus.selected) { commands.Add(i.commandModel.getRecevieFeatureCommand(options.features, options.features.selected, options.groupStatus.selected)); }
                        if (options.eventLogs.selected) { commands.Add(i.commandModel.getRecevieLogCommand(options.eventLogs)); }
                        if (this.communicate(i))
                        {
                            deviceResponseFire(new DeviceMessageEventArgs(Strings.CommunicationCompleted));
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // The option status is set to error and the message is reported, then the
                // exception is rethrown to the caller.
                options.resetStatus(CommunicationStatus.error);
                deviceResponseFire(new DeviceMessageEventArgs(ex.Message));
                throw ex;
            }
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            FireCommStarted();
            foreach (var command in commands)
            {
                command.option.resetStatus(CommunicationStatus.processing);
                // Each sub-command gets two attempts; the first failure stops the transfer loop
                // and leaves success false for the second pass.
                initializer.success = command.communicate(initializer, 2);
                if (!initializer.success) { break; }
                // A packet command has no data to process later, so it is completed now; receive
                // commands wait in pause until their data has been processed.
                if (command is SendPacketCommand) { command.option.resetStatus(CommunicationStatus.completed); }
                else { command.option.resetStatus(CommunicationStatus.pause); }
            }
            // Sign-out happens before any processing, so the lock is released even if processing
            // is slow or fails.
            initializer.commandModel.signOut(initializer);
            bool processed = true;
            foreach (var command in commands)
            {

                // On a cancel, commands not yet completed become canceled. Otherwise a failed
                // transfer marks the command as error. processData runs only after a fully
                // successful transfer.
                if ((initializer.cancel != null) && initializer.cancel.IsCancellationRequested && command.option.status != CommunicationStatus.completed)
                {
                    command.option.resetStatus(CommunicationStatus.canceled);
                    FireCommEnded();
                }
                else if (!initializer.success)
                {
                    command.option.resetStatus(CommunicationStatus.error);
                    FireCommEnded();
                }
                else
                {
                    command.option.resetStatus(CommunicationStatus.processing);
                    command.option.message = Strings.ProcessingData;
                    if (command.processData()) { command.option.resetStatus(CommunicationStatus.completed); }
                    else { command.option.resetStatus(CommunicationStatus.error); processed = false; FireCommEnded(); }
                }
            }
            // A cancel makes the result false even if every step before it succeeded.
            if ((initializer.cancel != null) && initializer.cancel.IsCancellationRequested)
            {
                deviceResponseFire(new DeviceMessageEventArgs(Strings.ExecutingCancel));
                return false;
            }
            FireCommEnded();
            // True only when all transfers succeeded and every processData returned true.
            return initializer.success && processed;
        }
        #endregion Methods
    }
}
