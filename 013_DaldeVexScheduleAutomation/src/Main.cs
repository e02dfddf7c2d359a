/*
 * Runs scheduled wireless commands for a group of network details, one task object per detail.
 * Each task arms its own timer; when it fires, the task raises execute, and the runner forwards
 * that to its own listeners, queues the task and signals a wait handle. A single background loop,
 * started by the constructor, takes queued tasks in order and runs them one at a time. Finished
 * tasks report through completed, which is forwarded, and through remove, which drops and disposes
 * them. Dispose sets a shared flag that every handler checks, disposes the tasks and wakes the
 * loop so it can exit.
 */
using DaldeVex.Model;

using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DaldeVex.ScheduleAutomation
{
    public delegate void scheduleWirelessEventHandler(NetworkDetail networkDetail);

    internal class ScheduleTaskRunner : IDisposable
    {
        /// <summary>
        /// execute is raised when a task's timer fires, before it is queued; completed is raised
        /// after each run ends, including cancelled or failed runs.
        /// </summary>
        public event scheduleWirelessEventHandler execute, completed;

        private IList<ScheduleTask> _scheduleTasks;

        /// <summary>
        /// Filled from timer threads and drained by the loop thread, so every enqueue and dequeue
        /// locks the queue itself.
        /// </summary>
        private Queue<ScheduleTask> _scheduleTasksToRun;

        /// <summary>
        /// Starts unsignaled; each Set releases one WaitOne, and the loop only waits once the queue
        /// is empty, so signals that arrive together are not lost.
        /// </summary>
        private AutoResetEvent _autoEvent;

        private bool _disposed;

        public ScheduleTaskRunner()
        {
            _scheduleTasks = new List<ScheduleTask>();
            _scheduleTasksToRun = new Queue<ScheduleTask>();
            _autoEvent = new AutoResetEvent(false); 

            // The loop runs on a pool task for the runner's whole life and ends only when
            // _disposed is seen.
            Task.Factory.StartNew(() => { executeCommand(); });
        }

        /// <summary>
        /// Each task's constructor arms its timer at once, so the handlers are attached right after
        /// construction.
        /// </summary>
        public void createScheduleTasks(IGrouping<string, NetworkDetail> networkDetailGroup)
        {
            ScheduleTask scheduleTask;
            foreach (NetworkDetail networkDetail in networkDetailGroup)
            {
                scheduleTask = new ScheduleTask(networkDetail);
                scheduleTask.execute += scheduleTask_execute;
                scheduleTask.remove += scheduleTask_remove;
                scheduleTask.completed += scheduleTask_completed;

                _scheduleTasks.Add(scheduleTask);
            }
        }

        private void scheduleTask_completed(ScheduleTask scheduleTask)
        {
            if(_disposed)
                return;

            if (completed != null)
                completed(scheduleTask.networkDetail);
        }

        private void scheduleTask_remove(ScheduleTask scheduleTask)
        {
            if (_disposed)
                return;

            if (_scheduleTasks.Contains(scheduleTask))
            {
                lock (_scheduleTasks)
                {
                    // Checked again under the lock because another thread may have removed the
                    // task since the first check.
                    if (_scheduleTasks.Contains(scheduleTask))
                        _scheduleTasks.Remove(scheduleTask);

                    scheduleTask.Dispose();
                }
            }
        }

        private void scheduleTask_execute(ScheduleTask scheduleTask)
        {
            if(_disposed)
                return;

            // Raised before queuing, so listeners hear about the run before the loop picks the
            // task up.
            if (execute != null)
                execute(scheduleTask.networkDetail);
            
            lock (_scheduleTasksToRun)
                _scheduleTasksToRun.Enqueue(scheduleTask);
            // Set comes after the enqueue, so the woken loop always finds the task.
            _autoEvent.Set();
        }

        /// <summary>
        /// Runs one task at a time; a run can still wait inside ScheduleTask.executeCommand until
        /// no other communication is in progress.
        /// </summary>
        public void executeCommand()
        {
            while (!_disposed)
            {
                ScheduleTask nextTask = null;
                lock (_scheduleTasksToRun)
                {
                    if (_scheduleTasksToRun.Count > 0)
                        nextTask = _scheduleTasksToRun.Dequeue();
                }

                if (nextTask != null)
                    nextTask.executeCommand();
                else
                    _autoEvent.WaitOne();

                // Each pass loops back, so task runs and wake-ups do not grow the stack.
            }
        }

        public void cancelExecute(NetworkDetail networkDetail)
        {
            if (_disposed)
                return;

            // A match needs both ConfigID and LockProfileID; SingleOrDefault throws if two tasks
            // match both.
            ScheduleTask scheduleTask = _scheduleTasks.SingleOrDefault(e => e.networkDetail.ConfigID == networkDetail.ConfigID && e.networkDetail.LockProfileID == networkDetail.LockProfileID);
            if (scheduleTask != null)
                scheduleTask.cancelExecute(networkDetail);
        }

        /// <summary>
        /// Counts tasks that have not yet been removed.
        /// </summary>
        public int count { get { return _scheduleTasks.Count; } }

        public void Dispose()
        {
            if (_disposed)
                return;

            // Set first, so handlers raised by tasks during disposal return at once and the loop
            // stops at its next check.
            _disposed = true;

            _scheduleTasksToRun.Clear();
            lock (_scheduleTasks)
            {
                Parallel.ForEach(_scheduleTasks, scheduleTask => 
                {
                    scheduleTask.Dispose();

                    scheduleTask.completed -= scheduleTask_completed;
                    scheduleTask.execute -= scheduleTask_execute;
                    scheduleTask.remove -= scheduleTask_remove;
                });
                _scheduleTasks.Clear();
            }

            // Wakes a loop blocked in WaitOne so it rechecks _disposed and leaves.
            _autoEvent.Set();

            _scheduleTasksToRun = null;
            _scheduleTasks = null;
        }
    }
}
