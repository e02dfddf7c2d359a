#pragma warning disable 1591

namespace DaldeVex.Model
{


    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    /// <KeyPropertyNames>LockProfileID</KeyPropertyNames>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="Feature")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Feature : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Feature object.
        /// </summary>
        /// <param name="lockProfileID">Initial value of the LockProfileID property.</param>
        /// <param name="feature1">Initial value of the Feature1 property.</param>
        /// <param name="feature2">Initial value of the Feature2 property.</param>
        /// <param name="feature3">Initial value of the Feature3 property.</param>
        /// <param name="feature4">Initial value of the Feature4 property.</param>
        /// <param name="feature5">Initial value of the Feature5 property.</param>
        /// <param name="feature6">Initial value of the Feature6 property.</param>
        /// <param name="feature7">Initial value of the Feature7 property.</param>
        /// <param name="feature8">Initial value of the Feature8 property.</param>
        /// <param name="feature9">Initial value of the Feature9 property.</param>
        /// <param name="feature10">Initial value of the Feature10 property.</param>
        /// <param name="feature11">Initial value of the Feature11 property.</param>
        /// <param name="feature12">Initial value of the Feature12 property.</param>
        /// <param name="feature13">Initial value of the Feature13 property.</param>
        /// <param name="feature14">Initial value of the Feature14 property.</param>
        /// <param name="feature15">Initial value of the Feature15 property.</param>
        /// <param name="feature16">Initial value of the Feature16 property.</param>
        /// <param name="feature17">Initial value of the Feature17 property.</param>
        /// <param name="passageOn">Initial value of the PassageOn property.</param>
        /// <param name="sounderOff">Initial value of the SounderOff property.</param>
        /// <param name="entryDelay">Initial value of the EntryDelay property.</param>
        /// <param name="passageToggle">Initial value of the PassageToggle property.</param>
        /// <param name="statusRelay">Initial value of the StatusRelay property.</param>
        /// <param name="disableUnit">Initial value of the DisableUnit property.</param>
        /// <param name="commMode">Initial value of the CommMode property.</param>
        /// <param name="forceUnlock">Initial value of the ForceUnlock property.</param>
        /// <param name="forceLock">Initial value of the ForceLock property.</param>
        /// <param name="doorbell">Initial value of the Doorbell property.</param>
        /// <param name="entrySound">Initial value of the EntrySound property.</param>
        /// <param name="ajarSound">Initial value of the AjarSound property.</param>
        /// <param name="doorNo">Initial value of the DoorNo property.</param>
        /// <param name="group2Passage">Initial value of the Group2Passage property.</param>
        /// <param name="group23Passage">Initial value of the Group23Passage property.</param>
        /// <param name="dayLight">Initial value of the DayLight property.</param>
        /// <param name="lockBit">Initial value of the LockBit property.</param>
        /// <param name="groupMaster1">Initial value of the GroupMaster1 property.</param>
        /// <param name="groupMaster2">Initial value of the GroupMaster2 property.</param>
        /// <param name="groupMaster3">Initial value of the GroupMaster3 property.</param>
        /// <param name="groupMaster4">Initial value of the GroupMaster4 property.</param>
        /// <param name="sendDoor">Initial value of the SendDoor property.</param>
        /// <param name="maxLogLength">Initial value of the MaxLogLength property.</param>
        /// <param name="entryPassage">Initial value of the EntryPassage property.</param>
        /// <param name="exitPassage">Initial value of the ExitPassage property.</param>
        /// <param name="privacyEnable">Initial value of the PrivacyEnable property.</param>
        /// <param name="privacyDuration">Initial value of the PrivacyDuration property.</param>
        /// <param name="group3Once">Initial value of the Group3Once property.</param>
        /// <param name="doorAjar">Initial value of the DoorAjar property.</param>
        /// <param name="doorAjarDur">Initial value of the DoorAjarDur property.</param>
        /// <param name="relayOnAjar">Initial value of the RelayOnAjar property.</param>
        /// <param name="relayOnForcedDoor">Initial value of the RelayOnForcedDoor property.</param>
        /// <param name="adjustDST">Initial value of the AdjustDST property.</param>
        /// <param name="lockDown">Initial value of the LockDown property.</param>
        /// <param name="disableUsers">Initial value of the DisableUsers property.</param>
        /// <param name="twoDoorMode">Initial value of the TwoDoorMode property.</param>
        /// <param name="forcedDoorDetection">Initial value of the ForcedDoorDetection property.</param>
        /// <param name="soundOnEmergency">Initial value of the SoundOnEmergency property.</param>
        /// <param name="lockDownLEDFlag">Initial value of the LockDownLEDFlag property.</param>
        /// <param name="emgFlagByte">Initial value of the EmgFlagByte property.</param>
        /// <param name="deadboltSupport">Initial value of the DeadboltSupport property.</param>
        /// <param name="relayByte1">Initial value of the RelayByte1 property.</param>
        /// <param name="relayByte2">Initial value of the RelayByte2 property.</param>
        /// <param name="controlPanelByte">Initial value of the ControlPanelByte property.</param>
        public static Feature CreateFeature(global::System.Int32 lockProfileID, global::System.Boolean feature1, global::System.Boolean feature2, global::System.Boolean feature3, global::System.Int32 feature4, global::System.Int32 feature5, global::System.Boolean feature6, global::System.Boolean feature7, global::System.Boolean feature8, global::System.Boolean feature9, global::System.Boolean feature10, global::System.Boolean feature11, global::System.Boolean feature12, global::System.Boolean feature13, global::System.Boolean feature14, global::System.Boolean feature15, global::System.Int32 feature16, global::System.Boolean feature17, global::System.Boolean passageOn, global::System.Boolean sounderOff, global::System.Int32 entryDelay, global::System.Boolean passageToggle, global::System.Boolean statusRelay, global::System.Boolean disableUnit, global::System.Boolean commMode, global::System.Boolean forceUnlock, global::System.Boolean forceLock, global::System.Boolean doorbell, global::System.Boolean entrySound, global::System.Boolean ajarSound, global::System.Int32 doorNo, global::System.Boolean group2Passage, global::System.Boolean group23Passage, global::System.Int32 dayLight, global::System.Boolean lockBit, global::System.Boolean groupMaster1, global::System.Boolean groupMaster2, global::System.Boolean groupMaster3, global::System.Boolean groupMaster4, global::System.Boolean sendDoor, global::System.Int32 maxLogLength, global::System.Boolean entryPassage, global::System.Boolean exitPassage, global::System.Boolean privacyEnable, global::System.Int32 privacyDuration, global::System.Boolean group3Once, global::System.Boolean doorAjar, global::System.Int32 doorAjarDur, global::System.Boolean relayOnAjar, global::System.Boolean relayOnForcedDoor, global::System.String adjustDST, global::System.Boolean lockDown, global::System.Boolean disableUsers, global::System.Boolean twoDoorMode, global::System.Boolean forcedDoorDetection, global::System.Boolean soundOnEmergency, global::System.Byte lockDownLEDFlag, global::System.Byte emgFlagByte, global::System.Byte deadboltSupport, global::System.Byte relayByte1, global::System.Byte relayByte2, global::System.Byte controlPanelByte)
        {
            Feature feature = new Feature();
            feature.LockProfileID = lockProfileID;
            feature.Feature1 = feature1;
            feature.Feature2 = feature2;
            feature.Feature3 = feature3;
            feature.Feature4 = feature4;
            feature.Feature5 = feature5;
            feature.Feature6 = feature6;
            feature.Feature7 = feature7;
            feature.Feature8 = feature8;
            feature.Feature9 = feature9;
            feature.Feature10 = feature10;
            feature.Feature11 = feature11;
            feature.Feature12 = feature12;
            feature.Feature13 = feature13;
            feature.Feature14 = feature14;
            feature.Feature15 = feature15;
            feature.Feature16 = feature16;
            feature.Feature17 = feature17;
            feature.PassageOn = passageOn;
            feature.SounderOff = sounderOff;
            feature.EntryDelay = entryDelay;
            feature.PassageToggle = passageToggle;
            feature.StatusRelay = statusRelay;
            feature.DisableUnit = disableUnit;
            feature.CommMode = commMode;
            feature.ForceUnlock = forceUnlock;
            feature.ForceLock = forceLock;
            feature.Doorbell = doorbell;
            feature.EntrySound = entrySound;
            feature.AjarSound = ajarSound;
            feature.DoorNo = doorNo;
            feature.Group2Passage = group2Passage;
            feature.Group23Passage = group23Passage;
            feature.DayLight = dayLight;
            feature.LockBit = lockBit;
            feature.GroupMaster1 = groupMaster1;
            feature.GroupMaster2 = groupMaster2;
            feature.GroupMaster3 = groupMaster3;
            feature.GroupMaster4 = groupMaster4;
            feature.SendDoor = sendDoor;
            feature.MaxLogLength = maxLogLength;
            feature.EntryPassage = entryPassage;
            feature.ExitPassage = exitPassage;
            feature.PrivacyEnable = privacyEnable;
            feature.PrivacyDuration = privacyDuration;
            feature.Group3Once = group3Once;
            feature.DoorAjar = doorAjar;
            feature.DoorAjarDur = doorAjarDur;
            feature.RelayOnAjar = relayOnAjar;
            feature.RelayOnForcedDoor = relayOnForcedDoor;
            feature.AdjustDST = adjustDST;
            feature.LockDown = lockDown;
            feature.DisableUsers = disableUsers;
            feature.TwoDoorMode = twoDoorMode;
            feature.ForcedDoorDetection = forcedDoorDetection;
            feature.SoundOnEmergency = soundOnEmergency;
            feature.LockDownLEDFlag = lockDownLEDFlag;
            feature.EmgFlagByte = emgFlagByte;
            feature.DeadboltSupport = deadboltSupport;
            feature.RelayByte1 = relayByte1;
            feature.RelayByte2 = relayByte2;
            feature.ControlPanelByte = controlPanelByte;
            return feature;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LockProfileID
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
                    _LockProfileID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LockProfileID");
                    ReportPropertyChanged("LockProfileID");
                    OnLockProfileIDChanged();
                }
            }
        }
        private global::System.Int32 _LockProfileID;
        partial void OnLockProfileIDChanging(global::System.Int32 value);
        partial void OnLockProfileIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature1
        {
            get
            {
                return _Feature1;
            }
            set
            {
                OnFeature1Changing(value);
                ReportPropertyChanging("Feature1");
                _Feature1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature1");
                ReportPropertyChanged("Feature1");
                OnFeature1Changed();
            }
        }
        private global::System.Boolean _Feature1;
        partial void OnFeature1Changing(global::System.Boolean value);
        partial void OnFeature1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature2
        {
            get
            {
                return _Feature2;
            }
            set
            {
                OnFeature2Changing(value);
                ReportPropertyChanging("Feature2");
                _Feature2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature2");
                ReportPropertyChanged("Feature2");
                OnFeature2Changed();
            }
        }
        private global::System.Boolean _Feature2;
        partial void OnFeature2Changing(global::System.Boolean value);
        partial void OnFeature2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature3
        {
            get
            {
                return _Feature3;
            }
            set
            {
                OnFeature3Changing(value);
                ReportPropertyChanging("Feature3");
                _Feature3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature3");
                ReportPropertyChanged("Feature3");
                OnFeature3Changed();
            }
        }
        private global::System.Boolean _Feature3;
        partial void OnFeature3Changing(global::System.Boolean value);
        partial void OnFeature3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Feature4
        {
            get
            {
                return _Feature4;
            }
            set
            {
                OnFeature4Changing(value);
                ReportPropertyChanging("Feature4");
                _Feature4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature4");
                ReportPropertyChanged("Feature4");
                OnFeature4Changed();
            }
        }
        private global::System.Int32 _Feature4;
        partial void OnFeature4Changing(global::System.Int32 value);
        partial void OnFeature4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Feature5
        {
            get
            {
                return _Feature5;
            }
            set
            {
                OnFeature5Changing(value);
                ReportPropertyChanging("Feature5");
                _Feature5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature5");
                ReportPropertyChanged("Feature5");
                OnFeature5Changed();
            }
        }
        private global::System.Int32 _Feature5;
        partial void OnFeature5Changing(global::System.Int32 value);
        partial void OnFeature5Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature6
        {
            get
            {
                return _Feature6;
            }
            set
            {
                OnFeature6Changing(value);
                ReportPropertyChanging("Feature6");
                _Feature6 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature6");
                ReportPropertyChanged("Feature6");
                OnFeature6Changed();
            }
        }
        private global::System.Boolean _Feature6;
        partial void OnFeature6Changing(global::System.Boolean value);
        partial void OnFeature6Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature7
        {
            get
            {
                return _Feature7;
            }
            set
            {
                OnFeature7Changing(value);
                ReportPropertyChanging("Feature7");
                _Feature7 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature7");
                ReportPropertyChanged("Feature7");
                OnFeature7Changed();
            }
        }
        private global::System.Boolean _Feature7;
        partial void OnFeature7Changing(global::System.Boolean value);
        partial void OnFeature7Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature8
        {
            get
            {
                return _Feature8;
            }
            set
            {
                OnFeature8Changing(value);
                ReportPropertyChanging("Feature8");
                _Feature8 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature8");
                ReportPropertyChanged("Feature8");
                OnFeature8Changed();
            }
        }
        private global::System.Boolean _Feature8;
        partial void OnFeature8Changing(global::System.Boolean value);
        partial void OnFeature8Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature9
        {
            get
            {
                return _Feature9;
            }
            set
            {
                OnFeature9Changing(value);
                ReportPropertyChanging("Feature9");
                _Feature9 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature9");
                ReportPropertyChanged("Feature9");
                OnFeature9Changed();
            }
        }
        private global::System.Boolean _Feature9;
        partial void OnFeature9Changing(global::System.Boolean value);
        partial void OnFeature9Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature10
        {
            get
            {
                return _Feature10;
            }
            set
            {
                OnFeature10Changing(value);
                ReportPropertyChanging("Feature10");
                _Feature10 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature10");
                ReportPropertyChanged("Feature10");
                OnFeature10Changed();
            }
        }
        private global::System.Boolean _Feature10;
        partial void OnFeature10Changing(global::System.Boolean value);
        partial void OnFeature10Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature11
        {
            get
            {
                return _Feature11;
            }
            set
            {
                OnFeature11Changing(value);
                ReportPropertyChanging("Feature11");
                _Feature11 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature11");
                ReportPropertyChanged("Feature11");
                OnFeature11Changed();
            }
        }
        private global::System.Boolean _Feature11;
        partial void OnFeature11Changing(global::System.Boolean value);
        partial void OnFeature11Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature12
        {
            get
            {
                return _Feature12;
            }
            set
            {
                OnFeature12Changing(value);
                ReportPropertyChanging("Feature12");
                _Feature12 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature12");
                ReportPropertyChanged("Feature12");
                OnFeature12Changed();
            }
        }
        private global::System.Boolean _Feature12;
        partial void OnFeature12Changing(global::System.Boolean value);
        partial void OnFeature12Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature13
        {
            get
            {
                return _Feature13;
            }
            set
            {
                OnFeature13Changing(value);
                ReportPropertyChanging("Feature13");
                _Feature13 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature13");
                ReportPropertyChanged("Feature13");
                OnFeature13Changed();
            }
        }
        private global::System.Boolean _Feature13;
        partial void OnFeature13Changing(global::System.Boolean value);
        partial void OnFeature13Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature14
        {
            get
            {
                return _Feature14;
            }
            set
            {
                OnFeature14Changing(value);
                ReportPropertyChanging("Feature14");
                _Feature14 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature14");
                ReportPropertyChanged("Feature14");
                OnFeature14Changed();
            }
        }
        private global::System.Boolean _Feature14;
        partial void OnFeature14Changing(global::System.Boolean value);
        partial void OnFeature14Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature15
        {
            get
            {
                return _Feature15;
            }
            set
            {
                OnFeature15Changing(value);
                ReportPropertyChanging("Feature15");
                _Feature15 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature15");
                ReportPropertyChanged("Feature15");
                OnFeature15Changed();
            }
        }
        private global::System.Boolean _Feature15;
        partial void OnFeature15Changing(global::System.Boolean value);
        partial void OnFeature15Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Feature16
        {
            get
            {
                return _Feature16;
            }
            set
            {
                OnFeature16Changing(value);
                ReportPropertyChanging("Feature16");
                _Feature16 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature16");
                ReportPropertyChanged("Feature16");
                OnFeature16Changed();
            }
        }
        private global::System.Int32 _Feature16;
        partial void OnFeature16Changing(global::System.Int32 value);
        partial void OnFeature16Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Feature17
        {
            get
            {
                return _Feature17;
            }
            set
            {
                OnFeature17Changing(value);
                ReportPropertyChanging("Feature17");
                _Feature17 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Feature17");
                ReportPropertyChanged("Feature17");
                OnFeature17Changed();
            }
        }
        private global::System.Boolean _Feature17;
        partial void OnFeature17Changing(global::System.Boolean value);
        partial void OnFeature17Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean PassageOn
        {
            get
            {
                return _PassageOn;
            }
            set
            {
                OnPassageOnChanging(value);
                ReportPropertyChanging("PassageOn");
                _PassageOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PassageOn");
                ReportPropertyChanged("PassageOn");
                OnPassageOnChanged();
            }
        }
        private global::System.Boolean _PassageOn;
        partial void OnPassageOnChanging(global::System.Boolean value);
        partial void OnPassageOnChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean SounderOff
        {
            get
            {
                return _SounderOff;
            }
            set
            {
                OnSounderOffChanging(value);
                ReportPropertyChanging("SounderOff");
                _SounderOff = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "SounderOff");
                ReportPropertyChanged("SounderOff");
                OnSounderOffChanged();
            }
        }
        private global::System.Boolean _SounderOff;
        partial void OnSounderOffChanging(global::System.Boolean value);
        partial void OnSounderOffChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 EntryDelay
        {
            get
            {
                return _EntryDelay;
            }
            set
            {
                OnEntryDelayChanging(value);
                ReportPropertyChanging("EntryDelay");
                _EntryDelay = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EntryDelay");
                ReportPropertyChanged("EntryDelay");
                OnEntryDelayChanged();
            }
        }
        private global::System.Int32 _EntryDelay;
        partial void OnEntryDelayChanging(global::System.Int32 value);
        partial void OnEntryDelayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean PassageToggle
        {
            get
            {
                return _PassageToggle;
            }
            set
            {
                OnPassageToggleChanging(value);
                ReportPropertyChanging("PassageToggle");
                _PassageToggle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PassageToggle");
                ReportPropertyChanged("PassageToggle");
                OnPassageToggleChanged();
            }
        }
        private global::System.Boolean _PassageToggle;
        partial void OnPassageToggleChanging(global::System.Boolean value)
        {
            if (value && series4k)
            {
                Feature1 = false;
                DisableUnit = false;
                ForceLock = false;
                ForceUnlock = false;
                CommMode = false;
            }
        }
        partial void OnPassageToggleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean StatusRelay
        {
            get
            {
                return _StatusRelay;
            }
            set
            {
                OnStatusRelayChanging(value);
                ReportPropertyChanging("StatusRelay");
                _StatusRelay = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "StatusRelay");
                ReportPropertyChanged("StatusRelay");
                OnStatusRelayChanged();
            }
        }
        private global::System.Boolean _StatusRelay;
        partial void OnStatusRelayChanging(global::System.Boolean value)
        {
            if (value)
            {
                Feature6 = false;
                Feature7 = false;
                Feature8 = false;
                Feature9 = false;
                Feature10 = false;
                Feature11 = false;
                Feature12 = false;
                Feature13 = false;
                Feature14 = false;
                Feature15 = false;
                Feature17 = false;
                TwoDoorMode = false;
            }
        }
        partial void OnStatusRelayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean DisableUnit
        {
            get
            {
                return _DisableUnit;
            }
            set
            {
                OnDisableUnitChanging(value);
                ReportPropertyChanging("DisableUnit");
                _DisableUnit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DisableUnit");
                ReportPropertyChanged("DisableUnit");
                OnDisableUnitChanged();
            }
        }
        private global::System.Boolean _DisableUnit;
        partial void OnDisableUnitChanging(global::System.Boolean value)
        {
            if (value && series4k)
            {
                Feature1 = false;
                PassageToggle = false;
                ForceLock = false;
                ForceUnlock = false;
                CommMode = false;
            }
        }
        partial void OnDisableUnitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean CommMode
        {
            get
            {
                return _CommMode;
            }
            set
            {
                OnCommModeChanging(value);
                ReportPropertyChanging("CommMode");
                _CommMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CommMode");
                ReportPropertyChanged("CommMode");
                OnCommModeChanged();
            }
        }
        private global::System.Boolean _CommMode;
        partial void OnCommModeChanging(global::System.Boolean value)
        {
            if (value && series4k)
            {
                Feature1 = false;
                PassageToggle = false;
                DisableUnit = false;
                ForceLock = false;
                ForceUnlock = false;
            }
        }
        partial void OnCommModeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ForceUnlock
        {
            get
            {
                return _ForceUnlock;
            }
            set
            {
                OnForceUnlockChanging(value);
                ReportPropertyChanging("ForceUnlock");
                _ForceUnlock = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ForceUnlock");
                ReportPropertyChanged("ForceUnlock");
                OnForceUnlockChanged();
            }
        }
        private global::System.Boolean _ForceUnlock;
        partial void OnForceUnlockChanging(global::System.Boolean value)
        {
            if (value && series4k)
            {
                Feature1 = false;
                PassageToggle = false;
                DisableUnit = false;
                ForceLock = false;
                CommMode = false;
                Feature6 = false;
            }
        }
        partial void OnForceUnlockChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ForceLock
        {
            get
            {
                return _ForceLock;
            }
            set
            {
                OnForceLockChanging(value);
                ReportPropertyChanging("ForceLock");
                _ForceLock = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ForceLock");
                ReportPropertyChanged("ForceLock");
                OnForceLockChanged();
            }
        }
        private global::System.Boolean _ForceLock;
        partial void OnForceLockChanging(global::System.Boolean value)
        {
            if (value && series4k)
            {
                Feature1 = false;
                PassageToggle = false;
                DisableUnit = false;
                ForceUnlock = false;
                CommMode = false;
            }
        }
        partial void OnForceLockChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Doorbell
        {
            get
            {
                return _Doorbell;
            }
            set
            {
                OnDoorbellChanging(value);
                ReportPropertyChanging("Doorbell");
                _Doorbell = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Doorbell");
                ReportPropertyChanged("Doorbell");
                OnDoorbellChanged();
            }
        }
        private global::System.Boolean _Doorbell;
        partial void OnDoorbellChanging(global::System.Boolean value);
        partial void OnDoorbellChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean EntrySound
        {
            get
            {
                return _EntrySound;
            }
            set
            {
                OnEntrySoundChanging(value);
                ReportPropertyChanging("EntrySound");
                _EntrySound = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EntrySound");
                ReportPropertyChanged("EntrySound");
                OnEntrySoundChanged();
            }
        }
        private global::System.Boolean _EntrySound;
        partial void OnEntrySoundChanging(global::System.Boolean value);
        partial void OnEntrySoundChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean AjarSound
        {
            get
            {
                return _AjarSound;
            }
            set
            {
                OnAjarSoundChanging(value);
                ReportPropertyChanging("AjarSound");
                _AjarSound = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AjarSound");
                ReportPropertyChanged("AjarSound");
                OnAjarSoundChanged();
            }
        }
        private global::System.Boolean _AjarSound;
        partial void OnAjarSoundChanging(global::System.Boolean value);
        partial void OnAjarSoundChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DoorNo
        {
            get
            {
                return _DoorNo;
            }
            set
            {
                OnDoorNoChanging(value);
                ReportPropertyChanging("DoorNo");
                _DoorNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DoorNo");
                ReportPropertyChanged("DoorNo");
                OnDoorNoChanged();
            }
        }
        private global::System.Int32 _DoorNo;
        partial void OnDoorNoChanging(global::System.Int32 value)
        {
            if (LockProfile != null && value > 0 && LockProfile.LockID != value)
            {
                new DaldeVex.Model.Helpers.LockHelper().alterLockID(LockProfile, value);
            }
        }
        partial void OnDoorNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Group2Passage
        {
            get
            {
                return _Group2Passage;
            }
            set
            {
                OnGroup2PassageChanging(value);
                ReportPropertyChanging("Group2Passage");
                _Group2Passage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Group2Passage");
                ReportPropertyChanged("Group2Passage");
                OnGroup2PassageChanged();
            }
        }
        private global::System.Boolean _Group2Passage;
        partial void OnGroup2PassageChanging(global::System.Boolean value)
        {
            if (value)
            {
                Group23Passage = false;
            }
        }
        partial void OnGroup2PassageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Group23Passage
        {
            get
            {
                return _Group23Passage;
            }
            set
            {
                OnGroup23PassageChanging(value);
                ReportPropertyChanging("Group23Passage");
                _Group23Passage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Group23Passage");
                ReportPropertyChanged("Group23Passage");
                OnGroup23PassageChanged();
            }
        }
        private global::System.Boolean _Group23Passage;
        partial void OnGroup23PassageChanging(global::System.Boolean value)
        {
            if (value)
            {
                Group2Passage = false;
            }
        }
        partial void OnGroup23PassageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DayLight
        {
            get
            {
                return _DayLight;
            }
            set
            {
                OnDayLightChanging(value);
                ReportPropertyChanging("DayLight");
                _DayLight = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DayLight");
                ReportPropertyChanged("DayLight");
                OnDayLightChanged();
            }
        }
        private global::System.Int32 _DayLight;
        partial void OnDayLightChanging(global::System.Int32 value);
        partial void OnDayLightChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean LockBit
        {
            get
            {
                return _LockBit;
            }
            set
            {
                OnLockBitChanging(value);
                ReportPropertyChanging("LockBit");
                _LockBit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LockBit");
                ReportPropertyChanged("LockBit");
                OnLockBitChanged();
            }
        }
        private global::System.Boolean _LockBit;
        partial void OnLockBitChanging(global::System.Boolean value);
        partial void OnLockBitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LogMaxSize
        {
            get
            {
                return _LogMaxSize;
            }
            set
            {
                OnLogMaxSizeChanging(value);
                ReportPropertyChanging("LogMaxSize");
                _LogMaxSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LogMaxSize");
                ReportPropertyChanged("LogMaxSize");
                OnLogMaxSizeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _LogMaxSize;
        partial void OnLogMaxSizeChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnLogMaxSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean GroupMaster1
        {
            get
            {
                return _GroupMaster1;
            }
            set
            {
                OnGroupMaster1Changing(value);
                ReportPropertyChanging("GroupMaster1");
                _GroupMaster1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GroupMaster1");
                ReportPropertyChanged("GroupMaster1");
                OnGroupMaster1Changed();
            }
        }
        private global::System.Boolean _GroupMaster1;
        partial void OnGroupMaster1Changing(global::System.Boolean value);
        partial void OnGroupMaster1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean GroupMaster2
        {
            get
            {
                return _GroupMaster2;
            }
            set
            {
                OnGroupMaster2Changing(value);
                ReportPropertyChanging("GroupMaster2");
                _GroupMaster2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GroupMaster2");
                ReportPropertyChanged("GroupMaster2");
                OnGroupMaster2Changed();
            }
        }
        private global::System.Boolean _GroupMaster2;
        partial void OnGroupMaster2Changing(global::System.Boolean value);
        partial void OnGroupMaster2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean GroupMaster3
        {
            get
            {
                return _GroupMaster3;
            }
            set
            {
                OnGroupMaster3Changing(value);
                ReportPropertyChanging("GroupMaster3");
                _GroupMaster3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GroupMaster3");
                ReportPropertyChanged("GroupMaster3");
                OnGroupMaster3Changed();
            }
        }
        private global::System.Boolean _GroupMaster3;
        partial void OnGroupMaster3Changing(global::System.Boolean value);
        partial void OnGroupMaster3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean GroupMaster4
        {
            get
            {
                return _GroupMaster4;
            }
            set
            {
                OnGroupMaster4Changing(value);
                ReportPropertyChanging("GroupMaster4");
                _GroupMaster4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GroupMaster4");
                ReportPropertyChanged("GroupMaster4");
                OnGroupMaster4Changed();
            }
        }
        private global::System.Boolean _GroupMaster4;
        partial void OnGroupMaster4Changing(global::System.Boolean value);
        partial void OnGroupMaster4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean SendDoor
        {
            get
            {
                return _SendDoor;
            }
            set
            {
                OnSendDoorChanging(value);
                ReportPropertyChanging("SendDoor");
                _SendDoor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "SendDoor");
                ReportPropertyChanged("SendDoor");
                OnSendDoorChanged();
            }
        }
        private global::System.Boolean _SendDoor;
        partial void OnSendDoorChanging(global::System.Boolean value);
        partial void OnSendDoorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MaxLogLength
        {
            get
            {
                return _MaxLogLength;
            }
            set
            {
                OnMaxLogLengthChanging(value);
                ReportPropertyChanging("MaxLogLength");
                _MaxLogLength = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "MaxLogLength");
                ReportPropertyChanged("MaxLogLength");
                OnMaxLogLengthChanged();
            }
        }
        private global::System.Int32 _MaxLogLength;
        partial void OnMaxLogLengthChanging(global::System.Int32 value);
        partial void OnMaxLogLengthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean EntryPassage
        {
            get
            {
                return _EntryPassage;
            }
            set
            {
                OnEntryPassageChanging(value);
                ReportPropertyChanging("EntryPassage");
                _EntryPassage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EntryPassage");
                ReportPropertyChanged("EntryPassage");
                OnEntryPassageChanged();
            }
        }
        private global::System.Boolean _EntryPassage;
        partial void OnEntryPassageChanging(global::System.Boolean value);
        partial void OnEntryPassageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ExitPassage
        {
            get
            {
                return _ExitPassage;
            }
            set
            {
                OnExitPassageChanging(value);
                ReportPropertyChanging("ExitPassage");
                _ExitPassage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ExitPassage");
                ReportPropertyChanged("ExitPassage");
                OnExitPassageChanged();
            }
        }
        private global::System.Boolean _ExitPassage;
        partial void OnExitPassageChanging(global::System.Boolean value)
        {
            if (value && series4k)
            {
                Feature1 = false;
                PassageToggle = false;
                DisableUnit = false;
                ForceLock = false;
                ForceUnlock = false;
                CommMode = false;
                PrivacyEnable = false;
            }
        }
        partial void OnExitPassageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean PrivacyEnable
        {
            get
            {
                return _PrivacyEnable;
            }
            set
            {
                OnPrivacyEnableChanging(value);
                ReportPropertyChanging("PrivacyEnable");
                _PrivacyEnable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PrivacyEnable");
                ReportPropertyChanged("PrivacyEnable");
                OnPrivacyEnableChanged();
            }
        }
        private global::System.Boolean _PrivacyEnable;
        partial void OnPrivacyEnableChanging(global::System.Boolean value)
        {
            if (value && series4k)
            {
                Feature1 = false;
                PassageToggle = false;
                DisableUnit = false;
                ForceLock = false;
                ForceUnlock = false;
                CommMode = false;
                ExitPassage = false;
            }
        }
        partial void OnPrivacyEnableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PrivacyDuration
        {
            get
            {
                return _PrivacyDuration;
            }
            set
            {
                OnPrivacyDurationChanging(value);
                ReportPropertyChanging("PrivacyDuration");
                _PrivacyDuration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PrivacyDuration");
                ReportPropertyChanged("PrivacyDuration");
                OnPrivacyDurationChanged();
            }
        }
        private global::System.Int32 _PrivacyDuration;
        partial void OnPrivacyDurationChanging(global::System.Int32 value);
        partial void OnPrivacyDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Group3Once
        {
            get
            {
                return _Group3Once;
            }
            set
            {
                OnGroup3OnceChanging(value);
                ReportPropertyChanging("Group3Once");
                _Group3Once = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Group3Once");
                ReportPropertyChanged("Group3Once");
                OnGroup3OnceChanged();
            }
        }
        private global::System.Boolean _Group3Once;
        partial void OnGroup3OnceChanging(global::System.Boolean value);
        partial void OnGroup3OnceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        partial void OnDoorAjarChanging(global::System.Boolean value)
        {
            if (!value)
            {
                RelayOnAjar = false;
                DoorAjarDur = 10;
                AjarSound = false;
                ForcedDoorDetection = false;
            }
        }
        partial void OnDoorAjarChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DoorAjarDur
        {
            get
            {
                return _DoorAjarDur;
            }
            set
            {
                OnDoorAjarDurChanging(value);
                ReportPropertyChanging("DoorAjarDur");
                _DoorAjarDur = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DoorAjarDur");
                ReportPropertyChanged("DoorAjarDur");
                OnDoorAjarDurChanged();
            }
        }
        private global::System.Int32 _DoorAjarDur;
        partial void OnDoorAjarDurChanging(global::System.Int32 value);
        partial void OnDoorAjarDurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean RelayOnAjar
        {
            get
            {
                return _RelayOnAjar;
            }
            set
            {
                OnRelayOnAjarChanging(value);
                ReportPropertyChanging("RelayOnAjar");
                _RelayOnAjar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RelayOnAjar");
                ReportPropertyChanged("RelayOnAjar");
                OnRelayOnAjarChanged();
            }
        }
        private global::System.Boolean _RelayOnAjar;
        partial void OnRelayOnAjarChanging(global::System.Boolean value)
        {
            if (value)
            {
                TwoDoorMode = false;
            }
        }
        partial void OnRelayOnAjarChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean RelayOnForcedDoor
        {
            get
            {
                return _RelayOnForcedDoor;
            }
            set
            {
                OnRelayOnForcedDoorChanging(value);
                ReportPropertyChanging("RelayOnForcedDoor");
                _RelayOnForcedDoor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RelayOnForcedDoor");
                ReportPropertyChanged("RelayOnForcedDoor");
                OnRelayOnForcedDoorChanged();
            }
        }
        private global::System.Boolean _RelayOnForcedDoor;
        partial void OnRelayOnForcedDoorChanging(global::System.Boolean value);
        partial void OnRelayOnForcedDoorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AdjustDST
        {
            get
            {
                return _AdjustDST;
            }
            set
            {
                OnAdjustDSTChanging(value);
                ReportPropertyChanging("AdjustDST");
                _AdjustDST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "AdjustDST");
                ReportPropertyChanged("AdjustDST");
                OnAdjustDSTChanged();
            }
        }
        private global::System.String _AdjustDST;
        partial void OnAdjustDSTChanging(global::System.String value);
        partial void OnAdjustDSTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _LockDown = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LockDown");
                ReportPropertyChanged("LockDown");
                OnLockDownChanged();
            }
        }
        private global::System.Boolean _LockDown;
        partial void OnLockDownChanging(global::System.Boolean value);
        partial void OnLockDownChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean DisableUsers
        {
            get
            {
                return _DisableUsers;
            }
            set
            {
                OnDisableUsersChanging(value);
                ReportPropertyChanging("DisableUsers");
                _DisableUsers = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DisableUsers");
                ReportPropertyChanged("DisableUsers");
                OnDisableUsersChanged();
            }
        }
        private global::System.Boolean _DisableUsers;
        partial void OnDisableUsersChanging(global::System.Boolean value);
        partial void OnDisableUsersChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean TwoDoorMode
        {
            get
            {
                return _TwoDoorMode;
            }
            set
            {
                OnTwoDoorModeChanging(value);
                ReportPropertyChanging("TwoDoorMode");
                _TwoDoorMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TwoDoorMode");
                ReportPropertyChanged("TwoDoorMode");
                OnTwoDoorModeChanged();
            }
        }
        private global::System.Boolean _TwoDoorMode;
        partial void OnTwoDoorModeChanging(global::System.Boolean value)
        {
            if (value)
            {
                Feature6 = false;
                Feature7 = false;
                Feature8 = false;
                Feature9 = false;
                Feature10 = false;
                Feature11 = false;
                Feature12 = false;
                Feature13 = false;
                Feature14 = false;
                Feature15 = false;
                Feature17 = false;
                StatusRelay = false;
                RelayOnAjar = false;
            }
        }
        partial void OnTwoDoorModeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ForcedDoorDetection
        {
            get
            {
                return _ForcedDoorDetection;
            }
            set
            {
                OnForcedDoorDetectionChanging(value);
                ReportPropertyChanging("ForcedDoorDetection");
                _ForcedDoorDetection = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ForcedDoorDetection");
                ReportPropertyChanged("ForcedDoorDetection");
                OnForcedDoorDetectionChanged();
            }
        }
        private global::System.Boolean _ForcedDoorDetection;
        partial void OnForcedDoorDetectionChanging(global::System.Boolean value)
        {
            if (!value)
            {
                RelayOnForcedDoor = false;
            }
        }
        partial void OnForcedDoorDetectionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean SoundOnEmergency
        {
            get
            {
                return _SoundOnEmergency;
            }
            set
            {
                OnSoundOnEmergencyChanging(value);
                ReportPropertyChanging("SoundOnEmergency");
                _SoundOnEmergency = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "SoundOnEmergency");
                ReportPropertyChanged("SoundOnEmergency");
                OnSoundOnEmergencyChanged();
            }
        }
        private global::System.Boolean _SoundOnEmergency;
        partial void OnSoundOnEmergencyChanging(global::System.Boolean value);
        partial void OnSoundOnEmergencyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte LockDownLEDFlag
        {
            get
            {
                return _LockDownLEDFlag;
            }
            set
            {
                OnLockDownLEDFlagChanging(value);
                ReportPropertyChanging("LockDownLEDFlag");
                _LockDownLEDFlag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LockDownLEDFlag");
                ReportPropertyChanged("LockDownLEDFlag");
                OnLockDownLEDFlagChanged();
            }
        }
        private global::System.Byte _LockDownLEDFlag;
        partial void OnLockDownLEDFlagChanging(global::System.Byte value);
        partial void OnLockDownLEDFlagChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte EmgFlagByte
        {
            get
            {
                return _EmgFlagByte;
            }
            set
            {
                OnEmgFlagByteChanging(value);
                ReportPropertyChanging("EmgFlagByte");
                _EmgFlagByte = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EmgFlagByte");
                ReportPropertyChanged("EmgFlagByte");
                OnEmgFlagByteChanged();
            }
        }
        private global::System.Byte _EmgFlagByte;
        partial void OnEmgFlagByteChanging(global::System.Byte value);
        partial void OnEmgFlagByteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte DeadboltSupport
        {
            get
            {
                return _DeadboltSupport;
            }
            set
            {
                OnDeadboltSupportChanging(value);
                ReportPropertyChanging("DeadboltSupport");
                _DeadboltSupport = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DeadboltSupport");
                ReportPropertyChanged("DeadboltSupport");
                OnDeadboltSupportChanged();
            }
        }
        private global::System.Byte _DeadboltSupport;
        partial void OnDeadboltSupportChanging(global::System.Byte value);
        partial void OnDeadboltSupportChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte RelayByte1
        {
            get
            {
                return _RelayByte1;
            }
            set
            {
                OnRelayByte1Changing(value);
                ReportPropertyChanging("RelayByte1");
                _RelayByte1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RelayByte1");
                ReportPropertyChanged("RelayByte1");
                OnRelayByte1Changed();
            }
        }
        private global::System.Byte _RelayByte1;
        partial void OnRelayByte1Changing(global::System.Byte value);
        partial void OnRelayByte1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte RelayByte2
        {
            get
            {
                return _RelayByte2;
            }
            set
            {
                OnRelayByte2Changing(value);
                ReportPropertyChanging("RelayByte2");
                _RelayByte2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RelayByte2");
                ReportPropertyChanged("RelayByte2");
                OnRelayByte2Changed();
            }
        }
        private global::System.Byte _RelayByte2;
        partial void OnRelayByte2Changing(global::System.Byte value);
        partial void OnRelayByte2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte ControlPanelByte
        {
            get
            {
                return _ControlPanelByte;
            }
            set
            {
                OnControlPanelByteChanging(value);
                ReportPropertyChanging("ControlPanelByte");
                _ControlPanelByte = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ControlPanelByte");
                ReportPropertyChanged("ControlPanelByte");
                OnControlPanelByteChanged();
            }
        }
        private global::System.Byte _ControlPanelByte;
        partial void OnControlPanelByteChanging(global::System.Byte value);
        partial void OnControlPanelByteChanged();

        #endregion
    
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_Feature_LockProfile", "LockProfile")]
        public LockProfile LockProfile
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_Feature_LockProfile", "LockProfile").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_Feature_LockProfile", "LockProfile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<LockProfile> LockProfileReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LockProfile>("DaldeVexModel.FK_Feature_LockProfile", "LockProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LockProfile>("DaldeVexModel.FK_Feature_LockProfile", "LockProfile", value);
                }
            }
        }

        #endregion

        public Feature()
        {
        }

        public bool remoteNone
        {
            get {
                return !Feature1 && !PassageToggle && !ForceLock && !ForceUnlock && !CommMode;
            }
        }

        public bool autoSave { get; set; }

        public bool series4k { get; set; }

        protected override void OnPropertyChanged(string property) {
            base.OnPropertyChanged(property);
            if ((property == "Feature6" && Feature6) || (property == "Feature7" && Feature7)
                || (property == "Feature8" && Feature8) || (property == "Feature9" && Feature9)
                || (property == "Feature10" && Feature10) || (property == "Feature11" && Feature11)
                || (property == "Feature12" && Feature12) || (property == "Feature13" && Feature13)
                || (property == "Feature14" && Feature14) || (property == "Feature15" && Feature15)
                || (property == "Feature17" && Feature17))
            {
                StatusRelay = false;
                if (property=="Feature6" && Feature6) {
                    ForceUnlock = false;
                }
            }
            save();
        }

        private void save() {
            if (autoSave) {
                DaldeVex.Model.Helpers.Database.saveChanges(this);
                DaldeVex.Model.Helpers.RefreshHelper.refreshDataFire(this,
                    new DaldeVex.Model.Helpers.RefreshDataEventArgs(DaldeVex.Model.Helpers.RefreshTable.Feature, false, null));
            }
        }

        private const byte LOCK_DOWN_LED_OFF = 1;
        private const byte LOCK_DOWN_LED_DEF_ON = 2;
        private const byte LOCK_DOWN_LED_DEF_ON_BAK = 254;
        private const byte LOCK_DOWN_LED_DEF_OFF_BAK = 253;
        private const byte BTN_TOGGLE_ENABLED = 4;
        private const byte BTN_TOGGLE_DEF_DISABLED = 8;
        private const byte BTN_TOGGLE_DEF_DISABLED_BAK = 251;
        private const byte BTN_TOGGLE_DEF_ENABLED_BAK = 247;
        private const byte BLUETOOTH_ENABLED = 16;
        private const byte BLUETOOTH_DISABLED = 32;
        private const byte BLUETOOTH_DISABLED_BAK = 239;
        private const byte BLUETOOTH_ENABLED_BAK = 223;

        private const byte KEYPAD_LOCAL_NORMAL = 1;
        private const byte KEYPAD_LOCAL_EMG = 2;
        private const byte KEYPAD_LOCAL_EMG_BAK = 254;
        private const byte KEYPAD_LOCAL_NORMAL_BAK = 253;
        private const byte KEYPAD_GLOBAL_NORMAL = 4;
        private const byte KEYPAD_GLOBAL_EMG = 8;
        private const byte KEYPAD_GLOBAL_EMG_BAK = 251;
        private const byte KEYPAD_GLOBAL_NORMAL_BAK = 247;
        private const byte KEYFOB_LOCAL_NORMAL = 16;
        private const byte KEYFOB_LOCAL_EMG = 32;
        private const byte KEYFOB_LOCAL_EMG_BAK = 239;
        private const byte KEYFOB_LOCAL_NORMAL_BAK = 223;
        private const byte KEYFOB_GLOBAL_NORMAL = 64;
        private const byte KEYFOB_GLOBAL_EMG = 128;
        private const byte KEYFOB_GLOBAL_EMG_BAK = 191;
        private const byte KEYFOB_GLOBAL_NORMAL_BAK = 127;

        private const byte DEADBOLT_DEFAULT_OFF = 1;
        private const byte DISABLED_CANCEL_DEADBOLT_ON = 2;
        private const byte DEADBOLT_DEFAULT_ON_BAK = 254;
        private const byte DEADBOLT_DEFAULT_OFF_BAK = 253;
        private const byte ENABLE_CANCEL_DEADBOLT_OFF = 4;
        private const byte ENABLE_CANCEL_DEADBOLT_ON = 8;
        private const byte ENABLE_CANCEL_ON_BAK = 251;
        private const byte ENABLE_CANCEL_OFF_BAK = 247;
        private const byte TOGGLE_MODE_DISABLED_ON = 16;
        private const byte TOGGLE_MODE_ENABLED = 32;
        private const byte TOGGLE_MODE_BAK = 239;
        private const byte TOGGLE_MODE_DISABLED = 223;

        private const byte REALAY_ON_FOR_EMERGENCY = 64;
        private const byte REALAY_OFF_FOR_EMERGENCY = 191;

        private const byte MAKE_BREAK_MASKING = 3;
        private const byte DisableControlPanelBits = 248;
        private const byte GETRECORD_ON = 1;
        private const byte GETRECORD_OFF = 2;
        private const byte SURROUND_MODE_ON = 2;
        private const byte PASSAGE_MODE = 3;
        private const byte PASSAGE_MODE_BAK = 252;
        private const byte PIN_SAME_USER_ON = 64;
        private const byte PIN_SAME_USER_OFF = 128;
        private const byte PIN_SAME_USER_ON_BAK = 191;
        private const byte PIN_SAME_USER_OFF_BAK = 127;
        private const byte PIN_DIFF_ON = 128;
        private const byte PIN_DIFF_OFF = 64;
        private const byte PIN_DIFF_ON_BAK = 127;
        private const byte PIN_DIFF_OFF_BAK = 191;

        public bool IsEmergencyIndicatorOn
        {
            get
            {
                return (LockDownLEDFlag & LOCK_DOWN_LED_DEF_ON) > 0;
            }
            set
            {
                if (value)
                {
                    LockDownLEDFlag &= LOCK_DOWN_LED_DEF_ON_BAK;
                    LockDownLEDFlag |= LOCK_DOWN_LED_DEF_ON;
                    ClearRelayFeature(false);
                }
                else
                {
                    LockDownLEDFlag &= LOCK_DOWN_LED_DEF_OFF_BAK;
                    LockDownLEDFlag |= LOCK_DOWN_LED_OFF;
                }

                OnPropertyChanged("IsEmergencyIndicatorOn");
            }
        }

        public bool IsDisableBtnTogglesOn
        {
            get
            {
                return (LockDownLEDFlag & BTN_TOGGLE_DEF_DISABLED) > 0;
            }
            set
            {
                if (value)
                {
                    LockDownLEDFlag &= BTN_TOGGLE_DEF_DISABLED_BAK;
                    LockDownLEDFlag |= BTN_TOGGLE_DEF_DISABLED;
                }
                else
                {
                    LockDownLEDFlag &= BTN_TOGGLE_DEF_ENABLED_BAK;
                    LockDownLEDFlag |= BTN_TOGGLE_ENABLED;
                }

                OnPropertyChanged("IsDisableBtnTogglesOn");
            }
        }

        public bool IsBluetoothConnectivityDisabled
        {
            get
            {
                return (LockDownLEDFlag & BLUETOOTH_DISABLED) > 0;
            }
            set
            {
                if (value)
                {
                    LockDownLEDFlag &= BLUETOOTH_DISABLED_BAK;
                    LockDownLEDFlag |= BLUETOOTH_DISABLED;
                }
                else
                {
                    LockDownLEDFlag &= BLUETOOTH_ENABLED_BAK;
                    LockDownLEDFlag |= BLUETOOTH_ENABLED;
                }

                OnPropertyChanged("IsBluetoothConnectivityDisabled");
            }
        }

        private void ClearRelayFeature(bool IsEnable) {
            Feature6 = IsEnable;
            Feature7 = IsEnable;
            Feature8 = IsEnable;
            Feature9 = IsEnable;
            Feature10 = IsEnable;
            Feature11 = IsEnable;
            Feature12 = IsEnable;
            Feature13 = IsEnable;
            Feature14 = IsEnable;
            Feature15 = IsEnable;
            Feature17 = IsEnable;
            StatusRelay = IsEnable;
            RelayOnAjar = IsEnable;
            RelayOnForcedDoor = IsEnable;
            TwoDoorMode = IsEnable;
        }
        public bool IsKeyPadLocalEmergency
        {
            get
            {
                return (EmgFlagByte & KEYPAD_LOCAL_EMG) > 0;
            }
            set
            {
                if (value)
                {
                    EmgFlagByte &= KEYPAD_LOCAL_EMG_BAK;
                    EmgFlagByte |= KEYPAD_LOCAL_EMG;
                }
                else
                {
                    EmgFlagByte &= KEYPAD_LOCAL_NORMAL_BAK;
                    EmgFlagByte |= KEYPAD_LOCAL_NORMAL;
                }
            }
        }
        public bool IsKeyPadGlobalEmergency
        {
            get
            {
                return (EmgFlagByte & KEYPAD_GLOBAL_EMG) > 0;
            }
            set
            {
                if (value)
                {
                    EmgFlagByte &= KEYPAD_GLOBAL_EMG_BAK;
                    EmgFlagByte |= KEYPAD_GLOBAL_EMG;
                }
                else
                {
                    EmgFlagByte &= KEYPAD_GLOBAL_NORMAL_BAK;
                    EmgFlagByte |= KEYPAD_GLOBAL_NORMAL;
                }
            }
        }
        public bool IsKeyFobLocalEmergency
        {
            get
            {
                return (EmgFlagByte & KEYFOB_LOCAL_EMG) > 0;
            }
            set
            {
                if (value)
                {
                    EmgFlagByte &= KEYFOB_LOCAL_EMG_BAK;
                    EmgFlagByte |= KEYFOB_LOCAL_EMG;
                }
                else
                {
                    EmgFlagByte &= KEYFOB_LOCAL_NORMAL_BAK;
                    EmgFlagByte |= KEYFOB_LOCAL_NORMAL;
                }
            }
        }
        public bool IsKeyFobGlobalEmergency
        {
            get
            {
                return (EmgFlagByte & KEYFOB_GLOBAL_EMG) > 0;
            }
            set
            {
                if (value)
                {
                    EmgFlagByte &= KEYFOB_GLOBAL_EMG_BAK;
                    EmgFlagByte |= KEYFOB_GLOBAL_EMG;
                }
                else
                {
                    EmgFlagByte &= KEYFOB_GLOBAL_NORMAL_BAK;
                    EmgFlagByte |= KEYFOB_GLOBAL_NORMAL;
                }
            }
        }

        public bool IsDisabledCancelDeadbolt
        {
            get
            {
                return (DeadboltSupport & DISABLED_CANCEL_DEADBOLT_ON) > 0;
            }
            set
            {
                if (value)
                {
                    DeadboltSupport &= DEADBOLT_DEFAULT_ON_BAK;
                    DeadboltSupport |= DISABLED_CANCEL_DEADBOLT_ON;
                }
                else
                {
                    IsEnableCancelOnSecondEntry = value;
                    DeadboltSupport &= DEADBOLT_DEFAULT_OFF_BAK;
                    DeadboltSupport |= DEADBOLT_DEFAULT_OFF;
                }
                OnPropertyChanged("IsDisabledCancelDeadbolt");
            }
        }
        public bool IsEnableCancelOnSecondEntry
        {
            get
            {
                return (DeadboltSupport & ENABLE_CANCEL_DEADBOLT_ON) > 0;
            }
            set
            {
                if (value)
                {
                    DeadboltSupport &= ENABLE_CANCEL_ON_BAK;
                    DeadboltSupport |= ENABLE_CANCEL_DEADBOLT_ON;
                }
                else
                {
                    DeadboltSupport &= ENABLE_CANCEL_OFF_BAK;
                    DeadboltSupport |= ENABLE_CANCEL_DEADBOLT_OFF;
                }

                OnPropertyChanged("IsEnableCancelOnSecondEntry");
            }
        }
        public bool IsToggleModeEnabled
        {
            get
            {
                return (DeadboltSupport & TOGGLE_MODE_ENABLED) > 0;
            }
            set
            {
                if (value)
                {
                    DeadboltSupport &= TOGGLE_MODE_BAK;
                    DeadboltSupport |= TOGGLE_MODE_ENABLED;
                    ResetOtherFeature();
                }
                else
                {
                    DeadboltSupport &= TOGGLE_MODE_DISABLED;
                    DeadboltSupport |= TOGGLE_MODE_DISABLED_ON;
                }

                OnPropertyChanged("IsToggleModeEnabled");
            }
        }

        private void ResetOtherFeature() {
            Group2Passage = false;
            Group23Passage = false;
            Group3Once = false;
            IsDisabledCancelDeadbolt = true;
            IsEnableCancelOnSecondEntry = false;
        }

        public bool RelayOnEmergency
        {
            get
            {
                return (RelayByte2 & REALAY_ON_FOR_EMERGENCY) > 0;
            }
            set
            {
                if (value)
                {
                    RelayByte2 |= REALAY_ON_FOR_EMERGENCY;
                }
                else
                {
                    RelayByte2 &= REALAY_OFF_FOR_EMERGENCY;
                }
                OnPropertyChanged("RelayOnEmergency");
            }
        }

        public bool IsFeature51Enable
        {
            get
            {
                return (ControlPanelByte & MAKE_BREAK_MASKING) == GETRECORD_ON;
            }
            set
            {
                if (value)
                {
                    ControlPanelByte &= DisableControlPanelBits;
                    ControlPanelByte |= GETRECORD_ON;
                }
                else
                {
                    ControlPanelByte &= DisableControlPanelBits;
                    ControlPanelByte |= GETRECORD_OFF;
                }

                OnPropertyChanged("IsFeature51Enable");
                OnPropertyChanged("IsFeature52Enable");
                OnPropertyChanged("IsFeature53Enable");
            }
        }
        public bool IsFeature52Enable
        {
            get
            {
                return (ControlPanelByte & MAKE_BREAK_MASKING) == SURROUND_MODE_ON;
            }
            set
            {
                if (value)
                {
                    ControlPanelByte &= DisableControlPanelBits;
                    ControlPanelByte |= SURROUND_MODE_ON;
                }
                else
                {
                    ControlPanelByte &= DisableControlPanelBits;
                    ControlPanelByte |= GETRECORD_ON;
                }

                OnPropertyChanged("IsFeature51Enable");
                OnPropertyChanged("IsFeature52Enable");
                OnPropertyChanged("IsFeature53Enable");
            }
        }
        public bool IsFeature53Enable
        {
            get
            {
                return (ControlPanelByte & MAKE_BREAK_MASKING) == PASSAGE_MODE;
            }
            set
            {
                if (value)
                {
                    ControlPanelByte |= PASSAGE_MODE;
                }
                else
                {
                    ControlPanelByte &= PASSAGE_MODE_BAK;
                }

                OnPropertyChanged("IsFeature51Enable");
                OnPropertyChanged("IsFeature52Enable");
                OnPropertyChanged("IsFeature53Enable");
            }
        }

        public bool IsFeature54Enable
        {
            get
            {
                return (ControlPanelByte & PIN_SAME_USER_ON) >= PIN_SAME_USER_ON;
            }
            set
            {
                if (value)
                {
                    ControlPanelByte &= PIN_SAME_USER_OFF_BAK;
                    ControlPanelByte |= PIN_SAME_USER_ON;
                }
                else
                {
                    ControlPanelByte &= PIN_SAME_USER_ON_BAK;
                    ControlPanelByte |= PIN_SAME_USER_OFF;
                }

                OnPropertyChanged("IsFeature54Enable");
                OnPropertyChanged("IsFeature55Enable");
            }
        }

        public bool IsFeature55Enable
        {
            get
            {
                return (ControlPanelByte & PIN_DIFF_ON) >= PIN_DIFF_ON;
            }
            set
            {
                if (value)
                {
                    ControlPanelByte &= PIN_DIFF_OFF_BAK;
                    ControlPanelByte |= PIN_DIFF_ON;
                }
                else
                {
                    ControlPanelByte &= PIN_DIFF_ON_BAK;
                    ControlPanelByte |= PIN_DIFF_OFF;

                }

                OnPropertyChanged("IsFeature54Enable");
                OnPropertyChanged("IsFeature55Enable");
            }
        }

    }

    #endregion

}
#pragma warning restore 1591
