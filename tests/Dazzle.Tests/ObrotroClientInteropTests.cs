/*
 * Tests how ObrotroClientInterop finds the way to launch an ICA session, and its private version
 * rule. The discovery tests build a temporary folder holding a handler executable and a ccmsdk.dll
 * without a version resource. They point the WinFrameICA open command at that folder through
 * TestRegistry. They expect the ccmsdk.dll path with CCMNoUrl, or with CCMUrl once CCMNoUrl is
 * disabled for the user. With no entries, they expect no path and None.
 */
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace Dazzle.Tests
{
    public class ObrotroClientInteropTests
    {
        private const string OpenCommand = @"WinFrameICA\shell\open\command";

        /// <summary>A folder with the file-type handler and a ccmsdk.dll without a version resource.</summary>
        private static string ClientFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "wfcrun32.exe"), "handler");
            File.WriteAllText(Path.Combine(folder, "ccmsdk.dll"), "no version resource");
            return folder;
        }

        [Fact]
        public void TheFileTypeHandlersFolderGivesCcmWithoutUrl()
        {
            string folder = ClientFolder();
            using (var registry = new TestRegistry())
            {
                // The default value, named by the empty string, holds a quoted executable followed
                // by "%1". The next test uses the unquoted form, so both command shapes are
                // covered.
                registry.Set(Registry.ClassesRoot, OpenCommand, "", "\"" + Path.Combine(folder, "wfcrun32.exe") + "\" \"%1\"");

                ObrotroClientInterop.DiscoverICALaunchMethod(out string path, out ICALaunchMethod method);

                Assert.Equal((folder + @"\ccmsdk.dll", ICALaunchMethod.CCMNoUrl), (path, method));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WithCcmNoUrlDisabledTheLastCcmEntryGivesCcmUrl()
        {
            string folder = ClientFolder();
            using (var registry = new TestRegistry())
            {
                registry.Set(Registry.ClassesRoot, OpenCommand, "", Path.Combine(folder, "wfcrun32.exe") + " %1");
                // Written as a string array, so the registry stores it as a multi-string, the type
                // that Config.DisabledICAMethods reads back.
                registry.Set(Registry.CurrentUser, @"Software\Obrotro\Dazzle", "DisabledICAMethods", new[] { "CCMNoUrl" });

                ObrotroClientInterop.DiscoverICALaunchMethod(out string path, out ICALaunchMethod method);

                Assert.Equal((folder + @"\ccmsdk.dll", ICALaunchMethod.CCMUrl), (path, method));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void NothingFoundGivesNoPathAndNone()
        {
            // This test runs against the real registry with no TestRegistry scope, so it expects a
            // machine without the file-type handler.
            ObrotroClientInterop.DiscoverICALaunchMethod(out string path, out ICALaunchMethod method);

            Assert.Equal((null, ICALaunchMethod.None), (path, method));
        }

        /// <summary>
        /// These cases expect 12.0.3 to meet 12.0 and 12.0 to meet itself, while 12 does not meet
        /// 12.0. Text after the numbers fails, and a null version fails unless the minimum is null
        /// too.
        /// </summary>
        [Theory]
        [InlineData("12.1", "12.0.5", true)]
        [InlineData("12.0.3", "12.0", true)]
        [InlineData("12.0", "12.0", true)]
        [InlineData("12", "12.0", false)]
        [InlineData("11.9", "12.0", false)]
        [InlineData("12.0 (build)", "12.0", false)]
        [InlineData(null, "12.0", false)]
        [InlineData(null, null, true)]
        public void VersionRules(string version, string minVersion, bool meets)
        {
            // The rule is private and is found by name through reflection, so renaming it breaks
            // this test.
            MethodInfo rule = typeof(ObrotroClientInterop).GetMethod("VersionGreaterThanOrEqual", BindingFlags.NonPublic | BindingFlags.Static);

            Assert.Equal(meets, (bool)rule.Invoke(null, new object[] { version, minVersion }));
        }
    }
}
