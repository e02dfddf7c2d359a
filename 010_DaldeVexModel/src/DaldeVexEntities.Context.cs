/*
 * Wraps an Entity Framework ObjectContext for the DaldeVex model. Each entity set is exposed as an
 * ObjectSet that is created on first read and then cached in a field. Each AddTo method queues a
 * new entity for insertion under the set of the same name, and makeLockProfiles turns its
 * arguments into ObjectParameters and runs the model function of that name. Every set name and the
 * function name are resolved against the DaldeVexEntities container fixed in the constructors, so
 * a name that does not match the model fails at run time, not at compile time. All three
 * constructors switch lazy loading off, and added objects stay in this instance's state manager
 * until SaveChanges is called on it.
 */
namespace DaldeVex.Model
{
    using System;
    using System.Data.Objects;

    /// <summary>
    /// Each instance has its own connection, state manager and set caches. ObjectContext implements
    /// IDisposable, so dispose an instance when its work and SaveChanges are done, and keep one
    /// instance per unit of work instead of sharing it across threads.
    /// </summary>
    public class DaldeVexEntities : ObjectContext
	{
		/// <summary>
		/// Backing caches for the set properties below. Each is null until its property is first
		/// read, and from then on it holds the same ObjectSet for the life of this context.
		/// </summary>
		private System.Data.Objects.ObjectSet<CardType> _CardTypes;
        private System.Data.Objects.ObjectSet<DTM> _DTMs;
        private System.Data.Objects.ObjectSet<DTMDetail> _DTMDetails;
        private System.Data.Objects.ObjectSet<EventLog> _EventLogs;
        private System.Data.Objects.ObjectSet<GlobalUser> _GlobalUsers;
        private System.Data.Objects.ObjectSet<LockUser> _LockUsers;
        private System.Data.Objects.ObjectSet<Network> _Networks;
        private System.Data.Objects.ObjectSet<NetworkDetail> _NetworkDetails;
        private System.Data.Objects.ObjectSet<NetworkLock> _NetworkLocks;
        private System.Data.Objects.ObjectSet<Schedule> _Schedules;
        private System.Data.Objects.ObjectSet<ScheduleView> _ScheduleViews;
        private System.Data.Objects.ObjectSet<CardFormat> _CardFormats;
        private System.Data.Objects.ObjectSet<SavedSchedule> _SavedSchedules;
        private System.Data.Objects.ObjectSet<SavedScheduleDetail> _SavedScheduleDetails;
        private System.Data.Objects.ObjectSet<User> _Users;
        private System.Data.Objects.ObjectSet<LockProfile> _LockProfiles;
        private System.Data.Objects.ObjectSet<GroupDescription> _GroupDescriptions;
        private System.Data.Objects.ObjectSet<OperatorPrivilege> _OperatorPrivileges;
        /// <summary>
        /// From here the type is written without its namespace. It is the same
        /// System.Data.Objects.ObjectSet brought in by the using directive, so the two spellings
        /// are interchangeable.
        /// </summary>
        private ObjectSet<Account> _Accounts;
        private ObjectSet<Gateway> _Gateways;
        private ObjectSet<DaldeVexStatic> _DaldeVexStatics;
        private ObjectSet<Expander> _Expanders;
        private ObjectSet<Feature> _Features;
        private ObjectSet<DBAudit> _DBAudits;
        private ObjectSet<Notification> _Notifications;
        /// <summary>
        /// Types declared in DaldeVex.Model are found before those of the using System directive,
        /// so a model type named TimeZone binds here rather than System.TimeZone. Moving or
        /// renaming that model type would change what this name refers to.
        /// </summary>
        private ObjectSet<TimeZone> _TimeZones;
        private ObjectSet<TimeZoneDetail> _TimeZoneDetails;
        private ObjectSet<SavedTimeZone> _SavedTimeZones;
        private ObjectSet<SavedTimeZoneDetail> _SavedTimeZoneDetails;
        private ObjectSet<GlobalUserCategory> _GlobalUserCategories;

        /// <summary>
        /// "name=DaldeVexEntities" resolves the connection string of that name from the application
        /// config, and the second argument fixes the default container name. All three constructors
        /// pass "DaldeVexEntities" as the container because the set names used below, such as
        /// "CardTypes", are looked up in that container.
        /// </summary>
        public DaldeVexEntities()
            : base("name=DaldeVexEntities", "DaldeVexEntities")
        {
            // With lazy loading off, reading a navigation property never starts a query. Related
            // entities appear only after an Include in a query, an explicit Load, or when they are
            // already tracked by this context, so code that needs them must ask for them.
            this.ContextOptions.LazyLoadingEnabled = false;
        }

