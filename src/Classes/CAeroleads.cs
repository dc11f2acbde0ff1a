/*
 * Looks up a profile's e-mail and phone through the lead-enrichment service, either by driving its
 * web pages in a Selenium browser or by calling its API over HTTP. The browser paths log in, paste
 * the profile URL into the upload form, submit it, wait for the result block and read the first
 * summary row, blanking generic role addresses. UploadAeroleads does all of this in one driver,
 * while UploadAeroleadsNewTab first tries CWebBrowser.FindEmail on the profile in the visible
 * driver and then uses a second driver for the service. Fixed sleeps pace every step, and failures
 * are swallowed, so callers always get a CSearchResult, possibly with null or empty fields.
 */
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using static Fresh_Lead_Generator.Classes.CCsv;

namespace Fresh_Lead_Generator.Classes
{
    class CAeroleads
    {
        string token = "YOUR_AEROLEADS_TOKEN";
        string apiKey = "YOUR_AEROLEADS_API_KEY";


        /// <summary>
        /// One client shared by every API call, so repeated calls reuse its connections.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();


        /// <summary>
        /// Fills the login form, where the newline after the password submits it, then reloads the
        /// page; a missing element ends the method silently, so later steps run whether or not the
        /// login worked.
        /// </summary>
        public void LoginAeroleads(IWebDriver driver)
        {
            try
            {
                driver.Navigate().GoToUrl("https://aeroleads.com/users/login");
                Thread.Sleep(1000);
                new CWebBrowser().WaitElementByXpath(driver, "//input[@type='email']");
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//input[@type='email']")).SendKeys("YOUR_AEROLEADS_EMAIL");
                Thread.Sleep(500);
                driver.FindElement(By.XPath("//input[@type='password']")).SendKeys("YOUR_AEROLEADS_PASSWORD" + Environment.NewLine);
                Thread.Sleep(1000);
                driver.Navigate().Refresh();
                Thread.Sleep(1000);
            }
            catch (Exception ex) { }
        }

        public CSearchResult UploadAeroleads(IWebDriver driver, String url)
        {
            CSearchResult result = new CSearchResult();
            // This tab is opened before the try and CloseLastTab sits after it, so the closing
            // call runs even when a step inside throws.
            new CWebBrowser().NewTabNavigate(driver, url);
            try
            {
                LoginAeroleads(driver);
                driver.Navigate().GoToUrl("https://aeroleads.com/upload-linkedin-profiles");
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//textarea[@name='linkedin_urls']")).SendKeys(url);
                Thread.Sleep(500);

                // Each matching select and commit element is tried in turn and its own failure
                // ignored, so it does not matter which of several matches is the usable one.
                var listSelects = driver.FindElements(By.XPath("//select[@name='upload-to-list']"));
                foreach (IWebElement e in listSelects)
                {
                    try
                    {
                        e.SendKeys("test");
                    }
                    catch (Exception ex) { }
                }
                Thread.Sleep(1000);

                var commitButtons = driver.FindElements(By.XPath("//input[@name='commit']"));
                foreach (IWebElement e in commitButtons)
                {
                    try
                    {
                        e.Click();
                    }
                    catch (Exception ex) { }
                }
                new CWebBrowser().WaitElementByXpath(driver, "//div[@class='linkedin-result']");
                Thread.Sleep(1000);
                // An alert containing "Found 0" skips the reading, leaving Email and Phone null.
                string content = driver.FindElement(By.XPath("//div[contains(@class, 'alert')]")).Text;
                if(!content.Contains("Found 0"))
                {
                    Thread.Sleep(1000);
                    try
                    {
                        result.Email = driver.FindElement(By.XPath("(//tr[@class='summary_data'])[1]//span[@class='email-address mx-1']")).Text;
                    }
                    catch(Exception ex) { }
                    // Role mailboxes such as info@, admin@ or support@ become an empty string; the
                    // null check covers a missing email element.
                    if (result.Email != null && (result.Email.Contains("info@") || result.Email.Contains("admin@") || result.Email.Contains("support@")))
                        result.Email = "";
                    try
                    {
                        result.Phone = driver.FindElement(By.XPath("(//tr[@class='summary_data'])[1]//i[@class='fa fa-phone mx-2']//..//..")).Text;
                    }
                    catch(Exception ex) { }
                }
            }
            catch (Exception ex) { }
            new CWebBrowser().CloseLastTab(driver);
            return result;
        }

