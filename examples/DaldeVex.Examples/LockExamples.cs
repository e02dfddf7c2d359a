using System;
using System.IO;
using System.Linq;
using System.Threading;
using DaldeVex.Communication;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.DTMCommands;
using DaldeVex.Communication.LockCommands;
using DaldeVex.Model;
using DaldeVex.Stubs;

namespace DaldeVex.Examples
{
    /// <summary>
    /// The serial lock and DTM jobs of DaldeVex.Communication, as the client starts them. The port
    /// must be opened by a Mono process started with LD_PRELOAD=stubs/serial-ioctl/libserial_ioctl.so.
    /// </summary>
    static class LockExamples
    {
        // A lock profile in memory: model name (e.g. DL4100), lock ID, the account's security code.
        static LockProfile profile(string model, int lockID, string code) => new LockProfile
        {
            Model = model, LockID = lockID, Description = "Front door",
            Account = new Account { SecurityKey = code },
            Feature = new Feature { DoorNo = lockID, Feature4 = 5, Feature5 = 9, GroupMaster2 = true, MaxLogLength = 430, AdjustDST = "03211121" },
        };

        static void report(CommunicationOptions options, bool result, string message)
        {
            Console.WriteLine("result: " + result + (message == null ? "" : " (" + message + ")"));
            foreach (var o in new[] { ("users", options.users), ("schedules", options.schedules), ("features", options.features), ("dateTime", options.dateTime), ("eventLogs", options.eventLogs) }.Where(o => o.Item2.selected))
                Console.WriteLine($"{o.Item1}: {o.Item2.status} {o.Item2.message}");
        }

        static string[] what(string[] args, int at) => args.Length > at ? args[at].Split(',') : new[] { "features", "dateTime" };

        static void select(CommunicationOptionsLock o, string[] parts)
        {
            o.users.selected = parts.Contains("users"); o.schedules.selected = parts.Contains("schedules");
            o.features.selected = parts.Contains("features"); o.dateTime.selected = parts.Contains("dateTime");
            o.eventLogs.selected = parts.Contains("eventLogs"); o.groupStatus.selected = parts.Contains("groupStatus");
        }

        // lock-send <port> <model> <lockID> <code> [features,dateTime,groupStatus,users,schedules]
        [Example("lock-send")]
        static void Send(string[] args)
        {
            ApplicationSettings.applicationSettings.portName = args[0];
            var lp = profile(args[1], int.Parse(args[2]), args[3]);
            var options = new CommunicationOptionsSend();
            select(options, what(args, 4));
            var command = new SendCommand(new InitializerSerialLock(lp, new CancellationTokenSource(), true), options);
            string message = null;
            bool result = false;
            try { result = command.communicate(); }
            catch (Exception e) { message = e.Message; }
            Console.WriteLine("lock: " + options.message);
            report(options, result, message);
        }

        // lock-receive <port> <model> <lockID> <code> [features,users,schedules,eventLogs]
        [Example("lock-receive")]
        static void Receive(string[] args)
        {
            ApplicationSettings.applicationSettings.portName = args[0];
            var lp = profile(args[1], int.Parse(args[2]), args[3]);
            var options = new CommunicationOptionsReceive();
            select(options, what(args, 4));
            string message = null;
            bool result = false;
            // The parsers save to the database after they have set the objects: here that step fails.
            try { result = new ReceiveCommand(new InitializerSerialLock(lp, new CancellationTokenSource(), true), options).communicate(); }
            catch (Exception e) { message = "database step: " + e.GetType().Name; }
            Console.WriteLine("lock: " + options.message);
            report(options, result, message);
            if (options.features.selected)
                Console.WriteLine($"feature: code length {lp.Feature.Feature4}, auto-lock {lp.Feature.Feature5} s, version {lp.Version}");
        }

