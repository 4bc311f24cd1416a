/*
 * Adapts Microsoft.Win32 registry keys to IRegistryKey. Each read of a hive property builds a new
 * wrapper. Opening or creating a subkey wraps the resulting key, and a null key becomes a null
 * IRegistryKey rather than a wrapper around null. Reads and writes go straight to the wrapped key.
 */
using Microsoft.Win32;

namespace Dazzle.BaseClassLibrary.Registry
{
    /// <summary>
    /// IRegistry over Microsoft.Win32.Registry.
    /// </summary>
    public class Win32Registry : IRegistry
    {
        public IRegistryKey LocalMachine => new Win32RegistryKey(Microsoft.Win32.Registry.LocalMachine);
        public IRegistryKey CurrentUser => new Win32RegistryKey(Microsoft.Win32.Registry.CurrentUser);
    }

    public class Win32RegistryKey : IRegistryKey
    {
        private readonly RegistryKey _key;

        public Win32RegistryKey(RegistryKey key)
        {
            _key = key;
        }

        private static IRegistryKey Wrap(RegistryKey key) => key == null ? null : new Win32RegistryKey(key);

        public IRegistryKey OpenSubKey(string name) => Wrap(_key.OpenSubKey(name));
        public IRegistryKey CreateSubKey(string subkey) => Wrap(_key.CreateSubKey(subkey));
        public object GetValue(string name, object defaultValue) => _key.GetValue(name, defaultValue);
        public void SetValue(string name, object value) => _key.SetValue(name, value);
        /// <summary>
        /// Disposing the wrapper closes the wrapped key, so the wrapper must not be used
        /// afterwards.
        /// </summary>
        public void Dispose() => _key.Dispose();
    }
}
