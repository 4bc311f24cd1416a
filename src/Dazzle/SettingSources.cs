using System.Collections.Generic;

namespace Dazzle
{
    /// <summary>
    /// The layer that supplied a resolved setting.
    /// </summary>
    public enum SettingSource
    {
        None,
        Policy,
        Gacs,
        Registry
    }

    /// <summary>
    /// The registry layers of CWASettingValueResolver.
    /// </summary>
    public interface IRegistrySettingSource
    {
        (bool found, string value) GetString(IList<CachedRegistryKey> keys, string name, bool expandEnvironmentVariables, bool allowEmpty);
        (bool found, string[] value) GetMultiString(IList<CachedRegistryKey> keys, string name, bool expandEnvironmentVariables, bool allowEmpty);
    }

    /// <summary>
    /// The managed configuration (GACS) layer of CWASettingValueResolver.
    /// </summary>
    public interface IGacsSettingSource
    {
        bool IsFlowEnabled { get; }
        (bool found, string value) GetString(string category, string name, bool expandEnvironmentVariables, bool allowEmpty);
        (bool found, int value) GetInt(string category, string name);
        (bool found, bool value) GetBool(string category, string name);
        bool IsCategoryOverridable(string category);
    }
}
