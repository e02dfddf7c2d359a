/*
 * Defines the LockUser entity for an Entity Framework object context: a row keyed by the pair
 * LockProfileID and LockUserID. It holds an Enabled flag, four Group and four Level flags, an
 * integer StatusByte and an optional GlobalUserID, and navigates to a GlobalUser and a
 * LockProfile. Every scalar setter reports the change to the change tracker around the write to
 * its backing field, which also raises PropertyChanged for bound views. StatusByte carries two bit
 * flags, exposed as primarySide and secondarySide, and a one-letter summary, statusByteDisplay.
 * Any write to StatusByte, directly or through those flags, re-raises change notifications for all
 * three derived properties.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace DaldeVex.Model
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="LockUser")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LockUser : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new LockUser object.
        /// </summary>
        /// <param name="lockProfileID">Initial value of the LockProfileID property.</param>
        /// <param name="lockUserID">Initial value of the LockUserID property.</param>
        /// <param name="enabled">Initial value of the Enabled property.</param>
        /// <param name="group1">Initial value of the Group1 property.</param>
        /// <param name="group2">Initial value of the Group2 property.</param>
        /// <param name="group3">Initial value of the Group3 property.</param>
        /// <param name="group4">Initial value of the Group4 property.</param>
        /// <param name="level1">Initial value of the Level1 property.</param>
        /// <param name="level2">Initial value of the Level2 property.</param>
        /// <param name="level3">Initial value of the Level3 property.</param>
        /// <param name="level4">Initial value of the Level4 property.</param>
        /// <param name="statusByte">Initial value of the StatusByte property.</param>
        public static LockUser CreateLockUser(int lockProfileID, int lockUserID, bool enabled, bool group1, bool group2, bool group3, bool group4, bool level1, bool level2, bool level3, bool level4, int statusByte)
        {
            // The factory fills only the non-nullable columns, so GlobalUserID starts as null.
            // Each assignment goes through the public setter, so the change-reporting calls and
            // hooks run here as they would for any later edit.
            LockUser lockUser = new LockUser();
            lockUser.LockProfileID = lockProfileID;
            lockUser.LockUserID = lockUserID;
            lockUser.Enabled = enabled;
            lockUser.Group1 = group1;
            lockUser.Group2 = group2;
            lockUser.Group3 = group3;
            lockUser.Group4 = group4;
            lockUser.Level1 = level1;
            lockUser.Level2 = level2;
            lockUser.Level3 = level3;
            lockUser.Level4 = level4;
            // Assigning StatusByte last also runs OnStatusByteChanged, so a new object raises
            // notifications for primarySide, secondarySide and statusByteDisplay before it is
            // returned.
            lockUser.StatusByte = statusByte;
            return lockUser;
        }
        #endregion
        #region Primitive Properties
        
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
                // Only the two key setters skip the work when the value is unchanged. Re-assigning
                // the same key therefore raises no notifications, and the change tracker is never
                // told about it.
                if (_LockProfileID != value)
                {
                    LockProfileIDChanging(value);
                    // ReportPropertyChanging must come before the field is written so the change
                    // tracker can note the old value. ReportPropertyChanged after the write marks
                    // the property modified and raises PropertyChanged.
                    ReportPropertyChanging("LockProfileID");
                    // For a non-nullable int, SetValidValue hands the value back unchanged; the
                    // call keeps every setter on the same pattern.
                    _LockProfileID = StructuralObject.SetValidValue(value, "LockProfileID");
                    ReportPropertyChanged("LockProfileID");
                    LockProfileIDChanged();
                }
            }
        }
        private int _LockProfileID;
        /// <summary>
        /// These partial declarations are hooks that another part of this partial class may
        /// implement; if none does, calling them does nothing.
        /// </summary>
        partial void LockProfileIDChanging(int value);
        partial void LockProfileIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LockUserID
        {
            get
            {
                return _LockUserID;
            }
            set
            {
                if (_LockUserID != value)
                {
                    LockUserIDChanging(value);
                    ReportPropertyChanging("LockUserID");
                    _LockUserID = StructuralObject.SetValidValue(value, "LockUserID");
                    ReportPropertyChanged("LockUserID");
                    LockUserIDChanged();
                }
            }
        }
        private int _LockUserID;
        partial void LockUserIDChanging(int value);
        partial void LockUserIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> GlobalUserID
        {
            get
            {
                return _GlobalUserID;
            }
            set
            {
                // Unlike the key setters, this one has no equality check. Null is a valid value
                // here, matching IsNullable=true on the attribute, and means no GlobalUserID is
                // stored.
                GlobalUserIDChanging(value);
                ReportPropertyChanging("GlobalUserID");
                _GlobalUserID = StructuralObject.SetValidValue(value, "GlobalUserID");
                ReportPropertyChanged("GlobalUserID");
                GlobalUserIDChanged();
            }
        }
        private Nullable<int> _GlobalUserID;
        partial void GlobalUserIDChanging(Nullable<int> value);
        partial void GlobalUserIDChanged();
        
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
                // Non-key setters report a change on every assignment, even when the new value
                // equals the old one, so listeners see a notification for each write.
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
        public bool Group1
        {
            get
            {
                return _Group1;
            }
            set
            {
                // Group1 through Group4 and Level1 through Level4 follow the same unconditional
                // pattern as Enabled, each with its own pair of hooks.
                OnGroup1Changing(value);
                ReportPropertyChanging("Group1");
                _Group1 = StructuralObject.SetValidValue(value, "Group1");
                ReportPropertyChanged("Group1");
                OnGroup1Changed();
            }
        }
        private bool _Group1;
        partial void OnGroup1Changing(bool value);
        partial void OnGroup1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Group2
        {
            get
            {
                return _Group2;
            }
            set
            {
                OnGroup2Changing(value);
                ReportPropertyChanging("Group2");
                _Group2 = StructuralObject.SetValidValue(value, "Group2");
                ReportPropertyChanged("Group2");
                OnGroup2Changed();
            }
        }
        private bool _Group2;
        partial void OnGroup2Changing(bool value);
        partial void OnGroup2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Group3
        {
            get
            {
                return _Group3;
            }
            set
            {
                OnGroup3Changing(value);
                ReportPropertyChanging("Group3");
                _Group3 = StructuralObject.SetValidValue(value, "Group3");
                ReportPropertyChanged("Group3");
                OnGroup3Changed();
            }
        }
        private bool _Group3;
        partial void OnGroup3Changing(bool value);
        partial void OnGroup3Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Group4
        {
            get
            {
                return _Group4;
            }
            set
            {
                OnGroup4Changing(value);
                ReportPropertyChanging("Group4");
                _Group4 = StructuralObject.SetValidValue(value, "Group4");
                ReportPropertyChanged("Group4");
                OnGroup4Changed();
            }
        }
        private bool _Group4;
        partial void OnGroup4Changing(bool value);
        partial void OnGroup4Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Level1
        {
            get
            {
                return _Level1;
            }
            set
            {
                OnLevel1Changing(value);
                ReportPropertyChanging("Level1");
                _Level1 = StructuralObject.SetValidValue(value, "Level1");
                ReportPropertyChanged("Level1");
                OnLevel1Changed();
            }
        }
        private bool _Level1;
        partial void OnLevel1Changing(bool value);
        partial void OnLevel1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Level2
        {
            get
            {
                return _Level2;
            }
            set
            {
                OnLevel2Changing(value);
                ReportPropertyChanging("Level2");
                _Level2 = StructuralObject.SetValidValue(value, "Level2");
                ReportPropertyChanged("Level2");
                OnLevel2Changed();
            }
        }
        private bool _Level2;
        partial void OnLevel2Changing(bool value);
        partial void OnLevel2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Level3
        {
            get
            {
                return _Level3;
            }
            set
            {
                OnLevel3Changing(value);
                ReportPropertyChanging("Level3");
                _Level3 = StructuralObject.SetValidValue(value, "Level3");
                ReportPropertyChanged("Level3");
                OnLevel3Changed();
            }
        }
        private bool _Level3;
        partial void OnLevel3Changing(bool value);
        partial void OnLevel3Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Level4
        {
            get
            {
                return _Level4;
            }
            set
            {
                OnLevel4Changing(value);
                ReportPropertyChanging("Level4");
                _Level4 = StructuralObject.SetValidValue(value, "Level4");
                ReportPropertyChanged("Level4");
                OnLevel4Changed();
            }
        }
        private bool _Level4;
        partial void OnLevel4Changing(bool value);
        partial void OnLevel4Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int StatusByte
        {
            get
            {
                return _StatusByte;
            }
            set
            {
                OnStatusByteChanging(value);
                ReportPropertyChanging("StatusByte");
                // Composite updates made by primarySide and secondarySide arrive here through
                // compound assignment, so they get the same change tracking as a direct write.
                _StatusByte = StructuralObject.SetValidValue(value, "StatusByte");
                ReportPropertyChanged("StatusByte");
                OnStatusByteChanged();
            }
        }
        private int _StatusByte;
        partial void OnStatusByteChanging(int value);
        /// <summary>
        /// Declared as an ordinary private method rather than a partial hook, so it always runs
        /// after each StatusByte write and keeps the derived flag properties in step with the
        /// stored integer.
        /// </summary>
        private void OnStatusByteChanged()
        {
            setStatusFlags();
        }
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_LockUser_GlobalUser", "GlobalUser")]
        public GlobalUser GlobalUser
        {
            get
            {
                // Reads the related GlobalUser through the relationship manager, using the
                // FK_LockUser_GlobalUser association and the GlobalUser role. Value is null while
                // no related entity is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GlobalUser>("DaldeVexModel.FK_LockUser_GlobalUser", "GlobalUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GlobalUser>("DaldeVexModel.FK_LockUser_GlobalUser", "GlobalUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<GlobalUser> GlobalUserReference
        {
            get
            {
                // The returned EntityReference is the handle for working with the relationship
                // itself, as distinct from the GlobalUser property, which yields only the related
                // object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GlobalUser>("DaldeVexModel.FK_LockUser_GlobalUser", "GlobalUser");
            }
            set
            {
                // A null assignment is ignored rather than clearing the reference, so the existing
                // relationship stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GlobalUser>("DaldeVexModel.FK_LockUser_GlobalUser", "GlobalUser", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_LockUser_LockProfile", "LockProfile")]
        public LockProfile LockProfile
        {
            get
            {
                // Same relationship-manager lookup as GlobalUser, here over the
                // FK_LockUser_LockProfile association and the LockProfile role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_LockUser_LockProfile", "LockProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_LockUser_LockProfile", "LockProfile").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_LockUser_LockProfile", "LockProfile");
            }
            set
            {
                // As with GlobalUserReference, a null assignment leaves the current reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LockProfile>("DaldeVexModel.FK_LockUser_LockProfile", "LockProfile", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// primarySide is true if bit 1 of the status byte is set.
        /// setting true sets that bit, false clears it.
        /// </summary>
        public bool primarySide
        {
            // Math.Pow(2, 1) is 2, so this tests bit 1 of StatusByte. For example, StatusByte 6
            // (binary 110) gives 2 & 6 = 2, which is nonzero, so the result is true.
            get { return (((int)Math.Pow(2, 1) & this.StatusByte) != 0); }
            set
            {
                // Setting true ORs in 2. Setting false ANDs with 255 - 2 = 253, which clears bit 1
                // and also any bits above the low eight. For example, 6 & 253 = 4, and 258 & 253 =
                // 0.
                if (value)
                    this.StatusByte |= (int)Math.Pow(2, 1);
                else
                    this.StatusByte &= 255 - (int)Math.Pow(2, 1);

                // The compound assignment above already ran the StatusByte setter, whose
                // OnStatusByteChanged raised primarySide once; this line raises it a second time
                // after the write completes.
                this.OnPropertyChanged("primarySide");
            }
        }

        /// <summary>
        /// enables or disables user to function on secondary reader
        /// </summary>
        public bool secondarySide
        {
            // Same scheme on bit 2: Math.Pow(2, 2) is 4. Setting true ORs in 4, and setting false
            // ANDs with 251. For example, StatusByte 6 with secondarySide set to false becomes 2.
            get { return (((int)Math.Pow(2, 2) & this.StatusByte) != 0); }
            set
            {
                if (value)
                    this.StatusByte |= (int)Math.Pow(2, 2);
                else
                    this.StatusByte &= 255 - (int)Math.Pow(2, 2);

                // As with primarySide, this raises a second notification after the one raised
                // through the StatusByte setter.
                this.OnPropertyChanged("secondarySide");
            }
        }

        /// <summary>
        /// Raises notifications for all three properties computed from StatusByte, because a single
        /// write can change any of them.
        /// </summary>
        private void setStatusFlags()
        {
            this.OnPropertyChanged("primarySide");
            this.OnPropertyChanged("secondarySide");
            this.OnPropertyChanged("statusByteDisplay");
        }

        /// <summary>
        /// Read-only, with no backing field; it is recomputed from StatusByte on each get and
        /// refreshed in views through setStatusFlags.
        /// </summary>
        public string statusByteDisplay
        {
            get {

                // Bit 0 is ignored and bits 1 and 2 choose the letter: neither set gives N, only
                // bit 1 gives P, only bit 2 gives S, and both give B. For example, StatusByte 5
                // (binary 101) has only bit 2 set, so the result is S.
                switch (this.StatusByte)
                {
                    case 0:
                    case 1:
                        return "N";
                    case 2:
                    case 3:
                        return "P";
                    case 4:
                    case 5:
                        return "S";
                    case 6:
                    case 7:
                        return "B";
                    // Any value outside 0 to 7, including negatives and values with higher bits
                    // set, yields an empty string even when bits 1 or 2 are set. For example, 10
                    // gives an empty string although primarySide reads true.
                    default:
                        return string.Empty;
                }
            }
        }
    }
}
