using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DaldeVex.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="OperatorPrivilege")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OperatorPrivilege : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new OperatorPrivilege object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="operatorId">Initial value of the OperatorId property.</param>
        /// <param name="accountId">Initial value of the AccountId property.</param>
        /// <param name="isEnabled">Initial value of the IsEnabled property.</param>
        /// <param name="canCommunicate">Initial value of the CanCommunicate property.</param>
        /// <param name="canGateway">Initial value of the CanGateway property.</param>
        /// <param name="canUser">Initial value of the CanUser property.</param>
        /// <param name="canGeneratePIN">Initial value of the CanGeneratePIN property.</param>
        /// <param name="canLockProfile">Initial value of the CanLockProfile property.</param>
        /// <param name="canFeatureAndSchedule">Initial value of the CanFeatureAndSchedule property.</param>
        public static OperatorPrivilege CreateOperatorPrivilege(global::System.Int32 id, global::System.Int32 operatorId, global::System.Int32 accountId, global::System.Boolean isEnabled, global::System.Boolean canCommunicate, global::System.Boolean canGateway, global::System.Boolean canUser, global::System.Boolean canGeneratePIN, global::System.Boolean canLockProfile, global::System.Boolean canFeatureAndSchedule)
        {
            OperatorPrivilege OperatorPrivilege = new OperatorPrivilege();
            OperatorPrivilege.Id = id;
            OperatorPrivilege.OperatorId = operatorId;
            OperatorPrivilege.AccountId = accountId;
            OperatorPrivilege.IsEnabled = isEnabled;
            OperatorPrivilege.CanCommunicate = canCommunicate;
            OperatorPrivilege.CanGateway = canGateway;
            OperatorPrivilege.CanUser = canUser;
            OperatorPrivilege.CanGeneratePIN = canGeneratePIN;
            OperatorPrivilege.CanLockProfile = canLockProfile;
            OperatorPrivilege.CanFeatureAndSchedule = canFeatureAndSchedule;
            return OperatorPrivilege;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OperatorId
        {
            get
            {
                return _OperatorId;
            }
            set
            {
                OnOperatorIdChanging(value);
                ReportPropertyChanging("OperatorId");
                _OperatorId = StructuralObject.SetValidValue(value, "OperatorId");
                ReportPropertyChanged("OperatorId");
                OnOperatorIdChanged();
            }
        }
        private global::System.Int32 _OperatorId;
        partial void OnOperatorIdChanging(global::System.Int32 value);
        partial void OnOperatorIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AccountId
        {
            get
            {
                return _AccountId;
            }
            set
            {
                OnAccountIdChanging(value);
                ReportPropertyChanging("AccountId");
                _AccountId = StructuralObject.SetValidValue(value, "AccountId");
                ReportPropertyChanged("AccountId");
                OnAccountIdChanged();
            }
        }
        private global::System.Int32 _AccountId;
        partial void OnAccountIdChanging(global::System.Int32 value);
        partial void OnAccountIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsEnabled
        {
            get
            {
                return _IsEnabled;
            }
            set
            {
                OnIsEnabledChanging(value);
                ReportPropertyChanging("IsEnabled");
                _IsEnabled = StructuralObject.SetValidValue(value, "IsEnabled");
                ReportPropertyChanged("IsEnabled");
                OnIsEnabledChanged();
            }
        }
        private global::System.Boolean _IsEnabled;
        partial void OnIsEnabledChanging(global::System.Boolean value);
        partial void OnIsEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanCommunicate
        {
            get
            {
                return _CanCommunicate;
            }
            set
            {
                OnCanCommunicateChanging(value);
                ReportPropertyChanging("CanCommunicate");
                _CanCommunicate = StructuralObject.SetValidValue(value, "CanCommunicate");
                ReportPropertyChanged("CanCommunicate");
                OnCanCommunicateChanged();
            }
        }
        private global::System.Boolean _CanCommunicate;
        partial void OnCanCommunicateChanging(global::System.Boolean value);
        partial void OnCanCommunicateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanGateway
        {
            get
            {
                return _CanGateway;
            }
            set
            {
                OnCanGatewayChanging(value);
                ReportPropertyChanging("CanGateway");
                _CanGateway = StructuralObject.SetValidValue(value, "CanGateway");
                ReportPropertyChanged("CanGateway");
                OnCanGatewayChanged();
            }
        }
        private global::System.Boolean _CanGateway;
        partial void OnCanGatewayChanging(global::System.Boolean value);
        partial void OnCanGatewayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanUser
        {
            get
            {
                return _CanUser;
            }
            set
            {
                OnCanUserChanging(value);
                ReportPropertyChanging("CanUser");
                _CanUser = StructuralObject.SetValidValue(value, "CanUser");
                ReportPropertyChanged("CanUser");
                OnCanUserChanged();
            }
        }
        private global::System.Boolean _CanUser;
        partial void OnCanUserChanging(global::System.Boolean value);
        partial void OnCanUserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanGeneratePIN
        {
            get
            {
                return _CanGeneratePIN;
            }
            set
            {
                OnCanGeneratePINChanging(value);
                ReportPropertyChanging("CanGeneratePIN");
                _CanGeneratePIN = StructuralObject.SetValidValue(value, "CanGeneratePIN");
                ReportPropertyChanged("CanGeneratePIN");
                OnCanGeneratePINChanged();
            }
        }
        private global::System.Boolean _CanGeneratePIN;
        partial void OnCanGeneratePINChanging(global::System.Boolean value);
        partial void OnCanGeneratePINChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanLockProfile
        {
            get
            {
                return _CanLockProfile;
            }
            set
            {
                OnCanLockProfileChanging(value);
                ReportPropertyChanging("CanLockProfile");
                _CanLockProfile = StructuralObject.SetValidValue(value, "CanLockProfile");
                ReportPropertyChanged("CanLockProfile");
                OnCanLockProfileChanged();
            }
        }
        private global::System.Boolean _CanLockProfile;
        partial void OnCanLockProfileChanging(global::System.Boolean value);
        partial void OnCanLockProfileChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanFeatureAndSchedule
        {
            get
            {
                return _CanFeatureAndSchedule;
            }
            set
            {
                OnCanFeatureAndScheduleChanging(value);
                ReportPropertyChanging("CanFeatureAndSchedule");
                _CanFeatureAndSchedule = StructuralObject.SetValidValue(value, "CanFeatureAndSchedule");
                ReportPropertyChanged("CanFeatureAndSchedule");
                OnCanFeatureAndScheduleChanged();
            }
        }
        private global::System.Boolean _CanFeatureAndSchedule;
        partial void OnCanFeatureAndScheduleChanging(global::System.Boolean value);
        partial void OnCanFeatureAndScheduleChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_OperatorPrivilege_User", "User")]
        public User User
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("DaldeVexModel.FK_OperatorPrivilege_User", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("DaldeVexModel.FK_OperatorPrivilege_User", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("DaldeVexModel.FK_OperatorPrivilege_User", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("DaldeVexModel.FK_OperatorPrivilege_User", "User", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_OperatorPrivilege_Account", "Account")]
        public Account Account
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_OperatorPrivilege_Account", "Account").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_OperatorPrivilege_Account", "Account").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_OperatorPrivilege_Account", "Account");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("DaldeVexModel.FK_OperatorPrivilege_Account", "Account", value);
                }
            }
        }

        #endregion

        public bool AutoSave { get; set; }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);

            if (AutoSave)
            {
                Helpers.Database.saveChanges(this);
                Helpers.RefreshHelper.refreshDataFire(this, new Helpers.RefreshDataEventArgs(Helpers.RefreshTable.OperatorPrivilege, false, this));
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="SavedSchedule")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SavedSchedule : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SavedSchedule object.
        /// </summary>
        /// <param name="savedScheduleId">Initial value of the SavedScheduleId property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="model">Initial value of the Model property.</param>
        /// <param name="isGlobal">Initial value of the IsGlobal property.</param>
        public static SavedSchedule CreateSavedSchedule(global::System.Int32 savedScheduleId, global::System.String description, global::System.String model, global::System.Boolean isGlobal)
        {
            SavedSchedule SavedSchedule = new SavedSchedule();
            SavedSchedule.SavedScheduleId = savedScheduleId;
            SavedSchedule.Description = description;
            SavedSchedule.Model = model;
            SavedSchedule.IsGlobal = isGlobal;
            return SavedSchedule;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SavedScheduleId
        {
            get
            {
                return _SavedScheduleId;
            }
            set
            {
                if (_SavedScheduleId != value)
                {
                    OnSavedScheduleIdChanging(value);
                    ReportPropertyChanging("SavedScheduleId");
                    _SavedScheduleId = StructuralObject.SetValidValue(value, "SavedScheduleId");
                    ReportPropertyChanged("SavedScheduleId");
                    OnSavedScheduleIdChanged();
                }
            }
        }
        private global::System.Int32 _SavedScheduleId;
        partial void OnSavedScheduleIdChanging(global::System.Int32 value);
        partial void OnSavedScheduleIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Description = StructuralObject.SetValidValue(value, false, "Description");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Model
        {
            get
            {
                return _Model;
            }
            set
            {
                OnModelChanging(value);
                ReportPropertyChanging("Model");
                _Model = StructuralObject.SetValidValue(value, false, "Model");
                ReportPropertyChanged("Model");
                OnModelChanged();
            }
        }
        private global::System.String _Model;
        partial void OnModelChanging(global::System.String value);
        partial void OnModelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AccountID
        {
            get
            {
                return _AccountID;
            }
            set
            {
                OnAccountIDChanging(value);
                ReportPropertyChanging("AccountID");
                _AccountID = StructuralObject.SetValidValue(value, "AccountID");
                ReportPropertyChanged("AccountID");
                OnAccountIDChanged();
            }
        }
        private Nullable<global::System.Int32> _AccountID;
        partial void OnAccountIDChanging(Nullable<global::System.Int32> value);
        partial void OnAccountIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsGlobal
        {
            get
            {
                return _IsGlobal;
            }
            set
            {
                OnIsGlobalChanging(value);
                ReportPropertyChanging("IsGlobal");
                _IsGlobal = StructuralObject.SetValidValue(value, "IsGlobal");
                ReportPropertyChanged("IsGlobal");
                OnIsGlobalChanged();
            }
        }
        private global::System.Boolean _IsGlobal;
        partial void OnIsGlobalChanging(global::System.Boolean value);
        partial void OnIsGlobalChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_SavedScheduleDetail_SavedSchedule", "SavedScheduleDetail")]
        public EntityCollection<SavedScheduleDetail> SavedScheduleDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SavedScheduleDetail>("DaldeVexModel.FK_SavedScheduleDetail_SavedSchedule", "SavedScheduleDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SavedScheduleDetail>("DaldeVexModel.FK_SavedScheduleDetail_SavedSchedule", "SavedScheduleDetail", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_SavedTimeZone_SavedSchedule", "SavedTimeZone")]
        public EntityCollection<SavedTimeZone> SavedTimeZones
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SavedTimeZone>("DaldeVexModel.FK_SavedTimeZone_SavedSchedule", "SavedTimeZone");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SavedTimeZone>("DaldeVexModel.FK_SavedTimeZone_SavedSchedule", "SavedTimeZone", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_SavedTimeZoneDetails_SavedSchedule", "SavedTimeZoneDetail")]
        public EntityCollection<SavedTimeZoneDetail> SavedTimeZoneDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SavedTimeZoneDetail>("DaldeVexModel.FK_SavedTimeZoneDetails_SavedSchedule", "SavedTimeZoneDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SavedTimeZoneDetail>("DaldeVexModel.FK_SavedTimeZoneDetails_SavedSchedule", "SavedTimeZoneDetail", value);
                }
            }
        }
        #endregion

        public string AllAccountDescription
        {
            get { return (IsGlobal) ? Language.Strings.AllAccounts : string.Empty; }            
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="SavedScheduleDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SavedScheduleDetail : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SavedScheduleDetail object.
        /// </summary>
        /// <param name="savedScheduleId">Initial value of the SavedScheduleId property.</param>
        /// <param name="eventNo">Initial value of the EventNo property.</param>
        public static SavedScheduleDetail CreateSavedScheduleDetail(global::System.Int32 savedScheduleId, global::System.Int32 eventNo)
        {
            SavedScheduleDetail SavedScheduleDetail = new SavedScheduleDetail();
            SavedScheduleDetail.SavedScheduleId = savedScheduleId;
            SavedScheduleDetail.EventNo = eventNo;
            return SavedScheduleDetail;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SavedScheduleId
        {
            get
            {
                return _SavedScheduleId;
            }
            set
            {
                if (_SavedScheduleId != value)
                {
                    OnSavedScheduleIdChanging(value);
                    ReportPropertyChanging("SavedScheduleId");
                    _SavedScheduleId = StructuralObject.SetValidValue(value, "SavedScheduleId");
                    ReportPropertyChanged("SavedScheduleId");
                    OnSavedScheduleIdChanged();
                }
            }
        }
        private global::System.Int32 _SavedScheduleId;
        partial void OnSavedScheduleIdChanging(global::System.Int32 value);
        partial void OnSavedScheduleIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
        [DataMemberAttribute()]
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
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Event
        {
            get
            {
                return _Event;
            }
            set
            {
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
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ID
        {
            get
            {
                return _ID;
            }
            set
            {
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
        [DataMemberAttribute()]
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
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_SavedScheduleDetail_SavedSchedule", "SavedSchedule")]
        public SavedSchedule SavedSchedule
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedScheduleDetail_SavedSchedule", "SavedSchedule").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedScheduleDetail_SavedSchedule", "SavedSchedule").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SavedSchedule> SavedScheduleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedScheduleDetail_SavedSchedule", "SavedSchedule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedScheduleDetail_SavedSchedule", "SavedSchedule", value);
                }
            }
        }

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="SavedTimeZone")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SavedTimeZone : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SavedTimeZone object.
        /// </summary>
        /// <param name="savedScheduleId">Initial value of the SavedScheduleId property.</param>
        /// <param name="zoneID">Initial value of the ZoneID property.</param>
        /// <param name="accountID">Initial value of the AccountID property.</param>
        /// <param name="zoneNo">Initial value of the ZoneNo property.</param>
        /// <param name="isHolidayTimeZone">Initial value of the IsHolidayTimeZone property.</param>
        public static SavedTimeZone CreateSavedTimeZone(global::System.Int32 savedScheduleId, global::System.Int32 zoneID, global::System.Int32 accountID, global::System.Int32 zoneNo, global::System.Boolean isHolidayTimeZone)
        {
            SavedTimeZone SavedTimeZone = new SavedTimeZone();
            SavedTimeZone.SavedScheduleId = savedScheduleId;
            SavedTimeZone.ZoneID = zoneID;
            SavedTimeZone.AccountID = accountID;
            SavedTimeZone.ZoneNo = zoneNo;
            SavedTimeZone.IsHolidayTimeZone = isHolidayTimeZone;
            return SavedTimeZone;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SavedScheduleId
        {
            get
            {
                return _SavedScheduleId;
            }
            set
            {
                if (_SavedScheduleId != value)
                {
                    OnSavedScheduleIdChanging(value);
                    ReportPropertyChanging("SavedScheduleId");
                    _SavedScheduleId = StructuralObject.SetValidValue(value, "SavedScheduleId");
                    ReportPropertyChanged("SavedScheduleId");
                    OnSavedScheduleIdChanged();
                }
            }
        }
        private global::System.Int32 _SavedScheduleId;
        partial void OnSavedScheduleIdChanging(global::System.Int32 value);
        partial void OnSavedScheduleIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
        [DataMemberAttribute()]
        public global::System.Int32 AccountID
        {
            get
            {
                return _AccountID;
            }
            set
            {
                if (_AccountID != value)
                {
                    OnAccountIDChanging(value);
                    ReportPropertyChanging("AccountID");
                    _AccountID = StructuralObject.SetValidValue(value, "AccountID");
                    ReportPropertyChanged("AccountID");
                    OnAccountIDChanged();
                }
            }
        }
        private global::System.Int32 _AccountID;
        partial void OnAccountIDChanging(global::System.Int32 value);
        partial void OnAccountIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ZoneNo
        {
            get
            {
                return _ZoneNo;
            }
            set
            {
                OnZoneNoChanging(value);
                ReportPropertyChanging("ZoneNo");
                _ZoneNo = StructuralObject.SetValidValue(value, "ZoneNo");
                ReportPropertyChanged("ZoneNo");
                OnZoneNoChanged();
            }
        }
        private global::System.Int32 _ZoneNo;
        partial void OnZoneNoChanging(global::System.Int32 value);
        partial void OnZoneNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsHolidayTimeZone
        {
            get
            {
                return _IsHolidayTimeZone;
            }
            set
            {
                OnIsHolidayTimeZoneChanging(value);
                ReportPropertyChanging("IsHolidayTimeZone");
                _IsHolidayTimeZone = StructuralObject.SetValidValue(value, "IsHolidayTimeZone");
                ReportPropertyChanged("IsHolidayTimeZone");
                OnIsHolidayTimeZoneChanged();
            }
        }
        private global::System.Boolean _IsHolidayTimeZone;
        partial void OnIsHolidayTimeZoneChanging(global::System.Boolean value);
        partial void OnIsHolidayTimeZoneChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_SavedTimeZone_SavedSchedule", "SavedSchedule")]
        public SavedSchedule SavedSchedule
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedTimeZone_SavedSchedule", "SavedSchedule").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedTimeZone_SavedSchedule", "SavedSchedule").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SavedSchedule> SavedScheduleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedTimeZone_SavedSchedule", "SavedSchedule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SavedSchedule>("DaldeVexModel.FK_SavedTimeZone_SavedSchedule", "SavedSchedule", value);
                }
            }
        }

        #endregion
    
    }

    #endregion
    
}
