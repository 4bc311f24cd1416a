/*
 * Tests the static Demo helpers with the DemoFarm switch on and off. With it on, they are expected
 * to shorten a name and a folder, recommend one listed resource but not a similar one, skip one
 * resource and require a request for another. With it off, each input passes through unchanged and
 * each check is false.
 */
using Dazzle.DB;
using Xunit;

namespace Dazzle.Tests
{
    public class DemoTests
    {
        [Fact]
        public void DemoFarmTweaksNamesAndResources()
        {
            // DemoFarm is static state shared across tests. The finally block turns it back off
            // even when an assertion fails, so the pass-through test never runs with it on.
            Demo.DemoFarm = true;
            try
            {
                Assert.Equal("Vantive CRM", Demo.Demo_ShortName("Vantive CRM - Hosted"));
                Assert.Equal("Office", Demo.Demo_ShortFolder(@"Hosted Apps\Office\Tools"));
                Assert.True(Demo.IsRecommended("farm1@@DelawareShowcase:Microsoft Word 2007"));
                Assert.False(Demo.IsRecommended("farm1@@DelawareShowcase:Microsoft Word 2010"));
                Assert.True(Demo.SkipResource("Change Default Printer"));
                Assert.True(Demo.RequestRequired("Financial Reporting Suite"));
            }
            finally
            {
                Demo.DemoFarm = false;
            }
        }

        [Fact]
        public void WithoutDemoFarmEverythingPassesThrough()
        {
            Assert.Equal("Vantive CRM - Hosted", Demo.Demo_ShortName("Vantive CRM - Hosted"));
            Assert.Equal(@"Hosted Apps\Office\Tools", Demo.Demo_ShortFolder(@"Hosted Apps\Office\Tools"));
            Assert.False(Demo.IsRecommended("farm1@@DelawareShowcase:Microsoft Word 2007"));
            Assert.False(Demo.SkipResource("Change Default Printer"));
            Assert.False(Demo.RequestRequired("Financial Reporting Suite"));
        }
    }
}
