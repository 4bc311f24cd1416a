/*
 * Reads configuration from two layers: an ordered list of registry keys and the GACS category of a
 * shared settings store. Registry lookups walk the keys in list order and take the first usable
 * value, turning a DWORD into decimal text and expanding environment variables only when asked.
 * GACS getters all go through one static store instance and report presence through an isFound
 * out-parameter. The file also parses integer-or-boolean text and builds a resolver over a
 * registry source and a GACS source.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Collections.Concurrent;
using Dazzle;
using Dazzle.Logger;
using CWAConfigManager;
using CtxGacs.CLI;
using Microsoft.Win32;
using Settings;

#nullable disable

namespace Dazzle
{
    public enum RegOrder
    {
        HKLM_THEN_HKCU,
        HKCU_THEN_HKLM,
        HKCU_ONLY
    };

    public enum RegPriority
    {
        LocalWins,
        GlobalWins,
        LocalOnly,
        GlobalOnly
    }

    public enum PwaSupportCapability
    {
        Enabled,
        DisabledInReg,
        DisabledBySelfService
    }

    public enum PreferredEdgeRunTime
    {
        Default,
        Beta,
        Dev,
        Canary
    }

    public enum UpdaterChannel
    {
        Disable,
        Release,
        Beta,
        Dev,
        Canary
    }

    public enum CallHomeRequestType
    {
        LeaseCallHome,
        SignKey
    }

    public enum UserPreferenceForReconnectionOptions
    {
        NotConfigured, // default state
        Reconnect,
        DoNotReconnect
    }

    public static class ConfigUtils
    {
        /// <summary>
        /// The settings store's category that holds the managed configuration (GACS): its values
        /// sit at path = the GACS category, name = the setting's name.
        /// </summary>
        public const uint GacsSettingsCategory = 2;

        /// <summary>
        /// The single instance through which every GACS getter and the feature flag check read; the
        /// getters pass GacsSettingsCategory to it.
        /// </summary>
        private static readonly IGalretiaSettingsStub SettingsStore = new GalretiaSettingsStub();

        /// <summary>
        /// Resolves settings over the production sources: the registry keys given and the GACS layer.
        /// </summary>
        public static readonly CWASettingValueResolver SettingValueResolver =
            new CWASettingValueResolver(new ConfigUtilsRegistrySettingSource(), new ConfigUtilsGacsSettingSource());

        /// <summary>
        /// The value from the first key, in list order, that holds it; a DWORD reads as its decimal
        /// text. defaultValue and a null foundIn when no key holds it.
        /// </summary>
        public static string GetStringValue(IList<CachedRegistryKey> keys, string name, string defaultValue, out CachedRegistryKey foundIn, bool expandEnvironmentVariables = true, bool allowEmpty = true)
            => FindValue(keys, name, defaultValue, out foundIn, raw => ToText(raw, expandEnvironmentVariables), string.IsNullOrEmpty, allowEmpty);

        /// <summary>
        /// As GetStringValue, for a multi-string; a single string gives one entry.
        /// </summary>
        public static string[] GetStringValueEx(IList<CachedRegistryKey> keys, string name, string[] defaultValue, out CachedRegistryKey foundIn, bool expandEnvironmentVariables = true, bool allowEmpty = true)
            => FindValue(keys, name, defaultValue, out foundIn,
                raw => raw is string[] entries
                    ? entries.Select(entry => ToText(entry, expandEnvironmentVariables)).ToArray()
                    : ToText(raw, expandEnvironmentVariables) is string single ? new[] { single } : null,
                value => string.IsNullOrEmpty(string.Concat(value)), allowEmpty);

        /// <summary>
        /// Shared search behind GetStringValue and GetStringValueEx: convert returns null when the
        /// raw type doesn't fit, and isEmpty is consulted only when allowEmpty is false.
        /// </summary>
        private static T FindValue<T>(IList<CachedRegistryKey> keys, string name, T defaultValue, out CachedRegistryKey foundIn,
            Func<object, T> convert, Func<T, bool> isEmpty, bool allowEmpty) where T : class
        {
            foreach (CachedRegistryKey key in keys)
            {
                // A null entry, or one whose Key is null, is skipped rather than ending the
                // search.
                if (key?.Key == null)
                {
                    continue;
                }
                // The raw read never expands, so expansion depends only on the caller's flag
                // inside convert.
                T value = convert(key.Key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames));
                // An unconvertible value, or an empty one when allowEmpty is false, falls through
                // to the next key; with keys [A, B] where A holds "", B's value wins.
                if (value != null && (allowEmpty || !isEmpty(value)))
                {
                    foundIn = key;
                    return value;
                }
            }
            foundIn = null;
            return defaultValue;
        }

        private static string ToText(object raw, bool expandEnvironmentVariables)
        {
            // A DWORD 42 gives "42"; any other non-string type, such as a QWORD long, gives null.
            string text = raw is int number ? number.ToString(CultureInfo.InvariantCulture) : raw as string;
            return expandEnvironmentVariables && text != null ? Utils.ExpandEnvironmentVariables(text) : text;
        }

        /// <summary>
        /// An integer, or true/false in any casing as 1/0.
        /// </summary>
        public static bool TryParseIntOrToggle(string text, out int value)
        {
            // The integer form is tried first, so "1" gives 1 and "True" reaches the boolean
            // branch as 1; "yes" fails both and returns false with value 0.
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return true;
            }
            if (bool.TryParse(text, out bool toggle))
            {
                value = toggle ? 1 : 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// For example, "false" gives 0, and "abc" with fallback 7 gives 7.
        /// </summary>
        public static int ParseIntOrToggle(string text, int fallback)
            => TryParseIntOrToggle(text, out int value) ? value : fallback;

        public static string GetGacsStringSetting(string category, string name, out bool isFound, bool expandEnvironmentVariables, bool allowEmpty)
        {
            var (err, value) = SettingsStore.GetString(GacsSettingsCategory, category, name);
            // With allowEmpty false, a stored empty string counts as not found and the method
            // returns null.
            isFound = err == 0 && (allowEmpty || !string.IsNullOrEmpty(value));
            if (!isFound)
            {
                return null;
            }
            return expandEnvironmentVariables ? Utils.ExpandEnvironmentVariables(value) : value;
        }

        public static int GetGacsIntSetting(string category, string name, out bool isFound)
        {
            // The value comes back even when err is non-zero, so callers must check isFound first.
            var (err, value) = SettingsStore.GetNumeric(GacsSettingsCategory, category, name);
            isFound = err == 0;
            return value;
        }

        public static bool GetGacsBoolSettingWithDefault(string category, string name, bool defaultValue, out bool isFound)
        {
            // Passes SettingsFromStorage.All as the storage mask, which the string and numeric
            // getters don't pass.
            var (err, value) = SettingsStore.GetBoolean(GacsSettingsCategory, category, name, (uint)GalretiaSettingsConst.SettingsFromStorage.All);
            isFound = err == 0;
            return isFound ? value : defaultValue;
        }

        /// <summary>
        /// The boolean Overridable at the category's top level; false when absent.
        /// </summary>
        public static bool GetGacsCategoryOverridable(string category)
            => GetGacsBoolSettingWithDefault(CWASettingValueResolver.TopLevelCategory(category), "Overridable", false, out _);

        public static bool IsCWAConfigManagerLdFeatureFlagEnabled()
        {
            // Any store error reads as disabled.
            var (err, enabled) = SettingsStore.GetFeatureFlag("CWAConfigManager");
            return err == 0 && enabled;
        }
    }

}
