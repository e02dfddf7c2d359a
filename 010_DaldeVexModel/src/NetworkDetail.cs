/*
 * Defines the NetworkDetail entity for an Entity Framework object context. It links one Network
 * configuration (ConfigID) to one LockProfile (LockProfileID), the two together forming its key,
 * and stores an integer Command, an Enabled flag and an integer Status. Status is shown through
 * statusDisplay, which maps it onto the WirelessStatus enumeration and a localized text. As in
 * Network, scalar setters report each change, and that report reaches the OnPropertyChanged
 * override. When autoSave is true, that override saves the entity and fires a Network-table
 * refresh. messageText is an extra, unmapped string that also passes through that override when
 * set.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DaldeVex.Language;

namespace DaldeVex.Model
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="NetworkDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class NetworkDetail : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new NetworkDetail object.
        /// </summary>
        /// <param name="configID">Initial value of the ConfigID property.</param>
        /// <param name="lockProfileID">Initial value of the LockProfileID property.</param>
        /// <param name="command">Initial value of the Command property.</param>
        /// <param name="enabled">Initial value of the Enabled property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        public static NetworkDetail CreateNetworkDetail(int configID, int lockProfileID, int command, bool enabled, int status)
        {
            // Each assignment uses the public setter; autoSave is false at this point, so no save
            // runs while the object is built.
            NetworkDetail networkDetail = new NetworkDetail();
            networkDetail.ConfigID = configID;
            networkDetail.LockProfileID = lockProfileID;
            networkDetail.Command = command;
            networkDetail.Enabled = enabled;
            networkDetail.Status = status;
            return networkDetail;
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
                // Both key setters compare first, so re-assigning the same ConfigID or
                // LockProfileID is a no-op with no notification.
                if (_ConfigID != value)
                {
                    ConfigIDChanging(value);
                    // Must precede the field write so the change tracker records the old key
                    // value.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LockProfileID
        {
            get
            {
                return _LockProfileID;
            }
            set
            {
                // LockProfileID is the second half of the composite key, so a row is identified
                // only by the pair, not by either value alone.
                if (_LockProfileID != value)
                {
                    LockProfileIDChanging(value);
                    ReportPropertyChanging("LockProfileID");
                    _LockProfileID = StructuralObject.SetValidValue(value, "LockProfileID");
                    ReportPropertyChanged("LockProfileID");
                    LockProfileIDChanged();
                }
            }
        }
        private int _LockProfileID;
        partial void LockProfileIDChanging(int value);
        partial void LockProfileIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Command
        {
            get
            {
                return _Command;
            }
            set
            {
                // Command is stored as a plain integer, with no range check in this setter.
                OnCommandChanging(value);
                ReportPropertyChanging("Command");
                _Command = StructuralObject.SetValidValue(value, "Command");
                ReportPropertyChanged("Command");
                OnCommandChanged();
            }
        }
        private int _Command;
        partial void OnCommandChanging(int value);
        partial void OnCommandChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                OnEnabledChanging(value);
                ReportPropertyChanging("Enabled");
                _Enabled = StructuralObject.SetValidValue(value, "Enabled");
                ReportPropertyChanged("Enabled");
                OnEnabledChanged();
            }
        }
        private bool _Enabled;
        partial void OnEnabledChanging(bool value);
        partial void OnEnabledChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // There is no equality check, so setting the same Status still reports a change
                // and runs OnStatusChanged.
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private int _Status;
        partial void OnStatusChanging(int value);
        /// <summary>
        /// An ordinary private method, so it always runs after a Status write. It makes bound views
        /// re-read statusDisplay. With autoSave true, this second notification also causes a second
        /// save and refresh after the one raised for Status itself.
        /// </summary>
        private void OnStatusChanged()
        {
            this.OnPropertyChanged("statusDisplay");
        }
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Network_NetworkDetail", "Network")]
        public Network Network
        {
            get
            {
                // Reads the parent Network through FK_Network_NetworkDetail, the same association
                // whose other end is Network.NetworkDetails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Network>("DaldeVexModel.FK_Network_NetworkDetail", "Network").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Network>("DaldeVexModel.FK_Network_NetworkDetail", "Network").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Network> NetworkReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Network>("DaldeVexModel.FK_Network_NetworkDetail", "Network");
            }
            set
            {
                // A null assignment is ignored, so the existing Network reference remains.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Network>("DaldeVexModel.FK_Network_NetworkDetail", "Network", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_NetworkDetail_LockProfile", "LockProfile")]
        public LockProfile LockProfile
        {
            get
            {
                // Reads the LockProfile on the other end of FK_NetworkDetail_LockProfile; Value is
                // null while no related profile is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_NetworkDetail_LockProfile", "LockProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_NetworkDetail_LockProfile", "LockProfile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LockProfile> LockProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_NetworkDetail_LockProfile", "LockProfile");
            }
            set
            {
                // Null is ignored here too, leaving the current LockProfile reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LockProfile>("DaldeVexModel.FK_NetworkDetail_LockProfile", "LockProfile", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether the object should save automatically when changed.
        /// </summary>
        public bool autoSave { get; set; }

        /// <summary>
        /// Every scalar setter's ReportPropertyChanged, and the explicit calls for statusDisplay
        /// and messageText, arrive here. The base call raises PropertyChanged before any save.
        /// </summary>
        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);

            if (autoSave)
            {
                DaldeVex.Model.Helpers.Database.saveChanges(this);
                // The refresh is raised for RefreshTable.Network, the same table value that
                // Network uses, and this detail row is passed as the payload.
                DaldeVex.Model.Helpers.RefreshHelper.refreshDataFire(this, new Model.Helpers.RefreshDataEventArgs(Model.Helpers.RefreshTable.Network, false, this));
            }
        }

        public string statusDisplay
        {
            get
            {
                // The integer is cast straight to WirelessStatus; any value that matches no listed
                // member falls through to the default branch.
                switch((WirelessStatus)this.Status)
                {
                    case WirelessStatus.linked:
                        return Strings.Linked;
                    case WirelessStatus.notLinked:
                        return Strings.NotLinked;
                    case WirelessStatus.gatewayReachable:
                        return Strings.GatewayReachable;
                    case WirelessStatus.gatewayNotReachable:
                        return Strings.GatewayNotReachable;
                    case WirelessStatus.communicationCompleted:
                        return Strings.CommunicationCompleted;
                    case WirelessStatus.communicationCompletedWithError:
                        // The completed-with-error and failed members map to distinct resource
                        // strings, so their texts stay separate.
                        return Strings.CommunicationError;
                    case WirelessStatus.communicationFailed:
                        return Strings.GatewayWasUnableToCommunicate;
                    case WirelessStatus.waitingForCommunication:
                        return Strings.WaitingForCommunication;
                    case WirelessStatus.executionCanceled:
                        return Strings.CommunicationCanceled;
                    // Unknown covers every integer outside the listed WirelessStatus members,
                    // including negative values.
                    default:
                        return Strings.Unknown;
                }
            }
        }

        /// <summary>
        /// A plain field with no EDM attributes, so it is not part of the stored entity and is not
        /// reported to the change tracker.
        /// </summary>
        string _messageText;
        public string messageText
        {
            get { return _messageText; }
            // Setting it raises OnPropertyChanged directly, with no equality check. With autoSave
            // true, even this unmapped value therefore triggers a save and a Network refresh.
            set { _messageText = value; OnPropertyChanged("messageText");}
        }
    }
}
