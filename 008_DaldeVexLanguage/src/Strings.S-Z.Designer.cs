namespace DaldeVex.Language {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to Error reading lock status - security error..
        /// </summary>
        public static string SecurityErrorFormat {
            get => ResourceManager.GetString("SecurityErrorFormat", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security PIN.
        /// </summary>
        public static string SecurityPassword {
            get => ResourceManager.GetString("SecurityPassword", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This allows an added layer of security, while the lock is unlocked (Privacy On). Before the user can open the lock or enter the status screen, the user will be prompted for a PIN. The PIN can consist of 5-8 digits..
        /// </summary>
        public static string SecurityPassword_Msg {
            get => ResourceManager.GetString("SecurityPassword_Msg", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Security PIN....
        /// </summary>
        public static string SecurityPassword_SetSecurityPassword_Menu {
            get => ResourceManager.GetString("SecurityPassword_SetSecurityPassword_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security PIN has been set successfully..
        /// </summary>
        public static string SecurityPassword_SetSuccessfully {
            get => ResourceManager.GetString("SecurityPassword_SetSuccessfully", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select All.
        /// </summary>
        public static string SelectAll {
            get => ResourceManager.GetString("SelectAll", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected.
        /// </summary>
        public static string Selected {
            get => ResourceManager.GetString("Selected", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select highlighted..
        /// </summary>
        public static string SelectHighlighted {
            get => ResourceManager.GetString("SelectHighlighted", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select the Lock(s) that you want to transfer..
        /// </summary>
        public static string SelectLockToTransfer {
            get => ResourceManager.GetString("SelectLockToTransfer", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a saved schedule..
        /// </summary>
        public static string SelectSavedSchedule {
            get => ResourceManager.GetString("SelectSavedSchedule", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the Gateway that you want to transfer the Locks to..
        /// </summary>
        public static string SelectTargetGateway {
            get => ResourceManager.GetString("SelectTargetGateway", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send.
        /// </summary>
        public static string Send {
            get => ResourceManager.GetString("Send", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Date and Time update.
        /// </summary>
        public static string SendDateTimeUpdate {
            get => ResourceManager.GetString("SendDateTimeUpdate", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Expander Table.
        /// </summary>
        public static string SendExpanderTable {
            get => ResourceManager.GetString("SendExpanderTable", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Features.
        /// </summary>
        public static string SendFeatures {
            get => ResourceManager.GetString("SendFeatures", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending {0} to {1}..
        /// </summary>
        public static string SendingCommandFormat {
            get => ResourceManager.GetString("SendingCommandFormat", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending Date and Time....
        /// </summary>
        public static string SendingDateTime {
            get => ResourceManager.GetString("SendingDateTime", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending Packet {0} of {1}.
        /// </summary>
        public static string SendingPacket {
            get => ResourceManager.GetString("SendingPacket", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending lock profile for {0} to {1}.
        /// </summary>
        public static string SendingProfile {
            get => ResourceManager.GetString("SendingProfile", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Notification.
        /// </summary>
        public static string SendNotification {
            get => ResourceManager.GetString("SendNotification", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send/Receive all.
        /// </summary>
        public static string SendReceiveAll {
            get => ResourceManager.GetString("SendReceiveAll", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Schedules.
        /// </summary>
        public static string SendSchedules {
            get => ResourceManager.GetString("SendSchedules", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send to.
        /// </summary>
        public static string SendTo {
            get => ResourceManager.GetString("SendTo", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send to Lock.
        /// </summary>
        public static string SendToLock {
            get => ResourceManager.GetString("SendToLock", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Users.
        /// </summary>
        public static string SendUsers {
            get => ResourceManager.GetString("SendUsers", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sent at.
        /// </summary>
        public static string SentAt {
            get => ResourceManager.GetString("SentAt", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max card number should be 05000000, 05000001, 05000002, .. etc.
        /// </summary>
        public static string SequentialMaxCard_Message {
            get => ResourceManager.GetString("SequentialMaxCard_Message", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequential card numbers.
        /// </summary>
        public static string SequentialMaxCard_Title {
            get => ResourceManager.GetString("SequentialMaxCard_Title", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial #:.
        /// </summary>
        public static string SerialNo {
            get => ResourceManager.GetString("SerialNo", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number:.
        /// </summary>
        public static string SerialNumber {
            get => ResourceManager.GetString("SerialNumber", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4000 Series.
        /// </summary>
        public static string Series4K {
            get => ResourceManager.GetString("Series4K", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server.
        /// </summary>
        public static string Server {
            get => ResourceManager.GetString("Server", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency Attempts.
        /// </summary>
        public static string SetEmergencyAttempts {
            get => ResourceManager.GetString("SetEmergencyAttempts", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency Description.
        /// </summary>
        public static string SetEmergencyDescription {
            get => ResourceManager.GetString("SetEmergencyDescription", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency Groups.
        /// </summary>
        public static string SetEmergencyGroups {
            get => ResourceManager.GetString("SetEmergencyGroups", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending Set Ex-Discovery Command to LockID {0}. Waiting for response..
        /// </summary>
        public static string SetExDiscoCommandReceived {
            get => ResourceManager.GetString("SetExDiscoCommandReceived", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending Set Ex-Discovery with RSSI Command to LockID {0}. Waiting for response..
        /// </summary>
        public static string SetExDiscoveryRSSICommandReceived {
            get => ResourceManager.GetString("SetExDiscoveryRSSICommandReceived", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway Groups.
        /// </summary>
        public static string SetGatewayGroups {
            get => ResourceManager.GetString("SetGatewayGroups", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Network Adapter.
        /// </summary>
        public static string SetNetworkAdapter {
            get => ResourceManager.GetString("SetNetworkAdapter", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Operator Privilege.
        /// </summary>
        public static string SetOperatorPrivilege {
            get => ResourceManager.GetString("SetOperatorPrivilege", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Privilege.
        /// </summary>
        public static string SetPrivilege {
            get => ResourceManager.GetString("SetPrivilege", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set/Change Protection Password ( 4-8 digits )....
        /// </summary>
        public static string SetProtectionPassword_Menu {
            get => ResourceManager.GetString("SetProtectionPassword_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Security PIN.
        /// </summary>
        public static string SetSecurityPassword {
            get => ResourceManager.GetString("SetSecurityPassword", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set View PIN.
        /// </summary>
        public static string SetViewPIN {
            get => ResourceManager.GetString("SetViewPIN", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Options.
        /// </summary>
        public static string ShowOptions_Menu {
            get => ResourceManager.GetString("ShowOptions_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Remote Info.
        /// </summary>
        public static string ShowRemoteInfo {
            get => ResourceManager.GetString("ShowRemoteInfo", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutdown due to unhandled exception.
        /// </summary>
        public static string ShutdownUnhandledException {
            get => ResourceManager.GetString("ShutdownUnhandledException", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal.
        /// </summary>
        public static string Signal {
            get => ResourceManager.GetString("Signal", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position represents the location of the third bit in the Card Code. Position values can range from 1 to 30, with 1 = LSB of LSW and 30 = MSB of MSW..
        /// </summary>
        public static string SmartCard_BitPositionInfo {
            get => ResourceManager.GetString("SmartCard_BitPositionInfo", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card Type &apos;  SmartPass&apos; uses 30 bit card codes. SmartPass uses 3 of the 30 bits in the Card Code to perform various functions in a smart card reader and the access control system. The Smart Pass card reader reads only the 30 bits in a card code, but will ignore the bits used for other functions, however these bits are important for the lock to recognize. By using Smart Card Assistant the user is able to select any of the first 24 bits for a SmartPass code. Select a bit that is within the Card Code under a &apos;Zero Position&apos; column and the appropriate ..
        /// </summary>
        public static string SmartCard_BitSelectInstruction {
            get => ResourceManager.GetString("SmartCard_BitSelectInstruction", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmartKey.
        /// </summary>
        public static string SmartPass {
            get => ResourceManager.GetString("SmartPass", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sounder.
        /// </summary>
        public static string Sounder {
            get => ResourceManager.GetString("Sounder", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Space.
        /// </summary>
        public static string Space {
            get => ResourceManager.GetString("Space", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stored Procedure to change Lock IDs.
        /// </summary>
        public static string SprocExec {
            get => ResourceManager.GetString("SprocExec", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CopyUsersToAccount.
        /// </summary>
        public static string SprocName_CopyUsersToAccount {
            get => ResourceManager.GetString("SprocName_CopyUsersToAccount", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeleteUsersFromAccount.
        /// </summary>
        public static string SprocName_DeleteUsersFromAccount {
            get => ResourceManager.GetString("SprocName_DeleteUsersFromAccount", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableDisableUsersFromAccounts.
        /// </summary>
        public static string SprocName_EnableDisableUsersFromAccounts {
            get => ResourceManager.GetString("SprocName_EnableDisableUsersFromAccounts", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to @pIdlist = &lt;Id List&gt;, 
        ///@pOrigAID = &lt;Source Account ID&gt;, 
        ///@pTargetIDs = &lt;Target Account IDs&gt;, 
        ///@pRecomend = 1.
        /// </summary>
        public static string SprocParameters_CopyUsersToAccount {
            get => ResourceManager.GetString("SprocParameters_CopyUsersToAccount", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to @IdList = &lt;Id List&gt;,
        ///@AccountId = &lt;Account Id&gt;,
        ///@RecomSuccess = 1,
        ///@RecomFail = 2
        /// </summary>
        public static string SprocParameters_DeleteUsersFromAccount {
            get => ResourceManager.GetString("SprocParameters_DeleteUsersFromAccount", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to @idList = &lt;Id Lists&gt;,
        ///@statusValue = &lt;Status values(0/1)&gt;,
        ///@recomSuccess = 1,
        ///@recomFailure = 2.
        /// </summary>
        public static string SprocParameters_EnableDisableUsersFromAccounts {
            get => ResourceManager.GetString("SprocParameters_EnableDisableUsersFromAccounts", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recommended Account ID.
        /// </summary>
        public static string SqlParameter_AccountId {
            get => ResourceManager.GetString("SqlParameter_AccountId", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CommaSeparatedCodeList.
        /// </summary>
        public static string SqlParameter_CodeList {
            get => ResourceManager.GetString("SqlParameter_CodeList", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CommaSeparatedIdList.
        /// </summary>
        public static string SqlParameter_IdList {
            get => ResourceManager.GetString("SqlParameter_IdList", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Either you don&apos;t have permission to connect to this instance or the SQL Server allows connections only with Windows Authentication..
        /// </summary>
        public static string SQLServerAccessDenied {
            get => ResourceManager.GetString("SQLServerAccessDenied", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string Start {
            get => ResourceManager.GetString("Start", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start at.
        /// </summary>
        public static string StartAt {
            get => ResourceManager.GetString("StartAt", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start holiday.
        /// </summary>
        public static string StartHoliday {
            get => ResourceManager.GetString("StartHoliday", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start sentinel.
        /// </summary>
        public static string StartSentinel {
            get => ResourceManager.GetString("StartSentinel", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string State {
            get => ResourceManager.GetString("State", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Static IP.
        /// </summary>
        public static string StaticIP {
            get => ResourceManager.GetString("StaticIP", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please verify that the computer you are using does not have a Network Adapter that have a Dynamically Assigned IP Address from a DHCP Server..
        /// </summary>
        public static string StaticIPWarning_Message {
            get => ResourceManager.GetString("StaticIPWarning_Message", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOTE: 
        ///
        ///DISCOVERY MIGHT FAIL IF GATEWAY&apos;S IP ADDRESS WAS ASSIGNED BY DHCP SERVER.
        ///.
        /// </summary>
        public static string StaticIPWarning_Title {
            get => ResourceManager.GetString("StaticIPWarning_Title", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string Status {
            get => ResourceManager.GetString("Status", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status Byte.
        /// </summary>
        public static string StatusByte {
            get => ResourceManager.GetString("StatusByte", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string Stop {
            get => ResourceManager.GetString("Stop", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Style.
        /// </summary>
        public static string Style {
            get => ResourceManager.GetString("Style", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will create a new Database or Upgrade existing one to the current version. You have to restore the respective bak file to the newly created Database..
        /// </summary>
        public static string SuccessfullyConfiguredDatabase {
            get => ResourceManager.GetString("SuccessfullyConfiguredDatabase", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully exported to.
        /// </summary>
        public static string SuccessfullyExportedTo {
            get => ResourceManager.GetString("SuccessfullyExportedTo", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully saved data in lock.
        /// </summary>
        public static string SuccessfullySavedData {
            get => ResourceManager.GetString("SuccessfullySavedData", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Swipe Card Check.
        /// </summary>
        public static string SwipeCardCheck {
            get => ResourceManager.GetString("SwipeCardCheck", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Applicable.
        /// </summary>
        public static string SwipeCardNotApplicable {
            get => ResourceManager.GetString("SwipeCardNotApplicable", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Lock requires a System Code.
        /// </summary>
        public static string SystemCodeRequired {
            get => ResourceManager.GetString("SystemCodeRequired", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send - Take Lock Out of Passage Mode.
        /// </summary>
        public static string TakeLockOutOfPassage_Menu {
            get => ResourceManager.GetString("TakeLockOutOfPassage_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test.
        /// </summary>
        public static string Test {
            get => ResourceManager.GetString("Test", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test All.
        /// </summary>
        public static string TestAll {
            get => ResourceManager.GetString("TestAll", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit test mode.
        /// </summary>
        public static string TestExit {
            get => ResourceManager.GetString("TestExit", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test mode.
        /// </summary>
        public static string TestMode {
            get => ResourceManager.GetString("TestMode", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you.
        /// </summary>
        public static string Thanks {
            get => ResourceManager.GetString("Thanks", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to III.
        /// </summary>
        public static string Three {
            get => ResourceManager.GetString("Three", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to III - III
        /// </summary>
        public static string Three_3 {
            get => ResourceManager.GetString("Three_3", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string Time {
            get => ResourceManager.GetString("Time", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time or Date.
        /// </summary>
        public static string TimeOrDate {
            get => ResourceManager.GetString("TimeOrDate", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time remaining.
        /// </summary>
        public static string TimeRemaining {
            get => ResourceManager.GetString("TimeRemaining", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Zones.
        /// </summary>
        public static string TimeZones {
            get => ResourceManager.GetString("TimeZones", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer a selected Lock or Locks to another existing Gateway.
        /// </summary>
        public static string ToAnotherGateway_Menu {
            get => ResourceManager.GetString("ToAnotherGateway_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabling motion sensor Locks automatically puts them in Toggle mode.
        /// </summary>
        public static string ToggleModeEnableDesc {
            get => ResourceManager.GetString("ToggleModeEnableDesc", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools.
        /// </summary>
        public static string Tools_Menu {
            get => ResourceManager.GetString("Tools_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer.
        /// </summary>
        public static string Transfer {
            get => ResourceManager.GetString("Transfer", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to alreadyInstalledacrylic_1_1_3.
        /// </summary>
        public static string TransparentWindow {
            get => ResourceManager.GetString("TransparentWindow", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trouble.
        /// </summary>
        public static string Trouble {
            get => ResourceManager.GetString("Trouble", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to II.
        /// </summary>
        public static string Two {
            get => ResourceManager.GetString("Two", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to II - II.
        /// </summary>
        public static string Two_2 {
            get => ResourceManager.GetString("Two_2", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Two-Door Mode Status.
        /// </summary>
        public static string TwoDoorModeStatus {
            get => ResourceManager.GetString("TwoDoorModeStatus", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TX Signal.
        /// </summary>
        public static string TxSignal {
            get => ResourceManager.GetString("TxSignal", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type:.
        /// </summary>
        public static string Type {
            get => ResourceManager.GetString("Type", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type in the SQL Server instance for Database to which you are connecting, for example: (local)\SQLEXPRESS..
        /// </summary>
        public static string TypeSqlInstance {
            get => ResourceManager.GetString("TypeSqlInstance", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type in the SQL Server instance for Database to which you are connecting, for example: ACLSERVER\SQLEXPRESS..
        /// </summary>
        public static string TypeSqlInstanceEx {
            get => ResourceManager.GetString("TypeSqlInstanceEx", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to close the window.
        /// </summary>
        public static string UnableToClose {
            get => ResourceManager.GetString("UnableToClose", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to configure the Database..
        /// </summary>
        public static string UnableToConfigure {
            get => ResourceManager.GetString("UnableToConfigure", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to connect to server.
        /// </summary>
        public static string UnableToConnect {
            get => ResourceManager.GetString("UnableToConnect", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to verify all Locks in the Gateway have their schedules saved.
        /// </summary>
        public static string UnableToVerifyAllLocks {
            get => ResourceManager.GetString("UnableToVerifyAllLocks", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unassigned.
        /// </summary>
        public static string Unassigned {
            get => ResourceManager.GetString("Unassigned", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select both the Outside (Primary) Lock and Inside (Secondary) Lock..
        /// </summary>
        public static string UnassignedDoubleSideLockMessage {
            get => ResourceManager.GetString("UnassignedDoubleSideLockMessage", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a Group from which you want to unassign the Locks..
        /// </summary>
        public static string UnassignedGroupMessage {
            get => ResourceManager.GetString("UnassignedGroupMessage", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete serial numbers and Account Ids from selected unassigned Locks.
        /// </summary>
        public static string UnassignedLocks_DeleteSerialNumbers {
            get => ResourceManager.GetString("UnassignedLocks_DeleteSerialNumbers", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to reset records to default settings and serial numbers..
        /// </summary>
        public static string UnassignedLocks_FailedToReset {
            get => ResourceManager.GetString("UnassignedLocks_FailedToReset", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Underscore.
        /// </summary>
        public static string Underscore {
            get => ResourceManager.GetString("Underscore", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected response from Gateway. Please check the Network..
        /// </summary>
        public static string UnexpectedResponseFromGateway {
            get => ResourceManager.GetString("UnexpectedResponseFromGateway", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Unknown {
            get => ResourceManager.GetString("Unknown", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlink.
        /// </summary>
        public static string Unlink {
            get => ResourceManager.GetString("Unlink", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unreachable.
        /// </summary>
        public static string Unreachable {
            get => ResourceManager.GetString("Unreachable", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unreachable Source Gateway.
        /// </summary>
        public static string UnreachableSourceGateway {
            get => ResourceManager.GetString("UnreachableSourceGateway", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unreachable Target Gateway.
        /// </summary>
        public static string UnreachableTargetGateway {
            get => ResourceManager.GetString("UnreachableTargetGateway", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unrecognized Device.
        /// </summary>
        public static string UnrecognizedDevice {
            get => ResourceManager.GetString("UnrecognizedDevice", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unrecognized USB Gateway. Please check the device and the connection..
        /// </summary>
        public static string UnrecognizedUSBGateway {
            get => ResourceManager.GetString("UnrecognizedUSBGateway", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect All.
        /// </summary>
        public static string UnselectAll {
            get => ResourceManager.GetString("UnselectAll", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string Update {
            get => ResourceManager.GetString("Update", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Database.
        /// </summary>
        public static string UpdateDatabaseMsg {
            get => ResourceManager.GetString("UpdateDatabaseMsg", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send - Update Date and Time in Lock.
        /// </summary>
        public static string UpdateDateTimeInLock_Menu {
            get => ResourceManager.GetString("UpdateDateTimeInLock_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admin Users will be updated..
        /// </summary>
        public static string UpdateDetails_AdminUsers {
            get => ResourceManager.GetString("UpdateDetails_AdminUsers", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account will be updated..
        /// </summary>
        public static string UpdateDetails_CurrentAccount {
            get => ResourceManager.GetString("UpdateDetails_CurrentAccount", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing Locks will be updated or replaced..
        /// </summary>
        public static string UpdateDetails_ExistingLocks {
            get => ResourceManager.GetString("UpdateDetails_ExistingLocks", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing Users will be updated or replaced..
        /// </summary>
        public static string UpdateDetails_ExistingUsers {
            get => ResourceManager.GetString("UpdateDetails_ExistingUsers", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Group status.
        /// </summary>
        public static string UpdateGroupStatus {
            get => ResourceManager.GetString("UpdateGroupStatus", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send - Update Lock Firmware.
        /// </summary>
        public static string UpdateLockFirmware_Menu {
            get => ResourceManager.GetString("UpdateLockFirmware_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Lock ID.
        /// </summary>
        public static string UpdateLockID {
            get => ResourceManager.GetString("UpdateLockID", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Confirmation.
        /// </summary>
        public static string UpdateUtility_CancelConfirm {
            get => ResourceManager.GetString("UpdateUtility_CancelConfirm", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you certain you want to cancel the Update? You will have to run the utility later to complete the process. Also you will not be able to use certain features until update process is complete. You can start the update process by launching the Update Utility through the Tools menu..
        /// </summary>
        public static string UpdateUtility_CancelMessage {
            get => ResourceManager.GetString("UpdateUtility_CancelMessage", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updates Completed.
        /// </summary>
        public static string UpdateUtility_Completed {
            get => ResourceManager.GetString("UpdateUtility_Completed", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database File.
        /// </summary>
        public static string UpdateUtility_DatabaseFile {
            get => ResourceManager.GetString("UpdateUtility_DatabaseFile", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database File Location.
        /// </summary>
        public static string UpdateUtility_DatabaseFileLocation {
            get => ResourceManager.GetString("UpdateUtility_DatabaseFileLocation", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing Downloader Windows will be terminated..
        /// </summary>
        public static string UpdateUtility_ExistingDLWindows {
            get => ResourceManager.GetString("UpdateUtility_ExistingDLWindows", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updates Failed.
        /// </summary>
        public static string UpdateUtility_Failed {
            get => ResourceManager.GetString("UpdateUtility_Failed", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The update process will perform the following: 
        ///
        ///- Update your existing User and Lock databases. Backup files will be saved in the &quot;ALOld&quot; folder..
        /// </summary>
        public static string UpdateUtility_Msg {
            get => ResourceManager.GetString("UpdateUtility_Msg", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The update process will perform the following:
        ///
        ///1. Update your existing User and Lock database. Backup files will be saved in the &apos;ALOld&apos; folder..
        /// </summary>
        public static string UpdateUtility_Msg_Details {
            get => ResourceManager.GetString("UpdateUtility_Msg_Details", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No records found!.
        /// </summary>
        public static string UpdateUtility_NoRecord {
            get => ResourceManager.GetString("UpdateUtility_NoRecord", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Account.
        /// </summary>
        public static string UpdateUtility_ProcessingAccount {
            get => ResourceManager.GetString("UpdateUtility_ProcessingAccount", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Lock Definitions Profile.
        /// </summary>
        public static string UpdateUtility_ProcessingLockProfile {
            get => ResourceManager.GetString("UpdateUtility_ProcessingLockProfile", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to locate the Accounts.
        /// </summary>
        public static string UpdateUtility_UnableToLocateAccountsFile {
            get => ResourceManager.GetString("UpdateUtility_UnableToLocateAccountsFile", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated Successfully.
        /// </summary>
        public static string UpdateUtility_UpdatedSuccessfully {
            get => ResourceManager.GetString("UpdateUtility_UpdatedSuccessfully", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update or Import.
        /// </summary>
        public static string UpdateUtility_UpdateOrImport {
            get => ResourceManager.GetString("UpdateUtility_UpdateOrImport", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating Database.
        /// </summary>
        public static string UpdateUtility_UpdatingDatabase {
            get => ResourceManager.GetString("UpdateUtility_UpdatingDatabase", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version mismatch! Unable to Import.
        /// </summary>
        public static string UpdateUtility_VersionMismatch {
            get => ResourceManager.GetString("UpdateUtility_VersionMismatch", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Utility.
        /// </summary>
        public static string UpdateUtility_WelcomeUpdateUtility {
            get => ResourceManager.GetString("UpdateUtility_WelcomeUpdateUtility", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Utility.
        /// </summary>
        public static string UpgrdeUtility {
            get => ResourceManager.GetString("UpgrdeUtility", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB Gateway detected.
        /// </summary>
        public static string USBGatewayDetected {
            get => ResourceManager.GetString("USBGatewayDetected", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB Gateway not detected. Power On the Gateway or Check RS-232 Port Setting..
        /// </summary>
        public static string USBGatewayNotDetected {
            get => ResourceManager.GetString("USBGatewayNotDetected", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal EUHM Access Control data still flows to Ethernet..
        /// </summary>
        public static string USBOnlyDivertComm {
            get => ResourceManager.GetString("USBOnlyDivertComm", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB Configuration feature enabled. The Gateway Connection Information has been changed..
        /// </summary>
        public static string USBOnlyEnabled {
            get => ResourceManager.GetString("USBOnlyEnabled", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB port serial number does not match the recorded serial number. Gateway could have been replaced or the serial number was changed (checked) while port usage was in use. A Gateway Range Discovery is in order..
        /// </summary>
        public static string USBSerialMismatch {
            get => ResourceManager.GetString("USBSerialMismatch", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USE  ANY  Gateway.
        /// </summary>
        public static string UseAnyGateway {
            get => ResourceManager.GetString("UseAnyGateway", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Card Code + System Code.
        /// </summary>
        public static string UseCardCodeAndSystemCode {
            get => ResourceManager.GetString("UseCardCodeAndSystemCode", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User defined.
        /// </summary>
        public static string UserDefined {
            get => ResourceManager.GetString("UserDefined", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Differences.
        /// </summary>
        public static string UserDifferences {
            get => ResourceManager.GetString("UserDifferences", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Enabled.
        /// </summary>
        public static string UserEnabled {
            get => ResourceManager.GetString("UserEnabled", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Group.
        /// </summary>
        public static string UserGroup {
            get => ResourceManager.GetString("UserGroup", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Information.
        /// </summary>
        public static string UserInformation {
            get => ResourceManager.GetString("UserInformation", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User List.
        /// </summary>
        public static string UserList {
            get => ResourceManager.GetString("UserList", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Name:.
        /// </summary>
        public static string UserName {
            get => ResourceManager.GetString("UserName", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User/Group.
        /// </summary>
        public static string UserOrGroup {
            get => ResourceManager.GetString("UserOrGroup", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users.
        /// </summary>
        public static string Users {
            get => ResourceManager.GetString("Users", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # Users Added:.
        /// </summary>
        public static string UsersInLock_Added {
            get => ResourceManager.GetString("UsersInLock_Added", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Code.
        /// </summary>
        public static string UsersInLock_LockCode {
            get => ResourceManager.GetString("UsersInLock_LockCode", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # Users Modified:.
        /// </summary>
        public static string UsersInLock_Modified {
            get => ResourceManager.GetString("UsersInLock_Modified", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card Code.
        /// </summary>
        public static string UsersInLock_PCCode {
            get => ResourceManager.GetString("UsersInLock_PCCode", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # Users Removed:.
        /// </summary>
        public static string UsersInLock_Removed {
            get => ResourceManager.GetString("UsersInLock_Removed", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Status.
        /// </summary>
        public static string UsersInLock_UserStatus {
            get => ResourceManager.GetString("UsersInLock_UserStatus", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use System Code Only.
        /// </summary>
        public static string UseSystemCodeOnly {
            get => ResourceManager.GetString("UseSystemCodeOnly", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use USB Only + Divert USB Communication.
        /// </summary>
        public static string UseUSBOnly {
            get => ResourceManager.GetString("UseUSBOnly", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valid Read.
        /// </summary>
        public static string ValidRead {
            get => ResourceManager.GetString("ValidRead", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verifying Lock....
        /// </summary>
        public static string VerifyingLock {
            get => ResourceManager.GetString("VerifyingLock", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Expander Routing Table.
        /// </summary>
        public static string ViewExpanderRoutingTable_Menu {
            get => ResourceManager.GetString("ViewExpanderRoutingTable_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateways &amp; Expanders Table.
        /// </summary>
        public static string ViewGatewaysExpandersTable_Menu {
            get => ResourceManager.GetString("ViewGatewaysExpandersTable_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View - Status of Lock.
        /// </summary>
        public static string ViewStatusOfLock_Menu {
            get => ResourceManager.GetString("ViewStatusOfLock_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for communication..
        /// </summary>
        public static string WaitingForCommunication {
            get => ResourceManager.GetString("WaitingForCommunication", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for data to process.
        /// </summary>
        public static string WaitingForDataProcess {
            get => ResourceManager.GetString("WaitingForDataProcess", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for connection with lock to get status..
        /// </summary>
        public static string WaitingForStatus {
            get => ResourceManager.GetString("WaitingForStatus", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WAN Address.
        /// </summary>
        public static string WANAddress {
            get => ResourceManager.GetString("WANAddress", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Address.
        /// </summary>
        public static string WebAddress {
            get => ResourceManager.GetString("WebAddress", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weekly.
        /// </summary>
        public static string Weekly {
            get => ResourceManager.GetString("Weekly", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window.
        /// </summary>
        public static string Window_Menu {
            get => ResourceManager.GetString("Window_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless.
        /// </summary>
        public static string Wireless {
            get => ResourceManager.GetString("Wireless", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change All Send Profile.
        /// </summary>
        public static string Wireless_ChangeAllSendProfile {
            get => ResourceManager.GetString("Wireless_ChangeAllSendProfile", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change All Send Profile + Receive Log.
        /// </summary>
        public static string Wireless_ChangeAllSendProfileReceiveLog {
            get => ResourceManager.GetString("Wireless_ChangeAllSendProfileReceiveLog", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Highlighted To...&gt; Send Profile.
        /// </summary>
        public static string Wireless_ChangeHighlightedToSendProfile {
            get => ResourceManager.GetString("Wireless_ChangeHighlightedToSendProfile", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Highlighted To...&gt; Send Profile + Receive Log.
        /// </summary>
        public static string Wireless_ChangeHighlightedToSendProfileReceiveLog {
            get => ResourceManager.GetString("Wireless_ChangeHighlightedToSendProfileReceiveLog", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Selected To...&gt; Send Profile.
        /// </summary>
        public static string Wireless_ChangeSelectedToSendProfile {
            get => ResourceManager.GetString("Wireless_ChangeSelectedToSendProfile", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Selected To... Send profile + receive Log.
        /// </summary>
        public static string Wireless_ChangeSelectedToSendProfileReceiveLog {
            get => ResourceManager.GetString("Wireless_ChangeSelectedToSendProfileReceiveLog", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Config.
        /// </summary>
        public static string Wireless_Menu {
            get => ResourceManager.GetString("Wireless_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Profile.
        /// </summary>
        public static string Wireless_SendProfile {
            get => ResourceManager.GetString("Wireless_SendProfile", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Profile + Receive Log.
        /// </summary>
        public static string Wireless_SendProfileReceiveLog {
            get => ResourceManager.GetString("Wireless_SendProfileReceiveLog", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4400 Wireless Configuration.
        /// </summary>
        public static string Wireless_Title {
            get => ResourceManager.GetString("Wireless_Title", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Configuration.
        /// </summary>
        public static string Wireless_WirelessConfig {
            get => ResourceManager.GetString("Wireless_WirelessConfig", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Commands.
        /// </summary>
        public static string WirelessCommands_Menu {
            get => ResourceManager.GetString("WirelessCommands_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless config.
        /// </summary>
        public static string WirelessConfiguration {
            get => ResourceManager.GetString("WirelessConfiguration", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Schedule.
        /// </summary>
        public static string WirelessSchedule {
            get => ResourceManager.GetString("WirelessSchedule", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Schedules.
        /// </summary>
        public static string WirelessSchedule_Menu {
            get => ResourceManager.GetString("WirelessSchedule_Menu", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless configuration settings have been changed, and need to be updated in the lock is communicating wirelessly..
        /// </summary>
        public static string WirelessScheduleMessage {
            get => ResourceManager.GetString("WirelessScheduleMessage", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Without privacy button.
        /// </summary>
        public static string WithoutPrivacyButton {
            get => ResourceManager.GetString("WithoutPrivacyButton", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Working Directory is not setted properly..
        /// </summary>
        public static string WorkingDirectoryIsNotSeted {
            get => ResourceManager.GetString("WorkingDirectoryIsNotSeted", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Work station cannot be accessed. indoorbeacon is off or disconnected..
        /// </summary>
        public static string WorkStationMessage {
            get => ResourceManager.GetString("WorkStationMessage", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please input valid 3 digits numeric LockID.
        /// </summary>
        public static string WrongLockID {
            get => ResourceManager.GetString("WrongLockID", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock&apos;s status does not match lock type.
        /// </summary>
        public static string WrongLockType {
            get => ResourceManager.GetString("WrongLockType", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error &amp; lockout counts do not match security level..
        /// </summary>
        public static string WrongSecurityErrorFormat {
            get => ResourceManager.GetString("WrongSecurityErrorFormat", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: .
        /// </summary>
        public static string XColonSpaceFormat {
            get => ResourceManager.GetString("XColonSpaceFormat", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}::{1}::{2}.
        /// </summary>
        public static string XColonXColonXDeshXFormat {
            get => ResourceManager.GetString("XColonXColonXDeshXFormat", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}:{1}.
        /// </summary>
        public static string XColonXDashXFormat {
            get => ResourceManager.GetString("XColonXDashXFormat", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}:{1}.
        /// </summary>
        public static string XColonXFormat {
            get => ResourceManager.GetString("XColonXFormat", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}-{1}.
        /// </summary>
        public static string XDashXFormat {
            get => ResourceManager.GetString("XDashXFormat", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} {1}.
        /// </summary>
        public static string XSpaceXFormat {
            get => ResourceManager.GetString("XSpaceXFormat", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string Yes {
            get => ResourceManager.GetString("Yes", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zero Parity Mask.
        /// </summary>
        public static string ZeroParityMask {
            get => ResourceManager.GetString("ZeroParityMask", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zero Parity Position.
        /// </summary>
        public static string ZeroParityPosition {
            get => ResourceManager.GetString("ZeroParityPosition", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zero Parity Type.
        /// </summary>
        public static string ZeroParityType {
            get => ResourceManager.GetString("ZeroParityType", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip.
        /// </summary>
        public static string Zip {
            get => ResourceManager.GetString("Zip", resourceCulture);
        }
    }
}
