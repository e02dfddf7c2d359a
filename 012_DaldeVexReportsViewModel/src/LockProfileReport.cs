/*
 * Pages a lock's user list for printing, together with flags that decide which credential columns
 * show. getPages drops users without a GlobalUser, then slices the rest into pages of rowsPerPage
 * entries, each a report from CloneObject.clone with its own slice and the same lockType. The
 * flags combine an application setting, the current user's rights and the lock model's
 * capabilities, and all three are false when lockType is null. canExecute is not overridden, so
 * the base answer of true applies.
 */
using DaldeVex.Common;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using LockModel = DaldeVex.Model.LockModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DaldeVex.Reports.ViewModel
{
    public class LockProfileReport : Report
    {
        [IgnoreDataMember]
        public IEnumerable<LockUser> lockUsers { get; set; }
        [IgnoreDataMember]
        public bool showCard
        {
            get
            {
                // Needs an admin user and a lock model that supports cards; the ShowCode setting
                // plays no part here.
                return (ApplicationData.applicationData.currentUser.IsAdmin && lockType != null && lockType.showCard);
            }
        }
        [IgnoreDataMember]
        public bool showCode
        {
            get
            {
                if (Model.Properties.Settings.Default.ShowCode)
                {
                    if (ApplicationData.applicationData.currentUser.IsAdmin || ApplicationData.applicationData.currentUser.CanGeneratePIN)
                    {
                        if (lockType != null)
                            return lockType.showCode;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gated exactly like showCode, but reports whether the lock model is Bluetooth enabled.
        /// Unlike the other flags, it carries no IgnoreDataMember attribute.
        /// </summary>
        public bool showBluetoothCredential
        {
            get
            {
                if (Model.Properties.Settings.Default.ShowCode)
                {
                    if (ApplicationData.applicationData.currentUser.IsAdmin || ApplicationData.applicationData.currentUser.CanGeneratePIN)
                    {
                        if (lockType != null)
                            return lockType.IsBluetoothEnabled;
                    }
                }
                return false;
            }
        }
        
        [IgnoreDataMember]
        public LockModel.ModelType lockType { get; set; }

        public LockProfileReport()
        {
            path = "/DaldeVex.Reports;component/LockProfileReport.xaml";
        }

        public override IList<Report> getPages(double pageHeight)
        {
            prepareData();
            IList<Report> pages = new List<Report>();
            // Page counts follow the filtered total: 5 users of whom 2 lack a GlobalUser give 3
            // printed rows.
            IEnumerable<LockUser> lockUserRecords = lockUsers.Where(e => e.GlobalUser != null).ToList();

            int pageRecordCount = rowsPerPage(pageHeight);
            var lockModel = lockType;
            while (lockUserRecords.Count() > 0)
            {
                LockProfileReport myReport = (LockProfileReport)CloneObject.clone(this);
                var clone = lockUserRecords.Take(pageRecordCount);
                myReport.lockUsers = clone;
                // lockType is read once before the loop and set on each page directly after
                // cloning.
                myReport.lockType = lockModel;
                lockUserRecords = lockUserRecords.Skip(pageRecordCount);
                pages.Add(myReport);
            }
            return pages;
        }
    }
}
