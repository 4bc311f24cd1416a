using System.Collections.Generic;
using Microsoft.Win32;

namespace Dazzle
{
    public static class Config
    {
        private const string DazzleKey = @"Software\Obrotro\Dazzle";

        /// <summary>
        /// Heads each supportability line.
        /// </summary>
        public const string SupportabilityPrefix = "Supportability: ";

        /// <summary>
        /// Says that a UI message was shown to the user.
        /// </summary>
        public const string SupportabilityUIMessage = "UI message shown:";

        /// <summary>
        /// The ICA launch methods that an administrator disabled: the multi-string
        /// DisabledICAMethods of the machine key, or of the user key when the machine key is
        /// absent; null when unset.
        /// </summary>
        public static IList<string> DisabledICAMethods
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(DazzleKey) ?? Registry.CurrentUser.OpenSubKey(DazzleKey))
                {
                    return key?.GetValue("DisabledICAMethods") as string[];
                }
            }
        }
    }
}
