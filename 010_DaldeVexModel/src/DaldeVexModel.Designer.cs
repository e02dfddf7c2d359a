namespace DaldeVex.Model {
    /// <summary>
    /// There are no comments for Account in the schema.
    /// </summary>
    /// <KeyProperties>
    /// AccountID
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="Account")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Account : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Account object.
        /// </summary>
        /// <param name="accountID">Initial value of the AccountID property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="securityKey">Initial value of the SecurityKey property.</param>
        /// <param name="lockClock">Initial value of the LockClock property.</param>
        /// <param name="ambush">Initial value of the Ambush property.</param>
        /// <param name="useAmbush">Initial value of the UseAmbush property.</param>
        /// <param name="showUserId">Initial value of the ShowUserId property.</param>
        /// <param name="user300Enabled">Initial value of the User300Enabled property.</param>
        /// <param name="usedEmergencyGroup">Initial value of the UsedEmergencyGroup property.</param>
        /// <param name="isProtected">Initial value of the IsProtected property.</param>
        /// <param name="isWANVisible">Initial value of the IsWANVisible property.</param>
        /// <param name="uSBOnly">Initial value of the USBOnly property.</param>
        public static Account CreateAccount(int accountID, string description, string securityKey, bool lockClock, string ambush, bool useAmbush, bool showUserId, bool user300Enabled, int usedEmergencyGroup, bool isProtected, bool isWANVisible, bool uSBOnly) {
            Account account = new Account();
            account.AccountID = accountID;
            account.Description = description;
            account.SecurityKey = securityKey;
            account.LockClock = lockClock;
            account.Ambush = ambush;
            account.UseAmbush = useAmbush;
            account.ShowUserId = showUserId;
            account.User300Enabled = user300Enabled;
            account.UsedEmergencyGroup = usedEmergencyGroup;
            account.IsProtected = isProtected;
            account.IsWANVisible = isWANVisible;
            account.USBOnly = uSBOnly;
            return account;
        }
        #region Primitive Properties

        /// <summary>
        /// There are no comments for AccountID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountID {
            get {
                return _AccountID;
            }
            set {
                if (_AccountID != value) {
                    this.ReportPropertyChanging("AccountID");
                    this._AccountID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AccountID");
                    this.ReportPropertyChanged("AccountID");
                }
            }
        }
        private int _AccountID;

        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return _Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;

        /// <summary>
        /// There are no comments for SecurityKey in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityKey {
            get {
                return _SecurityKey;
            }
            set {
                this.ReportPropertyChanging("SecurityKey");
                this._SecurityKey = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "SecurityKey");
                this.ReportPropertyChanged("SecurityKey");
            }
        }
        private string _SecurityKey;

        /// <summary>
        /// There are no comments for LockClock in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool LockClock {
            get {
                return _LockClock;
            }
            set {
                this.ReportPropertyChanging("LockClock");
                this._LockClock = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LockClock");
                this.ReportPropertyChanged("LockClock");
            }
        }
        private bool _LockClock;

        /// <summary>
        /// There are no comments for MasterCode in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterCode {
            get {
                return _MasterCode;
            }
            set {
                this.ReportPropertyChanging("MasterCode");
                this._MasterCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "MasterCode");
                this.ReportPropertyChanged("MasterCode");
            }
        }
        private string _MasterCode;

        /// <summary>
        /// There are no comments for Ambush in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Ambush {
            get {
                return _Ambush;
            }
            set {
                this.ReportPropertyChanging("Ambush");
                this._Ambush = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Ambush");
                this.ReportPropertyChanged("Ambush");
                this.OnAmbushChanged();
            }
        }
        private string _Ambush;
        private void OnAmbushChanged() {
            if ( autoSave ){
                DaldeVex.Model.Helpers.Database.saveChanges(this);
            }
        }

        /// <summary>
        /// There are no comments for UseAmbush in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseAmbush {
            get {
                return _UseAmbush;
            }
            set {
                this.ReportPropertyChanging("UseAmbush");
                this._UseAmbush = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "UseAmbush");
                this.ReportPropertyChanged("UseAmbush");
                this.OnUseAmbushChanged();
            }
        }
        private bool _UseAmbush;
        private void OnUseAmbushChanged() {
            if ( autoSave ){
                DaldeVex.Model.Helpers.Database.saveChanges(this);
            }
        }

        /// <summary>
        /// There are no comments for ShowUserId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowUserId {
            get {
                return _ShowUserId;
            }
            set {
                this.ReportPropertyChanging("ShowUserId");
                this._ShowUserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShowUserId");
                this.ReportPropertyChanged("ShowUserId");
                this.OnShowUserIdChanged();
            }
        }
        private bool _ShowUserId;
        private void OnShowUserIdChanged() {
            if ( autoSave ){
                DaldeVex.Model.Helpers.Database.saveChanges(this);
            }
        }

        /// <summary>
        /// There are no comments for User300Enabled in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool User300Enabled {
            get {
                return _User300Enabled;
            }
            set {
                this.ReportPropertyChanging("User300Enabled");
                this._User300Enabled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "User300Enabled");
                this.ReportPropertyChanged("User300Enabled");
                this.OnUser300EnabledChanged();
            }
        }
        private bool _User300Enabled;
        private void OnUser300EnabledChanged() {
            if ( autoSave ){
                DaldeVex.Model.Helpers.Database.saveChanges(this);
            }
        }

        /// <summary>
        /// There are no comments for UsedEmergencyGroup in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UsedEmergencyGroup {
            get {
                return _UsedEmergencyGroup;
            }
            set {
                this.ReportPropertyChanging("UsedEmergencyGroup");
                this._UsedEmergencyGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "UsedEmergencyGroup");
                this.ReportPropertyChanged("UsedEmergencyGroup");
            }
        }
        private int _UsedEmergencyGroup;

        /// <summary>
        /// There are no comments for IsProtected in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProtected {
            get {
                return _IsProtected;
            }
            set {
                this.ReportPropertyChanging("IsProtected");
                this._IsProtected = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsProtected");
                this.ReportPropertyChanged("IsProtected");
            }
        }
        private bool _IsProtected;

        /// <summary>
        /// There are no comments for ProtectedBy in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ProtectedBy {
            get {
                return _ProtectedBy;
            }
            set {
                this.ReportPropertyChanging("ProtectedBy");
                this._ProtectedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ProtectedBy");
                this.ReportPropertyChanged("ProtectedBy");
            }
        }
        private global::System.Nullable<int> _ProtectedBy;

        /// <summary>
        /// There are no comments for ProtectionPassword in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ProtectionPassword {
            get {
                return _ProtectionPassword;
            }
            set {
                this.ReportPropertyChanging("ProtectionPassword");
                this._ProtectionPassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ProtectionPassword");
                this.ReportPropertyChanged("ProtectionPassword");
            }
        }
        private string _ProtectionPassword;

        /// <summary>
        /// There are no comments for IsWANVisible in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWANVisible {
            get {
                return _IsWANVisible;
            }
            set {
                this.ReportPropertyChanging("IsWANVisible");
                this._IsWANVisible = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsWANVisible");
                this.ReportPropertyChanged("IsWANVisible");
            }
        }
        private bool _IsWANVisible;

        /// <summary>
        /// There are no comments for USBOnly in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool USBOnly {
            get {
                return _USBOnly;
            }
            set {
                this.ReportPropertyChanging("USBOnly");
                this._USBOnly = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "USBOnly");
                this.ReportPropertyChanged("USBOnly");
            }
        }
        private bool _USBOnly;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// There are no comments for User in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Account_User", "User")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DaldeVex.Model.User User {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DaldeVex.Model.User>("DaldeVexModel.FK_Account_User", "User").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DaldeVex.Model.User>("DaldeVexModel.FK_Account_User", "User").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for User in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DaldeVex.Model.User> UserReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DaldeVex.Model.User>("DaldeVexModel.FK_Account_User", "User");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DaldeVex.Model.User>("DaldeVexModel.FK_Account_User", "User", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for DTMs in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_DTM_Account", "DTM")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.DTM> DTMs {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.DTM>("DaldeVexModel.FK_DTM_Account", "DTM");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.DTM>("DaldeVexModel.FK_DTM_Account", "DTM", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for GlobalUsers in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_GlobalUser_Account", "GlobalUser")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.GlobalUser> GlobalUsers {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.GlobalUser>("DaldeVexModel.FK_GlobalUser_Account", "GlobalUser");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.GlobalUser>("DaldeVexModel.FK_GlobalUser_Account", "GlobalUser", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for GroupDescriptions in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_GroupDescription_Account", "GroupDescription")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.GroupDescription> GroupDescriptions {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.GroupDescription>("DaldeVexModel.FK_GroupDescription_Account", "GroupDescription");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.GroupDescription>("DaldeVexModel.FK_GroupDescription_Account", "GroupDescription", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for LockProfiles in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_LockProfile_Account", "LockProfile")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.LockProfile> LockProfiles {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.LockProfile>("DaldeVexModel.FK_LockProfile_Account", "LockProfile");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.LockProfile>("DaldeVexModel.FK_LockProfile_Account", "LockProfile", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for Networks in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Network_Account", "Network")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.Network> Networks {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.Network>("DaldeVexModel.FK_Network_Account", "Network");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.Network>("DaldeVexModel.FK_Network_Account", "Network", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for NetworkLocks in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_NetworkLock_Account", "NetworkLock")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.NetworkLock> NetworkLocks {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.NetworkLock>("DaldeVexModel.FK_NetworkLock_Account", "NetworkLock");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.NetworkLock>("DaldeVexModel.FK_NetworkLock_Account", "NetworkLock", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for OperatorPrivileges in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_OperatorPrivilege_Account", "OperatorPrivilege")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.OperatorPrivilege> OperatorPrivileges {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.OperatorPrivilege>("DaldeVexModel.FK_OperatorPrivilege_Account", "OperatorPrivilege");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.OperatorPrivilege>("DaldeVexModel.FK_OperatorPrivilege_Account", "OperatorPrivilege", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for Gateways in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Gateway_Account", "Gateway")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.Gateway> Gateways {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.Gateway>("DaldeVexModel.FK_Gateway_Account", "Gateway");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.Gateway>("DaldeVexModel.FK_Gateway_Account", "Gateway", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for Expanders in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Expander_Account", "Expander")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.Expander> Expanders {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.Expander>("DaldeVexModel.FK_Expander_Account", "Expander");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.Expander>("DaldeVexModel.FK_Expander_Account", "Expander", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for TimeZones in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_TimeZone_Account", "TimeZone")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DaldeVex.Model.TimeZone> TimeZones {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DaldeVex.Model.TimeZone>("DaldeVexModel.FK_TimeZone_Account", "TimeZone");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DaldeVex.Model.TimeZone>("DaldeVexModel.FK_TimeZone_Account", "TimeZone", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// There are no comments for DaldeVexModel.DaldeVexStatic in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Version
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="DaldeVexStatic")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DaldeVexStatic : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new DaldeVexStatic object.
        /// </summary>
        /// <param name="version">Initial value of the Version property.</param>
        /// <param name="uSBHosted">Initial value of the USBHosted property.</param>
        /// <param name="dateAdded">Initial value of the DateAdded property.</param>
        public static DaldeVexStatic CreateDaldeVexStatic(string version, int uSBHosted, global::System.DateTime dateAdded) {
            DaldeVexStatic daldeVexStatic = new DaldeVexStatic();
            daldeVexStatic.Version = version;
            daldeVexStatic.USBHosted = uSBHosted;
            daldeVexStatic.DateAdded = dateAdded;
            return daldeVexStatic;
        }
        #region Primitive Properties

        /// <summary>
        /// There are no comments for Version in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return _Version;
            }
            set {
                if (_Version != value) {
                    this.ReportPropertyChanging("Version");
                    this._Version = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Version");
                    this.ReportPropertyChanged("Version");
                }
            }
        }
        private string _Version;

        /// <summary>
        /// There are no comments for USBSerial in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string USBSerial {
            get {
                return _USBSerial;
            }
            set {
                this.ReportPropertyChanging("USBSerial");
                this._USBSerial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "USBSerial");
                this.ReportPropertyChanged("USBSerial");
            }
        }
        private string _USBSerial;

        /// <summary>
        /// There are no comments for USBLinkName in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string USBLinkName {
            get {
                return _USBLinkName;
            }
            set {
                this.ReportPropertyChanging("USBLinkName");
                this._USBLinkName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "USBLinkName");
                this.ReportPropertyChanged("USBLinkName");
            }
        }
        private string _USBLinkName;

        /// <summary>
        /// There are no comments for USBHosted in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int USBHosted {
            get {
                return _USBHosted;
            }
            set {
                this.ReportPropertyChanging("USBHosted");
                this._USBHosted = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "USBHosted");
                this.ReportPropertyChanged("USBHosted");
            }
        }
        private int _USBHosted;

        /// <summary>
        /// There are no comments for DateAdded in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime DateAdded {
            get {
                return _DateAdded;
            }
            set {
                this.ReportPropertyChanging("DateAdded");
                this._DateAdded = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DateAdded");
                this.ReportPropertyChanged("DateAdded");
            }
        }
        private global::System.DateTime _DateAdded;

        /// <summary>
        /// There are no comments for BackupInterval in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> BackupInterval {
            get {
                return _BackupInterval;
            }
            set {
                this.ReportPropertyChanging("BackupInterval");
                this._BackupInterval = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "BackupInterval");
                this.ReportPropertyChanged("BackupInterval");
            }
        }
        private global::System.Nullable<int> _BackupInterval;

        /// <summary>
        /// There are no comments for LastBackupLocation in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LastBackupLocation {
            get {
                return _LastBackupLocation;
            }
            set {
                this.ReportPropertyChanging("LastBackupLocation");
                this._LastBackupLocation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "LastBackupLocation");
                this.ReportPropertyChanged("LastBackupLocation");
            }
        }
        private string _LastBackupLocation;

        /// <summary>
        /// There are no comments for UsedData1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UsedData1 {
            get {
                return _UsedData1;
            }
            set {
                this.ReportPropertyChanging("UsedData1");
                this._UsedData1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "UsedData1");
                this.ReportPropertyChanged("UsedData1");
            }
        }
        private string _UsedData1;

        /// <summary>
        /// There are no comments for UserData2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserData2 {
            get {
                return _UserData2;
            }
            set {
                this.ReportPropertyChanging("UserData2");
                this._UserData2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "UserData2");
                this.ReportPropertyChanged("UserData2");
            }
        }
        private string _UserData2;

        /// <summary>
        /// There are no comments for UserData3 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserData3 {
            get {
                return _UserData3;
            }
            set {
                this.ReportPropertyChanging("UserData3");
                this._UserData3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "UserData3");
                this.ReportPropertyChanged("UserData3");
            }
        }
        private string _UserData3;

        /// <summary>
        /// There are no comments for UserData4 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserData4 {
            get {
                return _UserData4;
            }
            set {
                this.ReportPropertyChanging("UserData4");
                this._UserData4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "UserData4");
                this.ReportPropertyChanged("UserData4");
            }
        }
        private string _UserData4;

        /// <summary>
        /// There are no comments for UserData5 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserData5 {
            get {
                return _UserData5;
            }
            set {
                this.ReportPropertyChanging("UserData5");
                this._UserData5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "UserData5");
                this.ReportPropertyChanged("UserData5");
            }
        }
        private string _UserData5;

        /// <summary>
        /// There are no comments for DateUpdated in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateUpdated {
            get {
                return _DateUpdated;
            }
            set {
                this.ReportPropertyChanging("DateUpdated");
                this._DateUpdated = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DateUpdated");
                this.ReportPropertyChanged("DateUpdated");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DateUpdated;

        #endregion

    }
}
