/*
 * Tests how CWASettingValueResolver picks a setting from three sources: a registry policy key, a
 * GACS store loaded into the settings stub, and a registry user key. It also checks which source
 * the resolver reports. Each test writes a JSON store file through UseStore, sets or deletes
 * registry values, then resolves a name in the ashmanager\connection category and compares the
 * value, source and found flag. The keys are made through TestRegistry under the current user and
 * are handed to the resolver as one list on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Settings;
using Xunit;

namespace Dazzle.Tests
{
    public class SettingValueResolverTests : IDisposable
    {
        private const string Category = @"ashmanager\connection";
        /// <summary>
        /// This is the default rest of the store; GacsIsSkippedWhileTheFeatureFlagIsOff shows that
        /// GACS values are ignored while this flag is false.
        /// </summary>
        private const string FlagOn = @"""launchDarklyFlags"": { ""CWAConfigManager"": true }";

        private readonly TestRegistry _registry = new TestRegistry();
        private readonly RegistryKey _policy;
        private readonly RegistryKey _user;
        private readonly IList<CachedRegistryKey> _keys;
        private readonly string _storeFile = Path.GetTempFileName();
        private readonly CWASettingValueResolver _resolver = ConfigUtils.SettingValueResolver;

        public SettingValueResolverTests()
        {
            _policy = _registry.Key(Registry.CurrentUser, @"Software\Policies\Obrotro\DazzleTests");
            _user = _registry.Key(Registry.CurrentUser, @"Software\Obrotro\DazzleTests");
            // The list holds the user key, a null entry and the policy key, and the tests show
            // that the policy key wins even though it comes last.
            _keys = new[] { new CachedRegistryKey(_user), null, new CachedRegistryKey(_policy) };
        }

        public void Dispose()
        {
            new GalretiaSettingsStub().Init();
            File.Delete(_storeFile);
            _policy.Dispose();
            _user.Dispose();
            _registry.Dispose();
        }

        /// <summary>Loads the store from the given GACS values of Category, and the file's other parts.</summary>
        private void UseStore(string values, string rest = FlagOn)
        {
            // The C# text \\\\ becomes the JSON escape \\, which decodes to the single backslash
            // in Category. For example, the values "Mode": 1 give { "storages": { "1": {
            // <GacsSettingsCategory>: { "ashmanager\\connection": { "Mode": 1 } } } },
            // "launchDarklyFlags": { "CWAConfigManager": true } }.
            File.WriteAllText(_storeFile, "{ \"storages\": { \"1\": { \"" + ConfigUtils.GacsSettingsCategory + "\": { "
                + "\"ashmanager\\\\connection\": { " + values + " } } } }, " + rest + " }");
            // Init must report success, so a malformed store fails here instead of showing up
            // later as a wrong source.
            Assert.True(new GalretiaSettingsStub().Init(_storeFile));
        }

        [Fact]
        public void PolicyWinsOverGacsWhichWinsOverTheUserKey()
        {
            UseStore(@"""Mode"": ""gacs""");
            _policy.SetValue("Mode", "policy");
            _user.SetValue("Mode", "user");

            // With all three sources set, the policy value wins. The steps below remove one source
            // at a time: first the policy value, then GACS by loading an empty category, then the
            // user value.
            var resolved = _resolver.ResolveString(_keys, Category, "Mode");
            Assert.Equal(("policy", SettingSource.Policy), (resolved.Value, resolved.Source));

            _policy.DeleteValue("Mode");
            resolved = _resolver.ResolveString(_keys, Category, "Mode");
            Assert.Equal(("gacs", SettingSource.Gacs), (resolved.Value, resolved.Source));

            UseStore("");
            resolved = _resolver.ResolveString(_keys, Category, "Mode");
            Assert.Equal(("user", SettingSource.Registry), (resolved.Value, resolved.Source));

            _user.DeleteValue("Mode");
            resolved = _resolver.ResolveString(_keys, Category, "Mode");
            // With nothing left, the result is not found, with a null value and source None.
            Assert.Equal((false, null, SettingSource.None), (resolved.Found, resolved.Value, resolved.Source));
        }

        [Fact]
        public void GacsIsSkippedWhileTheFeatureFlagIsOff()
        {
            // The LaunchDarkly flag is read before the local one.
            UseStore(@"""Mode"": ""gacs""", @"""launchDarklyFlags"": { ""CWAConfigManager"": false }, ""localFlags"": { ""CWAConfigManager"": true }");
            _user.SetValue("Mode", "user");

            // The store's Mode is ignored because the LaunchDarkly flag is false, even though the
            // local flag is true, so the user key answers.
            Assert.Equal(SettingSource.Registry, _resolver.ResolveString(_keys, Category, "Mode").Source);
        }

        [Fact]
        public void PolicyIntThatDoesNotParseFallsThroughWhileAUserOneGivesTheFallback()
        {
            UseStore(@"""Timeout"": 30");
            _policy.SetValue("Timeout", "soon");
            _user.SetValue("Timeout", "later");

            // The policy text "soon" does not parse as an int, so the policy is passed over and
            // the GACS 30 is used.
            var resolved = _resolver.ResolveInt(_keys, Category, "Timeout", -1);
            Assert.Equal((30, SettingSource.Gacs), (resolved.Value, resolved.Source));

            UseStore("");
            resolved = _resolver.ResolveInt(_keys, Category, "Timeout", -1);
            // Unlike the policy, a user value that does not parse still ends the search: it yields
            // the fallback -1 with source Registry.
            Assert.Equal((-1, SettingSource.Registry), (resolved.Value, resolved.Source));

            // A DWORD reads as its number, and true/false as 1/0.
            _policy.SetValue("Timeout", 5);
            Assert.Equal(5, _resolver.ResolveInt(_keys, Category, "Timeout", -1).Value);
            _policy.SetValue("Timeout", "TRUE");
            // The text "TRUE" gives 1, so the match ignores case.
            Assert.Equal(1, _resolver.ResolveInt(_keys, Category, "Timeout", -1).Value);
        }

        [Fact]
        public void BoolPassesOverEmptyAndNonBooleanText()
        {
            UseStore("");
            _policy.SetValue("Enabled", "");
            _user.SetValue("Enabled", "True");
            var resolved = _resolver.ResolveBool(_keys, Category, "Enabled");
            // An empty policy text is passed over, and the user text "True" gives true.
            Assert.Equal((true, SettingSource.Registry), (resolved.Value, resolved.Source));

            _policy.SetValue("Enabled", "yes");
            Assert.Equal(SettingSource.Registry, _resolver.ResolveBool(_keys, Category, "Enabled").Source);

            UseStore(@"""Enabled"": false");
            resolved = _resolver.ResolveBool(_keys, Category, "Enabled");
            // With the policy text still "yes", the GACS false now comes before the user true.
            Assert.Equal((false, SettingSource.Gacs), (resolved.Value, resolved.Source));
        }

        [Fact]
        public void OptionalBoolMapsNullAndEmptyToAFoundNull()
        {
            UseStore(@"""Reconnect"": true");
            _policy.SetValue("Reconnect", "NULL");
            var resolved = _resolver.ResolveOptionalBool(_keys, Category, "Reconnect");
            // The text "NULL" counts as found at the policy level with a null value, so the GACS
            // true is not reached.
            Assert.Equal((true, (bool?)null, SettingSource.Policy), (resolved.Found, resolved.Value, resolved.Source));

            _policy.SetValue("Reconnect", "");
            resolved = _resolver.ResolveOptionalBool(_keys, Category, "Reconnect");
            // An empty policy text also gives a found null here, unlike ResolveBool, which passes
            // over it.
            Assert.Equal((true, (bool?)null, SettingSource.Policy), (resolved.Found, resolved.Value, resolved.Source));

            _policy.SetValue("Reconnect", "maybe");
            resolved = _resolver.ResolveOptionalBool(_keys, Category, "Reconnect");
            // Text that is neither a bool nor a null marker falls through to the GACS value.
            Assert.Equal(((bool?)true, SettingSource.Gacs), (resolved.Value, resolved.Source));
        }

        [Fact]
        public void LocalAppProtectionJsonJoinsTheMultiString()
        {
            UseStore("");
            _user.SetValue("Rules", new[] { "[{", "}]" }, RegistryValueKind.MultiString);

            // The lines "[{" and "}]" are joined with no separator.
            Assert.Equal("[{}]", _resolver.ResolveLocalAppProtectionJson(_keys, Category, "Rules").Value);
        }

        [Fact]
        public void IsManagedFollowsTheTopLevelCategorysOverridable()
        {
            UseStore("");
            Assert.True(_resolver.IsManaged(SettingSource.Gacs, Category));
            Assert.True(_resolver.IsManaged(SettingSource.Policy, Category));
            // With an empty store, values from GACS and policy count as managed and a user-key
            // value does not.
            Assert.False(_resolver.IsManaged(SettingSource.Registry, Category));

            // Overridable is set on "ashmanager", the top part of Category, and turning it on
            // makes GACS values unmanaged.
            new GalretiaSettingsStub().SetBoolean(1, ConfigUtils.GacsSettingsCategory, "ashmanager", "Overridable", true);
            Assert.False(_resolver.IsManaged(SettingSource.Gacs, Category));
        }
    }
}
