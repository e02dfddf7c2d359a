/*
 * Splits DTM detail rows into printable pages, where each page is a report from CloneObject.clone
 * that holds one slice of the rows. getPages snapshots DTMDetails and keeps taking a page's worth
 * from the front until none remain. canExecute needs at least one row, and every page exposes the
 * shared StaticData.dtmFunctions list through commands.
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
    public class DTMReport : Report
    {
        [IgnoreDataMember]
        public IEnumerable<DTMDetail> DTMDetails { get; set; }
        [IgnoreDataMember]
        public IEnumerable<DTMFunction> commands
        {
            get
            {
                return StaticData.dtmFunctions;
            }
        }
        public string configuration { get; set; }

        public override bool canExecute()
        {
            return (DTMDetails != null) && DTMDetails.Count() > 0;
        }

        public DTMReport()
        {
            path = "/DaldeVex.Reports;component/DTMReport.xaml";
        }

        public override IList<Report> getPages(double pageHeight)
        {
            prepareData();
            List<Report> pages = new List<Report>();
            // The count is truncated, not rounded, and never below one: 780 / 22 = 35.45 gives 35,
            // and 790 / 22 = 35.9 gives 35.
            int pageUserCount = rowsPerPage(pageHeight);
            //Strip records
            IEnumerable<DTMDetail> lockUserRecords = DTMDetails.ToList();
            // Each Take is deferred over the current Skip chain, so a page's rows are read from
            // the snapshot only when the page is enumerated. For example, 75 rows at 35 per page
            // give pages of 35, 35 and 5.
            while (lockUserRecords.Count() > 0)
            {
                //Create new report
                var clone = lockUserRecords.Take(pageUserCount);
                var newReport = CloneObject.clone(this);

                newReport.DTMDetails = clone;
                lockUserRecords = lockUserRecords.Skip(pageUserCount);
                pages.Add(newReport);
            }
            return pages;
        }
    }
}
