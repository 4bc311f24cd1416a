/*
 * Defines shared string constants: command-style context keys, registry key paths under which the
 * client install is registered, and native library file names, given both bare and as paths
 * relative to a Receiver subfolder.
 */
namespace CWAConfigManager
{
    public class CtxConfigManagerConst
    {
        /// <summary>
        /// These keys are static but not readonly or const, so any code can reassign them at
        /// runtime. Each value equals its field name.
        /// </summary>
        public static string CtxForceSync = "CtxForceSync";
        public static string CtxTeardownUpdateProcessor = "CtxTeardownUpdateProcessor";
        public static string CtxSetupUpdateProcessor = "CtxSetupUpdateProcessor";
        public static string CtxOverridePollingInterval = "CtxOverridePollingInterval";
        public static string CtxRemoveOverridePollingInterval = "CtxRemoveOverridePollingInterval";
        public static string CtxGetLastSync = "CtxGetLastSync";
        public static string CtxGetPollingInterval = "CtxGetPollingInterval";


        /// <summary>
        /// The x64 path goes through Wow6432Node, where 32-bit application keys appear on 64-bit
        /// Windows.
        /// </summary>
        public const string CWARegistryLocationX64 = @"Software\Wow6432Node\Obrotro\Install\ICA Client";
        public const string CWARegistryLocationX86 = @"Software\Obrotro\Install\ICA Client";
        public const string CWALaunchLocation = "InstallFolder";
        public const string ConfigManagerCppRestLibName = "cpprest143_2_10.dll";
        public const string ConfigManagerSslSdkLibName = "cck.dll";
        public const string ConfigManagerSettingsLibName = "SettingsInterface.dll";
        public const string ConfigManagerLibName = "ConfigManagerInterface.dll";
        /// <summary>
        /// Relative paths repeating the names above under Receiver; the cck.dll entry has no
        /// Receiver counterpart.
        /// </summary>
        public const string ConfigManagerLibNameInReceiver = @"Receiver\ConfigManagerInterface.dll";
        public const string ConfigManagerCppRestLibNameInReceiver = @"Receiver\cpprest143_2_10.dll";
        public const string ConfigManagerSettingsLibNameInReceiver = @"Receiver\SettingsInterface.dll";

    }
}
