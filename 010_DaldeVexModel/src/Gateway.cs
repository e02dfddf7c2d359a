/*
 * Holds one gateway device as an Entity Framework entity and adds the values a WPF view binds to.
 * Each persisted scalar setter reports its change to the change tracker. Five of them (UseDHCP,
 * IPAddress, FWMajor, FWMinor, Status) then call an On...Changed hook that adjusts another field
 * or raises notices for derived values. The Status integer is read as bit flags, and together with
 * the in-memory condition value it drives the status text, the brushes and the account-status
 * string. Group is edited through four flag properties, and both a group change and a passing
 * Description validation write the entity to the database at once.
 */
namespace DaldeVex.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using DaldeVex.Model.Helpers;
    using DaldeVex.Language;
    using System.Windows.Threading;
    using System.Windows.Media;
    using System.Windows;
    using System.Net.NetworkInformation;

    [Serializable]
    [EdmEntityTypeAttribute(NamespaceName = "DaldeVexModel", Name = "Gateway")]
    [DataContract(IsReference = true)]
    public partial class Gateway : EntityObject, IDataErrorInfo
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Gateway object.
        /// </summary>
        /// <param name="gatewayID">Initial value of the GatewayID property.</param>
        /// <param name="accountID">Initial value of the AccountID property.</param>
        /// <param name="inSync">Initial value of the InSync property.</param>
        /// <param name="isUSB">Initial value of the IsUSB property.</param>
        /// <param name="mACAddress">Initial value of the MACAddress property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="useDHCP">Initial value of the UseDHCP property.</param>
        /// <param name="iPAddress">Initial value of the IPAddress property.</param>
        /// <param name="subNetMask">Initial value of the SubNetMask property.</param>
        /// <param name="tCPPort">Initial value of the TCPPort property.</param>
        /// <param name="uDPPort">Initial value of the UDPPort property.</param>
        /// <param name="remoteStatus">Initial value of the RemoteStatus property.</param>
        /// <param name="wirelessMode">Initial value of the WirelessMode property.</param>
        /// <param name="networkType">Initial value of the NetworkType property.</param>
        /// <param name="wiFiChannelNo">Initial value of the WiFiChannelNo property.</param>
        /// <param name="securityType">Initial value of the SecurityType property.</param>
        /// <param name="authentication">Initial value of the Authentication property.</param>
        /// <param name="encryption">Initial value of the Encryption property.</param>
        /// <param name="keyType">Initial value of the KeyType property.</param>
        /// <param name="fWMajor">Initial value of the FWMajor property.</param>
        /// <param name="fWMinor">Initial value of the FWMinor property.</param>
        /// <param name="rFChannel">Initial value of the RFChannel property.</param>
        /// <param name="syncWordUpper">Initial value of the SyncWordUpper property.</param>
        /// <param name="syncWordLower">Initial value of the SyncWordLower property.</param>
        /// <param name="group">Initial value of the Group property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="assignedLocks">Initial value of the AssignedLocks property.</param>
        /// <param name="hostingSyncPending">Initial value of the HostingSyncPending property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        /// <param name="expanderGroupNo">Initial value of the ExpanderGroupNo property.</param>
        public static Gateway CreateGateway(global::System.Int32 gatewayID, global::System.Int32 accountID, global::System.Boolean inSync, global::System.Boolean isUSB, global::System.String mACAddress, global::System.String description, global::System.Boolean useDHCP, global::System.String iPAddress, global::System.String subNetMask, global::System.Int32 tCPPort, global::System.Int32 uDPPort, global::System.Int32 remoteStatus, global::System.Int32 wirelessMode, global::System.Int32 networkType, global::System.Int32 wiFiChannelNo, global::System.Int32 securityType, global::System.Int32 authentication, global::System.Int32 encryption, global::System.Int32 keyType, global::System.Int32 fWMajor, global::System.Int32 fWMinor, global::System.Int32 rFChannel, global::System.Int32 syncWordUpper, global::System.Int32 syncWordLower, global::System.Int32 group, global::System.Int32 status, global::System.Int32 assignedLocks, global::System.Boolean hostingSyncPending, global::System.DateTime lastUpdate, global::System.Int32 expanderGroupNo)
        {
            // Sets every non-nullable column through its property setter, so each assignment goes
            // through change reporting and any On...Changed hook. Nullable columns such as SSID,
            // Key1, WANAddress and LastCommStatus are not touched and keep their defaults.
            Gateway gateway = new Gateway();
            // A fresh object holds 0 here, and the key setter reports only on a real change, so
            // passing gatewayID 0 records no change for the key.
            gateway.GatewayID = gatewayID;
            gateway.AccountID = accountID;
            gateway.InSync = inSync;
            gateway.IsUSB = isUSB;
            gateway.MACAddress = mACAddress;
            gateway.Description = description;
            // UseDHCP is set before TCPPort. A true useDHCP first forces TCPPort to 10001, and
            // then the tCPPort argument overwrites it. For example, useDHCP true with tCPPort 2000
            // leaves TCPPort at 2000.
            gateway.UseDHCP = useDHCP;
            gateway.IPAddress = iPAddress;
            gateway.SubNetMask = subNetMask;
            gateway.TCPPort = tCPPort;
            gateway.UDPPort = uDPPort;
            gateway.RemoteStatus = remoteStatus;
            gateway.WirelessMode = wirelessMode;
            gateway.NetworkType = networkType;
            gateway.WiFiChannelNo = wiFiChannelNo;
            gateway.SecurityType = securityType;
            gateway.Authentication = authentication;
            gateway.Encryption = encryption;
            gateway.KeyType = keyType;
            gateway.FWMajor = fWMajor;
            gateway.FWMinor = fWMinor;
            gateway.RFChannel = rFChannel;
            gateway.SyncWordUpper = syncWordUpper;
            gateway.SyncWordLower = syncWordLower;
            // Group is assigned directly rather than through GPA to GPD, so building an entity
            // here does not call Database.saveChanges or fire the group refresh.
            gateway.Group = group;
            // Assigning Status runs OnStatusChanged, so statusDisplay and the brushes are already
            // chosen on the returned object. A status of 0 sets none of the lockdown, passage or
            // ready bits and so lands in the Trouble branch of setStatus.
            gateway.Status = status;
            gateway.AssignedLocks = assignedLocks;
            gateway.HostingSyncPending = hostingSyncPending;
            gateway.LastUpdate = lastUpdate;
            gateway.ExpanderGroupNo = expanderGroupNo;
            return gateway;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 GatewayID
        {
            get
            {
                return _GatewayID;
            }
            set
            {
                // Only the key setter compares before reporting, so assigning the value it already
                // holds raises no Changing or Changed events. Every other scalar setter in this
                // class reports on each assignment, even when the value is unchanged.
                if (_GatewayID != value)
                {
                    this.ReportPropertyChanging("GatewayID");
                    _GatewayID = StructuralObject.SetValidValue(value, "GatewayID");
                    this.ReportPropertyChanged("GatewayID");
                }
            }
        }
        private global::System.Int32 _GatewayID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Holds the account key as a plain scalar. The Account navigation property further
                // down reaches the related entity through the relationship manager instead of this
                // field.
                this.ReportPropertyChanging("AccountID");
                _AccountID = StructuralObject.SetValidValue(value, "AccountID");
                this.ReportPropertyChanged("AccountID");
            }
        }
        private global::System.Int32 _AccountID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean InSync
        {
            get
            {
                return _InSync;
            }
            set
            {
                this.ReportPropertyChanging("InSync");
                _InSync = StructuralObject.SetValidValue(value, "InSync");
                this.ReportPropertyChanged("InSync");
            }
        }
        private global::System.Boolean _InSync;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsUSB
        {
            get
            {
                return _IsUSB;
            }
            set
            {
                // IsUSB decides Type, MACProxy, SerialProxy and both relocation flags. This setter
                // raises a notice only for IsUSB itself, so views bound to those derived values
                // see the new result when they next read them.
                this.ReportPropertyChanging("IsUSB");
                _IsUSB = StructuralObject.SetValidValue(value, "IsUSB");
                this.ReportPropertyChanged("IsUSB");
            }
        }
        private global::System.Boolean _IsUSB;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MACAddress
        {
            get
            {
                return _MACAddress;
            }
            set
            {
                this.ReportPropertyChanging("MACAddress");
                // The false argument marks the column as non-nullable, so SetValidValue refuses a
                // null string instead of storing it. MACAddress also feeds displayText and, for
                // network gateways, MACProxy.
                _MACAddress = StructuralObject.SetValidValue(value, false, "MACAddress");
                this.ReportPropertyChanged("MACAddress");
            }
        }
        private global::System.String _MACAddress;
    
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
                this.ReportPropertyChanging("Description");
                // Non-nullable like MACAddress. The empty-text and 30-character checks happen in
                // the IDataErrorInfo indexer rather than here, so this setter accepts any non-null
                // length.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UseDHCP
        {
            get
            {
                return _UseDHCP;
            }
            set
            {
                this.ReportPropertyChanging("UseDHCP");
                _UseDHCP = StructuralObject.SetValidValue(value, "UseDHCP");
                this.ReportPropertyChanged("UseDHCP");
                // The hook runs after ReportPropertyChanged, so the new UseDHCP value is already
                // recorded before the TCPPort change makes its own report.
                OnUseDHCPChanged();
            }
        }
        private global::System.Boolean _UseDHCP;

        private void OnUseDHCPChanged()
        {
            // Only switching DHCP on touches the port. Turning it off keeps whatever TCPPort held,
            // so a port of 10001 stays 10001 after UseDHCP goes from true to false.
            if (UseDHCP)
            {
                // Goes through the TCPPort setter, so the forced port is reported to the change
                // tracker like any other edit and is saved with the entity.
                TCPPort = 10001;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> LastCommStatus
        {
            get
            {
                return _LastCommStatus;
            }
            set
            {
                // Nullable column that CreateGateway never sets, so a newly created gateway holds
                // null here until a caller assigns true or false.
                this.ReportPropertyChanging("LastCommStatus");
                _LastCommStatus = StructuralObject.SetValidValue(value, "LastCommStatus");
                this.ReportPropertyChanged("LastCommStatus");
            }
        }
        private Nullable<global::System.Boolean> _LastCommStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IPAddress
        {
            get
            {
                return _IPAddress;
            }
            set
            {
                this.ReportPropertyChanging("IPAddress");
                _IPAddress = StructuralObject.SetValidValue(value, false, "IPAddress");
                this.ReportPropertyChanged("IPAddress");
                // displayText formats MACAddress, IPAddress and firwareVersion together, so an
                // address change must refresh it. The hook runs after the change report, so
                // listeners read the new address.
                OnIPAddressChanged();
            }
        }
        private global::System.String _IPAddress;

        private void OnIPAddressChanged()
        {
            //need to refresh IP in device manger;
            OnPropertyChanged("displayText");
            OnPropertyChanged("firwareVersion");
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SubNetMask
        {
            get
            {
                return _SubNetMask;
            }
            set
            {
                this.ReportPropertyChanging("SubNetMask");
                _SubNetMask = StructuralObject.SetValidValue(value, false, "SubNetMask");
                this.ReportPropertyChanged("SubNetMask");
            }
        }
        private global::System.String _SubNetMask;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DefaultGatewayAddress
        {
            get
            {
                return _DefaultGatewayAddress;
            }
            set
            {
                this.ReportPropertyChanging("DefaultGatewayAddress");
                // The true argument marks the column as nullable, so null is stored as is rather
                // than refused.
                _DefaultGatewayAddress = StructuralObject.SetValidValue(value, true, "DefaultGatewayAddress");
                this.ReportPropertyChanged("DefaultGatewayAddress");
            }
        }
        private global::System.String _DefaultGatewayAddress;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WANAddress
        {
            get
            {
                return _WANAddress;
            }
            set
            {
                this.ReportPropertyChanging("WANAddress");
                // Nullable like DefaultGatewayAddress. WANAddress decides RemoteEnabled,
                // IsRelocationRequired and NotRelocationRequired through ProtocolHelper, but this
                // setter raises no notice for those three.
                _WANAddress = StructuralObject.SetValidValue(value, true, "WANAddress");
                this.ReportPropertyChanged("WANAddress");
            }
        }
        private global::System.String _WANAddress;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TCPPort
        {
            get
            {
                return _TCPPort;
            }
            set
            {
                this.ReportPropertyChanging("TCPPort");
                // Written by callers and also by OnUseDHCPChanged whenever DHCP is switched on, so
                // a port set just before UseDHCP becomes true is replaced by 10001.
                _TCPPort = StructuralObject.SetValidValue(value, "TCPPort");
                this.ReportPropertyChanged("TCPPort");
            }
        }
        private global::System.Int32 _TCPPort;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UDPPort
        {
            get
            {
                return _UDPPort;
            }
            set
            {
                this.ReportPropertyChanging("UDPPort");
                _UDPPort = StructuralObject.SetValidValue(value, "UDPPort");
                this.ReportPropertyChanged("UDPPort");
            }
        }
        private global::System.Int32 _UDPPort;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RemoteStatus
        {
            get
            {
                return _RemoteStatus;
            }
            set
            {
                this.ReportPropertyChanging("RemoteStatus");
                // Read only by OnLocal, which takes 2 or 3, and OnRemote, which takes 4 or 5. Any
                // other value, including 0, makes both false, and this setter raises no notice for
                // either flag.
                _RemoteStatus = StructuralObject.SetValidValue(value, "RemoteStatus");
                this.ReportPropertyChanged("RemoteStatus");
            }
        }
        private global::System.Int32 _RemoteStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WirelessMode
        {
            get
            {
                return _WirelessMode;
            }
            set
            {
                this.ReportPropertyChanging("WirelessMode");
                _WirelessMode = StructuralObject.SetValidValue(value, "WirelessMode");
                this.ReportPropertyChanged("WirelessMode");
            }
        }
        private global::System.Int32 _WirelessMode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SSID
        {
            get
            {
                return _SSID;
            }
            set
            {
                this.ReportPropertyChanging("SSID");
                // Nullable string, so null is kept as is. CreateGateway does not set it, so a new
                // gateway has no SSID until one is assigned.
                _SSID = StructuralObject.SetValidValue(value, true, "SSID");
                this.ReportPropertyChanged("SSID");
            }
        }
        private global::System.String _SSID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NetworkType
        {
            get
            {
                return _NetworkType;
            }
            set
            {
                this.ReportPropertyChanging("NetworkType");
                _NetworkType = StructuralObject.SetValidValue(value, "NetworkType");
                this.ReportPropertyChanged("NetworkType");
            }
        }
        private global::System.Int32 _NetworkType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WiFiChannelNo
        {
            get
            {
                return _WiFiChannelNo;
            }
            set
            {
                this.ReportPropertyChanging("WiFiChannelNo");
                _WiFiChannelNo = StructuralObject.SetValidValue(value, "WiFiChannelNo");
                this.ReportPropertyChanged("WiFiChannelNo");
            }
        }
        private global::System.Int32 _WiFiChannelNo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SecurityType
        {
            get
            {
                return _SecurityType;
            }
            set
            {
                this.ReportPropertyChanging("SecurityType");
                _SecurityType = StructuralObject.SetValidValue(value, "SecurityType");
                this.ReportPropertyChanged("SecurityType");
            }
        }
        private global::System.Int32 _SecurityType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Authentication
        {
            get
            {
                return _Authentication;
            }
            set
            {
                this.ReportPropertyChanging("Authentication");
                _Authentication = StructuralObject.SetValidValue(value, "Authentication");
                this.ReportPropertyChanged("Authentication");
            }
        }
        private global::System.Int32 _Authentication;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Encryption
        {
            get
            {
                return _Encryption;
            }
            set
            {
                this.ReportPropertyChanging("Encryption");
                _Encryption = StructuralObject.SetValidValue(value, "Encryption");
                this.ReportPropertyChanged("Encryption");
            }
        }
        private global::System.Int32 _Encryption;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 KeyType
        {
            get
            {
                return _KeyType;
            }
            set
            {
                this.ReportPropertyChanging("KeyType");
                _KeyType = StructuralObject.SetValidValue(value, "KeyType");
                this.ReportPropertyChanged("KeyType");
            }
        }
        private global::System.Int32 _KeyType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Key1
        {
            get
            {
                return _Key1;
            }
            set
            {
                this.ReportPropertyChanging("Key1");
                // Nullable string stored beside the non-nullable KeyType integer. A null key is
                // accepted without error.
                _Key1 = StructuralObject.SetValidValue(value, true, "Key1");
                this.ReportPropertyChanged("Key1");
            }
        }
        private global::System.String _Key1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 FWMajor
        {
            get
            {
                return _FWMajor;
            }
            set
            {
                this.ReportPropertyChanging("FWMajor");
                _FWMajor = StructuralObject.SetValidValue(value, "FWMajor");
                this.ReportPropertyChanged("FWMajor");
                // Both firmware setters refresh the composed version text and displayText. FWMajor
                // 2 with FWMinor 15 reads back as firwareVersion "2.15".
                OnFWMajorChanged();
            }
        }
        private global::System.Int32 _FWMajor;

        private void OnFWMajorChanged()
        {
            OnPropertyChanged("displayText");
            OnPropertyChanged("firwareVersion");
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 FWMinor
        {
            get
            {
                return _FWMinor;
            }
            set
            {
                this.ReportPropertyChanging("FWMinor");
                _FWMinor = StructuralObject.SetValidValue(value, "FWMinor");
                this.ReportPropertyChanged("FWMinor");
                OnFWMinorChanged();
            }
        }
        private global::System.Int32 _FWMinor;

        private void OnFWMinorChanged()
        {
            OnPropertyChanged("displayText");
            OnPropertyChanged("firwareVersion");
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DHCPName
        {
            get
            {
                return _DHCPName;
            }
            set
            {
                this.ReportPropertyChanging("DHCPName");
                _DHCPName = StructuralObject.SetValidValue(value, true, "DHCPName");
                this.ReportPropertyChanged("DHCPName");
            }
        }
        private global::System.String _DHCPName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RFChannel
        {
            get
            {
                return _RFChannel;
            }
            set
            {
                this.ReportPropertyChanging("RFChannel");
                _RFChannel = StructuralObject.SetValidValue(value, "RFChannel");
                this.ReportPropertyChanged("RFChannel");
            }
        }
        private global::System.Int32 _RFChannel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SyncWordUpper
        {
            get
            {
                return _SyncWordUpper;
            }
            set
            {
                this.ReportPropertyChanging("SyncWordUpper");
                _SyncWordUpper = StructuralObject.SetValidValue(value, "SyncWordUpper");
                this.ReportPropertyChanged("SyncWordUpper");
            }
        }
        private global::System.Int32 _SyncWordUpper;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SyncWordLower
        {
            get
            {
                return _SyncWordLower;
            }
            set
            {
                this.ReportPropertyChanging("SyncWordLower");
                _SyncWordLower = StructuralObject.SetValidValue(value, "SyncWordLower");
                this.ReportPropertyChanged("SyncWordLower");
            }
        }
        private global::System.Int32 _SyncWordLower;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Group
        {
            get
            {
                return _Group;
            }
            set
            {
                this.ReportPropertyChanging("Group");
                // Plain stored value from which GPA to GPD and GroupName are derived. This setter
                // itself raises a notice only for Group, so the four flags refresh when their own
                // setters run GroupPropertyChanged.
                _Group = StructuralObject.SetValidValue(value, "Group");
                this.ReportPropertyChanged("Group");
            }
        }
        private global::System.Int32 _Group;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Status
        {
            get
            {
                return _Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, "Status");
                this.ReportPropertyChanged("Status");
                // Runs after the change report, so setStatus and every derived property raised in
                // the hook read the new bit pattern.
                OnStatusChanged();
            }
        }
        private global::System.Int32 _Status;

        /// <summary>
        /// setStatus must run before the notifications below, so that the statusDisplay and colour
        /// values are current when the bound flags refresh.
        /// </summary>
        private void OnStatusChanged()
        {
            setStatus();
            // AccountStatus depends on both Status and condition. The condition setter raises it
            // separately, and here it is refreshed for a change in the Status bits.
            OnPropertyChanged("AccountStatus");
            OnPropertyChanged("lockCommError");
            OnPropertyChanged("lockCommErrorDisplay");
            OnPropertyChanged("lockCommErrorColor");
            OnPropertyChanged("badFirmware");
            OnPropertyChanged("badFirmwareDisplay");
            OnPropertyChanged("badFirmwareColor");
            OnPropertyChanged("securityCode");
            OnPropertyChanged("securityCodeDisplay");
            OnPropertyChanged("securityCodeColor");
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AssignedLocks
        {
            get
            {
                return _AssignedLocks;
            }
            set
            {
                this.ReportPropertyChanging("AssignedLocks");
                _AssignedLocks = StructuralObject.SetValidValue(value, "AssignedLocks");
                this.ReportPropertyChanged("AssignedLocks");
            }
        }
        private global::System.Int32 _AssignedLocks;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HostingSyncPending
        {
            get
            {
                return _HostingSyncPending;
            }
            set
            {
                this.ReportPropertyChanging("HostingSyncPending");
                _HostingSyncPending = StructuralObject.SetValidValue(value, "HostingSyncPending");
                this.ReportPropertyChanged("HostingSyncPending");
            }
        }
        private global::System.Boolean _HostingSyncPending;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdate");
                // Non-nullable DateTime, so CreateGateway has to be given a value for it.
                _LastUpdate = StructuralObject.SetValidValue(value, "LastUpdate");
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.DateTime _LastUpdate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsExpanderSuported
        {
            get
            {
                return _IsExpanderSuported;
            }
            set
            {
                this.ReportPropertyChanging("IsExpanderSuported");
                // AccountStatus tests this with == true, so both null and false hide the expander
                // error even when bit 64 of Status is set.
                _IsExpanderSuported = StructuralObject.SetValidValue(value, "IsExpanderSuported");
                this.ReportPropertyChanged("IsExpanderSuported");
            }
        }
        private Nullable<global::System.Boolean> _IsExpanderSuported;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ExpanderGroupNo
        {
            get
            {
                return _ExpanderGroupNo;
            }
            set
            {
                this.ReportPropertyChanging("ExpanderGroupNo");
                _ExpanderGroupNo = StructuralObject.SetValidValue(value, "ExpanderGroupNo");
                this.ReportPropertyChanged("ExpanderGroupNo");
            }
        }
        private global::System.Int32 _ExpanderGroupNo;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Gateway_Account", "Account")]
        public Account Account
        {
            get
            {
                // Looks up the related Account through the relationship manager on every read, and
                // no field caches it. Value is null when no Account is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_Gateway_Account", "Account").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_Gateway_Account", "Account").Value = value;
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
                // Returns the EntityReference itself, through which callers can load the Account
                // or work with the relationship directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("DaldeVexModel.FK_Gateway_Account", "Account");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place. Only a
                // non-null reference is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("DaldeVexModel.FK_Gateway_Account", "Account", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_NetworkLock_Gateway", "NetworkLock")]
        public EntityCollection<NetworkLock> NetworkLocks
        {
            get
            {
                // Locks related through FK_NetworkLock_Gateway. The collection can be empty until
                // its related rows are loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NetworkLock>("DaldeVexModel.FK_NetworkLock_Gateway", "NetworkLock");
            }
            set
            {
                // As with AccountReference, a null collection is ignored rather than clearing the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NetworkLock>("DaldeVexModel.FK_NetworkLock_Gateway", "NetworkLock", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Expander_Gateway", "Expander")]
        public EntityCollection<Expander> Expanders
        {
            get
            {
                // Expanders related through FK_Expander_Gateway. It follows the same pattern as
                // NetworkLocks: looked up on every read, and a null assignment is ignored.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Expander>("DaldeVexModel.FK_Expander_Gateway", "Expander");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Expander>("DaldeVexModel.FK_Expander_Gateway", "Expander", value);
                }
            }
        }

        #endregion

        //fields added on top cause main object has more properties than our grid has.
        public string SerialNo { get; set; }
        /// <summary>
        /// Like SerialNo above, LinkName and HostingStatus carry no Edm attributes, so Entity
        /// Framework does not map them to columns. They hold values only on the in-memory object
        /// and raise no change notices.
        /// </summary>
        public string LinkName { get; set; }
        public USBHostingStatus HostingStatus { get; set; }

        /// <summary>
        /// Represents whether we are here in the context of re-assigning a lock to gateway from AssignHardware Screen ,
        /// WarmResetScreen , PlayNoteSceen etc.
        /// </summary>
        public bool IsImportLockAndAssignGW { get; set; }

        /// <summary>
        /// Derived on every read from IsUSB: false gives Networx and true gives USB. Nothing is
        /// stored for it.
        /// </summary>
        public GatewayType Type
        {
            get
            {
                if (!IsUSB)
                    return GatewayType.Networx;
                return GatewayType.USB;
            }
        }

        /// <summary>
        /// A USB gateway reports a MAC of twelve '0' characters, while a network gateway reports
        /// its stored MACAddress. SerialProxy below does the same the other way round.
        /// </summary>
        public string MACProxy
        {
            get
            {
                if (!IsUSB)
                    return MACAddress;
                else
                    return "000000000000";
            }
        }

        /// <summary>
        /// A network gateway yields six '0' characters. A USB one yields SerialNo, which stays null
        /// until some caller assigns it.
        /// </summary>
        public string SerialProxy
        {
            get
            {
                if (!IsUSB)
                    return "000000";
                else
                    return SerialNo;
            }
        }

        //bindings.
        public bool pingSuccessed { get; set; }

        /// <summary>
        /// Like pingSuccessed, this is an auto-property without a PropertyChanged notice, so a
        /// bound view sees a new value only when it reads again.
        /// </summary>
        public int noOfLock { get; set; }

        private string _statusMessage;

        /// <summary>
        /// Raises a notice on every assignment, even when the text is the same, so a bound view
        /// refreshes each time.
        /// </summary>
        public string statusMessage
        {
            get
            {
                return _statusMessage;
            }
            set
            {
                _statusMessage = value;
                this.OnPropertyChanged("statusMessage");
            }
        }

        private bool _isSelectedForEmergency;

        /// <summary>
        /// Selection state for the view only. It has no Edm attribute, so it is not saved with the
        /// entity.
        /// </summary>
        public bool IsSelectedForEmergency
        {
            get { return _isSelectedForEmergency; } set { _isSelectedForEmergency = value; OnPropertyChanged("IsSelectedForEmergency"); }
        }

        private string assignedExpanders;

        /// <summary>
        /// A free-form string set by callers. Nothing in this class computes it from the Expanders
        /// collection.
        /// </summary>
        public string AssignedExpanders
        {
            get { return assignedExpanders; }
            set { this.assignedExpanders = value; OnPropertyChanged("AssignedExpanders"); }
        }

        private string _accountStatus;

        public string AccountStatus
        {
            // Chooses the text from condition first. Configured gateways read their Status bits;
            // notFound and Unreachable both read Unreachable; newlyFound reads Available;
            // SecurityMismatch has its own message. Any other condition returns its enum name from
            // ToString, not a localized string.
            get
            {
                // In the configured condition the bits are tested in a fixed order: 1, then 8,
                // then 32, then 64. Status 41 (1+8+32) returns LockCommError, and Status 96
                // (32+64) returns EmergencyPassage. Ready comes back whenever none of those match,
                // even if bit 2 or 4 is set.
                if (condition == GatewayCondtions.configured)
                {
                    if ((Status & 1) >= 1)
                        return DaldeVex.Language.Strings.LockCommError;
                    if ((Status & 8) >= 1)
                        return DaldeVex.Language.Strings.EmergencyLockDown;
                    if ((Status & 32) >= 1)
                        return DaldeVex.Language.Strings.EmergencyPassage;
                    if ((Status & 64) >= 1 && (IsExpanderSuported == true))
                        return DaldeVex.Language.Strings.ExpCommError;
                    return DaldeVex.Language.Strings.Ready;
                }
                else if (condition == GatewayCondtions.notFound || condition == GatewayCondtions.Unreachable)
                    return DaldeVex.Language.Strings.Unreachable;
                else if (condition == GatewayCondtions.newlyFound)
                    return DaldeVex.Language.Strings.Available;
                else if (condition == GatewayCondtions.SecurityMismatch)
                    return DaldeVex.Language.Strings.Gateway_SecurityMismatch;
                else
                    return condition.ToString();
            }
            set
            {
                // An assignment raises AccountStatus so that bound views query the getter again.
                // The text they then see is computed from condition and Status.
                this._accountStatus = value;
                this.OnPropertyChanged("AccountStatus");
            }
        }

        /// <summary>
        /// Starts false on every new or loaded object, because it is not a mapped column. Its
        /// setter raises a notice on each assignment.
        /// </summary>
        private bool _communicating = false;

        public bool communicating
        {
            get
            {
                return _communicating;
            }
            set
            {
                _communicating = value;
                this.OnPropertyChanged("communicating");
            }
        }

        /// <summary>
        /// Starts at 0 and, like communicating, raises a notice on every assignment, whatever the
        /// value.
        /// </summary>
        private int _progressValue;

        public int progressValue
        {
            get
            {
                return _progressValue;
            }
            set
            {
                _progressValue = value;
                this.OnPropertyChanged("progressValue");
            }
        }

        public string firwareVersion
        {
            get
            {
                // Joins the two integers with a dot and no padding. FWMajor 1 with FWMinor 5 gives
                // "1.5", and FWMinor 50 gives "1.50".
                return String.Format("{0}.{1}", FWMajor, FWMinor);
            }
        }
        public string displayText
        {
            get
            {
                // The layout comes from a localized resource. It receives MACAddress, IPAddress
                // and firwareVersion as arguments 0, 1 and 2, which is why the address and
                // firmware hooks all raise displayText.
                return String.Format(Strings.XColonXDashXFormat, MACAddress, IPAddress, firwareVersion);
            }
        }

        /// <summary>
        /// Not mapped to a column, so a gateway loaded from the database starts with the enum's
        /// zero value until a caller sets it.
        /// </summary>
        private GatewayCondtions _condition;

        public GatewayCondtions condition
        {
            get { return _condition; }
            // Raises AccountStatus as well as condition, because the account text is chosen from
            // condition. The IDataErrorInfo indexer also reads condition, and for newlyFound it
            // skips validation.
            set
            {
                _condition = value;
                OnPropertyChanged("condition");
                OnPropertyChanged("AccountStatus");
            }
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; OnPropertyChanged("IsSelected"); }
        }

        private string _statusDisplay;

        public string statusDisplay
        {
            get
            {
                return _statusDisplay;
            }
            set
            {
                // Written by setStatus on each Status change, and callers may also assign it
                // directly.
                _statusDisplay = value;
                OnPropertyChanged("statusDisplay");
            }
        }

        /// <summary>
        /// Visibility's default member is Visible, so the lock table shows until a caller assigns
        /// Collapsed or Hidden.
        /// </summary>
        private Visibility _isViewLockTableEnable;

        public Visibility IsViewLockTableEnable
        {
            get { return _isViewLockTableEnable; }
            set { _isViewLockTableEnable = value; OnPropertyChanged("IsViewLockTableEnable"); }
        }


        /// <summary>
        /// Each flag tests one bit of Status: 1 lockCommError, 2 badFirmware, 4 securityCode, 8
        /// inLockDown, 16 ready, 32 inPassage and 128 ConfigFail. Bit 64 has no flag here and is
        /// read only by AccountStatus. For example, Status 18 makes badFirmware and ready true and
        /// the other five false.
        /// </summary>
        public bool lockCommError { get { return (this.Status & 1) >= 1; } }

        public bool badFirmware { get { return (this.Status & 2) >= 1; } }

        public bool securityCode { get { return (this.Status & 4) >= 1; } }

        public bool inLockDown { get { return (this.Status & 8) >= 1; } }

        public bool ready { get { return (this.Status & 16) >= 1; } }

        public bool inPassage { get { return (this.Status & 32) >= 1; } }

        public bool ConfigFail { get { return (this.Status & 128) >= 1; } }

        /// <summary>
        /// Each of the three display and colour pairs maps one flag to a word and a brush.
        /// lockCommError gives None or CommunicationError, badFirmware and securityCode give Good
        /// or Bad, and every brush is Green when the bit is clear and Red when set.
        /// </summary>
        public string lockCommErrorDisplay
        {
            get
            {
                if (!lockCommError)
                    return DaldeVex.Language.Strings.None;
                else
                    return DaldeVex.Language.Strings.CommunicationError;
            }
        }
        public string badFirmwareDisplay
        {
            get
            {
                if (!badFirmware)
                    return DaldeVex.Language.Strings.Good;
                else
                    return DaldeVex.Language.Strings.Bad;
            }
        }

        public string securityCodeDisplay
        {
            get
            {
                if (!securityCode)
                    return DaldeVex.Language.Strings.Good;
                else
                    return DaldeVex.Language.Strings.Bad;
            }
        }

        public System.Windows.Media.SolidColorBrush lockCommErrorColor
        {
            get
            {
                return (lockCommError) ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Green;
            }
        }

        public System.Windows.Media.SolidColorBrush badFirmwareColor
        {
            get
            {
                return (badFirmware) ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Green;
            }
        }

        public System.Windows.Media.SolidColorBrush securityCodeColor
        {
            get
            {
                return (securityCode) ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Green;
            }
        }

        private System.Windows.Media.SolidColorBrush _statusForeColor;

        public System.Windows.Media.SolidColorBrush statusForeColor
        {
            // A null backing brush reads as Black, so the text has a visible foreground before
            // setStatus chooses one. statusColor below has no such fallback and reads null until
            // it is assigned.
            get { return _statusForeColor == null ? Brushes.Black : _statusForeColor; }
            set { _statusForeColor = value; OnPropertyChanged("statusForeColor"); }
        }

        private System.Windows.Media.SolidColorBrush _statusColor;

        public System.Windows.Media.SolidColorBrush statusColor
        {
            get { return _statusColor; }
            set { _statusColor = value; OnPropertyChanged("statusColor"); }
        }


        /// <summary>
        /// GPA, like the other group setters, ignores false. Unchecking A does nothing, so Group
        /// stays 1; the "value ? 1 : 5" branch never yields 5 because the early return filters
        /// false out.
        /// </summary>
        private bool _GPA = false;

        public bool GPA
        {
            // Computed from Group: true exactly when Group is 1, so the four flags are exclusive
            // views of one integer. Any Group outside 1 to 4 makes all four false.
            get { return Group == 1; }
            set
            {
                if (!value)
                    return;
                _GPA = value;
                // Checking A when Group is 3 makes Group 1. GroupPropertyChanged then raises all
                // four flags, so GPC reads false and GPA true, and the entity is saved.
                Group = value ? 1 : 5;
                GroupPropertyChanged();
            }
        }

        private bool _GPB = false;

        public bool GPB
        {
            get { return Group == 2; }
            set
            {
                // As with GPA, false returns, so a radio group's uncheck cannot overwrite the
                // newly checked button's choice.
                if (!value)
                    return;
                _GPB = value;
                Group = value ? 2 : 1;
                GroupPropertyChanged();
            }
        }

        private bool _GPC = false;

        public bool GPC
        {
            get { return Group == 3; }
            set
            {
                if (!value)
                    return;
                _GPC = value;
                // Setting true writes Group 3 and then saves. If Group is already 3, the Group
                // setter still reports a change and the save still runs.
                Group = value ? 3 : 1;
                GroupPropertyChanged();
            }
        }

        private bool _GPD = false;

        public bool GPD
        {
            get { return Group == 4; }
            set
            {
                if (!value)
                    return;
                _GPD = value;
                // Covers the last of the four values, with the same early return on false, so only
                // a checked button reaches Group and the save.
                Group = value ? 4 : 1;
                GroupPropertyChanged();
            }
        }

        public string GroupName
        {
            get
            {
                // Maps Group 1 to 4 onto the localized group names. Any other value, such as 0 or
                // 5, gives an empty string.
                if (Group == 1)
                    return Strings.GroupA;
                else if (Group == 2)
                    return Strings.GroupB;
                else if (Group == 3)
                    return Strings.GroupC;
                else if (Group == 4)
                    return Strings.GroupD;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Starts as the Group A text whatever Group holds, and changes only when a caller assigns
        /// GroupDesc. Unlike GroupName, it is not derived from Group.
        /// </summary>
        private string _GroupDesc = Strings.GroupA;

        public string GroupDesc
        {
            get
            {
                return _GroupDesc;
            }
            set
            {
                _GroupDesc = value;
                this.OnPropertyChanged("GroupDesc");
            }
        }

        /// <summary>
        /// Handlers of GroupChanged receive only the group name as a string, not the gateway that
        /// raised it.
        /// </summary>
        public delegate void GroupChangeHandler(string GroupName);

        /// <summary>
        /// Event Raised to Main and Epanders Group header
        /// </summary>
        public event GroupChangeHandler GroupChanged;

        public bool LocalEnabled
        {
            // Leaves the blank-address test to ProtocolHelper. LocalEnabled follows IPAddress and
            // RemoteEnabled follows WANAddress, which may be null because that column is nullable.
            get { return ProtocolHelper.NotBlankIP(IPAddress); }
        }

        public bool RemoteEnabled
        {
            get { return ProtocolHelper.NotBlankIP(WANAddress); }
        }

        public bool OnLocal
        {
            // RemoteStatus 2 or 3 counts as local and 4 or 5 as remote. No value satisfies both,
            // and any other value leaves both false.
            get { return RemoteStatus == 2 || RemoteStatus == 3; }
        }

        public bool OnRemote
        {
            get { return RemoteStatus == 4 || RemoteStatus == 5; }
        }

        public bool IsRelocationRequired
        {
            // Both relocation flags are false for every USB gateway. For a network gateway,
            // IsRelocationRequired needs both addresses blank, while NotRelocationRequired needs
            // at least one to be present.
            get { return (!IsUSB && ProtocolHelper.IsBlankIP(IPAddress) && ProtocolHelper.IsBlankIP(WANAddress)); }
        }

        public bool NotRelocationRequired
        {
            get { return (!IsUSB && (ProtocolHelper.NotBlankIP(IPAddress) || ProtocolHelper.NotBlankIP(WANAddress))); }
        }

        public void setStatus()
        {
            // Lockdown is tested first, then passage, then ready. With Status 24 (8+16) the
            // lockdown text and red background win even though ready is set. Each assignment below
            // raises its own notice.
            if (inLockDown)
            {
                statusDisplay = Strings.EmergencyLockDown;
                statusForeColor = System.Windows.Media.Brushes.White;
                statusColor = System.Windows.Media.Brushes.Red;
            }
            else if (inPassage)
            {
                statusDisplay = Strings.EmergencyPassage;
                statusForeColor = System.Windows.Media.Brushes.White;
                statusColor = System.Windows.Media.Brushes.Green;
            }
            else if (ready)
            {
                statusDisplay = Strings.Normal;
                statusForeColor = System.Windows.Media.Brushes.Black;
                statusColor = System.Windows.Media.Brushes.Transparent;
            }
            else
            {
                // This branch sets only the text. statusForeColor and statusColor keep whatever an
                // earlier call left, or Black and null on a fresh object.
                statusDisplay = Strings.Trouble;
            }
        }

        /// <summary>
        /// Every group setter ends here. It notifies all four GPx flags, because each getter reads
        /// the shared Group value and any of them may have flipped. It then saves this entity at
        /// once and fires a GatewayGroup refresh. So each click on a group is written to the
        /// database immediately.
        /// </summary>
        private void GroupPropertyChanged()
        {
            OnPropertyChanged("GPA");
            OnPropertyChanged("GPB");
            OnPropertyChanged("GPC");
            OnPropertyChanged("GPD");
            Database.saveChanges(this);
            // Fired only after saveChanges has returned. If the save throws, no refresh is sent.
            RefreshHelper.refreshDataFire(this, new RefreshDataEventArgs(RefreshTable.GatewayGroup, true, null));
        }

        /// <summary>
        /// Handler function for GroupChanged event
        /// </summary>
        /// <param name="GroupName">Name of Group</param>
        private void HandlerGroupChangedEvent(string GroupName)
        {
            if (GroupChanged != null)
            {
                // The null test skips the call when nobody has subscribed. Otherwise every
                // subscriber is invoked synchronously with the given name, in the order they
                // subscribed.
                GroupChanged(GroupName);
            }
        }

        /// <summary>
        /// Get the error text
        /// </summary>
        string IDataErrorInfo.Error
        {
            // The entity-level error is just the Description result, so reading Error goes through
            // the same indexer path, including its save when the description is valid.
            get { return ((IDataErrorInfo)this)["Description"]; }
        }

        /// <summary>
        /// Validating the Fields.
        /// </summary>
        /// <param name="property">Name of the coulmn of Table</param>
        /// <returns>null or validation report</returns>
        string IDataErrorInfo.this[string property]
        {
            get
            {
                // A newly found gateway skips validation entirely and returns null, so an empty
                // description shows no error and nothing is saved while it stays in that
                // condition.
                if (condition != GatewayCondtions.newlyFound)
                {
                    if (property == "Description")
                    {
                        // String.IsNullOrEmpty rejects null and "" but not whitespace, so a
                        // description made only of spaces passes this check.
                        if (String.IsNullOrEmpty(Description))
                        {
                            return Strings.DescriptionCheck;
                        }

                        else if (Description.Length > 30)
                        {
                            // Length counts UTF-16 characters. Thirty characters pass, while
                            // thirty-one return this message with 30 put into the resource format.
                            return String.Format(Strings.DescriptionLengthCheck, 30);
                        }

                        else
                        {
                            // A description that passes both checks calls saveChanges. Each time
                            // the indexer is asked about Description while the value is valid, the
                            // entity is written to the database.
                            Database.saveChanges(this);
                        }

                    }
                }

                // Every property other than Description, and every newly found gateway, gives
                // null, which IDataErrorInfo consumers treat as no error.
                return null;
            }
        }
    }
}
