/*
 * Holds one lock profile row as an Entity Framework EntityObject, plus UI-facing state for it.
 * Each mapped scalar setter wraps its write in ReportPropertyChanging/ReportPropertyChanged, so
 * the owning context can track the original value. Navigation properties resolve through the
 * RelationshipManager by relationship name and role. The extension region adds unmapped state that
 * bindings use: selection, edit mode, cached lock users and a firmware text read from
 * NetworkLocks. Order matters in one place: deselecting a profile that is in edit mode leaves edit
 * mode, and that saves the profile through Database.saveChanges before the selection flag changes.
 */
namespace DaldeVex.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so cyclic graphs
    /// reached through the navigation properties serialize without endless recursion; EdmEntityType
    /// binds the class to the LockProfile type of the DaldeVexModel conceptual model.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="LockProfile")]
    public class LockProfile : EntityObject
    {

        /// <summary>
        /// Sets every non-nullable scalar through its property setter, so change reporting runs
        /// even on a new detached object; NetworkLockID keeps its default null and no related
        /// entity is set.
        /// </summary>
        public static LockProfile CreateLockProfile(int lockProfileID, int lockID, int accountID, string description, int modelType, string model, int @interface, int maxUser, string version, bool isFeatureChanged, bool isUserChanged, bool isScheduleChanged)
        {
            LockProfile lockProfile = new LockProfile();
            lockProfile.LockProfileID = lockProfileID;
            lockProfile.LockID = lockID;
            lockProfile.AccountID = accountID;
            lockProfile.Description = description;
            lockProfile.ModelType = modelType;
            lockProfile.Model = model;
            lockProfile.Interface = @interface;
            lockProfile.MaxUser = maxUser;
            lockProfile.Version = version;
            lockProfile.IsFeatureChanged = isFeatureChanged;
            lockProfile.IsUserChanged = isUserChanged;
            lockProfile.IsScheduleChanged = isScheduleChanged;
            return lockProfile;
        }

        /// <summary>
        /// Backing field of the entity key; only the LockProfileID property writes it.
        /// </summary>
        private int _LockProfileID;

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int LockProfileID
        {
            get
            {
                return _LockProfileID;
            }
            set
            {
                // Only the key property skips equal values, so assigning the current key is a
                // no-op; every other mapped setter below reports a change on each assignment even
                // when the value is the same.
                if (_LockProfileID != value)
                {
                    // Changing must come before the write so the state manager can capture the
                    // original value; Changed then marks the property modified.
                    this.ReportPropertyChanging("LockProfileID");
                    // For a non-nullable int SetValidValue returns the value as given; the
                    // property name is only used in its error messages.
                    _LockProfileID = StructuralObject.SetValidValue(value, "LockProfileID");
                    this.ReportPropertyChanged("LockProfileID");
                }
            }
        }
    
        private int _LockID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LockID
        {
            get
            {
                return _LockID;
            }
            set
            {
                // No equality guard here, so writing the same LockID still raises both
                // notifications and can mark the entity modified.
                this.ReportPropertyChanging("LockID");
                _LockID = StructuralObject.SetValidValue(value, "LockID");
                this.ReportPropertyChanged("LockID");
            }
        }
    
        private int _AccountID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int AccountID
        {
            get
            {
                return _AccountID;
            }
            set
            {
                this.ReportPropertyChanging("AccountID");
                _AccountID = StructuralObject.SetValidValue(value, "AccountID");
                this.ReportPropertyChanged("AccountID");
            }
        }
    
        private string _Description;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // The false argument rejects null: SetValidValue throws before the field is
                // assigned, so _Description keeps its old value even though Changing was already
                // reported.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
    
        private int _ModelType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ModelType
        {
            get
            {
                return _ModelType;
            }
            set
            {
                this.ReportPropertyChanging("ModelType");
                _ModelType = StructuralObject.SetValidValue(value, "ModelType");
                this.ReportPropertyChanged("ModelType");
            }
        }
    
        private string _Model;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Model
        {
            get
            {
                return _Model;
            }
            set
            {
                this.ReportPropertyChanging("Model");
                _Model = StructuralObject.SetValidValue(value, false, "Model");
                this.ReportPropertyChanged("Model");
            }
        }
    
        private int _Interface;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Interface
        {
            get
            {
                return _Interface;
            }
            set
            {
                this.ReportPropertyChanging("Interface");
                _Interface = StructuralObject.SetValidValue(value, "Interface");
                this.ReportPropertyChanged("Interface");
            }
        }
    
        private int _MaxUser;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int MaxUser
        {
            get
            {
                return _MaxUser;
            }
            set
            {
                this.ReportPropertyChanging("MaxUser");
                _MaxUser = StructuralObject.SetValidValue(value, "MaxUser");
                this.ReportPropertyChanged("MaxUser");
            }
        }
    
        private string _Version;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Version
        {
            get
            {
                return _Version;
            }
            set
            {
                this.ReportPropertyChanging("Version");
                _Version = StructuralObject.SetValidValue(value, false, "Version");
                this.ReportPropertyChanged("Version");
            }
        }
    
        /// <summary>
        /// Null means no network lock is linked; connectedImage tests for null, while firmwareVer
        /// requires a value greater than zero.
        /// </summary>
        private Nullable<int> _NetworkLockID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NetworkLockID
        {
            get
            {
                return _NetworkLockID;
            }
            set
            {
                this.ReportPropertyChanging("NetworkLockID");
                _NetworkLockID = StructuralObject.SetValidValue(value, "NetworkLockID");
                this.ReportPropertyChanged("NetworkLockID");
            }
        }
    
        private bool _IsFeatureChanged;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsFeatureChanged
        {
            get
            {
                return _IsFeatureChanged;
            }
            set
            {
                this.ReportPropertyChanging("IsFeatureChanged");
                _IsFeatureChanged = StructuralObject.SetValidValue(value, "IsFeatureChanged");
                this.ReportPropertyChanged("IsFeatureChanged");
            }
        }
    
        private bool _IsUserChanged;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsUserChanged
        {
            get
            {
                return _IsUserChanged;
            }
            set
            {
                this.ReportPropertyChanging("IsUserChanged");
                _IsUserChanged = StructuralObject.SetValidValue(value, "IsUserChanged");
                this.ReportPropertyChanged("IsUserChanged");
            }
        }
    
        private bool _IsScheduleChanged;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsScheduleChanged
        {
            get
            {
                return _IsScheduleChanged;
            }
            set
            {
                this.ReportPropertyChanging("IsScheduleChanged");
                _IsScheduleChanged = StructuralObject.SetValidValue(value, "IsScheduleChanged");
                this.ReportPropertyChanged("IsScheduleChanged");
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_DTMDetail_LockProfile", "DTMDetail")]
        public EntityCollection<DTMDetail> DTMDetails
        {
            get
            {
                // Returns the related collection tracked by the relationship manager, creating it
                // if needed; the getter itself does not query the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DTMDetail>("DaldeVexModel.FK_DTMDetail_LockProfile", "DTMDetail");
            }
            set
            {
                // A null assignment is ignored, so the collection can only be replaced by a
                // non-null instance; this path lets deserialization attach a collection it built.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DTMDetail>("DaldeVexModel.FK_DTMDetail_LockProfile", "DTMDetail", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_EventLog_LockProfile", "EventLog")]
        public EntityCollection<EventLog> EventLogs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EventLog>("DaldeVexModel.FK_EventLog_LockProfile", "EventLog");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EventLog>("DaldeVexModel.FK_EventLog_LockProfile", "EventLog", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_LockProfile_NetworkLock", "NetworkLock")]
        public NetworkLock NetworkLock
        {
            get
            {
                // Value holds whatever NetworkLock is currently attached or loaded for this
                // relationship, and is null when none is; reading it does not load anything.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NetworkLock>("DaldeVexModel.FK_LockProfile_NetworkLock", "NetworkLock").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NetworkLock>("DaldeVexModel.FK_LockProfile_NetworkLock", "NetworkLock").Value = value;
            }
        }
    
        /// <summary>
        /// Exposes the EntityReference so callers can Load it or inspect its key; Browsable(false)
        /// keeps it out of property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NetworkLock> NetworkLockReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NetworkLock>("DaldeVexModel.FK_LockProfile_NetworkLock", "NetworkLock");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NetworkLock>("DaldeVexModel.FK_LockProfile_NetworkLock", "NetworkLock", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_LockUser_LockProfile", "LockUser")]
        public EntityCollection<LockUser> LockUsers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LockUser>("DaldeVexModel.FK_LockUser_LockProfile", "LockUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LockUser>("DaldeVexModel.FK_LockUser_LockProfile", "LockUser", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_NetworkDetail_LockProfile", "NetworkDetail")]
        public EntityCollection<NetworkDetail> NetworkDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NetworkDetail>("DaldeVexModel.FK_NetworkDetail_LockProfile", "NetworkDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NetworkDetail>("DaldeVexModel.FK_NetworkDetail_LockProfile", "NetworkDetail", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Schedule_LockProfile", "Schedule")]
        public EntityCollection<Schedule> Schedules
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Schedule>("DaldeVexModel.FK_Schedule_LockProfile", "Schedule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Schedule>("DaldeVexModel.FK_Schedule_LockProfile", "Schedule", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_ScheduleView_LockProfile", "ScheduleView")]
        public EntityCollection<ScheduleView> ScheduleViews
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleView>("DaldeVexModel.FK_ScheduleView_LockProfile", "ScheduleView");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleView>("DaldeVexModel.FK_ScheduleView_LockProfile", "ScheduleView", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_LockProfile_Account", "Account")]
        public Account Account
        {
            get
            {
                // Same pattern as NetworkLock: reads the loaded Account or null, and assigning
                // sets the reference's Value, which relinks the profile to another account.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_LockProfile_Account", "Account").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_LockProfile_Account", "Account").Value = value;
            }
        }
    
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Account> AccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_LockProfile_Account", "Account");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("DaldeVexModel.FK_LockProfile_Account", "Account", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Feature_LockProfile", "Feature")]
        public Feature Feature
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Feature>("DaldeVexModel.FK_Feature_LockProfile", "Feature").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Feature>("DaldeVexModel.FK_Feature_LockProfile", "Feature").Value = value;
            }
        }
    
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Feature> FeatureReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Feature>("DaldeVexModel.FK_Feature_LockProfile", "Feature");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Feature>("DaldeVexModel.FK_Feature_LockProfile", "Feature", value);
                }
            }
        }
        #region extentions
        /// <summary>
        /// True only when Model exactly matches one of the Series4000 enum names; the comparison is
        /// case-sensitive, and a null Model gives false.
        /// </summary>
        public bool Is4000 => Enum.GetNames(typeof(Series4000)).Any(p => p == this.Model);
        /// <summary>
        /// Plain flag with no change notification; the editMode setter reads it to decide whether
        /// to restore the stored Description before saving.
        /// </summary>
        public bool renameError { get; set; }
        public bool silentCommunication { get; set; }
        public System.Drawing.Bitmap image => Properties.Resources.lockEdit;

        /// <summary>
        /// Formats with the localized pattern, passing LockID as argument 0 and Description as
        /// argument 1.
        /// </summary>
        public string displayText => string.Format(Language.Strings.XDashXFormat, LockID, Description);
        private AccountActions _userStatus;
        /// <summary>
        /// These raise OnPropertyChanged for bindings only; without ReportPropertyChanging they are
        /// not tracked or persisted by the context.
        /// </summary>
        public AccountActions userStatus { get { return _userStatus; } set { _userStatus = value; OnPropertyChanged("userStatus"); } }
        private string _LockWithUserID;
        public string LockWithUserID { get { return _LockWithUserID; } set { _LockWithUserID = value; OnPropertyChanged("LockWithUserID"); } }

        private bool _isSelected;
        public bool isSelected { get {
                return _isSelected;
            }
            //set this property with this keyword, don't directly set the variable
            set
            {
                // Returning on an equal value keeps repeated assignments from notifying, leaving
                // edit mode or touching AccountSelector.
                if (value == _isSelected) return;
                // Leaving edit mode runs the save path in the editMode setter, so a deselect can
                // write to the database before _isSelected changes.
                if (!value && editMode)
                    editMode = false; //if losing focus, quit edit mode

                // Selecting publishes this profile as the static AccountSelector.selectedItem;
                // deselecting does not clear that reference.
                if (value)
                    AccountSelector.selectedItem = this;
                _isSelected = value;
                OnPropertyChanged("isSelected");
            } }
        public string firmwareVer {
            get {
                // NetworkLockID > 0 is false for null under lifted comparison, so unlinked
                // profiles skip the query; otherwise each read opens a new context and queries the
                // database.
                if (networkModel && this.NetworkLockID > 0) //connected to a network module
                {
                    using (DaldeVexEntities context = DaldeVex.Model.Helpers.Database.getContext())
                    {
                        //retrieve the firmware ver from database
                        var netLock = context.NetworkLocks.Where(n => n.AccountID == AccountID && n.NetworkLockID == NetworkLockID).FirstOrDefault();
                        if (netLock != null)
                        {
                            // With a nonzero minor, the major is written in hex and the minor as
                            // the character of its code, e.g. FWMajor 18 and FWMinor 65 give "
                            // -v12.A"; with a zero minor, the major is written in decimal, so
                            // FWMajor 18 gives " -v18".
                            if (netLock.FWMinor != 0)
                                return string.Format(" -v{0}.{1}", netLock.FWMajor.ToString("X"), Convert.ToString((char) netLock.FWMinor));
                            else
                                return string.Format(" -v{0}", netLock.FWMajor.ToString());
                        }
                    }
                }
                // Empty when the model is not networked, no network lock is linked, or no matching
                // NetworkLocks row exists for this account.
                return "";
            }
            set
            {
                // The assigned value is discarded; setting the property only tells bindings to
                // read the getter again, which requeries the firmware.
                OnPropertyChanged("firmwareVer");
            }
        }
        private  bool _isBluetoothCredAvailable = false;
        public bool IsBluetoothCredAvailable
        {
            // Both must hold: storing true on a model whose IsBluetoothEnabled is false still
            // reads back as false.
            get { return this.getModel().IsBluetoothEnabled && _isBluetoothCredAvailable; }
            set { _isBluetoothCredAvailable = value; OnPropertyChanged("IsBluetoothCredAvailable"); }
        }

        private bool _editMode;

        public bool editMode
        {
            get { return _editMode; }
            set
            {
                // Only a true-to-false transition saves; entering edit mode or repeating false
                // just stores the flag and notifies.
                if (!value && _editMode)
                {
                    //exiting edit mode - verify the entity description is not changed by others
                    try
                    {
                        // When renameError was set by the caller, the stored Description replaces
                        // the edited one before the save.
                        if (renameError)
                        {
                            //find the original name & revert
                            revertDescription();
                        }

                        DaldeVex.Model.Helpers.Database.saveChanges(this);
                    }
                    catch //some exceptions are handled thru database.saveChanges. This will catch those 
                    {
                        revertDescription();                        

                        DaldeVex.Model.Helpers.Database.saveChanges(this);                        
                    }
                    finally
                    {
                        // Cleared on every exit path, so a rename error affects only the edit
                        // session that flagged it.
                        renameError = false;
                    }
                }

                // If the retry save in the catch throws, this line is not reached, so _editMode
                // stays true and no notification is sent.
                _editMode = value;
                OnPropertyChanged("editMode");
            }
        }
        /// <summary>
        /// Loads the stored row by this entity's key in a separate context and copies its
        /// Description through the property setter, so this instance records the change; it needs a
        /// non-null EntityKey and a row that still exists.
        /// </summary>
        void revertDescription()
        {
            using (DaldeVexEntities context = DaldeVex.Model.Helpers.Database.getContext())
            {
                Description = ((LockProfile)context.GetObjectByKey(this.EntityKey)).Description;
            }
        }
        public bool check { get; set; }

        //temporary settings
        private IEnumerable<NetworkLock> _availableNetworkLocks;

        /// <summary>
        /// A fresh list also preselects its first entry as networkLockTemp, or null for a null or
        /// empty sequence; FirstOrDefault enumerates the sequence, so a deferred query runs here.
        /// </summary>
        public IEnumerable<NetworkLock> availableNetworkLocks
        {
            get { return _availableNetworkLocks; }
            set
            {
                _availableNetworkLocks = value;
                if (value != null)
                    networkLockTemp = value.FirstOrDefault();
                else
                    networkLockTemp = null;
                OnPropertyChanged("availableNetworkLocks");
            }
        }
        private NetworkLock _networkLockTemp;

        /// <summary>
        /// Holds a pending choice from availableNetworkLocks; it is not mapped and not saved, and
        /// NetworkLock or NetworkLockID stay unchanged until code assigns them.
        /// </summary>
        public NetworkLock networkLockTemp
        {
            get { return _networkLockTemp; }
            set
            {
                _networkLockTemp = value;
                OnPropertyChanged("networkLockTemp");
            }
        }
        /// <summary>
        /// Any non-null NetworkLockID shows the image, including 0, which firmwareVer treats as
        /// unlinked.
        /// </summary>
        public System.Drawing.Bitmap connectedImage => NetworkLockID == null ? null : global::DaldeVex.Model.Properties.Resources.Communication;
        private IEnumerable<LockUser> _lockUsers;
        public IEnumerable<LockUser> lockUsers
        {
            get
            {
                // Loads on first read only; an empty result still leaves a non-null list, so later
                // reads return the cache until reloadLockUsers or the setter replaces it.
                if (_lockUsers == null)
                    reloadLockUsers();
                return _lockUsers;
            }
            set
            {
                _lockUsers = value;
            }
        }
        //will return a LockUser collection
        public IEnumerable<LockUser> reloadLockUsers(bool cardFormat = false)
        {
            using (DaldeVexEntities context = DaldeVex.Model.Helpers.Database.getContext())
            {
                // Chooses the eager-load path: GlobalUser alone, or GlobalUser with its CardFormat
                // and that format's CardType when card details are needed.
                string includeString = cardFormat ? "GlobalUser.CardFormat.CardType" : "GlobalUser";
                // ToList materializes the users while the context is still open, so the returned
                // entities and their included relations stay readable after it is disposed.
                var users = context.LockUsers.Include(includeString).Where(e => e.LockProfileID == this.LockProfileID).ToList();
                // Replaces the lockUsers cache, so later reads of lockUsers return users loaded
                // with whichever include path was used last.
                lockUsers = users;
                return users;
            }
        }

        public global::DaldeVex.Model.LockModel.ModelType getModel()
        {
            // Looks up the model description keyed by the raw Model string; getModel is called
            // again on every read of networkModel and IsBluetoothCredAvailable.
            return global::DaldeVex.Model.LockModel.MinorModelList.minorModelList[Model];
        }
        public string LockModel
        {
            get
            {
                string name = Model;
                // Uses the nomenclature's GenericName when GetLockType recognizes Model; otherwise
                // the raw Model string is returned unchanged.
                global::DaldeVex.Model.LockModel.NomenClatureLock nomenclature = global::DaldeVex.Model.LockModel.NomenClatureLockTypes.GetLockType(name);
                if (nomenclature != null)
                    name = nomenclature.GenericName;
                return name;
            }
        }
        /// <summary>
        /// Reads the networkModel capability of the looked-up model on each access, and firmwareVer
        /// checks it before it queries the database.
        /// </summary>
        public bool networkModel => getModel().networkModel;

        #endregion
    }
}
