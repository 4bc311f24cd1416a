using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Xunit;

// The tests share the Mono registry's keys, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dazzle.Tests
{
    /// <summary>
    /// Writes registry values for one test and, when disposed, deletes the keys it created.
    /// </summary>
    internal sealed class TestRegistry : IDisposable
    {
        private readonly List<(RegistryKey root, string path)> _created = new List<(RegistryKey, string)>();
        private readonly List<(RegistryKey root, string path, string name)> _values = new List<(RegistryKey, string, string)>();

        public RegistryKey Key(RegistryKey root, string path)
        {
            // Remember the topmost key that did not exist, so that deleting it leaves the hive as it was.
            string[] parts = path.Split('\\');
            for (int i = 1; i <= parts.Length; i++)
            {
                string prefix = string.Join("\\", parts, 0, i);
                using (RegistryKey existing = root.OpenSubKey(prefix))
                {
                    if (existing == null)
                    {
                        _created.Add((root, prefix));
                        break;
                    }
                }
            }
            return root.CreateSubKey(path);
        }

        public void Set(RegistryKey root, string path, string name, object value)
        {
            using (RegistryKey key = Key(root, path))
            {
                key.SetValue(name, value);
            }
            _values.Add((root, path, name));
        }

        public void Dispose()
        {
            foreach (var (root, path, name) in _values)
            {
                using (RegistryKey key = root.OpenSubKey(path, true))
                {
                    key?.DeleteValue(name, false);
                }
            }
            foreach (var (root, path) in _created)
            {
                root.DeleteSubKeyTree(path, false);
            }
        }
    }
}
