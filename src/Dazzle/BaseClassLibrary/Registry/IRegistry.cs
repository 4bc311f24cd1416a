using System;

namespace Dazzle.BaseClassLibrary.Registry
{
    /// <summary>
    /// The registry's two hives that the library reads, behind an interface.
    /// </summary>
    public interface IRegistry
    {
        IRegistryKey LocalMachine { get; }
        IRegistryKey CurrentUser { get; }
    }

    public interface IRegistryKey : IDisposable
    {
        /// <summary>Opens a subkey for reading; null when it does not exist.</summary>
        IRegistryKey OpenSubKey(string name);
        IRegistryKey CreateSubKey(string subkey);
        object GetValue(string name, object defaultValue);
        void SetValue(string name, object value);
    }
}
