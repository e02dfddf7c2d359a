/*
 * Entity Framework entity for an application user: a key, the login name UName, an optional
 * description, first name and PWD column, a numeric level, and enabled and admin flags, with
 * navigation to its OperatorPrivileges and Accounts. Two unmapped account lists serve the running
 * session: callers assign EnabledAccountList, and AuthenticatedAccountList is created empty on its
 * first read. The Can... properties answer permission questions for whichever account
 * AccountSelector.selectedAccount currently holds. An admin gets every permission, no selection
 * gives none, and otherwise an enabled privilege for that account with the matching flag is
 * required. Unlike TimeZone, this entity has no save-on-change hook.
 */
using DaldeVex.DatabaseFactory;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Xml.Serialization;

namespace DaldeVex.Model
{
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "DaldeVexModel", Name = "User")]
    public class User : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new User object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="uName">Initial value of the UName property.</param>
        /// <param name="userLevel">Initial value of the UserLevel property.</param>
        /// <param name="userEnabled">Initial value of the UserEnabled property.</param>
        /// <param name="isAdmin">Initial value of the IsAdmin property.</param>
        public static User CreateUser(global::System.Int32 id, global::System.String uName, global::System.Int32 userLevel, global::System.Boolean userEnabled, global::System.Boolean isAdmin)
        {
            // The assignments below only report changes; this class has no save hook, so creating
            // a user here does not save anything by itself.
            User user = new User();
            user.ID = id;
            user.UName = uName;
            user.UserLevel = userLevel;
            user.UserEnabled = userEnabled;
            user.IsAdmin = isAdmin;
            return user;
        }
        #endregion
        #region Primitive Properties
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips an unchanged value; the other setters report every
                // assignment.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
    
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
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String FName
        {
            get
            {
                return _FName;
            }
            set
            {
                this.ReportPropertyChanging("FName");
                this._FName = StructuralObject.SetValidValue(value, true, "FName");
                this.ReportPropertyChanged("FName");
            }
        }
        private global::System.String _FName;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.String UName
        {
            get
            {
                return _UName;
            }
            set
            {
                this.ReportPropertyChanging("UName");
                // UName is non-nullable: with false, SetValidValue throws when null is assigned.
                this._UName = StructuralObject.SetValidValue(value, false, "UName");
                this.ReportPropertyChanged("UName");
            }
        }
        private global::System.String _UName;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String PWD
        {
            get
            {
                return _PWD;
            }
            set
            {
                this.ReportPropertyChanging("PWD");
                // PWD is nullable, so null is accepted and stored as is.
                this._PWD = StructuralObject.SetValidValue(value, true, "PWD");
                this.ReportPropertyChanged("PWD");
            }
        }
        private global::System.String _PWD;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 UserLevel
        {
            get
            {
                return _UserLevel;
            }
            set
            {
                this.ReportPropertyChanging("UserLevel");
                this._UserLevel = StructuralObject.SetValidValue(value, "UserLevel");
                this.ReportPropertyChanged("UserLevel");
            }
        }
        private global::System.Int32 _UserLevel;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean UserEnabled
        {
            get
            {
                return _UserEnabled;
            }
            set
            {
                this.ReportPropertyChanging("UserEnabled");
                this._UserEnabled = StructuralObject.SetValidValue(value, "UserEnabled");
                this.ReportPropertyChanged("UserEnabled");
            }
        }
        private global::System.Boolean _UserEnabled;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean IsAdmin
        {
            get
            {
                return _IsAdmin;
            }
            set
            {
                this.ReportPropertyChanging("IsAdmin");
                this._IsAdmin = StructuralObject.SetValidValue(value, "IsAdmin");
                this.ReportPropertyChanged("IsAdmin");
            }
        }
        private global::System.Boolean _IsAdmin;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP output, while
        /// DataMember keeps it in data contract serialization. Every Can... property searches this
        /// collection.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_OperatorPrivilege_User", "OperatorPrivilege")]
        public EntityCollection<OperatorPrivilege> OperatorPrivileges
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OperatorPrivilege>("DaldeVexModel.FK_OperatorPrivilege_User", "OperatorPrivilege");
            }
            set
            {
                // Assigning null is ignored; a non-null collection is passed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OperatorPrivilege>("DaldeVexModel.FK_OperatorPrivilege_User", "OperatorPrivilege", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Account_User", "Account")]
        public EntityCollection<Account> Accounts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Account>("DaldeVexModel.FK_Account_User", "Account");
            }
            set
            {
                // The same null rule applies to Accounts.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Account>("DaldeVexModel.FK_Account_User", "Account", value);
                }
            }
        }
        /// <summary>
        /// Populate this property with a list of accounts that the user can access.
        /// </summary>
        public IEnumerable<Account> EnabledAccountList { get; set; }
        /// <summary>
        /// Created lazily as an empty list and has no setter. Callers add to it, and every later
        /// read returns the same instance, so additions persist for the life of this object.
        /// </summary>
        public IList<Account> AuthenticatedAccountList
        {
            get
            {
                if (_authenticatedAccountList == null)
                {
                    _authenticatedAccountList = new List<Account>();
                }
                return _authenticatedAccountList;
            }
        }
        private IList<Account> _authenticatedAccountList;

        /// <summary>
        /// To check whether the current selected account matches one of the user privileges with "can communicate" flag.
        /// </summary>
        public bool CanCommunicate
        {
            // IsAdmin is checked before the selection, so an admin passes even when no account is
            // selected. For example, a non-admin whose only privilege for selected account 5 is
            // enabled but has CanCommunicate false gets false, even if a privilege for another
            // account carries the flag.
            get
            {
                if (IsAdmin)
                {
                    return true;
                }
                if (AccountSelector.selectedAccount == null)
                {
                    return false;
                }
                // A privilege counts only when it is enabled, carries this flag and has an
                // AccountId equal to the selected AccountID. A disabled privilege behaves as if it
                // were absent.
                return OperatorPrivileges.Any(p => p.IsEnabled && p.CanCommunicate && p.AccountId == AccountSelector.selectedAccount.AccountID);
                
            }
        }

        /// <summary>
        /// To check whether the current selected account matches one of the user privileges with "can gateway" flag.
        /// </summary>
        public bool CanGateway
        {
            // The same admin-first, null-selection and enabled-privilege rule as CanCommunicate,
            // applied to the CanGateway flag of each privilege.
            get
            {
                if (IsAdmin)
                {
                    return true;
                }
                if (AccountSelector.selectedAccount == null)
                {
                    return false;
                }
                return OperatorPrivileges.Any(p => p.IsEnabled && p.CanGateway && p.AccountId == AccountSelector.selectedAccount.AccountID);
            }
        }

        /// <summary>
        /// To check whether the current selected account matches one of the user privileges with "can user" flag.
        /// </summary>
        public bool CanUser
        {
            // The same rule again, keyed on the CanUser flag; with no account selected, a
            // non-admin always gets false.
            get
            {
                if (IsAdmin)
                {
                    return true;
                }
                if (AccountSelector.selectedAccount == null)
                {
                    return false;
                }
                return OperatorPrivileges.Any(p => p.IsEnabled && p.CanUser && p.AccountId == AccountSelector.selectedAccount.AccountID);
            }
        }

        /// <summary>
        /// To check whether the current selected account matches one of the user privileges with "can lock profile" flag.
        /// </summary>
        public bool CanLockProfile
        {
            // The same rule for CanLockProfile. A privilege that is enabled but belongs to a
            // different account does not count.
            get
            {
                if (IsAdmin)
                {
                    return true;
                }
                if (AccountSelector.selectedAccount == null)
                {
                    return false;
                }
                return OperatorPrivileges.Any(p => p.IsEnabled && p.CanLockProfile && p.AccountId == AccountSelector.selectedAccount.AccountID);
            }
        }

        /// <summary>
        /// To check whether the current selected account matches one of the user privileges with "can generate pin" flag.
        /// </summary>
        public bool CanGeneratePIN
        {
            // The same rule for CanGeneratePIN. Several privileges for one account are allowed,
            // and any one matching privilege is enough.
            get
            {
                if (IsAdmin)
                {
                    return true;
                }
                if (AccountSelector.selectedAccount == null)
                {
                    return false;
                }
                return OperatorPrivileges.Any(p => p.IsEnabled && p.CanGeneratePIN && p.AccountId == AccountSelector.selectedAccount.AccountID);
            }
        }

        /// <summary>
        /// To check whether the current selected account matches one of the user privileges with "can feature and schedule" flag.
        /// </summary>
        public bool CanFeatureAndSchedule
        {
            // Last of the six checks, keyed on CanFeatureAndSchedule. The six share their logic
            // line for line, so any change to the rule has to be made in each of them.
            get
            {
                if (IsAdmin)
                {
                    return true;
                }
                if (AccountSelector.selectedAccount == null)
                {
                    return false;
                }
                return OperatorPrivileges.Any(p => p.IsEnabled && p.CanFeatureAndSchedule && p.AccountId == AccountSelector.selectedAccount.AccountID);
            }
        }

        #endregion
    }
}
