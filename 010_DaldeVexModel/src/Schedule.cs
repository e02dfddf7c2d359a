/*
 * Represents a schedule row for a lock profile, keyed by LockProfileID and EventNo, and adds WPF
 * data-binding support on top of the Entity Framework columns. Setting ID reruns filterEventList,
 * which narrows the shared EventList.eventList to the events allowed for that ID; when ID is
 * empty, it also uses the capabilities of AccountSelector.selectedLockProfile. Setting Event
 * raises a change for eventDisplay. Validation runs through IDataErrorInfo: the indexer checks ID,
 * Event and ZoneID together and publishes the result in error. On success it normalizes ZoneID,
 * saves the row through Database.saveChanges when autoSave is set, and asks WPF to requery
 * commands.
 */
using System.Data.Objects.DataClasses;
using System.Reflection;
using System.Data.Objects;
using DaldeVex.Model.Helpers;
using System.Windows.Input;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;
using System.Windows;

namespace DaldeVex.Model
{
    #region Using Directives
    
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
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
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="Schedule")]
    public partial class Schedule : EntityObject, System.ComponentModel.IDataErrorInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Schedule object.
        /// </summary>
        /// <param name="lockProfileID">Initial value of the LockProfileID property.</param>
        /// <param name="eventNo">Initial value of the EventNo property.</param>
        public static Schedule CreateSchedule(global::System.Int32 lockProfileID, global::System.Int32 eventNo)
        {
            // Only the two key columns are required. Description, Event, ID and ZoneID start null,
            // so a new row counts as blank and passes validation until one of them is set.
            Schedule schedule = new Schedule();
            schedule.LockProfileID = lockProfileID;
            schedule.EventNo = eventNo;
            return schedule;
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
                // Because of the guard, re-assigning the same LockProfileID raises no change
                // notification and leaves the tracker untouched.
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
        public global::System.Int32 EventNo
        {
            get
            {
                return _EventNo;
            }
            set
            {
                if (_EventNo != value)
                {
                    OnEventNoChanging(value);
                    ReportPropertyChanging("EventNo");
                    _EventNo = StructuralObject.SetValidValue(value, "EventNo");
                    ReportPropertyChanged("EventNo");
                    OnEventNoChanged();
                }
            }
        }
        private global::System.Int32 _EventNo;
        partial void OnEventNoChanging(global::System.Int32 value);
        partial void OnEventNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The true argument lets Description hold null. It is the only string column, and
                // the validation indexer never looks at it.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Event
        {
            get
            {
                return _Event;
            }
            set
            {
                // Event has no equality guard, so any assignment, even of the same value, reaches
                // OnEventChanged and refreshes eventDisplay.
                OnEventChanging(value);
                ReportPropertyChanging("Event");
                _Event = StructuralObject.SetValidValue(value, "Event");
                ReportPropertyChanged("Event");
                OnEventChanged();
            }
        }
        private Nullable<global::System.Int32> _Event;
        partial void OnEventChanging(Nullable<global::System.Int32> value);
        partial void OnEventChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID's setter also has no guard, so every assignment reaches OnIDChanged and
                // rebuilds eventList.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ID;
        partial void OnIDChanging(Nullable<global::System.Int32> value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> ZoneID
        {
            get
            {
                return _ZoneID;
            }
            set
            {
                OnZoneIDChanging(value);
                ReportPropertyChanging("ZoneID");
                // ZoneID's setter runs its change reports on every assignment, including the one
                // the validation indexer makes on each successful pass.
                _ZoneID = StructuralObject.SetValidValue(value, "ZoneID");
                ReportPropertyChanged("ZoneID");
                OnZoneIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ZoneID;
        partial void OnZoneIDChanging(Nullable<global::System.Int32> value);
        partial void OnZoneIDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Schedule_LockProfile", "LockProfile")]
        public LockProfile LockProfile
        {
            get
            {
                // Returns null when no LockProfile is loaded or related for this schedule.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_Schedule_LockProfile", "LockProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_Schedule_LockProfile", "LockProfile").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_Schedule_LockProfile", "LockProfile");
            }
            set
            {
                // A null assignment is skipped, so this setter cannot clear the LockProfile
                // reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LockProfile>("DaldeVexModel.FK_Schedule_LockProfile", "LockProfile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Schedule_TimeZone", "TimeZone")]
        public TimeZone TimeZone
        {
            get
            {
                // If this namespace declares a TimeZone type, C# name lookup picks it over
                // System.TimeZone from the using directives. The relationship here is
                // FK_Schedule_TimeZone.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeZone>("DaldeVexModel.FK_Schedule_TimeZone", "TimeZone").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeZone>("DaldeVexModel.FK_Schedule_TimeZone", "TimeZone").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<TimeZone> TimeZoneReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeZone>("DaldeVexModel.FK_Schedule_TimeZone", "TimeZone");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TimeZone>("DaldeVexModel.FK_Schedule_TimeZone", "TimeZone", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Holds the outcome of the last validation pass by the indexer: null when valid, otherwise
        /// a ValidationInformation built from the message.
        /// </summary>
        public Helpers.ValidationInformation error
        {
            get;
            set;
        }

        /// <summary>
        /// OnEventChanged raises this property again so bindings re-read the text after Event
        /// changes.
        /// </summary>
        public string eventDisplay
        {
            get
            {
                // Event is looked up by value in EventList.eventList, with null read as 0, so an
                // Event value that names no event throws here.
                return Helpers.EventList.eventList[Event ?? 0].text;
            }
        }

        /// <summary>
        /// Backing field for eventList; null means the list has not been built yet.
        /// </summary>
        private IEnumerable<EventType> _eventList;
        public IEnumerable<EventType> eventList
        {
            get
            {
                // The first read builds the list lazily. It seeds the field with the full list,
                // then filterEventList replaces it through the setter, so that first read also
                // raises a change for eventList.
                if (_eventList == null)
                {
                    _eventList = EventList.eventList;
                    filterEventList();
                }
                return _eventList;
            }
            set
            {
                // Setting the list raises PropertyChanged so a bound selector refreshes its
                // choices.
                _eventList = value;
                OnPropertyChanged("eventList");
            }
        }

        /// <summary>
        /// When true, each successful validation pass writes the row through Database.saveChanges;
        /// an auto-property, it starts false.
        /// </summary>
        public bool autoSave
        {
            get;
            set;
        }

        /// <summary>
        /// Implements the partial hook called at the end of the Event setter.
        /// </summary>
        partial void OnEventChanged()
        {
            OnPropertyChanged("eventDisplay");
        }

        partial void OnIDChanged()
        {
            // Rebuilding on each ID assignment keeps the offered events in step with the chosen
            // ID; the filter picks its branch from the new value.
            filterEventList();
        }

        /// <summary>
        /// This method filteres the event list according to the selected User Or Master Code Or Group mode (ID)
        /// </summary>
        private void filterEventList()
        {
            // Null and 0 both mean no user or group is chosen, so this branch offers lock-level
            // events, each gated by what the selected lock profile supports.
            if (ID == null || ID == 0)
            {
                // The four flags default to false. With no selected lock profile, the holiday,
                // relay, output and Bluetooth events are left out, and only Empty, the two door
                // events and the system online and offline events remain.
                bool isNomenClature = false;
                bool radioOnOff = false;
                bool relayActByGrp1 = false;
                bool isHolidaySupport = false;
                if (AccountSelector.selectedLockProfile != null)
                {
                    isNomenClature = DaldeVex.Model.LockModel.NomenClatureLockTypes.IsNomenclatureLock(AccountSelector.selectedLockProfile.Model);
                    radioOnOff = AccountSelector.selectedLockProfile.getModel().IsPowerSavingSupport;
                    relayActByGrp1 = AccountSelector.selectedLockProfile.getModel().enableRelayFunctions;
                    isHolidaySupport = AccountSelector.selectedLockProfile.getModel().IsHolidayScheduleSupport;
                }

                // Where is deferred: the flags are captured now, but the Bluetooth clause reads
                // AccountSelector.selectedLockProfile again on each enumeration. Example: with
                // IsHolidayScheduleSupport true and the other three checks false, the list is
                // Empty, DoorClosed, DoorOpen, EnterHoliday, EndHoliday and the system online and
                // offline events.
                eventList = EventList.eventList.Where(e =>
                    e.value == (int)NetworkLockEvents.Empty
                    || e.value == (int)NetworkLockEvents.DoorClosed || e.value == (int)NetworkLockEvents.DoorOpen
                    || ((e.value == (int)NetworkLockEvents.EnterHoliday || e.value == (int)NetworkLockEvents.EndHoliday) && isHolidaySupport)
                    || e.value == (int)NetworkLockEvents._DaldeVexSystemOnLine 
                    || (e.value == (int)NetworkLockEvents.ToggleAutoLockFlagState && relayActByGrp1) 
                    || e.value == (int)NetworkLockEvents._DaldeVexSystemOffLine
                    || (((e.value == (int)NetworkLockEvents.DisableOut1_2) || (e.value == (int)NetworkLockEvents.EnableOut1_2)) && (isNomenClature || radioOnOff))
                    || (((e.value == (int)NetworkLockEvents.BLEDisable) || (e.value == (int)NetworkLockEvents.BLEEnable)) && AccountSelector.selectedLockProfile != null && AccountSelector.selectedLockProfile.getModel().IsBluetoothEnabled));

            }
            else if (ID == 1)
            {
                // ID 1 offers only the group enable and disable events. Every branch keeps Empty.
                eventList = EventList.eventList.Where(e => e.value == (int)NetworkLockEvents.Empty || e.value == (int)NetworkLockEvents.DisableGroup || e.value == (int)NetworkLockEvents.EnableGroup);
            }
            else if (ID > 1 && ID <= 4)
            {
                // IDs 2 through 4 offer both the group and the user enable and disable events.
                eventList = EventList.eventList.Where(e => e.value == (int)NetworkLockEvents.Empty 
                    || e.value == (int)NetworkLockEvents.EnableGroup || e.value == (int)NetworkLockEvents.DisableGroup
                    || e.value == (int)NetworkLockEvents.EnableUser || e.value == (int)NetworkLockEvents.DisableUser);
            }
            else
            {
                // Any other ID, including values above 4 and negative values, offers only the
                // user events.
                eventList = EventList.eventList.Where(e => e.value == (int)NetworkLockEvents.Empty || e.value == (int)NetworkLockEvents.EnableUser || e.value == (int)NetworkLockEvents.DisableUser);
            }
        }

        /// <summary>
        /// Builds the object-level error by asking the indexer once per property descriptor and
        /// stopping at the first non-empty message.
        /// </summary>
        string IDataErrorInfo.Error
        {
            get
            {
                var stringBuilder = new StringBuilder();
                var propertyNames = TypeDescriptor.GetProperties(this);

                // Iterate over all property descriptors
                foreach (PropertyDescriptor pd in propertyNames)
                {
                    // The indexer ignores the property name and validates the whole object, so
                    // every call returns the same result. While the row is valid, each call
                    // repeats the success steps (clearing error, saving when autoSave is set,
                    // requerying commands) once per property.
                    string thiserror = ((IDataErrorInfo)this)[pd.Name];
                    if (!string.IsNullOrEmpty(thiserror))
                    {
                        stringBuilder.Append((stringBuilder.Length == 0 ? "" : ", ") + thiserror);
                        break;   // this will break on 1st error.
                    }
                }
                return stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Validates ID, Event and ZoneID together, whatever property is asked for. Later checks
        /// overwrite earlier messages, so the last rule that applies decides the result.
        /// </summary>
        string IDataErrorInfo.this[string property]
        {
            get
            {
                string errorMessage = null;
                NetworkLockEvents uiEvent = NetworkLockEvents.Empty;
                // A null Event counts as Empty for every check below.
                if (Event != null)
                {
                    uiEvent = ((NetworkLockEvents)Event);
                }

                // Lifted comparisons on a null ID or ZoneID are false. A row with no ID, no event
                // and no zone (or zeros) skips every check and counts as valid.
                if (ID > 0 || uiEvent != NetworkLockEvents.Empty || ZoneID > 0)
                {
                    // ID 1 rejects user events, and IDs 5 to 2000 reject group events. Example:
                    // with ID 1, Event EnableUser and ZoneID null, this sets the master code
                    // message; the switch leaves it because ID is set; the zone check then
                    // replaces it with ScheduleTime_TimeZoneEmpty.
                    if (ID > 0 && ID == 1)
                    {
                        if (uiEvent == NetworkLockEvents.DisableUser || uiEvent == NetworkLockEvents.EnableUser)
                        {
                            errorMessage = Language.Strings.ScheduleTime_MasterCodeEnableDisable;
                        }
                    }
                    else if (ID > 4 && ID < 2001)
                    {
                        if (uiEvent == NetworkLockEvents.DisableGroup || uiEvent == NetworkLockEvents.EnableGroup)
                        {
                            errorMessage = Language.Strings.ScheduleTime_GroupCheck;
                        }
                    }

                    switch (uiEvent)
                    {
                        case NetworkLockEvents.DisableUser:
                        case NetworkLockEvents.EnableUser:
                        case NetworkLockEvents.DisableGroup:
                        case NetworkLockEvents.EnableGroup:
                            // User and group events need an ID; null or 0 gives the empty user or
                            // group message.
                            if (ID == null || ID == 0)
                            {
                                errorMessage = Language.Strings.ScheduleTime_UserOrGroupEmpty;
                            }
                            break;
                        // Reached only when ID or ZoneID is set but no event is chosen.
                        case NetworkLockEvents.Empty:
                            errorMessage = Language.Strings.ScheduleTime_EventEmpty;
                            break;
                        default:
                            // Any other event must have no ID. Event cannot be null here, because
                            // a null Event becomes Empty and takes the case above, so Event.Value
                            // is read only on a set value. Its text comes from
                            // EventList.eventList, indexed by value.
                            if (ID != null && ID != 0)
                            {
                                errorMessage = String.Format(Language.Strings.ScheduleTime_UserOrGroupShouldEmpty, EventList.eventList[Event.Value].text);
                            }
                            break;
                    }
                    // Every chosen event needs a zone. This check runs last and overrides any
                    // message set above.
                    if (uiEvent != NetworkLockEvents.Empty && (ZoneID == null || ZoneID == 0))
                    {
                        errorMessage = Language.Strings.ScheduleTime_TimeZoneEmpty;
                    }
                }

                if (string.IsNullOrEmpty(errorMessage))
                {
                    // On success a ZoneID of 0 is stored as null. The assignment always goes
                    // through the ZoneID setter's change reports, even when the value stays the
                    // same.
                    ZoneID = ZoneID == 0 ? null : ZoneID;
                    if (autoSave)
                    {
                        Database.saveChanges(this);
                    }
                    // Tells WPF's CommandManager to re-evaluate CanExecute, so command-bound
                    // controls reflect the now valid row.
                    CommandManager.InvalidateRequerySuggested();
                    error = null;
                }
                else
                {
                    error = new ValidationInformation(errorMessage, true);
                }
                // Raised on both paths so a binding on error sees the new value or its clearing.
                OnPropertyChanged("error");
                return errorMessage;
            }
        }
    }

    #endregion

    #region ComplexTypes
    #endregion

}
