/*
 * Adapts ConfigUtils' static registry and GACS readers to the IRegistrySettingSource and
 * IGacsSettingSource interfaces used by CWASettingValueResolver, turning each read into a (found,
 * value) tuple. Registry reads pass a null default and judge presence from the returned value;
 * GACS reads take presence from ConfigUtils' own isFound out flag.
 */
using System.Collections.Generic;

namespace Dazzle
{
    // Production adapters: thin wrappers over ConfigUtils' existing
    // static methods.

    internal sealed class ConfigUtilsRegistrySettingSource : IRegistrySettingSource
    {
        public (bool found, string value) GetString(IList<CachedRegistryKey> keys, string name, bool expandEnvironmentVariables, bool allowEmpty)
        {
            // The default is null, so the found test below treats a null return as a miss.
            string value = ConfigUtils.GetStringValue(keys, name, null, out _, expandEnvironmentVariables, allowEmpty);
            // With allowEmpty=false a present-but-empty value counts as a miss;
            // with allowEmpty=true a present-but-empty value is found.
            return (allowEmpty ? value != null : !string.IsNullOrEmpty(value), value);
        }

        public (bool found, string[] value) GetMultiString(IList<CachedRegistryKey> keys, string name, bool expandEnvironmentVariables, bool allowEmpty)
        {
            string[] value = ConfigUtils.GetStringValueEx(keys, name, null, out _, expandEnvironmentVariables, allowEmpty);
            // Found needs a non-null array; with allowEmpty=false the joined elements must also be
            // non-empty, so { "", "" } is a miss, while with allowEmpty=true it is found.
            return (value != null && (allowEmpty || !string.IsNullOrEmpty(string.Concat(value))), value);
        }
    }

    internal sealed class ConfigUtilsGacsSettingSource : IGacsSettingSource
    {
        /// <summary>
        /// Gates the resolver's GACS pass: when false, resolution goes from policy registry
        /// straight to user registry.
        /// </summary>
        public bool IsFlowEnabled => ConfigUtils.IsCWAConfigManagerLdFeatureFlagEnabled();

        public (bool found, string value) GetString(string category, string name, bool expandEnvironmentVariables, bool allowEmpty)
        {
            string value = ConfigUtils.GetGacsStringSetting(category, name, out bool isFound, expandEnvironmentVariables, allowEmpty);
            return (isFound, value);
        }

        public (bool found, int value) GetInt(string category, string name)
        {
            int value = ConfigUtils.GetGacsIntSetting(category, name, out bool isFound);
            return (isFound, value);
        }

        public (bool found, bool value) GetBool(string category, string name)
        {
            // The false default is only what is carried when isFound is false, and the resolver
            // ignores the value then.
            bool value = ConfigUtils.GetGacsBoolSettingWithDefault(category, name, false, out bool isFound);
            return (isFound, value);
        }

        public bool IsCategoryOverridable(string category)
            => ConfigUtils.GetGacsCategoryOverridable(category);
    }
}
