/*
 * Pages a schedule list for printing. getPages copies schedules to a list and, until the list is
 * used up, clones this report with the next rowsPerPage schedules. canExecute needs at least one
 * schedule. getPages does not read or change timeZonesBlank.
 */
using DaldeVex.Common;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DaldeVex.Reports.ViewModel
{
    public class ScheduleReport : Report
    {
        public IList<Model.TimeZone> timeZonesBlank { get; set; }
        [IgnoreDataMember]
        public IEnumerable<Schedule> schedules { get; set; }

        public ScheduleReport()
        {
            path = "/DaldeVex.Reports;component/ScheduleReport.xaml";
        }

        public override bool canExecute()
        {
            return (schedules != null) && schedules.Count() > 0;
        }

        public override IList<Report> getPages(double pageHeight)
        {
            prepareData();
            IList<Report> pages = new List<Report>();
            // With pageHeight 800, (800 - 230) / 22 = 25.9 is truncated to 25 schedules per page.
            int pageRecordCount = rowsPerPage(pageHeight);
            //Strip records
            IEnumerable<Schedule> scheduleRecords = schedules.ToList();
            while (scheduleRecords.Count() > 0)
            {
                //Create new report
                var clone = scheduleRecords.Take(pageRecordCount);
                var newReport = CloneObject.clone(this);
                newReport.schedules = clone;
                scheduleRecords = scheduleRecords.Skip(pageRecordCount);
                pages.Add(newReport);
            }
            return pages;
        }
    }
}