        /// <summary>
        /// The string may be a named entry in the form "name=..." or a full EntityClient connection
        /// string with metadata and provider parts. Either way the default container stays
        /// DaldeVexEntities, so the set names below still resolve.
        /// </summary>
        public DaldeVexEntities(string connectionString)
            : base(connectionString, "DaldeVexEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = false;
        }


        /// <summary>
        /// Builds the context on an existing EntityConnection, which lets callers open it
        /// themselves or share it with other work. Its metadata must still describe the
        /// DaldeVexEntities container.
        /// </summary>
        public DaldeVexEntities(System.Data.EntityClient.EntityConnection connection)
            : base(connection, "DaldeVexEntities")
        {
            // Set separately in each constructor because each is its own path. A new constructor
            // must repeat this line to keep the same loading behaviour.
            this.ContextOptions.LazyLoadingEnabled = false;
        }

        /// <summary>
        /// Queries built on this set run only when they are enumerated. Creating or returning the
        /// set does not touch the database.
        /// </summary>
        public ObjectSet<CardType> CardTypes
        {
            get
            {
                // The double parentheses are only grouping. The null test means creation happens
                // once per context: the first read of CardTypes creates the set, and later reads
                // return the cached one.
                if ((_CardTypes == null))
                {
                    // CreateObjectSet looks "CardTypes" up in the default container. If the model
                    // has no set of that name for CardType, the call throws here on first read,
                    // not when the context is built.
                    _CardTypes = CreateObjectSet<CardType>("CardTypes");
                }
                return _CardTypes;
            }
        }

        /// <summary>
        /// Same create-once pattern as CardTypes. Only the set name and entity type change, and the
        /// two must agree with the model's entry for DTMs.
        /// </summary>
        public ObjectSet<DTM> DTMs
        {
            get
            {
                if ((_DTMs == null))
                {
                    _DTMs = CreateObjectSet<DTM>("DTMs");
                }
                return _DTMs;
            }
        }

        public ObjectSet<DTMDetail> DTMDetails
        {
            get
            {
                if ((_DTMDetails == null))
                {
                    _DTMDetails = CreateObjectSet<DTMDetail>("DTMDetails");
                }
                return _DTMDetails;
            }
        }

        /// <summary>
        /// Entities read through any of these sets are tracked by this context by default. Repeated
        /// queries for the same key therefore return the same object instance, not a fresh copy.
        /// </summary>
        public ObjectSet<EventLog> EventLogs
        {
            get
            {
                if ((_EventLogs == null))
                {
                    _EventLogs = CreateObjectSet<EventLog>("EventLogs");
                }
                return _EventLogs;
            }
        }

        /// <summary>
        /// AddToGlobalUsers writes under this same set name. An entity added there is tracked by
        /// this context as part of GlobalUsers, though it is not returned by store queries until
        /// saved.
        /// </summary>
        public ObjectSet<GlobalUser> GlobalUsers
        {
            get
            {
                if ((_GlobalUsers == null))
                {
                    _GlobalUsers = CreateObjectSet<GlobalUser>("GlobalUsers");
                }
                return _GlobalUsers;
            }
        }

        public ObjectSet<LockUser> LockUsers
        {
            get
            {
                if ((_LockUsers == null))
                {
                    _LockUsers = CreateObjectSet<LockUser>("LockUsers");
                }
                return _LockUsers;
            }
        }

        public ObjectSet<Network> Networks
        {
            get
            {
                if ((_Networks == null))
                {
                    _Networks = CreateObjectSet<Network>("Networks");
                }
                return _Networks;
            }
        }

        public ObjectSet<NetworkDetail> NetworkDetails
        {
            get
            {
                if ((_NetworkDetails == null))
                {
                    _NetworkDetails = CreateObjectSet<NetworkDetail>("NetworkDetails");
                }
                return _NetworkDetails;
            }
        }

        public ObjectSet<NetworkLock> NetworkLocks
        {
            get
            {
                if ((_NetworkLocks == null))
                {
                    _NetworkLocks = CreateObjectSet<NetworkLock>("NetworkLocks");
                }
                return _NetworkLocks;
            }
        }

