/*
 * Drives a Selenium IWebDriver through web pages. A set of sign-in routines fill credential fields
 * by id or XPath and then either poll the page URL or a marker element, or simply sleep. The
 * larger part works on profile pages: it opens a profile in a new tab, reads the image, headline
 * text, contact e-mail and group lists, sends invitations, and composes chat messages through a
 * fixed close, open, set-mode, type and close sequence of helpers. Almost every step sits in a
 * try/catch that discards the exception, so a missing element skips that step and callers get
 * empty strings, nulls or default flags instead of errors. Timing rests on fixed Thread.Sleep
 * pauses and polling loops that block the calling thread. Collected groups go to CSV files under
 * data/, and sent messages are logged to data/message_history.txt or data/message_history.csv,
 * which later calls read to skip people already handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.IE;
using OpenQA.Selenium.Interactions;
using System.Net.Http;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using OpenQA.Selenium.Remote;
using System.Net;
using CsvHelper;
using static Fresh_Lead_Generator.Classes.CCsv;
using System.Drawing;
using OpenQA.Selenium.Support.UI;
using System.Collections.ObjectModel;

namespace Fresh_Lead_Generator.Classes
{
    /// <summary>
    /// Holds no per-session state: every method takes the driver as an argument and moves that
    /// driver's window and frame focus, so two calls running at once on the same driver would move
    /// each other's focus.
    /// </summary>
    internal class CWebBrowser
    {
        /// <summary>
        /// Shared by most methods below. MeetupLogin, GetNonFirst, YahooLogin, AolLogin, LiveLogin
        /// and SalesConnect construct their own CFormControl instead of using this one.
        /// </summary>
        CFormControl fc = new CFormControl();

        /// <summary>
        /// Adds the Chrome arguments found in the CHROME_ARGUMENTS environment variable, one before
        /// each " --", so that an argument may hold spaces; unset, Chrome starts as before.
        /// </summary>
        static void ChromeArguments(ChromeOptions options)
        {
            string arguments = Environment.GetEnvironmentVariable("CHROME_ARGUMENTS");
            if (!string.IsNullOrWhiteSpace(arguments))
                options.AddArguments(System.Text.RegularExpressions.Regex.Split(arguments.Trim(), @"\s+(?=--)"));
        }

        /// <summary>
        /// Starts a visible Chrome session with default options on the default chromedriver
        /// service. The caller owns the returned driver and has to Quit it to end the browser and
        /// driver processes.
        /// </summary>
        public IWebDriver GoogleChrome()
        {
            var options = new ChromeOptions();
            ChromeArguments(options);

            var service = ChromeDriverService.CreateDefaultService();
            // Keeps the chromedriver console window from opening next to the application.
            service.HideCommandPromptWindow = true;

            return new ChromeDriver(service, options);
        }

        /// <summary>
        /// Builds the driver exactly as GoogleChrome does, with the same default options and the
        /// same hidden driver console.
        /// </summary>
        public IWebDriver GoogleChromeHide()
        {
            var options = new ChromeOptions();
            ChromeArguments(options);

            var service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = true;

            return new ChromeDriver(service, options);
        }

        /// <summary>
        /// Edits the Preferences file of a per-user Chrome profile kept beside the executable, so
        /// the profile no longer records its last session as crashed. Every exception, including a
        /// missing file or folder, is discarded, so calling it for a user who has no profile yet
        /// does nothing.
        /// </summary>
        public void FixChromePreferences(string username)
        {
            try
            {
                // Path is the executable's folder, then profile, the username, Default and
                // Preferences; a username containing path separators would point into a different
                // folder.
                string profilePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\profile\\" + username + "\\Default\\Preferences";
                string text = "";
                text = System.IO.File.ReadAllText(profilePath);

                // An empty Preferences file is deleted instead of being rewritten.
                if (text == "")
                    System.IO.File.Delete(profilePath);
                else
                {
                    // Only the compact form "exit_type":"Crashed", with no spaces, is matched; a
                    // file written with spaces around the colon stays as it is.
                    text = text.Replace("\"exit_type\":\"Crashed\"", "\"exit_type\":\"normal\"");
                    System.IO.File.WriteAllText(profilePath, text);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Two-step sign-in: the e-mail is submitted first, and the password page appears only
        /// after the Next click. Any missing element, a challenge page or a changed layout ends the
        /// attempt in the outer catch. Nothing is returned, so the caller cannot tell whether
        /// sign-in succeeded.
        /// </summary>
        public void GoogleLogin(IWebDriver driver, string user, string pass)
        {
            fc.FormText("Login Google");
            ScreenSize(driver);
            try
            {
                driver.Navigate().GoToUrl("https://accounts.google.com/signin");
                Thread.Sleep(500);

                // The identifier field is looked up straight after a 500 ms pause, with no
                // polling, so a slow page load throws into the outer catch.
                driver.FindElement(By.Id("identifierId")).SendKeys(user);
                Thread.Sleep(1500);
                driver.FindElement(By.Id("identifierNext")).Click();
                Thread.Sleep(1500);
                // The password field is tried first by its class pair and then by type=password.
                // When both are missing, the passwordNext click below still runs and throws into
                // the outer catch.
                try
                {
                    driver.FindElement(By.XPath("//input[@class = 'whsOnd zHQkBf']")).SendKeys(pass);
                    Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                    try
                    {
                        driver.FindElement(By.XPath("//input[@type = 'password']")).SendKeys(pass);
                        Thread.Sleep(1000);
                    }
                    catch (Exception ex1)
                    {
                    }
                }
                // The method returns one second after this click without confirming that the
                // account page was reached.
                driver.FindElement(By.Id("passwordNext")).Click();
                Thread.Sleep(1000);

            }
            catch (Exception ex)
            {
            }
            fc.FormText("");
        }

        /// <summary>
        /// Opens the given profile URL and clicks the first element carrying that exact class
        /// attribute. Any failure is swallowed, and fc.FormText is then left with the "Following"
        /// text instead of being reset.
        /// </summary>
        public void GplusFollow(IWebDriver driver, string url)
        {
            try
            {
                fc.FormText("Following");
                driver.Navigate().GoToUrl(url);
                Thread.Sleep(1000);

                // The class attribute must match this string exactly, so an element that carries
                // extra classes is not found.
                driver.FindElement(By.XPath("//div[@class='eOAr9b']")).Click();
                Thread.Sleep(1000);
                fc.FormText("");

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills the LinkedIn login form and then waits for the feed page. The exception is written
        /// to the console rather than dropped, unlike most methods here.
        /// </summary>
        public void LinkedinLogin(IWebDriver driver, string user, string pass)
        {
            fc.FormText("Login Linkedin");
            try
            {
                ScreenSize(driver);
                driver.Navigate().GoToUrl("https://www.linkedin.com/uas/login");
                // WaitElementById polls for up to 30 seconds and returns either way; if the field
                // never appears, the Click below throws into the catch.
                WaitElementById(driver, "username");
                Thread.Sleep(500);
                driver.FindElement(By.Id("username")).Click();
                Thread.Sleep(500);
                driver.FindElement(By.Id("username")).SendKeys(user);
                Thread.Sleep(500);
                driver.FindElement(By.Id("password")).Click();
                Thread.Sleep(500);
                driver.FindElement(By.Id("password")).SendKeys(pass);
                Thread.Sleep(500);
                // The first submit button on the page is taken as the login button.
                driver.FindElement(By.XPath("//button[@type='submit']")).Click();

                Thread.Sleep(500);

                // Polls the URL once a second for up to 60 seconds. Only an exact match on the
                // feed URL ends the loop early, so a verification page, or a feed URL with a query
                // string, runs the full minute and leaves that time to complete it in the browser.
                for (int i = 0; i < 60; i++)
                {
                    if (driver.Url == "https://www.linkedin.com/feed/")
                    {
                        fc.FormWait(10, 10);
                        break;
                    }
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            fc.FormText("");
        }

        /// <summary>
        /// Logs in through the form inside the regular_login block and then waits for a signed-in
        /// marker. Failures are swallowed, and fc.FormText keeps "Login Quora" when an exception
        /// skips the reset at the end.
        /// </summary>
        public void QuoraLogin(IWebDriver driver, string user, string pass)
        {
            ScreenSize(driver);
            try
            {
                fc.FormText("Login Quora");
                driver.Navigate().GoToUrl("https://quora.com/");
                Thread.Sleep(2000);

                driver.FindElement(By.XPath("//div[@class='regular_login']//input[@name='email']")).SendKeys(user);
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//div[@class='regular_login']//input[@name='password']")).SendKeys(pass);
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//div[@class='regular_login']//input[@type='submit']")).Click();
                Thread.Sleep(1000);

                // Waits up to 180 seconds for an element whose text is exactly Add Question.
                // FindElement throws while the element is absent, and the inner catch turns that
                // into another one-second wait.
                for (int i = 0; i < 180; i++)
                {
                    try
                    {
                        driver.FindElement(By.XPath("//div[text()='Add Question']"));
                        break;
                    }
                    catch (Exception ex)
                    {
                    }
                    Thread.Sleep(1000);
                }

                fc.FormText("");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Uses a fixed 1024 by 1024 window instead of ScreenSize, then fills the e-mail and
        /// password fields.
        /// </summary>
        public void MeetupLogin(IWebDriver driver, string user, string pass)
        {
            // Resizing happens outside the try, so a driver that refuses the resize throws to the
            // caller.
            driver.Manage().Window.Size = new Size(1024, 1024);
            try
            {
                new CFormControl().FormText("Login Meetup");
                driver.Navigate().GoToUrl("https://secure.meetup.com/login/");
                Thread.Sleep(2500);
                driver.FindElement(By.Id("email")).Click();
                Thread.Sleep(500);
                driver.FindElement(By.Id("email")).SendKeys(user);
                Thread.Sleep(500);
                driver.FindElement(By.Id("password")).SendKeys(pass);
                Thread.Sleep(500);
                Thread.Sleep(500);
                // Polls for the headerAvatar element every 5 seconds, up to 60 times, which bounds
                // the wait at about five minutes.
                for (int i = 0; i < 60; i++)
                {
                    try
                    {
                        driver.FindElement(By.Id("headerAvatar"));
                        break;
                    }
                    catch (Exception ex)
                    {
                    }
                    Thread.Sleep(5000);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            new CFormControl().FormText("");
        }

        /// <summary>
        /// Submits the Facebook login form and then blocks until the URL no longer contains auth. A
        /// two-factor or checkpoint page therefore holds this call until someone completes it in
        /// the browser.
        /// </summary>
        public void FacebookLogin(IWebDriver driver, string user, string pass)
        {
            try
            {
                fc.FormText("Login Facebook");
                ScreenSize(driver);
                driver.Navigate().GoToUrl("https://www.facebook.com/");
                Thread.Sleep(500);

                driver.FindElement(By.Id("email")).SendKeys(user);
                Thread.Sleep(2000);
                driver.FindElement(By.Id("pass")).SendKeys(pass);
                Thread.Sleep(1000);
                // The login button is found by its name attribute and not by its text.
                driver.FindElement(By.XPath("//button[@name='login']")).Click();
                fc.FormWait(10, 10);
                // A do-while runs its body at least once, so the prompt is shown once even when
                // the login needs no extra step. The loop has no upper limit; it ends only when
                // the URL changes or reading the URL throws.
                do
                {
                    fc.FormText("Please login Manually OR enter OTP to move next !");
                    Thread.Sleep(1000);
                } while (driver.Url.Contains("auth"));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Clicks the first span whose text is exactly Add Friend on the page already loaded. It
        /// does not navigate, so the caller must open the profile first. When no such span exists,
        /// nothing happens.
        /// </summary>
        public void FacebookFriendRequest(IWebDriver driver)
        {
            try
            {
                driver.FindElement(By.XPath("//span[text()='Add Friend']")).Click();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Types each credential followed by Environment.NewLine and clicks no button, so the
        /// newline typed after each value is what moves the form on. A failure in the first block
        /// still lets the wait loop below run.
        /// </summary>
        public void TwitterLogin(IWebDriver driver, string user, string pass)
        {
            ScreenSize(driver);
            try
            {
                fc.FormText("Login Twitter");
                driver.Navigate().GoToUrl("https://twitter.com/login");
                Thread.Sleep(1000);
                // The username box is found by its autocomplete attribute.
                driver.FindElement(By.XPath("//input[@autocomplete='username']")).SendKeys(user + Environment.NewLine);
                Thread.Sleep(3000);
                driver.FindElement(By.XPath("//input[@autocomplete='current-password']")).SendKeys(pass + Environment.NewLine);
                Thread.Sleep(3000);
                fc.FormWait(20, 20);
                fc.FormText("");
            }
            catch (Exception ex)
            {
            }

            try
            {
                // Waits up to 180 seconds for the exact home URL, checking once a second, and
                // returns silently when it never appears.
                for (int i = 0; i < 180; i++)
                {
                    if (driver.Url == "https://twitter.com/home")
                        break;
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Signs in through a third-party connect page: it follows the redirect link, fills the
        /// username_or_email and password fields and presses the allow button. Each step sleeps a
        /// fixed time, and any failure ends the attempt silently.
        /// </summary>
        public void TwitterLoginPost(IWebDriver driver, string username, string password)
        {
            try
            {
                // Loads the connect page in the current tab, so whatever that tab showed before is
                // replaced.
                driver.Navigate().GoToUrl("https://www.allmytweets.net/connect/");
                Thread.Sleep(1000);
                driver.FindElement(By.Id("redirect-link")).Click();
                Thread.Sleep(1000);
                driver.FindElement(By.Id("username_or_email")).SendKeys(username);
                Thread.Sleep(500);
                driver.FindElement(By.Id("password")).SendKeys(password);
                Thread.Sleep(500);
                driver.FindElement(By.Id("allow")).Click();
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens a profile URL and clicks the follow button found by its full class list, once,
        /// when its text contains Follow.
        /// </summary>
        public void TwitterFollow(IWebDriver driver, string url)
        {
            try
            {
                fc.FormText("Following");
                driver.Navigate().GoToUrl(url);
                Thread.Sleep(1000);
                IWebElement button = driver.FindElement(By.XPath("//span[@class='user-actions-follow-button js-follow-btn follow-button']"));
                if (button.Text.Contains("Follow"))
                    button.Click();
                Thread.Sleep(1000);
                fc.FormText("");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Tries two page layouts on the current page, each in its own try: first the class-based
        /// follow button, then a span with text Follow inside a placementTracking container.
        /// Because the two attempts are independent, a page that has both gets two clicks.
        /// </summary>
        public void TwitterFollow(IWebDriver driver)
        {
            try
            {
                fc.FormText("Following");
                IWebElement button = driver.FindElement(By.XPath("//span[@class='user-actions-follow-button js-follow-btn follow-button']"));
                if (button.Text.Contains("Follow"))
                    button.Click();
                Thread.Sleep(1000);
                fc.FormText("");
            }
            catch (Exception ex)
            {
            }

            // The second attempt runs even when the first one clicked, since the first try block
            // does not return.
            try
            {
                fc.FormText("Following");
                driver.FindElement(By.XPath("//div[@data-testid='placementTracking']//span[text()='Follow']")).Click();
                Thread.Sleep(1000);
                fc.FormText("");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the direct-message composer from the current profile and types the message line by
        /// line. It clicks no send control itself.
        /// </summary>
        public void TwitterMessage(IWebDriver driver, string message)
        {
            try
            {
                driver.FindElement(By.XPath("//div[@data-testid='sendDMFromProfile']")).Click();
                Thread.Sleep(3000);
                driver.FindElement(By.XPath("//div[@class='DraftEditor-root']")).Click();
                Thread.Sleep(1000);
                // Splitting on Environment.NewLine means a message that uses bare \n line breaks
                // stays one line. The editor block is looked up afresh for every line, and a
                // newline is typed after each line, including the last.
                string[] lines = message.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                foreach (string line in lines)
                {
                    driver.FindElement(By.XPath("//div[@class='public-DraftStyleDefault-block public-DraftStyleDefault-ltr']")).SendKeys(line + Environment.NewLine);
                    Thread.Sleep(1000);
                }
                fc.FormText("");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads the home page and types credentials only when no image with alt Instagram is
        /// found. When that image is present, the method returns without typing anything.
        /// </summary>
        public void InstagramLogin(IWebDriver driver, string username, string password)
        {
            try
            {
                driver.Navigate().GoToUrl("https://www.instagram.com/");
                Thread.Sleep(1000);
                // Finding the image raises no exception, which skips the whole catch branch below,
                // and with it the login.
                driver.FindElement(By.XPath("//img[@alt='Instagram']"));
            }
            catch (Exception ex)
            {
                try
                {
                    driver.FindElement(By.XPath("(//input[@name='username'])")).SendKeys(username);
                    Thread.Sleep(500);
                    driver.FindElement(By.XPath("(//input[@name='password'])")).SendKeys(password);
                    Thread.Sleep(300);
                    driver.FindElement(By.XPath("//button[@type='submit']")).Click();
                    // The fixed 15-second pause is the only wait for sign-in to finish. No success
                    // check follows.
                    Thread.Sleep(15000);
                }
                catch (Exception ex1)
                {
                }
            }
        }

        /// <summary>
        /// Opens the message composer from the current profile and types the text into the first
        /// textarea on the page. It presses no send control.
        /// </summary>
        public void InstagramMessage(IWebDriver driver, string message)
        {
            try
            {
                // Waits up to 10 seconds for the Message button; if the button never appears, the
                // Click below throws and the method does nothing more.
                WaitElementByXpath(driver, "//button[text()='Message']", 10);
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//button[text()='Message']")).Click();
                Thread.Sleep(5000);
                driver.FindElement(By.XPath("//textarea")).SendKeys(message);
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sizes the browser window from the bounds of the primary screen, capping both values. A
        /// driver that refuses the resize is ignored.
        /// </summary>
        public void ScreenSize(IWebDriver driver)
        {
            int width = Screen.PrimaryScreen.Bounds.Width;
            int height = Screen.PrimaryScreen.Bounds.Height - 50;
            if (width > 1600)
                width = 1600;
            if (height > 1050)
                height = 1000;
            try
            {
                driver.Manage().Window.Size = new Size(width, height);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Closes the most recently opened window and gives focus to the new last window. With only
        /// one window it does nothing, so the session always keeps at least one window here.
        /// </summary>
        public void CloseLastTab(IWebDriver driver)
        {
            try
            {
                // WindowHandles is read again after Close because the driver's focus still points
                // at the closed handle until the next switch.
                if (driver.WindowHandles.Count != 1)
                {
                    driver.SwitchTo().Window(driver.WindowHandles.Last());
                    driver.Close();
                    // Focus goes to the last remaining handle, which is the original tab only when
                    // exactly two windows were open.
                    driver.SwitchTo().Window(driver.WindowHandles.Last());
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens a blank window through script, focuses the last handle and loads url there. This
        /// assumes the new window is listed last in WindowHandles.
        /// </summary>
        public void NewTabWithUrl(IWebDriver driver, string url)
        {
            try
            {
                ((IJavaScriptExecutor)driver).ExecuteScript("window.open()");
                // Without this switch, GoToUrl would load the url in the tab that had focus
                // before.
                driver.SwitchTo().Window(driver.WindowHandles[driver.WindowHandles.Count - 1]);
                driver.Navigate().GoToUrl(url);
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Jumps to the bottom of the document in one step and waits 500 ms.
        /// </summary>
        public void PageDown(IWebDriver driver)
        {
            try
            {
                ((IJavaScriptExecutor)driver).ExecuteScript("window.scrollTo(0, document.body.scrollHeight);");
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Scrolls in 20 steps, where step i targets scrollHeight/20*i. With a scrollHeight of 4000
        /// the positions are 0, 200, up to 3800, so the last step stops one step above the bottom.
        /// The 200 ms pauses make the whole sweep take about four seconds.
        /// </summary>
        public void PageScrollDown(IWebDriver driver)
        {
            try
            {
                IJavaScriptExecutor javascript = (IJavaScriptExecutor)driver;
                for (int i = 0; i < 20; i++)
                {
                    // scrollHeight is read on every step, so a page that grows while scrolling
                    // moves the later targets further down.
                    javascript.ExecuteScript("window.scrollTo(0, document.body.scrollHeight/20*" + i.ToString() + ");");
                    Thread.Sleep(200);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void PageUp(IWebDriver driver)
        {
            try
            {
                ((IJavaScriptExecutor)driver).ExecuteScript("window.scrollTo(0, 0);");
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Scrolls the window to absolute page coordinates; the defaults 0, 0 go to the top-left
        /// corner.
        /// </summary>
        public void ScrollTo(IWebDriver driver, int xPosition = 0, int yPosition = 0)
        {
            try
            {
                ((IJavaScriptExecutor)driver).ExecuteScript("window.scrollTo(" + xPosition.ToString() + ", " + yPosition.ToString() + ");");
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Scrolls a scrollable element, not the window, by setting its scrollTop in 21 steps from
        /// 0 up to about height, 200 ms apart, and then waits one more second.
        /// </summary>
        public void Scrolldown(IWebDriver driver, IWebElement element, int height)
        {
            try
            {
                // height / 20 * i is C# integer arithmetic: for height 250 the step is 12 and the
                // last position is 240, and any height below 20 gives 0 on every step.
                for (int i = 0; i <= 20; i++)
                {
                    ((IJavaScriptExecutor)driver).ExecuteScript("arguments[0].scrollTop = arguments[1];", element, height / 20 * i);
                    Thread.Sleep(200);
                }
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Scrolls the window to vertical position height and waits 2 seconds.
        /// </summary>
        public void Scrolldown(IWebDriver driver, int height)
        {
            try
            {
                ((IJavaScriptExecutor)driver).ExecuteScript("window.scrollTo(0, " + height.ToString() + ");");
                Thread.Sleep(2000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Clicks the first element matching the XPath whose text contains txt, ignoring case, and
        /// stops after one click. No match means no click. An element that goes stale during the
        /// loop throws into the catch, which ends the search.
        /// </summary>
        public void ButtonClick(IWebDriver driver, string xpath, string txt)
        {
            try
            {
                var buttons = driver.FindElements(By.XPath(xpath));
                foreach (var b in buttons)
                {
                    // Contains matching means a txt of Connect also hits buttons such as
                    // Connections; ButtonClickSameText below is the exact-match variant.
                    if (b.Text.ToLower().Contains(txt.ToLower()))
                    {
                        b.Click();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // The 500 ms pause runs whether or not anything was clicked.
            Thread.Sleep(500);
        }

        /// <summary>
        /// Same as ButtonClick, except that the lower-cased text must equal txt exactly. Leading or
        /// trailing whitespace in the element's text prevents a match.
        /// </summary>
        public void ButtonClickSameText(IWebDriver driver, string xpath, string txt)
        {
            try
            {
                var buttons = driver.FindElements(By.XPath(xpath));
                foreach (var b in buttons)
                {
                    // Both sides are lower-cased with the current culture before comparing.
                    if (b.Text.ToLower() == txt.ToLower())
                    {
                        b.Click();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            Thread.Sleep(500);
        }

        /// <summary>
        /// Retries the click with no pause and no limit until it succeeds, so an XPath that never
        /// matches keeps the calling thread busy indefinitely.
        /// </summary>
        public void ButtonWaitClick(IWebDriver driver, string xpath)
        {
            while (true)
            {
                try
                {
                    driver.FindElement(By.XPath(xpath)).Click();
                    Thread.Sleep(1000);
                    break;
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Replaces window.onbeforeunload with an empty handler, so a leave-page prompt set through
        /// that property does not fire on the next navigation. It does not interact with a dialog
        /// that is already open.
        /// </summary>
        public void AlertAccept(IWebDriver driver)
        {
            try
            {
                ((IJavaScriptExecutor)driver).ExecuteScript("window.onbeforeunload = function(e){};");
            }
            catch (Exception ex)
            {
            }
            Thread.Sleep(500);
        }

        /// <summary>
        /// Opens url in a new window through window.open, focuses the last handle and then loads
        /// the same url again with GoToUrl. A failed GoToUrl is ignored, so focus stays on the new
        /// tab.
        /// </summary>
        public void NewTabNavigate(IWebDriver driver, string url)
        {
            try
            {
                // The url reaches the script as an argument, never as part of its text.
                ((IJavaScriptExecutor)driver).ExecuteScript("window.open(arguments[0])", url);
                driver.SwitchTo().Window(driver.WindowHandles[driver.WindowHandles.Count - 1]);
                try
                {
                    driver.Navigate().GoToUrl(url);
                }
                catch (Exception ex)
                {
                }
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Like NewTabNavigate, but after focusing the new window it refreshes instead of navigating
        /// again. GetConnections and FindEmail use this to open profiles and external links.
        /// </summary>
        public void NewTabRefresh(IWebDriver driver, string url)
        {
            try
            {
                ((IJavaScriptExecutor)driver).ExecuteScript("window.open(arguments[0])", url);   // open tab
                driver.SwitchTo().Window(driver.WindowHandles[driver.WindowHandles.Count - 1]); // switch the focus of driver
                try
                {
                    // A refresh error is caught separately, so the switch of focus already done
                    // stays in effect.
                    driver.Navigate().Refresh();
                }
                catch (Exception ex)
                {
                }
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moves the pointer over the element through the Actions API and waits 500 ms. GetGroups
        /// and GetSalesGroups call it just before clicking the same element.
        /// </summary>
        public void ElementHover(IWebDriver driver, IWebElement element)
        {
            try
            {
                Actions actions = new Actions(driver);
                actions.MoveToElement(element);
                actions.Perform();
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Hides the window by moving it to x = -2000, off the left edge of a screen whose origin
        /// is 0, 0. It keeps its size and keeps running.
        /// </summary>
        public void MinimizesBrowser(IWebDriver driver)
        {
            try
            {
                driver.Manage().Window.Position = new Point(-2000, 0);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moves the window back to the screen origin without changing its size, which reverses
        /// MinimizesBrowser.
        /// </summary>
        public void MaximumBrowser(IWebDriver driver)
        {
            try
            {
                driver.Manage().Window.Position = new Point(0, 0);
            }
            catch (Exception ex)
            {
            }
        }

        public void BrowserThread(IWebDriver driver)
        {
        }

        // -------------------------- Linkedin ------------------------------ //

        public CLinkedinProfile GetConnections(IWebDriver driver, string url, bool twitter, bool group)
        {
            // Opens the profile in a new tab and fills a CLinkedinProfile in a fixed order: image,
            // URL, e-mail, an empty phone and the headline text. The order matters because
            // FindEmail may navigate this tab to the contact-info overlay and then to external
            // sites.
            fc.FormText("Getting profile");
            NewTabRefresh(driver, url);
            Thread.Sleep(5000);

            // Get Profile
            CLinkedinProfile profile = new CLinkedinProfile();
            profile.Image = GetImageOfUser(driver);
            // Url is read before FindEmail runs, so it records the profile address and not the
            // overlay address that FindEmail may load afterwards.
            profile.Url = driver.Url;
            // FindEmail's search can open and close extra tabs; focus returns to this profile tab
            // through CloseLastTab.
            profile.Email = FindEmail(driver);
            profile.Phone = "";
            profile.Information = GetProfileOfUser(driver);

            // Get group
            if (group)
                GetGroups(driver, url);

            // Find Twitter
            if (twitter)
            {
                profile.Twitter = FindTwitter(driver);
            }

            // Group rows are written to the CSV file by GetGroups and not stored in the returned
            // object. The profile tab is closed only after all lookups have finished.
            fc.FormText("");
            CloseLastTab(driver);
            Thread.Sleep(500);
            return profile;
        }

        /// <summary>
        /// Opens the contact-info panel of the current profile and returns the first link whose
        /// href contains twitter, or an empty string when there is none.
        /// </summary>
        public string FindTwitter(IWebDriver driver)
        {
            try
            {
                Thread.Sleep(1000);
                fc.FormText("Finding Twitter");
                PageUp(driver);
                // PageUp runs first so that the see-more link near the top card can be clicked.
                driver.FindElement(By.XPath("//a[@data-control-name='contact_see_more']")).Click();
                Thread.Sleep(5000);
                var contactLinks = driver.FindElements(By.XPath("//section[contains(@class, 'pv-contact-info')]//a"));
                foreach (var x in contactLinks)
                {
                    // An anchor without href gives null, and the Contains call on it throws into
                    // the catch, which ends the search with an empty result.
                    string url = x.GetAttribute("href");
                    if (url.Contains("twitter"))
                    {
                        return url;
                    }
                }
            }
            catch (Exception e)
            {
            }
            return "";
        }

        /// <summary>
        /// Collects the groups listed under the profile's interests and appends each group, with
        /// the connection URL as key, to data/map group.csv.
        /// </summary>
        private void GetGroups(IWebDriver driver, string connection)
        {
            string file = "data/map group.csv";
            try
            {
                // The CSV file works as a cache: a connection that already has rows is skipped
                // entirely, and removing its rows makes the next call scrape it again.
                List<CMapGroup> savedGroups = (new CCsv()).ReadCsv<CMapGroup>(file);
                List<CMapGroup> connectionGroups = savedGroups.FindAll(x => x.Connection == connection);
                // The check happens before any scrolling or clicking, so a cached connection costs
                // only one file read.
                if (connectionGroups.Count != 0)
                    return;
                fc.FormText("Getting groups");
                PageDown(driver);
                Thread.Sleep(1000);
                PageDown(driver);
                Thread.Sleep(1000);
                IWebElement element = driver.FindElement(By.XPath("//a[@data-control-name='view_interest_details']"));
                ElementHover(driver, element);
                element.Click();
                WaitElementByXpath(driver, "//div[@aria-labelledby='profile-detail']");
                Thread.Sleep(1000);
                element = driver.FindElement(By.XPath("//a[@data-control-name='following_groups']"));
                ElementHover(driver, element);
                element.Click();
                Thread.Sleep(1000);

                // index is the 1-based XPath position of the next entry. It moves on only when all
                // three lookups succeed, so an entry that is not loaded yet is tried again on a
                // later pass. The loop always runs 200 passes, however many groups exist.
                int index = 1;
                for (int j = 0; j < 200; j++)
                {
                    try
                    {
                        string name = "";
                        string member = "";
                        string link = "";
                        name = driver.FindElement(By.XPath("(//span[@class='pv-entity__summary-title-text'])[" + index.ToString() + "]")).Text;
                        member = driver.FindElement(By.XPath("(//p[contains(@class, 'pv-entity__follower-count')])[" + index.ToString() + "]")).Text;
                        link = driver.FindElement(By.XPath("(//a[contains(@class, 'pv-interest-entity-link')])[" + index.ToString() + "]")).GetAttribute("href");
                        // Entries whose count text does not mention member are not written, but index
                        // still moves past them.
                        if (member.Contains("member"))
                        {
                            CMapGroup groupRow = new CMapGroup()
                            {
                                Name = name,
                                Member = member,
                                Group = link,
                                Connection = connection
                            };
                            (new CCsv()).AppendCsv<CMapGroup>(groupRow, file);
                        }
                        index++;
                        var list = driver.FindElement(By.XPath("//div[contains(@class, 'entity-all pv-interests-list')]"));
                        // Scrolldown starts at 0 on every call and ends near j * 100, so each pass
                        // sweeps the list from the top a little further down: pass 3 ends at 300
                        // pixels.
                        Scrolldown(driver, list, j * 100);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
            }
            fc.FormText("");
        }

        /// <summary>
        /// Opens a profile in a new tab, clicks the Groups tab of its interests dialog and appends
        /// every listed group to data/sales group.csv. It returns the number of rows written, as a
        /// string. If the file already holds rows for this connection, it returns their count
        /// without scraping.
        /// </summary>
        public string GetSalesGroups(IWebDriver driver, string connection)
        {
            int count = 0;
            string file = "data/sales group.csv";
            try
            {
                List<CMapGroup> savedGroups = (new CCsv()).ReadCsv<CMapGroup>(file);
                List<CMapGroup> connectionGroups = savedGroups.FindAll(x => x.Connection == connection);
                if (connectionGroups.Count != 0)
                    return connectionGroups.Count.ToString();
                NewTabNavigate(driver, connection);
                fc.FormText("Getting groups");
                PageDown(driver);
                Thread.Sleep(1000);
                IWebElement element = driver.FindElement(By.XPath("//button[contains(@aria-label, 'interests')]"));
                ElementHover(driver, element);
                element.Click();
                WaitElementByXpath(driver, "//div[@role='tablist']");
                Thread.Sleep(1000);
                // Picks the first tab button whose text contains Groups; without one, the panel
                // that is already active is read.
                var buttons = driver.FindElements(By.XPath("//div[@role='tablist']//button"));
                foreach (var b in buttons)
                {
                    if (b.Text.Contains("Groups"))
                    {
                        ElementHover(driver, b);
                        b.Click();
                        Thread.Sleep(1000);
                        break;
                    }
                }
                // Unlike GetGroups, every entry is recorded whatever its member text says, and
                // count always equals i - 1.
                int i = 1;
                for (int j = 0; j < 200; j++)
                {
                    try
                    {
                        string name = "";
                        string member = "";
                        string link = "";
                        name = driver.FindElement(By.XPath("(//div[@class='artdeco-tabpanel active ember-view']//h4)[" + i.ToString() + "]")).Text;
                        member = driver.FindElement(By.XPath("(//div[@class='artdeco-tabpanel active ember-view']//p[contains(@class, 'profile-interest-entity__follower-count')])[" + i.ToString() + "]")).Text;
                        link = driver.FindElement(By.XPath("(//div[@class='artdeco-tabpanel active ember-view']//a[contains(@class, 'profile-interests-entity__link')])[" + i.ToString() + "]")).GetAttribute("href");
                        CMapGroup groupRow = new CMapGroup()
                        {
                            Name = name,
                            Member = member,
                            Group = link,
                            Connection = connection
                        };
                        (new CCsv()).AppendCsv<CMapGroup>(groupRow, file);
                        i++;
                        count++;

                        // Every infinite-scroller container on the page is scrolled, not only the
                        // one in the dialog.
                        var scrollers = driver.FindElements(By.XPath("//div[contains(@class, 'infinite-scroller')]"));
                        foreach (var b in scrollers)
                        {
                            Scrolldown(driver, b, j * 100);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // When an exception ends the scrape early, count still reports the rows written before
            // it, and the tab is closed.
            CloseLastTab(driver);
            fc.FormText("");
            return count.ToString();
        }

        /// <summary>
        /// Returns the profile headline text with Contact info removed. When education years, or
        /// failing those experience years, are found, it adds a second line old:N, a number worked
        /// out from those years.
        /// </summary>
        public string GetProfileOfUser(IWebDriver driver)
        {
            Thread.Sleep(1000);
            string info = "";
            try
            {
                // Two selectors for the headline container are tried in turn; if both fail, info
                // stays empty.
                try
                {
                    info = driver.FindElement(By.XPath("//div[@class='mt2 relative']")).Text;
                }
                catch
                {
                    try
                    {
                        info = driver.FindElement(By.XPath("//div[@class='f3ad9e87 _73058f8e _3f407283 b75f8109']")).Text;
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // Removes every occurrence of the label, not only the first one.
                    info = info.Replace("Contact info", "");
                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception ex)
            {
            }

            PageDown(driver);
            Thread.Sleep(3000);
            // old:unknown is never appended; the line is added only when the education or the
            // experience branch below finds years.
            string result = "old:unknown";
            try
            {
                List<int> years = new List<int>();

                // Every time element in the education section must parse as an integer. A
                // non-numeric one throws, and the whole education branch is dropped.
                var timeElements = driver.FindElements(By.XPath("//section[@id='education-section']//time"));
                foreach (var s in timeElements)
                {
                    years.Add(int.Parse(s.Text));
                }
                // Years are sorted ascending, so years[1] is the second-earliest year found; a
                // single year is used alone.
                years.Sort();
                if (years.Count != 0)
                {
                    // Example: with the years 2008 and 2012, y is 2012 and N is the current year
                    // minus 2012, plus 22.
                    int y = years[Math.Min(1, years.Count - 1)];
                    int age = DateTime.Now.Year - y + 22;
                    result = "old:" + age.ToString();
                    return info + Environment.NewLine + result;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                List<int> years = new List<int>();

                var allSpans = driver.FindElements(By.XPath("//section[@id='experience-section']//span"));
                foreach (var s in allSpans)
                {
                    Regex rx = new Regex(@"\d{4}");
                    foreach (var m in rx.Matches(s.Text))
                    {
                        years.Add(int.Parse(m.ToString()));
                    }
                }
                years.Sort();

                if (years.Count != 0)
                {
                    int y = years[0];
                    int age = DateTime.Now.Year - y + 23;
                    result = "old:" + age.ToString();
                    return info + Environment.NewLine + result;
                }
            }
            catch (Exception ex)
            {
            }

            // Without usable education or experience years, only the headline text is returned.
            return info;
        }

        /// <summary>
        /// Returns the src of the top-card profile picture, falls back to a second selector, and
        /// returns an empty string when neither is found.
        /// </summary>
        public string GetImageOfUser(IWebDriver driver)
        {
            string info = "";
            try
            {
                info = driver.FindElement(By.XPath("//img[contains(@class, 'pv-top-card-profile-picture__image')]")).GetAttribute("src");
            }
            catch (Exception ex)
            {
                try
                {
                    info = driver.FindElement(By.XPath("//div[contains(@aria-label, 'Profile photo')]//img")).GetAttribute("src");
                }
                catch
                {
                }
            }
            return info;
        }

        /// <summary>
        /// On a search-results page, opens the Locations filter, types city, picks the first
        /// suggestion and applies the filter. It waits 5 seconds before each search for the filter
        /// toggle and about 14 seconds across the remaining steps.
        /// </summary>
        public void InputLocation(IWebDriver driver, string city, int i)
        {
            try
            {
                bool found = false;
                System.Threading.Thread.Sleep(5000);
                // The toggle is looked for first among button elements, and only then, after
                // another 5 seconds, among role=button divs.
                var buttons = driver.FindElements(By.XPath("//button"));
                foreach (var b in buttons)
                {
                    if (b.Text.Contains("Locations"))
                    {
                        b.Click();
                        found = true;
                        break;
                    }
                }
                // found is set only by the button loop; the div loop is the fallback.
                if (!found)
                {
                    System.Threading.Thread.Sleep(5000);
                    var buttonDivs = driver.FindElements(By.XPath("//div[@role='button']"));
                    foreach (var b in buttonDivs)
                    {
                        if (b.Text.Contains("Locations"))
                        {
                            b.Click();
                            break;
                        }
                    }
                }
                Thread.Sleep(2000);
                driver.FindElement(By.XPath("//input[@placeholder='Add a location']")).SendKeys(city);
                Thread.Sleep(2000);
                driver.FindElement(By.XPath("//input[@placeholder='Add a location']")).Click();
                Thread.Sleep(5000);
                // Takes the first role=option suggestion, so with an ambiguous city name the first
                // suggestion in the list wins.
                driver.FindElement(By.XPath("//div[@role='option']")).Click();
                Thread.Sleep(3000);
                // Scans every span for Show results. A failed text read on one span is caught
                // inside the loop, so the scan goes on to the next span.
                var spans = driver.FindElements(By.XPath("//span"));
                foreach (var s in spans)
                {
                    try
                    {
                        if (s.Text.Contains("Show results"))
                        {
                            s.Click();
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                System.Threading.Thread.Sleep(2000);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Opens the connection-degree filter, ticks the network-S and network-O labels and applies
        /// the filter. A failure at any step leaves the filter partly set.
        /// </summary>
        public void GetNonFirst(IWebDriver driver)
        {
            try
            {
                new CFormControl().FormText("Select 2nd and 3rd");
                driver.FindElement(By.XPath("//button[@aria-controls='connections-facet-values']")).Click();
                Thread.Sleep(1000);
                // Labels are clicked rather than inputs; clicking a label toggles its checkbox, so
                // one that is already ticked gets unticked.
                driver.FindElement(By.XPath("//label[@for='network-S']")).Click();
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//label[@for='network-O']")).Click();
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//button[@data-control-name='filter_pill_apply']")).Click();
                new CFormControl().FormWait(30, 30);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Checks sources in rising cost and returns the first non-empty result of fc.SearchEmail.
        /// The order is the profile-content text, then the contact-info overlay, then each
        /// non-LinkedIn link from that overlay opened in its own tab. It returns an empty string
        /// when all of them fail, and it can leave the tab on the overlay URL.
        /// </summary>
        public string FindEmail(IWebDriver driver)
        {
            Thread.Sleep(1000);
            fc.FormText("Finding Email");
            try
            {
                string email = driver.FindElement(By.XPath("//li[@class='pv-text-details__right-panel-item']//a")).Text;

            }
            catch (Exception ex)
            {
            }
            try
            {
                string email = driver.FindElement(By.XPath("//div[@class='mt2 relative']//h1")).Text;

            }
            catch (Exception ex)
            {
            }
            // Scrolls to the top so that profile-content is read from its start.
            PageUp(driver);
            try
            {
                String text = driver.FindElement(By.Id("profile-content")).Text;
                string profileEmail = fc.SearchEmail(text);
                if (profileEmail != "")
                    return profileEmail;
            }
            catch (Exception ex)
            {
            }
            List<string> links = new List<string>();
            try
            {
                string url = driver.Url;
                // Built by plain concatenation, so it assumes the URL ends with a slash: a path
                // /in/name/ becomes /in/name/overlay/contact-info/.
                string overlayUrl = url + "overlay/contact-info/";
                driver.Navigate().GoToUrl(overlayUrl);
                Thread.Sleep(5000);
                string mainEmail = "";
                try
                {
                    string detail = driver.FindElement(By.XPath("//div[@class='artdeco-modal__content ember-view']")).Text;
                    Thread.Sleep(500);
                    mainEmail = fc.SearchEmail(detail);
                }
                catch (Exception ex)
                {
                }
                // The hrefs are read while the dialog is still open; the close click comes after.
                var overlayLinks = driver.FindElements(By.XPath("//div[@class='artdeco-modal__content ember-view']//a"));
                foreach (var l in overlayLinks)
                {
                    links.Add(l.GetAttribute("href"));
                }
                try
                {
                    driver.FindElement(By.XPath("//div[@role='dialog']//button")).Click();
                    Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                }
                // An e-mail found in the overlay text wins over the overlay's links, which are
                // then not visited.
                if (mainEmail != "")
                    return mainEmail;
            }
            catch (Exception ex)
            {
            }

            // Each external link is opened with NewTabRefresh and closed with CloseLastTab, even when
            // reading it failed, so focus is back on the profile tab before the next link.
            foreach (var url in links)
            {
                if (!url.Contains("linkedin"))
                {
                    string webemail = "";
                    try
                    {
                        NewTabRefresh(driver, url);
                        Thread.Sleep(1000);
                        string text = driver.FindElement(By.XPath("//body")).Text;
                        webemail = fc.SearchEmail(text);
                    }
                    catch (Exception ex)
                    {
                    }
                    CloseLastTab(driver);
                    if (webemail != "")
                        return webemail;
                }
            }
            return "";
        }

        /// <summary>
        /// Loads each line of link in the current tab and returns the first non-empty result of
        /// fc.SearchEmail on the page body. A line that fails to load, including an empty line, is
        /// skipped.
        /// </summary>
        public string GetEmailFromWebsite(IWebDriver driver, string link)
        {
            string email = "";
            try
            {
                // Lines are split on Environment.NewLine, so links separated only by \n are
                // treated as one address.
                string[] links = link.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                foreach (string l in links)
                {
                    try
                    {
                        driver.Navigate().GoToUrl(l);
                        Thread.Sleep(1000);
                        string text = driver.FindElement(By.XPath("//body")).Text;
                        email = fc.SearchEmail(text);
                        if (email != "")
                            return email;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return email;
        }

        /// <summary>
        /// Calls a remote email-finder API over HTTP, reads the whole response body and returns the
        /// first line of fc.SearchEmail's result on that body. Any network or HTTP error leaves the
        /// body empty, and the empty string still goes through SearchEmail.
        /// </summary>
        public string GetEmail(string company, string firstname, string lastname)
        {
            WebResponse response = null;
            StreamReader reader = null;
            string responseText = "";
            try
            {
                // The query values are URL-encoded, so an & or a space in a name stays inside its value.
                response = WebRequest.Create(("https://api.hunter.io/v2/email-finder?company=" + Uri.EscapeDataString(company) + "&first_name=" + Uri.EscapeDataString(firstname) + "&last_name=" + Uri.EscapeDataString(lastname) + "&api_key=YOUR_HUNTER_API_KEY").Trim()).GetResponse();
                reader = new StreamReader(response.GetResponseStream());
                responseText = reader.ReadToEnd();
            }
            catch (Exception exc)
            {

            }
            finally
            {
                // The finally block closes the reader and the response even when reading fails,
                // which frees the connection.
                if (reader != null)
                    reader.Close();
                if (response != null)
                    response.Close();
            }
            // Split always returns at least one element, so [0] is valid even for an empty string.
            return fc.SearchEmail(responseText).Split(new string[] { Environment.NewLine }, StringSplitOptions.None)[0];
        }

        /// <summary>
        /// Sends a connection invitation with a note from the current profile. The note is the
        /// value read for Varioation, a space, the first word of name, a comma, a line break and
        /// msg. If an Add a note button exists in the page document, it is used; otherwise the
        /// dialog is looked for inside the shadow root of #interop-outlet.
        /// </summary>
        public void PeopleConnect(IWebDriver driver, string name, string msg)
        {
            try
            {
                fc.FormText("Sending Invite");

                // Every known path to Connect is tried: a button containing Connect, a link whose
                // text is exactly Connect, and the Connect entry of the More menu. Each helper
                // does nothing when its target is missing, so more than one may click.
                ButtonClick(driver, "//button", "Connect");
                ButtonClickSameText(driver, "//a", "Connect");

                // The inner try has little to catch, since both helpers swallow their own errors;
                // the 10-second pause runs whether or not a More button was found.
                try
                {
                    ButtonClick(driver, "//button", "More");
                    System.Threading.Thread.Sleep(10000);
                    ButtonClickSameText(driver, "//span", "Connect");
                }
                catch
                {

                }

                fc.FormText("go to latest window ");

                Thread.Sleep(5000);

                // Focus moves to the newest window and then to its top-level document, so the
                // lookups below do not run inside a frame or a closed window.
                driver.SwitchTo().Window(driver.WindowHandles.Last());

                Thread.Sleep(5000);

                // DefaultContent matters when an earlier step left focus inside an iframe.
                driver.SwitchTo().DefaultContent();

                Thread.Sleep(5000);

                // Only the first space-separated word is used: a name of "First Last" becomes
                // "First".
                name = name.Split(' ')[0];

                // FindElements returns an empty list instead of throwing, so Count serves as the
                // presence test.
                if (driver.FindElements(By.XPath("//button[@aria-label='Add a note']")).Count > 0)
                {
                    fc.FormText("Defualt Content");
                    Thread.Sleep(5000);

                    ButtonClickSameText(driver, "//button", "Add a note");
                    ButtonClickSameText(driver, "//a", "Add a free note");
                    Thread.Sleep(5000);

                    try
                    {
                        // A failure to type is ignored, and the Send click below still runs.
                        driver.FindElement(By.XPath("//textarea[@name='message']")).SendKeys(new CRegistry().GetRegistry("Varioation") + " " + name + "," + Environment.NewLine + msg);
                    }
                    catch (Exception ex)
                    {
                    }
                    Thread.Sleep(3000);

                    try
                    {
                        driver.FindElement(By.XPath("//span[text()='Send']")).Click();
                    }
                    catch
                    {
                    }
                    Thread.Sleep(3000);
                }
                else
                {
                    // Explicit wait using standard WebDriverWait from Selenium
                    WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(40));
                    // Each wait.Until below reruns its script until it yields a non-null value or
                    // 40 seconds pass. A timeout throws WebDriverTimeoutException, which the outer
                    // catch absorbs, and the invitation is abandoned with no report.
                    IJavaScriptExecutor js = (IJavaScriptExecutor)driver;

                    // Step 1: Wait for shadow host element
                    fc.FormText("Step 1 - Waiting for shadow host");
                    Thread.Sleep(5000);
                    // The shadow-tree lookups go through script because a document-level By.XPath
                    // does not descend into shadow roots.
                    wait.Until(d => js.ExecuteScript("return document.querySelector('#interop-outlet')") != null);

                    // Step 2: Get shadow root
                    fc.FormText("Step 2 - Getting shadow root");
                    Thread.Sleep(5000);
                    var shadowRoot = js.ExecuteScript(@"
                    return document.querySelector('#interop-outlet').shadowRoot;
                ");

                    // Step 3: Wait for Add Note button inside shadow DOM
                    fc.FormText("Step 3 - Searching Add a note inside shadow DOM");
                    Thread.Sleep(5000);
                    // The script returns null until the button exists, and the as cast turns any
                    // non-element result into null, so Until keeps polling.
                    var addNote = wait.Until(d =>
                        js.ExecuteScript(@"
                    let root = document.querySelector('#interop-outlet').shadowRoot;
                    if (!root) return null;
                    return root.querySelector('button[aria-label=""Add a note""]');
                ") as IWebElement
                    );

                    // Step 4: Click Add Note
                    fc.FormText("Step 4 - Clicking Add a note");
                    Thread.Sleep(5000);
                    // The click is sent through script on the element handle that the earlier
                    // script returned.
                    js.ExecuteScript("arguments[0].click();", addNote);
                    fc.FormText("Add a note clicked successfully");
                    Thread.Sleep(5000);

                    // Step 5: Wait for message textarea
                    fc.FormText("insert message");
                    Thread.Sleep(5000);
                    var textarea = wait.Until(d =>
                        js.ExecuteScript(@"
                        let root = document.querySelector('#interop-outlet').shadowRoot;
                        if (!root) return null;

                        return root.querySelector('textarea[name=""message""]');
                    ") as IWebElement
                    );

                    // Clear empties any text already in the box, so the note is not appended to a
                    // draft.
                    textarea.Clear();
                    textarea.SendKeys(new CRegistry().GetRegistry("Varioation") + " " + name + "," + Environment.NewLine + msg);

                    // Step 6: Click Send Button in shadow DOM
                    fc.FormText("Step 5 - Clicking Send button");
                    Thread.Sleep(5000);
                    // The send button is found by its aria-label, Send invitation, inside the same
                    // shadow root.
                    var sendButton = wait.Until(d =>
                        js.ExecuteScript(@"
                        let root = document.querySelector('#interop-outlet').shadowRoot;
                        if (!root) return null;

                        // Find button by aria-label
                        return root.querySelector('button[aria-label=""Send invitation""]');
                    ") as IWebElement
                    );

                    js.ExecuteScript("arguments[0].click();", sendButton);
                    fc.FormText("Send button clicked successfully");
                    Thread.Sleep(5000);
                }

                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
            fc.FormText("");
        }

        /// <summary>
        /// Sends a connection invitation without a note from the current profile, trying the direct
        /// Connect controls and then the two More-menu layouts. Unlike PeopleConnect, the first
        /// helpers run outside any try; they catch their own errors, so none of them stops the
        /// sequence.
        /// </summary>
        public void PeopleConnectNoMessage(IWebDriver driver)
        {
            fc.FormText("Sending Invite");

            // A button containing Connect and a link whose text is exactly Connect are both tried;
            // either one, or neither, may click.
            ButtonClick(driver, "//button", "Connect");
            ButtonClickSameText(driver, "//a", "Connect");
            try
            {
                driver.FindElement(By.XPath("//button[@aria-label='More actions']")).Click();
                Thread.Sleep(500);
                ButtonClickSameText(driver, "//span[@class='pv-s-profile-actions__label']", "connect");
            }
            catch (Exception ex)
            {
            }
            try
            {
                // The label includes a single ellipsis character, and contains-matching requires
                // that same character.
                ButtonClick(driver, "//button", "More…");
                Thread.Sleep(1000);

                ButtonClickSameText(driver, "//span[@class='artdeco-button__text']", "connect");
            }
            catch (Exception ex)
            {
            }
            Thread.Sleep(1000);

            Thread.Sleep(1000);
            // Both the button and the link form of Send without a note are tried; without the
            // invitation dialog neither matches, and nothing is sent.
            ButtonClick(driver, "//button", "Send without a note");
            ButtonClick(driver, "//a", "Send without a note");
            Thread.Sleep(1000);
            fc.FormText("");
        }

        /// <summary>
        /// Opens the messaging overlay settings and switches instant messaging off by clicking the
        /// parent of the setting input.
        /// </summary>
        public void OffMessageBox(IWebDriver driver)
        {
            try
            {
                driver.FindElement(By.XPath("//button[@data-control-name='overlay.connection_list_settings']")).Click();
                Thread.Sleep(2000);
                // The trailing //.. selects the input's parent element, which is what gets
                // clicked.
                driver.FindElement(By.XPath("//input[@data-control-name='overlay.instant_messaging_setting_off']//..")).Click();
                Thread.Sleep(2000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Tries three ways, one after another, to open a chat with name from a group members list:
        /// a Send message to button, a Message button, and the overlay header's second button
        /// followed by the Send message button. Each attempt is independent, so more than one may
        /// click.
        /// </summary>
        public void OpenGroupMessage(IWebDriver driver, string name)
        {
            try
            {
                // name is placed inside single quotes in the XPath, so a name containing an
                // apostrophe makes that lookup fail.
                driver.FindElement(By.XPath("//button[@aria-label='Send message to " + name + "']")).Click();
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
            try
            {
                driver.FindElement(By.XPath("//button[@aria-label='Message " + name + "']")).Click();
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
            // The header button is the second button in the overlay header; its click has to
            // succeed before the Send message button is tried again.
            try
            {
                driver.FindElement(By.XPath("//header[@class='msg-overlay-bubble-header']//button[2]")).Click();
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//button[@aria-label='Send message to " + name + "']")).Click();
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Messages a person found through a group's members page. It searches for the text before
        /// the first comma of name, adds the greeting, then runs the usual close-all, open,
        /// set-mode, type and close sequence.
        /// </summary>
        public void GroupMessage(IWebDriver driver, string group, string name, string message)
        {
            try
            {
                // Both group and group/ become group/members, so the caller may pass either form.
                if (group.EndsWith("/"))
                    driver.Navigate().GoToUrl(group + "members");
                else
                    driver.Navigate().GoToUrl(group + "/members");
                Thread.Sleep(10000);
                // Everything before the first comma of name goes into the member search.
                driver.FindElement(By.XPath("//input[@aria-label='Search members']")).SendKeys(name.Split(',')[0]);
                Thread.Sleep(1000);
                // The greeting uses the first space-separated word of name, which can differ from
                // the search text when the name contains a comma.
                message = new CRegistry().GetRegistry("Varioation") + " " + name.Split(' ')[0] + "," + Environment.NewLine + message;
                // Closing all chat windows first means the window opened next is the only one, so
                // the textbox lookups in InputMessage find it.
                CloseAllMessageBox(driver);
                OpenGroupMessage(driver, name);
                SetMessageBox(driver);
                InputMessage(driver, message, name);
                CloseMessageBox(driver);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Messages name from the page already open. With allow true it always types the message.
        /// Otherwise it types only into an empty conversation, or into one where the sender on the
        /// last message event equals the conversation title.
        /// </summary>
        public void GroupMessage(IWebDriver driver, string name, string message, bool allow)
        {
            try
            {
                message = new CRegistry().GetRegistry("Varioation") + " " + name.Split(' ')[0] + "," + Environment.NewLine + message;
            }
            catch (Exception ex)
            {
            }
            CloseAllMessageBox(driver);
            OpenGroupMessage(driver, name);
            SetMessageBox(driver);
            // A failure in the greeting step leaves message without it, and the message is still
            // sent.
            if (allow)
            {
                InputMessage(driver, message, name);
            }
            else
            {
                // FindElements returns an empty list instead of throwing, so Count of 0 means an
                // empty conversation, which is always messaged.
                ReadOnlyCollection<IWebElement> li = driver.FindElements(By.XPath("//li[contains(@class, 'msg-s-message-list__event clearfix')]"));
                if (li.Count > 0)
                {
                    try
                    {
                        string header = driver.FindElement(By.XPath("//h2[contains(@class, 'msg-overlay-bubble-header__title')]")).Text;
                        // XPath positions start at 1, so position li.Count is the last event.
                        string msgName = driver.FindElement(By.XPath("(//li[contains(@class, 'msg-s-message-list__event clearfix')])[" + li.Count.ToString() + "]//span[contains(@class, 'msg-s-message-group__name')]")).Text;
                        if (header == msgName)
                        {
                            InputMessage(driver, message, name);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                    InputMessage(driver, message, name);
                }
            }
            CloseMessageBox(driver);
        }

        /// <summary>
        /// Messages the person on the current profile and appends a line made of name, a space and
        /// account to data/message_history.txt. The steps swallow their own errors, so the line is
        /// written whether or not the message actually went out.
        /// </summary>
        public void SendMessage(IWebDriver driver, string name, string message, string account, bool personalization)
        {
            try
            {
                Thread.Sleep(3000);
                // Personalization may read a different name from the page; that name is used only
                // for the greeting, and the history line keeps the name that was passed in.
                message = Personalization(driver, name, message, personalization);
                try
                {
                    if (driver.Url.Contains("contact-info"))
                    {
                        // Returns from the contact-info detail view to the profile: a path ending
                        // /in/name/detail/contact-info/ becomes /in/name.
                        string u = driver.Url.Replace("/detail/contact-info/", "");
                        driver.Navigate().GoToUrl(u);
                        Thread.Sleep(3000);
                    }
                }
                catch (Exception ex)
                {
                }

                CloseAllMessageBox(driver);
                OpenMessageBox(driver, false);
                SetMessageBox(driver);
                InputMessage(driver, message, name);
                CloseMessageBox(driver);
                // The file is appended unconditionally; SendManageMessage reads it later as a
                // plain-text list of who has been messaged.
                File.AppendAllText("data/message_history.txt", name + " " + account + Environment.NewLine);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Like SendMessage, but the message is used as given, inmail is passed on to
        /// OpenMessageBox, and the result of InputServiceMessage is returned. Nothing is written to
        /// the history files.
        /// </summary>
        public bool SendServiceMessage(IWebDriver driver, string name, string message, bool inmail)
        {
            bool messageSent = false;

            try
            {
                Thread.Sleep(3000);
                try
                {
                    if (driver.Url.Contains("contact-info"))
                    {
                        string u = driver.Url.Replace("/detail/contact-info/", "");
                        driver.Navigate().GoToUrl(u);
                        Thread.Sleep(3000);
                    }
                }
                catch (Exception ex)
                {
                }

                CloseAllMessageBox(driver);
                OpenMessageBox(driver, inmail);
                SetMessageBox(driver);
                // true here means a send control was clicked, not that delivery was confirmed.
                messageSent = InputServiceMessage(driver, name, message);
                CloseMessageBox(driver);
                return messageSent;
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }
            return messageSent;
        }

        /// <summary>
        /// When personalization is false, reads the display name from the profile header and adds
        /// the greeting line and a trailing line break to message. When it is true, returns message
        /// unchanged. Either way, name is shown through fc.FormText.
        /// </summary>
        public string Personalization(IWebDriver driver, string name, string message, bool personalization)
        {
            // The greeting is added only when the flag is false.
            if (!personalization)
            {
                try
                {
                    name = driver.FindElement(By.XPath("//h1[@class='pv-top-card-section__name inline t-24 t-black t-normal']")).Text;
                }
                catch (Exception ex)
                {
                }

                // When both header selectors match, the second one wins because it runs last; when
                // neither does, the name passed in is kept.
                try
                {
                    name = driver.FindElement(By.XPath("//li[@class='inline t-24 t-black t-normal break-words']")).Text;
                }
                catch (Exception ex)
                {
                }
                // Example: with a name of "First Last" and message "Hi", the result is the
                // Varioation value, " First,", a line break, "Hi" and a line break.
                message = new CRegistry().GetRegistry("Varioation") + " " + name.Split(' ')[0] + "," + Environment.NewLine + message + Environment.NewLine;
            }
            fc.FormText("Send message to " + name);
            return message;
        }

        /// <summary>
        /// Types text into the chat box that is open, filling the subject line first when there is
        /// one, then clicks send and waits. Pauses come from Random.Next(5, 10), whose upper bound
        /// is exclusive, so each one lasts 5 to 9 seconds. A multi-line message therefore takes
        /// minutes.
        /// </summary>
        public void InputMessage(IWebDriver driver, string text, string name)
        {
            IWebElement element = null, subject = null;
            Random r = new Random();
            // A new Random is created on each call and seeded from the clock.
            Thread.Sleep(r.Next(5, 10) * 1000);
            try
            {
                subject = driver.FindElement(By.XPath("//input[@name='subject']"));
            }
            catch (Exception ex)
            {
            }
            try
            {
                element = driver.FindElement(By.XPath("//textarea"));
            }
            catch (Exception ex)
            {
            }

            // Any textarea found above is replaced by the last role=textbox div when at least one
            // exists. With none, textboxes[textboxes.Count - 1] throws ArgumentOutOfRangeException,
            // and the class-based fallbacks run instead.
            try
            {
                var textboxes = driver.FindElements(By.XPath("//div[@role='textbox']"));
                // The last textbox is taken, so with several chat windows open, the most recently
                // added one receives the text.
                element = textboxes[textboxes.Count - 1];
            }
            catch (Exception ex)
            {
                try
                {
                    element = driver.FindElement(By.XPath("//div[@class='msg-form__contenteditable Sans-15px-black-70% flex-grow-1']"));
                }
                catch (Exception ex1)
                {
                    try
                    {
                        var textboxes = driver.FindElements(By.XPath("//div[@class='msg-form__contenteditable t-14']"));
                        element = textboxes[textboxes.Count - 1];
                    }
                    catch (Exception ex2)
                    {
                    }
                }
            }

            try
            {
                try
                {

                    // subject is null when there is no subject field; the NullReferenceException
                    // is caught, and the body is typed without a subject.
                    subject.Click();
                    Thread.Sleep(r.Next(5, 10) * 1000);

                    string[] nameParts = name.Split(' ');
                    subject.SendKeys("Hello " + nameParts[0]);
                    Thread.Sleep(r.Next(5, 10) * 1000);
                }
                catch (Exception ex)
                {
                }
                element.Click();
                // Ctrl+End moves the caret to the end before each line, so each line is added
                // after the text already typed.
                string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                for (int i = 0; i < lines.Length; i++)
                {
                    try
                    {
                        element.SendKeys(OpenQA.Selenium.Keys.Control + OpenQA.Selenium.Keys.End);
                        Thread.Sleep(r.Next(5, 10) * 1000);
                        try
                        {
                            // A line followed by an empty line is typed with an extra line break,
                            // and i++ skips the empty line, which keeps one blank line between
                            // paragraphs. For the last line, lines[i + 1] throws
                            // IndexOutOfRangeException, and the catch types that line with Enter
                            // alone. Example: "Hi," "" "Text" gives one call for "Hi," with the
                            // blank line and one for "Text".
                            if (lines[i + 1] == "")
                            {
                                element.SendKeys(lines[i] + Environment.NewLine + OpenQA.Selenium.Keys.Enter);
                                i++;
                            }
                            else
                                element.SendKeys(lines[i] + OpenQA.Selenium.Keys.Enter);
                        }
                        catch (Exception ex)
                        {
                            element.SendKeys(lines[i] + OpenQA.Selenium.Keys.Enter);
                        }
                        Thread.Sleep(r.Next(5, 10) * 1000);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // Tries the two send selectors up to 30 times, 1 s apart; when neither is clicked,
                // the throw ends the call through the outer catch, without the wait below.
                for (int tries = 1; ; tries++)
                {
                    try
                    {
                        driver.FindElement(By.XPath("//button[@data-control-name='send']")).Click();
                        break;
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        driver.FindElement(By.XPath("//button[@type='submit']")).Click();
                        break;
                    }
                    catch (Exception ex)
                    {
                    }
                    if (tries == 30)
                        throw new NoSuchElementException("No send button to click");
                    Thread.Sleep(1000);
                }
                // After sending, the method waits another 90 to 119 seconds before returning,
                // which sets the pace between messages.
                Thread.Sleep(r.Next(90, 120) * 1000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Types message into the first input it can find, fills the subject afterwards, and clicks
        /// a send control. It returns true once a click lands. It returns false when an exception
        /// escapes the typing step, for example when no input was found and element is null, or
        /// when no send control could be clicked within 30 tries.
        /// </summary>
        public bool InputServiceMessage(IWebDriver driver, string name, string message)
        {
            Thread.Sleep(3000);
            IWebElement element = null;
            // The fallbacks run only when the earlier selector throws, so a page with any textarea
            // never reaches the role=textbox lookup.
            try
            {
                element = driver.FindElement(By.XPath("//textarea"));
            }
            catch (Exception ex)
            {
                try
                {
                    element = driver.FindElement(By.XPath("//div[@role='textbox']"));
                }
                catch (Exception ex1)
                {
                    try
                    {
                        element = driver.FindElement(By.XPath("//textarea[@name='message']"));
                    }
                    catch (Exception ex2)
                    {
                        try
                        {
                            element = driver.FindElement(By.XPath("//div[contains(@class, 'msg-form__contenteditable')]"));
                        }
                        catch (Exception ex3)
                        {
                        }
                    }
                }
            }

            try
            {
                // element is null when all four lookups failed; Click then throws, and the method
                // returns false.
                element.Click();
                string[] lines = message.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                for (int i = 0; i < lines.Length; i++)
                {
                    try
                    {
                        element.SendKeys(OpenQA.Selenium.Keys.Control + OpenQA.Selenium.Keys.End);
                        Thread.Sleep(500);
                        try
                        {
                            if (lines[i + 1] == "")
                            {
                                element.SendKeys(lines[i] + Environment.NewLine + OpenQA.Selenium.Keys.Enter);
                                i++;
                            }
                            else
                                element.SendKeys(lines[i] + OpenQA.Selenium.Keys.Enter);
                        }
                        catch (Exception ex)
                        {
                            element.SendKeys(lines[i] + OpenQA.Selenium.Keys.Enter);
                        }
                        Thread.Sleep(500);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // Here the subject is filled after the body, the reverse of InputMessage's order,
                // and its greeting uses only the first word of name.
                IWebElement subject = null;
                try
                {
                    subject = driver.FindElement(By.XPath("//input[@name='subject']"));
                }
                catch (Exception ex)
                {
                    try
                    {
                        subject = driver.FindElement(By.XPath("//input[@placeholder='Subject (required)']"));
                    }
                    catch (Exception ex1)
                    {
                    }
                }
                try
                {
                    subject.SendKeys("Hello " + name.Split(' ')[0]);
                }
                catch (Exception ex)
                {
                }
                // Three send selectors are tried in turn, up to 30 times 1 s apart, until one click
                // succeeds; when none does, the throw leads to the catch below and false.
                for (int tries = 1; ; tries++)
                {
                    try
                    {
                        driver.FindElement(By.XPath("//button[@data-control-name='send']")).Click();
                        break;
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        driver.FindElement(By.XPath("//button[@type='submit']")).Click();
                        break;
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        driver.FindElement(By.XPath("//span[text()='Send']")).Click();
                        break;
                    }
                    catch (Exception ex)
                    {
                    }
                    if (tries == 30)
                        throw new NoSuchElementException("No send control to click");
                    Thread.Sleep(1000);
                }
                Thread.Sleep(5000);

                // The 5-second pause above is the only wait before success is reported.
                return true;
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Closes every open chat window. It clicks each header controls div, each
        /// close-conversation button and each close icon, catching failures per element so one
        /// stale element does not stop the rest. Then it confirms a Discard prompt if one appears.
        /// </summary>
        public void CloseAllMessageBox(IWebDriver driver)
        {
            try
            {
                Thread.Sleep(500);
                // The class attribute has to match this exact string, including its order and
                // spacing.
                var buttons = driver.FindElements(By.XPath("//div[@class='msg-overlay-bubble-header__controls display-flex align-items-center']"));
                foreach (var b in buttons)
                {
                    try
                    {
                        b.Click();
                        Thread.Sleep(500);
                    }
                    catch
                    {
                    }
                }
                var closeButtons = driver.FindElements(By.XPath("//button[@data-control-name='overlay.close_conversation_window']"));
                foreach (var e in closeButtons)
                {
                    try
                    {
                        e.Click();
                        Thread.Sleep(500);
                    }
                    catch
                    {
                    }
                }
                var closeIcons = driver.FindElements(By.XPath("//li-icon[@type='close']"));
                foreach (var l in closeIcons)
                {
                    try
                    {
                        l.Click();
                        Thread.Sleep(500);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Discard appears when a window with an unsent draft is closed; when it is not there,
            // the lookup just fails.
            try
            {
                driver.FindElement(By.XPath("//span[text()='Discard']")).Click();
                Thread.Sleep(3000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens a message window for the current profile in several stages. It clicks the first
        /// clickable Message label, then tries the More menu, which may open a new window whose URL
        /// is kept. Unless inmail is set, it follows a sales link or that kept URL and clicks
        /// Message in the profile card. If that did not happen, it follows a messaging link. Each
        /// stage swallows its own errors.
        /// </summary>
        public void OpenMessageBox(IWebDriver driver, bool inmail)
        {
            try
            {
                // Only the first Message label that accepts a click is used; the break stops after
                // it.
                var buttons = driver.FindElements(By.XPath("//span[text()='Message']"));
                foreach (var b in buttons)
                {
                    try
                    {
                        b.Click();
                        Thread.Sleep(2000);
                        break;
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
            }
            string url = "";
            // For each More label: click it, then click the second element whose text contains
            // Message.
            try
            {
                var buttons = driver.FindElements(By.XPath("//span[text()='More']"));
                foreach (var b in buttons)
                {
                    try
                    {
                        b.Click();
                        Thread.Sleep(2000);
                        // Position [2] is the second match in document order, with the first often
                        // being the label clicked above.
                        driver.FindElement(By.XPath("(//span[contains(text(), 'Message')])[2]")).Click();
                        Thread.Sleep(3000);
                        // When the click opened a window, its URL is kept and the window is
                        // closed. When no window opened, the method returns at once, skipping
                        // every later stage and the final 5-second pause.
                        if (driver.WindowHandles.Count != 1)
                        {
                            driver.SwitchTo().Window(driver.WindowHandles.Last());
                            url = driver.Url;
                            CloseLastTab(driver);
                            break;
                        }
                        else
                            return;
                    }
                    catch { }
                }
            }
            catch
            {
            }
            // messageOpened stays false when inmail is true, so inmail calls go straight to the
            // messaging-link stage.
            bool messageOpened = false;
            if (!inmail)
            {

                try
                {
                    // The first anchor among the profile actions is followed only when its href
                    // contains /sales.
                    string actionLink = driver.FindElement(By.XPath("//div[@class='pvs-profile-actions ']//a")).GetAttribute("href");
                    if (actionLink.Contains("/sales"))
                    {
                        driver.Navigate().GoToUrl(actionLink);
                    }
                }
                catch (Exception ex)
                {
                }

                try
                {
                    // url is non-empty only when the More-menu click opened a separate window
                    // above.
                    if (url != "")
                        driver.Navigate().GoToUrl(url);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    // Waits up to 30 seconds for the profile card's Message label before clicking
                    // it.
                    WaitElementByXpath(driver, "//section[@id='profile-card-section']//span[text()='Message']");
                    Thread.Sleep(1000);
                    driver.FindElement(By.XPath("//section[@id='profile-card-section']//span[text()='Message']")).Click();
                    Thread.Sleep(2000);
                    messageOpened = true;
                }
                catch (Exception ex)
                {
                }
            }
            // Fallback: when the profile-card Message was not clicked, the first action anchor is
            // followed if its href contains /messaging.
            if (!messageOpened)
            {
                try
                {
                    String actionLink = driver.FindElement(By.XPath("//div[@class='pvs-profile-actions ']//a")).GetAttribute("href");
                    if (actionLink.Contains("/messaging"))
                    {
                        driver.Navigate().GoToUrl(actionLink);
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            Thread.Sleep(5000);
        }

        /// <summary>
        /// Switches the chat box from Press Enter to Send to Click Send, using the hovercard menu.
        /// InputMessage and InputServiceMessage end each line with Enter, which the hint says would
        /// send in the other mode.
        /// </summary>
        public void SetMessageBox(IWebDriver driver)
        {
            try
            {
                // The hint text must match exactly; any other text, or a missing hint, leaves the
                // setting alone.
                if (driver.FindElement(By.XPath("//div[@class='msg-form__hint-text t-12 t-black--light t-normal']")).Text == "Press Enter to Send")
                {
                    Thread.Sleep(2000);
                    driver.FindElement(By.XPath("//div[@class='msg-form__hovercard-container ml2 relative']//button")).Click();
                    Thread.Sleep(1000);
                    driver.FindElement(By.XPath("//p[text()='Click Send']")).Click();
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Closes the chat window that was just used, accepts a confirmation modal if one shows,
        /// and clicks every cancel icon on the page.
        /// </summary>
        public void CloseMessageBox(IWebDriver driver)
        {
            //close the last message box
            try
            {
                driver.FindElement(By.XPath("//button[@data-control-name='overlay.close_conversation_window']")).Click();
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                try
                {
                    Thread.Sleep(1000);

                    driver.FindElement(By.XPath("//button[@class='msg-messaging-form__send-button button-tertiary-']")).Click();
                    Thread.Sleep(1000);
                }
                catch (Exception ex1)
                {
                }
            }
            // The modal button is clicked only when that class string matches exactly; otherwise
            // nothing happens.
            try
            {
                driver.FindElement(By.XPath("//button[@class='msg-modal__button ok-btn button-primary-large']")).Click();
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
            // FindElements sits outside any try, so a driver failure here reaches the caller; the
            // clicks on each icon are caught one by one.
            var buttons = driver.FindElements(By.XPath("//li-icon[@type='cancel-icon']"));
            foreach (var b in buttons)
            {
                try
                {
                    b.Click();
                    Thread.Sleep(500);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Loads url in the current tab and returns the first anchor href that contains linkedin,
        /// ignoring case, or an empty string.
        /// </summary>
        public string FindLinkedinFromWebsite(IWebDriver driver, string url)
        {
            try
            {
                driver.Navigate().GoToUrl(url);
                Thread.Sleep(5000);
                var anchors = driver.FindElements(By.XPath("//a"));
                foreach (var anchor in anchors)
                {
                    // An anchor without href gives null, and ToLower then throws into the catch,
                    // which ends the scan with an empty result.
                    string link = anchor.GetAttribute("href");
                    if (link.ToLower().Contains("linkedin"))
                    {
                        return link;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return "";
        }

        /// <summary>
        /// Loads url in the current tab, waits 5 seconds and returns fc.SearchEmail of the body
        /// text, or an empty string when loading or reading fails.
        /// </summary>
        public string FindEmailFromWebsite(IWebDriver driver, string url)
        {
            try
            {
                driver.Navigate().GoToUrl(url);
                Thread.Sleep(5000);
                string text = driver.FindElement(By.XPath("//body")).Text;
                return fc.SearchEmail(text);
            }
            catch (Exception ex)
            {
            }
            return "";
        }

        /// <summary>
        /// Looks a person up on a people-search site by name and city. It follows the first details
        /// link and returns a two-element array: [0] holds all e-mails found, joined by line
        /// breaks, and [1] holds the primary phone. Elements that were not found stay null.
        /// </summary>
        public string[] FindEmailPhoneNumber(IWebDriver driver, string name, string city)
        {
            string[] email_phone = new string[2];
            try
            {
                // Spaces become hyphens in both values, and commas in the city also become
                // hyphens: a city of "Town, ST" becomes Town--ST.
                driver.Navigate().GoToUrl("https://www.fastpeoplesearch.com/name/" + name.Replace(" ", "-") + "_" + city.Replace(" ", "-").Replace(",", "-"));
                Thread.Sleep(3000);
            }
            catch (Exception ex)
            {
            }
            try
            {
                // When no details link exists, the search-results page itself is read below.
                string link = driver.FindElement(By.XPath("//a[@class='btn btn-primary link-to-details']")).GetAttribute("href");
                driver.Navigate().GoToUrl(link);
                Thread.Sleep(1000);
            }
            catch (Exception e)
            {
            }
            try
            {
                email_phone[1] = driver.FindElement(By.XPath("//span[text()='(Primary Phone)']//..//strong")).Text;
            }
            catch (Exception ex)
            {
            }
            try
            {
                // fc.SearchEmails gives several results; String.Join puts them on separate lines,
                // in the same format GetEmailFromWebsite accepts.
                email_phone[0] = String.Join(Environment.NewLine, fc.SearchEmails(driver.FindElement(By.XPath("//body")).Text));
            }
            catch (Exception ex)
            {
            }
            // Callers must handle null in either element.
            return email_phone;
        }

        /// <summary>
        /// On the current profile, follow true clicks the first button whose text is exactly
        /// Follow. False clicks the first button whose text is Following and then the Unfollow
        /// button. Nothing happens when the matching button is missing.
        /// </summary>
        public void InstagramFollow(IWebDriver driver, bool follow)
        {
            try
            {
                var buttons = driver.FindElements(By.XPath("//button"));
                foreach (var b in buttons)
                {
                    // The mode is checked per button, so the loop stops at the first button that
                    // matches the requested action.
                    if (follow)
                    {
                        if (b.Text == "Follow")
                        {
                            b.Click();
                            break;
                        }
                    }
                    else
                    {
                        if (b.Text == "Following")
                        {
                            b.Click();
                            Thread.Sleep(1000);
                            ButtonClick(driver, "//button", "Unfollow");
                            Thread.Sleep(1000);
                            break;
                        }
                    }
                }
                Thread.Sleep(1000);
                fc.FormText("");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the profile and clicks the follow button only when its state differs from follow,
        /// so calling it twice with the same flag leaves the state unchanged.
        /// </summary>
        public void TwitterFollow(IWebDriver driver, string url, bool follow)
        {
            try
            {
                driver.Navigate().GoToUrl(url);
                Thread.Sleep(1000);
                IWebElement button = driver.FindElement(By.XPath("//span[@class='user-actions-follow-button js-follow-btn follow-button']"));
                // The Following text is taken to mean the account is already followed.
                if (follow)
                {
                    if (!button.Text.Contains("Following"))
                        button.Click();
                }
                else
                {
                    if (button.Text.Contains("Following"))
                        button.Click();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Tries up to 30 times, one second apart, and returns silently whether or not the element
        /// appeared; callers still have to cope with a missing element.
        /// </summary>
        public void WaitElementByXpath(IWebDriver driver, string xpath)
        {
            for (int i = 0; i < 30; i++)
            {
                try //- try to find the element
                {
                    driver.FindElement(By.XPath(xpath));
                    break;
                }
                catch //- element not found, let's wait some time .... 
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Same polling with a caller-chosen number of one-second attempts; a time of 0 or less
        /// returns at once without checking.
        /// </summary>
        public void WaitElementByXpath(IWebDriver driver, string xpath, int time)
        {
            for (int i = 0; i < time; i++)
            {
                try //- try to find the element
                {
                    driver.FindElement(By.XPath(xpath));
                    break;
                }
                catch //- element not found, let's wait some time .... 
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Polls by element id instead of XPath, up to 30 one-second attempts, and returns silently
        /// either way.
        /// </summary>
        public void WaitElementById(IWebDriver driver, string id)
        {
            for (int i = 0; i < 30; i++)
            {
                try //- try to find the element
                {
                    driver.FindElement(By.Id(id));
                    break;
                }
                catch //- element not found, let's wait some time .... 
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Two-step sign-in: the username is submitted, and after 5 seconds the password field is
        /// filled and the same login-signin button is clicked again. Failures are swallowed, and
        /// nothing reports success.
        /// </summary>
        public void YahooLogin(IWebDriver driver, string user, string pass)
        {

            ScreenSize(driver);
            new CFormControl().FormText("Login Yahoo");

            try
            {
                driver.Navigate().GoToUrl("https://login.yahoo.com/");
                Thread.Sleep(500);
                driver.FindElement(By.Id("login-username")).SendKeys(user);
                Thread.Sleep(1500);
                driver.FindElement(By.Id("login-signin")).Click();
                Thread.Sleep(5000);
                // The password field is looked up only after the fixed 5-second pause, without
                // polling.
                driver.FindElement(By.Id("login-passwd")).SendKeys(pass);
                Thread.Sleep(1000);
                driver.FindElement(By.Id("login-signin")).Click();
                Thread.Sleep(5000);
            }
            catch (Exception ex)
            {
            }
            new CFormControl().FormText("");
        }

        /// <summary>
        /// Same two-step flow and element ids as YahooLogin, on a different sign-in page.
        /// </summary>
        public void AolLogin(IWebDriver driver, string user, string pass)
        {
            ScreenSize(driver);
            new CFormControl().FormText("Login Aol");
            try
            {
                driver.Navigate().GoToUrl("https://login.aol.com/");
                Thread.Sleep(500);
                driver.FindElement(By.Id("login-username")).SendKeys(user);
                Thread.Sleep(1500);
                driver.FindElement(By.Id("login-signin")).Click();
                Thread.Sleep(5000);
                driver.FindElement(By.Id("login-passwd")).SendKeys(pass);
                Thread.Sleep(1000);
                driver.FindElement(By.Id("login-signin")).Click();
                Thread.Sleep(5000);
            }
            catch (Exception ex)
            {
            }
            new CFormControl().FormText("");
        }

        /// <summary>
        /// Two-step sign-in with inputs found by name and buttons found by their value text, Next
        /// and then Sign in; failures are swallowed.
        /// </summary>
        public void LiveLogin(IWebDriver driver, string user, string pass)
        {
            ScreenSize(driver);
            new CFormControl().FormText("Login Live");
            try
            {
                driver.Navigate().GoToUrl("https://login.live.com/");
                Thread.Sleep(500);
                driver.FindElement(By.XPath("//input[@name='loginfmt']")).SendKeys(user);
                Thread.Sleep(1500);
                // The buttons are matched by their English value text, so a page shown in another
                // language does not match.
                driver.FindElement(By.XPath("//input[@value='Next']")).Click();
                Thread.Sleep(5000);
                driver.FindElement(By.XPath("//input[@name='passwd']")).SendKeys(pass);
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//input[@value='Sign in']")).Click();
                Thread.Sleep(5000);
            }
            catch (Exception ex)
            {
            }
            new CFormControl().FormText("");
        }

        /// <summary>
        /// Fills the e-mail and password fields by id and clicks the submit input found by its
        /// exact class string, with one-second pauses and no success check.
        /// </summary>
        public void AlignableLogin(IWebDriver driver, string username, string password)
        {
            try
            {
                driver.Navigate().GoToUrl("https://www.alignable.com/biz_users/sign_in");
                Thread.Sleep(1000);
                driver.FindElement(By.Id("biz_user_email")).SendKeys(username);
                Thread.Sleep(1000);
                driver.FindElement(By.Id("biz_user_password")).SendKeys(password);
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//input[@class='button button-action submit_log_in']")).Click();
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads the contact-info dialog of the current profile and returns its e-mail and phone
        /// joined by Environment.NewLine. Either part may be empty. The page's main text is
        /// searched for whichever part is still missing.
        /// </summary>
        public string FindEmailConnection(IWebDriver driver)
        {
            Thread.Sleep(1000);
            fc.FormText("Finding Email");
            string mainEmail = "";
            string mainPhone = "";
            PageUp(driver);
            try
            {
                // Opening the dialog requires an anchor whose text is exactly Contact info;
                // without one, the whole dialog block is skipped.
                driver.FindElement(By.XPath("//a[text()='Contact info']")).Click();
                Thread.Sleep(3000);
                driver.SwitchTo().DefaultContent();
                Thread.Sleep(3000);
                string detail = "";
                try
                {
                    detail = driver.FindElement(By.XPath("//div[@class='pv-profile-section__section-info section-info']")).Text;
                }
                catch(Exception ex)
                {
                    // Falls back to the text of the role=main element when the section-info block
                    // is absent.
                    detail = driver.FindElement(By.XPath("//div[@role='main']")).Text;
                }
                Thread.Sleep(500);
                mainEmail = fc.SearchEmail(detail);
                mainPhone = fc.SearchPhone(detail);
                driver.FindElement(By.XPath("//div[@role='dialog']//button")).Click();
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }
            // The fallback runs even after a dialog failure, so an empty first stage is covered by
            // the page text.
            try
            {
                string text = driver.FindElement(By.Id("main")).Text;
                if (mainEmail == "")
                    mainEmail = fc.SearchEmail(text);
                if (mainPhone == "")
                    mainPhone = fc.SearchPhone(text);
            }
            catch (Exception ex)
            {
            }
            // Callers split the result on Environment.NewLine: [0] is the e-mail and [1] the
            // phone.
            return mainEmail + Environment.NewLine + mainPhone;
        }

        /// <summary>
        /// Sends a follow-up message and records it in data/message_history.csv as a
        /// CMessageHistory row. That row is what CheckMessageHistory reads to decide whether the
        /// next message type is due.
        /// </summary>
        public void SendSecondMessage(IWebDriver driver, string name, string message, string account, string type, bool personalization)
        {
            try
            {
                string personalizedMessage = Personalization(driver, name, message, personalization);
                CloseAllMessageBox(driver);
                OpenMessageBox(driver, false);
                SetMessageBox(driver);
                InputMessage(driver, personalizedMessage, name);
                // The row stores the message as given, without the greeting, and Time holds only
                // the clock time, in 12-hour form with an AM/PM designator.
                CMessageHistory historyRow = new CMessageHistory()
                {
                    Name = name,
                    Message = message,
                    Time = DateTime.Now.ToString("h:mm:ss tt"),
                    Type = type,
                    Account = account
                };
                (new CCsv()).AppendCsv<CMessageHistory>(historyRow, "data/message_history.csv");
                CloseMessageBox(driver);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns true when message number type may go to this person. That is when a history row
        /// exists for the same name and account whose Type equals type minus one.
        /// </summary>
        public bool CheckMessageHistory(string name, string account, string type)
        {
            try
            {
                List<CMessageHistory> history = (new CCsv()).ReadCsv<CMessageHistory>("data/message_history.csv");
                foreach (CMessageHistory h in history)
                {
                    if (h.Name == name && h.Account == account)
                    {
                        // Example: a type of "3" needs an earlier row with Type "2". A non-numeric
                        // type makes int.Parse throw, and the check falls through to the final
                        // rule.
                        if (h.Type == (int.Parse(type) - 1).ToString())
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Type "2" is always allowed, with or without a matching row.
            if (type == "2")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks whether the open conversation ends with a reply. It returns false when there are
        /// no message events. Otherwise it returns true only when the first div inside the last
        /// event (XPath position Count, as positions start at 1) has exactly the class
        /// msg-s-event-listitem ember-view.
        /// FindElement errors are not caught here and reach the caller.
        /// </summary>
        public bool CheckMessageReply(IWebDriver driver)
        {
            var events = driver.FindElements(By.XPath("//li[@class='msg-s-message-list__event clearfix ']"));
            if (events.Count > 0)
            {
                if (driver.FindElement(By.XPath("(//li[@class='msg-s-message-list__event clearfix '])[" + events.Count.ToString() + "]//div")).GetAttribute("class") == "msg-s-event-listitem ember-view")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Messages the person on the current profile once per account. A line made of name, a
        /// space and account is searched for in data/message_history.txt, and nothing happens when
        /// it is already there. After an attempt, the line is appended.
        /// </summary>
        public void SendManageMessage(IWebDriver driver, string name, string message, string account, bool personalization)
        {
            try
            {
                message = Personalization(driver, name, message, personalization);
                string history = "";
                try
                {
                    // A missing history file leaves history empty, so everyone counts as not yet
                    // messaged.
                    history = File.ReadAllText("data/message_history.txt");
                }
                catch (Exception ex)
                {
                }
                // The match is a plain substring search over the whole file text.
                if (!history.Contains(name + " " + account))
                {
                    try
                    {
                        if (driver.Url.Contains("contact-info"))
                        {
                            string u = driver.Url.Replace("/overlay/contact-info/", "");
                            driver.Navigate().GoToUrl(u);
                            Thread.Sleep(3000);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    CloseAllMessageBox(driver);
                    OpenMessageBox(driver, false);
                    SetMessageBox(driver);
                    // With no events in the conversation, the message is always typed.
                    var li = driver.FindElements(By.XPath("//li[@class='msg-s-message-list__event clearfix']"));
                    if (li.Count > 0)
                    {
                        try
                        {
                            string header = driver.FindElement(By.XPath("//h4[contains(@class, 'msg-overlay-bubble-header__title')]")).Text;
                            string msgName = driver.FindElement(By.XPath("(//li[@class='msg-s-message-list__event clearfix'])[" + li.Count.ToString() + "]//span[contains(@class, 'msg-s-message-group__name')]")).Text;
                            // Typing happens only when the sender on the last event equals the
                            // conversation title; otherwise the message is skipped.
                            if (header == msgName)
                            {
                                InputMessage(driver, message, name);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else
                    {
                        InputMessage(driver, message, name);
                    }
                    CloseMessageBox(driver);
                    // Appended even when the sender check skipped typing, so that person is not
                    // tried again for this account.
                    File.AppendAllText("data/message_history.txt", name + " " + account + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the profile's overflow menu and clicks the first label containing Remove, without
        /// confirming any dialog that follows.
        /// </summary>
        public void PeopleRemove(IWebDriver driver)
        {
            try
            {
                driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions__overflow-toggle  button-secondary-large-muted mt2']")).Click();
                Thread.Sleep(500);
                var buttons = driver.FindElements(By.XPath("//span[@class='pv-s-profile-actions__label']"));
                foreach (var b in buttons)
                {
                    if (b.Text.Contains("Remove"))
                    {
                        b.Click();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sends an invitation from a sales profile page. Returns [status, email], where status is
        /// Linkedin Member, Success or Failed, and email is whatever fc.SearchEmail found in the
        /// page text. The note is built the same way as in PeopleConnect, and the email argument is
        /// typed only when the form has an e-mail field.
        /// </summary>
        public string[] SalesConnect(IWebDriver driver, string email, string name, string msg, string url)
        {
            try
            {
                name = name.Split(' ')[0];
            }
            catch (Exception ex)
            {
            }
            string[] contact_status = new string[2];
            try
            {
                // An Upgrade button ends the call at once with status Linkedin Member and no
                // e-mail read.
                if (driver.FindElement(By.XPath("//button[@class='button-primary-large']")).Text == "Upgrade")
                {
                    contact_status[0] = "Linkedin Member";
                    return contact_status;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                string text = driver.FindElement(By.XPath("//body")).Text;
                // The e-mail is read from the whole body before any menu is opened, so it is
                // returned even when the invitation fails.
                contact_status[1] = new CFormControl().SearchEmail(text);
            }
            catch (Exception ex)
            {
            }
            try
            {
                Thread.Sleep(5000);
                driver.FindElement(By.XPath("//button[contains(@id, 'hue-menu-trigger-ember48')]")).Click();
                Thread.Sleep(1000);
                try
                {
                    // Every list item containing Connect is clicked, with no break. A Pending item
                    // sets Success even when the invitation form below never appears.
                    var li = driver.FindElements(By.XPath("//ul//li"));
                    foreach (var l in li)
                    {
                        if (l.Text.Contains("Connect"))
                        {
                            l.Click();
                        }
                        // Pending is checked after the Connect click on the same item, so it is
                        // read from the item's text at that moment.
                        if (l.Text.Contains("Pending"))
                        {
                            contact_status[0] = "Success";
                        }
                    }
                }
                catch
                {
                }
                Thread.Sleep(1000);
                IWebElement element = driver.FindElement(By.Id("connect-cta-form__invitation"));
                // The note is typed one line at a time, each line followed by a newline, including
                // the last.
                string[] lines = (new CRegistry().GetRegistry("Varioation") + " " + name + "," + Environment.NewLine + msg).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                foreach (string l in lines)
                {
                    try
                    {
                        element.SendKeys(l + Environment.NewLine);
                        Thread.Sleep(1000);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                try
                {
                    // The e-mail field appears only on some invitation forms; when it is absent,
                    // the lookup fails and is ignored.
                    driver.FindElement(By.Id("connect-cta-form__email")).SendKeys(email);
                }
                catch (Exception ex)
                {
                }
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//button[@class='button-primary-medium connect-cta-form__send']")).Click();
                Thread.Sleep(1000);
                contact_status[0] = "Success";
            }
            catch (Exception ex)
            {
            }
            // Status stays null only when neither a Pending item was seen nor the send button was
            // clicked; that case becomes Failed.
            if (contact_status[0] == null)
                contact_status[0] = "Failed";
            return contact_status;
        }
    }
}
