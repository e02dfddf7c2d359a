/*
 * Writes the data chosen in the lock options to a lock in one serial session, in two rounds.
 * communicate() opens and verifies the session, then sends a feature packet followed by user and
 * schedule packets. Next it builds a second list with another feature packet, the feature or
 * group-status packet and the date-time packet, sends that list and signs out.
 * communicate(initializer) sends whatever is in the current packager list and updates each
 * packager's status. The list is cleared between rounds and again in the finally block, and a
 * global communication flag stays set while the session is open.
 */
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace DaldeVex.Communication.LockCommands
{
    public class SendCommand : CommandBaseLock
    {
        #region Properties
        /// <summary>
        /// Communication options.
        /// </summary>
        public CommunicationOptionsLock options { get; set; }
        /// <summary>
        /// Holds the packagers for one round at a time and is cleared after that round is sent.
        /// </summary>
        IList<Packagers.IPackager> packagers { get; set; }
        #endregion Properties

        #region Constructors
        public SendCommand(InitializerSerialLock initializer, CommunicationOptionsLock options)
            : base(initializer)
        {
            this.options = options;
        }
        #endregion Constructors

        #region Methods
        public override bool communicate()
        {
            // All statuses are reset before starting so that results from a previous run don't
            // show.
            options.resetStatus(CommunicationStatus.stop);
            packagers = new List<Packagers.IPackager>();
            options.message = Strings.PleaseEnterPCDataCommand;
            options.lockVerifing = true;
            bool success = false;
            try
            {
                using (InitializerSerialLock i = this.initialize(options))
                {
                    options.message = i.message;
                    options.lockVerifing = false;
                    // Set after initialize returns and cleared in the finally block, in every
                    // outcome.
                    ApplicationData.applicationData.IsCommunicationStatus = true;
                    if (i.initialized)
                    {
                        FireCommStarted();
                        // Only the first selected item, checked in the order users, schedules,
                        // features, date-time, is marked as processing at the start.
                        if (options.users.selected) { options.users.resetStatus(CommunicationStatus.processing); }
                        else if (options.schedules.selected) { options.schedules.resetStatus(CommunicationStatus.processing); }
                        else if (options.features.selected) { options.features.resetStatus(CommunicationStatus.processing); }
                        else if (options.dateTime.selected) { options.dateTime.resetStatus(CommunicationStatus.processing); }

                        // Round one starts with this feature packager, built with the flags false,
                        // false, true; the same call also heads round two.
                        packagers.Add(i.commandModel.getFeaturePackager(i, null, false, false, true));

                        if (options.users.selected) { packagers.Add(initializer.commandModel.getUserPackager(i, options.users)); }
                        if (options.schedules.selected) { packagers.Add(initializer.commandModel.getSchedulePackager(i, options.schedules)); }

                        deviceResponseFire(new DeviceMessageEventArgs(Strings.CommunicationStarted));
                        // This is the round one result. Round two overwrites it below, so only the
                        // last round decides the error message in finally.
                        success = communicate(i);
                        ClearPackgers();

                        if (options.features.selected)
                        {
                            options.features.resetStatus(CommunicationStatus.processing);
                        }
                        packagers.Add(i.commandModel.getFeaturePackager(i, null, false, false, true));

                        // With only group status selected the packager uses the groupStatus
                        // options; if features is selected, alone or together with group status,
                        // it uses the features options and passes both flags.
                        if ((options.groupStatus.selected) && !options.features.selected) { packagers.Add(i.commandModel.getFeaturePackager(i, options.groupStatus, options.features.selected, options.groupStatus.selected, false)); }
                        else if (options.features.selected || options.groupStatus.selected) { packagers.Add(i.commandModel.getFeaturePackager(i, options.features, options.features.selected, options.groupStatus.selected, false)); }

                        if (options.dateTime.selected)
                        {
                            packagers.Add(initializer.commandModel.getDateTimePackager(options.dateTime));
                        }
                        success = communicate(i);
                        ClearPackgers();
                        bool signOuted = i.commandModel.signOut(i);
                        deviceResponseFire(new DeviceMessageEventArgs(Strings.CommunicationCompleted));
                        // The returned value is the sign-out result, not the send result; send
                        // failures show only through the statuses and the message in finally.
                        return signOuted;
                    }
                }
                return false;
            }
            catch (Exception knownException)
            {
                // The inner exception's message is reported when there is one; the original
                // exception is then rethrown.
                string message = knownException.InnerException == null ? knownException.Message : knownException.InnerException.Message;
                options.resetStatus(CommunicationStatus.error);
                deviceResponseFire(new DeviceMessageEventArgs(message));
                throw knownException;
            }
            finally
            {
                ClearPackgers();
                FireCommEnded();
                // Reported when the last round failed or when an exception was thrown before it
                // finished.
                if (!success) { deviceResponseFire(new DeviceMessageEventArgs(Strings.CommunicationCompletedWithError)); }
                ApplicationData.applicationData.IsCommunicationStatus = false;
            }
        }

        private void ClearPackgers()
        {
            if (packagers != null)
            {
                packagers.Clear();
            }
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            bool success = false;
            // success is reset for each packager, so the returned value reflects only the last
            // packager in the list; for example, a failed user packager followed by a successful
            // schedule packager returns true.
            foreach (Packagers.IPackager p in packagers)
            {
                if (p.option != null)
                {
                    ((CommunicationOption)p.option).resetStatus(CommunicationStatus.processing);
                }
                var senders = p.createPackets();
                success = false;
                // A packager that yields no packets counts as failed and gets error status.
                if (senders != null)
                {
                    success = true;
                    int i = 0;
                    int count = senders.Count();
                    foreach (var sender in senders)
                    {
                        if (p.option != null)
                        {
                            // Shows the position out of the total; the second of four packets
                            // reports 2 and 4.
                            p.option.message = string.Format(Strings.SendingPacket, ++i, count);
                        }
                        // The first failed send stops this packager, but the later packagers are
                        // still tried.
                        if (!sender.send(initializer.serialPort, initializer.cancel))
                        {
                            success = false;
                            break;
                        }
                    }
                }
                // The status is completed on success, canceled when the user cancelled, and error
                // otherwise.
                if (p.option != null)
                {
                    if (success)
                    {
                        ((CommunicationOption)p.option).resetStatus(CommunicationStatus.completed);
                    }
                    else if ((initializer.cancel != null) && initializer.cancel.IsCancellationRequested)
                    {
                        ((CommunicationOption)p.option).resetStatus(CommunicationStatus.canceled);
                    }
                    else
                    {
                        ((CommunicationOption)p.option).resetStatus(CommunicationStatus.error);
                    }
                }
                // A 100 ms pause separates consecutive packagers.
                Thread.Sleep(100);
            }
            // A cancel forces the result to false, whatever the last packager returned.
            if ((this.initializer.cancel != null) && this.initializer.cancel.IsCancellationRequested)
            {
                deviceResponseFire(new DeviceMessageEventArgs(Strings.ExecutingCancel));
                return false;
            }
            return success;
        }
        #endregion Methods
    }
}