        public CSearchResult UploadAeroleadsNewTab(IWebDriver driver, IWebDriver hiddenBrowser, String url, String name)
        {
            CSearchResult result = new CSearchResult();
            try
            {
                new CWebBrowser().NewTabNavigate(driver, url);
                // The tab's current URL replaces the given one, so the service receives the
                // address the browser ended on, for example after a redirect.
                url = driver.Url;
                result.Email = new CWebBrowser().FindEmail(driver);
                new CWebBrowser().CloseLastTab(driver);
                LoginAeroleads(hiddenBrowser);
                hiddenBrowser.Navigate().GoToUrl("https://aeroleads.com/upload-linkedin-profiles");
                Thread.Sleep(1000);
                hiddenBrowser.FindElement(By.XPath("//textarea[@name='linkedin_urls']")).SendKeys(url);
                Thread.Sleep(3000);

                var listSelects = hiddenBrowser.FindElements(By.XPath("//select[@name='upload-to-list']"));
                foreach (IWebElement e in listSelects)
                {
                    try
                    {
                        e.SendKeys("test");
                    }
                    catch (Exception ex) { }
                }

                Thread.Sleep(1000);

                var commitButtons = hiddenBrowser.FindElements(By.XPath("//input[@name='commit']"));
                foreach (IWebElement e in commitButtons)
                {
                    try
                    {
                        e.Click();
                    }
                    catch (Exception ex) { }
                }

                new CWebBrowser().WaitElementByXpath(hiddenBrowser, "//div[@class='linkedin-result']");
                Thread.Sleep(1000);
                try
                {
                    // Typing the name into the results search box narrows the table to that person
                    // before the first summary row is read.
                    hiddenBrowser.FindElement(By.XPath("//input[@type='search']")).SendKeys(name + Environment.NewLine);
                }
                catch (Exception ex) { }
                Thread.Sleep(5000);

                if (hiddenBrowser.FindElements(By.XPath("//tr[@class='summary_data']")).Count > 0)
                {
                    Thread.Sleep(1000);
                    // The service's email is used only when FindEmail returned an empty string,
                    // and a null from FindEmail does not enter this branch; the phone is read from
                    // the service whenever a row exists.
                    if (result.Email == "")
                    {
                        try
                        {
                            result.Email = hiddenBrowser.FindElement(By.XPath("(//tr[@class='summary_data'])[1]//span[@class='email-address mx-1']")).Text;
                        }
                        catch (Exception ex) { }
                        if (result.Email.Contains("info@") || result.Email.Contains("admin@") || result.Email.Contains("support@"))
                            result.Email = "";
                    }
                    try
                    {
                        result.Phone = hiddenBrowser.FindElement(By.XPath("(//tr[@class='summary_data'])[1]//i[@class='fa fa-phone mx-2']//..//..")).Text;
                    }
                    catch (Exception ex) { }
                }
            }
            catch (Exception ex) { }
            return result;
        }

        public async Task<string> GetPhoneNumberFromLinkedInUrl(string linkedInUrl)
        {
            try
            {
                // The URL is escaped as a query value, so for example each ':' becomes %3A and
                // each '/' becomes %2F.
                string apiUrl = "https://aeroleads.com/api/get_linkedin_details" +
                                $"?api_Key={apiKey}" +
                                $"&linkedin_url={Uri.EscapeDataString(linkedInUrl)}";

                HttpResponseMessage response = await _httpClient.GetAsync(apiUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseBody = await response.Content.ReadAsStringAsync();

                    JObject jsonResponse = JObject.Parse(responseBody);

                    // A missing phone_numbers key gives null; a present one is returned as its
                    // JSON text, which for an array is the serialized array rather than a single
                    // number.
                    string phoneNumbers = jsonResponse["phone_numbers"]?.ToString();

                    return phoneNumbers;
                }
                else
                {
                    Console.WriteLine($"Error: {response.StatusCode}");
                    // Callers get null both for a non-success status and for any thrown error,
                    // including a body that is not valid JSON.
                    return null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                return null;
            }
        }

    }
}
