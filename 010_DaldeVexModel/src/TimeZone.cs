/*
 * Entity Framework entity for one time zone row of an account: a key, a zone number, an optional
 * description and a holiday flag, with navigation to its Account, its Schedules and its
 * TimeZoneDetail rows. Each scalar setter announces its change through ReportPropertyChanging and
 * ReportPropertyChanged, and the latter reaches the OnPropertyChanged override at the end of the
 * class. While autoSave is on, that override writes the entity and raises a refresh event after
 * every change, so autoSave is best switched on only after the properties are initialised.
 * TimeZoneDetail reads autoSave from its parent to decide whether its own changes are saved.
 */
using DaldeVex.DatabaseFactory;
using DaldeVex.Language;
using DaldeVex.Model.Helpers;
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DaldeVex.Model
{
    /// <summary>
    /// IsReference in the data contract makes serialization keep shared and cyclic object
    /// references instead of copying them, which the two-way navigation properties below need.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "DaldeVexModel", Name = "TimeZone")]
    public class TimeZone : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TimeZone object.
        /// </summary>
        /// <param name="zoneID">Initial value of the ZoneID property.</param>
        /// <param name="accountID">Initial value of the AccountID property.</param>
        /// <param name="zoneNo">Initial value of the ZoneNo property.</param>
        /// <param name="isHolidayTimeZone">Initial value of the IsHolidayTimeZone property.</param>
        public static TimeZone CreateTimeZone(global::System.Int32 zoneID, global::System.Int32 accountID, global::System.Int32 zoneNo, global::System.Boolean isHolidayTimeZone)
        {
            // autoSave starts false on a new instance, so the four assignments below never trigger
            // a save or a refresh event.
            TimeZone timeZone = new TimeZone();
            timeZone.ZoneID = zoneID;
            timeZone.AccountID = accountID;
            timeZone.ZoneNo = zoneNo;
            timeZone.IsHolidayTimeZone = isHolidayTimeZone;
            return timeZone;
        }
        #endregion
        #region Primitive Properties
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Int32 ZoneID
        {
            get
            {
                return _ZoneID;
            }
            set
            {
                // Only the key setter skips an unchanged value; the other setters report a change
                // even when the same value is assigned again, so each such assignment still
                // reaches OnPropertyChanged.
                if (_ZoneID != value)
                {
                    this.ReportPropertyChanging("ZoneID");
                    this._ZoneID = StructuralObject.SetValidValue(value, "ZoneID");
                    this.ReportPropertyChanged("ZoneID");
                }
            }
        }
        private global::System.Int32 _ZoneID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 AccountID
        {
            get
            {
                return _AccountID;
            }
            set
            {
                this.ReportPropertyChanging("AccountID");
                this._AccountID = StructuralObject.SetValidValue(value, "AccountID");
                this.ReportPropertyChanged("AccountID");
            }
        }
        private global::System.Int32 _AccountID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 ZoneNo
        {
            get
            {
                return _ZoneNo;
            }
            set
            {
                this.ReportPropertyChanging("ZoneNo");
                this._ZoneNo = StructuralObject.SetValidValue(value, "ZoneNo");
                this.ReportPropertyChanged("ZoneNo");
            }
        }
        private global::System.Int32 _ZoneNo;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // The true argument marks Description as nullable, so null is stored as is; a null
                // or empty Description makes timeZoneDescription fall back to the generated name.
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean IsHolidayTimeZone
        {
            get
            {
                return _IsHolidayTimeZone;
            }
            set
            {
                this.ReportPropertyChanging("IsHolidayTimeZone");
                this._IsHolidayTimeZone = StructuralObject.SetValidValue(value, "IsHolidayTimeZone");
                this.ReportPropertyChanged("IsHolidayTimeZone");
            }
        }
        private global::System.Boolean _IsHolidayTimeZone;

        #endregion
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_TimeZone_Account", "Account")]
        public Account Account
        {
            get
            {
                // Value is null while no Account is related to this entity in its relationship
                // manager, so callers must handle a missing parent.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_TimeZone_Account", "Account").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_TimeZone_Account", "Account").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Account> AccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_TimeZone_Account", "Account");
            }
            set
            {
                // Assigning null is ignored instead of clearing the relation; a non-null
                // EntityReference is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("DaldeVexModel.FK_TimeZone_Account", "Account", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Schedule_TimeZone", "Schedule")]
        public EntityCollection<Schedule> Schedules
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Schedule>("DaldeVexModel.FK_Schedule_TimeZone", "Schedule");
            }
            set
            {
                // The same null rule holds for the Schedules collection: a null assignment leaves
                // the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Schedule>("DaldeVexModel.FK_Schedule_TimeZone", "Schedule", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_TimeZoneDetail_TimeZone", "TimeZoneDetail")]
        public EntityCollection<TimeZoneDetail> TimeZoneDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TimeZoneDetail>("DaldeVexModel.FK_TimeZoneDetail_TimeZone", "TimeZoneDetail");
            }
            set
            {
                // Likewise for TimeZoneDetails; this is the collection that TimeZoneDetail
                // searches when it switches sibling rows off.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TimeZoneDetail>("DaldeVexModel.FK_TimeZoneDetail_TimeZone", "TimeZoneDetail", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Display name of the zone, not mapped to the database. Zone number 0 yields null, a
        /// non-empty Description is returned as is, and otherwise the localized
        /// ScheduleTime_TimeZoneName format is filled with ZoneNo. For example, ZoneNo 3 with an
        /// empty Description yields that format with 3 in place of its {0} placeholder.
        /// </summary>
        public string timeZoneDescription
        {
            get
            {
                if ((ZoneNo == 0))
                {
                    return null;
                }
                if ((string.IsNullOrEmpty(Description) == false))
                {
                    return Description;
                }
                return string.Format(Strings.ScheduleTime_TimeZoneName, ZoneNo);
            }
        }

        /// <summary>
        /// Unmapped flag that defaults to false. When it is true, every reported property change on
        /// this zone is saved at once, and detail rows of this zone are saved when their own
        /// validation passes.
        /// </summary>
        public bool autoSave
        {
            get;
            set;
        }

        /// <summary>
        /// Runs after each ReportPropertyChanged. The base call comes first, so listeners are
        /// notified even when autoSave is off and the method returns early.
        /// </summary>
        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (autoSave == false)
            {
                return;
            }
            
            // Saves first and then raises a refresh for RefreshTable.Network that carries this
            // entity. Because this runs once per property, assigning three properties with
            // autoSave on produces three saves and three refresh events.
            Database.saveChanges(this);
            RefreshHelper.refreshDataFire(this, new RefreshDataEventArgs(RefreshTable.Network, false, this));
        }
    }
}
