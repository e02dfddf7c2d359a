using System;
using System.Globalization;
using System.Linq;
using DaldeVex.Model;
using DaldeVex.Reports.ViewModel;

namespace DaldeVex.Examples
{
    static class ReportsExample
    {
        // reports <pageHeight> "<yyyy-MM-dd HH:mm>;<user>;<event>"...: pages an event log as the print does and prints each page's rows.
        [Example("reports")]
        static void Run(string[] args)
        {
            var report = new EventLogReport
            {
                pageHeader = "Event log",
                eventLogs = args.Skip(1).Select(line => line.Split(';')).Select((f, i) => new EventLog
                {
                    LogNo = i + 1,
                    EventDateTime = DateTime.ParseExact(f[0], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture),
                    User = f[1],
                    Event = f[2]
                }).ToList()
            };
            if (!report.canExecute())
            {
                Console.WriteLine("nothing to print");
                return;
            }
            var pages = report.getPages(double.Parse(args[0], CultureInfo.InvariantCulture));
            for (int n = 0; n < pages.Count; n++)
            {
                var page = (EventLogReport)pages[n];
                Console.WriteLine($"{page.pageHeader}, page {n + 1} of {pages.Count}");
                foreach (var log in page.eventLogs)
                    Console.WriteLine($"  {log.LogNo,4}  {log.dateDisplay}  {log.timeDisplay}  {log.User,-10} {log.Event}");
            }
        }
    }
}
