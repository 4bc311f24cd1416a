/*
 * Tests GalretiaSettingsStub over the stub store. Values load from JSON keyed by storage,
 * category, path and name. Each read returns a status paired with the value, and a written boolean
 * replaces the loaded one. The store is a static field of GalretiaSettings, so it outlives each
 * wrapper; each test therefore ends with a bare Init().
 */
using System.IO;
using Settings;
using Xunit;

namespace Dazzle.Tests
{
    public class GalretiaSettingsStubTests
    {
        [Fact]
        public void ReadsTheStoreFileAndWritesABoolean()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, @"{ ""storages"": {
                ""1"": { ""7"": { ""app\\net"": { ""Enabled"": true, ""Port"": 443 } } },
                ""2"": { ""7"": { ""app\\net"": { ""Port"": 80, ""Host"": ""example.test"" } } } } }");
            var settings = new GalretiaSettingsStub();
            try
            {
                Assert.True(settings.Init(file));

                Assert.Equal((0, true), settings.GetBoolean(7, @"app\net", "Enabled"));
                // The lowest storage that holds the value wins.
                Assert.Equal((0, 443), settings.GetNumeric(7, @"app\net", "Port"));
                // Mask 2 selects only storage 2, because 1 AND 2 is 0 and 2 AND 2 is 2. The read
                // therefore gives storage 2's Port of 80 instead of storage 1's 443.
                Assert.Equal((0, 80), settings.GetNumeric(7, @"app\net", "Port", (GalretiaSettingsConst.SettingsFromStorage)2));
                Assert.Equal((0, "example.test"), settings.GetString(7, @"app\net", "Host"));

                // Storage 1 is the lowest storage that holds Enabled, so overwriting it there
                // changes what the default all-storages read returns.
                Assert.Equal(0, settings.SetBoolean(1, 7, @"app\net", "Enabled", false));
                Assert.Equal((0, false), settings.GetBoolean(7, @"app\net", "Enabled"));
            }
            finally
            {
                settings.Init();
                File.Delete(file);
            }
        }

        [Fact]
        public void AMissingValueGivesAnErrorAndTheEmptyValue()
        {
            var settings = new GalretiaSettingsStub();
            // The path cannot be read, so Init returns false, and the store is left empty.
            Assert.False(settings.Init("/nonexistent/store.json"));
            Assert.True(settings.Init());
            settings.SetBoolean(1, 7, @"app\net", "Enabled", true);

            var (err, flag) = settings.GetBoolean(7, @"app\net", "Missing");
            Assert.NotEqual(0, err);
            Assert.False(flag);
            // A value of another type is not there for that type.
            var (numErr, number) = settings.GetNumeric(7, @"app\net", "Enabled");
            Assert.NotEqual(0, numErr);
            Assert.Equal(0, number);
            var (strErr, text) = settings.GetString(7, @"app\net", "Enabled");
            Assert.NotEqual(0, strErr);
            // After a failed read, the string comes back as the empty string, not null.
            Assert.Equal("", text);
            settings.Init();
        }
    }
}
