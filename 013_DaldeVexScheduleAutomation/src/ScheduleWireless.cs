using DaldeVex.Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.ScheduleAutomation
{
    /// <summary>
    /// Public entry point: one runner per group of scheduled network details; the runners' events
    /// are passed on to the caller.
    /// </summary>
    public class ScheduleWireless : IDisposable
    {
        public event scheduleWirelessEventHandler execute, completed;

        private List<ScheduleTaskRunner> _runners = new List<ScheduleTaskRunner>();

        public ScheduleWireless(IEnumerable<IGrouping<string, NetworkDetail>> networkDetailGroups)
        {
            foreach (IGrouping<string, NetworkDetail> networkDetailGroup in networkDetailGroups)
            {
                ScheduleTaskRunner runner = new ScheduleTaskRunner();
                runner.execute += runner_execute;
                runner.completed += runner_completed;
                runner.createScheduleTasks(networkDetailGroup);

                _runners.Add(runner);
            }
        }

        private void runner_execute(NetworkDetail networkDetail)
        {
            if (execute != null)
                execute(networkDetail);
        }

        private void runner_completed(NetworkDetail networkDetail)
        {
            if (completed != null)
                completed(networkDetail);
        }

        public void cancelExecute(NetworkDetail networkDetail)
        {
            foreach (ScheduleTaskRunner runner in _runners)
                runner.cancelExecute(networkDetail);
        }

        public int count { get { return _runners.Sum(e => e.count); } }

        public void Dispose()
        {
            foreach (ScheduleTaskRunner runner in _runners)
            {
                runner.execute -= runner_execute;
                runner.completed -= runner_completed;
                runner.Dispose();
            }
            _runners.Clear();
        }
    }
}
