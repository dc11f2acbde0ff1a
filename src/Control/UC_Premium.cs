/*
 * Runs a search-and-outreach panel. A background thread opens Chrome and logs in with the account
 * picked in c_linkedin. It runs a services or people search with optional category, industry,
 * degree and location filters, then pages through the results and adds each new profile to the
 * grid and to FILEPATH until the limit is reached. The grid is the shared state. Its column
 * positions (0 checkbox, 3 image path, 4 name, 5 information, 6 email, 7 phone, 8 profile link, 9
 * send result, 10 account) are read back by deduplication, export, delete, and the message and
 * invite runs. Filter fields are saved to the registry on every edit and restored on load.
 */
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Dialog;
using Fresh_Lead_Generator.Control.Account;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Keys = OpenQA.Selenium.Keys;

namespace Fresh_Lead_Generator.Control
{
    /// <summary>
    /// The constructor stores the newest instance in _instance, so other code reaches this panel
    /// through Instance.
    /// </summary>
    public class UC_Premium : UserControl
    {
        /// <summary>
        /// Set by the constructor, so a later construction replaces it and Instance returns the
        /// most recently created panel.
        /// </summary>
        public static UC_Premium _instance;
        /// <summary>
        /// Set by btn_Start_Click and Search_Start. Search_Stop quits the driver first and then
        /// aborts the thread.
        /// </summary>
        public ThreadStart SearchThread;
        public Thread SearchThread_Thread;
        public IWebDriver SearchDriver;
        public ThreadStart msgThread;
        public Thread msgThread_Thread;
        public IWebDriver message;
        /// <summary>
        /// The message run (Group_Start) uses the group fields and the invite run (Invite_Start)
        /// the invite fields, so Group_Stop and Invite_Stop each quit their own driver and thread.
        /// </summary>
        public ThreadStart groupThread;
        public Thread groupThread_Thread;
        public IWebDriver GroupDriver;
        public ThreadStart inviteThread;
        public Thread inviteThread_Thread;
        public IWebDriver InviteDriver;
        private IContainer components;
        private PictureBox pictureBox5;
        private GroupBox groupBox4;
        public ComboBox c_linkedin;
        private Bunifu.Framework.UI.BunifuImageButton btn_Stop;
        private Bunifu.Framework.UI.BunifuImageButton btn_Save;
        private Bunifu.Framework.UI.BunifuImageButton btn_Delete;
        private Bunifu.Framework.UI.BunifuImageButton btn_Start;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel2;
        private CheckBox cb_linkedin;
        private DataGridView dgv_linkedin;
        private Button btn_Event;
        private TextBox tb_limit;
        private TextBox tb_keyword;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel5;
        private TextBox tb_message;
        private GroupBox groupBox2;
        public ComboBox cb_message;
        private Bunifu.Framework.UI.BunifuTileButton btn_group_stop;
        private Bunifu.Framework.UI.BunifuTileButton btn_group_start;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel3;
        private TextBox tb_location;
        private Bunifu.Framework.UI.BunifuImageButton btn_Select;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel7;
        private Bunifu.Framework.UI.BunifuCustomLabel l_view;
        private CheckBox cb_image;
        private Bunifu.Framework.UI.BunifuImageButton btn_Open;
        private CheckBox cb_send;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel1;
        private TextBox tb_categories;
        private Bunifu.Framework.UI.BunifuCustomLabel lb_message;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel6;
        private CheckBox cb_1st;
        private CheckBox cb_2nd;
        private CheckBox cb_3rd;
        private CheckBox cb_email;
        private RadioButton rb_people;
        private RadioButton rb_services;
        private PictureBox pictureBox3;
        private Bunifu.Framework.UI.BunifuMaterialTextbox tb_search;
        private CheckBox cb_premium;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private DataGridViewTextBoxColumn No;
        private DataGridViewImageColumn Image;
        private DataGridViewTextBoxColumn ImagePath;
        private DataGridViewTextBoxColumn UserName;
        private DataGridViewTextBoxColumn Information;
        private DataGridViewTextBoxColumn Email;
        private DataGridViewTextBoxColumn Phone;
        private DataGridViewTextBoxColumn Url;
        private DataGridViewTextBoxColumn Influencers;
        private DataGridViewTextBoxColumn Account;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel4;
        private TextBox tb_industry;
        private Bunifu.Framework.UI.BunifuTileButton btn_invite_stop;
        private Bunifu.Framework.UI.BunifuTileButton btn_invite_start;
        private CheckBox cb_inmail;
        private GroupBox groupBox1;
        public ComboBox cb_invite;
        private TextBox tb_invite;
        /// <summary>
        /// Filled when an account is chosen in c_linkedin, and empty until then. Every run logs in
        /// with these values. The username is also written into each collected profile's Account
        /// field and used by LoadLinkedin and UpdateLinkedin to keep only that account's rows.
        /// </summary>
        public string sLinkedinUsername = "";
        public string sLinkedinPassword = "";
        /// <summary>
        /// registry holds the image toggle and filter fields. The shared wb is used by the search
        /// helpers and the resize handler. Search_Start, NewLinkedin, Group_Start and Invite_Start
        /// each create a local CWebBrowser that hides this field.
        /// </summary>
        CRegistry registry = new CRegistry();
        CWebBrowser wb = new CWebBrowser();
        /// <summary>
        /// Image address given to every new profile up front, so the Image field is never empty
        /// even when a result card has no img element.
        /// </summary>
        public string DefaultImage = "https://static.licdn.com/sc/p/com.linkedin.communities-frontend%3Acommunities-frontend-static-content%2B0.1.225/f/%2Fcommunities-frontend%2Fimages%2Fghost%2Fprofile-100.png";

        /// <summary>
        /// The setter only replaces the field reference. The control already placed on the form by
        /// InitializeComponent stays there and keeps its event handler.
        /// </summary>
        public ComboBox LinkedinAccount
        {
            get { return c_linkedin; }
            set { c_linkedin = value; }
        }

        public ComboBox MessageList
        {
            get { return cb_message; }
            set { cb_message = value; }
        }

        public ComboBox InviteList
        {
            get { return cb_invite; }
            set { cb_invite = value; }
        }
        /// <summary>
        /// Read-only access to the panel stored by the constructor; null until one has been
        /// created.
        /// </summary>
        public static UC_Premium Instance
        {
            get { return _instance; }
        }
        /// <summary>
        /// Relative paths, so they resolve against the process working directory. FILEPATH holds
        /// collected profiles for all accounts, told apart by the Account column. MESSAGEPATH holds
        /// templates whose Social column is "message" or "invite".
        /// </summary>
        public static string FILEPATH = @"data/premium.csv";
        public static string ACCOUNTPATH = @"data/account.csv";
        public static string MESSAGEPATH = @"data/message.csv";
        public static string QUESTIONPATH = @"data/question.csv";
        public static string CONNECTPATH = @"data/connecthistory.csv";
        public UC_Premium()
        {
            InitializeComponent();
            _instance = this;
        }
        /// <summary>
        /// Zero-based row range used by btn_Select_Click. The dialog overwrites these before they
        /// are used, so the initial values never select anything.
        /// </summary>
        private int startpoint = 10000;
        private int stoppoint = 100000;

        /// <summary>
        /// Restores state when the panel loads: account list, stored page-view count, image toggle,
        /// filter fields and both template lists. Each restore has its own try block, so one
        /// failing step does not stop the others.
        /// </summary>
        private void UC_Premium_Load(object sender, EventArgs e)
        {
            try
            {
                new CAccount().GetAccount(Linkedin.Instance._Account, c_linkedin);
            }
            catch (Exception)
            {
            }
            // Shows the persisted "Page View Total" counter. NewLinkedin increments this label and
            // calls Search_Stop once it reaches 300.
            l_view.Text = new CRegistry().GetCountRegistry("Page View Total").ToString();
            try
            {
                // Only the exact stored string "true" enables image loading. Any other value
                // clears the box, and either assignment fires cb_image_CheckedChanged, which
                // writes the value back.
                if (registry.GetRegistry("linkedin_image") == "true")
                {
                    cb_image.Checked = true;
                }
                else
                {
                    cb_image.Checked = false;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Each assignment fires the matching TextChanged handler, which writes the same
                // value straight back to the registry.
                tb_keyword.Text = registry.GetRegistry("premium_keyword");
                tb_location.Text = registry.GetRegistry("premium_location");
                tb_limit.Text = registry.GetRegistry("premium_limit");
                tb_categories.Text = registry.GetRegistry("premium_categories");
                tb_industry.Text = registry.GetRegistry("premium_industry");
            }
            catch (Exception)
            {
            }
            // Both combo boxes come from the same file and are split by the third argument,
            // "message" or "invite".
            new CAccount().LoadMessage(cb_message, MESSAGEPATH,"message");
            new CAccount().LoadMessage(cb_invite, MESSAGEPATH, "invite");
        }
        /// <summary>
        /// Re-reads the account list, then rebuilds the grid from FILEPATH on a background thread.
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                new CAccount().GetAccount(Linkedin.Instance._Account, c_linkedin);
            }
            catch (Exception)
            {
            }
            // LoadLinkedin runs off the UI thread. Rows reach the grid through the Invoke call in
            // AddLinkedin.
            Thread thr = new Thread(() =>
            {
                LoadLinkedin();
            });
            thr.Start();
            new CAccount().LoadMessage(cb_message, MESSAGEPATH,"message");
        }

        /// <summary>
        /// On an account change, fetches that account's password and reloads the grid so it shows
        /// only rows tagged with the new username.
        /// </summary>
        private void c_linkedin_SelectedIndexChanged(object sender, EventArgs e)
        {
            sLinkedinUsername = c_linkedin.Text;
            sLinkedinPassword = new CAccount().GetPassword(sLinkedinUsername, Linkedin.Instance._Account);
            Thread thr = new Thread(() =>
            {
                LoadLinkedin();
            });
            thr.Start();
        }

        /// <summary>
        /// The header checkbox sets or clears the checkbox column of every row through CheckAll.
        /// </summary>
        private void cb_linkedin_CheckedChanged(object sender, EventArgs e)
        {
            new CFormControl().CheckAll(dgv_linkedin, cb_linkedin);
        }

        /// <summary>
        /// Only the keyword is required. Limit, location, category and industry may be empty, and
        /// CollectResults falls back to 100 when the limit is not a number.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            try
            {
                if (tb_keyword.Text == "")
                {
                    MessageBox.Show("You have to enter a search value");
                    return;
                }
            }
            catch (Exception)
            {
            }

