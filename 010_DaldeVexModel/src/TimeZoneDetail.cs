/*
 * Entity Framework entity for one detail row of a TimeZone: a weekday string and day number, an
 * optional start and end time, start and end month/day pairs, an enabled Status and a holiday
 * flag. Setting Status to true first runs OnStatusChanging, which disables conflicting rows of the
 * same zone, so that in a non-holiday zone a single-day row and the row whose DayNo means "All"
 * are not left enabled together. Every reported change then passes through OnPropertyChanged. That
 * method saves the row only when the parent TimeZone has autoSave on and the Start/End check in
 * the IDataErrorInfo indexer passes. The indexer stores its result in error and raises a change
 * for it, which the override deliberately ignores.
 */
using DaldeVex.DatabaseFactory;
using DaldeVex.Language;
using DaldeVex.Model.Helpers;
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Input;
using System.Xml.Serialization;

namespace DaldeVex.Model
{
    /// <summary>
    /// IDataErrorInfo lets data bindings ask this row for its Start/End validation message by
    /// property name.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "DaldeVexModel", Name = "TimeZoneDetail")]
    public class TimeZoneDetail : EntityObject, IDataErrorInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TimeZoneDetail object.
        /// </summary>
        /// <param name="zoneDetailsID">Initial value of the ZoneDetailsID property.</param>
        /// <param name="zoneID">Initial value of the ZoneID property.</param>
        /// <param name="day">Initial value of the Day property.</param>
        /// <param name="month">Initial value of the Month property.</param>
        /// <param name="dayofMonth">Initial value of the DayofMonth property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="dayNo">Initial value of the DayNo property.</param>
        /// <param name="endMonth">Initial value of the EndMonth property.</param>
        /// <param name="endDayofMonth">Initial value of the EndDayofMonth property.</param>
        /// <param name="isHolidayTimeDetails">Initial value of the IsHolidayTimeDetails property.</param>
        public static TimeZoneDetail CreateTimeZoneDetail(global::System.Int32 zoneDetailsID, global::System.Int32 zoneID, global::System.String day, global::System.Int32 month, global::System.Int32 dayofMonth, global::System.Boolean status, global::System.Int32 dayNo, global::System.Int32 endMonth, global::System.Int32 endDayofMonth, global::System.Boolean isHolidayTimeDetails)
        {
            // No TimeZone is attached yet, so the Status assignment below skips the sibling
            // updates and OnPropertyChanged never reaches the save or the validation check.
            TimeZoneDetail timeZoneDetail = new TimeZoneDetail();
            timeZoneDetail.ZoneDetailsID = zoneDetailsID;
            timeZoneDetail.ZoneID = zoneID;
            timeZoneDetail.Day = day;
            timeZoneDetail.Month = month;
            timeZoneDetail.DayofMonth = dayofMonth;
            timeZoneDetail.Status = status;
            timeZoneDetail.DayNo = dayNo;
            timeZoneDetail.EndMonth = endMonth;
            timeZoneDetail.EndDayofMonth = endDayofMonth;
            timeZoneDetail.IsHolidayTimeDetails = isHolidayTimeDetails;
            return timeZoneDetail;
        }
        #endregion
        #region Primitive Properties
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Int32 ZoneDetailsID
        {
            get
            {
                return _ZoneDetailsID;
            }
            set
            {
                // As with the other keys, an unchanged value is skipped here, while every other
                // setter in this class reports even a repeated value.
                if (_ZoneDetailsID != value)
                {
                    this.ReportPropertyChanging("ZoneDetailsID");
                    this._ZoneDetailsID = StructuralObject.SetValidValue(value, "ZoneDetailsID");
                    this.ReportPropertyChanged("ZoneDetailsID");
                }
            }
        }
        private global::System.Int32 _ZoneDetailsID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 ZoneID
        {
            get
            {
                return _ZoneID;
            }
            set
            {
                this.ReportPropertyChanging("ZoneID");
                this._ZoneID = StructuralObject.SetValidValue(value, "ZoneID");
                this.ReportPropertyChanged("ZoneID");
            }
        }
        private global::System.Int32 _ZoneID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.String Day
        {
            get
            {
                return _Day;
            }
            set
            {
                this.ReportPropertyChanging("Day");
                // The false argument marks Day as non-nullable, so assigning null makes
                // SetValidValue throw instead of storing it.
                this._Day = StructuralObject.SetValidValue(value, false, "Day");
                this.ReportPropertyChanged("Day");
            }
        }
        private global::System.String _Day;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.TimeSpan> Start
        {
            get
            {
                return _Start;
            }
            set
            {
                // Start and End are both nullable. Changing either one reaches OnPropertyChanged,
                // which runs the Start/End check again before any save.
                this.ReportPropertyChanging("Start");
                this._Start = StructuralObject.SetValidValue(value, "Start");
                this.ReportPropertyChanged("Start");
            }
        }
        private Nullable<global::System.TimeSpan> _Start;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.TimeSpan> End
        {
            get
            {
                return _End;
            }
            set
            {
                this.ReportPropertyChanging("End");
                this._End = StructuralObject.SetValidValue(value, "End");
                this.ReportPropertyChanged("End");
            }
        }
        private Nullable<global::System.TimeSpan> _End;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 Month
        {
            get
            {
                return _Month;
            }
            set
            {
                this.ReportPropertyChanging("Month");
                this._Month = StructuralObject.SetValidValue(value, "Month");
                this.ReportPropertyChanged("Month");
            }
        }
        private global::System.Int32 _Month;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 DayofMonth
        {
            get
            {
                return _DayofMonth;
            }
            set
            {
                this.ReportPropertyChanging("DayofMonth");
                this._DayofMonth = StructuralObject.SetValidValue(value, "DayofMonth");
                this.ReportPropertyChanged("DayofMonth");
            }
        }
        private global::System.Int32 _DayofMonth;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // Runs before this row's change is reported, so conflicting rows are switched off
                // before this row's own new Status is announced or saved.
                OnStatusChanging(value);
                this.ReportPropertyChanging("Status");
                this._Status = StructuralObject.SetValidValue(value, "Status");
                this.ReportPropertyChanged("Status");
            }
        }
        private global::System.Boolean _Status;

        /// <summary>
        /// Acts only when the value is true and the parent TimeZone is attached and is not a
        /// holiday zone. For a row whose DayNo maps to "All", every other row with the same ZoneID
        /// and a different DayNo is disabled. For any other day, the first row of the zone that
        /// carries the "All" day number is disabled. Setting a row to false re-enters this method
        /// with false, which returns at once, so the cascade never goes deeper than one level.
        /// </summary>
        private void OnStatusChanging(bool value)
        {
            if (value.Equals(true))
            {
                if ((TimeZone != null) && (TimeZone.TimeZoneDetails != null) && (TimeZone.IsHolidayTimeZone == false))
                {
                    if (Days.getDayString(DayNo) == "All")
                    {
                        // Each row changes through its own Status setter. With the parent's
                        // autoSave on, each disabled row can be saved separately if its own
                        // Start/End check passes.
                        var tzd = TimeZone.TimeZoneDetails.Where(tz => tz.ZoneID == ZoneID && !tz.DayNo.Equals(DayNo));
                        foreach (TimeZoneDetail x in tzd)
                        {
                            x.Status = false;
                        }
                    }
                    else
                    {
                        // FirstOrDefault means that only one "All" row is switched off even when
                        // several match. The result is null when the zone has no such row.
                        var tdz = TimeZone.TimeZoneDetails.Where(tz => tz.ZoneID.Equals(ZoneID) && tz.DayNo.Equals(Days.getDayNo("All"))).FirstOrDefault() as TimeZoneDetail;
                        if (tdz != null)
                        {
                            tdz.Status = false;
                        }
                    }
                }
            }
        }
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 DayNo
        {
            get
            {
                return _DayNo;
            }
            set
            {
                this.ReportPropertyChanging("DayNo");
                this._DayNo = StructuralObject.SetValidValue(value, "DayNo");
                this.ReportPropertyChanged("DayNo");
            }
        }
        private global::System.Int32 _DayNo;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 EndMonth
        {
            get
            {
                return _EndMonth;
            }
            set
            {
                this.ReportPropertyChanging("EndMonth");
                this._EndMonth = StructuralObject.SetValidValue(value, "EndMonth");
                this.ReportPropertyChanged("EndMonth");
            }
        }
        private global::System.Int32 _EndMonth;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 EndDayofMonth
        {
            get
            {
                return _EndDayofMonth;
            }
            set
            {
                this.ReportPropertyChanging("EndDayofMonth");
                this._EndDayofMonth = StructuralObject.SetValidValue(value, "EndDayofMonth");
                this.ReportPropertyChanged("EndDayofMonth");
            }
        }
        private global::System.Int32 _EndDayofMonth;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean IsHolidayTimeDetails
        {
            get
            {
                return _IsHolidayTimeDetails;
            }
            set
            {
                this.ReportPropertyChanging("IsHolidayTimeDetails");
                this._IsHolidayTimeDetails = StructuralObject.SetValidValue(value, "IsHolidayTimeDetails");
                this.ReportPropertyChanged("IsHolidayTimeDetails");
            }
        }
        private global::System.Boolean _IsHolidayTimeDetails;

        #endregion
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_TimeZoneDetail_TimeZone", "TimeZone")]
        public TimeZone TimeZone
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeZone>("DaldeVexModel.FK_TimeZoneDetail_TimeZone", "TimeZone").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeZone>("DaldeVexModel.FK_TimeZoneDetail_TimeZone", "TimeZone").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<TimeZone> TimeZoneReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeZone>("DaldeVexModel.FK_TimeZoneDetail_TimeZone", "TimeZone");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TimeZone>("DaldeVexModel.FK_TimeZoneDetail_TimeZone", "TimeZone", value);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Next occurrence of the holiday start. A Month above 12 is read as January. The date is
        /// built at midnight of the current year, so any earlier day moves to next year. That
        /// includes today itself once midnight has passed. Month 0 makes the DateTime constructor
        /// throw. A day the month lacks, such as 29 February outside a leap year, is read as the
        /// last day of that month.
        /// </summary>
        public DateTime holidayStartOn
        {
            get
            {
                var months = Month > 12 ? 1 : Month;
                DateTime dt = new DateTime(DateTime.Now.Year, months, Math.Min(DayofMonth, DateTime.DaysInMonth(DateTime.Now.Year, months)));
                if (dt < DateTime.Now)
                {
                    return dt.AddYears(1);
                }
                else
                {
                    return dt;
                }
            }
            set
            {
                // Only the month and the day survive. The getter rebuilds the date from Month and
                // DayofMonth, so the year of the assigned value is lost. For example, assigning a
                // date whose day has already passed this year reads back as that day next year.
                _holidayStartOn = value;

                Month = _holidayStartOn.Month;
                DayofMonth = _holidayStartOn.Day;
                // This has to be raised by hand because holidayStartOn is not mapped. Month and
                // DayofMonth have already reported their changes, so a single assignment runs the
                // override, and possibly a save, three times.
                OnPropertyChanged("holidayStartOn");
            }
        }
        private DateTime _holidayStartOn;

        /// <summary>
        /// Next occurrence of the holiday end, built from EndMonth and EndDayofMonth by the same
        /// rules as holidayStartOn. A month above 12 becomes January, EndMonth 0 or below or
        /// EndDayofMonth below 1 throws, a day that is too large is clamped to the month's last
        /// day, and a date before now moves one year ahead. For example, EndMonth 2 with
        /// EndDayofMonth 30 gives the last day of February. Start and end roll over independently,
        /// so the end can come out earlier than the start.
        /// </summary>
        public DateTime holidayEndOn
        {
            get
            {
                var months = EndMonth > 12 ? 1 : EndMonth;
                DateTime dt = new DateTime(DateTime.Now.Year, months, Math.Min(EndDayofMonth, DateTime.DaysInMonth(DateTime.Now.Year, months)));
                if (dt < DateTime.Now)
                {
                    return dt.AddYears(1);
                }
                else
                {
                    return dt;
                }
            }
            set
            {
                // As with holidayStartOn, only EndMonth and EndDayofMonth are kept, and the
                // override may run up to three times for one assignment.
                _holidayEndOn = value;

                EndMonth = _holidayEndOn.Month;
                EndDayofMonth = _holidayEndOn.Day;
                OnPropertyChanged("holidayEndOn");
            }
        }
        private DateTime _holidayEndOn;

        /// <summary>
        /// Unmapped result of the last Start/End check, written by the indexer: null when the times
        /// are valid, otherwise a ValidationInformation that carries the message.
        /// </summary>
        public ValidationInformation error
        {
            get;
            set;
        }

        #endregion

        #region Item Error

        /// <summary>
        /// Runs for every reported change of this row, including changes cascaded from
        /// OnStatusChanging and the manual holiday date notifications.
        /// </summary>
        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            // The indexer raises "error" while it computes Error. Returning here stops Error from
            // being evaluated again inside that same call, which would otherwise recurse without
            // end.
            if (property == "error")
            {
                return;
            }
            // Evaluating Error also refreshes the error property as a side effect. A row with
            // equal Start and End, or with neither one set, is not saved until it is corrected,
            // even with autoSave on.
            if (TimeZone != null && TimeZone.autoSave && (this as IDataErrorInfo).Error == null)
            {
                Database.saveChanges(this);
            }
        }

        /// <summary>
        /// Weekday name of the next occurrence of the given month and day, using the same rollover
        /// as holidayStartOn but without clamping. A month outside 1 to 12 or a day the month lacks
        /// makes the DateTime constructor throw. DayOfWeek.ToString yields the enum name, such as
        /// "Monday".
        /// </summary>
        private string getDate(int month, int day)
        {
            DateTime dt = new DateTime(DateTime.Now.Year, month, day);
            if (dt < DateTime.Now)
            {
                return dt.AddYears(1).DayOfWeek.ToString();
            }
            else
            {
                return dt.DayOfWeek.ToString();
            }
        }

        #endregion

        #region IDataErrorInfo

        /// <summary>
        /// The row-level error is exactly the Start/End check, so no other property ever makes the
        /// row invalid.
        /// </summary>
        string IDataErrorInfo.Error
        {
            get
            {
                return (this as IDataErrorInfo)["Start"];
            }
        }

        /// <summary>
        /// Only "Start" and "End" are checked; any other name returns null with no side effect.
        /// Both times empty is an error, exactly one set is valid, and both set is an error only
        /// when they are equal. For example, 08:00 to 08:00 yields the
        /// ScheduleTime_StartStopTimeEqual message, while 08:00 with no End yields null.
        /// </summary>
        string IDataErrorInfo.this[string property]
        {
            get
            {
                string errorMessage = null;
                if (property == "Start" || property == "End")
                {
                    if (Start.HasValue || End.HasValue)
                    {
                        // The short-circuit means that Start.Value and End.Value are read only
                        // when both times exist.
                        if ((Start.HasValue == false || End.HasValue == false) || (Start.Value.CompareTo(End.Value) != 0))
                        {
                            error = null;
                        }
                        else
                        {
                            errorMessage = Strings.ScheduleTime_StartStopTimeEqual;
                            error = new ValidationInformation(errorMessage, true);                            
                        }
                    }
                    else
                    {
                        errorMessage = Strings.ScheduleTime_StartStopTimeEqual;
                        error = new ValidationInformation(errorMessage, true);
                    }
                    // Asks WPF to re-query the CanExecute state of commands, so that command
                    // availability follows the new validation result.
                    CommandManager.InvalidateRequerySuggested();
                    // Announces the change to error so that bindings on it update; the override
                    // returns early for this name.
                    OnPropertyChanged("error");
                }
                return errorMessage;
            }
        }

        #endregion
    }
}
