/*
 * Declares configuration lookups that check registry keys together with a shared configuration
 * layer addressed by category and name. It also declares store checks and deletion through a GACS
 * client handle, and registry lookups of FTU URL and default logon point by service record id.
 */
using System.Collections.Generic;
using CtxGacs.CLI;

namespace Dazzle
{
    public interface IConfigUtilsStub
    {
        Dictionary<string, string> GetSitesFromAppConfigSvc();
        bool GetBoolValueWithSharedConfig(IList<CachedRegistryKey> regKeys, string category, string name, bool defaultValue);
        /// <summary>
        /// A nullable default lets the caller get null back when neither layer holds the value.
        /// </summary>
        bool? GetOptionalBoolValueWithSharedConfig(IList<CachedRegistryKey> regKeys, string category, string name, bool? defaultValue);
        /// <summary>
        /// Out parameters report whether app config and admin policy are enabled; the expansion and
        /// allowEmpty flags default to true.
        /// </summary>
        string GetStringValueWithSharedConfig(IList<CachedRegistryKey> regKeys, string category, string name, string defaultValue, out bool isAppConfigEnabled, out bool isAdminPolicyEnabled, bool expandEnvironmentVariables = true, bool allowEmpty = true);
        bool IsActiveAppConfigStore(string storeUrl, IGacsClientHandleCLI handle);
        void DeleteStoreFromStorage(string storeUrl, IGacsClientHandleCLI handle);
        string GetFtuUrlBySrIdFromRegistry(string servicerecordid);
        string GetDefaultLogonPointBySrIdFromRegistry(string servicerecordid);
    }
}
