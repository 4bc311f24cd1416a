namespace Dazzle.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class CommonResource {
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal CommonResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dazzle.Resources.CommonResource", typeof(CommonResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AddRemoveDescription {
            get {
                return ResourceManager.GetString("AddRemoveDescription", resourceCulture);
            }
        }
        
        public static string AppExiting {
            get {
                return ResourceManager.GetString("AppExiting", resourceCulture);
            }
        }
        
        public static string AppRemoved {
            get {
                return ResourceManager.GetString("AppRemoved", resourceCulture);
            }
        }
        
        public static string AppUnavailableTitle {
            get {
                return ResourceManager.GetString("AppUnavailableTitle", resourceCulture);
            }
        }
        
        public static string AuthCancelTitle {
            get {
                return ResourceManager.GetString("AuthCancelTitle", resourceCulture);
            }
        }
        
        public static string AuthDialogDescription {
            get {
                return ResourceManager.GetString("AuthDialogDescription", resourceCulture);
            }
        }
        
        public static string BrowserCloseOnAddAccountByGPOInfoMessage {
            get {
                return ResourceManager.GetString("BrowserCloseOnAddAccountByGPOInfoMessage", resourceCulture);
            }
        }
        
        public static string BrowserCloseOnAddAccountByGPOTitle {
            get {
                return ResourceManager.GetString("BrowserCloseOnAddAccountByGPOTitle", resourceCulture);
            }
        }
        
        public static string BrowserCloseOnAddWarningTitle {
            get {
                return ResourceManager.GetString("BrowserCloseOnAddWarningTitle", resourceCulture);
            }
        }
        
        public static string BrowserCloseWarningMessage {
            get {
                return ResourceManager.GetString("BrowserCloseWarningMessage", resourceCulture);
            }
        }
        
        public static string BrowserInitializationFailed {
            get {
                return ResourceManager.GetString("BrowserInitializationFailed", resourceCulture);
            }
        }
        
        public static string BrowserSignatureVerificationFailed {
            get {
                return ResourceManager.GetString("BrowserSignatureVerificationFailed", resourceCulture);
            }
        }
        
        public static string CannotRunMobileApps {
            get {
                return ResourceManager.GetString("CannotRunMobileApps", resourceCulture);
            }
        }
        
        public static string CCMError {
            get {
                return ResourceManager.GetString("CCMError", resourceCulture);
            }
        }
        
        public static string CCMInitFailed {
            get {
                return ResourceManager.GetString("CCMInitFailed", resourceCulture);
            }
        }
        
        public static string CCMLoadFailed {
            get {
                return ResourceManager.GetString("CCMLoadFailed", resourceCulture);
            }
        }
        
        public static string ObrotroEnterpriseBrowserLaunchFailure {
            get {
                return ResourceManager.GetString("ObrotroEnterpriseBrowserLaunchFailure", resourceCulture);
            }
        }
        
        public static string ObrotroEnterpriseBrowserNotInstalled {
            get {
                return ResourceManager.GetString("ObrotroEnterpriseBrowserNotInstalled", resourceCulture);
            }
        }
        
        public static string CopyTextToClipBoard {
            get {
                return ResourceManager.GetString("CopyTextToClipBoard", resourceCulture);
            }
        }
        
        public static string CouldNotConnectToWorkstation {
            get {
                return ResourceManager.GetString("CouldNotConnectToWorkstation", resourceCulture);
            }
        }
        
        public static string CouldNotStartApp {
            get {
                return ResourceManager.GetString("CouldNotStartApp", resourceCulture);
            }
        }
        
        public static string CWARequired {
            get {
                return ResourceManager.GetString("CWARequired", resourceCulture);
            }
        }
        
        public static string DisabledPublishedContent {
            get {
                return ResourceManager.GetString("DisabledPublishedContent", resourceCulture);
            }
        }
        
        public static string DocumentNameFromAppName {
            get {
                return ResourceManager.GetString("DocumentNameFromAppName", resourceCulture);
            }
        }
        
        public static string DownloadError {
            get {
                return ResourceManager.GetString("DownloadError", resourceCulture);
            }
        }
        
        public static string FarmUnReachable {
            get {
                return ResourceManager.GetString("FarmUnReachable", resourceCulture);
            }
        }
        
        public static string FatalErrorAppPStartFailed {
            get {
                return ResourceManager.GetString("FatalErrorAppPStartFailed", resourceCulture);
            }
        }
        
        public static string FileFolderDeletePermissionError {
            get {
                return ResourceManager.GetString("FileFolderDeletePermissionError", resourceCulture);
            }
        }
        
        public static string FileFolderDeletePermissionHeader {
            get {
                return ResourceManager.GetString("FileFolderDeletePermissionHeader", resourceCulture);
            }
        }
        
        public static string FileFolderLastModified {
            get {
                return ResourceManager.GetString("FileFolderLastModified", resourceCulture);
            }
        }
        
        public static string FileFolderLastModifiedTooltip {
            get {
                return ResourceManager.GetString("FileFolderLastModifiedTooltip", resourceCulture);
            }
        }
        
        public static string FileFolderLastModifiedUnknown {
            get {
                return ResourceManager.GetString("FileFolderLastModifiedUnknown", resourceCulture);
            }
        }
        
        public static string FileFolderNotFoundBeenWiped {
            get {
                return ResourceManager.GetString("FileFolderNotFoundBeenWiped", resourceCulture);
            }
        }
        
        public static string FileFolderNotFoundHeader {
            get {
                return ResourceManager.GetString("FileFolderNotFoundHeader", resourceCulture);
            }
        }
        
        public static string FileFolderNotFoundMessage {
            get {
                return ResourceManager.GetString("FileFolderNotFoundMessage", resourceCulture);
            }
        }
        
        public static string FileFolderNotFoundNotSynced {
            get {
                return ResourceManager.GetString("FileFolderNotFoundNotSynced", resourceCulture);
            }
        }
        
        public static string FileFolderNotFoundRemovedFromComputer {
            get {
                return ResourceManager.GetString("FileFolderNotFoundRemovedFromComputer", resourceCulture);
            }
        }
        
        public static string FileFolderSizeMB {
            get {
                return ResourceManager.GetString("FileFolderSizeMB", resourceCulture);
            }
        }
        
        public static string FileFolderTooltip {
            get {
                return ResourceManager.GetString("FileFolderTooltip", resourceCulture);
            }
        }
        
        public static string FileLastModifiedByTooltip {
            get {
                return ResourceManager.GetString("FileLastModifiedByTooltip", resourceCulture);
            }
        }
        
        public static string FmdCannotConnect {
            get {
                return ResourceManager.GetString("FmdCannotConnect", resourceCulture);
            }
        }
        
        public static string FmdCannotConnectHeader {
            get {
                return ResourceManager.GetString("FmdCannotConnectHeader", resourceCulture);
            }
        }
        
        public static string FmdLogonErrorGeneral {
            get {
                return ResourceManager.GetString("FmdLogonErrorGeneral", resourceCulture);
            }
        }
        
        public static string FmdLogonErrorHeader {
            get {
                return ResourceManager.GetString("FmdLogonErrorHeader", resourceCulture);
            }
        }
        
        public static string FmdLogonErrorSofttoken {
            get {
                return ResourceManager.GetString("FmdLogonErrorSofttoken", resourceCulture);
            }
        }
        
        public static string FmdLogonErrorUrl {
            get {
                return ResourceManager.GetString("FmdLogonErrorUrl", resourceCulture);
            }
        }
        
        public static string FmdLogonErrorUsername {
            get {
                return ResourceManager.GetString("FmdLogonErrorUsername", resourceCulture);
            }
        }
        
        public static string FolderCreatedByTooltip {
            get {
                return ResourceManager.GetString("FolderCreatedByTooltip", resourceCulture);
            }
        }
        
        public static string GACSHybridResetWorkspaceMessage {
            get {
                return ResourceManager.GetString("GACSHybridResetWorkspaceMessage", resourceCulture);
            }
        }
        
        public static string GACSHybridSessionLaunchFailureMessage {
            get {
                return ResourceManager.GetString("GACSHybridSessionLaunchFailureMessage", resourceCulture);
            }
        }
        
        public static string GeneralRestartCWAError {
            get {
                return ResourceManager.GetString("GeneralRestartCWAError", resourceCulture);
            }
        }
        
        public static string GoShareFile {
            get {
                return ResourceManager.GetString("GoShareFile", resourceCulture);
            }
        }
        
        public static string ICAFileLaunchFail {
            get {
                return ResourceManager.GetString("ICAFileLaunchFail", resourceCulture);
            }
        }
        
        public static string ICAFileRetrieveError {
            get {
                return ResourceManager.GetString("ICAFileRetrieveError", resourceCulture);
            }
        }
        
        public static string ICAFileRetrieveErrorReconnection {
            get {
                return ResourceManager.GetString("ICAFileRetrieveErrorReconnection", resourceCulture);
            }
        }
        
        public static string InstallBrowser {
            get {
                return ResourceManager.GetString("InstallBrowser", resourceCulture);
            }
        }
        
        public static string InvalidIcaParams {
            get {
                return ResourceManager.GetString("InvalidIcaParams", resourceCulture);
            }
        }
        
        public static string Launch_AppIsRevoked {
            get {
                return ResourceManager.GetString("Launch_AppIsRevoked", resourceCulture);
            }
        }
        
        public static string Launch_AppIsRevoked_WillRemove {
            get {
                return ResourceManager.GetString("Launch_AppIsRevoked_WillRemove", resourceCulture);
            }
        }
        
        public static string LaunchBoxMoreInfo {
            get {
                return ResourceManager.GetString("LaunchBoxMoreInfo", resourceCulture);
            }
        }
        
        public static string LaunchCurrentDesktop {
            get {
                return ResourceManager.GetString("LaunchCurrentDesktop", resourceCulture);
            }
        }
        
        public static string LaunchedFailedProtectedMode {
            get {
                return ResourceManager.GetString("LaunchedFailedProtectedMode", resourceCulture);
            }
        }
        
        public static string LauncherPublisher {
            get {
                return ResourceManager.GetString("LauncherPublisher", resourceCulture);
            }
        }
        
        public static string LaunchFailed {
            get {
                return ResourceManager.GetString("LaunchFailed", resourceCulture);
            }
        }
        
        public static string LaunchFailedAppUnavailable {
            get {
                return ResourceManager.GetString("LaunchFailedAppUnavailable", resourceCulture);
            }
        }
        
        public static string LaunchFailedAppUnavailableRemove {
            get {
                return ResourceManager.GetString("LaunchFailedAppUnavailableRemove", resourceCulture);
            }
        }
        
        public static string LaunchFailedCertificate {
            get {
                return ResourceManager.GetString("LaunchFailedCertificate", resourceCulture);
            }
        }
        
        public static string LaunchFailedInternalError {
            get {
                return ResourceManager.GetString("LaunchFailedInternalError", resourceCulture);
            }
        }
        
        public static string LaunchFailedTitle {
            get {
                return ResourceManager.GetString("LaunchFailedTitle", resourceCulture);
            }
        }
        
        public static string LaunchFailedUserCancel {
            get {
                return ResourceManager.GetString("LaunchFailedUserCancel", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_AwaitingRegistration {
            get {
                return ResourceManager.GetString("LaunchProgressUI_AwaitingRegistration", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_CheckingDisconnectedSessions {
            get {
                return ResourceManager.GetString("LaunchProgressUI_CheckingDisconnectedSessions", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_ConnectionLeaseResolution {
            get {
                return ResourceManager.GetString("LaunchProgressUI_ConnectionLeaseResolution", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_FetchingInfo {
            get {
                return ResourceManager.GetString("LaunchProgressUI_FetchingInfo", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_FindingResourceUrl {
            get {
                return ResourceManager.GetString("LaunchProgressUI_FindingResourceUrl", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_IntermidiateICASessionError {
            get {
                return ResourceManager.GetString("LaunchProgressUI_IntermidiateICASessionError", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_Opening {
            get {
                return ResourceManager.GetString("LaunchProgressUI_Opening", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_OpeningApp {
            get {
                return ResourceManager.GetString("LaunchProgressUI_OpeningApp", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_OpeningResource {
            get {
                return ResourceManager.GetString("LaunchProgressUI_OpeningResource", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_PoweringOnDesktop {
            get {
                return ResourceManager.GetString("LaunchProgressUI_PoweringOnDesktop", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_ReLaunchingICASession {
            get {
                return ResourceManager.GetString("LaunchProgressUI_ReLaunchingICASession", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_ReLaunchingICASession_Reattempt {
            get {
                return ResourceManager.GetString("LaunchProgressUI_ReLaunchingICASession_Reattempt", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_RetrievingICAFile {
            get {
                return ResourceManager.GetString("LaunchProgressUI_RetrievingICAFile", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_SettingUp {
            get {
                return ResourceManager.GetString("LaunchProgressUI_SettingUp", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_Show_Contacting_store {
            get {
                return ResourceManager.GetString("LaunchProgressUI_Show_Contacting_store", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_Starting {
            get {
                return ResourceManager.GetString("LaunchProgressUI_Starting", resourceCulture);
            }
        }
        
        public static string LaunchProgressUI_StartingDesktop {
            get {
                return ResourceManager.GetString("LaunchProgressUI_StartingDesktop", resourceCulture);
            }
        }
        
        public static string LaunchWithBrowserFailed {
            get {
                return ResourceManager.GetString("LaunchWithBrowserFailed", resourceCulture);
            }
        }
        
        public static string LoginFailedAccountDisabled {
            get {
                return ResourceManager.GetString("LoginFailedAccountDisabled", resourceCulture);
            }
        }
        
        public static string LoginFailedAccountExpired {
            get {
                return ResourceManager.GetString("LoginFailedAccountExpired", resourceCulture);
            }
        }
        
        public static string LoginFailedAccountLockedOut {
            get {
                return ResourceManager.GetString("LoginFailedAccountLockedOut", resourceCulture);
            }
        }
        
        public static string LoginFailedBadCredentials {
            get {
                return ResourceManager.GetString("LoginFailedBadCredentials", resourceCulture);
            }
        }
        
        public static string LoginFailedOutsideLogonHours {
            get {
                return ResourceManager.GetString("LoginFailedOutsideLogonHours", resourceCulture);
            }
        }
        
        public static string LoginFailure {
            get {
                return ResourceManager.GetString("LoginFailure", resourceCulture);
            }
        }
        
        public static string LogMsgDazzleExited {
            get {
                return ResourceManager.GetString("LogMsgDazzleExited", resourceCulture);
            }
        }
        
        public static string LogMsgDazzleStarted {
            get {
                return ResourceManager.GetString("LogMsgDazzleStarted", resourceCulture);
            }
        }
        
        public static string LogMsgDazzleWatchdogRestart {
            get {
                return ResourceManager.GetString("LogMsgDazzleWatchdogRestart", resourceCulture);
            }
        }
        
        public static string LogMsgFailedToDetermineOS {
            get {
                return ResourceManager.GetString("LogMsgFailedToDetermineOS", resourceCulture);
            }
        }
        
        public static string LogMsgInstallTimeStoreAdded {
            get {
                return ResourceManager.GetString("LogMsgInstallTimeStoreAdded", resourceCulture);
            }
        }
        
        public static string LogMsgInstallTimeStoreInvalidConfig {
            get {
                return ResourceManager.GetString("LogMsgInstallTimeStoreInvalidConfig", resourceCulture);
            }
        }
        
        public static string LogMsgInvalidStoreCertificate {
            get {
                return ResourceManager.GetString("LogMsgInvalidStoreCertificate", resourceCulture);
            }
        }
        
        public static string LogMsgLicenseRenewFailure {
            get {
                return ResourceManager.GetString("LogMsgLicenseRenewFailure", resourceCulture);
            }
        }
        
        public static string LogMsgMSInvalidStoreConfig {
            get {
                return ResourceManager.GetString("LogMsgMSInvalidStoreConfig", resourceCulture);
            }
        }
        
        public static string LogMsgMSInvalidStoreConfigString {
            get {
                return ResourceManager.GetString("LogMsgMSInvalidStoreConfigString", resourceCulture);
            }
        }
        
        public static string LogMsgMSUpdateStoreAdded {
            get {
                return ResourceManager.GetString("LogMsgMSUpdateStoreAdded", resourceCulture);
            }
        }
        
        public static string LogMsgMSUpdateStoreAltered {
            get {
                return ResourceManager.GetString("LogMsgMSUpdateStoreAltered", resourceCulture);
            }
        }
        
        public static string LogMsgMSUpdateStoreDeleted {
            get {
                return ResourceManager.GetString("LogMsgMSUpdateStoreDeleted", resourceCulture);
            }
        }
        
        public static string LogMsgNoAuthMethod {
            get {
                return ResourceManager.GetString("LogMsgNoAuthMethod", resourceCulture);
            }
        }
        
        public static string LogMsgRadeStale {
            get {
                return ResourceManager.GetString("LogMsgRadeStale", resourceCulture);
            }
        }
        
        public static string LogMsgRadeVanish {
            get {
                return ResourceManager.GetString("LogMsgRadeVanish", resourceCulture);
            }
        }
        
        public static string LogMsgShareException {
            get {
                return ResourceManager.GetString("LogMsgShareException", resourceCulture);
            }
        }
        
        public static string LogMsgStreamingAppDeployFailure {
            get {
                return ResourceManager.GetString("LogMsgStreamingAppDeployFailure", resourceCulture);
            }
        }
        
        public static string LogMsgUnexpectedExit {
            get {
                return ResourceManager.GetString("LogMsgUnexpectedExit", resourceCulture);
            }
        }
        
        public static string MaxPerEntitlementInstancesExceeded {
            get {
                return ResourceManager.GetString("MaxPerEntitlementInstancesExceeded", resourceCulture);
            }
        }
        
        public static string MaxPerMachineInstancesExceeded {
            get {
                return ResourceManager.GetString("MaxPerMachineInstancesExceeded", resourceCulture);
            }
        }
        
        public static string MaxPerUserInstancesExceeded {
            get {
                return ResourceManager.GetString("MaxPerUserInstancesExceeded", resourceCulture);
            }
        }
        
        public static string MaxTotalInstancesExceeded {
            get {
                return ResourceManager.GetString("MaxTotalInstancesExceeded", resourceCulture);
            }
        }
        
        public static string MultipleRadeErrors {
            get {
                return ResourceManager.GetString("MultipleRadeErrors", resourceCulture);
            }
        }
        
        public static string NetworkError {
            get {
                return ResourceManager.GetString("NetworkError", resourceCulture);
            }
        }
        
        public static string NoClientInstalled {
            get {
                return ResourceManager.GetString("NoClientInstalled", resourceCulture);
            }
        }
        
        public static string NoConnectionToVda {
            get {
                return ResourceManager.GetString("NoConnectionToVda", resourceCulture);
            }
        }
        
        public static string NoCredentialsSupplied {
            get {
                return ResourceManager.GetString("NoCredentialsSupplied", resourceCulture);
            }
        }
        
        public static string NoSessionToReconnect {
            get {
                return ResourceManager.GetString("NoSessionToReconnect", resourceCulture);
            }
        }
        
        public static string NoSuitableClient {
            get {
                return ResourceManager.GetString("NoSuitableClient", resourceCulture);
            }
        }
        
        public static string NoSuitableClientForSome {
            get {
                return ResourceManager.GetString("NoSuitableClientForSome", resourceCulture);
            }
        }
        
        public static string NoSuitableClientForSomeGoGet {
            get {
                return ResourceManager.GetString("NoSuitableClientForSomeGoGet", resourceCulture);
            }
        }
        
        public static string NoSuitableClientGoGet {
            get {
                return ResourceManager.GetString("NoSuitableClientGoGet", resourceCulture);
            }
        }
        
        public static string NotDownloaded {
            get {
                return ResourceManager.GetString("NotDownloaded", resourceCulture);
            }
        }
        
        public static string NotLicensed {
            get {
                return ResourceManager.GetString("NotLicensed", resourceCulture);
            }
        }
        
        public static string PasswordExpiredChangePassword {
            get {
                return ResourceManager.GetString("PasswordExpiredChangePassword", resourceCulture);
            }
        }
        
        public static string PasswordExpiredChangePasswordNotAllowed {
            get {
                return ResourceManager.GetString("PasswordExpiredChangePasswordNotAllowed", resourceCulture);
            }
        }
        
        public static string PrepareResultCredNotSupported {
            get {
                return ResourceManager.GetString("PrepareResultCredNotSupported", resourceCulture);
            }
        }
        
        public static string PrepareResultCredsNotSupported {
            get {
                return ResourceManager.GetString("PrepareResultCredsNotSupported", resourceCulture);
            }
        }
        
        public static string PrepareResultFailed {
            get {
                return ResourceManager.GetString("PrepareResultFailed", resourceCulture);
            }
        }
        
        public static string PrepareResultOverload {
            get {
                return ResourceManager.GetString("PrepareResultOverload", resourceCulture);
            }
        }
        
        public static string ProtocolMismatch {
            get {
                return ResourceManager.GetString("ProtocolMismatch", resourceCulture);
            }
        }
        
        public static string RadePluginNeeded {
            get {
                return ResourceManager.GetString("RadePluginNeeded", resourceCulture);
            }
        }
        
        public static string RecommendationAddStoreAgain {
            get {
                return ResourceManager.GetString("RecommendationAddStoreAgain", resourceCulture);
            }
        }
        
        public static string RecommendationCheckNetwork {
            get {
                return ResourceManager.GetString("RecommendationCheckNetwork", resourceCulture);
            }
        }
        
        public static string RecommendationContactAdmin {
            get {
                return ResourceManager.GetString("RecommendationContactAdmin", resourceCulture);
            }
        }
        
        public static string RecommendationEndActiveSession {
            get {
                return ResourceManager.GetString("RecommendationEndActiveSession", resourceCulture);
            }
        }
        
        public static string RecommendationInstallCwa {
            get {
                return ResourceManager.GetString("RecommendationInstallCwa", resourceCulture);
            }
        }
        
        public static string RecommendationLaunchResource {
            get {
                return ResourceManager.GetString("RecommendationLaunchResource", resourceCulture);
            }
        }
        
        public static string RecommendationMissingSoftware {
            get {
                return ResourceManager.GetString("RecommendationMissingSoftware", resourceCulture);
            }
        }
        
        public static string RecommendationPassthroughClient {
            get {
                return ResourceManager.GetString("RecommendationPassthroughClient", resourceCulture);
            }
        }
        
        public static string RecommendationRefresh {
            get {
                return ResourceManager.GetString("RecommendationRefresh", resourceCulture);
            }
        }
        
        public static string RecommendationRefreshOrRelogin {
            get {
                return ResourceManager.GetString("RecommendationRefreshOrRelogin", resourceCulture);
            }
        }
        
        public static string RecommendationRelaunch {
            get {
                return ResourceManager.GetString("RecommendationRelaunch", resourceCulture);
            }
        }
        
        public static string RecommendationRelogin {
            get {
                return ResourceManager.GetString("RecommendationRelogin", resourceCulture);
            }
        }
        
        public static string RecommendationReopenCWA {
            get {
                return ResourceManager.GetString("RecommendationReopenCWA", resourceCulture);
            }
        }
        
        public static string RecommendationRestartVDA {
            get {
                return ResourceManager.GetString("RecommendationRestartVDA", resourceCulture);
            }
        }
        
        public static string RecommendationTokenExpiry {
            get {
                return ResourceManager.GetString("RecommendationTokenExpiry", resourceCulture);
            }
        }
        
        public static string RecommendationTryLater {
            get {
                return ResourceManager.GetString("RecommendationTryLater", resourceCulture);
            }
        }
        
        public static string RecommendationUpgradeCwa {
            get {
                return ResourceManager.GetString("RecommendationUpgradeCwa", resourceCulture);
            }
        }
        
        public static string RecommendationWaitAWhile {
            get {
                return ResourceManager.GetString("RecommendationWaitAWhile", resourceCulture);
            }
        }
        
        public static string RecommendationWorkstationInMaintenance {
            get {
                return ResourceManager.GetString("RecommendationWorkstationInMaintenance", resourceCulture);
            }
        }
        
        public static string ReconnectingToResource {
            get {
                return ResourceManager.GetString("ReconnectingToResource", resourceCulture);
            }
        }
        
        public static string RequestedVersionNotPresent {
            get {
                return ResourceManager.GetString("RequestedVersionNotPresent", resourceCulture);
            }
        }
        
        public static string RequestTimeout {
            get {
                return ResourceManager.GetString("RequestTimeout", resourceCulture);
            }
        }
        
        public static string ResourceDisabled {
            get {
                return ResourceManager.GetString("ResourceDisabled", resourceCulture);
            }
        }
        
        public static string ResourceLaunchFailed {
            get {
                return ResourceManager.GetString("ResourceLaunchFailed", resourceCulture);
            }
        }
        
        public static string ResourceNotFound {
            get {
                return ResourceManager.GetString("ResourceNotFound", resourceCulture);
            }
        }
        
        public static string RestartFailed {
            get {
                return ResourceManager.GetString("RestartFailed", resourceCulture);
            }
        }
        
        public static string RestartFailedTitle {
            get {
                return ResourceManager.GetString("RestartFailedTitle", resourceCulture);
            }
        }
        
        public static string RestartInProgress {
            get {
                return ResourceManager.GetString("RestartInProgress", resourceCulture);
            }
        }
        
        public static string SessionExceeded {
            get {
                return ResourceManager.GetString("SessionExceeded", resourceCulture);
            }
        }
        
        public static string SessionExceededTitle {
            get {
                return ResourceManager.GetString("SessionExceededTitle", resourceCulture);
            }
        }
        
        public static string SharedOwnerFormat {
            get {
                return ResourceManager.GetString("SharedOwnerFormat", resourceCulture);
            }
        }
        
        public static string ShareFileDoc {
            get {
                return ResourceManager.GetString("ShareFileDoc", resourceCulture);
            }
        }
        
        public static string ShareFileDownload {
            get {
                return ResourceManager.GetString("ShareFileDownload", resourceCulture);
            }
        }
        
        public static string SitesEnabledSettingOff {
            get {
                return ResourceManager.GetString("SitesEnabledSettingOff", resourceCulture);
            }
        }
        
        public static string SitesEnabledSettingOn {
            get {
                return ResourceManager.GetString("SitesEnabledSettingOn", resourceCulture);
            }
        }
        
        public static string SpinUpFailed {
            get {
                return ResourceManager.GetString("SpinUpFailed", resourceCulture);
            }
        }
        
        public static string StartBrowserFailed {
            get {
                return ResourceManager.GetString("StartBrowserFailed", resourceCulture);
            }
        }
        
        public static string StoreDisabledDueToGACS {
            get {
                return ResourceManager.GetString("StoreDisabledDueToGACS", resourceCulture);
            }
        }
        
        public static string StoreNotFound {
            get {
                return ResourceManager.GetString("StoreNotFound", resourceCulture);
            }
        }
        
        public static string ToolTipWorksOffline {
            get {
                return ResourceManager.GetString("ToolTipWorksOffline", resourceCulture);
            }
        }
        
        public static string TransactionID {
            get {
                return ResourceManager.GetString("TransactionID", resourceCulture);
            }
        }
        
        public static string UnableToLaunchSaasApp {
            get {
                return ResourceManager.GetString("UnableToLaunchSaasApp", resourceCulture);
            }
        }
        
        public static string UnavailableAppProtectedDesktop {
            get {
                return ResourceManager.GetString("UnavailableAppProtectedDesktop", resourceCulture);
            }
        }
        
        public static string UnavailableDesktop {
            get {
                return ResourceManager.GetString("UnavailableDesktop", resourceCulture);
            }
        }
        
        public static string UTF8ConversionFailed {
            get {
                return ResourceManager.GetString("UTF8ConversionFailed", resourceCulture);
            }
        }
        
        public static string WebToNativeMigrationBlockedMessage {
            get {
                return ResourceManager.GetString("WebToNativeMigrationBlockedMessage", resourceCulture);
            }
        }
        
        public static string WebToNativeMigrationBlockedTitle {
            get {
                return ResourceManager.GetString("WebToNativeMigrationBlockedTitle", resourceCulture);
            }
        }
        
        public static string WebToNativeMigrationFailureMessage {
            get {
                return ResourceManager.GetString("WebToNativeMigrationFailureMessage", resourceCulture);
            }
        }
        
        public static string WebToNativeMigrationFailureTitle {
            get {
                return ResourceManager.GetString("WebToNativeMigrationFailureTitle", resourceCulture);
            }
        }
        
        public static string WebToNativeMigrationTrustAccountMessage {
            get {
                return ResourceManager.GetString("WebToNativeMigrationTrustAccountMessage", resourceCulture);
            }
        }
        
        public static string WebToNativeMigrationTrustAccountTitle {
            get {
                return ResourceManager.GetString("WebToNativeMigrationTrustAccountTitle", resourceCulture);
            }
        }
        
        public static string WorkstationInMaintenance {
            get {
                return ResourceManager.GetString("WorkstationInMaintenance", resourceCulture);
            }
        }
        
        public static string WorkstationInMaintenanceTitle {
            get {
                return ResourceManager.GetString("WorkstationInMaintenanceTitle", resourceCulture);
            }
        }
    }
}
