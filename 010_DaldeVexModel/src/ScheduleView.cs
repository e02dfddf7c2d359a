/*
 * Holds one schedule view row as an Entity Framework entity keyed by LockProfileID and
 * SchedduleNo; all its other columns are strings. DayofMonth, Month, DayofWeek, Time, Event and
 * UserorGroup may be null, while CompileData may not. Each setter runs a partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue with the column's nullability,
 * ReportPropertyChanged and a partial Changed hook, so the change tracker and PropertyChanged
 * listeners see every write. Unlike Schedule, it has no validation or event filtering; it links to
 * its LockProfile through the FK_ScheduleView_LockProfile relationship.
 */
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using DaldeVex.Model.Helpers;
using System.Linq.Expressions;
using System.Data.Entity;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Windows;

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
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="ScheduleView")]
    public partial class ScheduleView : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ScheduleView object.
        /// </summary>
        /// <param name="lockProfileID">Initial value of the LockProfileID property.</param>
        /// <param name="schedduleNo">Initial value of the SchedduleNo property.</param>
        /// <param name="compileData">Initial value of the CompileData property.</param>
        public static ScheduleView CreateScheduleView(global::System.Int32 lockProfileID, global::System.Int32 schedduleNo, global::System.String compileData)
        {
            // The factory sets only the two keys and CompileData, the one required string; the
            // other six string columns start null.
            ScheduleView scheduleView = new ScheduleView();
            scheduleView.LockProfileID = lockProfileID;
            scheduleView.SchedduleNo = schedduleNo;
            // A null compileData makes the CompileData setter throw a ConstraintException, so the
            // factory never returns an object without it.
            scheduleView.CompileData = compileData;
            return scheduleView;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 LockProfileID
        {
            get
            {
                return _LockProfileID;
            }
            set
            {
                // Key setters skip everything when the value is unchanged, so re-assigning the
                // same key raises no notifications and runs no hooks.
                if (_LockProfileID != value)
                {
                    OnLockProfileIDChanging(value);
                    ReportPropertyChanging("LockProfileID");
                    _LockProfileID = StructuralObject.SetValidValue(value, "LockProfileID");
                    ReportPropertyChanged("LockProfileID");
                    OnLockProfileIDChanged();
                }
            }
        }
        private global::System.Int32 _LockProfileID;
        partial void OnLockProfileIDChanging(global::System.Int32 value);
        partial void OnLockProfileIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 SchedduleNo
        {
            get
            {
                return _SchedduleNo;
            }
            set
            {
                // SchedduleNo keeps its declared spelling. The name strings passed to both change
                // reports must match it exactly for the tracker to find the mapped column.
                if (_SchedduleNo != value)
                {
                    OnSchedduleNoChanging(value);
                    ReportPropertyChanging("SchedduleNo");
                    _SchedduleNo = StructuralObject.SetValidValue(value, "SchedduleNo");
                    ReportPropertyChanged("SchedduleNo");
                    OnSchedduleNoChanged();
                }
            }
        }
        private global::System.Int32 _SchedduleNo;
        partial void OnSchedduleNoChanging(global::System.Int32 value);
        partial void OnSchedduleNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String DayofMonth
        {
            get
            {
                return _DayofMonth;
            }
            set
            {
                // Nullable string columns have no equality guard, so every assignment, even an
                // identical one, runs both hooks and both reports.
                OnDayofMonthChanging(value);
                ReportPropertyChanging("DayofMonth");
                // The true argument lets SetValidValue accept null for this column. Empty strings
                // are stored as they are.
                _DayofMonth = StructuralObject.SetValidValue(value, true, "DayofMonth");
                ReportPropertyChanged("DayofMonth");
                OnDayofMonthChanged();
            }
        }
        private global::System.String _DayofMonth;
        partial void OnDayofMonthChanging(global::System.String value);
        partial void OnDayofMonthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Month
        {
            get
            {
                return _Month;
            }
            set
            {
                OnMonthChanging(value);
                ReportPropertyChanging("Month");
                // Month is text here, not a number, so no range or format check happens when it is
                // set.
                _Month = StructuralObject.SetValidValue(value, true, "Month");
                ReportPropertyChanged("Month");
                OnMonthChanged();
            }
        }
        private global::System.String _Month;
        partial void OnMonthChanging(global::System.String value);
        partial void OnMonthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String DayofWeek
        {
            get
            {
                return _DayofWeek;
            }
            set
            {
                OnDayofWeekChanging(value);
                ReportPropertyChanging("DayofWeek");
                _DayofWeek = StructuralObject.SetValidValue(value, true, "DayofWeek");
                ReportPropertyChanged("DayofWeek");
                OnDayofWeekChanged();
            }
        }
        private global::System.String _DayofWeek;
        partial void OnDayofWeekChanging(global::System.String value);
        partial void OnDayofWeekChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Time
        {
            get
            {
                return _Time;
            }
            set
            {
                OnTimeChanging(value);
                ReportPropertyChanging("Time");
                // Time is plain text too; nothing in this class parses it or compares it with
                // other columns.
                _Time = StructuralObject.SetValidValue(value, true, "Time");
                ReportPropertyChanged("Time");
                OnTimeChanged();
            }
        }
        private global::System.String _Time;
        partial void OnTimeChanging(global::System.String value);
        partial void OnTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Event
        {
            get
            {
                return _Event;
            }
            set
            {
                OnEventChanging(value);
                ReportPropertyChanging("Event");
                // This Event is a string column, separate from the integer Event on Schedule. No
                // lookup in EventList happens here.
                _Event = StructuralObject.SetValidValue(value, true, "Event");
                ReportPropertyChanged("Event");
                OnEventChanged();
            }
        }
        private global::System.String _Event;
        partial void OnEventChanging(global::System.String value);
        partial void OnEventChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UserorGroup
        {
            get
            {
                return _UserorGroup;
            }
            set
            {
                OnUserorGroupChanging(value);
                ReportPropertyChanging("UserorGroup");
                _UserorGroup = StructuralObject.SetValidValue(value, true, "UserorGroup");
                ReportPropertyChanged("UserorGroup");
                OnUserorGroupChanged();
            }
        }
        private global::System.String _UserorGroup;
        partial void OnUserorGroupChanging(global::System.String value);
        partial void OnUserorGroupChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String CompileData
        {
            get
            {
                return _CompileData;
            }
            set
            {
                OnCompileDataChanging(value);
                ReportPropertyChanging("CompileData");
                // The false argument makes null fail with a ConstraintException; CompileData is
                // the only non-key column in this class that rejects null.
                _CompileData = StructuralObject.SetValidValue(value, false, "CompileData");
                ReportPropertyChanged("CompileData");
                OnCompileDataChanged();
            }
        }
        private global::System.String _CompileData;
        partial void OnCompileDataChanging(global::System.String value);
        partial void OnCompileDataChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_ScheduleView_LockProfile", "LockProfile")]
        public LockProfile LockProfile
        {
            get
            {
                // Returns null when no LockProfile is loaded or related for this row.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_ScheduleView_LockProfile", "LockProfile").Value;
            }
            // Assigning null through Value clears the relationship, unlike the
            // LockProfileReference setter below.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_ScheduleView_LockProfile", "LockProfile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<LockProfile> LockProfileReference
        {
            get
            {
                // Returns the EntityReference itself, which supports Load and exposes the related
                // EntityKey without loading the profile.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_ScheduleView_LockProfile", "LockProfile");
            }
            set
            {
                // A null reference is ignored, so this setter cannot clear the link. The
                // DataMember attribute lets serializers restore a non-null reference through it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LockProfile>("DaldeVexModel.FK_ScheduleView_LockProfile", "LockProfile", value);
                }
            }
        }

        #endregion

    }

    #endregion

    #region ComplexTypes
    #endregion

}
