namespace DaldeVex.Language {
    public partial class Strings {
        
        public static string Gateways_NewlyFound {
            get {
                return ResourceManager.GetString("Gateways_NewlyFound", resourceCulture);
            }
        }
        
        public static string Gateways_NewUSBGateway {
            get {
                return ResourceManager.GetString("Gateways_NewUSBGateway", resourceCulture);
            }
        }
        
        public static string Gateways_NoAssignedExpanders {
            get {
                return ResourceManager.GetString("Gateways_NoAssignedExpanders", resourceCulture);
            }
        }
        
        public static string Gateways_NoAssignedLocks {
            get {
                return ResourceManager.GetString("Gateways_NoAssignedLocks", resourceCulture);
            }
        }
        
        public static string Gateways_NoLocksDiscovered {
            get {
                return ResourceManager.GetString("Gateways_NoLocksDiscovered", resourceCulture);
            }
        }
        
        public static string Gateways_NoMore {
            get {
                return ResourceManager.GetString("Gateways_NoMore", resourceCulture);
            }
        }
        
        public static string Gateways_NoNewGatewaysFound {
            get {
                return ResourceManager.GetString("Gateways_NoNewGatewaysFound", resourceCulture);
            }
        }
        
        public static string Gateways_NoOfLocksToDiscover {
            get {
                return ResourceManager.GetString("Gateways_NoOfLocksToDiscover", resourceCulture);
            }
        }
        
        public static string Gateways_NotListed {
            get {
                return ResourceManager.GetString("Gateways_NotListed", resourceCulture);
            }
        }
        
        public static string Gateways_PingFail {
            get {
                return ResourceManager.GetString("Gateways_PingFail", resourceCulture);
            }
        }
        
        public static string Gateways_PingFormat {
            get {
                return ResourceManager.GetString("Gateways_PingFormat", resourceCulture);
            }
        }
        
