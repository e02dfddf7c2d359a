/*
 * Defines the base for printable reports and a time zone report built on it. Each report names its
 * XAML view in path and splits its data into page objects through getPages. Most subclasses start
 * getPages by calling the prepareData hook and size pages with rowsPerPage, using a lineHeight
 * that starts at 22. TimeZoneReport instead reloads its account's time zones from the database and
 * lays them out four to a page.
 */
using DaldeVex.Common;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Windows;

namespace DaldeVex.Reports.ViewModel
{
    /// <summary>
    /// Only the four DataMember properties belong to the data contract; the record lists that
    /// subclasses page are marked IgnoreDataMember.
    /// </summary>
    [DataContract]
    public abstract class Report
    {
        public abstract IList<Report> getPages(double pageHeight);

        [DataMember]
        public double lineHeight { get; set; }
        [DataMember]
        public string pageHeader { get; set; }
        [DataMember]
        public string path { get; set; }
        [DataMember]
        public bool showReport { get; set; }

        /// <summary>
        /// An empty hook that most getPages overrides call before paging. No subclass here
        /// overrides it, and TimeZoneReport does not call it.
        /// </summary>
        protected virtual void prepareData()
        {

        }

        public virtual bool canExecute()
        {
            return true;
        }

        /// <summary>
        /// Rows of lineHeight that fit on a page once 230 is held back for the headers; a row that
        /// only partly fits goes to the next page, and a page always takes at least one row.
        /// </summary>
        protected int rowsPerPage(double pageHeight)
        {
            // Below 230 the quotient is negative: pageHeight 200 gives -30 / 22 = -1.36, floored
            // to -2, which Max lifts to 1.
            return Math.Max(1, (int)Math.Floor((pageHeight - 230) / lineHeight));
        }

        public Report()
        {
            // This is the row height that rowsPerPage divides by; with it, a 500-unit page holds
            // floor(270 / 22) = 12 rows.
            lineHeight = 22;
        }
    }

    public class TimeZoneReport : Report
    {
        public string timeZoneName1 { get; set; }
        public string timeZoneName2 { get; set; }
        public string timeZoneName3 { get; set; }
        public string timeZoneName4 { get; set; }
        public TextValueList<Months> monthList { get; set; }
        public IList<TextValue> daysInMonthList { get; set; }
        public IList<TimeZoneDetail> timeZoneDetails1 { get; set; }
        public IList<TimeZoneDetail> timeZoneDetails2 { get; set; }
        public IList<TimeZoneDetail> timeZoneDetails3 { get; set; }
        public IList<TimeZoneDetail> timeZoneDetails4 { get; set; }
        public IList<Model.TimeZone> timeZones { get; set; }
        public Visibility timeZoneVisibility2 { get; set; }
        public Visibility timeZoneVisibility3 { get; set; }
        public Visibility timeZoneVisibility4 { get; set; }

        public TimeZoneReport()
        {
            path = "/DaldeVex.Reports;component/TimeZoneReport.xaml";
        }

        public override IList<Report> getPages(double pageHeight)
        {
            // The context is disposed at the end of the block. Include loads each zone's
            // TimeZoneDetails in the same query and ToList runs it, so the details used below are
            // already in memory.
            using (var context = Database.getContext())
            {
                // The first zone's AccountID decides which account to reload. An empty list or an
                // AccountID of 0 keeps timeZones as given.
                int accId = timeZones.Any() ? timeZones.First().AccountID : 0;
                if(accId>0)
                {
                    timeZones = new ObservableCollection<Model.TimeZone>(context.TimeZones.Include("TimeZoneDetails").Where(e => e.AccountID == accId).ToList());                    
                }
            }
            IList<Report> pages = new List<Report>();
            int maxcount = timeZones.Count();
            // Each pass fills one page with up to four zones starting at index i. With 6 zones, i
            // = 0 uses zones 0 to 3 and i = 4 uses zones 4 and 5, leaving slots 3 and 4 collapsed.
            for (int i = 0; i < maxcount; i+=4)
            {
                var newReport = CloneObject.clone(this);
                // Slots 2 to 4 start collapsed and become visible only when a zone fills them;
                // slot 1 has no visibility property.
                newReport.timeZoneVisibility2 = Visibility.Collapsed;
                newReport.timeZoneVisibility3 = Visibility.Collapsed;
                newReport.timeZoneVisibility4 = Visibility.Collapsed;
                var timeZone = timeZones.ElementAt(i);
                if (timeZone != null)
                {
                    newReport.timeZoneDetails1 = timeZone.TimeZoneDetails.OrderBy(e => e.DayNo).ToList();
                    newReport.timeZoneName1 = timeZone.timeZoneDescription;
                    newReport.daysInMonthList = daysInMonthList;
                }
                if (i < maxcount - 1)
                {
                    timeZone = timeZones.ElementAt(i + 1);
                    if (timeZone != null)
                    {
                        newReport.timeZoneDetails2 = timeZone.TimeZoneDetails.OrderBy(e => e.DayNo).ToList();
                        newReport.timeZoneName2 = timeZone.timeZoneDescription;
                        newReport.timeZoneVisibility2 = Visibility.Visible;
                    }
                }
                if(i<maxcount - 2)
                {
                    timeZone = timeZones.ElementAt(i + 2);
                    if (timeZone != null)
                    {
                        newReport.timeZoneDetails3 = timeZone.TimeZoneDetails.OrderBy(e => e.DayNo).ToList();
                        newReport.timeZoneName3 = timeZone.timeZoneDescription;
                        newReport.timeZoneVisibility3 = Visibility.Visible;
                    }
                }
                if (i < maxcount - 3)
                {
                    timeZone = timeZones.ElementAt(i + 3);
                    if (timeZone != null)
                    {
                        newReport.timeZoneDetails4 = timeZone.TimeZoneDetails.OrderBy(e => e.DayNo).ToList();
                        newReport.timeZoneName4 = timeZone.timeZoneDescription;
                        newReport.timeZoneVisibility4 = Visibility.Visible;
                    }
                }
                pages.Add(newReport);
            }
            return pages;            
        }
    }
}
