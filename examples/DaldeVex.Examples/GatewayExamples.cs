using System;
using System.Net;
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.NetworkCommands;
using DaldeVex.Model.Helpers;
using DaldeVex.Stubs;

namespace DaldeVex.Examples
{
    static class GatewayExamples
    {
        const string key = "A1B2C3";

        // the adapter and search address the program is set to: GATEWAY_ADDRESS, or a simulator started here
        static GatewaySimulator start(out string address)
        {
            address = Environment.GetEnvironmentVariable("GATEWAY_ADDRESS");
            GatewaySimulator sim = null;
            if (address == null)
            {
                address = "127.0.0.1";
                sim = simulator(30718, 10001, 0);
                Environment.SetEnvironmentVariable("SIUSBX_PORT", sim.UsbPort.ToString());
            }
            ProtocolHelper.protocolHelper.interfaceIPAddress = IPAddress.Loopback;
            DeviceSearchCommand.searchAddress = address;
            ApplicationData.applicationData.IsHideMessage = true;
            return sim;
        }

        static GatewaySimulator simulator(int configPort, int tunnelPort, int usbPort)
        {
            var sim = new GatewaySimulator(configPort, tunnelPort, usbPort);
            var lock1 = new SimLock { Address = 1, SerialNo = "0A0B0C01", LockType = 51 };
            sim.LocksInRange.AddRange(new[] { lock1, new SimLock { Address = 2, SerialNo = "0A0B0C02", LockType = 51 } });
            sim.Assign(key, lock1);
            return sim;
        }

        // gwsim [config port] [tunnel port] [usb port]: the gateway simulator alone, until Enter
        [Example("gwsim")]
        static void Simulator(string[] args)
        {
            int port(int i, int d) => args.Length > i ? int.Parse(args[i]) : d;
            using (var sim = simulator(port(0, 30718), port(1, 10001), port(2, 0)))
            {
                Console.WriteLine($"gateway simulator on 127.0.0.1: discovery/config {sim.ConfigPort}, tunnel {sim.TunnelPort}, USB bridge {sim.UsbPort} (SIUSBX_PORT={sim.UsbPort}); code {key}, lock 1 assigned, locks 1 and 2 in range. Enter stops it.");
                Console.ReadLine();
            }
        }

        // gw-discover: DeviceSearchCommand with the USB search, as the add-gateway dialog runs it
        [Example("gw-discover")]
        static void Discover(string[] args)
        {
            using (start(out string address))
                foreach (var d in new DeviceSearchCommand(null, 2) { DiscoverySearch = true }.search(false))
                    Console.WriteLine(d.IsUSB ? $"USB gateway {d.SerialNo} ({d.LinkName}), firmware {d.FirwareVersion}"
                                              : $"gateway {d.IPAddress} MAC {d.MACAddress}, firmware {d.FirwareVersion}");
        }

        // gw-clock [lock address]: sets a lock's clock through the encrypted tunnel of the gateway found first
        [Example("gw-clock")]
        static void Clock(string[] args)
        {
            using (var sim = start(out string address))
            {
                var device = new DeviceSearchCommand(null, 2).search();
                var command = new LockClockCommand(InitializerNetwork.Get(device, key), args.Length > 0 ? int.Parse(args[0]) : 1);
                Console.WriteLine($"set clock: {command.communicate()} {command.resposeMessage}");
                if (sim != null)
                    foreach (var l in sim.LocksInRange)
                        Console.WriteLine($"lock {l.Address}: clock {l.Clock?.ToString("yyyy-MM-dd HH:mm:ss") ?? "not set"}");
            }
        }
    }
}
