/*
 * DTMDetail is an Entity Framework entity for one row identified by the pair DTMID and
 * LockProfileID. It carries an integer Command and an Enabled flag, and is linked by relationship
 * to a DTM and a LockProfile. Each scalar setter runs in a fixed order: the Changing partial hook,
 * a report to the framework's tracker, the store, a second report, then the Changed hook.
 * ReportPropertyChanged calls the OnPropertyChanged override, so with autoSave true every reported
 * scalar change passes the entity to Helpers.Database.saveChanges at once. The navigation
 * properties keep no fields of their own and read and write through the entity's
 * RelationshipManager.
 */
using System;
using System.ComponentModel;
using EntityData = System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace DaldeVex.Model
{
    [EntityData.EdmEntityType(NamespaceName="DaldeVexModel", Name="DTMDetail")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class DTMDetail : EntityData.EntityObject
    {
        /// <summary>
        /// Builds a detached instance with all four non-nullable members set; autoSave is still
        /// false at this point, so the four assignments raise notifications but trigger no save.
        /// </summary>
        public static DTMDetail CreateDTMDetail(Int32 dTMID, Int32 lockProfileID, Int32 command, Boolean enabled)
        {
            DTMDetail dTMDetail = new DTMDetail();
            dTMDetail.DTMID = dTMID;
            dTMDetail.LockProfileID = lockProfileID;
            dTMDetail.Command = command;
            dTMDetail.Enabled = enabled;
            return dTMDetail;
        }

        #region Primitive Properties

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public Int32 DTMID
        {
            get
            {
                return _DTMID;
            }
            set
            {
                // Assigning the value already held does nothing: no hooks run, no notification is
                // raised and, with autoSave on, no save happens.
                if (_DTMID != value)
                {
                    // The Changing hook sees the new value before the field changes; if no partial
                    // implementation exists, the C# compiler removes the call.
                    OnDTMIDChanging(value);
                    ReportPropertyChanging("DTMID");
                    // For a non-nullable Int32, SetValidValue hands the value back unchanged.
                    _DTMID = EntityData.StructuralObject.SetValidValue(value, "DTMID");
                    ReportPropertyChanged("DTMID");
                    OnDTMIDChanged();
                }
            }
        }
        /// <summary>
        /// The setter, not this field, is what notifies the tracker, so a direct write to the field
        /// bypasses change tracking and autoSave.
        /// </summary>
        private Int32 _DTMID;
        partial void OnDTMIDChanging(int value);
        partial void OnDTMIDChanged();

        /// <summary>
        /// Second half of the composite key; only the pair must be unique, so the same DTMID can
        /// appear under several lock profiles.
        /// </summary>
        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public Int32 LockProfileID
        {
            get
            {
                return _LockProfileID;
            }
            set
            {
                if (_LockProfileID != value)
                {
                    OnLockProfileIDChanging(value);
                    ReportPropertyChanging("LockProfileID");
                    _LockProfileID = EntityData.StructuralObject.SetValidValue(value, "LockProfileID");
                    ReportPropertyChanged("LockProfileID");
                    OnLockProfileIDChanged();
                }
            }
        }
        private Int32 _LockProfileID;
        partial void OnLockProfileIDChanging(int value);
        partial void OnLockProfileIDChanged();

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public Int32 Command
        {
            get
            {
                return _Command;
            }
            set
            {
                // Unlike the key setters, Command has no equality check, so assigning the current
                // value still reports a change and, when autoSave is true, still calls
                // saveChanges.
                OnCommandChanging(value);
                ReportPropertyChanging("Command");
                _Command = EntityData.StructuralObject.SetValidValue(value, "Command");
                ReportPropertyChanged("Command");
                OnCommandChanged();
            }
        }
        private Int32 _Command;
        partial void OnCommandChanging(int value);
        partial void OnCommandChanged();

        [EntityData.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public Boolean Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                // Same as Command: there is no equality guard, so every assignment notifies and
                // may save.
                OnEnabledChanging(value);
                ReportPropertyChanging("Enabled");
                _Enabled = EntityData.StructuralObject.SetValidValue(value, "Enabled");
                ReportPropertyChanged("Enabled");
                OnEnabledChanged();
            }
        }
        private Boolean _Enabled;
        partial void OnEnabledChanging(bool value);
        partial void OnEnabledChanged();
    
        #endregion
    
    
        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EntityData.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_DTMDetail_DTM", "DTM")]
        public DTM DTM
        {
            get
            {
                // Value can be null when the related DTM has not been loaded, even though DTMID
                // always holds a number.
                return ((EntityData.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DTM>("DaldeVexModel.FK_DTMDetail_DTM", "DTM").Value;
            }
            set
            {
                ((EntityData.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DTM>("DaldeVexModel.FK_DTMDetail_DTM", "DTM").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityData.EntityReference<DTM> DTMReference
        {
            get
            {
                return ((EntityData.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DTM>("DaldeVexModel.FK_DTMDetail_DTM", "DTM");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place; only a
                // non-null reference reaches InitializeRelatedReference.
                if ((value != null))
                {
                    ((EntityData.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DTM>("DaldeVexModel.FK_DTMDetail_DTM", "DTM", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EntityData.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_DTMDetail_LockProfile", "LockProfile")]
        public LockProfile LockProfile
        {
            get
            {
                // Can be null when the LockProfile has not been loaded, even though LockProfileID
                // is set.
                return ((EntityData.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_DTMDetail_LockProfile", "LockProfile").Value;
            }
            set
            {
                ((EntityData.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_DTMDetail_LockProfile", "LockProfile").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityData.EntityReference<LockProfile> LockProfileReference
        {
            get
            {
                return ((EntityData.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_DTMDetail_LockProfile", "LockProfile");
            }
            set
            {
                // Same null rule as DTMReference: null is ignored.
                if ((value != null))
                {
                    ((EntityData.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LockProfile>("DaldeVexModel.FK_DTMDetail_LockProfile", "LockProfile", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Defaults to false and has no DataMember attribute, so DataContract serialization does
        /// not carry it and a deserialized copy starts with autoSave off.
        /// </summary>
        public bool autoSave { get; set; }

        protected override void OnPropertyChanged(string property)
        {
            // The base call comes first so PropertyChanged listeners hear of the change before the
            // save runs; dropping it would silence change notifications for this entity.
            base.OnPropertyChanged(property);

            if (autoSave == true)
            {
                // The save runs once per reported change, so setting three properties with
                // autoSave on calls saveChanges three times, each time with this entity.
                Helpers.Database.saveChanges(this);
            }
        }

        /// <summary>
        /// Not mapped by the entity model and not a DataMember, so it is neither stored as a column
        /// nor sent with the entity.
        /// </summary>
        public Helpers.ValidationInformation information { get; set; }
    }
}
