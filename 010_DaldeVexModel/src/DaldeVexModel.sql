-- DaldeVex database schema for SQL Server, run by SQLDatabase.createDataBase in the new database.
-- Batches are separated by lines holding only GO. Tables follow DaldeVexModel.ssdl, each after the
-- tables it refers to (an import copies them in this order).

CREATE TABLE [dbo].[CardType] (
    [CardTypeID] nvarchar(100) NOT NULL,
    [IReader] bit NOT NULL,
    [CardSerialNumber] bit NOT NULL,
    CONSTRAINT [PK_CardType] PRIMARY KEY ([CardTypeID])
);
CREATE TABLE [dbo].[User] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Description] nvarchar(max) NULL,
    [FName] nvarchar(max) NULL,
    [UName] nvarchar(max) NOT NULL,
    [PWD] nvarchar(max) NULL,
    [UserLevel] int NOT NULL,
    [UserEnabled] bit NOT NULL,
    [IsAdmin] bit NOT NULL,
    CONSTRAINT [PK_User] PRIMARY KEY ([ID])
);
CREATE TABLE [dbo].[Account] (
    [AccountID] int IDENTITY(1,1) NOT NULL,
    [Description] nvarchar(max) NOT NULL,
    [SecurityKey] nvarchar(max) NOT NULL,
    [LockClock] bit NOT NULL,
    [MasterCode] nvarchar(max) NULL,
    [Ambush] nvarchar(max) NOT NULL,
    [UseAmbush] bit NOT NULL,
    [ShowUserId] bit NOT NULL,
    [User300Enabled] bit NOT NULL,
    [UsedEmergencyGroup] int NOT NULL,
    [IsProtected] bit NOT NULL,
    [ProtectedBy] int NULL,
    [ProtectionPassword] nvarchar(max) NULL,
    [IsWANVisible] bit NOT NULL,
    [USBOnly] bit NOT NULL,
    CONSTRAINT [PK_Account] PRIMARY KEY ([AccountID])
);
CREATE TABLE [dbo].[DTM] (
    [DTMID] int IDENTITY(1,1) NOT NULL,
    [ConfigNo] int NOT NULL,
    [AccountID] int NOT NULL,
    CONSTRAINT [PK_DTM] PRIMARY KEY ([DTMID])
);
CREATE TABLE [dbo].[Gateway] (
    [GatewayID] int IDENTITY(1,1) NOT NULL,
    [AccountID] int NOT NULL,
    [InSync] bit NOT NULL,
    [IsUSB] bit NOT NULL,
    [MACAddress] nvarchar(max) NOT NULL,
    [Description] nvarchar(max) NOT NULL,
    [UseDHCP] bit NOT NULL,
    [LastCommStatus] bit NULL,
    [IPAddress] nvarchar(max) NOT NULL,
    [SubNetMask] nvarchar(max) NOT NULL,
    [DefaultGatewayAddress] nvarchar(max) NULL,
    [WANAddress] nvarchar(max) NULL,
    [TCPPort] int NOT NULL,
    [UDPPort] int NOT NULL,
    [RemoteStatus] int NOT NULL,
    [WirelessMode] int NOT NULL,
    [SSID] nvarchar(max) NULL,
    [NetworkType] int NOT NULL,
    [WiFiChannelNo] int NOT NULL,
    [SecurityType] int NOT NULL,
    [Authentication] int NOT NULL,
    [Encryption] int NOT NULL,
    [KeyType] int NOT NULL,
    [Key1] nvarchar(max) NULL,
    [FWMajor] int NOT NULL,
    [FWMinor] int NOT NULL,
    [DHCPName] nvarchar(max) NULL,
    [RFChannel] int NOT NULL,
    [SyncWordUpper] int NOT NULL,
    [SyncWordLower] int NOT NULL,
    [Group] int NOT NULL,
    [Status] int NOT NULL,
    [AssignedLocks] int NOT NULL,
    [HostingSyncPending] bit NOT NULL,
    [LastUpdate] datetime NOT NULL,
    [IsExpanderSuported] bit NULL,
    [ExpanderGroupNo] int NOT NULL,
    CONSTRAINT [PK_Gateway] PRIMARY KEY ([GatewayID])
);
CREATE TABLE [dbo].[NetworkLock] (
    [NetworkLockID] int IDENTITY(1,1) NOT NULL,
    [AccountID] int NOT NULL,
    [SerialNo] nvarchar(max) NOT NULL,
    [GatewayID] int NOT NULL,
    [Assigned] int NOT NULL,
    [Address] int NOT NULL,
    [FWMajor] int NOT NULL,
    [FWMinor] int NOT NULL,
    [Model] nvarchar(max) NOT NULL,
    [LockType] int NOT NULL,
    [Passage] bit NOT NULL,
    [LowBattery] bit NOT NULL,
    [LockDown] bit NOT NULL,
    [CommFail] bit NOT NULL,
    [RSSI] float NOT NULL,
    [GWRSSI] float NOT NULL,
    [EMGPass] bit NOT NULL,
    [LastUpdate] datetime NOT NULL,
    [RFAddress] int NULL,
    [BluetoothMACAddress] nvarchar(max) NULL,
    [DoorAjar] bit NOT NULL,
    CONSTRAINT [PK_NetworkLock] PRIMARY KEY ([NetworkLockID])
);
CREATE TABLE [dbo].[LockProfile] (
    [LockProfileID] int IDENTITY(1,1) NOT NULL,
    [LockID] int NOT NULL,
    [AccountID] int NOT NULL,
    [Description] nvarchar(max) NOT NULL,
    [ModelType] int NOT NULL,
    [Model] nvarchar(max) NOT NULL,
    [Interface] int NOT NULL,
    [MaxUser] int NOT NULL,
    [Version] nvarchar(max) NOT NULL,
    [NetworkLockID] int NULL,
    [IsFeatureChanged] bit NOT NULL,
    [IsUserChanged] bit NOT NULL,
    [IsScheduleChanged] bit NOT NULL,
    CONSTRAINT [PK_LockProfile] PRIMARY KEY ([LockProfileID])
);
CREATE TABLE [dbo].[DTMDetail] (
    [DTMID] int NOT NULL,
    [LockProfileID] int NOT NULL,
    [Command] int NOT NULL,
    [Enabled] bit NOT NULL,
    CONSTRAINT [PK_DTMDetail] PRIMARY KEY ([DTMID], [LockProfileID])
);
CREATE TABLE [dbo].[EventLog] (
    [LogNo] int NOT NULL,
    [LockProfileID] int NOT NULL,
    [EventDateTime] datetime NULL,
    [UserID] int NULL,
    [User] nvarchar(max) NULL,
    [Event] nvarchar(max) NULL,
    [GlobalID] int NULL,
    [ModelType] int NULL,
    CONSTRAINT [PK_EventLog] PRIMARY KEY ([LogNo], [LockProfileID])
);
CREATE TABLE [dbo].[CardFormat] (
    [FormatName] nvarchar(100) NOT NULL,
    [CardTypeID] nvarchar(100) NOT NULL,
    [Driver] nvarchar(max) NOT NULL,
    [FormatLength] int NOT NULL,
    [FormatNumber] int NOT NULL,
    [CardNumberOffset] int NOT NULL,
    [CardCodeFirst] int NULL,
    [CardCodeLast] int NULL,
    [FacilityFirst] int NULL,
    [FacilityLast] int NULL,
    [SystemCodeFirst] int NULL,
    [SystemCodeLast] int NULL,
    [AgencyCodeFirst] int NULL,
    [AgencyCodeLast] int NULL,
    [CredentialSeriesFirst] int NULL,
    [CredentialSeriesLast] int NULL,
    [IssueFirst] int NULL,
    [IssueLast] int NULL,
    [PersonIdentifierFirst] int NULL,
    [PersonIdentifierLast] int NULL,
    [OrganizationCatFirst] int NULL,
    [OrganizationCatLast] int NULL,
    [OrganizationIdentifierFirst] int NULL,
    [OrganizationIdentifierLast] int NULL,
    [PerAssociationCatFirst] int NULL,
    [PerAssociationCatLast] int NULL,
    [CardSerialNumberFirst] int NULL,
    [CardSerialNumberLast] int NULL,
    [OddParityFiledFirst] int NULL,
    [OddParityFiledLast] int NULL,
    [EvenParityFiledFirst] int NULL,
    [EvenParityFiledLast] int NULL,
    [OddParityBit] int NULL,
    [EvenParityBit] int NULL,
    [IsMaskable] bit NULL,
    [FirstParityBitPosition] int NULL,
    [FirstParityBitType] int NULL,
    [SecondParityBitPosition] int NULL,
    [SecondParityBitType] int NULL,
    [ThirdParityBitPosition] int NULL,
    [ThirdParityBitType] int NULL,
    [FirstBitMask] nvarchar(max) NULL,
    [SecondBitMask] nvarchar(max) NULL,
    [ThirdBitMask] nvarchar(max) NULL,
    [ALPreEnable] bit NOT NULL,
    [ALPreValue] bit NOT NULL,
    [UserDefined] bit NOT NULL,
    [CanEdit] bit NOT NULL,
    [CanCopy] bit NOT NULL,
    [CanDelete] bit NOT NULL,
    [Parity] bit NOT NULL,
    [CustomParity] bit NOT NULL,
    [Bit75FIPS] bit NOT NULL,
    [Flags] int NOT NULL,
    [InputType] nvarchar(max) NULL,
    [DataFormat] nvarchar(max) NULL,
    [CustomField1] nvarchar(max) NULL,
    [CustomField2] nvarchar(max) NULL,
    [CustomField3] nvarchar(max) NULL,
    [CustomField4] nvarchar(max) NULL,
    [CustomField5] nvarchar(max) NULL,
    [CustomField6] nvarchar(max) NULL,
    [CustomField7] nvarchar(max) NULL,
    [CustomField8] nvarchar(max) NULL,
    [CustomField9] nvarchar(max) NULL,
    [CustomField10] nvarchar(max) NULL,
    [IsSwipeCardFormat] bit NOT NULL,
    CONSTRAINT [PK_CardFormat] PRIMARY KEY ([FormatName])
);
CREATE TABLE [dbo].[GlobalUser] (
    [GlobalUserID] int IDENTITY(1,1) NOT NULL,
    [AccountID] int NOT NULL,
    [ID] int NOT NULL,
    [User] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL,
    [UserEnabled] nvarchar(max) NULL,
    [UserInLock] nvarchar(max) NULL,
    [FirstName] nvarchar(max) NULL,
    [LastName] nvarchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [City] nvarchar(max) NULL,
    [State] nvarchar(max) NULL,
    [Zip] nvarchar(max) NULL,
    [Social] nvarchar(max) NULL,
    [Phone] nvarchar(max) NULL,
    [Comments] nvarchar(max) NULL,
    [CardType] nvarchar(100) NULL,
    [CardCode] nvarchar(max) NULL,
    [Facility] nvarchar(max) NULL,
    [AgencyCode] nvarchar(max) NULL,
    [CredentialSeries] nvarchar(max) NULL,
    [Issue] nvarchar(max) NULL,
    [PersonIdentifier] nvarchar(max) NULL,
    [OrganizationCat] nvarchar(max) NULL,
    [OrganizationIdentifier] nvarchar(max) NULL,
    [PerAssociationCat] nvarchar(max) NULL,
    [InputType] nvarchar(max) NULL,
    [ProxType] int NOT NULL,
    [RawCardData] nvarchar(max) NULL,
    [ProxLength] int NOT NULL,
    [CardID] nvarchar(max) NULL,
    [LockDown] bit NOT NULL,
    [BluetoothCredential] nvarchar(max) NULL,
    [ExpirationDate] datetime NULL,
    [Status] int NOT NULL,
    [UserCategoryNo] int NOT NULL,
    CONSTRAINT [PK_GlobalUser] PRIMARY KEY ([GlobalUserID])
);
CREATE TABLE [dbo].[LockUser] (
    [LockProfileID] int NOT NULL,
    [LockUserID] int NOT NULL,
    [GlobalUserID] int NULL,
    [Enabled] bit NOT NULL,
    [Group1] bit NOT NULL,
    [Group2] bit NOT NULL,
    [Group3] bit NOT NULL,
    [Group4] bit NOT NULL,
    [Level1] bit NOT NULL,
    [Level2] bit NOT NULL,
    [Level3] bit NOT NULL,
    [Level4] bit NOT NULL,
    [StatusByte] int NOT NULL,
    CONSTRAINT [PK_LockUser] PRIMARY KEY ([LockProfileID], [LockUserID])
);
CREATE TABLE [dbo].[Network] (
    [ConfigID] int IDENTITY(1,1) NOT NULL,
    [ConfigNo] int NOT NULL,
    [AccountID] int NOT NULL,
    [ScheduleActive] bit NOT NULL,
    [ScheduleTime] time NULL,
    [ScheduleRepeat] bit NOT NULL,
    [LastExecuted] datetime NULL,
    [Description] nvarchar(max) NULL,
    CONSTRAINT [PK_Network] PRIMARY KEY ([ConfigID])
);
CREATE TABLE [dbo].[NetworkDetail] (
    [ConfigID] int NOT NULL,
    [LockProfileID] int NOT NULL,
    [Command] int NOT NULL,
    [Enabled] bit NOT NULL,
    [Status] int NOT NULL,
    CONSTRAINT [PK_NetworkDetail] PRIMARY KEY ([ConfigID], [LockProfileID])
);
CREATE TABLE [dbo].[TimeZone] (
    [ZoneID] int IDENTITY(1,1) NOT NULL,
    [AccountID] int NOT NULL,
    [ZoneNo] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [IsHolidayTimeZone] bit NOT NULL,
    CONSTRAINT [PK_TimeZone] PRIMARY KEY ([ZoneID])
);
CREATE TABLE [dbo].[Schedule] (
    [LockProfileID] int NOT NULL,
    [EventNo] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Event] int NULL,
    [ID] int NULL,
    [ZoneID] int NULL,
    CONSTRAINT [PK_Schedule] PRIMARY KEY ([LockProfileID], [EventNo])
);
CREATE TABLE [dbo].[ScheduleView] (
    [LockProfileID] int NOT NULL,
    [SchedduleNo] int NOT NULL,
    [DayofMonth] nvarchar(max) NULL,
    [Month] nvarchar(max) NULL,
    [DayofWeek] nvarchar(max) NULL,
    [Time] nvarchar(max) NULL,
    [Event] nvarchar(max) NULL,
    [UserorGroup] nvarchar(max) NULL,
    [CompileData] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_ScheduleView] PRIMARY KEY ([LockProfileID], [SchedduleNo])
);
CREATE TABLE [dbo].[SavedSchedule] (
    [SavedScheduleId] int IDENTITY(1,1) NOT NULL,
    [Description] nvarchar(max) NOT NULL,
    [Model] nvarchar(max) NOT NULL,
    [AccountID] int NULL,
    [IsGlobal] bit NOT NULL,
    CONSTRAINT [PK_SavedSchedule] PRIMARY KEY ([SavedScheduleId])
);
CREATE TABLE [dbo].[SavedScheduleDetail] (
    [SavedScheduleId] int NOT NULL,
    [EventNo] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Event] int NULL,
    [ID] int NULL,
    [ZoneID] int NULL,
    CONSTRAINT [PK_SavedScheduleDetail] PRIMARY KEY ([SavedScheduleId], [EventNo])
);
CREATE TABLE [dbo].[GroupDescription] (
    [AccountID] int NOT NULL,
    [GroupName] nvarchar(100) NOT NULL,
    [Description] nvarchar(max) NULL,
    [IsSelected] bit NULL,
    CONSTRAINT [PK_GroupDescription] PRIMARY KEY ([AccountID], [GroupName])
);
CREATE TABLE [dbo].[OperatorPrivilege] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [OperatorId] int NOT NULL,
    [AccountId] int NOT NULL,
    [IsEnabled] bit NOT NULL,
    [CanCommunicate] bit NOT NULL,
    [CanGateway] bit NOT NULL,
    [CanUser] bit NOT NULL,
    [CanGeneratePIN] bit NOT NULL,
    [CanLockProfile] bit NOT NULL,
    [CanFeatureAndSchedule] bit NOT NULL,
    CONSTRAINT [PK_OperatorPrivilege] PRIMARY KEY ([Id])
);
CREATE TABLE [dbo].[DaldeVexStatic] (
    [Version] nvarchar(100) NOT NULL,
    [USBSerial] nvarchar(max) NULL,
    [USBLinkName] nvarchar(max) NULL,
    [USBHosted] int NOT NULL,
    [DateAdded] datetime NOT NULL,
    [BackupInterval] int NULL,
    [LastBackupLocation] nvarchar(max) NULL,
    [UsedData1] nvarchar(max) NULL,
    [UserData2] nvarchar(max) NULL,
    [UserData3] nvarchar(max) NULL,
    [UserData4] nvarchar(max) NULL,
    [UserData5] nvarchar(max) NULL,
    [DateUpdated] datetime NULL,
    CONSTRAINT [PK_DaldeVexStatic] PRIMARY KEY ([Version])
);
CREATE TABLE [dbo].[Expander] (
    [ExpanderID] int IDENTITY(1,1) NOT NULL,
    [Description] nvarchar(max) NULL,
    [AccountID] int NOT NULL,
    [GatewayID] int NOT NULL,
    [RFAddress] int NOT NULL,
    [SerialNumber] nvarchar(max) NOT NULL,
    [ReturnRoutingByte] int NULL,
    [DestinationByte] int NULL,
    [FWMajor] int NULL,
    [FWMinor] int NULL,
    [ExpanderStatus] int NULL,
    [ExpanderConfigStatus] int NULL,
    [GroupNumber] int NULL,
    [RSSI] int NULL,
    CONSTRAINT [PK_Expander] PRIMARY KEY ([ExpanderID])
);
CREATE TABLE [dbo].[Feature] (
    [LockProfileID] int NOT NULL,
    [Feature1] bit NOT NULL,
    [Feature2] bit NOT NULL,
    [Feature3] bit NOT NULL,
    [Feature4] int NOT NULL,
    [Feature5] int NOT NULL,
    [Feature6] bit NOT NULL,
    [Feature7] bit NOT NULL,
    [Feature8] bit NOT NULL,
    [Feature9] bit NOT NULL,
    [Feature10] bit NOT NULL,
    [Feature11] bit NOT NULL,
    [Feature12] bit NOT NULL,
    [Feature13] bit NOT NULL,
    [Feature14] bit NOT NULL,
    [Feature15] bit NOT NULL,
    [Feature16] int NOT NULL,
    [Feature17] bit NOT NULL,
    [PassageOn] bit NOT NULL,
    [SounderOff] bit NOT NULL,
    [EntryDelay] int NOT NULL,
    [PassageToggle] bit NOT NULL,
    [StatusRelay] bit NOT NULL,
    [DisableUnit] bit NOT NULL,
    [CommMode] bit NOT NULL,
    [ForceUnlock] bit NOT NULL,
    [ForceLock] bit NOT NULL,
    [Doorbell] bit NOT NULL,
    [EntrySound] bit NOT NULL,
    [AjarSound] bit NOT NULL,
    [DoorNo] int NOT NULL,
    [Group2Passage] bit NOT NULL,
    [Group23Passage] bit NOT NULL,
    [DayLight] int NOT NULL,
    [LockBit] bit NOT NULL,
    [LogMaxSize] int NULL,
    [GroupMaster1] bit NOT NULL,
    [GroupMaster2] bit NOT NULL,
    [GroupMaster3] bit NOT NULL,
    [GroupMaster4] bit NOT NULL,
    [SendDoor] bit NOT NULL,
    [MaxLogLength] int NOT NULL,
    [EntryPassage] bit NOT NULL,
    [ExitPassage] bit NOT NULL,
    [PrivacyEnable] bit NOT NULL,
    [PrivacyDuration] int NOT NULL,
    [Group3Once] bit NOT NULL,
    [DoorAjar] bit NOT NULL,
    [DoorAjarDur] int NOT NULL,
    [RelayOnAjar] bit NOT NULL,
    [RelayOnForcedDoor] bit NOT NULL,
    [AdjustDST] nvarchar(max) NOT NULL,
    [LockDown] bit NOT NULL,
    [DisableUsers] bit NOT NULL,
    [TwoDoorMode] bit NOT NULL,
    [ForcedDoorDetection] bit NOT NULL,
    [SoundOnEmergency] bit NOT NULL,
    [LockDownLEDFlag] tinyint NOT NULL,
    [EmgFlagByte] tinyint NOT NULL,
    [DeadboltSupport] tinyint NOT NULL,
    [RelayByte1] tinyint NOT NULL,
    [RelayByte2] tinyint NOT NULL,
    [ControlPanelByte] tinyint NOT NULL,
    CONSTRAINT [PK_Feature] PRIMARY KEY ([LockProfileID])
);
CREATE TABLE [dbo].[DBAudit] (
    [AuditId] int IDENTITY(1,1) NOT NULL,
    [Action] nvarchar(max) NOT NULL,
    [Description] nvarchar(max) NULL,
    [OperatorName] nvarchar(max) NOT NULL,
    [UpdateTime] datetime NULL,
    [Location] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_DBAudit] PRIMARY KEY ([AuditId])
);
CREATE TABLE [dbo].[Notification] (
    [Id] bigint IDENTITY(1,1) NOT NULL,
    [LoggedTime] datetime NOT NULL,
    [TransmitTime] datetime NULL,
    [Destination] nvarchar(max) NULL,
    [Subject] nvarchar(max) NULL,
    [EventData] nvarchar(max) NULL,
    [Status] int NULL,
    [MessageId] nvarchar(max) NULL,
    [GlobalUserId] int NULL,
    CONSTRAINT [PK_Notification] PRIMARY KEY ([Id])
);
CREATE TABLE [dbo].[TimeZoneDetail] (
    [ZoneDetailsID] int IDENTITY(1,1) NOT NULL,
    [ZoneID] int NOT NULL,
    [Day] nvarchar(max) NOT NULL,
    [Start] time NULL,
    [End] time NULL,
    [Month] int NOT NULL,
    [DayofMonth] int NOT NULL,
    [Status] bit NOT NULL,
    [DayNo] int NOT NULL,
    [EndMonth] int NOT NULL,
    [EndDayofMonth] int NOT NULL,
    [IsHolidayTimeDetails] bit NOT NULL,
    CONSTRAINT [PK_TimeZoneDetail] PRIMARY KEY ([ZoneDetailsID])
);
CREATE TABLE [dbo].[SavedTimeZone] (
    [SavedScheduleId] int NOT NULL,
    [ZoneID] int NOT NULL,
    [AccountID] int NOT NULL,
    [ZoneNo] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [IsHolidayTimeZone] bit NOT NULL,
    CONSTRAINT [PK_SavedTimeZone] PRIMARY KEY ([SavedScheduleId], [ZoneID], [AccountID])
);
CREATE TABLE [dbo].[SavedTimeZoneDetail] (
    [SavedScheduleId] int NOT NULL,
    [ZoneDetailsID] int NOT NULL,
    [ZoneID] int NOT NULL,
    [Day] nvarchar(100) NOT NULL,
    [Start] time NULL,
    [End] time NULL,
    [Month] int NOT NULL,
    [DayofMonth] int NOT NULL,
    [Status] bit NOT NULL,
    [DayNo] int NOT NULL,
    [EndMonth] int NOT NULL,
    [EndDayofMonth] int NOT NULL,
    [IsHolidayTimeDetails] bit NOT NULL,
    CONSTRAINT [PK_SavedTimeZoneDetail] PRIMARY KEY ([SavedScheduleId], [ZoneDetailsID], [ZoneID], [Day])
);
CREATE TABLE [dbo].[GlobalUserCategory] (
    [UserCategoryNo] int NOT NULL,
    [CategoryName] nvarchar(max) NULL,
    CONSTRAINT [PK_GlobalUserCategory] PRIMARY KEY ([UserCategoryNo])
);

