/*
 * Holds one saved time zone detail row as an Entity Framework entity, identified by four key
 * columns together: SavedScheduleId, ZoneDetailsID, ZoneID and Day. It also has optional Start and
 * End times and non-nullable integer and boolean columns. Each property setter runs the same
 * sequence: a partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged and a partial Changed hook, so the ObjectContext change tracker and any
 * PropertyChanged listeners see each write. The SavedSchedule navigation property and
 * SavedScheduleReference reach the parent SavedSchedule through the
 * FK_SavedTimeZoneDetails_SavedSchedule relationship held by the entity's RelationshipManager.
 */
namespace DaldeVex.Model
{
    #region Using Directives
    
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Data.SqlTypes;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Timers;
    using System.Transactions;
    using System.Xml.Serialization;

    
    #endregion
    
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="SavedTimeZoneDetail")]
    public partial class SavedTimeZoneDetail : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SavedTimeZoneDetail object.
        /// </summary>
        /// <param name="savedScheduleId">Initial value of the SavedScheduleId property.</param>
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
        public static SavedTimeZoneDetail CreateSavedTimeZoneDetail(global::System.Int32 savedScheduleId, global::System.Int32 zoneDetailsID, global::System.Int32 zoneID, global::System.String day, global::System.Int32 month, global::System.Int32 dayofMonth, global::System.Boolean status, global::System.Int32 dayNo, global::System.Int32 endMonth, global::System.Int32 endDayofMonth, global::System.Boolean isHolidayTimeDetails)
        {
            // The factory fills every non-nullable column in one call. Start and End are not
            // parameters and stay null, and the SavedSchedule relationship stays unset until the
            // caller assigns it.
            SavedTimeZoneDetail savedTimeZoneDetail = new SavedTimeZoneDetail();
            savedTimeZoneDetail.SavedScheduleId = savedScheduleId;
            savedTimeZoneDetail.ZoneDetailsID = zoneDetailsID;
            savedTimeZoneDetail.ZoneID = zoneID;
            // Day passes through the non-nullable string check in its setter, so a null day makes
            // the factory throw before any object is returned.
            savedTimeZoneDetail.Day = day;
            savedTimeZoneDetail.Month = month;
            savedTimeZoneDetail.DayofMonth = dayofMonth;
            savedTimeZoneDetail.Status = status;
            savedTimeZoneDetail.DayNo = dayNo;
            savedTimeZoneDetail.EndMonth = endMonth;
            savedTimeZoneDetail.EndDayofMonth = endDayofMonth;
            savedTimeZoneDetail.IsHolidayTimeDetails = isHolidayTimeDetails;
            // The returned object is detached; nothing here adds it to a context, so the caller
            // must add or attach it before SaveChanges can write it.
            return savedTimeZoneDetail;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 SavedScheduleId
        {
            // Getters read the backing field directly and never touch the change tracker.
            get
            {
                return _SavedScheduleId;
            }
            set
            {
                // Key setters compare first. Assigning the value already held raises no
                // notifications and skips both hooks, so a tracked entity reports no key change
                // when nothing changed.
                if (_SavedScheduleId != value)
                {
                    // The Changing hook gets the incoming value while the field still holds the
                    // old one, so an implementation in another part of this partial class can
                    // compare the two. Without an implementation the call does nothing.
                    OnSavedScheduleIdChanging(value);
                    // ReportPropertyChanging must come before the field write and
                    // ReportPropertyChanged after it. The name strings must match the mapped
                    // property names exactly for the change tracker to record the right column.
                    ReportPropertyChanging("SavedScheduleId");
                    _SavedScheduleId = StructuralObject.SetValidValue(value, "SavedScheduleId");
                    ReportPropertyChanged("SavedScheduleId");
                    OnSavedScheduleIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the first key column; it holds 0 until the factory or the setter
        /// assigns it.
        /// </summary>
        private global::System.Int32 _SavedScheduleId;
        partial void OnSavedScheduleIdChanging(global::System.Int32 value);
        partial void OnSavedScheduleIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ZoneDetailsID
        {
            get
            {
                return _ZoneDetailsID;
            }
            set
            {
                if (_ZoneDetailsID != value)
                {
                    OnZoneDetailsIDChanging(value);
                    ReportPropertyChanging("ZoneDetailsID");
                    // ZoneDetailsID follows the same guarded key pattern; changing any one of the
                    // four key parts changes the identity of the whole row.
                    _ZoneDetailsID = StructuralObject.SetValidValue(value, "ZoneDetailsID");
                    ReportPropertyChanged("ZoneDetailsID");
                    OnZoneDetailsIDChanged();
                }
            }
        }
        private global::System.Int32 _ZoneDetailsID;
        partial void OnZoneDetailsIDChanging(global::System.Int32 value);
        partial void OnZoneDetailsIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ZoneID
        {
            get
            {
                return _ZoneID;
            }
            set
            {
                if (_ZoneID != value)
                {
                    // ZoneID here is a plain Int32 key part, so 0 is a storable value and there is
                    // no null case.
                    OnZoneIDChanging(value);
                    ReportPropertyChanging("ZoneID");
                    _ZoneID = StructuralObject.SetValidValue(value, "ZoneID");
                    ReportPropertyChanged("ZoneID");
                    OnZoneIDChanged();
                }
            }
        }
        private global::System.Int32 _ZoneID;
        partial void OnZoneIDChanging(global::System.Int32 value);
        partial void OnZoneIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.String Day
        {
            get
            {
                return _Day;
            }
            set
            {
                // The guard uses string inequality, which compares contents ordinally, so "a" and
                // "A" count as different and trigger the full change sequence.
                if (_Day != value)
                {
                    OnDayChanging(value);
                    ReportPropertyChanging("Day");
                    // The false argument marks Day as non-nullable: SetValidValue throws a
                    // ConstraintException for null instead of storing it.
                    _Day = StructuralObject.SetValidValue(value, false, "Day");
                    ReportPropertyChanged("Day");
                    OnDayChanged();
                }
            }
        }
        private global::System.String _Day;
        partial void OnDayChanging(global::System.String value);
        partial void OnDayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.TimeSpan> Start
        {
            get
            {
                return _Start;
            }
            set
            {
                // Non-key setters have no equality guard, so assigning the current value still
                // runs both hooks and both change reports.
                OnStartChanging(value);
                ReportPropertyChanging("Start");
                // Start is a Nullable<TimeSpan>, so null is stored as it is and marks a row
                // without a start time.
                _Start = StructuralObject.SetValidValue(value, "Start");
                ReportPropertyChanged("Start");
                OnStartChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _Start;
        partial void OnStartChanging(Nullable<global::System.TimeSpan> value);
        partial void OnStartChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.TimeSpan> End
        {
            get
            {
                return _End;
            }
            set
            {
                OnEndChanging(value);
                ReportPropertyChanging("End");
                // End is validated on its own. Nothing here requires End to be later than Start,
                // or requires both to be set together.
                _End = StructuralObject.SetValidValue(value, "End");
                ReportPropertyChanged("End");
                OnEndChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _End;
        partial void OnEndChanging(Nullable<global::System.TimeSpan> value);
        partial void OnEndChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Month
        {
            get
            {
                return _Month;
            }
            set
            {
                OnMonthChanging(value);
                ReportPropertyChanging("Month");
                // Month, DayofMonth, EndMonth and EndDayofMonth are plain integers with no range
                // check in these setters, so a value such as 0 or 13 is stored without error.
                _Month = StructuralObject.SetValidValue(value, "Month");
                ReportPropertyChanged("Month");
                OnMonthChanged();
            }
        }
        private global::System.Int32 _Month;
        partial void OnMonthChanging(global::System.Int32 value);
        partial void OnMonthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 DayofMonth
        {
            get
            {
                return _DayofMonth;
            }
            set
            {
                OnDayofMonthChanging(value);
                ReportPropertyChanging("DayofMonth");
                _DayofMonth = StructuralObject.SetValidValue(value, "DayofMonth");
                ReportPropertyChanged("DayofMonth");
                OnDayofMonthChanged();
            }
        }
        private global::System.Int32 _DayofMonth;
        partial void OnDayofMonthChanging(global::System.Int32 value);
        partial void OnDayofMonthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                // Status and IsHolidayTimeDetails are non-nullable booleans, so a row built
                // without the factory holds false for both until they are set.
                _Status = StructuralObject.SetValidValue(value, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.Boolean _Status;
        partial void OnStatusChanging(global::System.Boolean value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 DayNo
        {
            get
            {
                return _DayNo;
            }
            set
            {
                OnDayNoChanging(value);
                ReportPropertyChanging("DayNo");
                // Nothing in this class ties DayNo to Day; the two are set and stored separately.
                _DayNo = StructuralObject.SetValidValue(value, "DayNo");
                ReportPropertyChanged("DayNo");
                OnDayNoChanged();
            }
        }
        private global::System.Int32 _DayNo;
        partial void OnDayNoChanging(global::System.Int32 value);
        partial void OnDayNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 EndMonth
        {
            get
            {
                return _EndMonth;
            }
            set
            {
                OnEndMonthChanging(value);
                ReportPropertyChanging("EndMonth");
                _EndMonth = StructuralObject.SetValidValue(value, "EndMonth");
                ReportPropertyChanged("EndMonth");
                OnEndMonthChanged();
            }
        }
        private global::System.Int32 _EndMonth;
        partial void OnEndMonthChanging(global::System.Int32 value);
        partial void OnEndMonthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 EndDayofMonth
        {
            get
            {
                return _EndDayofMonth;
            }
            set
            {
                OnEndDayofMonthChanging(value);
                ReportPropertyChanging("EndDayofMonth");
                _EndDayofMonth = StructuralObject.SetValidValue(value, "EndDayofMonth");
                ReportPropertyChanged("EndDayofMonth");
                OnEndDayofMonthChanged();
            }
        }
        private global::System.Int32 _EndDayofMonth;
        partial void OnEndDayofMonthChanging(global::System.Int32 value);
        partial void OnEndDayofMonthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsHolidayTimeDetails
        {
            get
            {
                return _IsHolidayTimeDetails;
            }
            set
            {
                OnIsHolidayTimeDetailsChanging(value);
                ReportPropertyChanging("IsHolidayTimeDetails");
                _IsHolidayTimeDetails = StructuralObject.SetValidValue(value, "IsHolidayTimeDetails");
                ReportPropertyChanged("IsHolidayTimeDetails");
                OnIsHolidayTimeDetailsChanged();
            }
        }
        private global::System.Boolean _IsHolidayTimeDetails;
        partial void OnIsHolidayTimeDetailsChanging(global::System.Boolean value);
        partial void OnIsHolidayTimeDetailsChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_SavedTimeZoneDetails_SavedSchedule", "SavedSchedule")]
        public SavedSchedule SavedSchedule
        {
            // The getter resolves the relationship through the RelationshipManager on every read
            // and returns the reference's Value, which is null when no related SavedSchedule is
            // loaded or set.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedTimeZoneDetails_SavedSchedule", "SavedSchedule").Value;
            }
            // Assigning through Value changes the relationship end, so setting null clears this
            // row's link to its current SavedSchedule.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedTimeZoneDetails_SavedSchedule", "SavedSchedule").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<SavedSchedule> SavedScheduleReference
        {
            get
            {
                // Returns the EntityReference itself, which callers use to Load the parent on
                // demand or to read its EntityKey without loading it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedTimeZoneDetails_SavedSchedule", "SavedSchedule");
            }
            set
            {
                // A null assignment is ignored, so unlike the SavedSchedule setter this one cannot
                // clear the relationship. The DataMember attribute lets a DataContractSerializer
                // restore a non-null reference through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedTimeZoneDetails_SavedSchedule", "SavedSchedule", value);
                }
            }
        }

        #endregion

    }

    #endregion

    #region ComplexTypes
    #endregion

}
