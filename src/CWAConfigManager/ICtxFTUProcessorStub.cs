/*
 * Declares configuration-store bootstrapping by email with a URL list, by store URL or by
 * store-info JSON, plus initialization from an optional path.
 */
using System;
using System.Collections.Generic;

namespace CWAConfigManager
{
    public interface ICtxFTUProcessorStub
    {
        ValueTuple<int, Dictionary<string, bool>> BootstrapConfigStoreByEmail(string email, List<string> urls);
        int BootstrapConfigStoreByStore(string storeURL);
        bool Init(string path = "");
        int BootstrapAppConfigSettingsV2(string storeInfoJson);
        int BootstrapConfigSettingsSwitchByStore(string storeURL);
    }
}
