/*
 * Tests ShieldConfig, which reads settings from a JSON policy file whose path is found in the
 * registry. One test checks that names match in any casing, and that a missing name, malformed
 * JSON or a deleted file gives the type's default. The other test checks the order of places the
 * path comes from.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Dazzle.Tests
{
    public class ShieldConfigTests
    {
        private const string DazzleKey = @"Software\Obrotro\Dazzle";

        [Fact]
        public void ReadsTheRegisteredPolicyFileInAnyCasing()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "{ \"MaxLeaseDays\": 7, \"LeaseMode\": \"strict\" }");
            using (var registry = new TestRegistry())
            {
                registry.Set(Registry.LocalMachine, DazzleKey, "ShieldPolicyFile", file);

                // "maxleasedays" matches the file's MaxLeaseDays.
                Assert.Equal(7, ShieldConfig.GetConfigValue<int>("maxleasedays"));
                Assert.Equal("strict", ShieldConfig.GetConfigValue<string>("LEASEMODE"));
                Assert.Null(ShieldConfig.GetConfigValue<string>("Missing"));

                File.WriteAllText(file, "{ not json");
                // Malformed JSON yields default(int) and throws nothing.
                Assert.Equal(0, ShieldConfig.GetConfigValue<int>("MaxLeaseDays"));

                File.Delete(file);
                Assert.Equal(0, ShieldConfig.GetConfigValue<int>("MaxLeaseDays"));
            }
        }

        [Fact]
        public void PolicyFileComesFromMachineKeyThenUserKeyThenWorkingDirectory()
        {
            using (var registry = new TestRegistry())
            {
                // With neither key present, the path is Shield_policy.json in the current
                // directory.
                Assert.Equal(Path.Combine(Directory.GetCurrentDirectory(), "Shield_policy.json"), ShieldConfig.GetPolicyFile());

                registry.Set(Registry.CurrentUser, DazzleKey, "ShieldPolicyFile", "user.json");
                Assert.Equal("user.json", ShieldConfig.GetPolicyFile());

                // A machine key without the value still hides the user key.
                registry.Key(Registry.LocalMachine, DazzleKey).Dispose();
                Assert.Equal(Path.Combine(Directory.GetCurrentDirectory(), "Shield_policy.json"), ShieldConfig.GetPolicyFile());

                registry.Set(Registry.LocalMachine, DazzleKey, "ShieldPolicyFile", "machine.json");
                // Once the machine key holds the value, that value is used.
                Assert.Equal("machine.json", ShieldConfig.GetPolicyFile());
            }
        }
    }
}
