using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using DaldeVex.Command;
using DaldeVex.Model;
using DaldeVex.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldeVex.Common.Tests
{
    /// <summary>Runs each task at once and keeps it.</summary>
    class RecordingScheduler : TaskScheduler
    {
        public readonly List<Task> Tasks = new List<Task>();
        protected override void QueueTask(Task task) { Tasks.Add(task); TryExecuteTask(task); }
        protected override bool TryExecuteTaskInline(Task task, bool queued) { return TryExecuteTask(task); }
        protected override IEnumerable<Task> GetScheduledTasks() { return Tasks; }
    }

    public class CommonTests
    {
        public CommonTests()
        {
            DispatcherService.dispatcherService = new InlineDispatcher();
        }

        [Fact]
        public void SendInformationHomePutsTheLineOnTheInformationAndDebugLists()
        {
            var data = ApplicationData.applicationData;
            data.SendInformation("gateway 7 answered", true, InfoLocation.Home);

            Assert.Equal("gateway 7 answered", data.informations[0].message);
            Assert.True(data.informations[0].error);
            Assert.Equal("gateway 7 answered", data.debugInformations[0].message);
            Assert.False(data.debugInformations[0].error);
            Assert.EndsWith(" ->>> gateway 7 answered", data.debugInformations.Messages.Split('\n')[0].TrimEnd('\r'));
        }

        // Each flag of the location picks one target on its own.
        [Theory]
        [InlineData(InfoLocation.InformationTab, true, false, false)]
        [InlineData(InfoLocation.DebugInformationTab | InfoLocation.MainWindow_Message, false, true, true)]
        [InlineData(InfoLocation.OnStatusbar, false, false, false)]
        public void SendInformationWritesOnlyWhereTheLocationSays(InfoLocation location, bool information, bool debug, bool status)
        {
            var data = ApplicationData.applicationData;
            string line = Guid.NewGuid().ToString();
            data.SendInformation(line, false, location);

            Assert.Equal(information, data.informations.Any(i => i.message == line));
            Assert.Equal(debug, data.debugInformations.Any(i => i.message == line));
            Assert.Equal(status, data.statusMessage == line);
        }

        [Fact]
        public void InformationListKeepsTheTenNewest()
        {
            var list = new InformationList();
            for (int i = 1; i <= 11; i++)
                list.insert("line " + i);

            Assert.Equal(10, list.Count);
            Assert.Equal("line 11", list[0].message);
            Assert.Equal("line 2", list[9].message);
        }

        [Fact]
        public void LoggerWritesEnabledLinesToTodaysFile()
        {
            // Logger sets Windows ACLs on folders it creates, which Mono cannot do: create them first, as a setup would.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "DaldeVex", "DL-Windows" + ApplicationData.applicationData.version));
            Logger logger = Logger.logger;
            string name = "Test" + Guid.NewGuid().ToString("N");
            string file = Path.Combine(logger.applicationFolderPath, string.Format("Log_{0}_{1:yyyy-MM-dd}.txt", name, DateTime.Now));

            Logger.IsDebugLogEnabled = false;
            logger.WriteToFile(name, "hidden");
            Logger.IsDebugLogEnabled = true;
            logger.WriteToFile(name, "line one");
            logger.WriteToFile(name, "Packet", new byte[] { 0x01, 0xAB });

            string[] lines = new string[0];
            for (int i = 0; i < 50 && lines.Length < 2; i++, Thread.Sleep(100))
                lines = File.Exists(file) ? File.ReadAllLines(file) : lines;
            File.Delete(file);

            Assert.Equal(2, lines.Length);
            Assert.Contains(lines, l => l.EndsWith(" : line one"));
            Assert.Contains(lines, l => l.EndsWith(" : Packet -> 01AB"));
        }

        // The database cannot be had here: the audit task runs on a recording scheduler and
        // the stack of its fault shows where it stopped.
        [Theory]
        [InlineData(true, true, "AccountHelper.LogToDatabase")]
        [InlineData(true, false, "AuditLogger.AddToDatabase")]
        [InlineData(false, true, null)]
        public void AuditLoggerHandsTheEntryToTheDatabaseHelper(bool enabled, bool user, string stoppedIn)
        {
            var scheduler = new RecordingScheduler();
            ApplicationData.applicationData.currentUser = user ? new User { UName = "admin", FName = "Ann" } : null;
            AuditLogger.auditLogger.IsDBAuditEnabled = enabled;
            Task.Factory.StartNew(() => AuditLogger.auditLogger.LogToDatabase("Lock 3", "Delete", "user 12 removed"),
                CancellationToken.None, TaskCreationOptions.None, scheduler).Wait();

            Task[] faulted = scheduler.Tasks.Where(t => t.IsFaulted).ToArray();
            if (stoppedIn == null)
            {
                Assert.Single(scheduler.Tasks);
                return;
            }
            string stack = faulted.Single().Exception.InnerException.StackTrace;
            Assert.Contains(stoppedIn, stack);
            Assert.Equal(user, stack.Contains("AccountHelper"));
        }

        [DataContract]
        public class Sample
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public List<int> Values { get; set; }
        }

        [Fact]
        public void ObjectReaderWriterReadsBackWhatItWrote()
        {
            var io = new ObjectReaderWriter();
            string file = Path.GetTempFileName();
            io.writeObject(new Sample { Name = "door 4", Values = new List<int> { 3, 5 } }, file);

            Sample back = io.readObject<Sample>(file);
            List<string> wrongType = io.readObject<List<string>>(file);
            File.Delete(file);

            Assert.Equal("door 4", back.Name);
            Assert.Equal(new[] { 3, 5 }, back.Values);
            Assert.Null(wrongType);
            Assert.Null(io.readObject<Sample>(file));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DelegateCommandRunsItsActionAndAsksCanExecute(bool allowed)
        {
            int runs = 0;
            string[] got = null;
            var command = new DelegateCommand(() => runs++, () => allowed);
            var typed = new DelegateCommand<string[]>(files => got = files, files => allowed && files.Length > 0);

            command.Execute(null);
            typed.Execute(new[] { "a.adf" });

            Assert.Equal(1, runs);
            Assert.Equal(new[] { "a.adf" }, got);
            Assert.Equal(allowed, command.CanExecute(null));
            Assert.Equal(allowed, typed.CanExecute(new[] { "a.adf" }));
            Assert.False(typed.CanExecute(new string[0]));
            Assert.True(new DelegateCommand(() => { }).CanExecute(null));
        }
    }
}
