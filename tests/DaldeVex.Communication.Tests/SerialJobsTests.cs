using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using DaldeVex.Language;
using DaldeVex.Stubs;
using Xunit;

namespace DaldeVex.Communication.Tests
{
    /// <summary>
    /// The serial lock and DTM jobs, run by the examples program in a child Mono process that has
    /// the ioctl shim preloaded, against the lock simulator in this process.
    /// </summary>
    public class SerialJobsTests
    {
        static readonly string root = findRoot();

        static string findRoot([CallerFilePath] string source = null) => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));

        static LockSimulator lockSim(string code = "123456", int lockType = 9, int lockID = 12, LockSimulator.Kind kind = LockSimulator.Kind.Paged)
        {
            var sim = new LockSimulator(Path.Combine(Path.GetTempPath(), "locksim-" + Guid.NewGuid().ToString("N")), kind) { dtmKey = "123456" };
            sim.seedFeature(14, lockType, lockID, code, 7, 30);
            sim.seedDate(new DateTime(2024, 5, 17));
            return sim;
        }

        // example <port> DL4100 12 123456 [what], in a child process with LD_PRELOAD set
        internal static string run(LockSimulator sim, string example, string what = null, string model = "DL4100")
        {
            string exe = Directory.GetFiles(Path.Combine(root, "examples", "DaldeVex.Examples", "bin"), "DaldeVex.Examples.exe", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            var psi = new ProcessStartInfo("mono", $"\"{exe}\" {example} {sim.portName} {model} 12 123456 {what}")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(root, "stubs", "serial-ioctl", "libserial_ioctl.so");
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        static string text(byte[] page, int start, int count) => Encoding.ASCII.GetString(page, start, count);

        [Fact]
        public void SendCommand_writes_features_and_clock_into_the_lock()
        {
            using (var sim = lockSim())
            {
                string output = run(sim, "lock-send", "features,dateTime,groupStatus");
                Assert.Contains("result: True", output);
                var f = sim.pages[1022];
                Assert.Equal(new byte[] { 5, 9 }, f.Skip(5).Take(2));          // code length and auto-lock of the profile
                Assert.Equal(0x20, f[7] & 0xF0);                                 // group master 2
                Assert.Equal("123456", text(f, 33, 6));
                var today = DateTime.Now;
                Assert.Equal(today.Month.ToString(), sim.pages[1021][0].ToString("X"));
                Assert.Equal("end", sim.commands.Last());
            }
        }

        [Fact]
        public void ReceiveCommand_parses_the_feature_page_and_reads_users_schedules_and_log()
        {
            using (var sim = lockSim())
            {
                sim.seedUser(1, "1234", 1, true);
                sim.seedLog(new byte[] { 0x10, 0x30, 0x00, 0x46, 0x00, 0x00 });
                string output = run(sim, "lock-receive", "features");
                Assert.Contains("feature: code length 7, auto-lock 30 s, version 14", output);

                output = run(sim, "lock-receive", "users,schedules,eventLogs");
                Assert.Contains("database step", output);       // the parsers' save: SQL Server, not run here
                var read = new[] { 0, 39, 400, 639, 832, 851, 1021, 1975, 1024 };
                Assert.All(read, p => Assert.True(sim.reads.ContainsKey(p), "page " + p));
                Assert.Equal("end", sim.commands.Last());
            }
        }

        [Fact]
        public void UpdateLockFirmwareCommand_writes_the_file_into_pages_from_1()
        {
            using (var sim = lockSim())
            {
                var file = new byte[600];
                new Random(7).NextBytes(file);
                string path = Path.Combine(Path.GetDirectoryName(sim.portName), "firmware.bin");
                File.WriteAllBytes(path, file);
                string output = run(sim, "lock-firmware", path);
                Assert.Contains("result: True", output);
                Assert.Equal(new[] { "write 1", "write 2", "write 3" }, sim.commands.Where(c => c.StartsWith("write")));
                Assert.Equal(file, sim.pages[1].Take(256).Concat(sim.pages[2].Take(256)).Concat(sim.pages[3].Take(88)));
                Assert.All(sim.pages[3].Skip(88), b => Assert.Equal(0xFF, b));     // the last page is padded
            }
        }

        [Theory]
        [InlineData(1, 12, "type")]      // a model 2 lock (DL3500) for a DL4100 profile
        [InlineData(9, 13, "id")]        // another lock ID
        public void A_lock_of_another_model_or_ID_is_refused(int lockType, int lockID, string kind)
        {
            using (var sim = lockSim(lockType: lockType, lockID: lockID))
            {
                string output = run(sim, "lock-send", "features");
                string expected = kind == "type" ? string.Format(Strings.WrongLockType, "DL3500", "DL4100") : string.Format(Strings.WrongLockID, 13, 12);
                Assert.Contains("lock: " + expected, output);
                Assert.Contains("result: False", output);
                Assert.DoesNotContain(sim.commands, c => c.StartsWith("write"));
            }
        }

        [Theory]
        [InlineData("654321", false)]    // another code: refused, nothing written
        [InlineData("000000", true)]     // unset code: the account's code is written into the lock
        public void The_security_code_is_checked_or_set(string lockCode, bool accepted)
        {
            using (var sim = lockSim(lockCode))
            {
                string output = run(sim, "lock-send", "features");
                Assert.Contains("result: " + accepted, output);
                Assert.Equal(accepted ? "123456" : lockCode, text(sim.pages[1022], 33, 6));
                Assert.Equal(accepted, sim.commands.Contains("write 1022"));
            }
        }

        [Fact]
        public void A_bad_checksum_is_read_again()
        {
            using (var sim = lockSim())
            {
                sim.corruptPage = 1022;
                string output = run(sim, "lock-receive", "features");
                Assert.Contains("feature: code length 7", output);
                Assert.Equal(4, sim.reads[1022]);          // verify lock (read twice), security code, receive
            }
        }

        [Fact]
        public void No_answer_ends_in_a_timeout()
        {
            using (var sim = lockSim())
            {
                sim.silent = true;
                string output = run(sim, "lock-send", "features");
                Assert.Contains("result: False", output);
                Assert.Contains("lock: " + Strings.CommunicationTimeout, output);
            }
        }

        [Fact]
        public void SendCommandDTM_erases_and_loads_the_job_for_the_lock()
        {
            using (var sim = lockSim(kind: LockSimulator.Kind.Dtm))
            {
                sim.seedDtm(99, 3, 0, 1, new byte[128]);                  // left from an earlier run: erased
                string output = run(sim, "dtm-send");
                Assert.Contains("result: True, 1 of 1", output);
                Assert.Equal(new[] { "12/3/0/1" }, sim.dtmPages.Keys);     // lock 12, receiveLog, bank 0, page 1
                Assert.StartsWith("02-00-04", sim.commands.Last());        // sign-out
            }
        }

        [Fact]
        public void ReceiveCommandDTM_reads_the_log_banks_of_the_lock()
        {
            using (var sim = lockSim(kind: LockSimulator.Kind.Dtm))
            {
                var header = Enumerable.Repeat((byte)0xFF, 128).ToArray();
                header[32] = header[33] = header[34] = 0x56;
                sim.seedDtm(12, 3, 2, 1, header);
                string output = run(sim, "dtm-receive");
                Assert.Contains(sim.commands, c => c.StartsWith("02-02-01-01-01"));     // bank 2, read, page 1..1
                Assert.Contains(sim.commands, c => c.StartsWith("02-00-01-01-EA"));     // bank 0, read, pages 1..234
                Assert.StartsWith("02-00-04", sim.commands.Last());
                Assert.Contains("result: False", output);                               // the log parser's save: SQL Server
            }
        }
    }

    /// <summary>The legacy 132-byte block protocol of model 1 locks (its own class: it runs beside the timeout test).</summary>
    public class Model1LockJobsTests
    {
        [Fact]
        public void Model1_lock_takes_features_and_clock_in_blocks_and_gives_them_back()
        {
            using (var sim = new LockSimulator(Path.Combine(Path.GetTempPath(), "locksim-" + Guid.NewGuid().ToString("N")), LockSimulator.Kind.Model1))
            {
                sim.seedModel1(30, 12, 7, 30);
                string output = SerialJobsTests.run(sim, "lock-send", "features,dateTime", "DL3000");
                Assert.Contains("result: True", output);
                Assert.Equal(new byte[] { 5, 9 }, new[] { sim.pages[12][120], sim.pages[12][122] });   // code length and auto-lock of the profile
                Assert.Contains("cmd 04-37-11-13-33-00-00-00-00", sim.commands);                       // firmware 30 (> 23): the follow-up command
                Assert.StartsWith("cmd 03-" + DateTime.Now.ToString("MM-dd-yy"), sim.commands.Single(c => c.StartsWith("cmd 03-")));
                Assert.Equal("cmd 04-00-00", sim.commands.Last());

                output = SerialJobsTests.run(sim, "lock-receive", "features", "DL3000");
                Assert.Contains("feature: code length 5, auto-lock 9 s", output);
            }
        }
    }
}
