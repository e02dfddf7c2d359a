/*
 * Defines three Entity Framework entity classes, for card types, audit rows and DTM
 * configurations, each deriving from EntityObject so an ObjectContext can track and persist them.
 * Each scalar property keeps its value in a private field and wraps every write in
 * ReportPropertyChanging, StructuralObject.SetValidValue and ReportPropertyChanged, which is how
 * the context learns about edits. Navigation properties hold no state of their own; they look up
 * collections and references in the entity's RelationshipManager by qualified relationship name
 * and target role. The static Create methods fill only the non-nullable scalar properties, and
 * DTMDescription is a read-only value computed from ConfigNo.
 */
namespace DaldeVex.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Database Card Types
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="CardType")]
    public class CardType : EntityObject
    {
        /// <summary>
        /// Creates a new CardType object.
        /// </summary>
        /// <param name="cardTypeID">Initial value of the CardTypeID property.</param>
        /// <param name="iReader">Initial value of the IReader property.</param>
        /// <param name="cardSerialNumber">Initial value of the CardSerialNumber property.</param>
        public static CardType CreateCardType(global::System.String cardTypeID, global::System.Boolean iReader, global::System.Boolean cardSerialNumber)
        {
            // The object initializer runs each property setter, so change notifications fire and
            // SetValidValue checks nullability; a null cardTypeID is rejected here rather than at
            // save time.
            return new CardType
                       {
                           CardTypeID = cardTypeID,
                           IReader = iReader,
                           CardSerialNumber = cardSerialNumber
                       };
        }

        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes CardTypeID the entity key, which is why its setter alone
        /// compares before reporting a change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CardTypeID
        {
            get
            {
                return _CardTypeID;
            }
            set
            {
                // Assigning the key its current value returns without reporting, so re-setting an
                // unchanged key never signals a key change to the tracking context.
                if (_CardTypeID != value)
                {
                    ReportPropertyChanging("CardTypeID");
                    // Passing false marks the string as non-nullable, so SetValidValue throws on
                    // null instead of storing it.
                    _CardTypeID = StructuralObject.SetValidValue(value, false, "CardTypeID");
                    ReportPropertyChanged("CardTypeID");
                }
            }
        }
        private global::System.String _CardTypeID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IReader
        {
            get
            {
                return _IReader;
            }
            set
            {
                // Non-key setters have no equality check: every assignment, even of the same
                // value, raises both notifications.
                ReportPropertyChanging("IReader");
                // The Boolean overload takes no nullability flag because a value type cannot be
                // null.
                _IReader = StructuralObject.SetValidValue(value, "IReader");
                ReportPropertyChanged("IReader");
            }
        }
        private global::System.Boolean _IReader;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CardSerialNumber
        {
            get
            {
                return _CardSerialNumber;
            }
            set
            {
                ReportPropertyChanging("CardSerialNumber");
                _CardSerialNumber = StructuralObject.SetValidValue(value, "CardSerialNumber");
                ReportPropertyChanged("CardSerialNumber");
            }
        }
        private global::System.Boolean _CardSerialNumber;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP output, while
        /// DataMember keeps it in data-contract serialization, where IsReference=true on the class
        /// lets CardType and CardFormat refer to each other without looping.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_CardFormat_CardType", "CardFormat")]
        public EntityCollection<CardFormat> CardFormats
        {
            get
            {
                // The collection is owned by the relationship manager and found by the
                // namespace-qualified relationship name plus the role name of the other end; the
                // string must match the model exactly or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CardFormat>("DaldeVexModel.FK_CardFormat_CardType", "CardFormat");
            }
            set
            {
                // A null assignment is silently ignored; a non-null collection is handed to the
                // relationship manager to become the related collection for this role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CardFormat>("DaldeVexModel.FK_CardFormat_CardType", "CardFormat", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// DaldeVex DB Audit Data
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="DBAudit")]
    public class DBAudit : EntityObject
    {
        /// <summary>
        /// Creates a new DBAudit object.
        /// </summary>
        /// <param name="auditId">Initial value of the AuditId property.</param>
        /// <param name="action">Initial value of the Action property.</param>
        /// <param name="operatorName">Initial value of the OperatorName property.</param>
        /// <param name="location">Initial value of the Location property.</param>
        public static DBAudit CreateDBAudit(global::System.Int32 auditId, global::System.String action, global::System.String operatorName, global::System.String location)
        {
            // Description and UpdateTime are nullable and are left unset, so they start as null.
            return new DBAudit
                       {
                           AuditId = auditId,
                           Action = action,
                           OperatorName = operatorName,
                           Location = location
                       };
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AuditId
        {
            get
            {
                return _AuditId;
            }
            set
            {
                // Same guard as the other key setters: an unchanged AuditId produces no change
                // notification.
                if (_AuditId != value)
                {
                    ReportPropertyChanging("AuditId");
                    _AuditId = StructuralObject.SetValidValue(value, "AuditId");
                    ReportPropertyChanged("AuditId");
                }
            }
        }
        private global::System.Int32 _AuditId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Action
        {
            get
            {
                return _Action;
            }
            set
            {
                ReportPropertyChanging("Action");
                _Action = StructuralObject.SetValidValue(value, false, "Action");
                ReportPropertyChanged("Action");
            }
        }
        private global::System.String _Action;
    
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
                ReportPropertyChanging("Description");
                // Passing true allows null, matching IsNullable=true on the attribute above.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                ReportPropertyChanging("OperatorName");
                _OperatorName = StructuralObject.SetValidValue(value, false, "OperatorName");
                ReportPropertyChanged("OperatorName");
            }
        }
        private global::System.String _OperatorName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdateTime
        {
            get
            {
                return _UpdateTime;
            }
            set
            {
                ReportPropertyChanging("UpdateTime");
                // The Nullable<DateTime> overload accepts null, so an audit row can exist without
                // a time.
                _UpdateTime = StructuralObject.SetValidValue(value, "UpdateTime");
                ReportPropertyChanged("UpdateTime");
            }
        }
        private Nullable<global::System.DateTime> _UpdateTime;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Location
        {
            get
            {
                return _Location;
            }
            set
            {
                ReportPropertyChanging("Location");
                _Location = StructuralObject.SetValidValue(value, false, "Location");
                ReportPropertyChanged("Location");
            }
        }
        private global::System.String _Location;

        #endregion
    }

    /// <summary>
    /// DTM configuration details
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="DTM")]
    public class DTM : EntityObject
    {
        /// <summary>
        /// Creates a new DTM object.
        /// </summary>
        /// <param name="dTMID">Initial value of the DTMID property.</param>
        /// <param name="configNo">Initial value of the ConfigNo property.</param>
        /// <param name="accountID">Initial value of the AccountID property.</param>
        public static DTM CreateDTM(global::System.Int32 dTMID, global::System.Int32 configNo, global::System.Int32 accountID)
        {
            // Only the three non-nullable integers are set; the Account navigation is not
            // connected here and must be assigned separately.
            return new DTM
                       {
                           DTMID = dTMID,
                           ConfigNo = configNo,
                           AccountID = accountID
                       };
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DTMID
        {
            get
            {
                return _DTMID;
            }
            set
            {
                // Key guard: DTMID reports a change only when the new value differs from the
                // stored one.
                if (_DTMID != value)
                {
                    ReportPropertyChanging("DTMID");
                    _DTMID = StructuralObject.SetValidValue(value, "DTMID");
                    ReportPropertyChanged("DTMID");
                }
            }
        }
        private global::System.Int32 _DTMID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ConfigNo
        {
            get
            {
                return _ConfigNo;
            }
            set
            {
                // ConfigNo feeds DTMDescription, but that property raises no notification of its
                // own when ConfigNo changes.
                ReportPropertyChanging("ConfigNo");
                _ConfigNo = StructuralObject.SetValidValue(value, "ConfigNo");
                ReportPropertyChanged("ConfigNo");
            }
        }
        private global::System.Int32 _ConfigNo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AccountID
        {
            get
            {
                return _AccountID;
            }
            set
            {
                ReportPropertyChanging("AccountID");
                _AccountID = StructuralObject.SetValidValue(value, "AccountID");
                ReportPropertyChanged("AccountID");
            }
        }
        private global::System.Int32 _AccountID;

        #endregion




        #region Navigation Properties
    
        /// <summary>
        /// Same serialization rules as CardFormats: excluded from XML and SOAP, kept for data
        /// contracts.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_DTMDetail_DTM", "DTMDetail")]
        public EntityCollection<DTMDetail> DTMDetails
        {
            get
            {
                // Returns the DTMDetail collection tracked under FK_DTMDetail_DTM for the
                // DTMDetail role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DTMDetail>("DaldeVexModel.FK_DTMDetail_DTM", "DTMDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DTMDetail>("DaldeVexModel.FK_DTMDetail_DTM", "DTMDetail", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_DTM_Account", "Account")]
        public Account Account
        {
            get
            {
                // Reads the Value of the related reference, which is null until the Account has
                // been loaded or attached, not an empty object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_DTM_Account", "Account").Value;
            }
            // Writing the Value connects this DTM to the given Account; assigning null clears the
            // relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_DTM_Account", "Account").Value = value;
            }
        }
        /// <summary>
        /// AccountReference exposes the EntityReference itself, so callers can load it or inspect
        /// its key; Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Account> AccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_DTM_Account", "Account");
            }
            set
            {
                // As with the collection setter, null is ignored and a non-null reference is
                // registered with the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("DaldeVexModel.FK_DTM_Account", "Account", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Has no Edm or DataMember attribute, so it is neither mapped to a column nor included in
        /// data-contract serialization, and it has no setter.
        /// </summary>
        public global::System.String DTMDescription
        {
            get
            {
                // string.Format inserts ConfigNo into the localized DTM_DTMConfig resource; with
                // ConfigNo 3, a {0} placeholder in that resource becomes "3".
                return string.Format(global::DaldeVex.Language.Strings.DTM_DTMConfig, ConfigNo);
            }
        }
    }
}
