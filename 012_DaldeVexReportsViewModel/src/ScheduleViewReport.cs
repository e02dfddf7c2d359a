/*
 * Pages schedule view rows for printing. getPages snapshots scheduleViews with ToList, then
 * repeatedly clones this report and gives the clone the next rowsPerPage rows until none remain.
 * canExecute is false for a null or empty list, and an empty list yields no pages.
 */
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DaldeVex.Reports.ViewModel
{
    public class ScheduleViewReport : Report
    {
        [IgnoreDataMember]
        public IEnumerable<ScheduleView> scheduleViews { get; set; }

        public ScheduleViewReport()
        {
            path = "/DaldeVex.Reports;component/ScheduleViewReport.xaml";
        }

        public override bool canExecute()
        {
            return (scheduleViews != null) && scheduleViews.Count() > 0;
        }
        
        public override IList<Report> getPages(double pageHeight)
        {
            prepareData();
            IList<Report> pages = new List<Report>();
            int pageRecordCount = rowsPerPage(pageHeight);
            //Strip records
            IEnumerable<ScheduleView> eventLogRecords = scheduleViews.ToList();
            // Each Take is a deferred query over the snapshot, so a page's rows are read when its
            // list is enumerated, not here.
            while (eventLogRecords.Count() > 0)
            {
                //Create new report
                var clone = eventLogRecords.Take(pageRecordCount);
                var newReport = CloneObject.clone(this);
                newReport.scheduleViews = clone;
                eventLogRecords = eventLogRecords.Skip(pageRecordCount);
                pages.Add(newReport);
            }
            return pages;
        }
    }
}