ALTER TABLE [dbo].[Account] ADD CONSTRAINT [FK_Account_User] FOREIGN KEY ([ProtectedBy]) REFERENCES [dbo].[User] ([ID]);
ALTER TABLE [dbo].[CardFormat] ADD CONSTRAINT [FK_CardFormat_CardType] FOREIGN KEY ([CardTypeID]) REFERENCES [dbo].[CardType] ([CardTypeID]);
ALTER TABLE [dbo].[DTMDetail] ADD CONSTRAINT [FK_DTMDetail_DTM] FOREIGN KEY ([DTMID]) REFERENCES [dbo].[DTM] ([DTMID]);
ALTER TABLE [dbo].[DTMDetail] ADD CONSTRAINT [FK_DTMDetail_LockProfile] FOREIGN KEY ([LockProfileID]) REFERENCES [dbo].[LockProfile] ([LockProfileID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[DTM] ADD CONSTRAINT [FK_DTM_Account] FOREIGN KEY ([AccountID]) REFERENCES [dbo].[Account] ([AccountID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[EventLog] ADD CONSTRAINT [FK_EventLog_LockProfile] FOREIGN KEY ([LockProfileID]) REFERENCES [dbo].[LockProfile] ([LockProfileID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[Expander] ADD CONSTRAINT [FK_Expander_Account] FOREIGN KEY ([AccountID]) REFERENCES [dbo].[Account] ([AccountID]);
ALTER TABLE [dbo].[Expander] ADD CONSTRAINT [FK_Expander_Gateway] FOREIGN KEY ([GatewayID]) REFERENCES [dbo].[Gateway] ([GatewayID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[Feature] ADD CONSTRAINT [FK_Feature_LockProfile] FOREIGN KEY ([LockProfileID]) REFERENCES [dbo].[LockProfile] ([LockProfileID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[Gateway] ADD CONSTRAINT [FK_Gateway_Account] FOREIGN KEY ([AccountID]) REFERENCES [dbo].[Account] ([AccountID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[GlobalUser] ADD CONSTRAINT [FK_GlobalUser_Account] FOREIGN KEY ([AccountID]) REFERENCES [dbo].[Account] ([AccountID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[GlobalUser] ADD CONSTRAINT [FK_GlobalUser_CardFormat] FOREIGN KEY ([CardType]) REFERENCES [dbo].[CardFormat] ([FormatName]);
ALTER TABLE [dbo].[GroupDescription] ADD CONSTRAINT [FK_GroupDescription_Account] FOREIGN KEY ([AccountID]) REFERENCES [dbo].[Account] ([AccountID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[LockProfile] ADD CONSTRAINT [FK_LockProfile_Account] FOREIGN KEY ([AccountID]) REFERENCES [dbo].[Account] ([AccountID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[LockProfile] ADD CONSTRAINT [FK_LockProfile_NetworkLock] FOREIGN KEY ([NetworkLockID]) REFERENCES [dbo].[NetworkLock] ([NetworkLockID]);
ALTER TABLE [dbo].[LockUser] ADD CONSTRAINT [FK_LockUser_GlobalUser] FOREIGN KEY ([GlobalUserID]) REFERENCES [dbo].[GlobalUser] ([GlobalUserID]);
ALTER TABLE [dbo].[LockUser] ADD CONSTRAINT [FK_LockUser_LockProfile] FOREIGN KEY ([LockProfileID]) REFERENCES [dbo].[LockProfile] ([LockProfileID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[NetworkDetail] ADD CONSTRAINT [FK_NetworkDetail_LockProfile] FOREIGN KEY ([LockProfileID]) REFERENCES [dbo].[LockProfile] ([LockProfileID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[NetworkLock] ADD CONSTRAINT [FK_NetworkLock_Account] FOREIGN KEY ([AccountID]) REFERENCES [dbo].[Account] ([AccountID]);
ALTER TABLE [dbo].[NetworkLock] ADD CONSTRAINT [FK_NetworkLock_Gateway] FOREIGN KEY ([GatewayID]) REFERENCES [dbo].[Gateway] ([GatewayID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[Network] ADD CONSTRAINT [FK_Network_Account] FOREIGN KEY ([AccountID]) REFERENCES [dbo].[Account] ([AccountID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[NetworkDetail] ADD CONSTRAINT [FK_Network_NetworkDetail] FOREIGN KEY ([ConfigID]) REFERENCES [dbo].[Network] ([ConfigID]);
ALTER TABLE [dbo].[Notification] ADD CONSTRAINT [FK_Notification_GlobalUser] FOREIGN KEY ([GlobalUserId]) REFERENCES [dbo].[GlobalUser] ([GlobalUserID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[OperatorPrivilege] ADD CONSTRAINT [FK_OperatorPrivilege_Account] FOREIGN KEY ([AccountId]) REFERENCES [dbo].[Account] ([AccountID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[OperatorPrivilege] ADD CONSTRAINT [FK_OperatorPrivilege_User] FOREIGN KEY ([OperatorId]) REFERENCES [dbo].[User] ([ID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[SavedScheduleDetail] ADD CONSTRAINT [FK_SavedScheduleDetail_SavedSchedule] FOREIGN KEY ([SavedScheduleId]) REFERENCES [dbo].[SavedSchedule] ([SavedScheduleId]) ON DELETE CASCADE;
ALTER TABLE [dbo].[SavedTimeZoneDetail] ADD CONSTRAINT [FK_SavedTimeZoneDetails_SavedSchedule] FOREIGN KEY ([SavedScheduleId]) REFERENCES [dbo].[SavedSchedule] ([SavedScheduleId]) ON DELETE CASCADE;
ALTER TABLE [dbo].[SavedTimeZone] ADD CONSTRAINT [FK_SavedTimeZone_SavedSchedule] FOREIGN KEY ([SavedScheduleId]) REFERENCES [dbo].[SavedSchedule] ([SavedScheduleId]) ON DELETE CASCADE;
ALTER TABLE [dbo].[ScheduleView] ADD CONSTRAINT [FK_ScheduleView_LockProfile] FOREIGN KEY ([LockProfileID]) REFERENCES [dbo].[LockProfile] ([LockProfileID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[Schedule] ADD CONSTRAINT [FK_Schedule_LockProfile] FOREIGN KEY ([LockProfileID]) REFERENCES [dbo].[LockProfile] ([LockProfileID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[Schedule] ADD CONSTRAINT [FK_Schedule_TimeZone] FOREIGN KEY ([ZoneID]) REFERENCES [dbo].[TimeZone] ([ZoneID]);
ALTER TABLE [dbo].[TimeZoneDetail] ADD CONSTRAINT [FK_TimeZoneDetail_TimeZone] FOREIGN KEY ([ZoneID]) REFERENCES [dbo].[TimeZone] ([ZoneID]) ON DELETE CASCADE;
ALTER TABLE [dbo].[TimeZone] ADD CONSTRAINT [FK_TimeZone_Account] FOREIGN KEY ([AccountID]) REFERENCES [dbo].[Account] ([AccountID]) ON DELETE CASCADE;
GO
CREATE PROCEDURE [dbo].[makeLockProfiles]
    @accountID int,
    @totalLockProfile int,
    @description nvarchar(max),
    @version nvarchar(max),
    @model nvarchar(max),
    @modelType int,
    @interface int,
    @noUser int,
    @majorModel nvarchar(max),
    @dayLightSaving bit,
    @dayLight int,
    @passTime int,
    @lockDown bit,
    @lockProfileID int OUTPUT,
    @cloneLockProfileID int,
    @entryPassage bit,
    @exitPassage bit,
    @privacyEnable bit,
    @privacyDuration int,
    @checkCard bit,
    @levelApplicable bit,
    @startNormalUserID int
AS
BEGIN
    -- Adds totalLockProfile lock profiles to the account, each with the next free LockID, its
    -- Feature row and its LockUser rows 1..noUser, or with copies of the Feature, LockUser, Schedule
    -- and ScheduleView rows of cloneLockProfileID. lockProfileID returns the first new profile.
    -- majorModel, dayLightSaving and startNormalUserID describe the model in the program; no
    -- column holds them.
    SET NOCOUNT ON;
    SET XACT_ABORT ON;
    DECLARE @n int = 0, @count int = ISNULL(@totalLockProfile, 1), @lockID int, @newID int, @user300 bit;
    SELECT @user300 = [User300Enabled] FROM [dbo].[Account] WHERE [AccountID] = @accountID;
    SET @lockProfileID = NULL;
    BEGIN TRANSACTION;
    WHILE @n < @count
    BEGIN
        SET @n = @n + 1;
        SELECT @lockID = ISNULL(MAX([LockID]), 0) + 1 FROM [dbo].[LockProfile] WHERE [AccountID] = @accountID;
        INSERT INTO [dbo].[LockProfile] ([LockID], [AccountID], [Description], [ModelType], [Model], [Interface], [MaxUser], [Version], [NetworkLockID], [IsFeatureChanged], [IsUserChanged], [IsScheduleChanged])
        VALUES (@lockID, @accountID, CASE WHEN @count > 1 THEN @description + N' ' + CAST(@n AS nvarchar(10)) ELSE @description END,
                @modelType, @model, @interface, @noUser, @version, NULL, 1, 1, 1);
        SET @newID = SCOPE_IDENTITY();
        IF @lockProfileID IS NULL SET @lockProfileID = @newID;
        IF @cloneLockProfileID IS NOT NULL
        BEGIN
            INSERT INTO [dbo].[Feature] ([LockProfileID], [Feature1], [Feature2], [Feature3], [Feature4], [Feature5], [Feature6], [Feature7], [Feature8], [Feature9], [Feature10], [Feature11], [Feature12], [Feature13], [Feature14], [Feature15], [Feature16], [Feature17], [PassageOn], [SounderOff], [EntryDelay], [PassageToggle], [StatusRelay], [DisableUnit], [CommMode], [ForceUnlock], [ForceLock], [Doorbell], [EntrySound], [AjarSound], [DoorNo], [Group2Passage], [Group23Passage], [DayLight], [LockBit], [LogMaxSize], [GroupMaster1], [GroupMaster2], [GroupMaster3], [GroupMaster4], [SendDoor], [MaxLogLength], [EntryPassage], [ExitPassage], [PrivacyEnable], [PrivacyDuration], [Group3Once], [DoorAjar], [DoorAjarDur], [RelayOnAjar], [RelayOnForcedDoor], [AdjustDST], [LockDown], [DisableUsers], [TwoDoorMode], [ForcedDoorDetection], [SoundOnEmergency], [LockDownLEDFlag], [EmgFlagByte], [DeadboltSupport], [RelayByte1], [RelayByte2], [ControlPanelByte])
            SELECT @newID, [Feature1], [Feature2], [Feature3], [Feature4], [Feature5], [Feature6], [Feature7], [Feature8], [Feature9], [Feature10], [Feature11], [Feature12], [Feature13], [Feature14], [Feature15], [Feature16], [Feature17], [PassageOn], [SounderOff], [EntryDelay], [PassageToggle], [StatusRelay], [DisableUnit], [CommMode], [ForceUnlock], [ForceLock], [Doorbell], [EntrySound], [AjarSound], @lockID, [Group2Passage], [Group23Passage], [DayLight], [LockBit], [LogMaxSize], [GroupMaster1], [GroupMaster2], [GroupMaster3], [GroupMaster4], [SendDoor], [MaxLogLength], [EntryPassage], [ExitPassage], [PrivacyEnable], [PrivacyDuration], [Group3Once], [DoorAjar], [DoorAjarDur], [RelayOnAjar], [RelayOnForcedDoor], [AdjustDST], [LockDown], [DisableUsers], [TwoDoorMode], [ForcedDoorDetection], [SoundOnEmergency], [LockDownLEDFlag], [EmgFlagByte], [DeadboltSupport], [RelayByte1], [RelayByte2], [ControlPanelByte] FROM [dbo].[Feature] WHERE [LockProfileID] = @cloneLockProfileID;
            INSERT INTO [dbo].[LockUser] ([LockProfileID], [LockUserID], [GlobalUserID], [Enabled], [Group1], [Group2], [Group3], [Group4], [Level1], [Level2], [Level3], [Level4], [StatusByte])
            SELECT @newID, [LockUserID], [GlobalUserID], [Enabled], [Group1], [Group2], [Group3], [Group4], [Level1], [Level2], [Level3], [Level4], [StatusByte] FROM [dbo].[LockUser] WHERE [LockProfileID] = @cloneLockProfileID;
            INSERT INTO [dbo].[Schedule] ([LockProfileID], [EventNo], [Description], [Event], [ID], [ZoneID])
            SELECT @newID, [EventNo], [Description], [Event], [ID], [ZoneID] FROM [dbo].[Schedule] WHERE [LockProfileID] = @cloneLockProfileID;
            INSERT INTO [dbo].[ScheduleView] ([LockProfileID], [SchedduleNo], [DayofMonth], [Month], [DayofWeek], [Time], [Event], [UserorGroup], [CompileData])
            SELECT @newID, [SchedduleNo], [DayofMonth], [Month], [DayofWeek], [Time], [Event], [UserorGroup], [CompileData] FROM [dbo].[ScheduleView] WHERE [LockProfileID] = @cloneLockProfileID;
        END
        ELSE
        BEGIN
            INSERT INTO [dbo].[Feature] ([LockProfileID], [Feature1], [Feature2], [Feature3], [Feature4], [Feature5], [Feature6], [Feature7], [Feature8], [Feature9], [Feature10], [Feature11], [Feature12], [Feature13], [Feature14], [Feature15], [Feature16], [Feature17], [PassageOn], [SounderOff], [EntryDelay], [PassageToggle], [StatusRelay], [DisableUnit], [CommMode], [ForceUnlock], [ForceLock], [Doorbell], [EntrySound], [AjarSound], [DoorNo], [Group2Passage], [Group23Passage], [DayLight], [LockBit], [LogMaxSize], [GroupMaster1], [GroupMaster2], [GroupMaster3], [GroupMaster4], [SendDoor], [MaxLogLength], [EntryPassage], [ExitPassage], [PrivacyEnable], [PrivacyDuration], [Group3Once], [DoorAjar], [DoorAjarDur], [RelayOnAjar], [RelayOnForcedDoor], [AdjustDST], [LockDown], [DisableUsers], [TwoDoorMode], [ForcedDoorDetection], [SoundOnEmergency], [LockDownLEDFlag], [EmgFlagByte], [DeadboltSupport], [RelayByte1], [RelayByte2], [ControlPanelByte])
            VALUES (@newID, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, ISNULL(@passTime, 0), 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, @lockID, 0, 0, ISNULL(@dayLight, 0), 0, NULL, 0, 0, 0, 0, 0, 0, ISNULL(@entryPassage, 0), ISNULL(@exitPassage, 0), ISNULL(@privacyEnable, 0), ISNULL(@privacyDuration, 0), 0, 0, 0, 0, 0, N'00000000', ISNULL(@lockDown, 0), 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            -- One row per user slot, linked to the account's global user with that ID and enabled
            -- by the rules of GlobalUser.resetUserInLock: slot 300 needs User300Enabled, a user
            -- needs a code or a card, and a checkCard model needs a card. Levels follow the slot
            -- when the model is levelApplicable.
            WITH [Slots] AS (SELECT 1 AS [ID] UNION ALL SELECT [ID] + 1 FROM [Slots] WHERE [ID] < ISNULL(@noUser, 0))
            INSERT INTO [dbo].[LockUser] ([LockProfileID], [LockUserID], [GlobalUserID], [Enabled], [Group1], [Group2], [Group3], [Group4], [Level1], [Level2], [Level3], [Level4], [StatusByte])
            SELECT @newID, u.[ID], u.[GlobalUserID], u.[En], 0, 0, 0, 0,
                CASE WHEN u.[En] = 1 AND ISNULL(@levelApplicable, 0) = 1 AND u.[ID] <= 11 THEN 1 ELSE 0 END,
                CASE WHEN u.[En] = 1 AND ISNULL(@levelApplicable, 0) = 1 AND u.[ID] <= 11 THEN 1 ELSE 0 END,
                CASE WHEN u.[En] = 1 AND ISNULL(@levelApplicable, 0) = 1 AND u.[ID] <= 6 THEN 1 ELSE 0 END,
                CASE WHEN u.[En] = 1 AND ISNULL(@levelApplicable, 0) = 1 AND u.[ID] = 1 THEN 1 ELSE 0 END,
                1
            FROM (SELECT s.[ID], g.[GlobalUserID],
                    CASE WHEN g.[GlobalUserID] IS NULL THEN 0
                         WHEN s.[ID] = 300 AND ISNULL(@user300, 0) = 0 THEN 0
                         WHEN ISNULL(g.[Code], N'') = N'' AND ISNULL(g.[CardType], N'') = N'' THEN 0
                         WHEN ISNULL(@checkCard, 0) = 1 AND ISNULL(g.[CardType], N'') = N'' THEN 0
                         ELSE 1 END AS [En]
                  FROM [Slots] s LEFT JOIN [dbo].[GlobalUser] g ON g.[AccountID] = @accountID AND g.[ID] = s.[ID]) u
            OPTION (MAXRECURSION 0);
        END
    END
    COMMIT TRANSACTION;
END
GO
