/*
 * Defines the Network entity for an Entity Framework object context, keyed by ConfigID. It stores
 * a configuration number, an owning AccountID, schedule settings (active flag, optional time of
 * day, repeat flag, last execution time) and an optional description. It relates to one Account
 * and to a collection of NetworkDetail rows. Scalar setters report each write to the change
 * tracker, and that report reaches the OnPropertyChanged override at the bottom. When autoSave is
 * true, that override saves the entity and fires a Network refresh after every reported change.
 * networkDescription gives a display name that falls back to a localized pattern built from
 * ConfigNo when Description is null or empty.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DaldeVex.Model
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="Network")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Network : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Network object.
        /// </summary>
        /// <param name="configID">Initial value of the ConfigID property.</param>
        /// <param name="configNo">Initial value of the ConfigNo property.</param>
        /// <param name="accountID">Initial value of the AccountID property.</param>
        /// <param name="scheduleActive">Initial value of the ScheduleActive property.</param>
        /// <param name="scheduleRepeat">Initial value of the ScheduleRepeat property.</param>
        public static Network CreateNetwork(int configID, int configNo, int accountID, bool scheduleActive, bool scheduleRepeat)
        {
            // autoSave is still false during construction, so the factory's assignments go through
            // the setters without triggering any save. ScheduleTime, LastExecuted and Description
            // are left null.
            Network network = new Network();
            network.ConfigID = configID;
            network.ConfigNo = configNo;
            network.AccountID = accountID;
            network.ScheduleActive = scheduleActive;
            network.ScheduleRepeat = scheduleRepeat;
            return network;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ConfigID
        {
            get
            {
                return _ConfigID;
            }
            set
            {
                // Only the key setter compares before writing. Assigning the same ConfigID raises
                // nothing and, with autoSave on, causes no save.
                if (_ConfigID != value)
                {
                    ConfigIDChanging(value);
                    // The change tracker must see ReportPropertyChanging before the field changes
                    // so it can keep the original value.
                    ReportPropertyChanging("ConfigID");
                    _ConfigID = StructuralObject.SetValidValue(value, "ConfigID");
                    ReportPropertyChanged("ConfigID");
                    ConfigIDChanged();
                }
            }
        }
        private int _ConfigID;
        partial void ConfigIDChanging(int value);
        partial void ConfigIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ConfigNo
        {
            get
            {
                return _ConfigNo;
            }
            set
            {
                // Non-key setters report even an unchanged value, so with autoSave true every
                // assignment, including a no-op one, causes a save and a refresh.
                OnConfigNoChanging(value);
                ReportPropertyChanging("ConfigNo");
                _ConfigNo = StructuralObject.SetValidValue(value, "ConfigNo");
                ReportPropertyChanged("ConfigNo");
                OnConfigNoChanged();
            }
        }
        private int _ConfigNo;
        partial void OnConfigNoChanging(int value);
        partial void OnConfigNoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // AccountID is the stored foreign-key value; the Account navigation property below
                // is resolved through the relationship manager, not read from this field.
                OnAccountIDChanging(value);
                ReportPropertyChanging("AccountID");
                _AccountID = StructuralObject.SetValidValue(value, "AccountID");
                ReportPropertyChanged("AccountID");
                OnAccountIDChanged();
            }
        }
        private int _AccountID;
        partial void OnAccountIDChanging(int value);
        partial void OnAccountIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool ScheduleActive
        {
            get
            {
                return _ScheduleActive;
            }
            set
            {
                OnScheduleActiveChanging(value);
                ReportPropertyChanging("ScheduleActive");
                _ScheduleActive = StructuralObject.SetValidValue(value, "ScheduleActive");
                ReportPropertyChanged("ScheduleActive");
                OnScheduleActiveChanged();
            }
        }
        private bool _ScheduleActive;
        partial void OnScheduleActiveChanging(bool value);
        partial void OnScheduleActiveChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> ScheduleTime
        {
            get
            {
                return _ScheduleTime;
            }
            set
            {
                OnScheduleTimeChanging(value);
                ReportPropertyChanging("ScheduleTime");
                // A null ScheduleTime is allowed, as marked by IsNullable=true, and is stored
                // as-is.
                _ScheduleTime = StructuralObject.SetValidValue(value, "ScheduleTime");
                ReportPropertyChanged("ScheduleTime");
                OnScheduleTimeChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _ScheduleTime;
        partial void OnScheduleTimeChanging(Nullable<global::System.TimeSpan> value);
        partial void OnScheduleTimeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool ScheduleRepeat
        {
            get
            {
                return _ScheduleRepeat;
            }
            set
            {
                OnScheduleRepeatChanging(value);
                ReportPropertyChanging("ScheduleRepeat");
                _ScheduleRepeat = StructuralObject.SetValidValue(value, "ScheduleRepeat");
                ReportPropertyChanged("ScheduleRepeat");
                OnScheduleRepeatChanged();
            }
        }
        private bool _ScheduleRepeat;
        partial void OnScheduleRepeatChanging(bool value);
        partial void OnScheduleRepeatChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastExecuted
        {
            get
            {
                return _LastExecuted;
            }
            set
            {
                OnLastExecutedChanging(value);
                ReportPropertyChanging("LastExecuted");
                // Like ScheduleTime, LastExecuted accepts null, which leaves the column without a
                // value.
                _LastExecuted = StructuralObject.SetValidValue(value, "LastExecuted");
                ReportPropertyChanged("LastExecuted");
                OnLastExecutedChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastExecuted;
        partial void OnLastExecutedChanging(Nullable<global::System.DateTime> value);
        partial void OnLastExecutedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The true argument lets SetValidValue accept null for this nullable string
                // column; networkDescription treats null and empty alike.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Network_NetworkDetail", "NetworkDetail")]
        public EntityCollection<NetworkDetail> NetworkDetails
        {
            get
            {
                // Returns the live related collection for the FK_Network_NetworkDetail
                // association, so adding to or removing from it changes the relationship itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NetworkDetail>("DaldeVexModel.FK_Network_NetworkDetail", "NetworkDetail");
            }
            set
            {
                // A null assignment is ignored, so the existing collection is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NetworkDetail>("DaldeVexModel.FK_Network_NetworkDetail", "NetworkDetail", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Network_Account", "Account")]
        public Account Account
        {
            get
            {
                // Reads the Account on the other end of FK_Network_Account; Value is null while no
                // related Account is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_Network_Account", "Account").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_Network_Account", "Account").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Account> AccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_Network_Account", "Account");
            }
            set
            {
                // Null is ignored here as well, leaving the current Account reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("DaldeVexModel.FK_Network_Account", "Account", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Computed on each read and not stored; no code here raises a notification for it when
        /// Description or ConfigNo change.
        /// </summary>
        public string networkDescription
        {
            get
            {
                // Uses the stored Description whenever it has at least one character, including
                // whitespace-only text.
                if (!string.IsNullOrEmpty(this.Description))
                    return this.Description;

                // Otherwise string.Format puts ConfigNo wherever the localized
                // Wireless_WirelessConfig string has a {0} placeholder. For example, ConfigNo 3
                // with a pattern ending in {0} yields that pattern ending in 3.
                return string.Format(DaldeVex.Language.Strings.Wireless_WirelessConfig,this.ConfigNo);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the object should save automatically when changed.
        /// </summary>
        public bool autoSave { get; set; }

        /// <summary>
        /// Every ReportPropertyChanged from the scalar setters passes through this override, so it
        /// is the single point where auto-saving takes place.
        /// </summary>
        protected override void OnPropertyChanged(string property)
        {
            // Base first, so PropertyChanged subscribers see the new value before any save or
            // refresh runs.
            base.OnPropertyChanged(property);

            if(autoSave)
            {
                // The save comes before the refresh event so listeners that reload from the
                // database see the updated row. The false argument and this entity are passed
                // through unchanged to RefreshDataEventArgs.
                DaldeVex.Model.Helpers.Database.saveChanges(this);
                DaldeVex.Model.Helpers.RefreshHelper.refreshDataFire(this,new Model.Helpers.RefreshDataEventArgs(Model.Helpers.RefreshTable.Network,false,this));
            }
        }
    }
}
