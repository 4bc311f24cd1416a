/*
 * Resolves one setting from the command line: it loads the store file named first, gathers the
 * Dazzle policy key under the local machine and the Dazzle key under the current user, and
 * resolves the named category and setting through them. It prints the value, the layer that
 * supplied it and whether that layer and category count as managed. It exits with 2 on a wrong
 * argument count, 1 when the store cannot be loaded, and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using Dazzle;
using Microsoft.Win32;
using Settings;

namespace Example
{
    /// <summary>
    /// Resolves one setting as a caller does: usage: Example.exe store.json category name
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: Example.exe <store file> <category> <name>");
                return 2;
            }
            if (!new GalretiaSettingsStub().Init(args[0]))
            {
                Console.Error.WriteLine("cannot load the store file " + args[0]);
                return 1;
            }

            var keys = new List<CachedRegistryKey>();
            // The policy key comes first and the user key second. OpenSubKey gives null for a key
            // that does not exist, and such a key is left out, so the list holds zero, one or two
            // keys in that order.
            foreach (RegistryKey key in new[] { Registry.LocalMachine.OpenSubKey(@"Software\Policies\Obrotro\Dazzle"), Registry.CurrentUser.OpenSubKey(@"Software\Obrotro\Dazzle") })
            {
                if (key != null)
                {
                    keys.Add(new CachedRegistryKey(key));
                }
            }

            var resolved = ConfigUtils.SettingValueResolver.ResolveString(keys, args[1], args[2]);
            // When nothing was found, "(not set)" stands in for the value, but the source is still
            // printed.
            Console.WriteLine("value: " + (resolved.Found ? resolved.Value : "(not set)"));
            Console.WriteLine("source: " + resolved.Source);
            Console.WriteLine("managed: " + ConfigUtils.SettingValueResolver.IsManaged(resolved.Source, args[1]));
            return 0;
        }
    }
}
