/*
 * Represents one logged notification row as an Entity Framework entity keyed by a 64-bit Id. Only
 * Id and LoggedTime are required; the remaining fields are nullable: transmit time, destination,
 * subject, event data, status, message id and a user id. Each setter runs in turn the partial
 * Changing hook, the change-tracker report, SetValidValue and the Changed hook. The related
 * GlobalUser is reached through the RelationshipManager, either as the entity itself or as its
 * EntityReference.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DaldeVex.Model
{
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="Notification")]
    public partial class Notification : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Notification object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="loggedTime">Initial value of the LoggedTime property.</param>
        public static Notification CreateNotification(global::System.Int64 id, global::System.DateTime loggedTime)
        {
            // Only Id and LoggedTime are set here. The other seven properties keep their default
            // of null until assigned, which their nullable mappings allow.
            Notification notification = new Notification();
            notification.Id = id;
            notification.LoggedTime = loggedTime;
            return notification;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// This is the entity key. Its setter compares the new value with the old one first, so
        /// writing the current Id runs neither hook nor any change report. The change tracker does
        /// not accept a changed key on an entity it already tracks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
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
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();

        /// <summary>
        /// A non-nullable DateTime. A Notification built with the default constructor holds
        /// DateTime.MinValue here until it is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LoggedTime
        {
            get
            {
                return _LoggedTime;
            }
            set
            {
                // Unlike the Id setter, this one has no equality check, so assigning the same time
                // still runs both hooks and both change reports.
                OnLoggedTimeChanging(value);
                ReportPropertyChanging("LoggedTime");
                _LoggedTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LoggedTime");
                ReportPropertyChanged("LoggedTime");
                OnLoggedTimeChanged();
            }
        }
        private global::System.DateTime _LoggedTime;
        partial void OnLoggedTimeChanging(global::System.DateTime value);
        partial void OnLoggedTimeChanged();

        /// <summary>
        /// Nullable, so null is a stored value distinct from any time. Even a null write goes
        /// through both change reports.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> TransmitTime
        {
            get
            {
                return _TransmitTime;
            }
            set
            {
                OnTransmitTimeChanging(value);
                ReportPropertyChanging("TransmitTime");
                _TransmitTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TransmitTime");
                ReportPropertyChanged("TransmitTime");
                OnTransmitTimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _TransmitTime;
        partial void OnTransmitTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnTransmitTimeChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Destination
        {
            get
            {
                return _Destination;
            }
            set
            {
                // Passing true to SetValidValue allows null. Subject, EventData and MessageId use
                // the same setting, so every string column in this class accepts null.
                OnDestinationChanging(value);
                ReportPropertyChanging("Destination");
                _Destination = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Destination");
                ReportPropertyChanged("Destination");
                OnDestinationChanged();
            }
        }
        private global::System.String _Destination;
        partial void OnDestinationChanging(global::System.String value);
        partial void OnDestinationChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                OnSubjectChanging(value);
                ReportPropertyChanging("Subject");
                _Subject = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Subject");
                ReportPropertyChanged("Subject");
                OnSubjectChanged();
            }
        }
        private global::System.String _Subject;
        partial void OnSubjectChanging(global::System.String value);
        partial void OnSubjectChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EventData
        {
            get
            {
                return _EventData;
            }
            set
            {
                OnEventDataChanging(value);
                ReportPropertyChanging("EventData");
                _EventData = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "EventData");
                ReportPropertyChanged("EventData");
                OnEventDataChanged();
            }
        }
        private global::System.String _EventData;
        partial void OnEventDataChanging(global::System.String value);
        partial void OnEventDataChanged();

        /// <summary>
        /// A nullable integer. This class gives its values no names, and it treats null and 0 as
        /// different values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Status;
        partial void OnStatusChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnStatusChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MessageId
        {
            get
            {
                return _MessageId;
            }
            set
            {
                OnMessageIdChanging(value);
                ReportPropertyChanging("MessageId");
                _MessageId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "MessageId");
                ReportPropertyChanged("MessageId");
                OnMessageIdChanged();
            }
        }
        private global::System.String _MessageId;
        partial void OnMessageIdChanging(global::System.String value);
        partial void OnMessageIdChanged();

        /// <summary>
        /// The user id stored on the row. The GlobalUser navigation below goes through
        /// FK_Notification_GlobalUser, and nothing in this class copies values between the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> GlobalUserId
        {
            get
            {
                return _GlobalUserId;
            }
            set
            {
                OnGlobalUserIdChanging(value);
                ReportPropertyChanging("GlobalUserId");
                _GlobalUserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GlobalUserId");
                ReportPropertyChanged("GlobalUserId");
                OnGlobalUserIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _GlobalUserId;
        partial void OnGlobalUserIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnGlobalUserIdChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Notification_GlobalUser", "GlobalUser")]
        public GlobalUser GlobalUser
        {
            get
            {
                // Returns the Value of the reference, which is null when no GlobalUser is related.
                // Assigning through the setter changes the relationship, and assigning null clears
                // it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GlobalUser>("DaldeVexModel.FK_Notification_GlobalUser", "GlobalUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GlobalUser>("DaldeVexModel.FK_Notification_GlobalUser", "GlobalUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<GlobalUser> GlobalUserReference
        {
            get
            {
                // Hands out the EntityReference itself, for example to load or inspect it.
                // Browsable(false) hides it from property browsers.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GlobalUser>("DaldeVexModel.FK_Notification_GlobalUser", "GlobalUser");
            }
            set
            {
                // An assignment of null is ignored and the current reference stays. A non-null
                // reference is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GlobalUser>("DaldeVexModel.FK_Notification_GlobalUser", "GlobalUser", value);
                }
            }
        }

        #endregion

    }
}
