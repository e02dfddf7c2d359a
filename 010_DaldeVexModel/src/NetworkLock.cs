/*
 * Holds one lock record as an Entity Framework entity and adds display logic for a WPF view bound
 * to it. Each stored column is a property whose setter runs in a fixed order: the partial Changing
 * hook, ReportPropertyChanging, validation through SetValidValue, ReportPropertyChanged, and then
 * the Changed hook. The related Account and Gateway and the LockProfile collection have no stored
 * fields; they are read through the entity's RelationshipManager. The computed strings and brushes
 * re-read the columns on every get. setStatus writes the flag columns from one status byte and
 * then calls firePropertyChanges so that bindings fetch the computed values again.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using DaldeVex.Language;
using System.Windows.Media;

namespace DaldeVex.Model
{
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "DaldeVexModel", Name = "NetworkLock")]
    public partial class NetworkLock : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new NetworkLock object.
        /// </summary>
        /// <param name="networkLockID">Initial value of the NetworkLockID property.</param>
        /// <param name="accountID">Initial value of the AccountID property.</param>
        /// <param name="serialNo">Initial value of the SerialNo property.</param>
        /// <param name="gatewayID">Initial value of the GatewayID property.</param>
        /// <param name="assigned">Initial value of the Assigned property.</param>
        /// <param name="address">Initial value of the Address property.</param>
        /// <param name="fWMajor">Initial value of the FWMajor property.</param>
        /// <param name="fWMinor">Initial value of the FWMinor property.</param>
        /// <param name="model">Initial value of the Model property.</param>
        /// <param name="lockType">Initial value of the LockType property.</param>
        /// <param name="passage">Initial value of the Passage property.</param>
        /// <param name="lowBattery">Initial value of the LowBattery property.</param>
        /// <param name="lockDown">Initial value of the LockDown property.</param>
        /// <param name="commFail">Initial value of the CommFail property.</param>
        /// <param name="rSSI">Initial value of the RSSI property.</param>
        /// <param name="gWRSSI">Initial value of the GWRSSI property.</param>
        /// <param name="eMGPass">Initial value of the EMGPass property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        /// <param name="doorAjar">Initial value of the DoorAjar property.</param>
        public static NetworkLock CreateNetworkLock(global::System.Int32 networkLockID, global::System.Int32 accountID, global::System.String serialNo, global::System.Int32 gatewayID, global::System.Int32 assigned, global::System.Int32 address, global::System.Int32 fWMajor, global::System.Int32 fWMinor, global::System.String model, global::System.Int32 lockType, global::System.Boolean passage, global::System.Boolean lowBattery, global::System.Boolean lockDown, global::System.Boolean commFail, global::System.Double rSSI, global::System.Double gWRSSI, global::System.Boolean eMGPass, global::System.DateTime lastUpdate, global::System.Boolean doorAjar)
        {
            // Every non-nullable column is set through its property setter, so each value takes
            // the same validation and notification path as a later edit. RFAddress and
            // BluetoothMACAddress are the two nullable columns, and the factory leaves them at
            // null. A null serialNo or model makes the call throw, because those two setters
            // reject null.
            NetworkLock networkLock = new NetworkLock();
            networkLock.NetworkLockID = networkLockID;
            networkLock.AccountID = accountID;
            networkLock.SerialNo = serialNo;
            networkLock.GatewayID = gatewayID;
            networkLock.Assigned = assigned;
            networkLock.Address = address;
            networkLock.FWMajor = fWMajor;
            networkLock.FWMinor = fWMinor;
            networkLock.Model = model;
            networkLock.LockType = lockType;
            networkLock.Passage = passage;
            networkLock.LowBattery = lowBattery;
            networkLock.LockDown = lockDown;
            networkLock.CommFail = commFail;
            networkLock.RSSI = rSSI;
            networkLock.GWRSSI = gWRSSI;
            networkLock.EMGPass = eMGPass;
            networkLock.LastUpdate = lastUpdate;
            networkLock.DoorAjar = doorAjar;
            return networkLock;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// This is the entity key. Only its setter compares the new value with the old one first,
        /// so writing the current value runs no hooks and reports nothing to the change tracker.
        /// The change tracker does not accept a changed key on an entity it already tracks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 NetworkLockID
        {
            get
            {
                return _NetworkLockID;
            }
            set
            {
                if (_NetworkLockID != value)
                {
                    OnNetworkLockIDChanging(value);
                    ReportPropertyChanging("NetworkLockID");
                    _NetworkLockID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "NetworkLockID");
                    ReportPropertyChanged("NetworkLockID");
                    OnNetworkLockIDChanged();
                }
            }
        }
        private global::System.Int32 _NetworkLockID;
        partial void OnNetworkLockIDChanging(global::System.Int32 value);
        partial void OnNetworkLockIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 AccountID
        {
            get
            {
                return _AccountID;
            }
            set
            {
                // This setter has no equality check, unlike the key's setter. A write of the same
                // value still runs both hooks and both change reports. The other column setters
                // below work the same way.
                OnAccountIDChanging(value);
                ReportPropertyChanging("AccountID");
                _AccountID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AccountID");
                ReportPropertyChanged("AccountID");
                OnAccountIDChanged();
            }
        }
        private global::System.Int32 _AccountID;
        partial void OnAccountIDChanging(global::System.Int32 value);
        partial void OnAccountIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String SerialNo
        {
            get
            {
                return _SerialNo;
            }
            set
            {
                OnSerialNoChanging(value);
                ReportPropertyChanging("SerialNo");
                // Passing false makes SetValidValue reject null, so SerialNo can never hold null.
                // An empty string still passes this check.
                _SerialNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "SerialNo");
                ReportPropertyChanged("SerialNo");
                OnSerialNoChanged();
            }
        }
        private global::System.String _SerialNo;
        partial void OnSerialNoChanging(global::System.String value);
        partial void OnSerialNoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 GatewayID
        {
            get
            {
                return _GatewayID;
            }
            set
            {
                OnGatewayIDChanging(value);
                ReportPropertyChanging("GatewayID");
                _GatewayID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GatewayID");
                ReportPropertyChanged("GatewayID");
                OnGatewayIDChanged();
            }
        }
        private global::System.Int32 _GatewayID;
        partial void OnGatewayIDChanging(global::System.Int32 value);
        partial void OnGatewayIDChanged();

        /// <summary>
        /// assignedDisplay reads this raw value and gives names only to the exact values 1 and 170.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 Assigned
        {
            get
            {
                return _Assigned;
            }
            set
            {
                OnAssignedChanging(value);
                ReportPropertyChanging("Assigned");
                _Assigned = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Assigned");
                ReportPropertyChanged("Assigned");
                OnAssignedChanged();
            }
        }
        private global::System.Int32 _Assigned;
        partial void OnAssignedChanging(global::System.Int32 value);
        partial void OnAssignedChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnAddressChanging(value);
                ReportPropertyChanging("Address");
                _Address = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Address");
                ReportPropertyChanged("Address");
                OnAddressChanged();
            }
        }
        private global::System.Int32 _Address;
        partial void OnAddressChanging(global::System.Int32 value);
        partial void OnAddressChanged();

        /// <summary>
        /// firwareVersion combines this value with FWMinor. How FWMinor is displayed depends on
        /// whether it is zero.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 FWMajor
        {
            get
            {
                return _FWMajor;
            }
            set
            {
                OnFWMajorChanging(value);
                ReportPropertyChanging("FWMajor");
                _FWMajor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "FWMajor");
                ReportPropertyChanged("FWMajor");
                OnFWMajorChanged();
            }
        }
        private global::System.Int32 _FWMajor;
        partial void OnFWMajorChanging(global::System.Int32 value);
        partial void OnFWMajorChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 FWMinor
        {
            get
            {
                return _FWMinor;
            }
            set
            {
                OnFWMinorChanging(value);
                ReportPropertyChanging("FWMinor");
                _FWMinor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "FWMinor");
                ReportPropertyChanged("FWMinor");
                OnFWMinorChanged();
            }
        }
        private global::System.Int32 _FWMinor;
        partial void OnFWMinorChanging(global::System.Int32 value);
        partial void OnFWMinorChanged();

        /// <summary>
        /// Model is required like SerialNo, so null is rejected. networkLockDisplayText and
        /// displayText show it alongside the serial number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
                _Model = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Model");
                ReportPropertyChanged("Model");
                OnModelChanged();
            }
        }
        private global::System.String _Model;
        partial void OnModelChanging(global::System.String value);
        partial void OnModelChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 LockType
        {
            get
            {
                return _LockType;
            }
            set
            {
                OnLockTypeChanging(value);
                ReportPropertyChanging("LockType");
                _LockType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LockType");
                ReportPropertyChanged("LockType");
                OnLockTypeChanged();
            }
        }
        private global::System.Int32 _LockType;
        partial void OnLockTypeChanging(global::System.Int32 value);
        partial void OnLockTypeChanged();

        /// <summary>
        /// setStatus overwrites this flag from bit 1 of a status byte. lockStatusColor turns green
        /// when this flag or EMGPass is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean Passage
        {
            get
            {
                return _Passage;
            }
            set
            {
                OnPassageChanging(value);
                ReportPropertyChanging("Passage");
                _Passage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Passage");
                ReportPropertyChanged("Passage");
                OnPassageChanged();
            }
        }
        private global::System.Boolean _Passage;
        partial void OnPassageChanging(global::System.Boolean value);
        partial void OnPassageChanged();

        /// <summary>
        /// setStatus writes this flag from bit 2. batteryColor, batteryStatus and the GW battery
        /// brushes all read it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean LowBattery
        {
            get
            {
                return _LowBattery;
            }
            set
            {
                OnLowBatteryChanging(value);
                ReportPropertyChanging("LowBattery");
                _LowBattery = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LowBattery");
                ReportPropertyChanged("LowBattery");
                OnLowBatteryChanged();
            }
        }
        private global::System.Boolean _LowBattery;
        partial void OnLowBatteryChanging(global::System.Boolean value);
        partial void OnLowBatteryChanged();

        /// <summary>
        /// setStatus writes this flag from bit 0. In lockStatusDisplay it counts only when
        /// CommFail, EMGPass and Passage are all clear.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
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
                _LockDown = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LockDown");
                ReportPropertyChanged("LockDown");
                OnLockDownChanged();
            }
        }
        private global::System.Boolean _LockDown;
        partial void OnLockDownChanging(global::System.Boolean value);
        partial void OnLockDownChanged();

        /// <summary>
        /// setStatus writes this flag from bit 3. It is checked first in lockStatusDisplay,
        /// batteryColor and batteryStatus, so when it is set it masks every other flag in those
        /// outputs.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean CommFail
        {
            get
            {
                return _CommFail;
            }
            set
            {
                OnCommFailChanging(value);
                ReportPropertyChanging("CommFail");
                _CommFail = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CommFail");
                ReportPropertyChanged("CommFail");
                OnCommFailChanged();
            }
        }
        private global::System.Boolean _CommFail;
        partial void OnCommFailChanging(global::System.Boolean value);
        partial void OnCommFailChanged();

        /// <summary>
        /// RoundRSSI compares this value with zero, so a reading of zero or below shows as empty
        /// there. displayText prints the reading rounded whatever its sign.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Double RSSI
        {
            get
            {
                return _RSSI;
            }
            set
            {
                OnRSSIChanging(value);
                ReportPropertyChanging("RSSI");
                _RSSI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RSSI");
                ReportPropertyChanged("RSSI");
                OnRSSIChanged();
            }
        }
        private global::System.Double _RSSI;
        partial void OnRSSIChanging(global::System.Double value);
        partial void OnRSSIChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Double GWRSSI
        {
            get
            {
                return _GWRSSI;
            }
            set
            {
                OnGWRSSIChanging(value);
                ReportPropertyChanging("GWRSSI");
                _GWRSSI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GWRSSI");
                ReportPropertyChanged("GWRSSI");
                OnGWRSSIChanged();
            }
        }
        private global::System.Double _GWRSSI;
        partial void OnGWRSSIChanging(global::System.Double value);
        partial void OnGWRSSIChanged();

        /// <summary>
        /// setStatus writes this flag from bit 5. lockStatusDisplay ranks it above Passage.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean EMGPass
        {
            get
            {
                return _EMGPass;
            }
            set
            {
                OnEMGPassChanging(value);
                ReportPropertyChanging("EMGPass");
                _EMGPass = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EMGPass");
                ReportPropertyChanged("EMGPass");
                OnEMGPassChanged();
            }
        }
        private global::System.Boolean _EMGPass;
        partial void OnEMGPassChanging(global::System.Boolean value);
        partial void OnEMGPassChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                OnLastUpdateChanging(value);
                ReportPropertyChanging("LastUpdate");
                _LastUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LastUpdate");
                ReportPropertyChanged("LastUpdate");
                OnLastUpdateChanged();
            }
        }
        private global::System.DateTime _LastUpdate;
        partial void OnLastUpdateChanging(global::System.DateTime value);
        partial void OnLastUpdateChanged();

        /// <summary>
        /// This column is nullable. When it holds null, every comparison in ExpanderText and
        /// ExpanderTextDetails evaluates to false, so both fall through to their default strings.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RFAddress
        {
            get
            {
                return _RFAddress;
            }
            set
            {
                OnRFAddressChanging(value);
                ReportPropertyChanging("RFAddress");
                _RFAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RFAddress");
                ReportPropertyChanged("RFAddress");
                OnRFAddressChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _RFAddress;
        partial void OnRFAddressChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRFAddressChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String BluetoothMACAddress
        {
            get
            {
                return _BluetoothMACAddress;
            }
            set
            {
                OnBluetoothMACAddressChanging(value);
                ReportPropertyChanging("BluetoothMACAddress");
                // Passing true lets this column hold null, unlike SerialNo and Model.
                _BluetoothMACAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "BluetoothMACAddress");
                ReportPropertyChanged("BluetoothMACAddress");
                OnBluetoothMACAddressChanged();
            }
        }
        private global::System.String _BluetoothMACAddress;
        partial void OnBluetoothMACAddressChanging(global::System.String value);
        partial void OnBluetoothMACAddressChanged();

        /// <summary>
        /// setStatus writes this flag from bit 6. lockStatusDisplay ranks it just above the plain
        /// Locked text.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean DoorAjar
        {
            get
            {
                return _DoorAjar;
            }
            set
            {
                OnDoorAjarChanging(value);
                ReportPropertyChanging("DoorAjar");
                _DoorAjar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DoorAjar");
                ReportPropertyChanged("DoorAjar");
                OnDoorAjarChanged();
            }
        }
        private global::System.Boolean _DoorAjar;
        partial void OnDoorAjarChanging(global::System.Boolean value);
        partial void OnDoorAjarChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_LockProfile_NetworkLock", "LockProfile")]
        public EntityCollection<LockProfile> LockProfiles
        {
            get
            {
                // Returns the collection that the RelationshipManager keeps for this end of
                // FK_LockProfile_NetworkLock; no field of this class stores it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LockProfile>("DaldeVexModel.FK_LockProfile_NetworkLock", "LockProfile");
            }
            set
            {
                // An assignment of null is ignored and the current collection stays. A non-null
                // collection is installed through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LockProfile>("DaldeVexModel.FK_LockProfile_NetworkLock", "LockProfile", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_NetworkLock_Account", "Account")]
        public Account Account
        {
            get
            {
                // Returns the Value of the Account reference, which is null when the reference
                // holds no Account. Setting this property replaces the related Account through the
                // same reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_NetworkLock_Account", "Account").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_NetworkLock_Account", "Account").Value = value;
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
                // Hands out the EntityReference itself, which the Account property hides behind
                // .Value. Browsable(false) keeps it out of property browsers.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_NetworkLock_Account", "Account");
            }
            set
            {
                // An assignment of null is ignored. A non-null reference is installed through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("DaldeVexModel.FK_NetworkLock_Account", "Account", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_NetworkLock_Gateway", "Gateway")]
        public Gateway Gateway
        {
            get
            {
                // networkLockDisplayText and displayText read this value and use their gateway
                // format only when it is non-null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Gateway>("DaldeVexModel.FK_NetworkLock_Gateway", "Gateway").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Gateway>("DaldeVexModel.FK_NetworkLock_Gateway", "Gateway").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Gateway> GatewayReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Gateway>("DaldeVexModel.FK_NetworkLock_Gateway", "Gateway");
            }
            set
            {
                // This follows the same null rule as AccountReference: null is ignored, and
                // anything else is installed as the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Gateway>("DaldeVexModel.FK_NetworkLock_Gateway", "Gateway", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// This is a UI selection flag. It has no EDM or DataMember attribute, so it is neither
        /// stored nor written by the data-contract serializer. Every set raises a change
        /// notification, even when the value does not change.
        /// </summary>
        private bool _selected = false;
        public bool selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                OnPropertyChanged("selected");
            }
        }

        /// <summary>
        /// Chooses between two format strings. With a related Gateway, it shows SerialNo with the
        /// gateway's Description and IPAddress. Without one, it shows SerialNo with Model.
        /// </summary>
        public string networkLockDisplayText
        {
            get
            {
                if (Gateway != null)
                {
                    return String.Format(Strings.XColonXDashXFormat, SerialNo, Gateway.Description, Gateway.IPAddress);
                }
                else
                {
                    return String.Format(Strings.XColonXFormat, SerialNo, Model);
                }
            }
        }
        
        /// <summary>
        /// When there is no Gateway, both signal values go through Math.Round, which rounds halves
        /// to the even neighbour. An RSSI of -70.5 therefore prints as -70, and -71.5 prints as
        /// -72.
        /// </summary>
        public string displayText
        {
            get
            {
            if (Gateway != null)
            {
                return String.Format(Strings.DiscoveredLocks_NetworkLockWithGatewayDisplayText, SerialNo, Model, Gateway.Description, Gateway.IPAddress);
            }
            else
            {
                return String.Format(Strings.DiscoveredLocks_NetworkLockDisplayText, SerialNo, Model, Math.Round(RSSI), Math.Round(GWRSSI));
            }
            }
        }

        /// <summary>
        /// Maps RFAddress ranges. Values from 210 through 230 become an expander number counted
        /// from 1; for example, 215 gives 215 - 209 = 6. Values of 231 and above give Strings.GW.
        /// Values below 210, and null, give Strings.NA.
        /// </summary>
        public string ExpanderText
        {
            get
            {
                if (RFAddress >= 210 && RFAddress <= 230)
                {
                    return String.Format(Strings.ExpDesc, RFAddress - 209);
                }
                else if (RFAddress >= 231)
                {
                    return Strings.GW;
                }
                return Strings.NA;
            }
        }

        /// <summary>
        /// Uses the same 210 to 230 expander mapping as ExpanderText. Every other value, including
        /// null and numbers below 210, gives Strings.Gateway rather than NA.
        /// </summary>
        public string ExpanderTextDetails
        {
            get
            {
                if (RFAddress >= 210 && RFAddress <= 230)
                {
                    return String.Format(Strings.ExpDesc, RFAddress - 209);
                }
                return Strings.Gateway;
            }
        }

        /// <summary>
        /// A plain auto-property. It raises no change notification and has no DataMember attribute,
        /// so the data-contract serializer leaves it out.
        /// </summary>
        public bool IsDiscovered { get; set; }

        /// <summary>
        /// Returns an empty string when RSSI is zero or negative. A positive reading is rounded
        /// half to even before formatting, so 42.5 gives "42" and 43.5 gives "44".
        /// </summary>
        public string RoundRSSI
        {
            get
            {
                if (RSSI > 0)
                {
                    return Math.Round(RSSI).ToString();
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Applies the same rule as RoundRSSI to GWRSSI: empty at or below zero, otherwise rounded
        /// half to even.
        /// </summary>
        public string RoundGWRSSI
        {
            get
            {
                if (GWRSSI > 0)
                {
                    return Math.Round(GWRSSI).ToString();
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Backing field for ProfileName. The property has no EDM mapping, so its value is neither
        /// loaded from nor saved with the row, and each set raises a change notification.
        /// </summary>
        private string _profileName;
        public string ProfileName
        {
            get 
            {
                return _profileName;
            }
            set 
            {
                _profileName = value;
                OnPropertyChanged("ProfileName");
            }
        }

        /// <summary>
        /// Returns the first member of LockProfiles in enumeration order, or null when the
        /// collection has no members. If several profiles are related, only the first can be
        /// reached through this property.
        /// </summary>
        public LockProfile lockProfile
        {
            get
            {
                if (LockProfiles != null)
                {
                    return LockProfiles.FirstOrDefault();
                }
                return null;
            }
        }

        /// <summary>
        /// When FWMinor is 0, only FWMajor is shown, in decimal. Otherwise FWMajor is written in
        /// hexadecimal, followed by a dot and the single character whose code is FWMinor. For
        /// example, FWMajor 26 with FWMinor 66 gives "1A.B", and FWMajor 26 with FWMinor 0 gives
        /// "26".
        /// </summary>
        public string firwareVersion
        {
            get
            { 
                if (FWMinor == 0)
                {
                    return String.Format("{0}", FWMajor);
                }
                return String.Format("{0}.{1}", FWMajor.ToString("X"), Convert.ToString((char)FWMinor));
            }
        }

        /// <summary>
        /// Always white, whatever the flags hold. lockStatusColor supplies the background that
        /// changes.
        /// </summary>
        public SolidColorBrush lockStatusForeColor
        {
            get
            { 
                return Brushes.White;
            }
        }

        /// <summary>
        /// White only while CommFail is set, which pairs with the red brush that
        /// lockStatusColorForGW returns in that case. Otherwise black.
        /// </summary>
        public SolidColorBrush lockStatusForeColorForGW
        {
            get
            {
                if (CommFail)
                {
                    return Brushes.White;
                }
                return Brushes.Black;
            }
        }

        /// <summary>
        /// Green when either passage flag is set, red otherwise. CommFail, LockDown and DoorAjar
        /// play no part, so a lock in passage with a communication failure stays green while
        /// lockStatusDisplay shows the error.
        /// </summary>
        public SolidColorBrush lockStatusColor
        {
            get
            {
                if (Passage || EMGPass)
                {
                    return Brushes.Green;
                }
                return Brushes.Red;
            }
        }

        /// <summary>
        /// Returns red while CommFail is set. Otherwise it returns null rather than a brush, so the
        /// bound brush property gets no value.
        /// </summary>
        public SolidColorBrush lockStatusColorForGW
        {
            get
            {
                if (CommFail)
                {
                    return Brushes.Red;
                }
                return null;
            }
        }

        /// <summary>
        /// Picks one text by fixed priority: CommFail, then EMGPass, then Passage, then LockDown,
        /// then DoorAjar, and otherwise Locked. For example, a lock with both LockDown and DoorAjar
        /// set shows the EmergencyLockDown text.
        /// </summary>
        public string lockStatusDisplay
        {
            get
            {
                if (CommFail)
                {
                    return Strings.CommunicationError;
                }
                else if (EMGPass)
                {
                    return Strings.EmergencyPassage;
                }
                else if (Passage)
                {
                    return Strings.InPassage;
                    
                }
                else if (LockDown)
                {
                    return Strings.EmergencyLockDown;
                }
                else if (DoorAjar)
                {
                    return Strings.DoorAjar;
                }
                return Strings.Locked;
            }
        }

        /// <summary>
        /// Only the exact values 1 and 170 have names. Every other Assigned value, including 0,
        /// falls out of the switch and gives UnableToConfigure.
        /// </summary>
        public string assignedDisplay
        {
            get
            {
                switch (Assigned)
                {
                    case 1:
                        return Strings.Unassigned;
                    case 170:
                        return Strings.Assigned;
                    default:
                        break;
                }
                return Strings.UnableToConfigure;
            }
        }

        /// <summary>
        /// Text for the communication state, driven by CommFail alone.
        /// </summary>
        public string lockCommErrorDisplay
        {
            get
            {
                if (CommFail)
                {
                    return Strings.CommunicationError;
                }
                return Strings.Good;
            }
        }

        /// <summary>
        /// Colour that matches lockCommErrorDisplay: red while CommFail is set, green otherwise.
        /// </summary>
        public SolidColorBrush lockCommErrorColor
        {
            get
            {
                if (CommFail)
                {
                    return Brushes.Red;
                }
                return Brushes.Green;
            }
        }

        /// <summary>
        /// White text while LowBattery is set, to sit on the red that batteryColorGW returns then.
        /// Black otherwise.
        /// </summary>
        public SolidColorBrush batteryForeColorGW
        {
            get
            {
                if (LowBattery)
                {
                    return Brushes.White;
                }
                return Brushes.Black;
            }
        }

        /// <summary>
        /// CommFail is checked before LowBattery, so a lock with both flags set shows gray rather
        /// than red.
        /// </summary>
        public SolidColorBrush batteryColor
        {
            get
            {
                if (CommFail)
                {
                    return Brushes.Gray;
                }
                else if (LowBattery)
                {
                    return Brushes.Red;
                }
                return Brushes.Green;
            }
        }

        /// <summary>
        /// Unlike batteryColor, this ignores CommFail. It returns red for LowBattery and null
        /// otherwise.
        /// </summary>
        public SolidColorBrush batteryColorGW
        {
            get
            {
                if (LowBattery)
                {
                    return Brushes.Red;
                }
                return null;
            }
        }

        /// <summary>
        /// Uses the same precedence as batteryColor: Unknown under CommFail, then Low, and
        /// otherwise Good.
        /// </summary>
        public string batteryStatus
        {
            get
            {
                if (CommFail)
                {
                    return Strings.Unknown;
                }
                else if (LowBattery)
                {
                    return Strings.Low;
                }
                return Strings.Good;
            }
        }
        /// <summary>
        /// Decodes a status byte into six flags: bit 0 LockDown, bit 1 Passage, bit 2 LowBattery,
        /// bit 3 CommFail, bit 5 EMGPass and bit 6 DoorAjar. Bits 4 and 7 are not read. For
        /// example, 0x22 sets Passage and EMGPass and clears the other four. Each flag is written
        /// through its entity setter, so all six are reported to the change tracker even when
        /// unchanged.
        /// </summary>
        public void setStatus(byte status)
        {
            // The expression (byte)Math.Pow(2, n) gives the mask for bit n: 1, 2, 4, 8, 32 and 64
            // for the bits used here.
            LockDown = (status & (byte)Math.Pow(2, 0)) != 0;
            Passage = (status & (byte)Math.Pow(2, 1)) != 0;
            LowBattery = (status & (byte)Math.Pow(2, 2)) != 0;
            CommFail = (status & (byte)Math.Pow(2, 3)) != 0;
            EMGPass = (status & (byte)Math.Pow(2, 5)) != 0;
            DoorAjar = (status & (byte)Math.Pow(2, 6)) != 0;
            // This runs last, so the computed properties are re-read only after every flag holds
            // its new value.
            firePropertyChanges();
        }
        /// <summary>
        /// Raises PropertyChanged for computed properties that have no setters, so bound views
        /// re-read them; the column setters announce only their own names. Call it after changing
        /// the underlying columns, as setStatus does.
        /// </summary>
        public void firePropertyChanges()
        {
            OnPropertyChanged("lockStatusColor");
            OnPropertyChanged("lockStatusForeColor");
            OnPropertyChanged("lockStatusDisplay");
            OnPropertyChanged("batteryStatus");
            OnPropertyChanged("batteryColor");
            OnPropertyChanged("assignedDisplay");
            OnPropertyChanged("firwareVersion");
            OnPropertyChanged("displayText");
            OnPropertyChanged("lockCommErrorDisplay");
            OnPropertyChanged("lockCommErrorColor");
        }
    }
}
