namespace DaldeVex.Language {
    public partial class Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to Abort.
        /// </summary>
        public static string Abort {
            get {
                return ResourceManager.GetString("Abort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account {0} already exists in the database and was skipped..
        /// </summary>
        public static string AccountExistsInDatabase {
            get {
                return ResourceManager.GetString("AccountExistsInDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Locks: {0}.
        /// </summary>
        public static string Accounts_TotalLocks {
            get {
                return ResourceManager.GetString("Accounts_TotalLocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Accounts.
        /// </summary>
        public static string AllAccounts {
            get {
                return ResourceManager.GetString("AllAccounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application Error.
        /// </summary>
        public static string ApplicationError {
            get {
                return ResourceManager.GetString("ApplicationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned.
        /// </summary>
        public static string Assigned {
            get {
                return ResourceManager.GetString("Assigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigning locks....
        /// </summary>
        public static string AssigningLocks {
            get {
                return ResourceManager.GetString("AssigningLocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available.
        /// </summary>
        public static string Available {
            get {
                return ResourceManager.GetString("Available", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bad.
        /// </summary>
        public static string Bad {
            get {
                return ResourceManager.GetString("Bad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bad checksum received..
        /// </summary>
        public static string BadChecksumReceived {
            get {
                return ResourceManager.GetString("BadChecksumReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bad Firmware Image.
        /// </summary>
        public static string BadFirmwareImage {
            get {
                return ResourceManager.GetString("BadFirmwareImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The card data does not match the selected card format..
        /// </summary>
        public static string Card_FormatMismatch {
            get {
                return ResourceManager.GetString("Card_FormatMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  .
        /// </summary>
        public static string Char_Space {
            get {
                return ResourceManager.GetString("Char_Space", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.
        /// </summary>
        public static string Char_Zero {
            get {
                return ResourceManager.GetString("Char_Zero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking database....
        /// </summary>
        public static string CheckingDatabase {
            get {
                return ResourceManager.GetString("CheckingDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign Lock.
        /// </summary>
        public static string Command_AssignLock {
            get {
                return ResourceManager.GetString("Command_AssignLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Transmission.
        /// </summary>
        public static string Command_DataTransmission {
            get {
                return ResourceManager.GetString("Command_DataTransmission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Assignment.
        /// </summary>
        public static string Command_DeleteAssignment {
            get {
                return ResourceManager.GetString("Command_DeleteAssignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Search.
        /// </summary>
        public static string Command_DeviceSearch {
            get {
                return ResourceManager.GetString("Command_DeviceSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover Locks.
        /// </summary>
        public static string Command_DiscoverLocks {
            get {
                return ResourceManager.GetString("Command_DiscoverLocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway {0} ({1}) entered test mode..
        /// </summary>
        public static string Command_EnterTestMode {
            get {
                return ResourceManager.GetString("Command_EnterTestMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway {0} ({1}) exited test mode..
        /// </summary>
        public static string Command_ExitTestMode {
            get {
                return ResourceManager.GetString("Command_ExitTestMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway Search.
        /// </summary>
        public static string Command_GatewaySearch {
            get {
                return ResourceManager.GetString("Command_GatewaySearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locate Lock.
        /// </summary>
        public static string Command_LocateLock {
            get {
                return ResourceManager.GetString("Command_LocateLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Passage.
        /// </summary>
        public static string Command_LockPassage {
            get {
                return ResourceManager.GetString("Command_LockPassage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieve Configuration.
        /// </summary>
        public static string Command_RetrieveConfiguration {
            get {
                return ResourceManager.GetString("Command_RetrieveConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieve Lock Status.
        /// </summary>
        public static string Command_RetrieveLockStatus {
            get {
                return ResourceManager.GetString("Command_RetrieveLockStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieve Log.
        /// </summary>
        public static string Command_RetrieveLog {
            get {
                return ResourceManager.GetString("Command_RetrieveLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieve Status.
        /// </summary>
        public static string Command_RetrieveStatus {
            get {
                return ResourceManager.GetString("Command_RetrieveStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending configuration to {0}....
        /// </summary>
        public static string Command_SendingConfiguration {
            get {
                return ResourceManager.GetString("Command_SendingConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending configuration to the USB gateway....
        /// </summary>
        public static string Command_SendingConfigurationUSB {
            get {
                return ResourceManager.GetString("Command_SendingConfigurationUSB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send IP Table.
        /// </summary>
        public static string Command_SendIPTable {
            get {
                return ResourceManager.GetString("Command_SendIPTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP table sent to gateway {0} ({1})..
        /// </summary>
        public static string Command_SendIPTableMessage {
            get {
                return ResourceManager.GetString("Command_SendIPTableMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Profile.
        /// </summary>
        public static string Command_SendProfile {
            get {
                return ResourceManager.GetString("Command_SendProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Clock.
        /// </summary>
        public static string Command_SetClock {
            get {
                return ResourceManager.GetString("Command_SetClock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Lock Firmware.
        /// </summary>
        public static string Command_UpdateLockFirmware {
            get {
                return ResourceManager.GetString("Command_UpdateLockFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Gateway.
        /// </summary>
        public static string Command_VerifyGateway {
            get {
                return ResourceManager.GetString("Command_VerifyGateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless Emergency.
        /// </summary>
        public static string Command_WirelessEmergency {
            get {
                return ResourceManager.GetString("Command_WirelessEmergency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Configuration.
        /// </summary>
        public static string Command_WriteConfiguration {
            get {
                return ResourceManager.GetString("Command_WriteConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command sent successfully to {0}..
        /// </summary>
        public static string CommandSentSuccessfully {
            get {
                return ResourceManager.GetString("CommandSentSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command timed out..
        /// </summary>
        public static string CommandTimeout {
            get {
                return ResourceManager.GetString("CommandTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Error.
        /// </summary>
        public static string CommError {
            get {
                return ResourceManager.GetString("CommError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communicating....
        /// </summary>
        public static string Communicating {
            get {
                return ResourceManager.GetString("Communicating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communicating with {0}....
        /// </summary>
        public static string CommunicatingWith {
            get {
                return ResourceManager.GetString("CommunicatingWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication canceled.
        /// </summary>
        public static string CommunicationCanceled {
            get {
                return ResourceManager.GetString("CommunicationCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication completed.
        /// </summary>
        public static string CommunicationCompleted {
            get {
                return ResourceManager.GetString("CommunicationCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication completed with errors.
        /// </summary>
        public static string CommunicationCompletedWithError {
            get {
                return ResourceManager.GetString("CommunicationCompletedWithError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Error.
        /// </summary>
        public static string CommunicationError {
            get {
                return ResourceManager.GetString("CommunicationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication failed.
        /// </summary>
        public static string CommunicationFailed {
            get {
                return ResourceManager.GetString("CommunicationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication started.
        /// </summary>
        public static string CommunicationStarted {
            get {
                return ResourceManager.GetString("CommunicationStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication timed out.
        /// </summary>
        public static string CommunicationTimeout {
            get {
                return ResourceManager.GetString("CommunicationTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration sent successfully..
        /// </summary>
        public static string ConfigurationSendingSuccess {
            get {
                return ResourceManager.GetString("ConfigurationSendingSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database is up to date..
        /// </summary>
        public static string DatabaseUpToDate {
            get {
                return ResourceManager.GetString("DatabaseUpToDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A database already exists. Its data will be replaced or imported into version {0}.
        ///
        ///Do you want to continue?.
        /// </summary>
        public static string DatbaseImportWarning {
            get {
                return ResourceManager.GetString("DatbaseImportWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The date was not received from the lock..
        /// </summary>
        public static string DateNotReceived {
            get {
                return ResourceManager.GetString("DateNotReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time set on the locks of gateway {0} ({1})..
        /// </summary>
        public static string DateTimeSetCompleted {
            get {
                return ResourceManager.GetString("DateTimeSetCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting lock assignments....
        /// </summary>
        public static string DeletingLocksMessage {
            get {
                return ResourceManager.GetString("DeletingLocksMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description cannot be empty.
        /// </summary>
        public static string DescriptionCheck {
            get {
                return ResourceManager.GetString("DescriptionCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description cannot be longer than {0} characters.
        /// </summary>
        public static string DescriptionLengthCheck {
            get {
                return ResourceManager.GetString("DescriptionLengthCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device is busy..
        /// </summary>
        public static string DeviceBusy {
            get {
                return ResourceManager.GetString("DeviceBusy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No more than {0} locks can be assigned to a gateway..
        /// </summary>
        public static string DiscoveredLocks_Limit {
            get {
                return ResourceManager.GetString("DiscoveredLocks_Limit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}:{1} (RSSI {2} / GW RSSI {3}).
        /// </summary>
        public static string DiscoveredLocks_NetworkLockDisplayText {
            get {
                return ResourceManager.GetString("DiscoveredLocks_NetworkLockDisplayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}:{1} - {2} ({3}).
        /// </summary>
        public static string DiscoveredLocks_NetworkLockWithGatewayDisplayText {
            get {
                return ResourceManager.GetString("DiscoveredLocks_NetworkLockWithGatewayDisplayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Ajar.
        /// </summary>
        public static string DoorAjar {
            get {
                return ResourceManager.GetString("DoorAjar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DTM Config {0}.
        /// </summary>
        public static string DTM_DTMConfig {
            get {
                return ResourceManager.GetString("DTM_DTMConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Place the DTM in the cradle and press OK..
        /// </summary>
        public static string DTM_Message {
            get {
                return ResourceManager.GetString("DTM_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This card is already used by user {0}.
        /// </summary>
        public static string DuplicateCard {
            get {
                return ResourceManager.GetString("DuplicateCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency Lockdown.
        /// </summary>
        public static string EmergencyLockDown {
            get {
                return ResourceManager.GetString("EmergencyLockDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency Passage.
        /// </summary>
        public static string EmergencyPassage {
            get {
                return ResourceManager.GetString("EmergencyPassage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erasing data....
        /// </summary>
        public static string ErasingData {
            get {
                return ResourceManager.GetString("ErasingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock.
        /// </summary>
        public static string Event_Lock {
            get {
                return ResourceManager.GetString("Event_Lock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlock.
        /// </summary>
        public static string Event_Unlock {
            get {
                return ResourceManager.GetString("Event_Unlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EventLog_Undefined {
            get {
                return ResourceManager.GetString("EventLog_Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undefined event 0x{0} ({1} {2}).
        /// </summary>
        public static string EventLog_UndefinedMessage {
            get {
                return ResourceManager.GetString("EventLog_UndefinedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executing....
        /// </summary>
        public static string Executing {
            get {
                return ResourceManager.GetString("Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execution canceled.
        /// </summary>
        public static string ExecutingCancel {
            get {
                return ResourceManager.GetString("ExecutingCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execution canceled..
        /// </summary>
        public static string ExecutingCancelFormat {
            get {
                return ResourceManager.GetString("ExecutingCancelFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executing command{0}.
        /// </summary>
        public static string ExecutingCommandFormat {
            get {
                return ResourceManager.GetString("ExecutingCommandFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execution cancelled.
        /// </summary>
        public static string ExecutionCancelled {
            get {
                return ResourceManager.GetString("ExecutionCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion is still running. Do you want to cancel it?.
        /// </summary>
        public static string ExitConfirm {
            get {
                return ResourceManager.GetString("ExitConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander.
        /// </summary>
        public static string Expander {
            get {
                return ResourceManager.GetString("Expander", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander discovery command received..
        /// </summary>
        public static string ExpanderDiscoveryCommandReceived {
            get {
                return ResourceManager.GetString("ExpanderDiscoveryCommandReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander Communication Error.
        /// </summary>
        public static string ExpCommError {
            get {
                return ResourceManager.GetString("ExpCommError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander {0}.
        /// </summary>
        public static string ExpDesc {
            get {
                return ResourceManager.GetString("ExpDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to communicate.
        /// </summary>
        public static string FailedToCommunicate {
            get {
                return ResourceManager.GetString("FailedToCommunicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to communicate with {0}.
        /// </summary>
        public static string FailedToCommunicateWith {
            get {
                return ResourceManager.GetString("FailedToCommunicateWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to verify the lock.
        /// </summary>
        public static string FailedToVerifyLock {
            get {
                return ResourceManager.GetString("FailedToVerifyLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st Sun Apr - 2nd Sun Oct.
        /// </summary>
        public static string Features_1stSunApr2ndSunOct {
            get {
                return ResourceManager.GetString("Features_1stSunApr2ndSunOct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st Sun Apr - Last Sun Oct.
        /// </summary>
        public static string Features_1stSunAprLastSunOct {
            get {
                return ResourceManager.GetString("Features_1stSunAprLastSunOct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st Sun Mar - 4th Tue Sep.
        /// </summary>
        public static string Features_1stSunMar4thTuesSept {
            get {
                return ResourceManager.GetString("Features_1stSunMar4thTuesSept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st Sun Nov - Last Sun Feb.
        /// </summary>
        public static string Features_1stSunNovLastSunFeb {
            get {
                return ResourceManager.GetString("Features_1stSunNovLastSunFeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st Sun Oct - 3rd Sun Mar.
        /// </summary>
        public static string Features_1stSunOct3rdSunMar {
            get {
                return ResourceManager.GetString("Features_1stSunOct3rdSunMar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st Sun Oct - Last Sun Feb.
        /// </summary>
        public static string Features_1stSunOctLastSunFeb {
            get {
                return ResourceManager.GetString("Features_1stSunOctLastSunFeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st Sun Oct - Last Sun Mar.
        /// </summary>
        public static string Features_1stSunOctLastSunMar {
            get {
                return ResourceManager.GetString("Features_1stSunOctLastSunMar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st Sun Sep - 1st Sun Apr.
        /// </summary>
        public static string Features_1stSunSept1stSunApr {
            get {
                return ResourceManager.GetString("Features_1stSunSept1stSunApr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2nd Tue Sep - 3rd Tue Apr.
        /// </summary>
        public static string Features_2ndTuesSept3rdTuesApr {
            get {
                return ResourceManager.GetString("Features_2ndTuesSept3rdTuesApr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2nd Sun Oct - 2nd Sun Mar.
        /// </summary>
        public static string Features_2stSunOct2ndSunMar {
            get {
                return ResourceManager.GetString("Features_2stSunOct2ndSunMar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3rd Sun Oct - 2nd Sun Feb.
        /// </summary>
        public static string Features_3rdSunOct2ndSunFeb {
            get {
                return ResourceManager.GetString("Features_3rdSunOct2ndSunFeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any Card Entry.
        /// </summary>
        public static string Features_AnyCardEntry {
            get {
                return ResourceManager.GetString("Features_AnyCardEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any Key Press.
        /// </summary>
        public static string Features_AnyKeyPress {
            get {
                return ResourceManager.GetString("Features_AnyKeyPress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any Key Press or Card Entry.
        /// </summary>
        public static string Features_AnyKeyPressCardEntry {
            get {
                return ResourceManager.GetString("Features_AnyKeyPressCardEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apr 1 - Last Sun Oct.
        /// </summary>
        public static string Features_Apr1LastSunOct {
            get {
                return ResourceManager.GetString("Features_Apr1LastSunOct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apr 1 - Oct 1.
        /// </summary>
        public static string Features_Apr1Oct1 {
            get {
                return ResourceManager.GetString("Features_Apr1Oct1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apr 1 - Sep 30.
        /// </summary>
        public static string Features_Apr1Sept30 {
            get {
                return ResourceManager.GetString("Features_Apr1Sept30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Passage.
        /// </summary>
        public static string Features_CancelPassage {
            get {
                return ResourceManager.GetString("Features_CancelPassage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Passage (Button Press).
        /// </summary>
        public static string Features_CancelPassageButtonPress {
            get {
                return ResourceManager.GetString("Features_CancelPassageButtonPress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Passage (Deadbolt).
        /// </summary>
        public static string Features_CancelPassageDeadbolt {
            get {
                return ResourceManager.GetString("Features_CancelPassageDeadbolt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Daylight Saving Time.
        /// </summary>
        public static string Features_CustomDaylightSavingTime {
            get {
                return ResourceManager.GetString("Features_CustomDaylightSavingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daylight Saving Disabled.
        /// </summary>
        public static string Features_DaylightSavingDisabled {
            get {
                return ResourceManager.GetString("Features_DaylightSavingDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Keypad and Lock.
        /// </summary>
        public static string Features_DisableKeypadAndLock {
            get {
                return ResourceManager.GetString("Features_DisableKeypadAndLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Keypad and Lock (Button Press).
        /// </summary>
        public static string Features_DisableKeypadAndLockButtonPress {
            get {
                return ResourceManager.GetString("Features_DisableKeypadAndLockButtonPress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Keypad and Lock (Deadbolt).
        /// </summary>
        public static string Features_DisableKeypadAndLockDeadbolt {
            get {
                return ResourceManager.GetString("Features_DisableKeypadAndLockDeadbolt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Fri Apr - Last Thu Sep.
        /// </summary>
        public static string Features_LastFriAprLastThursSept {
            get {
                return ResourceManager.GetString("Features_LastFriAprLastThursSept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Sat Mar - Last Sat Sep.
        /// </summary>
        public static string Features_LastSatMarLastSatSept {
            get {
                return ResourceManager.GetString("Features_LastSatMarLastSatSept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Sun Mar - 1st Sun Sep.
        /// </summary>
        public static string Features_LastSunMar1stSunSept {
            get {
                return ResourceManager.GetString("Features_LastSunMar1stSunSept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Sun Mar - 4th Sun Oct.
        /// </summary>
        public static string Features_LastSunMar4thSunOct {
            get {
                return ResourceManager.GetString("Features_LastSunMar4thSunOct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Sun Mar - Last Sun Oct.
        /// </summary>
        public static string Features_LastSunMarLastSunOct {
            get {
                return ResourceManager.GetString("Features_LastSunMarLastSunOct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Sun Mar - Last Sun Sep.
        /// </summary>
        public static string Features_LastSunMarLastSunSept {
            get {
                return ResourceManager.GetString("Features_LastSunMarLastSunSept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Sun Oct - 1st Sun Mar.
        /// </summary>
        public static string Features_LastSunOct1stSunMar {
            get {
                return ResourceManager.GetString("Features_LastSunOct1stSunMar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Sun Oct - Last Sun Mar.
        /// </summary>
        public static string Features_LastSunOctLastSunMar {
            get {
                return ResourceManager.GetString("Features_LastSunOctLastSunMar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lockout Attempts Exceeded.
        /// </summary>
        public static string Features_LockoutAttemptsExceeded {
            get {
                return ResourceManager.GetString("Features_LockoutAttemptsExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to May 1 - Sep 30.
        /// </summary>
        public static string Features_May1Sept30 {
            get {
                return ResourceManager.GetString("Features_May1Sept30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No DST Adjust.
        /// </summary>
        public static string Features_NoDSTAdjust {
            get {
                return ResourceManager.GetString("Features_NoDSTAdjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware download in progress....
        /// </summary>
        public static string Firmware_FirmwareDownloadInProgress {
            get {
                return ResourceManager.GetString("Firmware_FirmwareDownloadInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending lock firmware....
        /// </summary>
        public static string Firmware_SendingLockFirmware {
            get {
                return ResourceManager.GetString("Firmware_SendingLockFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway.
        /// </summary>
        public static string Gateway {
            get {
                return ResourceManager.GetString("Gateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security Mismatch.
        /// </summary>
        public static string Gateway_SecurityMismatch {
            get {
                return ResourceManager.GetString("Gateway_SecurityMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway firmware received..
        /// </summary>
        public static string GatewayFirmwareReceived {
            get {
                return ResourceManager.GetString("GatewayFirmwareReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway not reachable.
        /// </summary>
        public static string GatewayNotReachable {
            get {
                return ResourceManager.GetString("GatewayNotReachable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway {0} ({1}) is not reachable..
        /// </summary>
        public static string GatewayNotReachableFormat {
            get {
                return ResourceManager.GetString("GatewayNotReachableFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway {0} ({1}) is not reachable. Check that it is powered on and connected to the network..
        /// </summary>
        public static string GatewayNotReachableMessageFormat {
            get {
                return ResourceManager.GetString("GatewayNotReachableMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway reachable.
        /// </summary>
        public static string GatewayReachable {
            get {
                return ResourceManager.GetString("GatewayReachable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid length received..
        /// </summary>
        public static string Gateways_InvalidLength {
            get {
                return ResourceManager.GetString("Gateways_InvalidLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Gateway.
        /// </summary>
        public static string Gateways_NewGateway {
            get {
                return ResourceManager.GetString("Gateways_NewGateway", resourceCulture);
            }
        }
    }
}
