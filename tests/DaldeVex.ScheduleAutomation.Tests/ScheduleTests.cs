using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DaldeVex.Communication.NetworkCommands;
using DaldeVex.Model;
using DaldeVex.ScheduleAutomation;
using Xunit;

namespace DaldeVex.ScheduleAutomation.Tests
{
    public class ScheduleTests
    {
        // A selected detail; its lock profile and gateway can't be built under Mono (WPF fields), so a
        // detail with a direction fails its sync, one without has nothing to send.
        static NetworkDetail detail(bool repeat, double seconds, int command = CommunicationDirection.None)
        {
            var network = Network.CreateNetwork(1, 1, 1, true, repeat);
            network.ScheduleTime = DateTime.Now.AddSeconds(seconds).TimeOfDay;
            var networkDetail = NetworkDetail.CreateNetworkDetail(1, 7, command, true, (int)WirelessStatus.linked);
            networkDetail.Network = network;
            return networkDetail;
        }

        [Theory]
        [InlineData(false, CommunicationDirection.None)]
        [InlineData(true, CommunicationDirection.None)]
        [InlineData(false, CommunicationDirection.Receive)]
        public void FiredTask_RaisesEvents_AndAppliesRepeatRule(bool repeat, int command)
        {
            var networkDetail = detail(repeat, 2, command);
            var executed = new List<NetworkDetail>();
            var done = new ManualResetEventSlim();
            using (var schedule = new ScheduleWireless(new[] { networkDetail }.GroupBy(e => "127.0.0.1")))
            {
                schedule.execute += e => executed.Add(e);
                schedule.completed += e => done.Set();
                Assert.Equal(1, schedule.count);

                Assert.True(done.Wait(10000));
                // The save that follows the sync fails here (no Entity Framework under Mono); it is
                // caught and logged, and the schedule rule still applies.
                Thread.Sleep(500);
                Assert.Equal(repeat ? 1 : 0, schedule.count);
                Assert.Equal(new[] { networkDetail }, executed);
                // Only a sync that succeeded stamps the network.
                Assert.Equal(command == CommunicationDirection.None, networkDetail.Network.LastExecuted != null);
                Assert.Equal(repeat, networkDetail.Network.ScheduleActive);
            }
        }

        [Fact]
        public void CancelledPendingRun_SkipsSync_AndKeepsTheSchedule()
        {
            var networkDetail = detail(false, 2);
            var done = new ManualResetEventSlim();
            int executed = 0;
            using (var schedule = new ScheduleWireless(new[] { networkDetail }.GroupBy(e => "127.0.0.1")))
            {
                schedule.execute += e => executed++;
                schedule.completed += e => done.Set();
                schedule.cancelExecute(networkDetail);

                Assert.True(done.Wait(10000));
                // Re-armed for tomorrow, so nothing fires again today.
                Thread.Sleep(500);
                Assert.Equal(1, executed);
                Assert.Null(networkDetail.Network.LastExecuted);
                Assert.True(networkDetail.Network.ScheduleActive);
                Assert.Equal(1, schedule.count);
            }
        }
    }
}