        public ObjectSet<Schedule> Schedules
        {
            get
            {
                if ((_Schedules == null))
                {
                    _Schedules = CreateObjectSet<Schedule>("Schedules");
                }
                return _Schedules;
            }
        }

        /// <summary>
        /// Read through the same pattern as the sets above. Whether AddToScheduleViews can insert
        /// depends on how the model maps this set to the store.
        /// </summary>
        public ObjectSet<ScheduleView> ScheduleViews
        {
            get
            {
                if ((_ScheduleViews == null))
                {
                    _ScheduleViews = CreateObjectSet<ScheduleView>("ScheduleViews");
                }
                return _ScheduleViews;
            }
        }

        public ObjectSet<CardFormat> CardFormats
        {
            get
            {
                if ((_CardFormats == null))
                {
                    _CardFormats = CreateObjectSet<CardFormat>("CardFormats");
                }
                return _CardFormats;
            }
        }

        public ObjectSet<SavedSchedule> SavedSchedules
        {
            get
            {
                if ((_SavedSchedules == null))
                {
                    _SavedSchedules = CreateObjectSet<SavedSchedule>("SavedSchedules");
                }
                return _SavedSchedules;
            }
        }

        public ObjectSet<SavedScheduleDetail> SavedScheduleDetails
        {
            get
            {
                if ((_SavedScheduleDetails == null))
                {
                    _SavedScheduleDetails = CreateObjectSet<SavedScheduleDetail>("SavedScheduleDetails");
                }
                return _SavedScheduleDetails;
            }
        }

