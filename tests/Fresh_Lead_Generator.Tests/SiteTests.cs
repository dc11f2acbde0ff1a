/*
 * Drives CWebBrowser's Chrome session against the site server shared through the "site"
 * collection. Results are checked both in the loaded page and in the server's records file. Each
 * test creates its own driver and quits it in a finally block, so a failed assertion still closes
 * Chrome.
 */
using Fresh_Lead_Generator.Classes;
using OpenQA.Selenium;
using System;
using System.Linq;
using System.Threading.Tasks;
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
                // The wrong password goes first on the same driver, so the second call also covers
                // logging in after a failed attempt in that browser.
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
                // The profile address is given without a trailing slash and comes back with one;
                // Information must hold the headline and an "old:" part but not the "Contact info"
                // text.
                CCsv.CLinkedinProfile p = wb.GetConnections(driver, "https://www.linkedin.com/in/john-smith", false, false);
                Assert.Equal("https://www.linkedin.com/in/john-smith/", p.Url);
                Assert.Equal("john.smith@acme.example", p.Email);
                Assert.EndsWith("/pictures/john-smith.png", p.Image);
                Assert.Contains("Software Engineer at Acme", p.Information);
                Assert.DoesNotContain("Contact info", p.Information);
                Assert.Contains("old:", p.Information);

                // A scraped website link with a quote in it still opens in a new tab.
                string website = "http://127.0.0.1:" + site.PicturePort + "/site/maria-garcia#o'brien";
                wb.NewTabRefresh(driver, website);
                Assert.Equal(2, driver.WindowHandles.Count);
                Assert.Contains("maria@umbrella.example", driver.FindElement(By.TagName("body")).Text);
                // The extra tab is closed before the second helper runs, so that helper also has
                // to end at exactly two windows.
                wb.CloseLastTab(driver);
                wb.NewTabNavigate(driver, website);
                Assert.Equal(2, driver.WindowHandles.Count);
                wb.CloseLastTab(driver);

                // The reply check looks at the last message event, also when there is only one.
                const string Event = "<li class='msg-s-message-list__event clearfix '><div class='{0}'>{1}</div></li>";
                // With a single plain "msg-s-event-listitem" event the check is true; appending a
                // "--other" event makes that the last one, and the check turns false.
                Show(driver, "<ul>" + string.Format(Event, "msg-s-event-listitem ember-view", "Thanks!") + "</ul>");
                Assert.True(wb.CheckMessageReply(driver));
                Show(driver, "<ul>" + string.Format(Event, "msg-s-event-listitem ember-view", "Thanks!") + string.Format(Event, "msg-s-event-listitem--other ember-view", "Hello") + "</ul>");
                Assert.False(wb.CheckMessageReply(driver));

                // A message page without any send control gives up and reports the message unsent.
                Show(driver, "<textarea></textarea>");
                // Runs off the test thread so the 90-second Wait bounds it; a hang fails the
                // assertion instead of stalling the run.
                Task<bool> sent = Task.Run(() => wb.InputServiceMessage(driver, "Maria Garcia", "Hello"));
                Assert.True(sent.Wait(TimeSpan.FromSeconds(90)));
                Assert.False(sent.Result);
            }
            finally { driver.Quit(); }
        }

        static void Show(IWebDriver driver, string html)
        {
            // Loads fixed markup as a data: URL, so the helpers run without the server;
            // EscapeDataString keeps quotes, '#' and '<' from cutting the URL short.
            driver.Navigate().GoToUrl("data:text/html;charset=utf-8," + Uri.EscapeDataString(html));
        }
    }
}
