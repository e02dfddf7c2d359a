/*
 * Pages event log entries for printing. getPages copies eventLogs to a list, then builds one
 * report per slice of rowsPerPage entries by cloning this report and giving the clone only that
 * slice. canExecute is false when eventLogs is null or empty.
 */
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DaldeVex.Reports.ViewModel
{
    public class EventLogReport : Report
    {
        [IgnoreDataMember]
        public IEnumerable<EventLog> eventLogs { get; set; }

        public EventLogReport()
        {
            path = "/DaldeVex.Reports;component/EventLogReport.xaml";
        }

        public override bool canExecute()
        {
            return (eventLogs != null) && eventLogs.Count() > 0;
        }
        
        public override IList<Report> getPages(double pageHeight)
        {
            prepareData();
            IList<Report> pages = new List<Report>();
            // With pageHeight 900 and lineHeight 22, (900 - 230) / 22 = 30.45, truncated to 30
            // records per page.
            int pageRecordCount = rowsPerPage(pageHeight);
            //Strip records
            IEnumerable<EventLog> eventLogRecords = eventLogs.ToList();
            // The loop ends once the skipped remainder is empty, so 61 entries at 30 per page give
            // 30, 30 and 1. An empty list gives no pages.
            while (eventLogRecords.Count() > 0)
            {
                //Create new report
                var clone = eventLogRecords.Take(pageRecordCount);
                var newReport = CloneObject.clone(this);
                newReport.eventLogs = clone;
                eventLogRecords = eventLogRecords.Skip(pageRecordCount);
                pages.Add(newReport);
            }
            return pages;
        }
    }
}
