using System.Collections.Generic;
using System.Linq;
using DaldeVex.Common;
using DaldeVex.Model;
using DaldeVex.Model.LockModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldeVex.Reports.ViewModel.Tests
{
    public class ReportTests
    {
        static List<T> rows<T>(int count, System.Func<int, T> make)
        {
            return Enumerable.Range(1, count).Select(make).ToList();
        }

        static void setRights(bool showCodeSetting, bool admin)
        {
            Model.Properties.Settings.Default.ShowCode = showCodeSetting;
            ApplicationData.applicationData.currentUser = new User { IsAdmin = admin };
        }

        [Fact]
        public void EventLogReportPagesTheLogInOrderAndKeepsTheHeader()
        {
            var report = new EventLogReport { pageHeader = "Front door", eventLogs = rows(65, i => new EventLog { LogNo = i, Event = "Open" }) };

            var pages = report.getPages(900).Cast<EventLogReport>().ToList();

            Assert.Equal(new[] { 30, 30, 5 }, pages.Select(p => p.eventLogs.Count()));
            Assert.Equal(Enumerable.Range(1, 65), pages.SelectMany(p => p.eventLogs).Select(e => e.LogNo));
            Assert.All(pages, p => { Assert.NotSame(report, p); Assert.Equal("Front door", p.pageHeader); Assert.Equal(report.path, p.path); });
        }

        [Fact]
        public void ScheduleViewReportPagesTheScheduleRows()
        {
            var report = new ScheduleViewReport { scheduleViews = rows(40, i => new ScheduleView { SchedduleNo = i, Time = "08:00" }) };

            var pages = report.getPages(1000).Cast<ScheduleViewReport>().ToList();

            Assert.Equal(new[] { 35, 5 }, pages.Select(p => p.scheduleViews.Count()));
            Assert.Equal(36, pages[1].scheduleViews.First().SchedduleNo);
        }

        [Fact]
        public void ScheduleReportCopiesTheBlankTimeZonesOntoEveryPage()
        {
            var zones = new List<Model.TimeZone> { new Model.TimeZone { ZoneNo = 4, Description = "Night" } };
            var report = new ScheduleReport { timeZonesBlank = zones, schedules = rows(36, i => new Schedule { EventNo = i }) };

            var pages = report.getPages(1000).Cast<ScheduleReport>().ToList();

            Assert.Equal(new[] { 35, 1 }, pages.Select(p => p.schedules.Count()));
            Assert.All(pages, p => { Assert.NotSame(zones, p.timeZonesBlank); Assert.Equal("Night", p.timeZonesBlank.Single().Description); });
        }

        [Fact]
        public void DTMReportPagesTheDetailsWithTheConfigurationAndCommands()
        {
            var report = new DTMReport { configuration = "DTM 2", DTMDetails = rows(3, i => new DTMDetail { Command = i, Enabled = i != 2 }) };

            var pages = report.getPages(230 + 2 * 22).Cast<DTMReport>().ToList();

            Assert.Equal(new[] { 2, 1 }, pages.Select(p => p.DTMDetails.Count()));
            Assert.Equal(new[] { true, false, true }, pages.SelectMany(p => p.DTMDetails).Select(d => d.Enabled));
            Assert.All(pages, p => { Assert.Equal("DTM 2", p.configuration); Assert.Same(StaticData.dtmFunctions, p.commands); });
        }

        [Fact]
        public void WirelessConfigReportPagesTheNetworkDetails()
        {
            var report = new WirelessConfigReport { Configuration = "Lobby", NetworkDetails = rows(36, i => new NetworkDetail { Command = i, Status = i % 9 }) };

            var pages = report.getPages(1000).Cast<WirelessConfigReport>().ToList();

            Assert.Equal(new[] { 35, 1 }, pages.Select(p => p.NetworkDetails.Count()));
            Assert.Equal(36, pages[1].NetworkDetails.Single().Command);
            Assert.All(pages, p => { Assert.Equal("Lobby", p.Configuration); Assert.Same(StaticData.WirelessFunctionList, p.Commands); });
        }

        [Fact]
        public void UsersInLockReportPagesTheUsersAndKeepsTheLockType()
        {
            var model = MinorModelList.minorModelList.First();
            var report = new UsersInLockReport { lockType = model, lockUsers = rows(71, i => new UserInLock(i)) };

            var pages = report.getPages(1000).Cast<UsersInLockReport>().ToList();

            Assert.Equal(new[] { 35, 35, 1 }, pages.Select(p => p.lockUsers.Count()));
            Assert.Equal(71, pages[2].lockUsers.Single().LockUserID);
            Assert.All(pages, p => Assert.Same(model, p.lockType));
        }

        [Fact]
        public void LockProfileReportLeavesOutUsersWithoutAGlobalUser()
        {
            var model = MinorModelList.minorModelList.First();
            var users = rows(4, i => new LockUser { LockUserID = i, GlobalUser = i == 2 ? null : new GlobalUser { FirstName = "U" + i } });
            var report = new LockProfileReport { lockType = model, lockUsers = users, lineHeight = 50 };

            var pages = report.getPages(330).Cast<LockProfileReport>().ToList();

            Assert.Equal(new[] { "U1", "U3" }, pages[0].lockUsers.Select(u => u.GlobalUser.FirstName));
            Assert.Equal(new[] { "U4" }, pages[1].lockUsers.Select(u => u.GlobalUser.FirstName));
            Assert.All(pages, p => { Assert.Same(model, p.lockType); Assert.Equal(50, p.lineHeight); });
        }

        // Cards need an admin and a card model; codes and Bluetooth also need the ShowCode setting.
        [Theory]
        [InlineData(true, true)]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void LockProfileReportShowsColumnsByRightsSettingAndModel(bool showCodeSetting, bool admin)
        {
            setRights(showCodeSetting, admin);
            foreach (var model in MinorModelList.minorModelList)
            {
                var report = new LockProfileReport { lockType = model };
                Assert.Equal(admin && model.showCard, report.showCard);
                Assert.Equal(showCodeSetting && admin && model.showCode, report.showCode);
                Assert.Equal(showCodeSetting && admin && model.IsBluetoothEnabled, report.showBluetoothCredential);
            }
            Assert.False(new LockProfileReport().showCard);
            Assert.False(new LockProfileReport().showCode);
        }

        [Theory]
        [InlineData(true, true, true)]
        [InlineData(false, true, false)]
        [InlineData(true, false, false)]
        public void LockDownUsersReportPagesUsersAndGatesCodes(bool showCodeSetting, bool admin, bool showCode)
        {
            setRights(showCodeSetting, admin);
            var report = new LockDownUsersReport { configuration = "All doors", globalUsers = rows(36, i => new GlobalUser { GlobalUserID = i }) };

            var pages = report.getPages(1000).Cast<LockDownUsersReport>().ToList();

            Assert.Equal(new[] { 35, 1 }, pages.Select(p => p.globalUsers.Count()));
            Assert.Equal("All doors", pages[1].configuration);
            Assert.Equal(showCode, pages[1].showCode);
        }

        // Rows a page = (pageHeight - 230) / lineHeight, truncated: a row that only half fits goes to the next page.
        [Theory]
        [InlineData(1000, 22, 70, new[] { 35, 35 })]
        [InlineData(1011, 22, 70, new[] { 35, 35 })]
        [InlineData(989, 22, 70, new[] { 34, 34, 2 })]
        [InlineData(1000, 22, 0, new int[0])]
        public void PagingTruncatesTheRowsAPageAndSplitsTheRest(double pageHeight, double lineHeight, int count, int[] pageSizes)
        {
            var report = new EventLogReport { lineHeight = lineHeight, eventLogs = rows(count, i => new EventLog { LogNo = i }) };

            var pages = report.getPages(pageHeight).Cast<EventLogReport>().ToList();

            Assert.Equal(count > 0, report.canExecute());
            Assert.Equal(pageSizes, pages.Select(p => p.eventLogs.Count()));
            Assert.All(pages, p => Assert.Equal(lineHeight, p.lineHeight));
        }
    }
}
