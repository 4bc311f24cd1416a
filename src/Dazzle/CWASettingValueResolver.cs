using System;
using System.Collections.Generic;
using System.Linq;

namespace Dazzle
{
    /// <summary>
    /// The outcome of resolving one CWA setting against its precedence layers. When
    /// <see cref="Found"/> is false, <see cref="Source"/> is <see cref="SettingSource.None"/>
    /// and <see cref="Value"/> is default; callers substitute their own fallback (hardcoded
    /// default, cached value, etc.) — the resolver deliberately knows nothing about fallbacks.
    /// </summary>
    public readonly struct ResolvedSetting<T>
    {
        public ResolvedSetting(bool found, T value, SettingSource source)
        {
            Found = found;
            Value = value;
            Source = source;
        }

        public bool Found { get; }
        public T Value { get; }
        public SettingSource Source { get; }

        /// <summary>True when the value came from a policy registry key, which always wins.</summary>
        public bool IsFromPolicy => Source == SettingSource.Policy;

        /// <summary>
        /// True when GACS supplied the value. Distinct from
        /// <see cref="CWASettingValueResolver.IsManaged"/>, which additionally says whether the
        /// user may still override it locally.
        /// </summary>
        public bool IsFromGacs => Source == SettingSource.Gacs;
    }

    /// <summary>
    /// Resolves CWA setting values across the three precedence layers: policy registry keys
    /// (always wins) > GACS managed config > user registry.
    /// Pure orchestration over the two injected source interfaces.
    /// </summary>
    public sealed class CWASettingValueResolver
    {
        private readonly IRegistrySettingSource _registry;
        private readonly IGacsSettingSource _gacs;
        private readonly Func<CachedRegistryKey, bool> _isPolicyKey;

        // Registry path fragment identifying policy-managed CWA settings.
        private const string PolicyRootPath = @"Software\Policies\Obrotro\";

        /// <param name="registry">Source for the registry layers.</param>
        /// <param name="gacs">Source for the GACS managed-config layer.</param>
        /// <param name="isPolicyKey">
        /// Optional override for identifying a CachedRegistryKey as a policy key. Defaults to
        /// <see cref="IsPolicyKey"/>, which matches the policy root path.
        /// </param>
        public CWASettingValueResolver(IRegistrySettingSource registry, IGacsSettingSource gacs, Func<CachedRegistryKey, bool> isPolicyKey = null)
        {
            _registry = registry ?? throw new ArgumentNullException(nameof(registry));
            _gacs = gacs ?? throw new ArgumentNullException(nameof(gacs));
            _isPolicyKey = isPolicyKey ?? IsPolicyKey;
        }

        /// <summary>
        /// True when the key lives under the policy registry root. For
        /// CachedRegistryKey wrappers, this checks Key.Name.
        /// A null key or empty path returns false.
        /// </summary>
        public static bool IsPolicyKey(CachedRegistryKey key)
            => IsPolicyKeyName(key?.Key?.Name);

