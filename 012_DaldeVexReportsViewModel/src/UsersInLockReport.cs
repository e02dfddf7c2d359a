/*
 * Pages the users assigned to a lock for printing; each page is a report from CloneObject.clone
 * holding one slice of lockUsers and the same lockType. getPages snapshots the list with ToList
 * and peels off rowsPerPage entries at a time. canExecute is not overridden, so it stays true even
 * with no users.
 */
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using LockModel = DaldeVex.Model.LockModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DaldeVex.Reports.ViewModel
{
    public class UsersInLockReport : Report
    {
        [IgnoreDataMember]
        public IEnumerable<UserInLock> lockUsers { get; set; }
        [IgnoreDataMember]
        public LockModel.ModelType lockType { get; set; }

        public UsersInLockReport()
        {
            path = "/DaldeVex.Reports;component/UsersInLockReport.xaml";
        }

        public override IList<Report> getPages(double pageHeight)
        {
            prepareData();
            IList<Report> pages = new List<Report>();
            int pageUserCount = rowsPerPage(pageHeight);
            //Strip records
            IEnumerable<UserInLock> lockUserRecords = lockUsers.ToList();
            // lockType is read once before the loop and set on every page directly after cloning.
            var lockModel = lockType;
            while (lockUserRecords.Count() > 0)
            {
                //Create new report
                var clone = lockUserRecords.Take(pageUserCount);
                var newReport = CloneObject.clone(this);
                newReport.lockUsers = clone;
                newReport.lockType = lockModel;
                lockUserRecords = lockUserRecords.Skip(pageUserCount);
                pages.Add(newReport);
            }
            return pages;
        }
    }
}
