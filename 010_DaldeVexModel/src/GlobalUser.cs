/*
 * Holds one user record of an account as an Entity Framework EntityObject. Its scalar columns
 * cover names, contact data, a numeric code, card and Bluetooth credentials and lock flags, and it
 * links to its account, its card format, its per-lock LockUser rows and its notifications. Each
 * scalar setter runs a partial Changing hook, reports the change, stores the value and runs a
 * Changed hook. When autoSave is on, the OnPropertyChanged override saves the entity after most
 * changes, and codeTemp validates a typed code before copying it into Code. Static helpers check
 * codes against other users and rebuild LockUser enable and level flags.
 */
#pragma warning disable 1591

namespace DaldeVex.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using DaldeVex.Language;
    using System.ComponentModel;
    using DaldeVex.Model.Helpers;
    
    /// <summary>
    /// There are no comments for GlobalUser in the schema.
    /// </summary>
    /// <KeyProperties>
    /// GlobalUserID
    /// </KeyProperties>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="GlobalUser")]
    [Serializable()]
    public partial class GlobalUser : EntityObject, IDataErrorInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GlobalUser object.
        /// </summary>
        /// <param name="globalUserID">Initial value of the GlobalUserID property.</param>
        /// <param name="accountID">Initial value of the AccountID property.</param>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="proxType">Initial value of the ProxType property.</param>
        /// <param name="proxLength">Initial value of the ProxLength property.</param>
        /// <param name="lockDown">Initial value of the LockDown property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="userCategoryNo">Initial value of the UserCategoryNo property.</param>
        public static GlobalUser CreateGlobalUser(global::System.Int32 globalUserID, global::System.Int32 accountID, global::System.Int32 id, global::System.Int32 proxType, global::System.Int32 proxLength, global::System.Boolean lockDown, global::System.Int32 status, global::System.Int32 userCategoryNo)
        {
            // Assigns only the non-nullable columns. Each assignment goes through the setters and
            // raises change notifications, but autoSave is still false on a new object, so the
            // OnPropertyChanged override returns before it saves anything.
            return new GlobalUser(){ GlobalUserID = globalUserID
                                   , AccountID    = accountID
                                   , ID           = id
                                   , ProxType     = proxType
                                   , ProxLength   = proxLength
                                   , LockDown     = lockDown
                                   , Status       = status
                                   , UserCategoryNo = userCategoryNo};            
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property GlobalUserID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 GlobalUserID
        {
            get
            {
                return _GlobalUserID;
            }
            set
            {
                // Only the key property skips an unchanged value. The setters below report the
                // change and run their hooks even when the new value equals the old one.
                if (_GlobalUserID != value)
                {
                    // The order is fixed: the Changing hook sees the incoming value before the
                    // change is reported, and the Changed hook runs only after the field holds the
                    // new value.
                    OnGlobalUserIDChanging(value);
                    ReportPropertyChanging("GlobalUserID");
                    _GlobalUserID = StructuralObject.SetValidValue(value, "GlobalUserID");
                    ReportPropertyChanged("GlobalUserID");
                    OnGlobalUserIDChanged();
                }
            }
        }
        private global::System.Int32 _GlobalUserID;
        /// <summary>
        /// Partial hooks with no body in this class are dropped by the language and cost nothing.
        /// Only OnCodeChanged gets a body below, so only a Code change has side effects here.
        /// </summary>
        partial void OnGlobalUserIDChanging(global::System.Int32 value);
        partial void OnGlobalUserIDChanged();
    
        /// <summary>
        /// There are no comments for Property AccountID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 AccountID
        {
            get
            {
                return _AccountID;
            }
            set
            {
                // This is the same sequence as the key setter but with no equality guard.
                // ReportPropertyChanged reaches the OnPropertyChanged override, so with autoSave
                // on, even assigning the current value saves the entity.
                OnAccountIDChanging(value);
                ReportPropertyChanging("AccountID");
                _AccountID = StructuralObject.SetValidValue(value, "AccountID");
                ReportPropertyChanged("AccountID");
                OnAccountIDChanged();
            }
        }
        private global::System.Int32 _AccountID;
        partial void OnAccountIDChanging(global::System.Int32 value);
        partial void OnAccountIDChanged();
    
        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is not the entity key. The code compares it with fixed values such as 10001
                // and 10013 to choose validation rules and to decide whether LockUser rows are
                // rebuilt.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// There are no comments for Property User in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // The true argument accepts null, matching the nullable column. When autoSave is
                // on, OnPropertyChanged also rewrites User from FirstName and LastName.
                _User = StructuralObject.SetValidValue(value, true, "User");
                ReportPropertyChanged("User");
                OnUserChanged();
            }
        }
        private global::System.String _User;
        partial void OnUserChanging(global::System.String value);
        partial void OnUserChanged();
    
        /// <summary>
        /// There are no comments for Property Code in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                OnCodeChanging(value);
                ReportPropertyChanging("Code");
                // Setting Code reaches OnCodeChanged below, which keeps codeTemp in step with the
                // stored value.
                _Code = StructuralObject.SetValidValue(value, true, "Code");
                ReportPropertyChanged("Code");
                OnCodeChanged();
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();

        /// <summary>
        /// Copies a Code that was set directly, not through codeTemp, into the codeTemp backing
        /// field. This skips the validating setter, and then raises codeTemp and IsExitLockDownUser
        /// for bindings. With autoSave on, the IsExitLockDownUser notification is not in the
        /// exclusion list of OnPropertyChanged, so it leads to one more save.
        /// </summary>
        partial void OnCodeChanged()
        {
            // When the codeTemp setter assigned Code itself, both values already match and nothing
            // is raised here.
            if (codeTemp != Code)
            {
                _codeTemp = Code;
                OnPropertyChanged("codeTemp");
                OnPropertyChanged("IsExitLockDownUser");
            }
        }
    
        /// <summary>
        /// There are no comments for Property UserEnabled in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserEnabled
        {
            get
            {
                return _UserEnabled;
            }
            set
            {
                OnUserEnabledChanging(value);
                ReportPropertyChanging("UserEnabled");
                _UserEnabled = StructuralObject.SetValidValue(value, true, "UserEnabled");
                ReportPropertyChanged("UserEnabled");
                OnUserEnabledChanged();
            }
        }
        private global::System.String _UserEnabled;
        partial void OnUserEnabledChanging(global::System.String value);
        partial void OnUserEnabledChanged();
    
        /// <summary>
        /// There are no comments for Property UserInLock in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserInLock
        {
            get
            {
                return _UserInLock;
            }
            set
            {
                OnUserInLockChanging(value);
                ReportPropertyChanging("UserInLock");
                _UserInLock = StructuralObject.SetValidValue(value, true, "UserInLock");
                ReportPropertyChanged("UserInLock");
                OnUserInLockChanged();
            }
        }
        private global::System.String _UserInLock;
        partial void OnUserInLockChanging(global::System.String value);
        partial void OnUserInLockChanged();


        /// <summary>
        /// There are no comments for Property FirstName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                OnFirstNameChanging(value);
                ReportPropertyChanging("FirstName");
                // A FirstName or LastName change rebuilds User in OnPropertyChanged when autoSave
                // is on, before the entity is saved.
                _FirstName = StructuralObject.SetValidValue(value, true, "FirstName");
                ReportPropertyChanged("FirstName");
                OnFirstNameChanged();
            }
        }
        private global::System.String _FirstName;
        partial void OnFirstNameChanging(global::System.String value);
        partial void OnFirstNameChanged();
    
        /// <summary>
        /// There are no comments for Property LastName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                OnLastNameChanging(value);
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, true, "LastName");
                ReportPropertyChanged("LastName");
                OnLastNameChanged();
            }
        }
        private global::System.String _LastName;
        partial void OnLastNameChanging(global::System.String value);
        partial void OnLastNameChanged();
        
        /// <summary>
        /// There are no comments for Property Address in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnAddressChanging(value);
                ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true, "Address");
                ReportPropertyChanged("Address");
                OnAddressChanged();
            }
        }
        private global::System.String _Address;
        partial void OnAddressChanging(global::System.String value);
        partial void OnAddressChanged();
    
        /// <summary>
        /// There are no comments for Property City in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String City
        {
            get
            {
                return _City;
            }
            set
            {
                OnCityChanging(value);
                ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true, "City");
                ReportPropertyChanged("City");
                OnCityChanged();
            }
        }
        private global::System.String _City;
        partial void OnCityChanging(global::System.String value);
        partial void OnCityChanged();
    
        /// <summary>
        /// There are no comments for Property State in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String State
        {
            get
            {
                return _State;
            }
            set
            {
                OnStateChanging(value);
                ReportPropertyChanging("State");
                _State = StructuralObject.SetValidValue(value, true, "State");
                ReportPropertyChanged("State");
                OnStateChanged();
            }
        }
        private global::System.String _State;
        partial void OnStateChanging(global::System.String value);
        partial void OnStateChanged();
    
        /// <summary>
        /// There are no comments for Property Zip in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                OnZipChanging(value);
                ReportPropertyChanging("Zip");
                _Zip = StructuralObject.SetValidValue(value, true, "Zip");
                ReportPropertyChanged("Zip");
                OnZipChanged();
            }
        }
        private global::System.String _Zip;
        partial void OnZipChanging(global::System.String value);
        partial void OnZipChanged();
    
        /// <summary>
        /// There are no comments for Property Social in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Social
        {
            get
            {
                return _Social;
            }
            set
            {
                OnSocialChanging(value);
                ReportPropertyChanging("Social");
                _Social = StructuralObject.SetValidValue(value, true, "Social");
                ReportPropertyChanged("Social");
                OnSocialChanged();
            }
        }
        private global::System.String _Social;
        partial void OnSocialChanging(global::System.String value);
        partial void OnSocialChanged();
    
        /// <summary>
        /// There are no comments for Property Phone in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                OnPhoneChanging(value);
                ReportPropertyChanging("Phone");
                // phoneFormated parses this value as a 64-bit integer, so only text made of an
                // optional sign and digits formats without an exception.
                _Phone = StructuralObject.SetValidValue(value, true, "Phone");
                ReportPropertyChanged("Phone");
                OnPhoneChanged();
            }
        }
        private global::System.String _Phone;
        partial void OnPhoneChanging(global::System.String value);
        partial void OnPhoneChanged();
    
        /// <summary>
        /// There are no comments for Property Comments in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                OnCommentsChanging(value);
                ReportPropertyChanging("Comments");
                _Comments = StructuralObject.SetValidValue(value, true, "Comments");
                ReportPropertyChanged("Comments");
                OnCommentsChanged();
            }
        }
        private global::System.String _Comments;
        partial void OnCommentsChanging(global::System.String value);
        partial void OnCommentsChanged();
    
        /// <summary>
        /// There are no comments for Property CardType in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CardType
        {
            get
            {
                return _CardType;
            }
            set
            {
                OnCardTypeChanging(value);
                ReportPropertyChanging("CardType");
                // haveCard counts any non-empty CardType as having a card, whatever the text is.
                // That decides enabling in resetUserInLock and the missing-code rule in
                // validateCode.
                _CardType = StructuralObject.SetValidValue(value, true, "CardType");
                ReportPropertyChanged("CardType");
                OnCardTypeChanged();
            }
        }
        private global::System.String _CardType;
        partial void OnCardTypeChanging(global::System.String value);
        partial void OnCardTypeChanged();
    
        /// <summary>
        /// There are no comments for Property CardCode in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CardCode
        {
            get
            {
                return _CardCode;
            }
            set
            {
                OnCardCodeChanging(value);
                ReportPropertyChanging("CardCode");
                _CardCode = StructuralObject.SetValidValue(value, true, "CardCode");
                ReportPropertyChanged("CardCode");
                OnCardCodeChanged();
            }
        }
        private global::System.String _CardCode;
        partial void OnCardCodeChanging(global::System.String value);
        partial void OnCardCodeChanged();
    
        /// <summary>
        /// There are no comments for Property Facility in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Facility
        {
            get
            {
                return _Facility;
            }
            set
            {
                OnFacilityChanging(value);
                ReportPropertyChanging("Facility");
                _Facility = StructuralObject.SetValidValue(value, true, "Facility");
                ReportPropertyChanged("Facility");
                OnFacilityChanged();
            }
        }
        private global::System.String _Facility;
        partial void OnFacilityChanging(global::System.String value);
        partial void OnFacilityChanged();
    
        /// <summary>
        /// There are no comments for Property AgencyCode in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AgencyCode
        {
            get
            {
                return _AgencyCode;
            }
            set
            {
                OnAgencyCodeChanging(value);
                ReportPropertyChanging("AgencyCode");
                _AgencyCode = StructuralObject.SetValidValue(value, true, "AgencyCode");
                ReportPropertyChanged("AgencyCode");
                OnAgencyCodeChanged();
            }
        }
        private global::System.String _AgencyCode;
        partial void OnAgencyCodeChanging(global::System.String value);
        partial void OnAgencyCodeChanged();
    
        /// <summary>
        /// There are no comments for Property CredentialSeries in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CredentialSeries
        {
            get
            {
                return _CredentialSeries;
            }
            set
            {
                OnCredentialSeriesChanging(value);
                ReportPropertyChanging("CredentialSeries");
                _CredentialSeries = StructuralObject.SetValidValue(value, true, "CredentialSeries");
                ReportPropertyChanged("CredentialSeries");
                OnCredentialSeriesChanged();
            }
        }
        private global::System.String _CredentialSeries;
        partial void OnCredentialSeriesChanging(global::System.String value);
        partial void OnCredentialSeriesChanged();
    
        /// <summary>
        /// There are no comments for Property Issue in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Issue
        {
            get
            {
                return _Issue;
            }
            set
            {
                OnIssueChanging(value);
                ReportPropertyChanging("Issue");
                _Issue = StructuralObject.SetValidValue(value, true, "Issue");
                ReportPropertyChanged("Issue");
                OnIssueChanged();
            }
        }
        private global::System.String _Issue;
        partial void OnIssueChanging(global::System.String value);
        partial void OnIssueChanged();
    
        /// <summary>
        /// There are no comments for Property PersonIdentifier in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PersonIdentifier
        {
            get
            {
                return _PersonIdentifier;
            }
            set
            {
                OnPersonIdentifierChanging(value);
                ReportPropertyChanging("PersonIdentifier");
                _PersonIdentifier = StructuralObject.SetValidValue(value, true, "PersonIdentifier");
                ReportPropertyChanged("PersonIdentifier");
                OnPersonIdentifierChanged();
            }
        }
        private global::System.String _PersonIdentifier;
        partial void OnPersonIdentifierChanging(global::System.String value);
        partial void OnPersonIdentifierChanged();
    
        /// <summary>
        /// There are no comments for Property OrganizationCat in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OrganizationCat
        {
            get
            {
                return _OrganizationCat;
            }
            set
            {
                OnOrganizationCatChanging(value);
                ReportPropertyChanging("OrganizationCat");
                _OrganizationCat = StructuralObject.SetValidValue(value, true, "OrganizationCat");
                ReportPropertyChanged("OrganizationCat");
                OnOrganizationCatChanged();
            }
        }
        private global::System.String _OrganizationCat;
        partial void OnOrganizationCatChanging(global::System.String value);
        partial void OnOrganizationCatChanged();
    
        /// <summary>
        /// There are no comments for Property OrganizationIdentifier in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OrganizationIdentifier
        {
            get
            {
                return _OrganizationIdentifier;
            }
            set
            {
                OnOrganizationIdentifierChanging(value);
                ReportPropertyChanging("OrganizationIdentifier");
                _OrganizationIdentifier = StructuralObject.SetValidValue(value, true, "OrganizationIdentifier");
                ReportPropertyChanged("OrganizationIdentifier");
                OnOrganizationIdentifierChanged();
            }
        }
        private global::System.String _OrganizationIdentifier;
        partial void OnOrganizationIdentifierChanging(global::System.String value);
        partial void OnOrganizationIdentifierChanged();
    
        /// <summary>
        /// There are no comments for Property PerAssociationCat in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PerAssociationCat
        {
            get
            {
                return _PerAssociationCat;
            }
            set
            {
                OnPerAssociationCatChanging(value);
                ReportPropertyChanging("PerAssociationCat");
                _PerAssociationCat = StructuralObject.SetValidValue(value, true, "PerAssociationCat");
                ReportPropertyChanged("PerAssociationCat");
                OnPerAssociationCatChanged();
            }
        }
        private global::System.String _PerAssociationCat;
        partial void OnPerAssociationCatChanging(global::System.String value);
        partial void OnPerAssociationCatChanged();
    
        /// <summary>
        /// There are no comments for Property InputType in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String InputType
        {
            get
            {
                return _InputType;
            }
            set
            {
                OnInputTypeChanging(value);
                ReportPropertyChanging("InputType");
                _InputType = StructuralObject.SetValidValue(value, true, "InputType");
                ReportPropertyChanged("InputType");
                OnInputTypeChanged();
            }
        }
        private global::System.String _InputType;
        partial void OnInputTypeChanging(global::System.String value);
        partial void OnInputTypeChanged();
    
        /// <summary>
        /// There are no comments for Property ProxType in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ProxType
        {
            get
            {
                return _ProxType;
            }
            set
            {
                OnProxTypeChanging(value);
                ReportPropertyChanging("ProxType");
                // This is normally computed by getProxType in the codeTemp setter. Its own change
                // is excluded from autosave, so it is stored by the save that the following Code
                // assignment triggers.
                _ProxType = StructuralObject.SetValidValue(value, "ProxType");
                ReportPropertyChanged("ProxType");
                OnProxTypeChanged();
            }
        }
        private global::System.Int32 _ProxType;
        partial void OnProxTypeChanging(global::System.Int32 value);
        partial void OnProxTypeChanged();
    
        /// <summary>
        /// There are no comments for Property RawCardData in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RawCardData
        {
            get
            {
                return _RawCardData;
            }
            set
            {
                OnRawCardDataChanging(value);
                ReportPropertyChanging("RawCardData");
                // checkCardMatch compares new card data against this value by prefix. A stored
                // value that starts with the new data counts as a duplicate.
                _RawCardData = StructuralObject.SetValidValue(value, true, "RawCardData");
                ReportPropertyChanged("RawCardData");
                OnRawCardDataChanged();
            }
        }
        private global::System.String _RawCardData;
        partial void OnRawCardDataChanging(global::System.String value);
        partial void OnRawCardDataChanged();

        /// <summary>
        /// There are no comments for Property ProxLength in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ProxLength
        {
            get
            {
                return _ProxLength;
            }
            set
            {
                OnProxLengthChanging(value);
                ReportPropertyChanging("ProxLength");
                // ProxLength feeds getProxType: exactly 26 and anything above 26 set different
                // bits. Setting ProxLength alone does not recompute ProxType; only the codeTemp
                // setter does.
                _ProxLength = StructuralObject.SetValidValue(value, "ProxLength");
                ReportPropertyChanged("ProxLength");
                OnProxLengthChanged();
            }
        }
        private global::System.Int32 _ProxLength;
        partial void OnProxLengthChanging(global::System.Int32 value);
        partial void OnProxLengthChanged();

        /// <summary>
        /// There are no comments for Property CardID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CardID
        {
            get
            {
                return _CardID;
            }
            set
            {
                OnCardIDChanging(value);
                ReportPropertyChanging("CardID");
                _CardID = StructuralObject.SetValidValue(value, true, "CardID");
                ReportPropertyChanged("CardID");
                OnCardIDChanged();
            }
        }
        private global::System.String _CardID;
        partial void OnCardIDChanging(global::System.String value);
        partial void OnCardIDChanged();

        /// <summary>
        /// There are no comments for Property LockDown in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean LockDown
        {
            get
            {
                return _LockDown;
            }
            set
            {
                OnLockDownChanging(value);
                ReportPropertyChanging("LockDown");
                // validateCode requires a code or card for a LockDown user whose ID is below
                // 10001.
                _LockDown = StructuralObject.SetValidValue(value, "LockDown");
                ReportPropertyChanged("LockDown");
                OnLockDownChanged();
            }
        }
        private global::System.Boolean _LockDown;
        partial void OnLockDownChanging(global::System.Boolean value);
        partial void OnLockDownChanged();

        /// <summary>
        /// There are no comments for Property BluetoothCredential in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BluetoothCredential
        {
            get { return _BluetoothCredential; }
            set
            {
                // The hook names are shortened to OnBluetoothCreden, so a partial body must use
                // these names and not the property name.
                OnBluetoothCredenChanging(value);
                ReportPropertyChanging("BluetoothCredential");
                // checkBlutoothCredentialMatch compares this value by exact equality with other
                // users' values, not by prefix.
                _BluetoothCredential = StructuralObject.SetValidValue(value, true, "BluetoothCredential");
                ReportPropertyChanged("BluetoothCredential");
                OnBluetoothCredenChanged();
            }
        }
        private global::System.String _BluetoothCredential;
        partial void OnBluetoothCredenChanging(global::System.String value);
        partial void OnBluetoothCredenChanged();

        /// <summary>
        /// There are no comments for Property ExpirationDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> ExpirationDate
        {
            get
            {
                return _ExpirationDate;
            }
            set
            {
                OnExpirationDateChanging(value);
                ReportPropertyChanging("ExpirationDate");
                // The value is nullable, so null means no expiration date is stored.
                _ExpirationDate = StructuralObject.SetValidValue(value, "ExpirationDate");
                ReportPropertyChanged("ExpirationDate");
                OnExpirationDateChanged();
            }
        }
        private Nullable<System.DateTime> _ExpirationDate;
        partial void OnExpirationDateChanging(Nullable<System.DateTime> value);
        partial void OnExpirationDateChanged();

        /// <summary>
        /// There are no comments for Property Status in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Status
        {
            get { return _Status; }
            set
            {
                // Status is read as a bit set by IsExitLockDownUser. Setting Status does not raise
                // IsExitLockDownUser, which is raised only from OnCodeChanged.
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.Int32 _Status;
        partial void OnStatusChanging(global::System.Int32 value);
        partial void OnStatusChanged();
        
        /// <summary>
        /// There are no comments for Property UserCategoryNo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserCategoryNo
        {
            get { return _UserCategoryNo; }
            set
            {
                OnUserCategoryNoChanging(value);
                ReportPropertyChanging("UserCategoryNo");
                _UserCategoryNo = StructuralObject.SetValidValue(value, "UserCategoryNo");
                ReportPropertyChanged("UserCategoryNo");
                OnUserCategoryNoChanged();
            }
        }
        private global::System.Int32 _UserCategoryNo;
        partial void OnUserCategoryNoChanging(global::System.Int32 value);
        partial void OnUserCategoryNoChanged();
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_LockUser_GlobalUser", "LockUser")]
        public EntityCollection<LockUser> LockUsers
        {
            get
            {
                // Returns the live related collection for the FK_LockUser_GlobalUser relationship.
                // It holds only the rows that have been loaded or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LockUser>("DaldeVexModel.FK_LockUser_GlobalUser", "LockUser");
            }
            set
            {
                // A null assignment is ignored rather than detaching the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LockUser>("DaldeVexModel.FK_LockUser_GlobalUser", "LockUser", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_GlobalUser_CardFormat", "CardFormat")]
        public CardFormat CardFormat
        {
            get
            {
                // Value is null when no card format is linked or the reference has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CardFormat>("DaldeVexModel.FK_GlobalUser_CardFormat", "CardFormat").Value;
            }
            // Assigning Value replaces the linked card format, and null removes the link. This
            // differs from CardFormatReference, whose setter ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CardFormat>("DaldeVexModel.FK_GlobalUser_CardFormat", "CardFormat").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReference<CardFormat> CardFormatReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CardFormat>("DaldeVexModel.FK_GlobalUser_CardFormat", "CardFormat");
            }
            set
            {
                // Only a non-null reference is attached; null leaves the existing reference in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CardFormat>("DaldeVexModel.FK_GlobalUser_CardFormat", "CardFormat", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_GlobalUser_Account", "Account")]
        public Account Account
        {
            get
            {
                // validateCode, the codeTemp setter and enableOrDisableUser read this navigation
                // value. While it is null, validateCode skips all checks and reports no error.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_GlobalUser_Account", "Account").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_GlobalUser_Account", "Account").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReference<Account> AccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_GlobalUser_Account", "Account");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("DaldeVexModel.FK_GlobalUser_Account", "Account", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Notification_GlobalUser", "Notification")]
        public EntityCollection<Notification> Notifications
        {
            get
            {
                // Returns the live related collection for FK_Notification_GlobalUser, following
                // the same pattern as LockUsers.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Notification>("DaldeVexModel.FK_Notification_GlobalUser", "Notification");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Notification>("DaldeVexModel.FK_Notification_GlobalUser", "Notification", value);
                }
            }
        }

        /// <summary>
        /// Formats Phone with Strings.PhoneFormat after converting it to a 64-bit integer. Null
        /// yields null. Convert.ToInt64 throws FormatException for text that is not an integer,
        /// including an empty string.
        /// </summary>
        public string phoneFormated 
            { 
                get 
                
                {
                    if (this.Phone == null)
                        return null;
                    return String.Format(Strings.PhoneFormat, Convert.ToInt64(this.Phone)); 
                } 
            }
        #endregion
        #region Implementation


        /// <summary>
        /// Turns on both saving in OnPropertyChanged and code validation in validateCode. As a
        /// plain auto-property, switching it raises no notification and saves nothing by itself.
        /// </summary>
        public bool autoSave { get; set; }

        /// <summary>
        /// Tests bit 0x10 of Status. For example, Status 0x13 (19) gives true and Status 0x0F (15)
        /// gives false.
        /// </summary>
        public bool IsExitLockDownUser { get { return (this.Status & 0x10) > 0; } }

        private string _error;

        /// <summary>
        /// Setting error raises both error and isValid. OnPropertyChanged excludes both names from
        /// autosave, so validation alone never writes to the database.
        /// </summary>
        public string error
        {
            get { return _error; }
            set 
            {
                _error = value;
                OnPropertyChanged("error");
                OnPropertyChanged("isValid");
            }
        }

        /// <summary>
        /// Checks for null only: an empty string would count as invalid here, while the codeTemp
        /// setter treats an empty result as valid.
        /// </summary>
        public bool isValid { get { return error == null; } }

        /// <summary>
        /// This is the editable copy of Code that bindings write to. The typed text is kept even
        /// when it fails validation, while Code keeps the last accepted value.
        /// </summary>
        public string codeTemp
        {
            get { return _codeTemp; }
            // The field is set first because validateCode reads codeTemp and not the incoming
            // value.
            set { _codeTemp = value;

                // Null or empty means the code passed, or that validation was skipped because
                // autoSave is off or globalUsers or Account is null. In both cases the code is
                // accepted.
                if (String.IsNullOrEmpty(validateCode()))
                {
                    // ProxType is set before Code. Its own change is not autosaved, and the Code
                    // assignment then triggers the save that stores both. For example, value
                    // "1234" with ProxLength 26 gives ProxType 3.
                    ProxType = getProxType(value, ProxLength);
                    // codeTemp already equals value here, so OnCodeChanged raises nothing extra.
                    this.Code = value;
                    // Users with ID 10001 or above have their LockUser rows rebuilt and saved
                    // through a separate context. Lower IDs leave LockUser rows untouched here.
                    if (ID >= 10001)
                        GlobalUser.enableOrDisableUser(this, Account);
                }
                // This is raised every time, whether or not the code was accepted. codeTemp is on
                // the autosave exclusion list.
                OnPropertyChanged("codeTemp"); }
        }
        
        /// <summary>
        /// Backing field of codeTemp. OnCodeChanged writes it directly so that a Code loaded or set
        /// elsewhere is not validated again.
        /// </summary>
        public string _codeTemp;
        
        /// <summary>
        /// Raises the normal notification first, so bindings update even when nothing is saved.
        /// Then, only with autoSave on and for names not filtered out below, it saves the entity
        /// and fires a GlobalUser refresh.
        /// </summary>
        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (!autoSave)
                return;
            // A Code change is not saved while a validation error is pending.
            if (property == "Code" && !String.IsNullOrEmpty(error))
                return;
            // These names describe validation, derived or UI state and never cause a save.
            // ProxType is stored with the Code change that follows it.
            if (property == "ProxType" || property == "codeTemp" || property == "isValid" || property == "error" || property == "autoSave")
                return;
            // Rebuilds the display name before saving. Each assignment to User re-enters this
            // method through its setter, so a User change is also saved on its own pass.
            if (property == "LastName" || property == "FirstName")
            {
                if (!String.IsNullOrWhiteSpace(FirstName) && !String.IsNullOrWhiteSpace(LastName))
                {
                    // Both parts are trimmed and joined by one space. For example, " Ann " and
                    // "Lee " give "Ann Lee".
                    User = FirstName.Trim() + " " + LastName.Trim();
                    User = String.IsNullOrWhiteSpace(User) ? null : User.Trim();
                }
                else if (!String.IsNullOrWhiteSpace(FirstName) || !String.IsNullOrWhiteSpace(LastName))
                {
                    // With one part blank, the other one is used after trimming. For example,
                    // FirstName null and LastName " Lee" give "Lee".
                    User = String.IsNullOrWhiteSpace(FirstName) ? LastName : FirstName;
                    User = String.IsNullOrWhiteSpace(User) ? null : User.Trim();
                }
                else
                {
                    // When both parts are blank, User is cleared.
                    User = null;
                }
            }
            // Saves through Database.saveChanges with this entity, then fires a GlobalUser refresh
            // event with no sender.
            Database.saveChanges(this);
            RefreshHelper.refreshDataFire(null, new RefreshDataEventArgs(RefreshTable.GlobalUser, false, null));
        }

        /// <summary>
        /// Builds a bit set from the card length and the code. A length of 26 gives 0x02, more than
        /// 26 gives 0x04, and a shorter length gives neither; a non-empty code adds 0x01. For
        /// example, ProxLength 30 with code "" gives 4, and ProxLength 26 with code "555" gives 3.
        /// No instance state is read.
        /// </summary>
        public int getProxType(string code, int proxLength)
        {
            int proxType = 0;
            if (proxLength == 26)
            {
                proxType = 0x02;
            }
            else if (proxLength > 26)
            {
                proxType = 0x04;
            }
            if (!String.IsNullOrEmpty(code))
            {
                proxType |= 0x01;
            }

            return proxType;
        }

        /// <summary>
        /// Returns null without touching error when autoSave is off, globalUsers is null or Account
        /// is null. Otherwise it stores the result of checkCodeWithMaster in error. For an ID below
        /// 10001 with no code and no card, that result is replaced by a missing-code message when
        /// LockDown is set or any default lock profile has a userStatus other than Billing.
        /// </summary>
        private string validateCode()
        {
            if (autoSave == false || globalUsers == null || Account == null)
                return null;
            // Account.Ambush supplies the value that checkCodeMatch compares with the first two
            // characters of the code.
            error = GlobalUser.checkCodeWithMaster(codeTemp, ID, globalUsers, Account.Ambush);

            // Uses codeTemp, not Code, so the typed value is judged before it is accepted. A card
            // type alone satisfies this rule even without a code.
            if (ID < 10001 && !haveCodeOrCard(codeTemp ,CardType))
            {
                if(Account.lockProfilesDefault.Any(e=>e.userStatus != AccountActions.Billing) || LockDown)
                    error = String.Format(Strings.IsMissing, Strings.Code);
            }
            // The same message is both stored in error and returned, so the caller and isValid
            // agree.
            return error;
        }

  
        /// <summary>
        /// For checking duplicate code validation
        /// </summary>
        public IEnumerable<GlobalUser> globalUsers { get; set; }

        /// <summary>
        /// The object-level error is always null; only codeTemp gets a per-property message,
        /// through the indexer below.
        /// </summary>
        string IDataErrorInfo.Error
        {
            get { return null; }
        }

        string IDataErrorInfo.this[string property]
        {
            get 
            { 
                // Validation runs again on each read of the codeTemp error. Its result is also
                // stored in error, so isValid and the Code autosave guard follow it.
                if (property == "codeTemp")
                {
                    error = validateCode();
                    return error;
                }
                    
                // All other properties report no error.
                return null;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Checks the stored Code, not the typed codeTemp.
        /// </summary>
        public bool haveCodeOrCard()
        {
            return haveCodeOrCard(this.Code, this.CardType);
        }

        public bool haveCard()
        {
            return haveCard(this.CardType);
        }

        /// <summary>
        /// Only ID 10001 has a rule here: its code must be present and at least 6 characters long,
        /// so "12345" is rejected and "123456" passes. Every other ID gets null.
        /// </summary>
        public static string canSetCodeAsMaster(string code, int ID, IEnumerable<GlobalUser> users, string ambushCode)
        {
            if (ID == 10001)
            {
                if (String.IsNullOrEmpty(code) || code.Length < 6)
                    return String.Format(Strings.GlobalUsers_UserCodeMinLengthCheck, 6);
            }
            return null;
        }

        /// <summary>
        /// Check for user code restrictions
        /// </summary>
        public static string checkCodeWithMaster(string code, int ID, IEnumerable<GlobalUser> globalUsers, string ambushCode)
        {
            // The checks run in order and the first message returned wins.
            string result = canSetCodeAsMaster(code, ID, globalUsers, ambushCode);
            if (result != null)
                return result;
            // ID 10013 may have no code, but a non-empty code must be at least 3 characters long.
            if (ID == 10013)
            {
                if (!String.IsNullOrEmpty(code) && code.Length < 3)
                    return String.Format(Strings.GlobalUsers_UserCodeMinLengthCheck, 3);
            }
            // Every ID then goes through the shared length, ambush and prefix checks.
            return checkCodeMatch(code, globalUsers, ambushCode, ID);
        }
        
        /// <summary>
        /// This is to check the match of the new Global code against the currently entered code.
        /// </summary>
        public static string checkCodeMatch(string code, IEnumerable<GlobalUser> globalUsers, string ambushCode, int ID = -1)
        {
            // An empty or null code is always accepted; any other code must be 3 to 6 characters
            // long.
            if (String.IsNullOrEmpty(code))
                return null;
            if (code.Length < 3)
                return String.Format(Strings.GlobalUsers_UserCodeMinLengthCheck, 3);
            if (code.Length > 6)
                return String.Format(Strings.GlobalUsers_UserCodeMaxLengthCheck, 6);
            // Substring is safe here because the code has at least 3 characters. A null ambush
            // code never matches.
            if (code.Substring(0, 2) == ambushCode)
                return Strings.GlobalUsers_AmbushCodeConflict;

            string tempCode = null;
            // Tries each prefix of the new code, from 3 characters up to its full length, looking
            // for another user whose code starts with that prefix.
            for (int i = 3; i <= code.Length; i++)
            {
                tempCode = code.Substring(0, i);

                // Users with the given ID are skipped; the default of -1 skips nobody unless a
                // user has that ID. Only the first user found for each prefix is examined.
                var otherUser = globalUsers.FirstOrDefault(e => e.Code != null && e.Code.StartsWith(tempCode) && e.ID != ID);
                // An exact match is a duplicate. When tempCode is the whole new code, the new code
                // is a prefix of the other code; when tempCode is as long as the other code, the
                // other code is a prefix of the new one. For example, an existing "1234" rejects a
                // new "12345" at i = 4 and a new "123" at i = 3, while "1256" passes.
                if (otherUser != null)
                {
                    if (code == otherUser.Code)
                        return String.Format(Strings.GlobalUsers_UserCodeDuplicate, otherUser.User);
                    else if (tempCode.Length == code.Length || tempCode.Length == otherUser.Code.Length)
                        return String.Format(Strings.GlobalUsers_CodeSubsetCheck, otherUser.User);
                }
            }
            // No other code equals this one or is a prefix of it, and this code is a prefix of no
            // other.
            return null;
        }


        /// <summary>
        /// Reports an exact match of this credential held by a user with a different ID. The result
        /// is the literal "Duplicate", not a string from Strings. A null or empty code is never
        /// checked.
        /// </summary>
        public static string checkBlutoothCredentialMatch(string code, IEnumerable<GlobalUser> globalUsers, int ID)
        {
            if (String.IsNullOrEmpty(code))
                return null;
            var otherUser = globalUsers.FirstOrDefault(e => e.BluetoothCredential != null && e.BluetoothCredential == code && e.ID != ID);
            if (otherUser != null)
                return "Duplicate";
            return null;

        }

        /// <summary>
        /// Finds the first user whose RawCardData starts with the given data and names that user's
        /// ID in the message. No ID is excluded, so a list that holds this user's own record
        /// matches itself. An empty string matches the first user with any card data.
        /// </summary>
        public static string checkCardMatch(string rawCardData, IEnumerable<GlobalUser> globalUsers)
        {
            if (rawCardData == null)
                return null;
            var otherUser = globalUsers.FirstOrDefault(e => e.RawCardData != null && e.RawCardData.StartsWith(rawCardData));
            if (otherUser != null)
                return String.Format(Strings.DuplicateCard, otherUser.ID);
            return null;
        }

        /// <summary>
        /// A non-empty code or a non-empty card type is enough.
        /// </summary>
        public static bool haveCodeOrCard(string code, string cardType)
        {
            return !String.IsNullOrEmpty(code) || haveCard(cardType);
        }

        public static bool haveCard(string cardType)
        {
            return !String.IsNullOrEmpty(cardType);
        }

        /// <summary>
        ///  This is to enabled user based on user code and card
        /// </summary>
        public static void resetUserInLock(DaldeVexEntities context, GlobalUser globalUser, Account account, bool flipUserType = false)
        {
            // The user with ID 10001 is never changed by this method.
            if (globalUser.ID == 10001)
                return;
            // The query is deferred and runs when the foreach starts. Include loads each row's
            // LockProfile, which getModel needs.
            var localUsers = context.LockUsers.Include("LockProfile").Where(e => e.GlobalUser.ID == globalUser.ID && e.GlobalUser.Account.AccountID == account.AccountID);
            foreach (LockUser localUser in localUsers)
            {
                // Each row starts disabled and is re-enabled only when every check below passes,
                // so any continue before the enabling step leaves it disabled.
                localUser.Enabled = false;
                // With flipUserType, the status byte and all group and level flags are reset
                // before the checks. This happens even to rows that are skipped afterwards.
                if (flipUserType)
                {
                    localUser.StatusByte = 1;
                    localUser.Group1 = false;
                    localUser.Group2 = false;
                    localUser.Group3 = false;
                    localUser.Group4 = false;
                    localUser.Level1 = false;
                    localUser.Level2 = false;
                    localUser.Level3 = false;
                    localUser.Level4 = false;
                }

                // Row 300 stays disabled while the account has User300Enabled off.
                if (localUser.LockUserID == 300 && !account.User300Enabled)
                    continue;
                if (!haveCodeOrCard(globalUser.Code, globalUser.CardType))
                    continue;

                // The lock profile's model decides whether this lock needs a code (nonProx) or a
                // card (checkCard) in addition to the general code-or-card rule.
                var model = localUser.LockProfile.getModel();
                if (model.nonProx && String.IsNullOrEmpty(globalUser.Code))
                    continue;
                if (model.checkCard && !haveCard(globalUser.CardType))
                    continue;

                localUser.Enabled = true;

                // Levels are only ever set to true here, so without flipUserType earlier values
                // stay. LockUserID 1 gets levels 1 to 4, IDs 2 to 6 get levels 1 to 3, and IDs 7
                // to 11 get levels 1 and 2. Any other row keeps its levels; for example, row 5
                // gets Level1 to Level3 and Level4 keeps its value.
                if (model.levelApplicable)
                {
                    if (localUser.LockUserID == 1)
                    {
                        localUser.Level1 = true;
                        localUser.Level2 = true;
                        localUser.Level3 = true;
                        localUser.Level4 = true;
                        continue;
                    }
                    if (localUser.LockUserID >= 2 && localUser.LockUserID <= 6)
                    {
                        localUser.Level1 = true;
                        localUser.Level2 = true;
                        localUser.Level3 = true;
                        continue;
                    }
                    if (localUser.LockUserID >= 7 && localUser.LockUserID <= 11)
                    {
                        localUser.Level1 = true;
                        localUser.Level2 = true;
                        continue;
                    }
                }
            }
        }

        /// <summary>
        ///  This is to enabled user based on user code and card
        /// </summary>
        public static void enableOrDisableUser(GlobalUser globalUser, Account account)
        {
            // Opens its own context, so the LockUser changes do not depend on the context that
            // holds this entity. The using block disposes it after the save.
            using (DaldeVexEntities context = Database.getContext())
            {
                resetUserInLock(context, globalUser, account); //here the account class may not have the Lockprofiles loaded

                // Saves only the LockUser changes made by resetUserInLock, then fires a LockUser
                // refresh with no sender.
                context.SaveChanges();
                RefreshHelper.refreshDataFire(null, new RefreshDataEventArgs(RefreshTable.LockUser, false, null));
            }
        }
        #endregion
    }
}
