using Microsoft.Win32;

namespace Dazzle
{
    /// <summary>
    /// An opened registry key, kept for reading settings from it.
    /// </summary>
    public class CachedRegistryKey
    {
        public CachedRegistryKey(RegistryKey key)
        {
            Key = key;
        }

        public RegistryKey Key { get; }
    }
}