        /// <summary>
        /// Pure string-level policy-root check (case-insensitive, substring).
        /// </summary>
        internal static bool IsPolicyKeyName(string keyPath)
        {
            if (string.IsNullOrEmpty(keyPath))
            {
                return false;
            }
            // Substring match, not prefix, so a key path such as
            // HKEY_CURRENT_USER\Software\Policies\Obrotro\X counts as policy whatever hive it
            // sits in.
            return keyPath.IndexOf(PolicyRootPath, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The top-level GACS category for a (possibly backslash-hierarchical) category name:
        /// <c>ashmanager\connection</c> → <c>ashmanager</c>, while a flat category is returned
        /// unchanged.
        /// </summary>
        public static string TopLevelCategory(string category)
        {
            if (string.IsNullOrEmpty(category))
            {
                return category;
            }
            // Only the first backslash splits: "a\b\c" gives "a". A null or empty category is
            // returned as is.
            int slash = category.IndexOf('\\');
            return slash < 0 ? category : category.Substring(0, slash);
        }

        /// <summary>
        /// Resolves a string-valued setting: policy registry → GACS → user registry.
        /// Found is false only when no layer supplied a value.
        /// </summary>
        public ResolvedSetting<string> ResolveString(IList<CachedRegistryKey> regKeys, string category, string name,
            bool expandEnvironmentVariables = true, bool allowEmpty = true)
            => Resolve(
                regKeys,
                (keys, _) => _registry.GetString(keys, name, expandEnvironmentVariables, allowEmpty),
                () => _gacs.GetString(category, name, expandEnvironmentVariables, allowEmpty));

        /// <summary>
        /// Resolves an integer setting. Policy registry values are parsed with
        /// <see cref="ConfigUtils.TryParseIntOrToggle(string,out int)"/> and skipped when unparseable;
        /// user registry values are parsed with <see cref="ConfigUtils.ParseIntOrToggle(string,int)"/>,
        /// using <paramref name="nonNumericFallback"/> for non-numeric values.
        /// </summary>
        public ResolvedSetting<int> ResolveInt(IList<CachedRegistryKey> regKeys, string category, string name,
            int nonNumericFallback)
            => Resolve(
                regKeys,
                (keys, isPolicyLayer) =>
                {
                    // isPolicyLayer is true only for the policy registry pass.
                    var (found, raw) = _registry.GetString(keys, name, true, true);
                    if (!found)
                    {
                        return (false, 0);
                    }
                    // Policy values that fail to parse fall through to GACS; user values never
                    // fall through, since ParseIntOrToggle substitutes nonNumericFallback and
                    // still reports found.
                    return isPolicyLayer ? ParsePolicyInt(raw) : (true, ConfigUtils.ParseIntOrToggle(raw, nonNumericFallback));
                },
                () => _gacs.GetInt(category, name));

        /// <summary>
        /// Parses the policy string form via TryParseIntOrToggle; an unparseable value counts as not found.
        /// </summary>
        private static (bool found, int value) ParsePolicyInt(string raw)
            => ConfigUtils.TryParseIntOrToggle(raw, out int parsed) ? (true, parsed) : (false, 0);

        /// <summary>
        /// Resolves a boolean setting. <paramref name="registryName"/> lets GACS and registry use
        /// different names for the same setting.
        /// </summary>
        public ResolvedSetting<bool> ResolveBool(IList<CachedRegistryKey> regKeys, string category, string name,
            string registryName = null)
            => Resolve(
                regKeys,
                (keys, _) =>
                {
                    string regName = registryName ?? name;
                    // allowEmpty=false, so an empty value is a miss and the next layer applies;
                    // text other than "true"/"false" (any casing) also falls through.
                    var (found, raw) = _registry.GetString(keys, regName, true, false);
                    // Returning 'false' tells the resolver to continue to the next storage location for this setting.
                    if (found && bool.TryParse(raw, out bool parsed))
                    {
                        return (true, parsed);
                    }
                    return (false, false);
                },
                () => _gacs.GetBool(category, name));

        /// <summary>
        /// Resolves a boolean setting that may legitimately be "unset" (tri-state bool/null),
        /// producing a <c>ResolvedSetting&lt;bool?&gt;</c> where:
        /// <list type="bullet">
        /// <item><description><c>Found=false</c> — key absent or not parseable → next layer applies.</description></item>
        /// <item><description><c>Found=true, Value=null</c> — registry value is empty or "null" (any casing).</description></item>
        /// <item><description><c>Found=true, Value=true/false</c> — a parseable bool or a GACS value.</description></item>
        /// </list>
        /// Precedence matches <see cref="ResolveString"/>: policy registry key → GACS → user registry key.
        /// </summary>
        public ResolvedSetting<bool?> ResolveOptionalBool(IList<CachedRegistryKey> regKeys, string category, string name)
            => Resolve(
                regKeys,
                (keys, _) =>
                {
                    // allowEmpty=true so an explicit empty string can be mapped to the "null" leg below.
                    var (found, raw) = _registry.GetString(keys, name, true, true);
                    if (!found)
                    {
                        return (false, default(bool?));
                    }
                    // "null" leg: key present but explicitly unset.
                    if ("null".Equals(raw, StringComparison.OrdinalIgnoreCase) || string.Empty.Equals(raw))
                    {
                        return (true, (bool?)null);
                    }
                    if (bool.TryParse(raw, out bool parsed))
                    {
                        return (true, (bool?)parsed);
                    }
                    // Present but not a parseable bool and not an explicit "null": treat as not-found at
                    // this layer so lower-precedence layers apply.
                    return (false, default(bool?));
                },
                () =>
                {
                    // GACS has no tri-state notion: a found value is returned as a plain bool.
                    var (found, raw) = _gacs.GetBool(category, name);
                    return found ? (true, (bool?)raw) : (false, default(bool?));
                });

        /// <summary>
        /// Resolves LocalAppProtectionRules. The registry value is read as a multi-string and
        /// concatenated into a single string; GACS supplies it as a single string.
        /// </summary>
        public ResolvedSetting<string> ResolveLocalAppProtectionJson(IList<CachedRegistryKey> regKeys, string category, string name,
            bool expandEnvironmentVariables = true, bool allowEmpty = true)
            => Resolve(
                regKeys,
                (keys, _) =>
                {
                    var (found, value) = _registry.GetMultiString(keys, name, expandEnvironmentVariables, allowEmpty);
                    // Entries are joined with no separator, so {"[{", "}]"} becomes "[{}]".
                    return found ? (true, string.Concat(value)) : (false, null);
                },
                () => _gacs.GetString(category, name, expandEnvironmentVariables, allowEmpty));

        /// <summary>
        /// Whether a resolved value is administratively managed: Policy always, Gacs only when
        /// the category's GACS override flag is off, None never.
        /// </summary>
        public bool IsManaged(SettingSource source, string category)
            => source switch
            {
                SettingSource.Policy => true,
                SettingSource.Gacs => !_gacs.IsCategoryOverridable(category),
                _ => false,
            };

        /// <summary>
        /// Three-pass resolver. Pass 1: policy registry keys + isPolicyLayer=true (policy always wins).
        /// Pass 2: GACS (only when feature flag enabled). Pass 3: user registry keys + isPolicyLayer=false.
        /// </summary>
        private ResolvedSetting<T> Resolve<T>(
            IList<CachedRegistryKey> regKeys,
            Func<IList<CachedRegistryKey>, bool, (bool found, T value)> registryReader,
            Func<(bool found, T value)> gacsReader)
        {
            var keys = regKeys ?? Array.Empty<CachedRegistryKey>();
            // Every key goes to exactly one list; a null regKeys gives two empty lists, so both
            // registry passes read nothing.
            var policyKeys = keys.Where(_isPolicyKey).ToList();
            var userKeys = keys.Where(k => !_isPolicyKey(k)).ToList();

            // Pass 1: policy registry — always first, policy layer (isPolicyLayer=true).
            var policyResult = registryReader(policyKeys, true);
            if (policyResult.found)
                return new ResolvedSetting<T>(true, policyResult.value, SettingSource.Policy);

            // Pass 2: GACS — only when feature flag enabled.
            if (_gacs.IsFlowEnabled)
            {
                var gacsResult = gacsReader();
                if (gacsResult.found)
                    return new ResolvedSetting<T>(true, gacsResult.value, SettingSource.Gacs);
            }

            // Pass 3: user registry — isPolicyLayer=false.
            var userResult = registryReader(userKeys, false);
            if (userResult.found)
                return new ResolvedSetting<T>(true, userResult.value, SettingSource.Registry);

            // Nothing anywhere → not found, caller applies its own fallback.
            return new ResolvedSetting<T>(false, default, SettingSource.None);
        }
    }
}
