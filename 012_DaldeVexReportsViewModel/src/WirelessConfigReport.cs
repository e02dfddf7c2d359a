/*
 * Pages network detail rows for printing a wireless configuration. getPages snapshots
 * NetworkDetails, then clones this report once per slice of rowsPerPage rows and gives each clone
 * that slice. Commands exposes the shared StaticData.WirelessFunctionList to every page,
 * Configuration is a plain string, and canExecute needs at least one network row.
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
    public class WirelessConfigReport : Report
    {
        [IgnoreDataMember]
        public IEnumerable<NetworkDetail> NetworkDetails { get; set; }
        [IgnoreDataMember]
        public IEnumerable<WirelessFunction> Commands
        {
            get
            {
                return StaticData.WirelessFunctionList;
            }
        }
        public string Configuration { get; set; }

        public override bool canExecute()
        {
            return (NetworkDetails != null) && NetworkDetails.Count() > 0;
        }

        public WirelessConfigReport()
        {
            path = "/DaldeVex.Reports;component/WirelessConfigReport.xaml";
        }

        public override IList<Report> getPages(double pageHeight)
        {
            prepareData();
            List<Report> pages = new List<Report>();
            // With pageHeight 1000 and lineHeight 22, (1000 - 230) / 22 truncates to 35 network rows
            // per page.
            int pageRecordCount = rowsPerPage(pageHeight);
            //Strip records
            IEnumerable<NetworkDetail> lockUserRecords = NetworkDetails.ToList();
            // At 35 rows per page, 36 rows give one full page and a second page holding the single
            // last row.
            while (lockUserRecords.Count() > 0)
            {
                //Create new report
                var clone = lockUserRecords.Take(pageRecordCount);
                var newReport = CloneObject.clone(this);

                newReport.NetworkDetails = clone;
                lockUserRecords = lockUserRecords.Skip(pageRecordCount);
                pages.Add(newReport);
            }
            return pages;
        }
    }
}
