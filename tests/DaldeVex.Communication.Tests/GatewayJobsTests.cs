using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.NetworkCommands;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using DaldeVex.Stubs;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;

namespace DaldeVex.Communication.Tests
{
    /// <summary>
    /// The gateway jobs as the client calls them, against the gateway simulator on 127.0.0.1 (discovery and
    /// configuration on 30718, the encrypted tunnel on 10001, the USB bridge through stubs/siusbx). Under Mono
    /// a Gateway cannot be built (it holds WPF fields) and a LockProfile cannot be joined to its NetworkLock
    /// (EF then loads every type of the model, Gateway among them), so only the jobs reached through a
    /// discovered device or an initializer run here.
    /// </summary>
    [Collection("gateway")]
    public class GatewayJobsTests : IDisposable
    {
        const string key = "A1B2C3";
        readonly GatewaySimulator sim = new GatewaySimulator();
        readonly SimLock lock1 = new SimLock { Address = 1, SerialNo = "0A0B0C01", LockType = 51, BluetoothMac = new byte[] { 0xC0, 1, 2, 3, 4, 5 } };
        readonly SimLock lock2 = new SimLock { Address = 2, SerialNo = "0A0B0C02", LockType = 51 };

        static GatewayJobsTests()
        {
            // the adapter and search address the program is set to, and no UI to show messages on
            ProtocolHelper.protocolHelper.interfaceIPAddress = IPAddress.Loopback;
            DeviceSearchCommand.searchAddress = IPAddress.Loopback.ToString();
            ApplicationData.applicationData.IsHideMessage = true;
        }

        public GatewayJobsTests()
        {
            sim.LocksInRange.AddRange(new[] { lock1, lock2 });
            sim.Assign(key, lock1);
            Environment.SetEnvironmentVariable("SIUSBX_PORT", sim.UsbPort.ToString());
        }

        public void Dispose() => sim.Dispose();

        static CommunicationDevice device(bool usb = false) => new DeviceSearchCommand(null, 2) { DiscoverySearch = usb }.search(false).Single(d => d.IsUSB == usb);

        static InitializerNetwork tunnel(string code = key, CancellationTokenSource cancel = null) => new InitializerNetworkTCP("127.0.0.1", code, 10001, cancel);

        // what CommandBaseNetwork.communicate() does for one attempt: connect, then run the command on that link
        // (LockClockCommand's own communicate() first verifies its Gateway, which Mono cannot load)
        static bool run(CommandBaseNetwork command)
        {
            using (var init = command.initialize())
                return init.initialized && command.communicate(init);
        }

        [Fact]
        public void DeviceSearch_finds_the_LAN_gateway_and_the_USB_dongle()
        {
            var found = new DeviceSearchCommand(null, 2) { DiscoverySearch = true }.search(false);
            Assert.Equal(2, found.Count);
            Assert.Equal(("127.0.0.1", "00204A123456", "6.8"), (found[0].IPAddress, found[0].MACAddress, found[0].FirwareVersion));
            Assert.Equal(("GW000001", "USB-GW", "6.8"), (found[1].SerialNo, found[1].LinkName, found[1].FirwareVersion));
        }

        [Fact]
        public void LockClock_sets_the_lock_clock_through_the_tunnel_and_over_USB()
        {
            Assert.True(run(new LockClockCommand(InitializerNetwork.Get(device(), key), 1)));
            Assert.InRange((DateTime.Now - lock1.Clock.Value).TotalSeconds, -2, 5);

            lock1.Clock = null;
            Assert.True(run(new LockClockCommand(InitializerNetwork.Get(device(usb: true), key), 0)));
            Assert.NotNull(lock1.Clock);
        }

        [Fact]
        public void LocksStatus_makes_the_gateway_poll_its_locks_into_the_table()
        {
            lock1.Status = 0x05;
            Assert.True(new LocksSatusCommand(tunnel()).communicate());
            Assert.Equal(0x05, sim.Table[0][7]);
        }

        [Fact]
        public void A_wrong_security_key_is_reported()
        {
            var init = tunnel("ZZZZZZ");
            Assert.False(run(new LockClockCommand(init, 1)));
            Assert.True(init.security);
            Assert.Single(sim.Received);
            Assert.Null(lock1.Clock);
        }

        [Fact]
        public void No_gateway_at_the_address_fails_without_a_send()
        {
            var init = new InitializerNetworkTCP("127.0.0.1", key, 1);
            Assert.False(run(new LockClockCommand(init, 1)));
            Assert.False(init.initialized);
            Assert.Empty(sim.Received);
        }

        [Fact]
        public void A_command_for_a_lock_not_in_the_table_is_refused_with_a_NAK()
        {
            var command = new LockClockCommand(tunnel(), lock2.Address);
            Assert.False(run(command));
            Assert.Equal(string.Format(Strings.RejectedCommand, "127.0.0.1"), command.resposeMessage);
            Assert.Null(lock2.Clock);
        }

        [Fact]
        public void Cancel_ends_the_wait_for_a_silent_gateway()
        {
            sim.Mute = true;
            var cancel = new CancellationTokenSource(500);
            var watch = Stopwatch.StartNew();
            var command = new LockClockCommand(tunnel(cancel: cancel), 1);
            Assert.False(run(command));
            Assert.InRange(watch.Elapsed.TotalSeconds, 0, 5);
            Assert.Null(command.response);
        }
    }
}
