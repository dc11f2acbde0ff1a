using Fresh_Lead_Generator.Classes;
using OpenQA.Selenium;
using System.Linq;
using Xunit;

namespace Fresh_Lead_Generator.Tests
{
    [Collection("site")]
    public class SiteTests : InTempFolder
    {
        readonly SiteFixture site;
        public SiteTests(SiteFixture site) { this.site = site; }

        [Fact]
        public void LoginLandsOnTheFeedOnlyWithTheRightPassword()
        {
            CWebBrowser wb = new CWebBrowser();
            IWebDriver driver = wb.GoogleChrome();
            try
            {
                wb.LinkedinLogin(driver, "bob@example.com", "wrong");
                Assert.NotEqual("https://www.linkedin.com/feed/", driver.Url);
                wb.LinkedinLogin(driver, "bob@example.com", "bob-pass");
                Assert.Equal("https://www.linkedin.com/feed/", driver.Url);
                Assert.Contains(site.RecordLines(), l => l.Contains("\"login\"") && l.Contains("\"ok\": true"));
            }
            finally { driver.Quit(); }
        }

        [Fact]
        public void ProfileIsReadThroughGetConnections()
        {
            CWebBrowser wb = new CWebBrowser();
            IWebDriver driver = wb.GoogleChrome();
            try
            {
                wb.LinkedinLogin(driver, "alice@example.com", "alice-pass");
                CCsv.CLinkedinProfile p = wb.GetConnections(driver, "https://www.linkedin.com/in/john-smith", false, false);
                Assert.Equal("https://www.linkedin.com/in/john-smith/", p.Url);
                Assert.Equal("john.smith@acme.example", p.Email);
                Assert.EndsWith("/pictures/john-smith.png", p.Image);
                Assert.Contains("Software Engineer at Acme", p.Information);
                Assert.DoesNotContain("Contact info", p.Information);
                Assert.Contains("old:", p.Information);
            }
            finally { driver.Quit(); }
        }
    }
}