            // Swaps the buttons so only Stop can be clicked while the search runs. Search_Stop
            // swaps them back.
            btn_Start.Visible = false;
            btn_Stop.Visible = true;
            SearchThread = new ThreadStart(Search_Start);
            SearchThread_Thread = new Thread(SearchThread);
            SearchThread_Thread.Start();
        }
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            Search_Stop();
        }
        /// <summary>
        /// Called by the Stop button, at the end of Search_Start on the search thread, by
        /// NewLinkedin at 300 views, and by Dispose. It resets the buttons, quits the browser, then
        /// aborts the thread. Each step has its own try block, so a driver or thread that was never
        /// created does not stop the later steps.
        /// </summary>
        public void Search_Stop()
        {
            try
            {
                btn_Start.Visible = true;
                btn_Stop.Visible = false;
            }
            catch (Exception)
            {
            }
            try
            {
                // Quitting the driver before the abort closes the browser even while the thread is
                // blocked inside a driver call.
                SearchDriver.Quit();
            }
            catch (Exception)
            {
            }
            try
            {
                SearchThread_Thread.Abort();
            }
            catch (Exception)
            {
            }
            new CFormControl().FormText("");
        }

        /// <summary>
        /// Runs on SearchThread_Thread. Any failure during browser start, login or scraping falls
        /// through to Search_Stop, so the buttons are reset and the browser is quit in every case.
        /// </summary>
        private void Search_Start()
        {
            try
            {
                CWebBrowser wb = new CWebBrowser();
                SearchDriver = wb.GoogleChrome();
                wb.LinkedinLogin(SearchDriver, sLinkedinUsername, sLinkedinPassword);
                GetUsersOnServiceSearch(SearchDriver);
            }
            catch (Exception)
            {
            }
            Search_Stop();
        }
        /// <summary>
        /// Opens the results page, applies the optional filters, selects each location line, then
        /// hands the driver to CollectResults.
        /// </summary>
        private void GetUsersOnServiceSearch(IWebDriver driver)
        {
            try
            {
                // The radio buttons choose the URL path segment. For example, keyword "plumber"
                // with Services selected opens
                // .../search/results/services/?keywords=plumber&origin=SWITCH_SEARCH_VERTICAL&sid=a04.
                string type = (rb_services.Checked == true) ? "services" : "people";
                driver.Navigate().GoToUrl("https://www.linkedin.com/search/results/" + type + "/?keywords="+Uri.EscapeDataString(tb_keyword.Text) + "&origin=SWITCH_SEARCH_VERTICAL&sid=a04");
                new CFormControl().FormWait(10, 10);
                new CFormControl().FormText("All Filters");
                // The filter panel is best effort. The service and industry groups each have their
                // own try block, so a missing box skips only that group. If the All filters button
                // itself is missing, everything up to and including Show results is skipped, and
                // the unfiltered results are scraped.
                try
                {
                    driver.FindElement(By.XPath("//button[text()='All filters']")).Click();
                    Thread.Sleep(3000);
                    try
                    {
                        // Types the category, then clicks the first typeahead suggestion,
                        // whichever entry that turns out to be. If no suggestion appears, the
                        // exception leaves the service filter unset.
                        driver.FindElement(By.XPath("//span[text()='Add a service']")).Click();
                        Thread.Sleep(1000);
                        driver.FindElement(By.XPath("//input[@placeholder='Add a service']")).SendKeys(tb_categories.Text);
                        Thread.Sleep(1000);
                        driver.FindElement(By.XPath("//span[contains(@class, 'search-typeahead-v2__hit-text')]")).Click();
                        Thread.Sleep(2000);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        driver.FindElement(By.XPath("//span[text()='Add an industry']")).Click();
                        Thread.Sleep(1000);
                        driver.FindElement(By.XPath("//input[@placeholder='Add an industry']")).SendKeys(tb_industry.Text);
                        Thread.Sleep(1000);
                        driver.FindElement(By.XPath("//span[contains(@class, 'search-typeahead-v2__hit-text')]")).Click();
                        Thread.Sleep(2000);
                    }
                    catch (Exception)
                    {
                    }
                    //Filters
                    try
                    {
                        // Each checked degree box clicks its own chip; all three are checked by
                        // default. They share one try block, so if one click throws, the remaining
                        // degree chips are skipped.
                        if (cb_1st.Checked == true)
                        {
                            driver.FindElement(By.XPath("//span[text()='1st']")).Click();
                            Thread.Sleep(1000);
                        }
                        if (cb_2nd.Checked == true)
                        {
                            driver.FindElement(By.XPath("//span[text()='2nd']")).Click();
                            Thread.Sleep(1000);
                        }
                        if (cb_3rd.Checked == true)
                        {
                            driver.FindElement(By.XPath("//span[text()='3rd+']")).Click();
                            Thread.Sleep(1000);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    driver.FindElement(By.XPath("//span[text()='Show results']")).Click();
                    Thread.Sleep(1000);
                }
                catch (Exception)
                {
                }

                new CFormControl().FormWait(10, 10);
                new CFormControl().FormText("Select the location city");
                // Each line of the location box is passed to InputLocation in turn. An empty box
                // still yields one empty string, which is passed as well.
                foreach (var location in tb_location.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
                {
                    wb.InputLocation(driver, location, 1);
                }

                new CFormControl().FormWait(10, 10);
                // Scraping starts from whatever results page the driver shows after the filters
                // and locations.
                CollectResults(driver);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Walks result pages until the limit is met or no Next button remains. For each result
        /// container it reads name, link, image, details, button text and Premium badge, then skips
        /// names already in the grid. Accepted profiles go to the grid on a new thread and to
        /// FILEPATH directly. totalUserCount counts accepted profiles across all pages.
        /// </summary>
        private void CollectResults(IWebDriver driver)
        {
            int totalUserCount = 0;
            // Fallback when tb_limit does not parse. For example, "abc" gives 100. The check
            // follows the increment, so a limit of 0 still stops only after the first accepted
            // profile.
            int limitUser = 100;
            try
            {
                limitUser = int.Parse(tb_limit.Text);
            }
            catch (Exception)
            {
            }
            string baseUrl = driver.Url;
            while (true)
            {
                // Scrolls before the containers are counted, so results that load on scroll are
                // included in elements.Count.
                wb.PageDown(driver);

                ReadOnlyCollection<IWebElement> elements = driver.FindElements(By.XPath("//li[@class='reusable-search__result-container']"));
                // The loop starts at 1 because XPath positions are 1-based. "(//li[...])[e]"
                // selects the e-th result container on the whole page, and every field query below
                // is scoped to it.
                for (int e = 1; e <= elements.Count; e++)
                {
                    try
                    {
                        // Every field starts non-null, so a lookup that fails leaves a usable
                        // value for the CSV row and grid cells. Account tags the record with the
                        // logged-in username.
                        CCsv.CPremiumUser cLinkedinUser = new CCsv.CPremiumUser() { Username = "", Linkedin = "", Image = DefaultImage, Email = "", Phone = "", Influencers = "", Information = "", Account = sLinkedinUsername };
                        try
                        {
                            // Each field has its own try block, so a missing element leaves that
                            // field at its default without affecting the others.
                            cLinkedinUser.Username = driver.FindElement(By.XPath("(//li[@class='reusable-search__result-container'])[" + e + "]//span[contains(@class, 'entity-result__title-text')]//a//span//span")).Text;
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            cLinkedinUser.Linkedin = driver.FindElement(By.XPath("(//li[@class='reusable-search__result-container'])[" + e + "]//a[@class='app-aware-link ']")).GetAttribute("href");
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            cLinkedinUser.Image = driver.FindElement(By.XPath("(//li[@class='reusable-search__result-container'])[" + e + "]//img")).GetAttribute("src");
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            cLinkedinUser.Information = driver.FindElement(By.XPath("(//li[@class='reusable-search__result-container'])[" + e + "]//div[contains(@class, 'entity-result__divider')]")).Text;
                        }
                        catch (Exception)
                        {
                        }
                        string connection = "";
                        try
                        {
                            // Text of the first button in the card. Services mode accepts the
                            // result only when this reads exactly "Message".
                            connection = driver.FindElement(By.XPath("(//li[@class='reusable-search__result-container'])[" + e + "]//span[@class='artdeco-button__text']")).Text;
                        }
                        catch (Exception)
                        {
                        }
                        string premium = "";
                        try {
                            // Non-empty only when the card contains the Premium member icon.
                            premium = driver.FindElement(By.XPath("(//li[@class='reusable-search__result-container'])[" + e + "]//li-icon[@aria-label='Premium member']")).GetAttribute("aria-label");
                        }
                        catch (Exception)
                        {
                        }

                        // Services mode accepts a result only if it has a Message button, a
                        // non-empty name, and neither its name nor its link is already in the
                        // grid.
                        if (rb_services.Checked == true && connection == "Message" && cLinkedinUser.Username != "" && this.CheckLinkedin(cLinkedinUser))
                        {
                            // && binds tighter than ||, so this reads (box checked and badge
                            // found) or box unchecked. With the box cleared, every result passes.
                            if(cb_premium.Checked == true && premium != "" || cb_premium.Checked == false)
                            {
                                // AddLinkedin's optional image resize and UI invoke run on a
                                // separate thread so the scrape continues. The CSV append runs
                                // here on the search thread.
                                Thread t1 = new Thread(() =>
                                {
                                    AddLinkedin(cLinkedinUser);
                                });
                                t1.Start();
                                new CCsv().AppendCsv<CCsv.CPremiumUser>(cLinkedinUser, FILEPATH);
                                totalUserCount++;
                                // This break leaves only the loop over containers. The check after
                                // that loop then ends the paging loop.
                                if (totalUserCount >= limitUser)
                                    break;
                            }
                        }
                        // People mode has no button requirement. Each accepted profile is opened
                        // through GetConnections, and the returned email, phone, URL, information
                        // and image replace what the result card gave. The radio buttons are
                        // exclusive, so only one of the two blocks runs for a result.
                        if (rb_people.Checked == true && cLinkedinUser.Username != "" && this.CheckLinkedin(cLinkedinUser))
                        {
                            if (cb_premium.Checked == true && premium != "" || cb_premium.Checked == false)
                            {
                                CCsv.CLinkedinProfile output = wb.GetConnections(driver, cLinkedinUser.Linkedin, false, false);
                                cLinkedinUser.Email = output.Email;
                                cLinkedinUser.Phone = output.Phone;
                                cLinkedinUser.Linkedin = output.Url;
                                cLinkedinUser.Information = output.Information;
                                cLinkedinUser.Image = output.Image;
                                Thread t1 = new Thread(() =>
                                {
                                    AddLinkedin(cLinkedinUser);
                                });
                                t1.Start();
                                new CCsv().AppendCsv<CCsv.CPremiumUser>(cLinkedinUser, FILEPATH);
                                totalUserCount++;
                                if (totalUserCount >= limitUser)
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                }

                // Also catches the break from the inner loop, because a break there cannot leave
                // the while loop by itself.
                if (totalUserCount >= limitUser)
                    break;
                try
                {
                    // On the last page the Next button is not found, and the exception ends the
                    // paging loop.
                    driver.FindElement(By.XPath("//button[@aria-label='Next']")).Click();
                    new CFormControl().FormWait(10, 20);
                }
                catch (Exception)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Returns one of three outcomes. It returns true when the page shows "Providing services".
        /// Otherwise it returns false if a messaging link exists, and rethrows the lookup exception
        /// if neither element is found.
        /// </summary>
        private bool CheckOpen(IWebDriver driver)
        {
            try
            {
                driver.FindElement(By.XPath("//strong[text()='Providing services']"));
                return true;
            }
            catch (Exception)
            {
            }
            try
            {
                driver.FindElement(By.XPath("//a[contains(@href, 'messaging')]"));
            }
            catch (Exception)
            {
                throw;
            }
            return false;
        }
        /// <summary>
        /// Opens the profile through GetConnections, copies its fields into cLinkedin, adds it to
        /// the grid and FILEPATH, and counts the view. If cb_send is checked, it then sends
        /// tb_message in a new tab. The result is true once the profile has been saved, whether or
        /// not the send succeeds. Any exception before that point leaves it false.
        /// </summary>
        private bool NewLinkedin(IWebDriver driver, CCsv.CPremiumUser cLinkedin)
        {
            bool done = false;
            CWebBrowser wb = new CWebBrowser();
            try
            {
                CCsv.CLinkedinProfile output = wb.GetConnections(driver, cLinkedin.Linkedin,false,false);

                // Increments the persisted page-view counter once per profile opened.
                new CRegistry().SetCountRegistry("Page View Total");
                cLinkedin.Image = output.Image;
                cLinkedin.Email = output.Email;
                cLinkedin.Linkedin = output.Url;
                cLinkedin.Phone = output.Phone;
                // Drops the last line of the details. For example, "Designer\r\nLondon" becomes
                // "Designer". If there is no newline, LastIndexOf returns -1 and Remove throws, so
                // the catch runs before the profile is added or saved and the result stays false.
                cLinkedin.Information = output.Information.Remove(output.Information.LastIndexOf(Environment.NewLine));

                Thread t1 = new Thread(() =>
                {
                    AddLinkedin(cLinkedin);
                });
                t1.Start();
                new CCsv().AppendCsv<CCsv.CPremiumUser>(cLinkedin, FILEPATH);
                try
                {
                    // The visible counter is bumped separately from the registry. At 300,
                    // Search_Stop quits the driver this method is using.
                    int views = int.Parse(l_view.Text) + 1;
                    l_view.Text = views.ToString();
                    if (views >= 300)
                    {
                        Search_Stop();
                    }
                }
                catch (Exception)
                {
                }
                done = true;

                // cb_send is created checked and hidden, so this branch runs unless other code
                // clears the box.
                if (cb_send.Checked == true)
                {
                    wb.NewTabRefresh(driver, cLinkedin.Linkedin);
                    Thread.Sleep(5000);
                    try
                    {
                        // Stores the send outcome as text, "True" or "False". The colour is
                        // applied to the last grid row, which is taken to be this profile's row.
                        cLinkedin.Influencers = wb.SendServiceMessage(driver, cLinkedin.Username, tb_message.Text, cb_inmail.Checked).ToString();

                        if (cLinkedin.Influencers == "True")
                            dgv_linkedin.Rows[dgv_linkedin.RowCount - 1].DefaultCellStyle.ForeColor = Color.Blue;
                        if (cLinkedin.Influencers == "False")
                            dgv_linkedin.Rows[dgv_linkedin.RowCount - 1].DefaultCellStyle.ForeColor = Color.Red;
                    }
                    catch (Exception)
                    {
                    }
                    wb.CloseLastTab(driver);
                }
            }
            catch (Exception)
            {
            }
            // Runs whether or not the earlier steps threw.
            wb.CloseLastTab(driver);
            return done;
        }
        /// <summary>
        /// Returns false when any grid row has the same name (column 4) or the same link (column
        /// 8). Matching either one is enough, so two people with the same display name count as
        /// one. Returns true for an empty grid. If a cell value is null, the exception ends the
        /// scan and the result is true.
        /// </summary>
        private bool CheckLinkedin(CCsv.CPremiumUser cLinkedin)
        {
            try
            {
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (dgv_linkedin.Rows[i].Cells[4].Value.ToString() == cLinkedin.Username || dgv_linkedin.Rows[i].Cells[8].Value.ToString() == cLinkedin.Linkedin)
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
            }
            return true;

        }
        /// <summary>
        /// Builds one grid row. The 50x50 thumbnail is made only when cb_image is checked;
        /// otherwise the image cell gets null. The row is added inside Invoke, so the No column is
        /// computed on the UI thread from the row count at that moment. The grid then scrolls to
        /// the new row, which is coloured blue or red from the send result.
        /// </summary>
        private void AddLinkedin(CCsv.CPremiumUser cLinkedin)
        {
            try
            {
                CFormControl cform = new CFormControl();
                System.Drawing.Image img = null;
                if (cb_image.Checked == true)
                {
                    img = cform.ChangeImageSize(cLinkedin.Image, 50, 50);
                }
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                Invoke(new MethodInvoker(() =>
                {
                    dgv_linkedin.ScrollBars = ScrollBars.Both;
                    // Argument order must match the grid's column order, because every later read
                    // uses these cell indices.
                    dgv_linkedin.Rows.Add(false, (dgv_linkedin.Rows.Count + 1).ToString(), img, cLinkedin.Image, cLinkedin.Username, cLinkedin.Information, cLinkedin.Email, cLinkedin.Phone, cLinkedin.Linkedin, cLinkedin.Influencers, cLinkedin.Account);
                    dgv_linkedin.FirstDisplayedScrollingRowIndex = dgv_linkedin.RowCount - 1;
                    if (cLinkedin.Influencers == "True")
                        dgv_linkedin.Rows[dgv_linkedin.RowCount - 1].DefaultCellStyle.ForeColor = Color.Blue;
                    if (cLinkedin.Influencers == "False")
                        dgv_linkedin.Rows[dgv_linkedin.RowCount - 1].DefaultCellStyle.ForeColor = Color.Red;
                }));
            }
            catch (Exception)
            {
            }



        }
        private readonly object loadLock = new object();
        /// <summary>
        /// Clears the grid and refills it from FILEPATH. Only rows with a name, tagged with the
        /// current account, whose details contain tb_search text (case-insensitive) are kept; empty
        /// search text matches all of them. The sent count shown in lb_message covers all of this
        /// account's rows with "True", ignoring the search text. Reloads started while one runs
        /// wait for it, so their rows are not mixed.
        /// </summary>
        private void LoadLinkedin()
        {
            lock (loadLock)
            try
            {
                dgv_linkedin.Rows.Clear();
                List<CCsv.CPremiumUser> List_Linkedin = new CCsv().ReadCsv<CCsv.CPremiumUser>(FILEPATH).Where(x => x.Username != "" && x.Account == sLinkedinUsername && x.Information.ToLower().Contains(tb_search.Text.ToLower())).ToList();
                foreach (CCsv.CPremiumUser cLinkedin in List_Linkedin)
                {
                    AddLinkedin(cLinkedin);
                }
                int sentCount = new CCsv().ReadCsv<CCsv.CPremiumUser>(FILEPATH).Where(x => x.Account == sLinkedinUsername && x.Influencers == "True").Count();
                lb_message.Text = sentCount.ToString();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Rebuilds a record from cells 3 to 10 of row i. The thumbnail in column 2 is not read.
        /// Each value is converted with ToString, so a null cell in those columns throws.
        /// </summary>
        private CCsv.CPremiumUser GetLinkedin(int i)
        {
            return new CCsv.CPremiumUser() { Image = dgv_linkedin.Rows[i].Cells[3].Value.ToString(), Username = dgv_linkedin.Rows[i].Cells[4].Value.ToString(), Information = dgv_linkedin.Rows[i].Cells[5].Value.ToString(), Email = dgv_linkedin.Rows[i].Cells[6].Value.ToString(), Phone = dgv_linkedin.Rows[i].Cells[7].Value.ToString(), Linkedin = dgv_linkedin.Rows[i].Cells[8].Value.ToString(), Influencers = dgv_linkedin.Rows[i].Cells[9].Value.ToString(), Account = dgv_linkedin.Rows[i].Cells[10].Value.ToString() };
        }
        /// <summary>
        /// Replaces the stored row whose name and account match. If none matches, FindIndex returns
        /// -1, the indexer throws, and the file is left unchanged.
        /// </summary>
        private void UpdateLinkedin(CCsv.CPremiumUser user)
        {
            try
            {
                var data = new CCsv().ReadCsv<CCsv.CPremiumUser>(FILEPATH);
                int index = data.FindIndex(x => x.Username == user.Username && x.Account == sLinkedinUsername);
                data[index] = user;
                new CCsv().SaveCsv<CCsv.CPremiumUser>(data, FILEPATH);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After DeleteRowsNumber has changed the grid, every remaining row is written over
        /// FILEPATH together with the rows the grid does not show: those without a name, of the
        /// other accounts, or whose details lack the tb_search text (the test of LoadLinkedin).
        /// Any failure is shown in a message box.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            new CFormControl().DeleteRowsNumber(dgv_linkedin);
            try
            {
                List<CCsv.CPremiumUser> users = new CCsv().ReadCsv<CCsv.CPremiumUser>(FILEPATH).Where(x => x.Username == "" || x.Account != sLinkedinUsername || !x.Information.ToLower().Contains(tb_search.Text.ToLower())).ToList();
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    users.Add(GetLinkedin(i));
                }
                new CCsv().SaveCsv<CCsv.CPremiumUser>(users, FILEPATH);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Exports only checked rows to a file the user picks. The default name starts with today's
        /// date in yyyy-MM-dd form. Cancelling the dialog writes nothing.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            CFormControl cForm = new CFormControl();
            cForm.EventClick(btn_Event);
            if (cForm.CheckCount(dgv_linkedin) == 0)
            {
                MessageBox.Show("Please select an profile row first!");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = DateTime.Now.ToString("yyyy-MM-dd") + "- linkedin (LI Rapid Group Builder).csv";
            sfd.Filter = "csv files|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string filePath = System.IO.Path.GetFullPath(sfd.FileName);
                List<CCsv.CPremiumUser> users = new List<CCsv.CPremiumUser>();
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                    {
                        users.Add(GetLinkedin(i));
                    }
                }
                new CCsv().SaveCsv<CCsv.CPremiumUser>(users, filePath);
            }
        }

        /// <summary>
        /// Every resize starts a new thread that passes the current SearchDriver, which is null
        /// before the first search, to BrowserThread.
        /// </summary>
        private void UC_Premium_SizeChanged(object sender, EventArgs e)
        {
            Thread thr = new Thread(() =>
            {
                wb.BrowserThread(SearchDriver);
            });
            thr.Start();
        }

        /// <summary>
        /// Fills tb_message with the first template whose Subject equals the selected text and
        /// whose Social is "message". With no match, the previous text stays.
        /// </summary>
        private void cb_message_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<CCsv.Inbox> messageList = new CCsv().ReadCsv<CCsv.Inbox>(MESSAGEPATH);
            foreach (var item in messageList)
            {
                if (item.Subject == cb_message.Text && item.Social == "message")
                {
                    tb_message.Text = item.Message;
                    break;
                }
            }
        }


        private void dgv_linkedin_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 8)
                {
                    string link = dgv_linkedin.Rows[e.RowIndex].Cells[8].Value.ToString();
                    if (link.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || link.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    {
                        Process.Start(link);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the hand cursor over the same column the click handler reacts to, and the default
        /// cursor elsewhere.
        /// </summary>
        private void dgv_linkedin_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 8)//column index zero based
                {

                    this.dgv_linkedin.Cursor = Cursors.Hand;
                }
                else
                {
                    dgv_linkedin.Cursor = Cursors.Default;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Starts Group_Start on groupThread_Thread and shows the Stop tile in place of the Message
        /// tile.
        /// </summary>
        private void btn_group_start_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            btn_group_start.Visible = false;
            btn_group_stop.Visible = true;
            groupThread = new ThreadStart(Group_Start);
            groupThread_Thread = new Thread(groupThread);
            groupThread_Thread.Start();
        }

        private void btn_group_stop_Click(object sender, EventArgs e)
        {
            Group_Stop();
        }
        /// <summary>
        /// Same order as Search_Stop: restore the tiles, quit GroupDriver, then abort
        /// groupThread_Thread. Called by the Stop tile and at the end of Group_Start.
        /// </summary>
        private void Group_Stop()
        {
            btn_group_start.Visible = true;
            btn_group_stop.Visible = false;
            try
            {
                GroupDriver.Quit();
            }
            catch (Exception)
            {
            }
            try
            {
                groupThread_Thread.Abort();
            }
            catch (Exception)
            {
            }
            new CFormControl().FormText("");
        }
        /// <summary>
        /// Logs in a separate browser and visits every checked row's link (column 8). A link
        /// containing "/services/" uses the service-page buttons; any other link uses the
        /// profile-page buttons. In both cases, a main button reading "Message" is clicked
        /// directly; otherwise the second "More actions" menu is opened to reach messaging. The
        /// subject is the template name from cb_message and the body is tb_message. A failure on
        /// one row moves on to the next.
        /// </summary>
        private void Group_Start()
        {
            try
            {
                CWebBrowser wb = new CWebBrowser();
                GroupDriver = wb.GoogleChrome();
                wb.LinkedinLogin(GroupDriver, sLinkedinUsername, sLinkedinPassword);
                Thread.Sleep(1000);
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    CCsv.CPremiumUser user = GetLinkedin(i);
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                    {
                        GroupDriver.Navigate().GoToUrl(dgv_linkedin.Rows[i].Cells[8].Value.ToString());
                        Thread.Sleep(2000);
                        if (dgv_linkedin.Rows[i].Cells[8].Value.ToString().Contains("/services/"))
                        {
                            try
                            {
                                // Closes any open message boxes before this row's buttons are
                                // looked up.
                                wb.CloseAllMessageBox(GroupDriver);
                                IWebElement status = GroupDriver.FindElement(By.XPath("//button[@class='mt3 mr2 artdeco-button artdeco-button--2 artdeco-button--secondary ember-view']"));
                                if (status.Text.Contains("Message"))
                                {
                                    status.Click();
                                    Thread.Sleep(2000);
                                    try
                                    {
                                        // Clears the subject field, then types the selected
                                        // template's name as the subject.
                                        GroupDriver.FindElement(By.XPath("//input[@name='subject']")).Clear();
                                        GroupDriver.FindElement(By.XPath("//input[@name='subject']")).SendKeys(cb_message.Text);
                                        Thread.Sleep(2000);
                                        IWebElement inputMessage = GroupDriver.FindElement(By.XPath("//div[@aria-label='Write a message…']"));
                                        inputMessage.Clear();
                                        inputMessage.Click();
                                        // Types the body line by line, pressing Enter after each
                                        // line. A line followed by a blank one also gets a
                                        // newline, and the blank is skipped. On the last line,
                                        // messageLines[z + 1] is out of range, so the inner catch types
                                        // it with Enter. For example, "Hi\r\n\r\nThanks" splits
                                        // into ["Hi","","Thanks"]: "Hi" is sent with newline and
                                        // Enter, z jumps to 2, and "Thanks" is sent through the
                                        // catch.
                                        string[] messageLines = tb_message.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                                        for (int z = 0; z < messageLines.Length; z++)
                                        {
                                            try
                                            {
                                                inputMessage.SendKeys(" ");
                                                inputMessage.SendKeys(Keys.Backspace);
                                                Thread.Sleep(500);
                                                try
                                                {
                                                    if (messageLines[z + 1] == "")
                                                    {
                                                        inputMessage.SendKeys(messageLines[z] + Environment.NewLine + Keys.Enter);
                                                        z = z + 1;
                                                    }
                                                    else
                                                    {
                                                        inputMessage.SendKeys(messageLines[z] + Keys.Enter);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    inputMessage.SendKeys(messageLines[z] + Keys.Enter);
                                                }

                                                Thread.Sleep(500);
                                            }
                                            catch (Exception)
                                            {
                                            }


                                        }
                                        Thread.Sleep(2000);

                                        // Waits 2 s after typing, sends, then pauses 5 s before
                                        // the next row.
                                        GroupDriver.FindElement(By.XPath("//button[@class='msg-form__send-button artdeco-button artdeco-button--1']")).Click();
                                        Thread.Sleep(5000);
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                                else
                                {
                                    // Builds the menu item label from the first word of the
                                    // heading. For example, "Ana Lopez" gives "Message Ana". The
                                    // second "More actions" match is opened.
                                    string fullname = GroupDriver.FindElement(By.XPath("//h1[@class='text-heading-xlarge inline t-24 v-align-middle break-words']")).Text;
                                    GroupDriver.FindElements(By.XPath("//button[@aria-label='More actions']"))[1].Click();
                                    Thread.Sleep(2000);
                                    GroupDriver.FindElement(By.XPath("//button[@aria-label='Message " + fullname.Split(' ')[0] + "']")).Click();
                                    Thread.Sleep(2000);
                                    IWebElement inputMessage = GroupDriver.FindElement(By.XPath("//div[@aria-label='Write a message…']"));
                                    inputMessage.Clear();
                                    inputMessage.Click();
                                    string[] messageLines = tb_message.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                                    for (int z = 0; z < messageLines.Length; z++)
                                    {
                                        try
                                        {
                                            inputMessage.SendKeys(" ");
                                            inputMessage.SendKeys(Keys.Backspace);
                                            Thread.Sleep(500);
                                            try
                                            {
                                                if (messageLines[z + 1] == "")
                                                {
                                                    inputMessage.SendKeys(messageLines[z] + Environment.NewLine + Keys.Enter);
                                                    z = z + 1;
                                                }
                                                else
                                                {
                                                    inputMessage.SendKeys(messageLines[z] + Keys.Enter);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                inputMessage.SendKeys(messageLines[z] + Keys.Enter);
                                            }

                                            Thread.Sleep(500);
                                        }
                                        catch (Exception)
                                        {
                                        }


                                    }
                                    Thread.Sleep(2000);

                                    GroupDriver.FindElement(By.XPath("//button[@class='msg-form__send-button artdeco-button artdeco-button--1']")).Click();
                                    Thread.Sleep(5000);
                                }

                                continue;
                            }
                            catch
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Profile pages use a different button class, and the subject box is
                            // found by its placeholder.
                            try
                            {
                                wb.CloseAllMessageBox(GroupDriver);
                                IWebElement status = GroupDriver.FindElement(By.XPath("//button[@class='artdeco-button artdeco-button--2 artdeco-button--secondary ember-view pvs-profile-actions__action']"));
                                if (status.Text.Contains("Message"))
                                {
                                    status.Click();
                                    Thread.Sleep(2000);
                                    try
                                    {
                                        // Here the subject is typed into the box without clearing
                                        // it first.
                                        GroupDriver.FindElement(By.XPath("//input[@placeholder='Subject (optional)']")).SendKeys(cb_message.Text);
                                        Thread.Sleep(2000);
                                        IWebElement inputMessage = GroupDriver.FindElement(By.XPath("//div[@aria-label='Write a message…']"));
                                        inputMessage.Clear();
                                        inputMessage.Click();
                                        string[] messageLines = tb_message.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                                        for (int z = 0; z < messageLines.Length; z++)
                                        {
                                            try
                                            {
                                                inputMessage.SendKeys(" ");
                                                inputMessage.SendKeys(Keys.Backspace);
                                                Thread.Sleep(500);
                                                try
                                                {
                                                    if (messageLines[z + 1] == "")
                                                    {
                                                        inputMessage.SendKeys(messageLines[z] + Environment.NewLine + Keys.Enter);
                                                        z = z + 1;
                                                    }
                                                    else
                                                    {
                                                        inputMessage.SendKeys(messageLines[z] + Keys.Enter);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    inputMessage.SendKeys(messageLines[z] + Keys.Enter);
                                                }

                                                Thread.Sleep(500);
                                            }
                                            catch (Exception)
                                            {
                                            }


                                        }
                                        Thread.Sleep(2000);

                                        GroupDriver.FindElement(By.XPath("//button[@class='msg-form__send-button artdeco-button artdeco-button--1']")).Click();
                                        Thread.Sleep(5000);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    continue;
                                }
                                else
                                {
                                    try
                                    {
                                        string fullname = GroupDriver.FindElement(By.XPath("//h1[@class='text-heading-xlarge inline t-24 v-align-middle break-words']")).Text;
                                        GroupDriver.FindElements(By.XPath("//button[@aria-label='More actions']"))[1].Click();
                                        Thread.Sleep(2000);
                                        // Opens the second menu entry matching this class to reach
                                        // the compose box.
                                        GroupDriver.FindElements(By.XPath("//div[@class='entry-point display-flex align-items-center']"))[1].Click();
                                        Thread.Sleep(2000);
                                        IWebElement inputMessage = GroupDriver.FindElement(By.XPath("//div[@aria-label='Write a message…']"));
                                        inputMessage.Clear();
                                        inputMessage.Click();
                                        string[] messageLines = tb_message.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                                        for (int z = 0; z < messageLines.Length; z++)
                                        {
                                            try
                                            {
                                                inputMessage.SendKeys(" ");
                                                inputMessage.SendKeys(Keys.Backspace);
                                                Thread.Sleep(500);
                                                try
                                                {
                                                    if (messageLines[z + 1] == "")
                                                    {
                                                        inputMessage.SendKeys(messageLines[z] + Environment.NewLine + Keys.Enter);
                                                        z = z + 1;
                                                    }
                                                    else
                                                    {
                                                        inputMessage.SendKeys(messageLines[z] + Keys.Enter);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    inputMessage.SendKeys(messageLines[z] + Keys.Enter);
                                                }

                                                Thread.Sleep(500);
                                            }
                                            catch (Exception)
                                            {
                                            }


                                        }
                                        Thread.Sleep(2000);

                                        GroupDriver.FindElement(By.XPath("//button[@class='msg-form__send-button artdeco-button artdeco-button--1']")).Click();
                                        Thread.Sleep(5000);
                                    }
                                    catch (Exception)
                                    {
                                    }
                          
                                    continue;
                                }


                            }
                            catch
                            {
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Runs after the loop, or after any failure outside the per-row handling, so the tiles
            // are reset and the browser is quit.
            Group_Stop();
        }
   
        /// <summary>
        /// The dialog values are 1-based and converted to zero-based row indices; for example, 5 to
        /// 10 selects rows 4 to 9. The range is rejected only when the start is past the last row
        /// or the end is before the start. An end past the last row is accepted, and each missing
        /// row throws and is skipped on its own. All rows are unchecked first.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            FrmSelect frmSelect = new FrmSelect();
            frmSelect.ShowDialog();
            // A box left empty or not a number (as when the dialog is closed) is told as a wrong number.
            if (!int.TryParse(frmSelect.getStartPoint(), out startpoint) || !int.TryParse(frmSelect.getEndPoint(), out stoppoint))
            {
                MessageBox.Show("The number you’ve entered is incorrect.");
                return;
            }
            startpoint = startpoint - 1;
            stoppoint = stoppoint - 1;
            if (dgv_linkedin.Rows.Count - 1 < startpoint || stoppoint < startpoint)
            {
                MessageBox.Show("The number you’ve entered is incorrect.");
                return;
            }
            try
            {
                dgv_linkedin.ClearSelection();
                // Scrolls so the first selected row is at the top.
                dgv_linkedin.FirstDisplayedScrollingRowIndex = startpoint;
                cb_linkedin.Checked = false;
                new CFormControl().CheckAll(dgv_linkedin, cb_linkedin);
                for (int i = startpoint; i <= stoppoint; i++)
                {
                    try
                    {
                        dgv_linkedin.Rows[i].Cells[0].Value = true;
                        dgv_linkedin.Rows[i].Cells[4].Selected = true;
                    }
                    catch (Exception)
                    {
                    }

                }
            }
            catch (Exception)
            {
            }



        }

        /// <summary>
        /// Saves the toggle as "true" or "false", the exact strings the Load handler compares with.
        /// </summary>
        private void cb_image_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_image.Checked == true)
            {
                registry.SetRegistry("linkedin_image", "true");
            }
            else
            {
                registry.SetRegistry("linkedin_image", "false");
            }
        }

        /// <summary>
        /// Replaces the grid with every named row from the chosen CSV, without the account filter
        /// LoadLinkedin applies. FILEPATH is not changed until a later delete rewrites it from the
        /// grid.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Open csv File";
            ofd.Filter = "csv files|*.csv";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                dgv_linkedin.Rows.Clear();
                string fileName = System.IO.Path.GetFullPath(ofd.FileName);
                List<CCsv.CPremiumUser> List_Linkedin = new CCsv().ReadCsv<CCsv.CPremiumUser>(fileName).Where(x => x.Username != "").ToList();
                foreach (CCsv.CPremiumUser cLinkedin in List_Linkedin)
                {
                    AddLinkedin(cLinkedin);
                }
            }
        }
        /// <summary>
        /// Each edit saves the field immediately, and UC_Premium_Load restores it. The same
        /// applies to the keyword, location, category and industry boxes below.
        /// </summary>
        private void tb_limit_TextChanged(object sender, EventArgs e)
        {
            registry.SetRegistry("premium_limit", tb_limit.Text);
        }

        private void tb_keyword_TextChanged(object sender, EventArgs e)
        {
            registry.SetRegistry("premium_keyword", tb_keyword.Text);
        }

        private void tb_location_TextChanged(object sender, EventArgs e)
        {
            registry.SetRegistry("premium_location", tb_location.Text);

        }

        private void tb_categories_TextChanged(object sender, EventArgs e)
        {
            registry.SetRegistry("premium_categories", tb_categories.Text);
        }

        private void tb_industry_TextChanged(object sender, EventArgs e)
        {
            registry.SetRegistry("premium_industry", tb_industry.Text);
        }



        /// <summary>
        /// Pressing Enter in the search box reloads the grid on a background thread, filtered by
        /// the box's text.
        /// </summary>
        private void tb_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                Thread thr = new Thread(() =>
                {
                    LoadLinkedin();
                });
                thr.Start();
            }
        }

        /// <summary>
        /// Uses its own inviteThread fields, so a message run going on keeps its own.
        /// </summary>
        private void btn_invite_start_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            btn_invite_start.Visible = false;
            btn_invite_stop.Visible = true;
            inviteThread = new ThreadStart(Invite_Start);
            inviteThread_Thread = new Thread(inviteThread);
            inviteThread_Thread.Start();
        }
        /// <summary>
        /// Logs in and visits every checked row's link. It acts only when the main button's text
        /// contains "Connect": click it, add a note with tb_invite, then send. There is no per-row
        /// catch, so the first row without the expected button or dialog ends the run and goes to
        /// Invite_Stop.
        /// </summary>
        private void Invite_Start()
        {
            try
            {
                CWebBrowser wb = new CWebBrowser();
                InviteDriver = wb.GoogleChrome();
                wb.LinkedinLogin(InviteDriver, sLinkedinUsername, sLinkedinPassword);
                Thread.Sleep(1000);
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                    {
                        InviteDriver.Navigate().GoToUrl(dgv_linkedin.Rows[i].Cells[8].Value.ToString());
                        Thread.Sleep(2000);
                        IWebElement status = InviteDriver.FindElement(By.XPath("//button[@class='artdeco-button artdeco-button--2 artdeco-button--primary ember-view pvs-profile-actions__action']"));
                        if (status.Text.Contains("Connect")) 
                        {
                            status.Click();
                            Thread.Sleep(2000);
                            InviteDriver.FindElement(By.XPath("//button[@aria-label='Add a note']")).Click();
                            Thread.Sleep(2000);
                            // The note is tb_invite typed as one string, with no line handling.
                            InviteDriver.FindElement(By.Id("custom-message")).SendKeys(tb_invite.Text);
                            Thread.Sleep(2000);
                            InviteDriver.FindElement(By.XPath("//button[@aria-label='Send now']")).Click();
                            Thread.Sleep(2000);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            Invite_Stop();
        }

        private void btn_invite_stop_Click(object sender, EventArgs e)
        {
            Invite_Stop();
        }
        /// <summary>
        /// Resets the invite tiles, then quits InviteDriver and aborts inviteThread_Thread.
        /// </summary>
        private void Invite_Stop()
        {
            btn_invite_start.Visible = true;
            btn_invite_stop.Visible = false;
            try
            {
                InviteDriver.Quit();
            }
            catch (Exception)
            {
            }
            try
            {
                inviteThread_Thread.Abort();
            }
            catch (Exception)
            {
            }
            new CFormControl().FormText("");
        }


        /// <summary>
        /// Fills tb_invite with the first template whose Subject equals the selected text and whose
        /// Social is "invite". With no match, the previous text stays.
        /// </summary>
        private void cb_invite_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<CCsv.Inbox> messageList = new CCsv().ReadCsv<CCsv.Inbox>(MESSAGEPATH);
            foreach (var item in messageList)
            {
                if (item.Subject == cb_invite.Text && item.Social == "invite")
                {
                    tb_invite.Text = item.Message;
                    break;
                }
            }
        }

        /// <summary>
        /// Also calls Search_Stop, so a running search's browser is quit and its thread aborted
        /// when the panel is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            Search_Stop();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers, including Load and
        /// SizeChanged. Columns are added in the order whose indices the rest of the code reads.
        /// Defaults: limit 1000, services search, all three degree boxes checked, and image loading
        /// and sending checked. cb_send, cb_email, the page-view label and the sent-count label are
        /// hidden, and both template boxes are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Premium));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.pictureBox5 = new PictureBox();
            this.groupBox4 = new GroupBox();
            this.c_linkedin = new ComboBox();
            this.btn_Stop = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Save = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Delete = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Start = new Bunifu.Framework.UI.BunifuImageButton();
            this.bunifuCustomLabel2 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.cb_linkedin = new CheckBox();
            this.dgv_linkedin = new DataGridView();
            this.dataGridViewCheckBoxColumn5 = new DataGridViewCheckBoxColumn();
            this.No = new DataGridViewTextBoxColumn();
            this.Image = new DataGridViewImageColumn();
            this.ImagePath = new DataGridViewTextBoxColumn();
            this.UserName = new DataGridViewTextBoxColumn();
            this.Information = new DataGridViewTextBoxColumn();
            this.Email = new DataGridViewTextBoxColumn();
            this.Phone = new DataGridViewTextBoxColumn();
            this.Url = new DataGridViewTextBoxColumn();
            this.Influencers = new DataGridViewTextBoxColumn();
            this.Account = new DataGridViewTextBoxColumn();
            this.btn_Event = new Button();
            this.tb_limit = new TextBox();
            this.tb_keyword = new TextBox();
            this.bunifuCustomLabel5 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.tb_message = new TextBox();
            this.groupBox2 = new GroupBox();
            this.cb_message = new ComboBox();
            this.btn_group_stop = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_group_start = new Bunifu.Framework.UI.BunifuTileButton();
            this.bunifuCustomLabel3 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.tb_location = new TextBox();
            this.btn_Select = new Bunifu.Framework.UI.BunifuImageButton();
            this.bunifuCustomLabel7 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.l_view = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.cb_image = new CheckBox();
            this.btn_Open = new Bunifu.Framework.UI.BunifuImageButton();
            this.cb_send = new CheckBox();
            this.bunifuCustomLabel1 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.tb_categories = new TextBox();
            this.lb_message = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.bunifuCustomLabel6 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.cb_1st = new CheckBox();
            this.cb_2nd = new CheckBox();
            this.cb_3rd = new CheckBox();
            this.cb_email = new CheckBox();
            this.rb_people = new RadioButton();
            this.rb_services = new RadioButton();
            this.pictureBox3 = new PictureBox();
            this.tb_search = new Bunifu.Framework.UI.BunifuMaterialTextbox();
            this.cb_premium = new CheckBox();
            this.bunifuCustomLabel4 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.tb_industry = new TextBox();
            this.btn_invite_stop = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_invite_start = new Bunifu.Framework.UI.BunifuTileButton();
            this.cb_inmail = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.cb_invite = new ComboBox();
            this.tb_invite = new TextBox();
            ((ISupportInitialize)this.pictureBox5).BeginInit();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)this.btn_Stop).BeginInit();
            ((ISupportInitialize)this.btn_Save).BeginInit();
            ((ISupportInitialize)this.btn_Delete).BeginInit();
            ((ISupportInitialize)this.btn_Start).BeginInit();
            ((ISupportInitialize)this.dgv_linkedin).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.btn_Select).BeginInit();
            ((ISupportInitialize)this.btn_Open).BeginInit();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = (System.Drawing.Image)resources.GetObject("pictureBox5.Image");
            this.pictureBox5.Location = new Point(102, 15);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(35, 35);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 363;
            this.pictureBox5.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.c_linkedin);
            this.groupBox4.Location = new Point(19, 31);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(207, 72);
            this.groupBox4.TabIndex = 362;
            this.groupBox4.TabStop = false;
            // 
            // c_linkedin
            // 
            this.c_linkedin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.c_linkedin.FormattingEnabled = true;
            this.c_linkedin.Location = new Point(9, 28);
            this.c_linkedin.Name = "c_linkedin";
            this.c_linkedin.Size = new Size(187, 24);
            this.c_linkedin.TabIndex = 63;
            this.c_linkedin.SelectedIndexChanged += new EventHandler(this.c_linkedin_SelectedIndexChanged);
            // 
            // btn_Stop
            // 
            this.btn_Stop.BackColor = Color.Transparent;
            this.btn_Stop.Image = (System.Drawing.Image)resources.GetObject("btn_Stop.Image");
            this.btn_Stop.ImageActive = null;
            this.btn_Stop.Location = new Point(24, 333);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new Size(30, 30);
            this.btn_Stop.SizeMode = PictureBoxSizeMode.Zoom;
            this.btn_Stop.TabIndex = 369;
            this.btn_Stop.TabStop = false;
            this.btn_Stop.Visible = false;
            this.btn_Stop.Zoom = 10;
            this.btn_Stop.Click += new EventHandler(this.btn_Stop_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = Color.Transparent;
            this.btn_Save.Image = (System.Drawing.Image)resources.GetObject("btn_Save.Image");
            this.btn_Save.ImageActive = null;
            this.btn_Save.Location = new Point(66, 333);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new Size(30, 30);
            this.btn_Save.SizeMode = PictureBoxSizeMode.Zoom;
            this.btn_Save.TabIndex = 368;
            this.btn_Save.TabStop = false;
            this.btn_Save.Zoom = 10;
            this.btn_Save.Click += new EventHandler(this.btn_Save_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = Color.Transparent;
            this.btn_Delete.Image = (System.Drawing.Image)resources.GetObject("btn_Delete.Image");
            this.btn_Delete.ImageActive = null;
            this.btn_Delete.Location = new Point(150, 333);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new Size(30, 30);
            this.btn_Delete.SizeMode = PictureBoxSizeMode.Zoom;
            this.btn_Delete.TabIndex = 367;
            this.btn_Delete.TabStop = false;
            this.btn_Delete.Zoom = 10;
            this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.BackColor = Color.Transparent;
            this.btn_Start.Image = (System.Drawing.Image)resources.GetObject("btn_Start.Image");
            this.btn_Start.ImageActive = null;
            this.btn_Start.Location = new Point(24, 333);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new Size(30, 30);
            this.btn_Start.SizeMode = PictureBoxSizeMode.Zoom;
            this.btn_Start.TabIndex = 364;
            this.btn_Start.TabStop = false;
            this.btn_Start.Zoom = 10;
            this.btn_Start.Click += new EventHandler(this.btn_Start_Click);
            // 
            // bunifuCustomLabel2
            // 
            this.bunifuCustomLabel2.AutoSize = true;
            this.bunifuCustomLabel2.Font = new System.Drawing.Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.bunifuCustomLabel2.ForeColor = Color.FromArgb(2, 140, 127);
            this.bunifuCustomLabel2.Location = new Point(15, 168);
            this.bunifuCustomLabel2.Name = "bunifuCustomLabel2";
            this.bunifuCustomLabel2.Size = new Size(38, 17);
            this.bunifuCustomLabel2.TabIndex = 373;
            this.bunifuCustomLabel2.Text = "Limit";
            // 
            // cb_linkedin
            // 
            this.cb_linkedin.AutoSize = true;
            this.cb_linkedin.Location = new Point(246, 41);
            this.cb_linkedin.Name = "cb_linkedin";
            this.cb_linkedin.Size = new Size(15, 14);
            this.cb_linkedin.TabIndex = 375;
            this.cb_linkedin.UseVisualStyleBackColor = true;
            this.cb_linkedin.CheckedChanged += new EventHandler(this.cb_linkedin_CheckedChanged);
            // 
            // dgv_linkedin
            // 
            this.dgv_linkedin.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgv_linkedin.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_linkedin.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_linkedin.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgv_linkedin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_linkedin.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_linkedin.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn5,
            this.No,
            this.Image,
            this.ImagePath,
            this.UserName,
            this.Information,
            this.Email,
            this.Phone,
            this.Url,
            this.Influencers,
            this.Account});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(52, 61, 74);
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgv_linkedin.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_linkedin.Location = new Point(242, 36);
            this.dgv_linkedin.Name = "dgv_linkedin";
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgv_linkedin.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_linkedin.RowHeadersVisible = false;
            this.dgv_linkedin.RowHeadersWidth = 20;
            this.dgv_linkedin.ScrollBars = ScrollBars.Vertical;
            this.dgv_linkedin.Size = new Size(805, 584);
            this.dgv_linkedin.TabIndex = 376;
            this.dgv_linkedin.CellContentClick += new DataGridViewCellEventHandler(this.dgv_linkedin_CellContentClick);
            this.dgv_linkedin.CellMouseEnter += new DataGridViewCellEventHandler(this.dgv_linkedin_CellMouseEnter);
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.HeaderText = "";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.Resizable = DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn5.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn5.Width = 20;
            // 
            // No
            // 
            this.No.HeaderText = "No";
            this.No.Name = "No";
            this.No.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 30;
            // 
            // Image
            // 
            this.Image.HeaderText = "Image";
            this.Image.Image = (System.Drawing.Image)resources.GetObject("Image.Image");
            this.Image.Name = "Image";
            this.Image.Width = 50;
            // 
            // ImagePath
            // 
            this.ImagePath.HeaderText = "ImagePath";
            this.ImagePath.Name = "ImagePath";
            this.ImagePath.Visible = false;
            // 
            // UserName
            // 
            this.UserName.HeaderText = "Name";
            this.UserName.Name = "UserName";
            this.UserName.Width = 120;
            // 
            // Information
            // 
            this.Information.HeaderText = "Information";
            this.Information.Name = "Information";
            this.Information.Width = 360;
            // 
            // Email
            // 
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            // 
            // Phone
            // 
            this.Phone.HeaderText = "Phone";
            this.Phone.Name = "Phone";
            // 
            // Url
            // 
            this.Url.HeaderText = "Linkedin";
            this.Url.Name = "Url";
            this.Url.Width = 400;
            // 
            // Influencers
            // 
            this.Influencers.HeaderText = "Influencers";
            this.Influencers.Name = "Influencers";
            this.Influencers.Visible = false;
            // 
            // Account
            // 
            this.Account.HeaderText = "Account";
            this.Account.Name = "Account";
            this.Account.Visible = false;
            // 
            // btn_Event
            // 
            this.btn_Event.Location = new Point(0, 621);
            this.btn_Event.Margin = new Padding(0);
            this.btn_Event.Name = "btn_Event";
            this.btn_Event.Size = new Size(10, 12);
            this.btn_Event.TabIndex = 378;
            this.btn_Event.UseVisualStyleBackColor = true;
            this.btn_Event.Visible = false;
            // 
            // tb_limit
            // 
            this.tb_limit.Location = new Point(102, 167);
            this.tb_limit.Name = "tb_limit";
            this.tb_limit.Size = new Size(54, 20);
            this.tb_limit.TabIndex = 404;
            this.tb_limit.Text = "1000";
            this.tb_limit.TextChanged += new EventHandler(this.tb_limit_TextChanged);
            // 
            // tb_keyword
            // 
            this.tb_keyword.Location = new Point(102, 111);
            this.tb_keyword.Name = "tb_keyword";
            this.tb_keyword.Size = new Size(124, 20);
            this.tb_keyword.TabIndex = 402;
            this.tb_keyword.TextChanged += new EventHandler(this.tb_keyword_TextChanged);
            // 
            // bunifuCustomLabel5
            // 
            this.bunifuCustomLabel5.AutoSize = true;
            this.bunifuCustomLabel5.Font = new System.Drawing.Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.bunifuCustomLabel5.ForeColor = Color.FromArgb(2, 140, 127);
            this.bunifuCustomLabel5.Location = new Point(15, 112);
            this.bunifuCustomLabel5.Name = "bunifuCustomLabel5";
            this.bunifuCustomLabel5.Size = new Size(64, 17);
            this.bunifuCustomLabel5.TabIndex = 401;
            this.bunifuCustomLabel5.Text = "Keyword";
            // 
            // tb_message
            // 
            this.tb_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tb_message.Location = new Point(3, 436);
            this.tb_message.Multiline = true;
            this.tb_message.Name = "tb_message";
            this.tb_message.ReadOnly = true;
            this.tb_message.Size = new Size(109, 98);
            this.tb_message.TabIndex = 405;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cb_message);
            this.groupBox2.Location = new Point(3, 374);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(109, 56);
            this.groupBox2.TabIndex = 406;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Message";
            // 
            // cb_message
            // 
            this.cb_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cb_message.FormattingEnabled = true;
            this.cb_message.Location = new Point(9, 20);
            this.cb_message.Name = "cb_message";
            this.cb_message.Size = new Size(94, 24);
            this.cb_message.TabIndex = 63;
            this.cb_message.SelectedIndexChanged += new EventHandler(this.cb_message_SelectedIndexChanged);
            // 
            // btn_group_stop
            // 
            this.btn_group_stop.BackColor = Color.SeaGreen;
            this.btn_group_stop.color = Color.SeaGreen;
            this.btn_group_stop.colorActive = Color.MediumSeaGreen;
            this.btn_group_stop.Cursor = Cursors.Hand;
            this.btn_group_stop.Font = new System.Drawing.Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btn_group_stop.ForeColor = Color.White;
            this.btn_group_stop.Image = (System.Drawing.Image)resources.GetObject("btn_group_stop.Image");
            this.btn_group_stop.ImagePosition = 8;
            this.btn_group_stop.ImageZoom = 50;
            this.btn_group_stop.LabelPosition = 33;
            this.btn_group_stop.LabelText = "Stop";
            this.btn_group_stop.Location = new Point(38, 540);
            this.btn_group_stop.Margin = new Padding(4);
            this.btn_group_stop.Name = "btn_group_stop";
            this.btn_group_stop.Size = new Size(80, 80);
            this.btn_group_stop.TabIndex = 428;
            this.btn_group_stop.Visible = false;
            this.btn_group_stop.Click += new EventHandler(this.btn_group_stop_Click);
            // 
            // btn_group_start
            // 
            this.btn_group_start.BackColor = Color.SeaGreen;
            this.btn_group_start.color = Color.SeaGreen;
            this.btn_group_start.colorActive = Color.MediumSeaGreen;
            this.btn_group_start.Cursor = Cursors.Hand;
            this.btn_group_start.Font = new System.Drawing.Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btn_group_start.ForeColor = Color.White;
            this.btn_group_start.Image = (System.Drawing.Image)resources.GetObject("btn_group_start.Image");
            this.btn_group_start.ImagePosition = 8;
            this.btn_group_start.ImageZoom = 50;
            this.btn_group_start.LabelPosition = 33;
            this.btn_group_start.LabelText = "Message";
            this.btn_group_start.Location = new Point(38, 540);
            this.btn_group_start.Margin = new Padding(2);
            this.btn_group_start.Name = "btn_group_start";
            this.btn_group_start.Size = new Size(80, 80);
            this.btn_group_start.TabIndex = 427;
            this.btn_group_start.Click += new EventHandler(this.btn_group_start_Click);
            // 
            // bunifuCustomLabel3
            // 
            this.bunifuCustomLabel3.AutoSize = true;
            this.bunifuCustomLabel3.Font = new System.Drawing.Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.bunifuCustomLabel3.ForeColor = Color.FromArgb(2, 140, 127);
            this.bunifuCustomLabel3.Location = new Point(15, 140);
            this.bunifuCustomLabel3.Name = "bunifuCustomLabel3";
            this.bunifuCustomLabel3.Size = new Size(65, 17);
            this.bunifuCustomLabel3.TabIndex = 429;
            this.bunifuCustomLabel3.Text = "Location";
            // 
            // tb_location
            // 
            this.tb_location.Location = new Point(102, 139);
            this.tb_location.Name = "tb_location";
            this.tb_location.Size = new Size(124, 20);
            this.tb_location.TabIndex = 403;
            this.tb_location.TextChanged += new EventHandler(this.tb_location_TextChanged);
            // 
            // btn_Select
            // 
            this.btn_Select.BackColor = Color.Transparent;
            this.btn_Select.Image = (System.Drawing.Image)resources.GetObject("btn_Select.Image");
            this.btn_Select.ImageActive = null;
            this.btn_Select.Location = new Point(192, 333);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new Size(30, 30);
            this.btn_Select.SizeMode = PictureBoxSizeMode.Zoom;
            this.btn_Select.TabIndex = 476;
            this.btn_Select.TabStop = false;
            this.btn_Select.Zoom = 10;
            this.btn_Select.Click += new EventHandler(this.btn_Select_Click);
            // 
            // bunifuCustomLabel7
            // 
            this.bunifuCustomLabel7.AutoSize = true;
            this.bunifuCustomLabel7.Font = new System.Drawing.Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.bunifuCustomLabel7.ForeColor = Color.FromArgb(2, 140, 127);
            this.bunifuCustomLabel7.Location = new Point(296, 495);
            this.bunifuCustomLabel7.Name = "bunifuCustomLabel7";
            this.bunifuCustomLabel7.Size = new Size(113, 17);
            this.bunifuCustomLabel7.TabIndex = 480;
            this.bunifuCustomLabel7.Text = "Page View Total";
            this.bunifuCustomLabel7.Visible = false;
            // 
            // l_view
            // 
            this.l_view.AutoSize = true;
            this.l_view.Font = new System.Drawing.Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.l_view.ForeColor = Color.FromArgb(2, 140, 127);
            this.l_view.Location = new Point(423, 495);
            this.l_view.Name = "l_view";
            this.l_view.Size = new Size(15, 17);
            this.l_view.TabIndex = 481;
            this.l_view.Text = "0";
            this.l_view.Visible = false;
            // 
            // cb_image
            // 
            this.cb_image.AutoSize = true;
            this.cb_image.Checked = true;
            this.cb_image.CheckState = CheckState.Checked;
            this.cb_image.Location = new Point(10, 280);
            this.cb_image.Name = "cb_image";
            this.cb_image.Size = new Size(157, 17);
            this.cb_image.TabIndex = 405;
            this.cb_image.Text = "Load Linkedin Profile Image";
            this.cb_image.UseVisualStyleBackColor = true;
            this.cb_image.CheckedChanged += new EventHandler(this.cb_image_CheckedChanged);
            // 
            // btn_Open
            // 
            this.btn_Open.BackColor = Color.Transparent;
            this.btn_Open.Image = (System.Drawing.Image)resources.GetObject("btn_Open.Image");
            this.btn_Open.ImageActive = null;
            this.btn_Open.Location = new Point(108, 333);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new Size(30, 30);
            this.btn_Open.SizeMode = PictureBoxSizeMode.Zoom;
            this.btn_Open.TabIndex = 483;
            this.btn_Open.TabStop = false;
            this.btn_Open.Zoom = 10;
            this.btn_Open.Click += new EventHandler(this.btn_Open_Click);
            // 
            // cb_send
            // 
            this.cb_send.AutoSize = true;
            this.cb_send.Checked = true;
            this.cb_send.CheckState = CheckState.Checked;
            this.cb_send.Location = new Point(529, 569);
            this.cb_send.Name = "cb_send";
            this.cb_send.Size = new Size(97, 17);
            this.cb_send.TabIndex = 484;
            this.cb_send.Text = "Send Message";
            this.cb_send.UseVisualStyleBackColor = true;
            this.cb_send.Visible = false;
            // 
            // bunifuCustomLabel1
            // 
            this.bunifuCustomLabel1.AutoSize = true;
            this.bunifuCustomLabel1.Font = new System.Drawing.Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.bunifuCustomLabel1.ForeColor = Color.FromArgb(2, 140, 127);
            this.bunifuCustomLabel1.Location = new Point(15, 196);
            this.bunifuCustomLabel1.Name = "bunifuCustomLabel1";
            this.bunifuCustomLabel1.Size = new Size(79, 17);
            this.bunifuCustomLabel1.TabIndex = 485;
            this.bunifuCustomLabel1.Text = "Categories";
            // 
            // tb_categories
            // 
            this.tb_categories.Location = new Point(101, 193);
            this.tb_categories.Name = "tb_categories";
            this.tb_categories.Size = new Size(124, 20);
            this.tb_categories.TabIndex = 486;
            this.tb_categories.TextChanged += new EventHandler(this.tb_categories_TextChanged);
            // 
            // lb_message
            // 
            this.lb_message.AutoSize = true;
            this.lb_message.Font = new System.Drawing.Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lb_message.ForeColor = Color.FromArgb(2, 140, 127);
            this.lb_message.Location = new Point(423, 518);
            this.lb_message.Name = "lb_message";
            this.lb_message.Size = new Size(15, 17);
            this.lb_message.TabIndex = 488;
            this.lb_message.Text = "0";
            this.lb_message.Visible = false;
            // 
            // bunifuCustomLabel6
            // 
            this.bunifuCustomLabel6.AutoSize = true;
            this.bunifuCustomLabel6.Font = new System.Drawing.Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.bunifuCustomLabel6.ForeColor = Color.FromArgb(2, 140, 127);
            this.bunifuCustomLabel6.Location = new Point(296, 518);
            this.bunifuCustomLabel6.Name = "bunifuCustomLabel6";
            this.bunifuCustomLabel6.Size = new Size(96, 17);
            this.bunifuCustomLabel6.TabIndex = 487;
            this.bunifuCustomLabel6.Text = "Sent message";
            this.bunifuCustomLabel6.Visible = false;
            // 
            // cb_1st
            // 
            this.cb_1st.AutoSize = true;
            this.cb_1st.Checked = true;
            this.cb_1st.CheckState = CheckState.Checked;
            this.cb_1st.Location = new Point(18, 252);
            this.cb_1st.Name = "cb_1st";
            this.cb_1st.Size = new Size(40, 17);
            this.cb_1st.TabIndex = 489;
            this.cb_1st.Text = "1st";
            this.cb_1st.UseVisualStyleBackColor = true;
            // 
            // cb_2nd
            // 
            this.cb_2nd.AutoSize = true;
            this.cb_2nd.Checked = true;
            this.cb_2nd.CheckState = CheckState.Checked;
            this.cb_2nd.Location = new Point(68, 252);
            this.cb_2nd.Name = "cb_2nd";
            this.cb_2nd.Size = new Size(44, 17);
            this.cb_2nd.TabIndex = 490;
            this.cb_2nd.Text = "2nd";
            this.cb_2nd.UseVisualStyleBackColor = true;
            // 
            // cb_3rd
            // 
            this.cb_3rd.AutoSize = true;
            this.cb_3rd.Checked = true;
            this.cb_3rd.CheckState = CheckState.Checked;
            this.cb_3rd.Location = new Point(118, 252);
            this.cb_3rd.Name = "cb_3rd";
            this.cb_3rd.Size = new Size(41, 17);
            this.cb_3rd.TabIndex = 491;
            this.cb_3rd.Text = "3rd";
            this.cb_3rd.UseVisualStyleBackColor = true;
            // 
            // cb_email
            // 
            this.cb_email.AutoSize = true;
            this.cb_email.Checked = true;
            this.cb_email.CheckState = CheckState.Checked;
            this.cb_email.Location = new Point(650, 569);
            this.cb_email.Name = "cb_email";
            this.cb_email.Size = new Size(73, 17);
            this.cb_email.TabIndex = 492;
            this.cb_email.Text = "Email only";
            this.cb_email.UseVisualStyleBackColor = true;
            this.cb_email.Visible = false;
            // 
            // rb_people
            // 
            this.rb_people.AutoSize = true;
            this.rb_people.Location = new Point(130, 308);
            this.rb_people.Name = "rb_people";
            this.rb_people.Size = new Size(95, 17);
            this.rb_people.TabIndex = 496;
            this.rb_people.Text = "People Search";
            this.rb_people.UseVisualStyleBackColor = true;
            // 
            // rb_services
            // 
            this.rb_services.AutoSize = true;
            this.rb_services.Checked = true;
            this.rb_services.Location = new Point(15, 308);
            this.rb_services.Name = "rb_services";
            this.rb_services.Size = new Size(103, 17);
            this.rb_services.TabIndex = 495;
            this.rb_services.TabStop = true;
            this.rb_services.Text = "Services Search";
            this.rb_services.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = (System.Drawing.Image)resources.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(240, 5);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(25, 25);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 498;
            this.pictureBox3.TabStop = false;
            // 
            // tb_search
            // 
            this.tb_search.BackColor = Color.White;
            this.tb_search.Cursor = Cursors.IBeam;
            this.tb_search.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.tb_search.ForeColor = Color.FromArgb(64, 64, 64);
            this.tb_search.HintForeColor = Color.Empty;
            this.tb_search.HintText = "";
            this.tb_search.isPassword = false;
            this.tb_search.LineFocusedColor = Color.FromArgb(2, 140, 127);
            this.tb_search.LineIdleColor = Color.FromArgb(0, 114, 188);
            this.tb_search.LineMouseHoverColor = Color.FromArgb(2, 140, 127);
            this.tb_search.LineThickness = 3;
            this.tb_search.Location = new Point(272, 6);
            this.tb_search.Margin = new Padding(4);
            this.tb_search.Name = "tb_search";
            this.tb_search.Size = new Size(120, 23);
            this.tb_search.TabIndex = 499;
            this.tb_search.TextAlign = HorizontalAlignment.Left;
            this.tb_search.KeyDown += new KeyEventHandler(this.tb_search_KeyDown);
            // 
            // cb_premium
            // 
            this.cb_premium.AutoSize = true;
            this.cb_premium.Location = new Point(165, 252);
            this.cb_premium.Name = "cb_premium";
            this.cb_premium.Size = new Size(66, 17);
            this.cb_premium.TabIndex = 500;
            this.cb_premium.Text = "Premium";
            this.cb_premium.UseVisualStyleBackColor = true;
            // 
            // bunifuCustomLabel4
            // 
            this.bunifuCustomLabel4.AutoSize = true;
            this.bunifuCustomLabel4.Font = new System.Drawing.Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.bunifuCustomLabel4.ForeColor = Color.FromArgb(2, 140, 127);
            this.bunifuCustomLabel4.Location = new Point(15, 224);
            this.bunifuCustomLabel4.Name = "bunifuCustomLabel4";
            this.bunifuCustomLabel4.Size = new Size(56, 17);
            this.bunifuCustomLabel4.TabIndex = 501;
            this.bunifuCustomLabel4.Text = "Industry";
            // 
            // tb_industry
            // 
            this.tb_industry.Location = new Point(101, 223);
            this.tb_industry.Name = "tb_industry";
            this.tb_industry.Size = new Size(124, 20);
            this.tb_industry.TabIndex = 502;
            this.tb_industry.TextChanged += new EventHandler(this.tb_industry_TextChanged);
            // 
            // btn_invite_stop
            // 
            this.btn_invite_stop.BackColor = Color.SeaGreen;
            this.btn_invite_stop.color = Color.SeaGreen;
            this.btn_invite_stop.colorActive = Color.MediumSeaGreen;
            this.btn_invite_stop.Cursor = Cursors.Hand;
            this.btn_invite_stop.Font = new System.Drawing.Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btn_invite_stop.ForeColor = Color.White;
            this.btn_invite_stop.Image = (System.Drawing.Image)resources.GetObject("btn_invite_stop.Image");
            this.btn_invite_stop.ImagePosition = 7;
            this.btn_invite_stop.ImageZoom = 50;
            this.btn_invite_stop.LabelPosition = 29;
            this.btn_invite_stop.LabelText = "Stop";
            this.btn_invite_stop.Location = new Point(126, 540);
            this.btn_invite_stop.Margin = new Padding(6);
            this.btn_invite_stop.Name = "btn_invite_stop";
            this.btn_invite_stop.Size = new Size(80, 80);
            this.btn_invite_stop.TabIndex = 504;
            this.btn_invite_stop.Visible = false;
            this.btn_invite_stop.Click += new EventHandler(this.btn_invite_stop_Click);
            // 
            // btn_invite_start
            // 
            this.btn_invite_start.BackColor = Color.SeaGreen;
            this.btn_invite_start.color = Color.SeaGreen;
            this.btn_invite_start.colorActive = Color.MediumSeaGreen;
            this.btn_invite_start.Cursor = Cursors.Hand;
            this.btn_invite_start.Font = new System.Drawing.Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btn_invite_start.ForeColor = Color.White;
            this.btn_invite_start.Image = (System.Drawing.Image)resources.GetObject("btn_invite_start.Image");
            this.btn_invite_start.ImagePosition = 7;
            this.btn_invite_start.ImageZoom = 50;
            this.btn_invite_start.LabelPosition = 29;
            this.btn_invite_start.LabelText = "Invite";
            this.btn_invite_start.Location = new Point(126, 540);
            this.btn_invite_start.Margin = new Padding(6);
            this.btn_invite_start.Name = "btn_invite_start";
            this.btn_invite_start.Size = new Size(80, 80);
            this.btn_invite_start.TabIndex = 503;
            this.btn_invite_start.Click += new EventHandler(this.btn_invite_start_Click);
            // 
            // cb_inmail
            // 
            this.cb_inmail.AutoSize = true;
            this.cb_inmail.Location = new Point(167, 280);
            this.cb_inmail.Name = "cb_inmail";
            this.cb_inmail.Size = new Size(75, 17);
            this.cb_inmail.TabIndex = 551;
            this.cb_inmail.Text = "Use Inmail";
            this.cb_inmail.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_invite);
            this.groupBox1.Location = new Point(130, 374);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(106, 56);
            this.groupBox1.TabIndex = 407;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Invite";
            // 
            // cb_invite
            // 
            this.cb_invite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cb_invite.FormattingEnabled = true;
            this.cb_invite.Location = new Point(9, 19);
            this.cb_invite.Name = "cb_invite";
            this.cb_invite.Size = new Size(92, 24);
            this.cb_invite.TabIndex = 63;
            this.cb_invite.SelectedIndexChanged += new EventHandler(this.cb_invite_SelectedIndexChanged);
            // 
            // tb_invite
            // 
            this.tb_invite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tb_invite.Location = new Point(132, 436);
            this.tb_invite.Multiline = true;
            this.tb_invite.Name = "tb_invite";
            this.tb_invite.ReadOnly = true;
            this.tb_invite.Size = new Size(104, 98);
            this.tb_invite.TabIndex = 552;
            // 
            // UC_Premium
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tb_invite);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cb_inmail);
            this.Controls.Add(this.btn_invite_stop);
            this.Controls.Add(this.btn_invite_start);
            this.Controls.Add(this.tb_industry);
            this.Controls.Add(this.bunifuCustomLabel4);
            this.Controls.Add(this.cb_premium);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.tb_search);
            this.Controls.Add(this.rb_people);
            this.Controls.Add(this.rb_services);
            this.Controls.Add(this.cb_email);
            this.Controls.Add(this.cb_3rd);
            this.Controls.Add(this.cb_2nd);
            this.Controls.Add(this.cb_1st);
            this.Controls.Add(this.lb_message);
            this.Controls.Add(this.bunifuCustomLabel6);
            this.Controls.Add(this.tb_categories);
            this.Controls.Add(this.bunifuCustomLabel1);
            this.Controls.Add(this.cb_send);
            this.Controls.Add(this.btn_Open);
            this.Controls.Add(this.cb_image);
            this.Controls.Add(this.l_view);
            this.Controls.Add(this.bunifuCustomLabel7);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.tb_location);
            this.Controls.Add(this.bunifuCustomLabel3);
            this.Controls.Add(this.btn_group_stop);
            this.Controls.Add(this.btn_group_start);
            this.Controls.Add(this.tb_message);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tb_keyword);
            this.Controls.Add(this.bunifuCustomLabel5);
            this.Controls.Add(this.tb_limit);
            this.Controls.Add(this.btn_Event);
            this.Controls.Add(this.cb_linkedin);
            this.Controls.Add(this.dgv_linkedin);
            this.Controls.Add(this.bunifuCustomLabel2);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.groupBox4);
            this.Name = "UC_Premium";
            this.Size = new Size(1060, 633);
            this.Load += new EventHandler(this.UC_Premium_Load);
            this.SizeChanged += new EventHandler(this.UC_Premium_SizeChanged);
            ((ISupportInitialize)this.pictureBox5).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)this.btn_Stop).EndInit();
            ((ISupportInitialize)this.btn_Save).EndInit();
            ((ISupportInitialize)this.btn_Delete).EndInit();
            ((ISupportInitialize)this.btn_Start).EndInit();
            ((ISupportInitialize)this.dgv_linkedin).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.btn_Select).EndInit();
            ((ISupportInitialize)this.btn_Open).EndInit();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
