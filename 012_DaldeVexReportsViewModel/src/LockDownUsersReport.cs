/*
 * Prepares the lockdown user list for printing as pages of global users, each page a report from
 * CloneObject.clone that holds one slice. getPages snapshots globalUsers with ToList and peels
 * rows off the front until none are left. showCode decides from an application setting and the
 * signed-in user whether codes are shown, and canExecute needs at least one user.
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
    public class LockDownUsersReport : Report
    {
        [IgnoreDataMember]
        public IEnumerable<GlobalUser> globalUsers { get; set; }
        [IgnoreDataMember]
        public bool showCode
        {
            get
            {
                // True only when the ShowCode setting is on and the current user is an admin or
                // may generate PINs. It reads ApplicationData.applicationData.currentUser on each
                // access, so it follows whoever is signed in at that moment.
                return Model.Properties.Settings.Default.ShowCode && (ApplicationData.applicationData.currentUser.IsAdmin || ApplicationData.applicationData.currentUser.CanGeneratePIN);
            }
        }
        public string configuration { get; set; }

        public override bool canExecute()
        {
            return (globalUsers != null) && globalUsers.Count() > 0;
        }

        public LockDownUsersReport()
        {
            path = "/DaldeVex.Reports;component/LockDownUsersReport.xaml";
        }

        public override IList<Report> getPages(double pageHeight)
        {
            prepareData();
            List<Report> pages = new List<Report>();
            // 230 units of page height are held back for headers; with pageHeight 1000 and
            // lineHeight 22 this gives 35 users per page.
            int pageUserCount = rowsPerPage(pageHeight);
            //Strip records
            IEnumerable<GlobalUser> lockUserRecords = globalUsers.ToList();
            while (lockUserRecords.Count() > 0)
            {
                //Create new report
                var clone = lockUserRecords.Take(pageUserCount);
                var newReport = CloneObject.clone(this);

                newReport.globalUsers = clone;
                lockUserRecords = lockUserRecords.Skip(pageUserCount);
                pages.Add(newReport);
            }
            return pages;
        }
    }
}
