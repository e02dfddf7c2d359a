using System;
using System.IO;
using System.Linq;
using System.Threading;
using DaldeVex.Common;
using DaldeVex.Communication.NetworkCommands;
using DaldeVex.Model;
using DaldeVex.ScheduleAutomation;

namespace DaldeVex.Examples
{
    static class ScheduleExample
    {
        // schedule [seconds ahead, default 3] [repeat]: one network detail scheduled for a wireless
        // sync a few seconds from now; prints the events and what the run left behind.
        [Example("schedule")]
        static void Run(string[] args)
        {
            // The exception of the database save is written to the debug log.
            var log = Logger.logger;
            Logger.IsDebugLogEnabled = true;

            var network = Network.CreateNetwork(1, 1, 1, true, args.Contains("repeat"));
            network.ScheduleTime = DateTime.Now.AddSeconds(args.Length > 0 && args[0] != "repeat" ? double.Parse(args[0]) : 3).TimeOfDay;
            var detail = NetworkDetail.CreateNetworkDetail(1, 7, CommunicationDirection.None, true, (int)WirelessStatus.linked);
            detail.Network = network;

            var done = new ManualResetEventSlim();
            using (var schedule = new ScheduleWireless(new[] { detail }.GroupBy(e => "127.0.0.1")))
            {
                schedule.execute += e => Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} execute: network {e.ConfigID}, lock profile {e.LockProfileID}");
                schedule.completed += e => { Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} completed: network {e.ConfigID}"); done.Set(); };
                Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} scheduled {schedule.count} task for {network.ScheduleTime:hh\\:mm\\:ss}, {(network.ScheduleRepeat ? "daily" : "once")}");

                done.Wait();
                Thread.Sleep(500);
                Console.WriteLine($"last executed {network.LastExecuted:HH:mm:ss}, schedule active {network.ScheduleActive}, tasks kept {schedule.count}");
            }

            // The logger writes on the thread pool; the file name holds a backslash unless MONO_IOMAP=all.
            Thread.Sleep(200);
            var file = Directory.GetFiles(log.companyFolderPath, "*Log_ScheduleAutomation_*", SearchOption.AllDirectories).OrderBy(File.GetLastWriteTime).LastOrDefault();
            if (file != null)
                foreach (var text in new[] { "Exception", "Database.saveChanges" })
                    Console.WriteLine("logged: " + File.ReadLines(file).LastOrDefault(l => l.Contains(text)).Trim());
        }
    }
}
