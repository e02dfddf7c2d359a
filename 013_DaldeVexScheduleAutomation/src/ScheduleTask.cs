/*
 * Schedules and runs the wireless command for one network detail at a daily time of day. The
 * constructor arms a one-shot timer for the next occurrence of the network's ScheduleTime. When
 * the timer fires, the task raises execute, and the owner later calls executeCommand on its own
 * thread. That run claims a communication flag shared by all tasks, sends the command, saves the
 * network, then re-arms for the next day or raises remove. cancelExecute and Dispose cancel the
 * token passed to the send.
 */
using DaldeVex.Common;
using DaldeVex.Communication.NetworkCommands;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;

using System;
using System.Threading;
using System.Collections.Generic;

namespace DaldeVex.ScheduleAutomation
{
    internal class ScheduleTask : IDisposable
    {
        public delegate void scheduleTaskEventHandler(ScheduleTask scheduleTask);
        public event scheduleTaskEventHandler execute, completed, remove;

        public NetworkDetail networkDetail { get; protected set; }

        private bool _disposed = false;

        private Timer _timer;

        private CancellationTokenSource _cancel;

        /// <summary>
        /// Static, so every task in the process shares it; it guards the test-and-set of
        /// IsCommunicating.
        /// </summary>
        private static readonly object _communicationLock = new object();

        public ScheduleTask(NetworkDetail networkDetail)
        {
            this.networkDetail = networkDetail;
            calculate();
        }

        private void calculate()
        {
            if (_disposed)
                return;

            // A new source is made on each arming, so a cancel affects only the coming run.
            _cancel = new CancellationTokenSource();

            // Today's date plus the configured time of day; if that moment has passed, the timer
            // is set for the same time tomorrow, e.g. 02:00 seen at 09:00 fires in 17 hours. A
            // moment under a second away counts as passed: the timer may fire a little early, and
            // the re-arm after a short run must not fire the same day again.
            DateTime scheduleTime = DateTime.Now.Date.Add(networkDetail.Network.ScheduleTime.Value);
            if (scheduleTime.CompareTo(DateTime.Now.AddSeconds(1)) >= 0)
                _timer = new Timer(executeFire, this, scheduleTime.Subtract(DateTime.Now), new TimeSpan(-1));
            else
                _timer = new Timer(executeFire, this, scheduleTime.AddDays(1).Subtract(DateTime.Now), new TimeSpan(-1));
        }

        private void executeFire(object state)
        {
            if (_disposed)
                return;

            // The fired timer is released here; calculate creates a new one if the schedule stays
            // active.
            _timer.Dispose();
            _timer = null;

            if(execute != null)
                execute(this);
        }

        public void executeCommand()
        {
            try
            {
                // A cancelled task skips the send, but the finally block still raises completed
                // and then re-arms or removes it.
                if (_cancel.IsCancellationRequested)
                    return;

                List<NetworkDetail> networkDetails = new List<NetworkDetail>();
                networkDetails.Add(networkDetail);

                try
                {
                    // Polls every 20 ms until the shared flag is clear, then sets it inside the
                    // lock, so only one task communicates at a time.
                    while (true)
                    {
                        lock (_communicationLock)
                        {
                            if (!ApplicationData.applicationData.IsCommunicating)
                            {
                                ApplicationData.applicationData.IsCommunicating = true;
                                break;
                            }
                        }
                        Thread.Sleep(20);
                    }
                    
                    var commands = new SendReceiveWirelessCommand(networkDetails, _cancel, null);

                    // LastExecuted changes only when communicate reports success.
                    if (commands.communicate(1, 1d))
                        networkDetail.Network.LastExecuted = DateTime.Now;

                    ApplicationData.applicationData.IsCommunicating = false;
                }
                catch { ApplicationData.applicationData.IsCommunicating = false; }

                if (!_disposed)
                {
                    // A non-repeating schedule is turned off after any run, successful or not.
                    if (!networkDetail.Network.ScheduleRepeat)
                        networkDetail.Network.ScheduleActive = false;

                    Database.saveChanges(networkDetail.Network);
                }
            }
            catch (Exception ex) { handleException(ex); }
            finally
            {
                if (completed != null)
                    completed(this);

                if (!_disposed)
                {
                    // An active schedule re-arms for its next time; otherwise remove lets the
                    // runner drop and dispose this task.
                    if (networkDetail.Network.ScheduleActive)
                        calculate();
                    else
                        remove(this);
                }
            }
        }

        public void cancelExecute(NetworkDetail networkDetail)
        {
            // Only ConfigID is compared here; the runner has already matched LockProfileID.
            if (this.networkDetail.ConfigID == networkDetail.ConfigID && _cancel != null)
                _cancel.Cancel();
        }

        /// <summary>
        /// Errors while writing the log are swallowed, so logging never throws out of the finally
        /// path.
        /// </summary>
        private void handleException(Exception ex) { try { Logger.logger.WriteToFile("ScheduleAutomation", ex.ToString()); } catch { } }

        public void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;

            if (_cancel != null)
            {
                // Cancelling first lets a send in progress see the token before the source is
                // disposed.
                _cancel.Cancel();
                _cancel.Dispose();
                _cancel = null;
            }

            networkDetail = null;

            if (_timer != null)
            {
	            _timer.Dispose();
	            _timer = null;
			}
        }
    }
}
