/*
 * Expander is an Entity Framework entity: one record with its key, its owning account and gateway
 * ids, its RF address, serial number and several nullable device readings, plus navigation
 * references to the related Account and Gateway. Every mapped setter reports the change before and
 * after it writes, so the object context tracks the edit and bound views are notified. Unmapped
 * properties turn the raw readings into display strings for the UI. IDataErrorInfo validates
 * Description and saves the entity through Model.Helpers.Database.saveChanges when the value
 * passes.
 */
namespace DaldeVex.Model {
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it, so graphs that lead back here through Account or Gateway serialize without repeating
    /// the object.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="Expander")]
    public class Expander : EntityObject, System.ComponentModel.IDataErrorInfo {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ExpanderID {
            get {
                return this._ExpanderID;
            }
            set {
                // The key setter reports only a real change, so assigning the same id again raises
                // no change events; the other scalar setters below report on every assignment,
                // even an unchanged one.
                if ((this._ExpanderID != value)) {
                    this.ReportPropertyChanging("ExpanderID");
                    // SetValidValue checks the value against the column's rules before it is
                    // stored; for a plain int it passes the value through.
                    this._ExpanderID = StructuralObject.SetValidValue(value, "ExpanderID");
                    this.ReportPropertyChanged("ExpanderID");
                }
            }
        }
        private int _ExpanderID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                // Passing true marks the column as nullable, so null is stored as is; length is
                // not checked here and is left to the IDataErrorInfo indexer.
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int AccountID {
            get {
                return this._AccountID;
            }
            set {
                this.ReportPropertyChanging("AccountID");
                this._AccountID = StructuralObject.SetValidValue(value, "AccountID");
                this.ReportPropertyChanged("AccountID");
            }
        }
        private int _AccountID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int GatewayID {
            get {
                return this._GatewayID;
            }
            set {
                this.ReportPropertyChanging("GatewayID");
                this._GatewayID = StructuralObject.SetValidValue(value, "GatewayID");
                this.ReportPropertyChanged("GatewayID");
            }
        }
        private int _GatewayID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int RFAddress {
            get {
                return this._RFAddress;
            }
            set {
                this.ReportPropertyChanging("RFAddress");
                this._RFAddress = StructuralObject.SetValidValue(value, "RFAddress");
                this.ReportPropertyChanged("RFAddress");
            }
        }
        private int _RFAddress;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this._SerialNumber;
            }
            set {
                this.ReportPropertyChanging("SerialNumber");
                // Passing false marks SerialNumber as required, so SetValidValue rejects null and
                // the field keeps its old value.
                this._SerialNumber = StructuralObject.SetValidValue(value, false, "SerialNumber");
                this.ReportPropertyChanged("SerialNumber");
            }
        }
        private string _SerialNumber;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ReturnRoutingByte {
            get {
                return this._ReturnRoutingByte;
            }
            set {
                this.ReportPropertyChanging("ReturnRoutingByte");
                this._ReturnRoutingByte = StructuralObject.SetValidValue(value, "ReturnRoutingByte");
                this.ReportPropertyChanged("ReturnRoutingByte");
            }
        }
        private Nullable<int> _ReturnRoutingByte;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DestinationByte {
            get {
                return this._DestinationByte;
            }
            set {
                this.ReportPropertyChanging("DestinationByte");
                this._DestinationByte = StructuralObject.SetValidValue(value, "DestinationByte");
                this.ReportPropertyChanged("DestinationByte");
            }
        }
        private Nullable<int> _DestinationByte;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> FWMajor {
            get {
                return this._FWMajor;
            }
            set {
                this.ReportPropertyChanging("FWMajor");
                this._FWMajor = StructuralObject.SetValidValue(value, "FWMajor");
                this.ReportPropertyChanged("FWMajor");
            }
        }
        private Nullable<int> _FWMajor;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> FWMinor {
            get {
                return this._FWMinor;
            }
            set {
                this.ReportPropertyChanging("FWMinor");
                this._FWMinor = StructuralObject.SetValidValue(value, "FWMinor");
                this.ReportPropertyChanged("FWMinor");
            }
        }
        private Nullable<int> _FWMinor;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ExpanderStatus {
            get {
                return this._ExpanderStatus;
            }
            set {
                this.ReportPropertyChanging("ExpanderStatus");
                this._ExpanderStatus = StructuralObject.SetValidValue(value, "ExpanderStatus");
                this.ReportPropertyChanged("ExpanderStatus");
            }
        }
        private Nullable<int> _ExpanderStatus;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ExpanderConfigStatus {
            get {
                return this._ExpanderConfigStatus;
            }
            set {
                this.ReportPropertyChanging("ExpanderConfigStatus");
                this._ExpanderConfigStatus = StructuralObject.SetValidValue(value, "ExpanderConfigStatus");
                this.ReportPropertyChanged("ExpanderConfigStatus");
            }
        }
        private Nullable<int> _ExpanderConfigStatus;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> GroupNumber {
            get {
                return this._GroupNumber;
            }
            set {
                this.ReportPropertyChanging("GroupNumber");
                this._GroupNumber = StructuralObject.SetValidValue(value, "GroupNumber");
                this.ReportPropertyChanged("GroupNumber");
            }
        }
        private Nullable<int> _GroupNumber;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> RSSI {
            get {
                return this._RSSI;
            }
            set {
                this.ReportPropertyChanging("RSSI");
                this._RSSI = StructuralObject.SetValidValue(value, "RSSI");
                this.ReportPropertyChanged("RSSI");
            }
        }
        private Nullable<int> _RSSI;
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Expander_Account", "Account")]
        public Account Account {
            get {
                // The related Account is resolved through the RelationshipManager by relationship
                // name and role; Value is null when no account is attached or loaded.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_Expander_Account", "Account").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_Expander_Account", "Account").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Account> AccountReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_Expander_Account", "Account");
            }
            set {
                // A null reference is ignored, so the existing relationship stays in place; a
                // non-null one is attached through InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Account>("DaldeVexModel.FK_Expander_Account", "Account", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Expander_Gateway", "Gateway")]
        public Gateway Gateway {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Gateway>("DaldeVexModel.FK_Expander_Gateway", "Gateway").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Gateway>("DaldeVexModel.FK_Expander_Gateway", "Gateway").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Gateway> GatewayReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Gateway>("DaldeVexModel.FK_Expander_Gateway", "Gateway");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Gateway>("DaldeVexModel.FK_Expander_Gateway", "Gateway", value);
                }
            }
        }
        #endregion
        /// <summary>
        /// The factory sets only the five non-nullable columns; the nullable readings stay null,
        /// and a null serialNumber is rejected by the SerialNumber setter.
        /// </summary>
        public static Expander CreateExpander(int expanderID, int accountID, int gatewayID, int rFAddress, string serialNumber) {
            Expander expander = new Expander();
            expander.ExpanderID = expanderID;
            expander.AccountID = accountID;
            expander.GatewayID = gatewayID;
            expander.RFAddress = rFAddress;
            expander.SerialNumber = serialNumber;
            return expander;
        }

        /// <summary>
        /// selected is not an EDM property, so it is neither persisted nor tracked by the context;
        /// it holds the selection state for the UI.
        /// </summary>
        public bool selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                // OnPropertyChanged raises only the notification without ReportPropertyChanging,
                // so the entity is not marked modified; it fires on every set, even an unchanged
                // one.
                OnPropertyChanged("selected");
            }
        }
        private bool _selected = false;

        public string Parent
        {
            get
            {
                // The switch accepts only a single set bit. 0x01 returns Language.Strings.GW, and
                // bit n, from 0x02 up to 0x80, gives expander n, so 0x10 becomes ExpDesc with 4.
                // Zero, a mix such as 0x03, and null all fall through to an empty string.
                if (this.ReturnRoutingByte != null)
                {
                    switch (this.ReturnRoutingByte)
                    {
                        case 0x01: return Language.Strings.GW;
                        case 0x02: return string.Format(Language.Strings.ExpDesc, 1);
                        case 0x04: return string.Format(Language.Strings.ExpDesc, 2);
                        case 0x08: return string.Format(Language.Strings.ExpDesc, 3);
		                case 0x10: return string.Format(Language.Strings.ExpDesc, 4);
                        case 0x20: return string.Format(Language.Strings.ExpDesc, 5);
		                case 0x40: return string.Format(Language.Strings.ExpDesc, 6);
		                case 0x80: return string.Format(Language.Strings.ExpDesc, 7);
                    }
                }
                return string.Empty;
            }
        }

        public string ExpanderText
        {
            get
            {
                int expDisplay = this.RFAddress;
                // RF addresses 210 to 230 are renumbered from 1 by subtracting 209, so 215 is
                // shown as 6 and 230 as 21; any other address is shown unchanged.
                if (this.RFAddress >= 210 && this.RFAddress <= 230)
                {
                    expDisplay = this.RFAddress - 209;
                }
                return string.Format(Language.Strings.ExpDesc, expDisplay);
            }
        }

        public string FirwareVersion
        {
            get
            {
                // String.Format renders a null part as empty text, so FWMajor 2 with FWMinor null
                // gives "2.", and both null give ".".
                return string.Format("{0}.{1}", FWMajor, FWMinor);
            }
        }

        public bool autoSave { get; set; }

        public string DisplayExpanderStatus
        {
            get
            {
                // Bits are tested in a fixed priority order (0x01, 0x02, 0x20, 0x08, 0x80, 0x10),
                // so only the first match is shown: 0x11 gives CommError, not Ready. A null status
                // makes every lifted & comparison false.
                if ((ExpanderStatus & 0x01) == 0x01)
                    return Language.Strings.CommError;
                if ((ExpanderStatus & 0x02) == 0x02)
                    return Language.Strings.BadFirmwareImage;
                if ((ExpanderStatus & 0x20) == 0x20)
                    return Language.Strings.EmergencyPassage;
                if ((ExpanderStatus & 0x08) == 0x08)
                    return Language.Strings.EmergencyLockDown;
                if ((ExpanderStatus & 0x80) == 0x80)
                    return Language.Strings.LockConfigError;
                if ((ExpanderStatus & 0x10) == 0x10)
                    return Language.Strings.Ready;
                // Reached when none of the six tested bits is set, for example 0x04 gives
                // "Unknown: 0x4"; a null status formats as "Unknown: 0x".
                return string.Format("Unknown: 0x{0:X}", ExpanderStatus);
            }
        }

        public string DisplayExpanderConfigStatus
        {
            get
            {
                // Only 0 and 1 have labels; null and any other value match the default branch and
                // show nothing.
                switch (ExpanderConfigStatus)
                {
                    case 0x00: return "Not configure";
                    case 0x01: return "Configured";
                    default: return string.Empty;
                }
            }
        }

        /// <summary>
        /// Error re-runs the Description check, so reading Error can also trigger the save below.
        /// </summary>
        string System.ComponentModel.IDataErrorInfo.Error { get => ((System.ComponentModel.IDataErrorInfo)this)["Description"]; }
        string System.ComponentModel.IDataErrorInfo.this[string property]
        {
            get
            {
                // Only Description is validated; for any other property name the indexer returns
                // null, meaning no error.
                if (property == "Description")
                {
                    if (string.IsNullOrEmpty(Description))
                    {
                        return Language.Strings.DescriptionCheck;
                    }
                    else if (Description.Length > 30)
                    {
                        // The limit of 30 characters is also the number shown in the message; a
                        // 30-character description passes and a 31-character one fails.
                        return string.Format(Language.Strings.DescriptionLengthCheck, 30);
                    }
                    else
                    {
                        // A Description that passes both checks triggers a save of this entity
                        // during validation, so each time the binding queries the indexer with a
                        // valid value it writes to the database before null is returned.
                        Model.Helpers.Database.saveChanges(this);
                    }
                }
                return null;
            }
        }
    }
}