        // lock-firmware <port> <model> <lockID> <code> <file>: writes the firmware file to the lock as pages 1, 2, …
        [Example("lock-firmware")]
        static void Firmware(string[] args)
        {
            ApplicationSettings.applicationSettings.portName = args[0];
            var option = new CommunicationOption { selected = true };
            var command = new UpdateLockFirmwareCommand(new InitializerSerialLock(profile(args[1], int.Parse(args[2]), args[3]), new CancellationTokenSource(), true),
                File.ReadAllBytes(args[4]), option);
            bool result = command.communicate();
            Console.WriteLine("lock: " + command.initializer.message);
            Console.WriteLine("result: " + result + ", " + option.message);
        }

        static DTMDetail detail(string[] args, DTMFunctions function) => new DTMDetail
        {
            Enabled = true, Command = (int)function, LockProfile = profile(args[1], int.Parse(args[2]), args[3]),
        };

        // dtm-send <port> <model> <lockID> <code>: loads the DTM with the job "collect the log of this lock"
        [Example("dtm-send")]
        static void DtmSend(string[] args)
        {
            ApplicationSettings.applicationSettings.portName = args[0];
            var d = detail(args, DTMFunctions.receiveLog);
            var option = new CommunicationOptionDTM();
            var command = new SendCommandDTM(new InitializerSerialDTM(d.LockProfile.Account, new BaudRate { value = 2, display = 28800 }, new CancellationTokenSource(), 0, false), new[] { d }, option);
            command.deviceResponse += (s, e) => Console.WriteLine("dtm: " + e.message);
            Console.WriteLine("result: " + command.communicate() + ", " + option.progress + " of " + option.maximum);
        }

        // dtm-receive <port> <model> <lockID> <code>: collects the log the DTM captured from this lock
        [Example("dtm-receive")]
        static void DtmReceive(string[] args)
        {
            ApplicationSettings.applicationSettings.portName = args[0];
            var d = detail(args, DTMFunctions.receiveLog);
            var option = new CommunicationOptionDTM();
            var command = new ReceiveCommandDTM(new InitializerSerialDTM(d.LockProfile.Account, new BaudRate { value = 2, display = 28800 }, new CancellationTokenSource(), 0, false), new[] { d }, option);
            command.deviceResponse += (s, e) => Console.WriteLine("dtm: " + e.message);
            Console.WriteLine("result: " + command.communicate() + ", " + option.progress + " of " + option.maximum);
        }

        // locksim <dir> <lock|model1|dtm> [lockType lockID code]: a lock (or DTM) on <dir>/pc until Enter is pressed
        [Example("locksim")]
        static void Simulator(string[] args)
        {
            var kind = args[1] == "dtm" ? LockSimulator.Kind.Dtm : args[1] == "model1" ? LockSimulator.Kind.Model1 : LockSimulator.Kind.Paged;
            int lockType = args.Length > 2 ? int.Parse(args[2]) : 9, lockID = args.Length > 3 ? int.Parse(args[3]) : 12;
            string code = args.Length > 4 ? args[4] : "123456";
            using (var sim = new LockSimulator(args[0], kind) { dtmKey = code })
            {
                if (kind == LockSimulator.Kind.Model1) sim.seedModel1(30, lockID);
                else
                {
                    sim.seedFeature(14, lockType, lockID, code);
                    sim.seedDate(DateTime.Now);
                    sim.seedUser(1, "1234", 1, true);
                    sim.seedUser(2, "5060", 3, false);
                    sim.seedLog(new byte[] { 0x10, 0x30, 0x00, 0x46, 0x00, 0x00 });
                }
                var header = Enumerable.Repeat((byte)0xFF, 128).ToArray();
                header[32] = header[33] = header[34] = 0x56;          // a log the DTM captured from this lock
                sim.seedDtm(lockID, (int)DTMFunctions.receiveLog, 2, 1, header);
                Console.WriteLine("port: " + sim.portName + " (Enter ends)");
                Console.ReadLine();
                foreach (var c in sim.commands) Console.WriteLine(c);
            }
        }
    }
}
