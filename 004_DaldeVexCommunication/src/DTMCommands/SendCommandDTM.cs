/*
 * Writes programs to every enabled DTM entry over one serial session. communicate() opens the port
 * without changing the baud rate and refuses to go on without a security key. It then builds one
 * packager per enabled entry from the command model of its lock profile. communicate(initializer)
 * erases the device, which also applies the configured rate, sends each packager's packets in
 * order, optionally updates the clock and always signs out.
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
using System.Runtime.CompilerServices;

namespace DaldeVex.Communication.DTMCommands
{
    public class SendCommandDTM : CommandBaseDTM
    {
        IEnumerable<DTMDetail> _dtms;
        IList<IPackager> _packagers;
        public SendCommandDTM(InitializerSerialDTM initializer, IEnumerable<DTMDetail> dtms, CommunicationOptionDTM option)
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
                // initialize(false) keeps the port at 9600 here; erase later switches it to the
                // configured rate.
                using (InitializerSerialDTM i = this.initialize(false))
                {
                    // Checked after the port has been opened; an empty key ends the call, and the
                    // using block still disposes the session.
                    if (string.IsNullOrEmpty(i.account.SecurityKey))
                    {
                        deviceResponseFire(new DeviceMessageEventArgs(Strings.SetSecurityPassword));
                        return false;
                    }
                    if (i.initialized)
                    {
                        var dtms = _dtms.Where((e) => e.Enabled && (e.Command != 0));
                        _packagers = new List<IPackager>();
                        foreach (var dtm in dtms)
                        {
                            if (initializer.cancel.IsCancellationRequested) { break; }
                            var model = (CommandModelSerialBase)dtm.LockProfile.getCommandModel();
                            var dtmCommand = model.getDTMCommand(dtm);
                            // The packager comes from the shared CommandModels table keyed by lock
                            // profile, while the command is read from the model of the same
                            // profile.
                            _packagers.Add(((CommandModelSerialBase)CommandModels.commandModels[dtm.LockProfile]).getPackagerDTM(i.securityKey, i.baudRate, dtm, dtmCommand, option, initializer.dataRetentionTime, initializer.lockClock));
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
                // The packager list is cleared in every outcome so that a later call starts empty.
                if (_packagers != null)
                {
                    _packagers.Clear();
                }
            }
        }

        public override bool communicate(InitializerSerialDTM initializer)
        {
            try
            {
                // Nothing is sent unless the erase succeeds.
                if (erase())
                {
                    option.maximum = _packagers.Count;
                    option.verifying = false;
                    foreach (var packager in _packagers)
                    {
                        if (this.initializer.cancel.IsCancellationRequested) { break; }
                        // Only DTM model packagers carry a lock profile to show; for any other
                        // packager the profile is cleared.
                        if (packager is PackagerDTMModelBase)
                        {
                            option.lockProfile = ((PackagerDTMModelBase)packager).dtm.LockProfile;
                        }
                        else
                        {
                            option.lockProfile = null;
                        }
                        var senders = packager.createPackets();
                        // A packager that yields no packets is skipped without advancing progress.
                        if (senders != null)
                        {
                            initializer.success = process(senders);
                            option.progress++;
                            // The first packager whose packets fail to send stops the loop, and
                            // success stays false for the result.
                            if (!initializer.success) break;
                        }
                    }
                    if (initializer.success && this.initializer.lockClock) { updateDateTime(); }
                }
            }
            catch (Exception knownException)
            {
                throw knownException;
            }
            finally
            {
                // Sign-out is sent on every path, including exceptions and early breaks.
                signOut();
            }
            if (!initializer.success)
            {
                deviceResponseFire(new DeviceMessageEventArgs(Strings.FailedToCommunicate));
            }
            return initializer.success;
        }

        private bool process(IEnumerable<DaldeVex.Communication.Communicator.ISender> packets)
        {
            int i = 0;
            // Count enumerates the packets once before sending, so the message shows the position
            // out of the total; with 3 packets it reports 1, 2 and then 3 of 3.
            var count = packets.Count();
            foreach (var sender in packets)
            {
                if (option != null) { option.message = string.Format(Strings.SendingCommandFormat, ++i, count); }
                // Stops at the first failed send, and later packets are not attempted.
                if (!sender.send(initializer.serialPort, initializer.cancel)) { return false; }
            }
            return true;
        }

    }
}
