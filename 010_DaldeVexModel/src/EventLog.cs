/*
 * EventLog is an Entity Framework entity for one log entry, identified by the pair LogNo and
 * LockProfileID and linked to its LockProfile through the FK_EventLog_LockProfile relationship.
 * Its scalar setters follow a fixed sequence: Changing hook, ReportPropertyChanging, store,
 * ReportPropertyChanged, then Changed hook, so the framework's change tracker sees each edit.
 * Every non-key column is nullable, so an entry can exist with only its two key values, which is
 * all CreateEventLog sets. Two read-only helpers, dateDisplay and timeDisplay, split EventDateTime
 * into separate date and time strings for display and return null when no time is recorded.
 */
using System;
using System.ComponentModel;
using EntityData = System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace DaldeVex.Model
{
    [EntityData.EdmEntityType(NamespaceName="DaldeVexModel", Name="EventLog")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class EventLog : EntityData.EntityObject
    {
        /// <summary>
        /// Sets only the two key members; EventDateTime, UserID, User, Event, GlobalID and
        /// ModelType stay null until assigned.
        /// </summary>
        public static EventLog CreateEventLog(Int32 logNo, Int32 lockProfileID)
        {
            EventLog eventLog = new EventLog();
            eventLog.LogNo = logNo;
            eventLog.LockProfileID = lockProfileID;
            return eventLog;
        }

        #region Primitive Properties

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public Int32 LogNo
        {
            get
            {
                return _LogNo;
            }
            set
            {
                // Repeating the current key value does nothing, so no notification reaches the
                // tracker.
                if (_LogNo != value)
                {
                    OnLogNoChanging(value);
                    // The tracker is told before the field changes so it can record the old value
                    // first.
                    ReportPropertyChanging("LogNo");
                    _LogNo = EntityData.StructuralObject.SetValidValue(value, "LogNo");
                    ReportPropertyChanged("LogNo");
                    OnLogNoChanged();
                }
            }
        }
        private Int32 _LogNo;
        partial void OnLogNoChanging(int value);
        partial void OnLogNoChanged();

        /// <summary>
        /// LogNo is unique only within one LockProfileID because the key is the pair; two profiles
        /// can each have a log number of 1.
        /// </summary>
        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public Int32 LockProfileID
        {
            get
            {
                return _LockProfileID;
            }
            set
            {
                if (_LockProfileID != value)
                {
                    OnLockProfileIDChanging(value);
                    ReportPropertyChanging("LockProfileID");
                    _LockProfileID = EntityData.StructuralObject.SetValidValue(value, "LockProfileID");
                    ReportPropertyChanged("LockProfileID");
                    OnLockProfileIDChanged();
                }
            }
        }
        private Int32 _LockProfileID;
        partial void OnLockProfileIDChanging(int value);
        partial void OnLockProfileIDChanged();

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<DateTime> EventDateTime
        {
            get
            {
                return _EventDateTime;
            }
            set
            {
                // There is no equality guard here, so even re-assigning the same timestamp reports
                // a change.
                OnEventDateTimeChanging(value);
                ReportPropertyChanging("EventDateTime");
                // For Nullable<DateTime>, SetValidValue accepts null, matching IsNullable=true on
                // the attribute.
                _EventDateTime = EntityData.StructuralObject.SetValidValue(value, "EventDateTime");
                ReportPropertyChanged("EventDateTime");
                OnEventDateTimeChanged();
            }
        }
        private Nullable<DateTime> _EventDateTime;
        partial void OnEventDateTimeChanging(Nullable<global::System.DateTime> value);
        partial void OnEventDateTimeChanged();

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<Int32> UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // UserID and the User string are separate columns and neither setter touches the
                // other, so one can be set while the other stays null.
                OnUserIDChanging(value);
                ReportPropertyChanging("UserID");
                _UserID = EntityData.StructuralObject.SetValidValue(value, "UserID");
                ReportPropertyChanged("UserID");
                OnUserIDChanged();
            }
        }
        private Nullable<Int32> _UserID;
        partial void OnUserIDChanging(Nullable<global::System.Int32> value);
        partial void OnUserIDChanged();

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String User
        {
            get
            {
                return _User;
            }
            set
            {
                OnUserChanging(value);
                ReportPropertyChanging("User");
                // The true argument tells SetValidValue that null is allowed; with false, a null
                // string would be rejected with an exception.
                _User = EntityData.StructuralObject.SetValidValue(value, true, "User");
                ReportPropertyChanged("User");
                OnUserChanged();
            }
        }
        private global::System.String _User;
        partial void OnUserChanging(global::System.String value);
        partial void OnUserChanged();

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // Null is allowed for the same reason as User; no length or content check is made
                // here.
                _Event = EntityData.StructuralObject.SetValidValue(value, true, "Event");
                ReportPropertyChanged("Event");
                OnEventChanged();
            }
        }
        private global::System.String _Event;
        partial void OnEventChanging(global::System.String value);
        partial void OnEventChanged();

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<Int32> GlobalID
        {
            get
            {
                return _GlobalID;
            }
            set
            {
                OnGlobalIDChanging(value);
                ReportPropertyChanging("GlobalID");
                // Stored as a plain nullable integer with no range check.
                _GlobalID = EntityData.StructuralObject.SetValidValue(value, "GlobalID");
                ReportPropertyChanged("GlobalID");
                OnGlobalIDChanged();
            }
        }
        private Nullable<Int32> _GlobalID;
        partial void OnGlobalIDChanging(Nullable<global::System.Int32> value);
        partial void OnGlobalIDChanged();

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<Int32> ModelType
        {
            get
            {
                return _ModelType;
            }
            set
            {
                OnModelTypeChanging(value);
                ReportPropertyChanging("ModelType");
                // Stored as a plain nullable integer with no range check; any Int32 or null is
                // accepted.
                _ModelType = EntityData.StructuralObject.SetValidValue(value, "ModelType");
                ReportPropertyChanged("ModelType");
                OnModelTypeChanged();
            }
        }
        private Nullable<Int32> _ModelType;
        partial void OnModelTypeChanging(Nullable<global::System.Int32> value);
        partial void OnModelTypeChanged();
    
        #endregion
    
    
        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EntityData.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_EventLog_LockProfile", "LockProfile")]
        public LockProfile LockProfile
        {
            get
            {
                // Can be null when the LockProfile has not been loaded, even though LockProfileID
                // always holds a number.
                return ((EntityData.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_EventLog_LockProfile", "LockProfile").Value;
            }
            set
            {
                ((EntityData.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_EventLog_LockProfile", "LockProfile").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityData.EntityReference<LockProfile> LockProfileReference
        {
            get
            {
                return ((EntityData.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_EventLog_LockProfile", "LockProfile");
            }
            set
            {
                // Null assignments are ignored, leaving the current reference untouched.
                if ((value != null))
                {
                    ((EntityData.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LockProfile>("DaldeVexModel.FK_EventLog_LockProfile", "LockProfile", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets formatted value of EventDateTime when it's not null.
        /// </summary>
        public String dateDisplay
        {
            get
            {
                // Comparing the Nullable to null checks HasValue, so this early return keeps
                // .Value below from throwing InvalidOperationException when no timestamp is
                // stored.
                if (this.EventDateTime == null)
                {
                    return null;
                }

                // MM and dd are the zero-padded two-digit month and day, and yy is the year's last
                // two digits; the '/' is replaced by the current culture's date separator, so the
                // text differs between cultures.
                return this.EventDateTime.Value.ToString("MM/dd/yy");
            }
        }

        /// <summary>
        /// Gets formatted value of EventDateTime when it's not null.
        /// </summary>
        public String timeDisplay
        {
            get
            {
                // Same guard as dateDisplay; without it, .Value would throw on a null timestamp.
                if (this.EventDateTime == null)
                {
                    return null;
                }

                // hh is a zero-padded 12-hour clock and tt the culture's AM/PM designator, and ':'
                // becomes the culture's time separator; for example, 14:05:09 prints as 02:05:09
                // PM under a culture with ':' and PM.
                return this.EventDateTime.Value.ToString("hh:mm:ss tt");
            }
        }
    }
}
