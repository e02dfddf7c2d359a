/*
 * Reads logs and programs from every enabled DTM entry in one serial session. communicate() opens
 * the port with the baud change and turns each enabled entry with a nonzero command into a
 * sub-command, chosen by the command model of its lock profile. It then runs
 * communicate(initializer), which transfers all sub-commands, signs out and only then lets each
 * one process the data it received. The sub-command list lasts for one call and is cleared in the
 * finally block.
 */
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Packagers;
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace DaldeVex.Communication.DTMCommands
{
    public class ReceiveCommandDTM : CommandBaseDTM
    {
        private IEnumerable<DTMDetail> _dtms;
        IList<CommandBaseDTM> _commands;
        public ReceiveCommandDTM(InitializerSerialDTM initializer, IEnumerable<DTMDetail> dtms, CommunicationOptionDTM option)
            : base(initializer)
        {
            this.option = option;
            this._dtms = dtms;
        }

        public override bool communicate()
        {
            option.startCommunication();

            try
            {
                using (InitializerSerialDTM i = this.initialize())
                {
                    if (i.initialized)
                    {
                        // Entries that are disabled or have Command 0 are skipped; command kinds
                        // other than receiveLog and sendProgram add no sub-command.
                        var dtms = _dtms.Where((e) => e.Enabled && (e.Command != 0));
                        _commands = new List<CommandBaseDTM>();
                        foreach (var dtm in dtms)
                        {
                            // A cancel stops building the list, but the commands already built are
                            // still run.
                            if (initializer.cancel.IsCancellationRequested) { break; }
                            var model = dtm.LockProfile.getCommandModel() as CommandModelSerialBase;
                            var dtmCommand = model.getDTMCommand(dtm);
                            if (dtmCommand.command == DTMFunctions.receiveLog)
                            {
                                _commands.Add(model.getRecevieLogCommandDTM(option, dtm, dtmCommand));
                            }
                            else if (dtmCommand.command == DTMFunctions.sendProgram)
                            {
                                _commands.Add(model.getRecevieProgramCommandDTM(option, dtm, dtmCommand));
                            }
                        }
                        if (this.communicate(i))
                        {
                            deviceResponseFire(new DeviceMessageEventArgs(Strings.CommunicationCompleted));
                            return true;
                        }
                    }
                    return false;
                }
            }
            catch (OperationCanceledException)
            {
                // A cancellation exception ends the call without a message of its own; the cancel
                // message comes from the finally block.
                return false;
            }
            catch (Exception knownException)
            {
                deviceResponseFire(new DeviceMessageEventArgs(knownException.Message));
                return false;

            }
            finally
            {
                if ((initializer.cancel != null) && initializer.cancel.IsCancellationRequested)
                {
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.ExecutingCancel));
                }
                // Cleared in every outcome so that option shows communication has stopped.
                option.communicating = false;
                if (_commands != null)
                {
                    _commands.Clear();
                }
            }
        }
        public override bool communicate(InitializerSerialDTM initializer)
        {
            try
            {
                option.verifying = false;
                option.maximum = _commands.Count();
                // Starts as true, so an empty command list counts as success.
                this.initializer.success = true;
                foreach (var command in _commands)
                {
                    if (this.initializer.cancel.IsCancellationRequested) { break; }
                    option.lockProfile = command.dtm.LockProfile;
                    // Each sub-command gets up to 10 attempts, one second apart; the first one
                    // that still fails stops the transfer loop.
                    initializer.success = command.communicate(initializer, 10);
                    option.progress++;
                    if (!initializer.success)
                    {
                        break;
                    }
                }
                // The clock is updated only after every transfer succeeded and only with lockClock
                // set; its result is not checked.
                if (initializer.success && this.initializer.lockClock) { updateDateTime(); }
            }
            catch (Exception knownException)
            {
                throw knownException;
            }
            finally
            {
                // Sign-out runs in finally, so it is sent even when a transfer throws or the loop
                // ends early.
                signOut();
            }
            if (!initializer.success) { return false; }
            // Second pass: maximum is set again for the processing phase, and processing happens
            // only after the device session has been signed out.
            option.maximum = _commands.Count();
            if (this.initializer.cancel.IsCancellationRequested) { return false; }
            bool processed = true;
            foreach (var command in _commands)
            {
                option.lockProfile = command.dtm.LockProfile;
                if (initializer.success)
                {
                    // A failing processData makes the overall result false, but the remaining
                    // commands are still processed.
                    if (!command.processData()) { processed = false; }
                }
                option.progress++;
            }
            return processed;
        }

    }
}