        public static string Gateways_PingGateway_Menu {
            get {
                return ResourceManager.GetString("Gateways_PingGateway_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_PingSuccessFormat {
            get {
                return ResourceManager.GetString("Gateways_PingSuccessFormat", resourceCulture);
            }
        }
        
        public static string Gateways_Relocated {
            get {
                return ResourceManager.GetString("Gateways_Relocated", resourceCulture);
            }
        }
        
        public static string Gateways_RelocateGateway {
            get {
                return ResourceManager.GetString("Gateways_RelocateGateway", resourceCulture);
            }
        }
        
        public static string Gateways_RelocateGateway_Menu {
            get {
                return ResourceManager.GetString("Gateways_RelocateGateway_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_RelocateGateways {
            get {
                return ResourceManager.GetString("Gateways_RelocateGateways", resourceCulture);
            }
        }
        
        public static string Gateways_RelocatingGateway {
            get {
                return ResourceManager.GetString("Gateways_RelocatingGateway", resourceCulture);
            }
        }
        
        public static string Gateways_RemoveGatewayFromAccount_Menu {
            get {
                return ResourceManager.GetString("Gateways_RemoveGatewayFromAccount_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_ReplaceGatewayWithNewOne_Menu {
            get {
                return ResourceManager.GetString("Gateways_ReplaceGatewayWithNewOne_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_ResponseFrom {
            get {
                return ResourceManager.GetString("Gateways_ResponseFrom", resourceCulture);
            }
        }
        
        public static string Gateways_ResponseFromUSB {
            get {
                return ResourceManager.GetString("Gateways_ResponseFromUSB", resourceCulture);
            }
        }
        
        public static string Gateways_SaveGateway_NTWRX {
            get {
                return ResourceManager.GetString("Gateways_SaveGateway_NTWRX", resourceCulture);
            }
        }
        
        public static string Gateways_SaveGateway_USB {
            get {
                return ResourceManager.GetString("Gateways_SaveGateway_USB", resourceCulture);
            }
        }
        
        public static string Gateways_ScanAndDiscoverLocks_Menu {
            get {
                return ResourceManager.GetString("Gateways_ScanAndDiscoverLocks_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_SearchingForGateways {
            get {
                return ResourceManager.GetString("Gateways_SearchingForGateways", resourceCulture);
            }
        }
        
        public static string Gateways_SearchingForRelocationGateways {
            get {
                return ResourceManager.GetString("Gateways_SearchingForRelocationGateways", resourceCulture);
            }
        }
        
        public static string Gateways_SelectNetworkAdapter_Menu {
            get {
                return ResourceManager.GetString("Gateways_SelectNetworkAdapter_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_SendExpanderConfigTable_Menu {
            get {
                return ResourceManager.GetString("Gateways_SendExpanderConfigTable_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_SendLockConfigTable_Menu {
            get {
                return ResourceManager.GetString("Gateways_SendLockConfigTable_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_TransferLocks_Menu {
            get {
                return ResourceManager.GetString("Gateways_TransferLocks_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_UnreachableGatewaysMsg {
            get {
                return ResourceManager.GetString("Gateways_UnreachableGatewaysMsg", resourceCulture);
            }
        }
        
        public static string Gateways_UpdateExpanderFirmware_Menu {
            get {
                return ResourceManager.GetString("Gateways_UpdateExpanderFirmware_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_UpdateGatewayFirmware_Menu {
            get {
                return ResourceManager.GetString("Gateways_UpdateGatewayFirmware_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_Verifying {
            get {
                return ResourceManager.GetString("Gateways_Verifying", resourceCulture);
            }
        }
        
        public static string Gateways_ViewGatewaysLockTable_Menu {
            get {
                return ResourceManager.GetString("Gateways_ViewGatewaysLockTable_Menu", resourceCulture);
            }
        }
        
        public static string Gateways_ViewGatewayStatus_Menu {
            get {
                return ResourceManager.GetString("Gateways_ViewGatewayStatus_Menu", resourceCulture);
            }
        }
        
        public static string GatewaySelection {
            get {
                return ResourceManager.GetString("GatewaySelection", resourceCulture);
            }
        }
        
        public static string GatewaysGroupWarning {
            get {
                return ResourceManager.GetString("GatewaysGroupWarning", resourceCulture);
            }
        }
        
        public static string GatewaySignalTest {
            get {
                return ResourceManager.GetString("GatewaySignalTest", resourceCulture);
            }
        }
        
        public static string GatewaySignalTestMode {
            get {
                return ResourceManager.GetString("GatewaySignalTestMode", resourceCulture);
            }
        }
        
        public static string GatewaySignalTestTime {
            get {
                return ResourceManager.GetString("GatewaySignalTestTime", resourceCulture);
            }
        }
        
        public static string GatewaySignalTestTimerSettings {
            get {
                return ResourceManager.GetString("GatewaySignalTestTimerSettings", resourceCulture);
            }
        }
        
        public static string GatewayStatus {
            get {
                return ResourceManager.GetString("GatewayStatus", resourceCulture);
            }
        }
        
        public static string GatewayStatus_StatusUpdated {
            get {
                return ResourceManager.GetString("GatewayStatus_StatusUpdated", resourceCulture);
            }
        }
        
        public static string GatewayWasUnableToCommunicate {
            get {
                return ResourceManager.GetString("GatewayWasUnableToCommunicate", resourceCulture);
            }
        }
        
        public static string GeneratePIN {
            get {
                return ResourceManager.GetString("GeneratePIN", resourceCulture);
            }
        }
        
        public static string GenerateScheduleAndClose {
            get {
                return ResourceManager.GetString("GenerateScheduleAndClose", resourceCulture);
            }
        }
        
        public static string GeneratingPrintPreview {
            get {
                return ResourceManager.GetString("GeneratingPrintPreview", resourceCulture);
            }
        }
        
        public static string Global {
            get {
                return ResourceManager.GetString("Global", resourceCulture);
            }
        }
        
        public static string GlobalCommands_EmergencyLockDown_Menu {
            get {
                return ResourceManager.GetString("GlobalCommands_EmergencyLockDown_Menu", resourceCulture);
            }
        }
        
        public static string GlobalCommands_EmergencyPassage_Menu {
            get {
                return ResourceManager.GetString("GlobalCommands_EmergencyPassage_Menu", resourceCulture);
            }
        }
        
        public static string GlobalCommands_EmergencyReturnToNormal_Menu {
            get {
                return ResourceManager.GetString("GlobalCommands_EmergencyReturnToNormal_Menu", resourceCulture);
            }
        }
        
        public static string GlobalCommands_LockStatusUpdated {
            get {
                return ResourceManager.GetString("GlobalCommands_LockStatusUpdated", resourceCulture);
            }
        }
        
        public static string GlobalCommands_NoLocksAssigned {
            get {
                return ResourceManager.GetString("GlobalCommands_NoLocksAssigned", resourceCulture);
            }
        }
        
        public static string GlobalCommands_NoLocksAssignedToAnyGateways {
            get {
                return ResourceManager.GetString("GlobalCommands_NoLocksAssignedToAnyGateways", resourceCulture);
            }
        }
        
        public static string GlobalCommands_NoLocksAssignedToGateway {
            get {
                return ResourceManager.GetString("GlobalCommands_NoLocksAssignedToGateway", resourceCulture);
            }
        }
        
        public static string GlobalCommands_SetClockOnAllLocks_Menu {
            get {
                return ResourceManager.GetString("GlobalCommands_SetClockOnAllLocks_Menu", resourceCulture);
            }
        }
        
        public static string GlobalCommands_UpdateStatusOfAllLocks_Menu {
            get {
                return ResourceManager.GetString("GlobalCommands_UpdateStatusOfAllLocks_Menu", resourceCulture);
            }
        }
        
        public static string GlobalEmergency {
            get {
                return ResourceManager.GetString("GlobalEmergency", resourceCulture);
            }
        }
        
        public static string GlobalKeypadPassage {
            get {
                return ResourceManager.GetString("GlobalKeypadPassage", resourceCulture);
            }
        }
        
        public static string GlobalUsers {
            get {
                return ResourceManager.GetString("GlobalUsers", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddBlankUsers {
            get {
                return ResourceManager.GetString("GlobalUsers_AddBlankUsers", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddBlockEmptySlotsList_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_AddBlockEmptySlotsList_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddCard {
            get {
                return ResourceManager.GetString("GlobalUsers_AddCard", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddUsersToAccounts {
            get {
                return ResourceManager.GetString("GlobalUsers_AddUsersToAccounts", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddUsersToAccountsConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_AddUsersToAccountsConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddUsersToAllAccountsConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_AddUsersToAllAccountsConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddUsersToAllLockConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_AddUsersToAllLockConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddUsersToAllLocks_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_AddUsersToAllLocks_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddUsersToLocks {
            get {
                return ResourceManager.GetString("GlobalUsers_AddUsersToLocks", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddUsersToLocks_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_AddUsersToLocks_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddUserToAdminScreen {
            get {
                return ResourceManager.GetString("GlobalUsers_AddUserToAdminScreen", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AddUserToAdminScreen_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_AddUserToAdminScreen_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AdminUsers {
            get {
                return ResourceManager.GetString("GlobalUsers_AdminUsers", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AlphaNoBlankSlots {
            get {
                return ResourceManager.GetString("GlobalUsers_AlphaNoBlankSlots", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AlphaWithBlankSlots {
            get {
                return ResourceManager.GetString("GlobalUsers_AlphaWithBlankSlots", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AmbushCodeConflict {
            get {
                return ResourceManager.GetString("GlobalUsers_AmbushCodeConflict", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AssignGroups {
            get {
                return ResourceManager.GetString("GlobalUsers_AssignGroups", resourceCulture);
            }
        }
        
        public static string GlobalUsers_AssignLevels {
            get {
                return ResourceManager.GetString("GlobalUsers_AssignLevels", resourceCulture);
            }
        }
        
        public static string GlobalUsers_CardCheck {
            get {
                return ResourceManager.GetString("GlobalUsers_CardCheck", resourceCulture);
            }
        }
        
        public static string GlobalUsers_ClassicSort {
            get {
                return ResourceManager.GetString("GlobalUsers_ClassicSort", resourceCulture);
            }
        }
        
        public static string GlobalUsers_CodeLength4_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_CodeLength4_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_CodeLength5_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_CodeLength5_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_CodeLength6_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_CodeLength6_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_CodeSubsetCheck {
            get {
                return ResourceManager.GetString("GlobalUsers_CodeSubsetCheck", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DeleteAllCards_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_DeleteAllCards_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DeleteAllCardsConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_DeleteAllCardsConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DeleteAllCodes_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_DeleteAllCodes_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DeleteAllCodesConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_DeleteAllCodesConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DeleteCards_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_DeleteCards_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DeleteCardsConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_DeleteCardsConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DeleteCodes_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_DeleteCodes_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DeleteCodesConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_DeleteCodesConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DeleteUsers_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_DeleteUsers_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DisableUsersToAccounts {
            get {
                return ResourceManager.GetString("GlobalUsers_DisableUsersToAccounts", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DisableUsersToAllAccountsConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_DisableUsersToAllAccountsConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DoubleClickToAddUser {
            get {
                return ResourceManager.GetString("GlobalUsers_DoubleClickToAddUser", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DoubleClickToDisableUser {
            get {
                return ResourceManager.GetString("GlobalUsers_DoubleClickToDisableUser", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DoubleClickToRemoveUser {
            get {
                return ResourceManager.GetString("GlobalUsers_DoubleClickToRemoveUser", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DoubleSidedAccess {
            get {
                return ResourceManager.GetString("GlobalUsers_DoubleSidedAccess", resourceCulture);
            }
        }
        
        public static string GlobalUsers_DoublesidedLockNotFound {
            get {
                return ResourceManager.GetString("GlobalUsers_DoublesidedLockNotFound", resourceCulture);
            }
        }
        
        public static string GlobalUsers_EnableUsersToAccounts {
            get {
                return ResourceManager.GetString("GlobalUsers_EnableUsersToAccounts", resourceCulture);
            }
        }
        
        public static string GlobalUsers_FirstNameNoBlankSlots {
            get {
                return ResourceManager.GetString("GlobalUsers_FirstNameNoBlankSlots", resourceCulture);
            }
        }
        
        public static string GlobalUsers_FirstNameWithBlankSlots {
            get {
                return ResourceManager.GetString("GlobalUsers_FirstNameWithBlankSlots", resourceCulture);
            }
        }
        
        public static string GlobalUsers_GenerateAllNewCodes_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_GenerateAllNewCodes_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_GenerateAllNewCodesConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_GenerateAllNewCodesConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_GenerateBluetoothCredential_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_GenerateBluetoothCredential_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_GenerateNewCodes_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_GenerateNewCodes_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_GenerateNewCodesConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_GenerateNewCodesConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_HideUserCodes {
            get {
                return ResourceManager.GetString("GlobalUsers_HideUserCodes", resourceCulture);
            }
        }
        
        public static string GlobalUsers_LastNameNoBlankSlots {
            get {
                return ResourceManager.GetString("GlobalUsers_LastNameNoBlankSlots", resourceCulture);
            }
        }
        
        public static string GlobalUsers_LastNameWithBlankSlots {
            get {
                return ResourceManager.GetString("GlobalUsers_LastNameWithBlankSlots", resourceCulture);
            }
        }
        
        public static string GlobalUsers_LockUserFull {
            get {
                return ResourceManager.GetString("GlobalUsers_LockUserFull", resourceCulture);
            }
        }
        
        public static string GlobalUsers_LockUserFullMultiple {
            get {
                return ResourceManager.GetString("GlobalUsers_LockUserFullMultiple", resourceCulture);
            }
        }
        
        public static string GlobalUsers_MaximumUserCheck {
            get {
                return ResourceManager.GetString("GlobalUsers_MaximumUserCheck", resourceCulture);
            }
        }
        
        public static string GlobalUsers_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_NoBlankSlots {
            get {
                return ResourceManager.GetString("GlobalUsers_NoBlankSlots", resourceCulture);
            }
        }
        
        public static string GlobalUsers_PleaseEnterValidNo {
            get {
                return ResourceManager.GetString("GlobalUsers_PleaseEnterValidNo", resourceCulture);
            }
        }
        
        public static string GlobalUsers_RemoveCard {
            get {
                return ResourceManager.GetString("GlobalUsers_RemoveCard", resourceCulture);
            }
        }
        
        public static string GlobalUsers_RemoveUsersFromAccounts {
            get {
                return ResourceManager.GetString("GlobalUsers_RemoveUsersFromAccounts", resourceCulture);
            }
        }
        
        public static string GlobalUsers_RemoveUsersFromAccountsConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_RemoveUsersFromAccountsConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_RemoveUsersFromAllAccountsConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_RemoveUsersFromAllAccountsConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_RemoveUsersFromAllLockConfirmation {
            get {
                return ResourceManager.GetString("GlobalUsers_RemoveUsersFromAllLockConfirmation", resourceCulture);
            }
        }
        
        public static string GlobalUsers_RemoveUsersFromAllLocks_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_RemoveUsersFromAllLocks_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_RemoveUsersFromLock_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_RemoveUsersFromLock_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_RemoveUsersFromLocks {
            get {
                return ResourceManager.GetString("GlobalUsers_RemoveUsersFromLocks", resourceCulture);
            }
        }
        
        public static string GlobalUsers_ResetSearchText {
            get {
                return ResourceManager.GetString("GlobalUsers_ResetSearchText", resourceCulture);
            }
        }
        
        public static string GlobalUsers_Search_ProxCardALPRENeeded {
            get {
                return ResourceManager.GetString("GlobalUsers_Search_ProxCardALPRENeeded", resourceCulture);
            }
        }
        
        public static string GlobalUsers_Search_ProxCardPrintedNum {
            get {
                return ResourceManager.GetString("GlobalUsers_Search_ProxCardPrintedNum", resourceCulture);
            }
        }
        
        public static string GlobalUsers_SelectAdminUser {
            get {
                return ResourceManager.GetString("GlobalUsers_SelectAdminUser", resourceCulture);
            }
        }
        
        public static string GlobalUsers_SendBluetoothCredential_Menu {
            get {
                return ResourceManager.GetString("GlobalUsers_SendBluetoothCredential_Menu", resourceCulture);
            }
        }
        
        public static string GlobalUsers_ShowUserCodes {
            get {
                return ResourceManager.GetString("GlobalUsers_ShowUserCodes", resourceCulture);
            }
        }
        
        public static string GlobalUsers_UserCodeCardCheck {
            get {
                return ResourceManager.GetString("GlobalUsers_UserCodeCardCheck", resourceCulture);
            }
        }
        
        public static string GlobalUsers_UserCodeCheckFormat {
            get {
                return ResourceManager.GetString("GlobalUsers_UserCodeCheckFormat", resourceCulture);
            }
        }
        
        public static string GlobalUsers_UserCodeDuplicate {
            get {
                return ResourceManager.GetString("GlobalUsers_UserCodeDuplicate", resourceCulture);
            }
        }
        
        public static string GlobalUsers_UserCodeMaxLengthCheck {
            get {
                return ResourceManager.GetString("GlobalUsers_UserCodeMaxLengthCheck", resourceCulture);
            }
        }
        
        public static string GlobalUsers_UserCodeMinLengthCheck {
            get {
                return ResourceManager.GetString("GlobalUsers_UserCodeMinLengthCheck", resourceCulture);
            }
        }
        
        public static string GlobalUsers_UserExistsInLock {
            get {
                return ResourceManager.GetString("GlobalUsers_UserExistsInLock", resourceCulture);
            }
        }
        
        public static string GlobalUsers_UserQuantity {
            get {
                return ResourceManager.GetString("GlobalUsers_UserQuantity", resourceCulture);
            }
        }
        
        public static string GlobalUsers_WithBlankSlots {
            get {
                return ResourceManager.GetString("GlobalUsers_WithBlankSlots", resourceCulture);
            }
        }
        
        public static string Good {
            get {
                return ResourceManager.GetString("Good", resourceCulture);
            }
        }
        
        public static string GP1 {
            get {
                return ResourceManager.GetString("GP1", resourceCulture);
            }
        }
        
        public static string GP2 {
            get {
                return ResourceManager.GetString("GP2", resourceCulture);
            }
        }
        
        public static string GP3 {
            get {
                return ResourceManager.GetString("GP3", resourceCulture);
            }
        }
        
        public static string GP4 {
            get {
                return ResourceManager.GetString("GP4", resourceCulture);
            }
        }
        
        public static string GPA {
            get {
                return ResourceManager.GetString("GPA", resourceCulture);
            }
        }
        
        public static string GPB {
            get {
                return ResourceManager.GetString("GPB", resourceCulture);
            }
        }
        
        public static string GPC {
            get {
                return ResourceManager.GetString("GPC", resourceCulture);
            }
        }
        
        public static string GPD {
            get {
                return ResourceManager.GetString("GPD", resourceCulture);
            }
        }
        
        public static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        public static string Group_1 {
            get {
                return ResourceManager.GetString("Group_1", resourceCulture);
            }
        }
        
        public static string Group_2 {
            get {
                return ResourceManager.GetString("Group_2", resourceCulture);
            }
        }
        
        public static string Group_3 {
            get {
                return ResourceManager.GetString("Group_3", resourceCulture);
            }
        }
        
        public static string Group_4 {
            get {
                return ResourceManager.GetString("Group_4", resourceCulture);
            }
        }
        
        public static string Group_AddSelectedUsersClickMsg {
            get {
                return ResourceManager.GetString("Group_AddSelectedUsersClickMsg", resourceCulture);
            }
        }
        
        public static string Group_AddSelectedUsersMsg {
            get {
                return ResourceManager.GetString("Group_AddSelectedUsersMsg", resourceCulture);
            }
        }
        
        public static string Group_AddSelectedUsersToTheseGroups {
            get {
                return ResourceManager.GetString("Group_AddSelectedUsersToTheseGroups", resourceCulture);
            }
        }
        
        public static string Group_GroupAssignment {
            get {
                return ResourceManager.GetString("Group_GroupAssignment", resourceCulture);
            }
        }
        
        public static string Group_Msg {
            get {
                return ResourceManager.GetString("Group_Msg", resourceCulture);
            }
        }
        
        public static string Group1 {
            get {
                return ResourceManager.GetString("Group1", resourceCulture);
            }
        }
        
        public static string Group2 {
            get {
                return ResourceManager.GetString("Group2", resourceCulture);
            }
        }
        
        public static string Group3 {
            get {
                return ResourceManager.GetString("Group3", resourceCulture);
            }
        }
        
        public static string Group4 {
            get {
                return ResourceManager.GetString("Group4", resourceCulture);
            }
        }
        
        public static string GroupA {
            get {
                return ResourceManager.GetString("GroupA", resourceCulture);
            }
        }
        
        public static string GroupB {
            get {
                return ResourceManager.GetString("GroupB", resourceCulture);
            }
        }
        
        public static string GroupC {
            get {
                return ResourceManager.GetString("GroupC", resourceCulture);
            }
        }
        
        public static string GroupD {
            get {
                return ResourceManager.GetString("GroupD", resourceCulture);
            }
        }
        
        public static string GroupEnable {
            get {
                return ResourceManager.GetString("GroupEnable", resourceCulture);
            }
        }
        
        public static string GroupName {
            get {
                return ResourceManager.GetString("GroupName", resourceCulture);
            }
        }
        
        public static string GroupNumber {
            get {
                return ResourceManager.GetString("GroupNumber", resourceCulture);
            }
        }
        
        public static string GW {
            get {
                return ResourceManager.GetString("GW", resourceCulture);
            }
        }
        
        public static string GWConfig {
            get {
                return ResourceManager.GetString("GWConfig", resourceCulture);
            }
        }
        
        public static string GWPreConfig_AdditionConnectionSuccessful {
            get {
                return ResourceManager.GetString("GWPreConfig_AdditionConnectionSuccessful", resourceCulture);
            }
        }
        
        public static string GWPreConfig_AdditionSuccessfulConnectionFailed {
            get {
                return ResourceManager.GetString("GWPreConfig_AdditionSuccessfulConnectionFailed", resourceCulture);
            }
        }
        
        public static string GWPreConfig_Addresses {
            get {
                return ResourceManager.GetString("GWPreConfig_Addresses", resourceCulture);
            }
        }
        
        public static string GWPreConfig_GatewayMissing {
            get {
                return ResourceManager.GetString("GWPreConfig_GatewayMissing", resourceCulture);
            }
        }
        
        public static string GWPreConfig_InvalidMAC {
            get {
                return ResourceManager.GetString("GWPreConfig_InvalidMAC", resourceCulture);
            }
        }
        
        public static string GWPreConfig_MACExists {
            get {
                return ResourceManager.GetString("GWPreConfig_MACExists", resourceCulture);
            }
        }
        
        public static string GWPreConfig_MACLength {
            get {
                return ResourceManager.GetString("GWPreConfig_MACLength", resourceCulture);
            }
        }
        
        public static string GWPreConfig_MACMissing {
            get {
                return ResourceManager.GetString("GWPreConfig_MACMissing", resourceCulture);
            }
        }
        
        public static string GWPreConfig_PortExists {
            get {
                return ResourceManager.GetString("GWPreConfig_PortExists", resourceCulture);
            }
        }
        
        public static string GWPreConfig_PortMax {
            get {
                return ResourceManager.GetString("GWPreConfig_PortMax", resourceCulture);
            }
        }
        
        public static string GWPreConfig_PortMin {
            get {
                return ResourceManager.GetString("GWPreConfig_PortMin", resourceCulture);
            }
        }
        
        public static string GWPreConfig_PortMissing {
            get {
                return ResourceManager.GetString("GWPreConfig_PortMissing", resourceCulture);
            }
        }
        
        public static string GWPreConfig_RelocationFailed {
            get {
                return ResourceManager.GetString("GWPreConfig_RelocationFailed", resourceCulture);
            }
        }
        
        public static string GWPreConfig_RelocationSuccessful {
            get {
                return ResourceManager.GetString("GWPreConfig_RelocationSuccessful", resourceCulture);
            }
        }
        
        public static string GWPreConfig_SavedSuccessfully {
            get {
                return ResourceManager.GetString("GWPreConfig_SavedSuccessfully", resourceCulture);
            }
        }
        
        public static string GWPreConfig_SavedSuccessfullyCommFailed {
            get {
                return ResourceManager.GetString("GWPreConfig_SavedSuccessfullyCommFailed", resourceCulture);
            }
        }
        
        public static string GWPreConfig_SavedSuccessfullyCommOk {
            get {
                return ResourceManager.GetString("GWPreConfig_SavedSuccessfullyCommOk", resourceCulture);
            }
        }
        
        public static string GWPreConfig_SaveFailed {
            get {
                return ResourceManager.GetString("GWPreConfig_SaveFailed", resourceCulture);
            }
        }
        
        public static string GWPreConfig_SendFailed {
            get {
                return ResourceManager.GetString("GWPreConfig_SendFailed", resourceCulture);
            }
        }
    }
}