        /// <summary>
        /// Users and GlobalUsers are separate sets with separate cache fields. Reading one never
        /// creates the other.
        /// </summary>
        public ObjectSet<User> Users
        {
            get
            {
                if ((_Users == null))
                {
                    _Users = CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }

        public ObjectSet<LockProfile> LockProfiles
        {
            get
            {
                if ((_LockProfiles == null))
                {
                    _LockProfiles = CreateObjectSet<LockProfile>("LockProfiles");
                }
                return _LockProfiles;
            }
        }

        public ObjectSet<GroupDescription> GroupDescriptions
        {
            get
            {
                if ((_GroupDescriptions == null))
                {
                    _GroupDescriptions = CreateObjectSet<GroupDescription>("GroupDescriptions");
                }
                return _GroupDescriptions;
            }
        }

        public ObjectSet<OperatorPrivilege> OperatorPrivileges
        {
            get
            {
                if ((_OperatorPrivileges == null))
                {
                    _OperatorPrivileges = CreateObjectSet<OperatorPrivilege>("OperatorPrivileges");
                }
                return _OperatorPrivileges;
            }
        }

        public ObjectSet<Account> Accounts
        {
            get
            {
                if ((_Accounts == null))
                {
                    _Accounts = CreateObjectSet<Account>("Accounts");
                }
                return _Accounts;
            }
        }

        public ObjectSet<Gateway> Gateways
        {
            get
            {
                if ((_Gateways == null))
                {
                    _Gateways = CreateObjectSet<Gateway>("Gateways");
                }
                return _Gateways;
            }
        }

        public ObjectSet<DaldeVexStatic> DaldeVexStatics
        {
            get
            {
                if ((_DaldeVexStatics == null))
                {
                    _DaldeVexStatics = CreateObjectSet<DaldeVexStatic>("DaldeVexStatics");
                }
                return _DaldeVexStatics;
            }
        }

        public ObjectSet<Expander> Expanders
        {
            get
            {
                if ((_Expanders == null))
                {
                    _Expanders = CreateObjectSet<Expander>("Expanders");
                }
                return _Expanders;
            }
        }

        public ObjectSet<Feature> Features
        {
            get
            {
                if ((_Features == null))
                {
                    _Features = CreateObjectSet<Feature>("Features");
                }
                return _Features;
            }
        }

        public ObjectSet<DBAudit> DBAudits
        {
            get
            {
                if ((_DBAudits == null))
                {
                    _DBAudits = CreateObjectSet<DBAudit>("DBAudits");
                }
                return _DBAudits;
            }
        }

        public ObjectSet<Notification> Notifications
        {
            get
            {
                if ((_Notifications == null))
                {
                    _Notifications = CreateObjectSet<Notification>("Notifications");
                }
                return _Notifications;
            }
        }

        /// <summary>
        /// The name TimeZones reaches whichever TimeZone type was bound at the field declaration
        /// above.
        /// </summary>
        public ObjectSet<TimeZone> TimeZones
        {
            get
            {
                if ((_TimeZones == null))
                {
                    _TimeZones = CreateObjectSet<TimeZone>("TimeZones");
                }
                return _TimeZones;
            }
        }

        public ObjectSet<TimeZoneDetail> TimeZoneDetails
        {
            get
            {
                if ((_TimeZoneDetails == null))
                {
                    _TimeZoneDetails = CreateObjectSet<TimeZoneDetail>("TimeZoneDetails");
                }
                return _TimeZoneDetails;
            }
        }

        public ObjectSet<SavedTimeZone> SavedTimeZones
        {
            get
            {
                if ((_SavedTimeZones == null))
                {
                    _SavedTimeZones = CreateObjectSet<SavedTimeZone>("SavedTimeZones");
                }
                return _SavedTimeZones;
            }
        }

        public ObjectSet<SavedTimeZoneDetail> SavedTimeZoneDetails
        {
            get
            {
                if ((_SavedTimeZoneDetails == null))
                {
                    _SavedTimeZoneDetails = CreateObjectSet<SavedTimeZoneDetail>("SavedTimeZoneDetails");
                }
                return _SavedTimeZoneDetails;
            }
        }

        /// <summary>
        /// The last cached set. Adding a new set means adding a field, a property with a matching
        /// set name and, if inserts are needed, an AddTo method, all using the model's exact set
        /// name.
        /// </summary>
        public ObjectSet<GlobalUserCategory> GlobalUserCategories
        {
            get
            {
                if ((_GlobalUserCategories == null))
                {
                    _GlobalUserCategories = CreateObjectSet<GlobalUserCategory>("GlobalUserCategories");
                }
                return _GlobalUserCategories;
            }
        }


        /// <summary>
        /// AddObject puts the entity into the Added state under the CardTypes set of this context.
        /// Nothing reaches the database until SaveChanges runs, and the set must belong to the
        /// entity's type in the model or the call fails.
        /// </summary>
        public void AddToCardTypes(CardType cardType)
        {
            base.AddObject("CardTypes", cardType);
        }

        /// <summary>
        /// Has the same effect as DTMs.AddObject(dTM), since both route through the set name
        /// "DTMs". The DTMs property does not need to have been read first.
        /// </summary>
        public void AddToDTMs(DTM dTM)
        {
            base.AddObject("DTMs", dTM);
        }

        public void AddToDTMDetails(DTMDetail dTMDetail)
        {
            base.AddObject("DTMDetails", dTMDetail);
        }

        public void AddToEventLogs(EventLog eventLog)
        {
            base.AddObject("EventLogs", eventLog);
        }

        public void AddToGlobalUsers(GlobalUser globalUser)
        {
            base.AddObject("GlobalUsers", globalUser);
        }

        public void AddToLockUsers(LockUser lockUser)
        {
            base.AddObject("LockUsers", lockUser);
        }

        public void AddToNetworks(Network network)
        {
            base.AddObject("Networks", network);
        }

        public void AddToNetworkDetails(NetworkDetail networkDetail)
        {
            base.AddObject("NetworkDetails", networkDetail);
        }

        public void AddToNetworkLocks(NetworkLock networkLock)
        {
            base.AddObject("NetworkLocks", networkLock);
        }

        /// <summary>
        /// Entities reachable from the added schedule through navigation properties are added along
        /// with it if they are not already tracked. Entities that are already tracked keep their
        /// state.
        /// </summary>
        public void AddToSchedules(Schedule schedule)
        {
            base.AddObject("Schedules", schedule);
        }

        public void AddToScheduleViews(ScheduleView scheduleView)
        {
            base.AddObject("ScheduleViews", scheduleView);
        }

        public void AddToCardFormats(CardFormat cardFormat)
        {
            base.AddObject("CardFormats", cardFormat);
        }

        public void AddToSavedSchedules(SavedSchedule savedSchedule)
        {
            base.AddObject("SavedSchedules", savedSchedule);
        }

        public void AddToSavedScheduleDetails(SavedScheduleDetail savedScheduleDetail)
        {
            base.AddObject("SavedScheduleDetails", savedScheduleDetail);
        }

        public void AddToUsers(User user)
        {
            base.AddObject("Users", user);
        }

        public void AddToLockProfiles(LockProfile lockProfile)
        {
            base.AddObject("LockProfiles", lockProfile);
        }

        public void AddToGroupDescriptions(GroupDescription groupDescription)
        {
            base.AddObject("GroupDescriptions", groupDescription);
        }

        public void AddToOperatorPrivileges(OperatorPrivilege operatorPrivilege)
        {
            base.AddObject("OperatorPrivileges", operatorPrivilege);
        }

        public void AddToAccounts(Account account)
        {
            base.AddObject("Accounts", account);
        }

        /// <summary>
        /// As with every AddTo method, calling it twice for one instance does not queue two
        /// inserts, because the object is already tracked after the first call.
        /// </summary>
        public void AddToGateways(Gateway gateway)
        {
            base.AddObject("Gateways", gateway);
        }

        public void AddToDaldeVexStatics(DaldeVexStatic daldeVexStatic)
        {
            base.AddObject("DaldeVexStatics", daldeVexStatic);
        }
        public void AddToExpanders(Expander expander)
        {
            base.AddObject("Expanders", expander);
        }

        public void AddToFeatures(Feature feature)
        {
            base.AddObject("Features", feature);
        }

        public void AddToDBAudits(DBAudit dBAudit)
        {
            base.AddObject("DBAudits", dBAudit);
        }

        public void AddToNotifications(Notification notification)
        {
            base.AddObject("Notifications", notification);
        }

        /// <summary>
        /// The TimeZone parameter type is the one bound at the field declarations, so only entities
        /// of the model type can be added here.
        /// </summary>
        public void AddToTimeZones(TimeZone timeZone)
        {
            base.AddObject("TimeZones", timeZone);
        }

        public void AddToTimeZoneDetails(TimeZoneDetail timeZoneDetail)
        {
            base.AddObject("TimeZoneDetails", timeZoneDetail);
        }

        public void AddToSavedTimeZones(SavedTimeZone savedTimeZone)
        {
            base.AddObject("SavedTimeZones", savedTimeZone);
        }

        public void AddToSavedTimeZoneDetails(SavedTimeZoneDetail savedTimeZoneDetail)
        {
            base.AddObject("SavedTimeZoneDetails", savedTimeZoneDetail);
        }

        /// <summary>
        /// Last of the AddTo methods. Each one hard-codes its set name as a string, so a renamed
        /// set in the model must be renamed here and in the matching CreateObjectSet call.
        /// </summary>
        public void AddToGlobalUserCategories(GlobalUserCategory globalUserCategory)
        {
            base.AddObject("GlobalUserCategories", globalUserCategory);
        }

        /// <summary>
        /// Runs the model function import makeLockProfiles with 22 parameters. Of these, 21 are
        /// built here from the arguments, and lockProfileID is the caller's own ObjectParameter
        /// passed straight through. The caller therefore picks its type and initial value, and
        /// anything the function writes back to it is read from lockProfileID.Value after the call
        /// returns.
        /// </summary>
        public int makeLockProfiles(Nullable<int> accountID, Nullable<int> totalLockProfile, string description, string version, string model, Nullable<int> modelType, Nullable<int> @interface, Nullable<int> noUser, string majorModel, Nullable<bool> dayLightSaving, Nullable<int> dayLight, Nullable<int> passTime, Nullable<bool> lockDown, ObjectParameter lockProfileID, Nullable<int> cloneLockProfileID, Nullable<bool> entryPassage, Nullable<bool> exitPassage, Nullable<bool> privacyEnable, Nullable<int> privacyDuration, Nullable<bool> checkCard, Nullable<bool> levelApplicable, Nullable<int> startNormalUserID)
        {
            // Each nullable argument is mapped the same way. A value is boxed into the parameter,
            // while null becomes a parameter with only a CLR type, so the store receives a typed
            // null. For example, accountID = 5 gives an Int32 parameter with value 5, and
            // accountID = null gives an Int32 parameter whose Value is null.
            var accountIDParameter = accountID.HasValue ? new ObjectParameter("accountID", accountID) : new ObjectParameter("accountID", typeof(int));

            var totalLockProfileParameter = totalLockProfile.HasValue ?
                new ObjectParameter("totalLockProfile", totalLockProfile) :
                new ObjectParameter("totalLockProfile", typeof(int));

            // Strings are tested with != null rather than HasValue. Only a null reference becomes
            // a typed null string parameter; any other string, including an empty one, is passed
            // as given.
            var descriptionParameter = description != null ?
                new ObjectParameter("description", description) :
                new ObjectParameter("description", typeof(string));

            var versionParameter = version != null ?
                new ObjectParameter("version", version) :
                new ObjectParameter("version", typeof(string));

            var modelParameter = model != null ?
                new ObjectParameter("model", model) :
                new ObjectParameter("model", typeof(string));

            var modelTypeParameter = modelType.HasValue ?
                new ObjectParameter("modelType", modelType) :
                new ObjectParameter("modelType", typeof(int));

            // The C# argument needs the @ prefix because interface is a keyword. The parameter
            // name sent to the function is plain "interface", and it must match the function
            // import's parameter name.
            var interfaceParameter = @interface.HasValue ?
                new ObjectParameter("interface", @interface) :
                new ObjectParameter("interface", typeof(int));

            var noUserParameter = noUser.HasValue ?
                new ObjectParameter("noUser", noUser) :
                new ObjectParameter("noUser", typeof(int));

            var majorModelParameter = majorModel != null ?
                new ObjectParameter("majorModel", majorModel) :
                new ObjectParameter("majorModel", typeof(string));

            // The Boolean inputs use typeof(bool) for their null case, so a null flag still
            // reaches the function as a typed Boolean parameter, not as an untyped value.
            var dayLightSavingParameter = dayLightSaving.HasValue ?
                new ObjectParameter("dayLightSaving", dayLightSaving) :
                new ObjectParameter("dayLightSaving", typeof(bool));

            var dayLightParameter = dayLight.HasValue ?
                new ObjectParameter("dayLight", dayLight) :
                new ObjectParameter("dayLight", typeof(int));

            var passTimeParameter = passTime.HasValue ?
                new ObjectParameter("passTime", passTime) :
                new ObjectParameter("passTime", typeof(int));

            var lockDownParameter = lockDown.HasValue ?
                new ObjectParameter("lockDown", lockDown) :
                new ObjectParameter("lockDown", typeof(bool));

            // Built in the same way as the other integers. Its place in the argument list after
            // lockProfileID follows the method signature, but ExecuteFunction relies on each
            // parameter's name, not on its position.
            var cloneLockProfileIDParameter = cloneLockProfileID.HasValue ?
                new ObjectParameter("cloneLockProfileID", cloneLockProfileID) :
                new ObjectParameter("cloneLockProfileID", typeof(int));

            var entryPassageParameter = entryPassage.HasValue ?
                new ObjectParameter("entryPassage", entryPassage) :
                new ObjectParameter("entryPassage", typeof(bool));

            var exitPassageParameter = exitPassage.HasValue ?
                new ObjectParameter("exitPassage", exitPassage) :
                new ObjectParameter("exitPassage", typeof(bool));

            var privacyEnableParameter = privacyEnable.HasValue ?
                new ObjectParameter("privacyEnable", privacyEnable) :
                new ObjectParameter("privacyEnable", typeof(bool));

            var privacyDurationParameter = privacyDuration.HasValue ?
                new ObjectParameter("privacyDuration", privacyDuration) :
                new ObjectParameter("privacyDuration", typeof(int));

            var checkCardParameter = checkCard.HasValue ?
                new ObjectParameter("checkCard", checkCard) :
                new ObjectParameter("checkCard", typeof(bool));

            var levelApplicableParameter = levelApplicable.HasValue ?
                new ObjectParameter("levelApplicable", levelApplicable) :
                new ObjectParameter("levelApplicable", typeof(bool));

            // The last parameter built here. Every name string in these constructors must match
            // the function import exactly, since a mismatch is only reported when the function
            // runs.
            var startNormalUserIDParameter = startNormalUserID.HasValue ?
                new ObjectParameter("startNormalUserID", startNormalUserID) :
                new ObjectParameter("startNormalUserID", typeof(int));

            // ExecuteFunction without a type argument runs the import in the DaldeVexEntities
            // container and returns the number of rows affected, which is the value this method
            // returns. It does not call SaveChanges, and entities already tracked by this context
            // are not refreshed by it.
            return base.ExecuteFunction("makeLockProfiles", accountIDParameter, totalLockProfileParameter, descriptionParameter, versionParameter, modelParameter, modelTypeParameter, interfaceParameter, noUserParameter, majorModelParameter, dayLightSavingParameter, dayLightParameter, passTimeParameter, lockDownParameter, lockProfileID, cloneLockProfileIDParameter, entryPassageParameter, exitPassageParameter, privacyEnableParameter, privacyDurationParameter, checkCardParameter, levelApplicableParameter, startNormalUserIDParameter);
        }
    }
}
