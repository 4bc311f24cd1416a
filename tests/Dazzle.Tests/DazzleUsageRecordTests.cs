/*
 * Tests DazzleUsageRecord's IsFirstRun flag in two ways: against the real registry through
 * Win32Registry inside a disposable TestRegistry scope, and against a double that refuses writes.
 * The tests expect the flag to start true and turn false once set false. It becomes true again
 * when it is reset, or when a machine installer date appears that differs from the user's date. A
 * refused write is expected to throw and to leave exactly one Sentry breadcrumb at error level.
 */
using System;
using System.Collections.Generic;
using Dazzle.BaseClassLibrary.Registry;
using Microsoft.Win32;
using Sentry;
using Xunit;

namespace Dazzle.Tests
{
    public class DazzleUsageRecordTests
    {
        private const string DazzleKey = @"Software\Obrotro\Dazzle";

        [Fact]
        public void FirstRunUntilRecordedAndAgainWhenReset()
        {
            using (var registry = new TestRegistry())
            {
                // Only the key's existence matters here, so the handle returned is disposed at
                // once.
                registry.Key(Registry.CurrentUser, DazzleKey).Dispose();
                var record = new DazzleUsageRecord(new Win32Registry());

                Assert.True(record.IsFirstRun);
                record.IsFirstRun = false;
                Assert.False(record.IsFirstRun);
                record.IsFirstRun = true;
                Assert.True(record.IsFirstRun);
            }
        }

        [Fact]
        public void AnUpgradeWithANewInstallerDateIsAFirstRunAgain()
        {
            using (var registry = new TestRegistry())
            {
                // The user's installer date counts while the machine has none.
                registry.Set(Registry.CurrentUser, DazzleKey, "DateInstalled", "2026-01-01");
                var record = new DazzleUsageRecord(new Win32Registry());
                Assert.True(record.IsFirstRun);
                record.IsFirstRun = false;
                Assert.False(record.IsFirstRun);

                // A machine installer date that differs from the user's date makes the earlier
                // false setting stop counting, as the next assertion expects.
                registry.Set(Registry.LocalMachine, DazzleKey, "DateInstalled", "2026-06-01");
                Assert.True(record.IsFirstRun);
                record.IsFirstRun = false;
                Assert.False(record.IsFirstRun);
            }
        }

        [Fact]
        public void AFailedWriteLeavesABreadcrumbAndThrows()
        {
            var breadcrumbs = new List<Breadcrumb>();
            // The object returned by Init shuts the SDK down at the end of the using block. The
            // DSN names localhost, and the breadcrumb callback copies each breadcrumb into the
            // list before passing it on unchanged.
            using (SentrySdk.Init(o =>
            {
                o.Dsn = "https://public@localhost/1";
                o.AutoSessionTracking = false;
                o.SetBeforeBreadcrumb(b => { breadcrumbs.Add(b); return b; });
            }))
            {
                // ReadOnlyRegistry opens no subkeys and throws on both CreateSubKey and SetValue,
                // so setting the flag cannot succeed by either route.
                var record = new DazzleUsageRecord(new ReadOnlyRegistry());
                Assert.Throws<UnauthorizedAccessException>(() => record.IsFirstRun = false);
            }

            // Assert.Single fails on zero breadcrumbs as well as on more than one.
            var breadcrumb = Assert.Single(breadcrumbs);
            Assert.Equal(("SelfService", BreadcrumbLevel.Error), (breadcrumb.Category, breadcrumb.Level));
        }

        /// <summary>A registry with no keys that refuses every write.</summary>
        private sealed class ReadOnlyRegistry : IRegistry, IRegistryKey
        {
            public IRegistryKey LocalMachine => this;
            public IRegistryKey CurrentUser => this;
            public IRegistryKey OpenSubKey(string name) => null;
            public IRegistryKey CreateSubKey(string subkey) => throw new UnauthorizedAccessException("read-only");
            /// <summary>
            /// Each read returns the caller's default, as though no value were stored.
            /// </summary>
            public object GetValue(string name, object defaultValue) => defaultValue;
            public void SetValue(string name, object value) => throw new UnauthorizedAccessException("read-only");
            public void Dispose()
            {
            }
        }
    }
}
