/*
 * A Windows Forms control that drives Chrome through Selenium to collect professional-network
 * profiles, shows them in a grid, and then sends invitations or group messages to the rows the
 * user ticks. There are three independent workflows, each with its own browser driver and thread:
 * search, invite and group message. All three log in with the account picked in the combo box.
 * Search results enter through NewLinkedin, which opens each profile, applies the age filter,
 * appends the record to data/linkedin.csv and adds a grid row. Resumable progress, such as the
 * group list, the last finished group and the page reached, is kept in registry values so that a
 * later "continue" run can pick up where the last one stopped. The grid's fourteen column
 * positions are shared by AddLinkedin, GetLinkedin and every worker that reads cells by index.
 */
using Bunifu.Framework.UI;
using CsvHelper;
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Control.Account;
using Fresh_Lead_Generator.Dialog;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using static Fresh_Lead_Generator.Classes.CCsv;

namespace Fresh_Lead_Generator.Control
{
    public partial class UC_Linkedin : UserControl
    {
        /// <summary>
        /// Set by the constructor, so Instance returns the most recently constructed control.
        /// </summary>
        public static UC_Linkedin _instance;
        /// <summary>
        /// Every CSV path below is relative, so it resolves against the process working directory.
        /// </summary>
        public static string FILEPATH = "data/linkedin.csv";
        public static string ACCOUNTPATH = "data/account.csv";
        public static string MESSAGEPATH = "data/message.csv";
        public static string QUESTIONPATH = "data/question.csv";
        /// <summary>
        /// Invite history rows; CheckHistoryConnect consults them so the same profile is not
        /// invited twice from the same account.
        /// </summary>
        public static string CONNECTPATH = "data/connecthistory.csv";
        /// <summary>
        /// Credentials filled when an account is chosen in c_linkedin; all three worker threads log
        /// in with these values.
        /// </summary>
        public string sLinkedinUsername = "";
        public string sLinkedinPassword = "";
        CRegistry registry = new CRegistry();
        /// <summary>
        /// Search workflow state. Search_Stop quits SearchDriver and aborts SearchThread_Thread,
        /// and each call sits in its own try.
        /// </summary>
        public ThreadStart SearchThread;
        public Thread SearchThread_Thread;
        public IWebDriver SearchDriver;
        /// <summary>
        /// Invite workflow state, created by btn_Msg_Start_Click and torn down by Message_Stop.
        /// </summary>
        public ThreadStart msgThread;
        public Thread msgThread_Thread;
        public IWebDriver MessageDriver;
        /// <summary>
        /// Group-message workflow state, created by btn_group_start_Click and torn down by
        /// Group_Stop.
        /// </summary>
        public ThreadStart groupThread;
        public Thread groupThread_Thread;
        public IWebDriver GroupDriver;
        /// <summary>
        /// Image URL placed on every new record before scraping, so a result whose picture cannot
        /// be read still has an image value.
        /// </summary>
        public string DefaultImage = "https://static.licdn.com/sc/p/com.linkedin.communities-frontend%3Acommunities-frontend-static-content%2B0.1.225/f/%2Fcommunities-frontend%2Fimages%2Fghost%2Fprofile-100.png";
        /// <summary>
        /// Zero-based row range last chosen through FrmSelect in btn_Select_Click; the initial
        /// values are replaced before any use.
        /// </summary>
        int startpoint = 10000;
        int stoppoint = 100000;
        /// <summary>
        /// True while the grid shows a file opened through btn_Open_Click instead of FILEPATH's rows.
        /// </summary>
        bool opened = false;

        public UC_Linkedin()
        {
            InitializeComponent();
            _instance = this;
        }
        /// <summary>
        /// These properties expose the account combo, the result grid and the invite-message combo
        /// to code outside this control.
        /// </summary>
        public ComboBox LinkedinAccount { get => c_linkedin; set => c_linkedin = value; }
        public DataGridView LinkedinResult { get => dgv_linkedin; set => dgv_linkedin = value; }
        public ComboBox InviteList
        {
            get => comboBox_Message;
            set => comboBox_Message = value;
        }
        public static UC_Linkedin Instance { get => _instance; }

        /// <summary>
        /// Prefills the filters from the first saved questionnaire entry, then loads accounts, the
        /// saved page number, the image preference and the invite messages.
        /// </summary>
        private void UC_Linkedin_Load(object sender, EventArgs e)
        {
            List<CCsv.Question> questions = new CCsv().ReadCsv<CCsv.Question>(QUESTIONPATH);
            if (questions.Count > 0)
            {
                init_filters(questions[0]?.Keyword, questions[0]?.Location, questions[0]?.Age);
            }
            try
            {
                // GetAccount fills c_linkedin from the account list; any failure is swallowed so
                // the rest of the loading still runs.
                new CAccount().GetAccount(Account.Linkedin.Instance._Account, c_linkedin);
            }
            catch (Exception) { }
            tb_users.Text = "10";
            // Restores the page number that the pagination loops persist under "Page View Total",
            // so a new search starts on the page where the last one stopped.
            tb_page.Text = new CRegistry().GetRegistry("Page View Total");
            try
            {
                if (registry.GetRegistry("linkedin_image") == "true")
                {
                    // Setting Checked raises cb_image_CheckedChanged, which writes the same value
                    // back to the registry.
                    cb_image.Checked = true;
                }
                else
                {
                    cb_image.Checked = false;
                }
            }
            catch (Exception) { }

            // Only messages tagged "invite" are listed; comboBox_Message_SelectedIndexChanged
            // applies the same filter.
            new CAccount().LoadMessage(comboBox_Message, MESSAGEPATH, "invite");
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                new CAccount().GetAccount(Account.Linkedin.Instance._Account, c_linkedin);
            }
            catch (Exception) { }
            // LoadLinkedin rereads the whole CSV. It runs on a new thread so the click returns at
            // once.
            Thread loadThread = new Thread(() =>
            {
                LoadLinkedin();
            });
            loadThread.Start();
            new CAccount().LoadMessage(comboBox_Message, MESSAGEPATH, "invite");
        }

        /// <summary>
        /// Wired to c_linkedin. It stores the chosen account and its password, then reloads the
        /// grid with only that account's saved rows.
        /// </summary>
        private void c_linkedin_SelectedIndexChanged(object sender, EventArgs e)
        {
            sLinkedinUsername = c_linkedin.Text;
            sLinkedinPassword = new CAccount().GetPassword(sLinkedinUsername, Account.Linkedin.Instance._Account);
            Thread loadThread = new Thread(() =>
            {
                LoadLinkedin();
            });
            loadThread.Start();
        }

        /// <summary>
        /// Copies one questionnaire entry into the read-only keyword, location and age boxes that
        /// the search methods read.
        /// </summary>
        public void init_filters(string keyword = "", string location = "", string age = "")
        {
            try
            {
                tb_keyword.Text = keyword;
                tb_location.Text = location;
                tb_age.Text = age;
            }
            catch (Exception)
            {

            }
            
        }
        /// <summary>
        /// Shows the questionnaire entry at the 1-based position in n_ques. Out-of-range values are
        /// clamped and the method returns early, because writing n_ques.Value raises this event
        /// again with the clamped value. Example: with 5 entries and a value of 7, Value becomes 5,
        /// and the re-raised event loads questions[4].
        /// </summary>
        private void n_ques_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                List<CCsv.Question> questions = new CCsv().ReadCsv<CCsv.Question>(QUESTIONPATH);
                if (questions.Count == 0)
                {
                    return;
                }
                int count = int.Parse(n_ques.Value.ToString());
                if (count > questions.Count)
                {
                    count = questions.Count;
                    n_ques.Value = count;
                    return;
                }
                else if (count < 1)
                {
                    count = 1;
                    n_ques.Value = count;
                    return;
                }
                tb_keyword.Text = questions[count - 1].Keyword;
                tb_location.Text = questions[count - 1].Location;
                tb_age.Text = questions[count - 1].Age;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Persists the limit text on every keystroke under "linkedin_limit".
        /// </summary>
        private void tb_limit_TextChanged(object sender, EventArgs e)
        {
            new CFormControl().TextSave("linkedin_limit", tb_limit.Text);
        }

        /// <summary>
        /// Counts this account's saved rows, starting from 1, and shows the count divided by 10
        /// using integer division. Example: 19 matching rows give mycount 20, which displays 2. Any
        /// mycount below 10 displays 0.
        /// </summary>
        private void GetPageVisitedHistory()
        {
            try
            {
                List<CCsv.CLinkedinUser> list = new CCsv().ReadCsv<CCsv.CLinkedinUser>(FILEPATH);
                int mycount = 1;
                foreach (CCsv.CLinkedinUser item in list)
                {
                    if (item.Username != "" && item.Account == sLinkedinUsername)
                    {
                        mycount++;
                    }
                }
                if (mycount >= 10)
                {
                    int result = mycount / 10;
                    l_view.Text = result.ToString();
                }
                else
                {
                    l_view.Text = "0";
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Wired to cb_linkedin, the header checkbox; CheckAll applies its state to the grid's
        /// checkbox column.
        /// </summary>
        private void cb_linkedin_CheckedChanged(object sender, EventArgs e)
        {
            new CFormControl().CheckAll(dgv_linkedin, cb_linkedin);
        }

        /// <summary>
        /// Validates the keyword, shows a time estimate, then asks whether to continue the previous
        /// run (Search_Continue) or start fresh (Search_Start) on a background thread.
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
            catch (Exception) { }
            // An empty user count becomes 50. Search_Start lowers anything larger to 50 as well.
            if (tb_users.Text == "")
            {
                tb_users.Text = "50";
            }
            string question500 = new CRegistry().GetRegistry("question_500");
            string questionVisit = new CRegistry().GetRegistry("question_visit");
            // When question_500 is "false" the estimate is users × limit minutes, doubled when
            // question_visit is "true". Example: 10 users and a limit of 10 give 100, or 200.
            // Otherwise it is the user count, or twice that. A non-numeric field throws here,
            // before any thread starts.
            if (question500 == "false")
            {
                double minutes = int.Parse(tb_users.Text) * int.Parse(tb_limit.Text);
                if (questionVisit == "true")
                {
                    minutes = int.Parse(tb_users.Text) * 2 * int.Parse(tb_limit.Text);
                }
                MessageBox.Show("It will take " + minutes.ToString() + " minutes");
            }
            else
            {
                double minutes = int.Parse(tb_users.Text);
                if (questionVisit == "true")
                {
                    minutes = int.Parse(tb_users.Text) * 2;
                }
                MessageBox.Show("It will take " + minutes.ToString() + " minutes");
            }
            // The buttons are toggled before the Yes/No prompt, so either answer starts a run.
            btn_Start.Visible = false;
            btn_Stop.Visible = true;

            // The owner is a new TopMost form so the prompt appears above the browser windows.
            if (MessageBox.Show(new Form { TopMost = true }, "If you want to continue, Please Click 'Yes' button", "Do you want to continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SearchThread_Thread = new Thread(() =>
                {
                    Search_Continue();
                });
                SearchThread_Thread.Start();
            }
            else
            {
                SearchThread_Thread = new Thread(() =>
                {
                    Search_Start();
                });
                SearchThread_Thread.Start();
            }
        }
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            Search_Stop();
        }
        /// <summary>
        /// Called from the stop button, at the end of both search runs and from Dispose. Each
        /// teardown step sits in its own try, so a missing driver or thread does not block the
        /// others.
        /// </summary>
        public void Search_Stop()
        {
            new CFormControl().FormText("");
            try
            {
                btn_Start.Visible = true;
                btn_Stop.Visible = false;
            }
            catch (Exception) { }
            try
            {
                SearchDriver.Quit();
            }
            catch (System.Exception) { }
            try
            {
                SearchThread_Thread.Abort();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A fresh run clears the saved group list and the last-finished group, so a later
        /// Search_Continue rebuilds them. It then only does the people search.
        /// </summary>
        private void Search_Start()
        {
            new CRegistry().SetRegistry("linkedin_group_list", "");
            new CRegistry().SetRegistry("linkedin_group_save", "");
            try
            {
                if (int.Parse(tb_users.Text) > 50)
                {
                    tb_users.Text = "50";
                }
            }
            catch (Exception) { }
            // GoogleChrome returns the driver and LinkedinLogin signs it in. Every later
            // navigation relies on that session.
            CWebBrowser bw = new CWebBrowser();
            SearchDriver = bw.GoogleChrome();
            bw.LinkedinLogin(SearchDriver, sLinkedinUsername, sLinkedinPassword);
            GetUsersOnPeopleSearch(SearchDriver);
            Search_Stop();
        }
        /// <summary>
        /// Resuming run. When question_500 is "false" it first goes through the groups and post
        /// authors, then always does the people search. Group work resumes after the last group
        /// recorded in "linkedin_group_save".
        /// </summary>
        private void Search_Continue()
        {
            CWebBrowser bw = new CWebBrowser();
            SearchDriver = bw.GoogleChrome();
            bw.LinkedinLogin(SearchDriver, sLinkedinUsername, sLinkedinPassword);
            if (new CRegistry().GetRegistry("question_500") == "false")
            {
                string searchGroupList = new CRegistry().GetRegistry("linkedin_group_list");
                // No saved group list means no earlier group phase, so SearchGroups collects and
                // visits the groups from scratch.
                if (searchGroupList == "")
                {
                    SearchGroups(SearchDriver);
                }
                else
                {
                    try
                    {
                        List<string> list = searchGroupList.Split(new[] { Environment.NewLine }, StringSplitOptions.None).ToList();
                        int startIndex = 0;
                        string groupSave = new CRegistry().GetRegistry("linkedin_group_save");
                        if (groupSave == "")
                        {
                            startIndex = 0;
                        }
                        else
                        {
                            // Resumes after the saved group. Example: with the list [A, B, C] and
                            // B saved, FindIndex returns 1 and the loop starts at index 2, which
                            // is C. A saved value missing from the list gives -1 + 1 = 0, so every
                            // group is revisited.
                            startIndex = list.FindIndex(x => x == groupSave) + 1;
                        }
                        // The list text ends with a newline, so Split leaves a trailing empty
                        // entry, and that entry is passed on as well.
                        for (int i = startIndex; i < list.Count; i++)
                        {
                            GetLinkedinUsers(SearchDriver, list[i]);
                            // The progress marker is written after each group, so a later continue
                            // skips every group already finished.
                            new CRegistry().SetRegistry("linkedin_group_save", list[i]);
                        }
                    }
                    catch (Exception) { }
                }
                GetUsersOnPost(SearchDriver);
            }
            GetUsersOnPeopleSearch(SearchDriver);
            Search_Stop();
        }
        /// <summary>
        /// Collects up to the limit (tb_limit, default 10) of group links for the keyword, moving
        /// through result pages. It saves the list to the registry, then scrapes each group's
        /// members.
        /// </summary>
        private void SearchGroups(IWebDriver driver)
        {
            int groups_count = 0;
            int groups_limit = 10;
            try
            {
                groups_limit = int.Parse(tb_limit.Text);
            }
            catch (Exception) { }
            driver.Navigate().GoToUrl("https://www.linkedin.com/search/results/groups/?keywords=" + Uri.EscapeDataString(tb_keyword.Text));
            Thread.Sleep(1000);
            string searchGroupList = "";
            while (true)
            {
                try
                {
                    var elements = driver.FindElements(By.XPath("//a[@class='search-result__result-link ember-view']"));
                    foreach (var element in elements)
                    {
                        if (element.Text != "")
                        {
                            // Duplicates are tested with a substring check on the growing
                            // newline-joined text, not on whole entries.
                            if (!searchGroupList.Contains(element.GetAttribute("href")))
                            {
                                searchGroupList = searchGroupList + element.GetAttribute("href") + Environment.NewLine;
                                groups_count++;
                                // The inner break leaves only the foreach; the same test just
                                // below also ends the while loop.
                                if (groups_count >= groups_limit)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    if (groups_count >= groups_limit)
                    {
                        break;
                    }
                    try
                    {
                        new CWebBrowser().PageDown(driver);
                        Thread.Sleep(1000);
                        // When no next-page button can be found the click throws, and that catch
                        // ends the collection with the links gathered so far.
                        driver.FindElement(By.XPath("//button[@class='artdeco-pagination__button artdeco-pagination__button--next artdeco-button artdeco-button--muted artdeco-button--icon-right artdeco-button--1 artdeco-button--tertiary ember-view']")).Click();
                        Thread.Sleep(3000);
                    }
                    catch (Exception)
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                    break;
                }
            }
            Thread.Sleep(1000);
            // The list is stored before any group is visited, so an interrupted run can resume
            // through Search_Continue.
            new CRegistry().SetRegistry("linkedin_group_list", searchGroupList);
            string[] groups = searchGroupList.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            foreach (string group in groups)
            {
                GetLinkedinUsers(driver, group);
                new CRegistry().SetRegistry("linkedin_group_save", group);
            }
        }
        /// <summary>
        /// Runs the keyword people search, applies each location line, jumps to the saved page,
        /// then picks a scraper by page layout. It uses GetUsersFromListItemDivs when listitem divs
        /// exist, GetUsersFromListItems when they do not, and GetUsersFromListItemsFallback when the
        /// check itself throws.
        /// </summary>
        private void GetUsersOnPeopleSearch(IWebDriver driver)
        {
            driver.Navigate().GoToUrl("https://www.linkedin.com/search/results/people/?facetNetwork=[\"S\",\"O\"]&keywords=" + Uri.EscapeDataString(tb_keyword.Text) + "&origin=FACETED_SEARCH");

            new CFormControl().FormWait(10, 10);

            new CFormControl().FormText("Select the location city");
            // tb_location can hold several lines; each line is entered as its own location filter.
            string[] locations = tb_location.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            foreach (string location in locations)
            {
                new CWebBrowser().InputLocation(driver, location, 1);
            }
            Thread.Sleep(2000);
            // The page parameter is appended to whatever URL the location filters produced, so the
            // saved page number applies to the filtered search.
            driver.Navigate().GoToUrl(driver.Url + "&page=" + tb_page.Text);
            new CFormControl().FormWait(10, 10);
            try
            {
                new CFormControl().FormText("Checking Html..");
                System.Threading.Thread.Sleep(3000);
                if (driver.FindElements(By.XPath("//div[@role='listitem']")).Count > 0)
                {
                    new CFormControl().FormText("Outside List..");
                    System.Threading.Thread.Sleep(3000);
                    GetUsersFromListItemDivs(driver);
                }
                else
                {
                    new CFormControl().FormText("inside List..");
                    System.Threading.Thread.Sleep(3000);
                    GetUsersFromListItems(driver);
                }
            }
            catch (Exception)
            {
                GetUsersFromListItemsFallback(driver);
            }
        }
        /// <summary>
        /// Scraper for the layout built from div[role='listitem'] results. It walks each result by
        /// its 1-based XPath position and sends new people to NewLinkedin until the user count
        /// (default 100) is reached or paging fails.
        /// </summary>
        private void GetUsersFromListItemDivs(IWebDriver driver)
        {
            int count = 0;
            int maxUsers = 100;
            try
            {
                maxUsers = int.Parse(tb_users.Text);
            }
            catch (Exception) { }
            while (true)
            {
                ReadOnlyCollection<IWebElement> linksOnPage = driver.FindElements(By.XPath("//div[@role='listitem']"));
                System.Threading.Thread.Sleep(3000);
                new CFormControl().FormText(linksOnPage.Count.ToString());
                System.Threading.Thread.Sleep(3000);
                for (int i = 1; i <= linksOnPage.Count; i++)
                {
                    try
                    {
                        // Every field starts with a default. Each lookup below has its own try, so
                        // a missing link or image keeps that default and the record is not
                        // dropped.
                        CCsv.CLinkedinUser result = new CCsv.CLinkedinUser
                        {
                            Username = "",
                            Linkedin = "",
                            Image = DefaultImage,
                            Email = "",
                            GroupName = "",
                            GroupLink = "",
                            Influencers = "",
                            Keyword = tb_keyword.Text,
                            Information = "",
                            Old = "",
                            Account = this.sLinkedinUsername
                        };
                        try
                        {
                            // The XPath "(//div[@role='listitem'])[i]" picks the i-th result in
                            // document order, so i starts at 1 to match XPath indexing.
                            result.Username = driver.FindElement(By.XPath("(//div[@role='listitem'])[" + i.ToString() + "]//a")).Text;
                        }
                        catch (Exception) { }
                        try
                        {
                            result.Linkedin = driver.FindElement(By.XPath("(//div[@role='listitem'])[" + i.ToString() + "]//a")).GetAttribute("href");
                        }
                        catch (Exception) { }
                        try
                        {
                            result.Image = driver.FindElement(By.XPath("(//div[@role='listitem'])[" + i.ToString() + "]//img")).GetAttribute("src");
                        }
                        catch (Exception) { }
                        string connect = "";
                        try
                        {
                            // connect becomes the first of the result's spans that reads exactly
                            // "Connect", "Pending" or "Message"; otherwise it stays empty.
                            var buttons = driver.FindElements(By.XPath("(//div[@role='listitem'])[" + i.ToString() + "]//span"));
                            foreach (var button in buttons)
                            {
                                if (button.Text.Trim() == "Connect" || button.Text.Trim() == "Pending" || button.Text.Trim() == "Message")
                                {
                                    connect = button.Text.Trim(); break;
                                }
                            }
                        }
                        catch (Exception) { }
                        // Rows without a name, or whose name is already in the grid
                        // (CheckLinkedin), never reach NewLinkedin.
                        if (connect != "Pending" && connect != "Message" && result.Username != "" && CheckLinkedin(result))
                        {
                            if (NewLinkedin(driver, result))
                            {
                                // Only records NewLinkedin accepted count toward the limit;
                                // rejected ones still cost a profile visit.
                                count++;
                            }
                            // This break leaves only the for loop; the matching check after the
                            // loop ends the page loop too.
                            if (count >= maxUsers)
                            {
                                break;
                            }
                            new CFormControl().FormWait(10, 20);
                        }
                    }
                    catch (Exception) { }
                }
                if (count >= maxUsers)
                {
                    break;
                }
                try
                {
                    new CFormControl().FormText("Moving Next Page !");
                    Thread.Sleep(3000);
                    new CWebBrowser().PageDown(driver);
                    Thread.Sleep(2000);
                    // First looks for a span whose text is exactly "Next". When none is found it
                    // falls back to any element with that text, and if that is also missing the
                    // exception ends paging.
                    var spans = driver.FindElements(By.XPath("//span"));
                    Boolean clicked = false;
                    foreach (IWebElement item in spans)
                    {
                        if (item.Text == "Next")
                        {
                            item.Click();
                            clicked = true;
                            break;
                        }
                    }
                    if (clicked == false)
                    {
                        driver.FindElement(By.XPath("//*[text()='Next']")).Click();
                    }
                    // The page number is advanced and saved only after a successful click.
                    // Convert.ToInt16 throws for text that is not a number or exceeds 32767, and
                    // the catch then ends paging.
                    int pageValue = Convert.ToInt16(tb_page.Text.Trim());
                    pageValue++;
                    // The assignment expression both updates tb_page and passes the new text to
                    // SetRegistry.
                    new CRegistry().SetRegistry("Page View Total", this.tb_page.Text = pageValue.ToString());

                    Thread.Sleep(5000);
                }
                catch (Exception)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Scraper for the list-item layout. It indexes every li on the page, reads the name, link
        /// and image inside each item's display-flex block, and uses the item's artdeco button text
        /// to skip "Pending" and "Message" entries.
        /// </summary>
        private void GetUsersFromListItems(IWebDriver driver)
        {
            int count = 0;
            int maxUsers = 100;
            try
            {
                maxUsers = int.Parse(tb_users.Text);
            }
            catch (Exception) { }
            while (true)
            {
                // "//li" matches every list item on the page, including non-result ones. Items
                // without a name span leave Username empty and are skipped by the filter below.
                ReadOnlyCollection<IWebElement> linksOnPage = driver.FindElements(By.XPath("//li"));
                for (int i = 1; i <= linksOnPage.Count; i++)
                {
                    try
                    {
                        CCsv.CLinkedinUser result = new CCsv.CLinkedinUser
                        {
                            Username = "",
                            Linkedin = "",
                            Image = DefaultImage,
                            Email = "",
                            GroupName = "",
                            GroupLink = "",
                            Influencers = "",
                            Keyword = tb_keyword.Text,
                            Information = "",
                            Old = "",
                            Account = this.sLinkedinUsername
                        };
                        try
                        {
                            result.Username = driver.FindElement(By.XPath("(//li)[" + i.ToString() + "]//div[@class='display-flex']//a//span//span")).Text;
                        }
                        catch (Exception) { }
                        try
                        {
                            result.Linkedin = driver.FindElement(By.XPath("(//li)[" + i.ToString() + "]//div[@class='display-flex']//a")).GetAttribute("href");
                        }
                        catch (Exception) { }
                        try
                        {
                            result.Image = driver.FindElement(By.XPath("(//li)[" + i.ToString() + "]//img")).GetAttribute("src");
                        }
                        catch (Exception) { }
                        string connect = "";
                        try
                        {
                            // The first artdeco button label in the item is taken as the
                            // connection state.
                            connect = driver.FindElement(By.XPath("(//li)[" + i.ToString() + "]//span[@class='artdeco-button__text']")).Text;

                        }
                        catch (Exception) { }
                        if (connect != "Pending" && connect != "Message" && result.Username != "" && CheckLinkedin(result))
                        {
                            if (NewLinkedin(driver, result))
                            {
                                count++;
                            }
                            if (count >= maxUsers)
                            {
                                break;
                            }
                            new CFormControl().FormWait(10, 20);
                        }
                    }
                    catch (Exception) { }
                }
                if (count >= maxUsers)
                {
                    break;
                }
                try
                {
                    new CWebBrowser().PageDown(driver);
                    Thread.Sleep(2000);
                    // A missing Next span throws, and the catch ends the scrape.
                    driver.FindElement(By.XPath("//span[text()='Next']")).Click();
                    int pageValue = Convert.ToInt16(tb_page.Text.Trim());
                    pageValue++;
                    new CRegistry().SetRegistry("Page View Total", this.tb_page.Text = pageValue.ToString());
                    Thread.Sleep(5000);
                }
                catch (Exception)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Used when the layout check in GetUsersOnPeopleSearch throws. Its scraping and paging
        /// steps are the same as those of GetUsersFromListItems.
        /// </summary>
        private void GetUsersFromListItemsFallback(IWebDriver driver)
        {
            int count = 0;
            int maxUsers = 100;
            try
            {
                maxUsers = int.Parse(tb_users.Text);
            }
            catch (Exception) { }
            while (true)
            {
                ReadOnlyCollection<IWebElement> linksOnPage = driver.FindElements(By.XPath("//li"));
                for (int i = 1; i <= linksOnPage.Count; i++)
                {
                    try
                    {
                        CCsv.CLinkedinUser result = new CCsv.CLinkedinUser
                        {
                            Username = "",
                            Linkedin = "",
                            Image = DefaultImage,
                            Email = "",
                            GroupName = "",
                            GroupLink = "",
                            Influencers = "",
                            Keyword = tb_keyword.Text,
                            Information = "",
                            Old = "",
                            Account = this.sLinkedinUsername
                        };
                        try
                        {
                            result.Username = driver.FindElement(By.XPath("(//li)[" + i.ToString() + "]//div[@class='display-flex']//a//span//span")).Text;
                        }
                        catch (Exception) { }
                        try
                        {
                            result.Linkedin = driver.FindElement(By.XPath("(//li)[" + i.ToString() + "]//div[@class='display-flex']//a")).GetAttribute("href");
                        }
                        catch (Exception) { }
                        try
                        {
                            result.Image = driver.FindElement(By.XPath("(//li)[" + i.ToString() + "]//img")).GetAttribute("src");
                        }
                        catch (Exception) { }
                        string connect = "";
                        try
                        {
                            connect = driver.FindElement(By.XPath("(//li)[" + i.ToString() + "]//span[@class='artdeco-button__text']")).Text;

                        }
                        catch (Exception) { }
                        if (connect != "Pending" && connect != "Message" && result.Username != "" && CheckLinkedin(result))
                        {
                            if (NewLinkedin(driver, result))
                            {
                                count++;
                            }
                            if (count >= maxUsers)
                            {
                                break;
                            }
                            new CFormControl().FormWait(10, 20);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (count >= maxUsers)
                {
                    break;
                }
                try
                {
                    new CWebBrowser().PageDown(driver);
                    Thread.Sleep(2000);
                    driver.FindElement(By.XPath("//span[text()='Next']")).Click();
                    int pageValue = Convert.ToInt16(tb_page.Text.Trim());
                    pageValue++;
                    new CRegistry().SetRegistry("Page View Total", this.tb_page.Text = pageValue.ToString());
                    Thread.Sleep(5000);
                }
                catch (Exception)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Collects post authors from a content search for the keyword. It is skipped when
        /// question_influencers is "true", and stops after the user count (default 100) is accepted
        /// or scrolling loads no new authors.
        /// </summary>
        private void GetUsersOnPost(IWebDriver driver)
        {
            string influencers = new CRegistry().GetRegistry("question_influencers");
            if (influencers == "true")
            {
                return;
            }
            driver.Navigate().GoToUrl("https://www.linkedin.com/search/results/content/?keywords=" + Uri.EscapeDataString(tb_keyword.Text));
            Thread.Sleep(3000);
            int count = 0;
            int maxUsers = 100;
            int row = 1;
            try
            {
                maxUsers = int.Parse(tb_users.Text);
            }
            catch (Exception) { }
            // Authors are addressed by 1-based position in the set of actor_picture anchors; row
            // advances past each one read.
            string xpath = "(//a[@data-control-name='actor_picture'])";
            ReadOnlyCollection<IWebElement> linksOnPage = driver.FindElements(By.XPath(xpath));
            while (true)
            {
                try
                {
                    string url = driver.FindElement(By.XPath(xpath + "[" + row.ToString() + "]")).GetAttribute("href");
                    // The author's name comes from the avatar image's alt text.
                    string name = driver.FindElement(By.XPath(xpath + "[" + row.ToString() + "]//img")).GetAttribute("alt");
                    string image = DefaultImage;
                    try
                    {
                        image = driver.FindElement(By.XPath(xpath + "[" + row.ToString() + "]//img")).GetAttribute("src");
                    }
                    catch (Exception)
                    {
                    }
                    CCsv.CLinkedinUser result = new CCsv.CLinkedinUser
                    {
                        Username = name,
                        Linkedin = url,
                        Image = image,
                        Email = "",
                        GroupName = "",
                        GroupLink = "",
                        Influencers = "",
                        Keyword = tb_keyword.Text,
                        Information = "",
                        Old = "",
                        Account = this.sLinkedinUsername
                    };
                    row++;
                    // Post authors go to NewLinkedin without the CheckLinkedin duplicate test the
                    // people-search scrapers apply.
                    if (NewLinkedin(driver, result))
                    {
                        count++;
                    }
                    if (count >= maxUsers)
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                    // Reading past the last loaded author throws, which lands here. The page is
                    // scrolled and the anchors are recounted. Example: 10 anchors loaded, row 11
                    // fails, and a recount that is still 10 ends the loop, while a larger count
                    // retries row 11.
                    try
                    {
                        new CWebBrowser().PageDown(driver);
                        Thread.Sleep(5000);
                        int checkcount = linksOnPage.Count;
                        linksOnPage = driver.FindElements(By.XPath("(//a[@data-control-name='actor_picture'])"));
                        if (checkcount == linksOnPage.Count)
                        {
                            break;
                        }
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Opens one group page, reads its title and hands both to GetGroupAdmin. If the title
        /// heading is not found the whole group is skipped, and the pause after it is skipped too.
        /// </summary>
        private void GetLinkedinUsers(IWebDriver driver, string groupLink)
        {
            try
            {
                driver.Navigate().GoToUrl(groupLink);
                Thread.Sleep(2000);
                string title = driver.FindElement(By.XPath("//h1[@class='groups-entity__name t-24 t-black t-bold inline-block mb1']")).Text;

                GetGroupAdmin(driver, title, groupLink);
                new CFormControl().FormWait(20, 30);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Scrapes the group's members page by typeahead result position. Records are tagged
        /// "MyGroup", which AddLinkedin colours red, and scraping stops after the user count is
        /// accepted.
        /// </summary>
        private void GetGroupAdmin(IWebDriver driver, string title, string grouplink)
        {
            try
            {
                // The members path is appended directly to the stored group link.
                driver.Navigate().GoToUrl(grouplink + "members");
                Thread.Sleep(1000);
                string xpath = "(//artdeco-typeahead-result)";
                // A non-numeric user count throws here and the outer catch skips the group.
                int maxUsers = int.Parse(tb_users.Text);
                int count = 0;
                // Up to 1000 extra positions are tried because many positions can fail or be
                // rejected. A missing element skips only that position.
                for (int i = 1; i <= maxUsers + 1000; i++)
                {
                    try
                    {
                        CCsv.CLinkedinUser result = new CCsv.CLinkedinUser
                        {
                            Username = driver.FindElement(By.XPath(xpath + "[" + i.ToString() + "]//artdeco-entity-lockup-title")).Text,
                            Linkedin = driver.FindElement(By.XPath(xpath + "[" + i.ToString() + "]//a")).GetAttribute("href"),
                            Image = new CFormControl().SearchUrl(driver.FindElement(By.XPath(xpath + "[" + i.ToString() + "]//div[@class=' presence-entity__image EntityPhoto-circle-4 ember-view']")).GetAttribute("style")),
                            Email = "",
                            GroupName = title,
                            GroupLink = grouplink,
                            Influencers = "MyGroup",
                            Keyword = tb_keyword.Text,
                            Information = "",
                            Old = "",
                            Account = sLinkedinUsername
                        };
                        Thread.Sleep(1000);
                        if (NewLinkedin(driver, result))
                        {
                            count++;
                        }
                        if (count >= maxUsers)
                        {
                            break;
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens one profile through GetConnections and merges its details into the record.
        /// Already-connected people and people outside the age ranges are rejected. Accepted
        /// records are appended to the CSV and added to the grid, and true is returned.
        /// </summary>
        private bool NewLinkedin(IWebDriver driver, CCsv.CLinkedinUser cLinkedin)
        {
            CWebBrowser bw = new CWebBrowser();
            try
            {
                CCsv.CLinkedinProfile profile = bw.GetConnections(driver, cLinkedin.Linkedin, false, false);
                try
                {
                    // l_view counts profile visits; a non-numeric label is ignored.
                    int visits = int.Parse(l_view.Text) + 1;
                    l_view.Text = visits.ToString();
                }
                catch (Exception) { }
                cLinkedin.Image = profile.Image;
                cLinkedin.Email = profile.Email;
                cLinkedin.Linkedin = profile.Url;
                cLinkedin.Information = profile.Information;

                // Information containing "1st" marks a first-degree connection, and those are
                // rejected.
                if (cLinkedin.Information.Contains("1st"))
                {
                    return false;
                }
                try
                {
                    // Age is taken from the first Information line containing "old", as the text
                    // after its first colon and up to the next one. Example: the line "old:34"
                    // gives Old = "34". A line without a colon ends the search with Old unchanged.
                    string[] lines = cLinkedin.Information.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

                    foreach (string item in lines)
                    {
                        if (item.Contains("old"))
                        {
                            try
                            {
                                cLinkedin.Old = item.Split(':')[1];
                                break;
                            }
                            catch (Exception)
                            {
                                break;
                            }
                        }
                    }
                }
                catch { }
                // "All" turns off age filtering. Otherwise tb_age is a comma-separated list of
                // "min to max" ranges, for example "25 to 35,40 to 50". int.Parse accepts the
                // spaces left around each bound. A person aged 42 fails the first range and passes
                // the second, so the record is accepted.
                if (tb_age.Text != "All")
                {
                    string[] ages = tb_age.Text.Split(',');
                    foreach (string item in ages)
                    {
                        int minAge = int.Parse(item.Split(new[] { "to" }, StringSplitOptions.None)[0]);
                        int maxAge = int.Parse(item.Split(new[] { "to" }, StringSplitOptions.None)[1]);
                        // Bounds are inclusive. An Old value that does not parse throws, which
                        // jumps to the outer catch and rejects the record.
                        if (int.Parse(cLinkedin.Old) >= minAge && int.Parse(cLinkedin.Old) <= maxAge)
                        {
                            // AddLinkedin marshals onto the UI thread with Invoke, so starting it
                            // on a new thread keeps this scraping thread from waiting on the UI.
                            Thread imageThread = new Thread(() =>
                            {
                                AddLinkedin(cLinkedin);
                            });
                            imageThread.Start();
                            new CCsv().AppendCsv<CCsv.CLinkedinUser>(cLinkedin, FILEPATH);
                            return true;
                        }
                    }
                    return false;
                }
                Thread imageThread2 = new Thread(() =>
                {
                    AddLinkedin(cLinkedin);
                });
                imageThread2.Start();
                new CCsv().AppendCsv<CCsv.CLinkedinUser>(cLinkedin, FILEPATH);
                return true;
            }
            catch (Exception) { }

            // Reached only when an exception occurs; the return-false paths above do not call
            // CloseLastTab.
            bw.CloseLastTab(driver);
            return false;
        }
        /// <summary>
        /// Duplicate check by display name against grid column 4. Two different people with the
        /// same name count as duplicates.
        /// </summary>
        private bool CheckLinkedin(CCsv.CLinkedinUser cLinkedin)
        {
            for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
            {
                if (dgv_linkedin.Rows[i].Cells[4].Value.ToString() == cLinkedin.Username)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Adds one record as a grid row on the UI thread. The profile image is downloaded and
        /// resized to 50×50 only when the "linkedin_image" registry value is "true", otherwise the
        /// image cell is null.
        /// </summary>
        private void AddLinkedin(CCsv.CLinkedinUser cLinkedin)
        {
            Image img = null;
            if (new CRegistry().GetRegistry("linkedin_image") == "true")
            {
                img = new CFormControl().ChangeImageSize(cLinkedin.Image, 50, 50);
            }
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            this.Invoke(new MethodInvoker(() =>
            {
                dgv_linkedin.ScrollBars = ScrollBars.Vertical;
                // Cell order must match the designer's column order: check, No, Image, ImagePath,
                // Name, Linkedin, Age, Email, GroupName, GroupLink, Influencers, Keyword, Profile
                // (Information), Account. GetLinkedin reads the cells back by these same indices.
                dgv_linkedin.Rows.Add(false, (dgv_linkedin.Rows.Count + 1).ToString(), img, cLinkedin.Image, cLinkedin.Username, cLinkedin.Linkedin, cLinkedin.Old, cLinkedin.Email, cLinkedin.GroupName, cLinkedin.GroupLink, cLinkedin.Influencers, cLinkedin.Keyword, cLinkedin.Information, cLinkedin.Account);
                // Scrolls so the newly added row is visible, since it is always the last row.
                dgv_linkedin.FirstDisplayedScrollingRowIndex = dgv_linkedin.RowCount - 1;

                // "Yes" rows are shown in blue and "MyGroup" rows, from GetGroupAdmin, in red.
                if (cLinkedin.Influencers == "Yes")
                {
                    dgv_linkedin.Rows[dgv_linkedin.RowCount - 1].DefaultCellStyle.ForeColor = Color.Blue;
                }
                if (cLinkedin.Influencers == "MyGroup")
                {
                    dgv_linkedin.Rows[dgv_linkedin.RowCount - 1].DefaultCellStyle.ForeColor = Color.Red;
                }
            }));
        }

        /// <summary>
        /// Rebuilds the grid from the CSV, showing only rows that have a name and belong to the
        /// selected account.
        /// </summary>
        private void LoadLinkedin()
        {
            // Account changes and Refresh each start a load; one at a time, so rows are not added twice.
            lock (dgv_linkedin)
            try
            {
                opened = false;
                dgv_linkedin.Rows.Clear();
                List<CCsv.CLinkedinUser> list = new CCsv().ReadCsv<CCsv.CLinkedinUser>(FILEPATH);
                int count = 1;
                foreach (CCsv.CLinkedinUser item in list)
                {
                    if (item.Username != "" && item.Account == sLinkedinUsername)
                    {
                        count++;
                    }
                }
                foreach (CCsv.CLinkedinUser item in list)
                {
                    if (item.Username != "" && item.Account == sLinkedinUsername)
                    {
                        AddLinkedin(item);
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Turns grid row i back into a record using the column layout AddLinkedin writes. Every
        /// cell used must be non-null, because ToString is called on each one.
        /// </summary>
        private CCsv.CLinkedinUser GetLinkedin(int i)
        {
            return new CCsv.CLinkedinUser
            {
                Username = dgv_linkedin.Rows[i].Cells[4].Value.ToString(),
                Linkedin = dgv_linkedin.Rows[i].Cells[5].Value.ToString(),
                Old = dgv_linkedin.Rows[i].Cells[6].Value.ToString(),
                Email = dgv_linkedin.Rows[i].Cells[7].Value.ToString(),
                GroupName = dgv_linkedin.Rows[i].Cells[8].Value.ToString(),
                GroupLink = dgv_linkedin.Rows[i].Cells[9].Value.ToString(),
                Influencers = dgv_linkedin.Rows[i].Cells[10].Value.ToString(),
                Keyword = dgv_linkedin.Rows[i].Cells[11].Value.ToString(),
                Information = dgv_linkedin.Rows[i].Cells[12].Value.ToString(),
                Account = dgv_linkedin.Rows[i].Cells[13].Value.ToString(),
                Image = dgv_linkedin.Rows[i].Cells[3].Value.ToString()
            };
        }
        /// <summary>
        /// Deletes rows through DeleteRowsNumber, then rewrites FILEPATH from every row left in the
        /// grid and the rows of the other accounts, which the grid does not show. FILEPATH is left
        /// as it is while the grid shows an opened file. Failures are shown in a message box.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            new CFormControl().DeleteRowsNumber(dgv_linkedin);
            if (opened) return;
            try
            {
                List<CCsv.CLinkedinUser> linkedin = new CCsv().ReadCsv<CCsv.CLinkedinUser>(FILEPATH).Where(x => x.Username == "" || x.Account != sLinkedinUsername).ToList();
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    linkedin.Add(GetLinkedin(i));
                }
                new CCsv().SaveCsv<CCsv.CLinkedinUser>(linkedin, FILEPATH);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Exports only the checked rows to a CSV the user chooses; the default file name starts
        /// with today's date.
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
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string defaultTitle = DateTime.Now.ToString("yyyy-MM-dd");
            saveFileDialog.FileName = defaultTitle + "- linkedin (LI Rapid Group Builder).csv";
            saveFileDialog.Filter = "csv files|*.csv";
            string savePath = "";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                savePath = Path.GetFullPath(saveFileDialog.FileName);
                List<CCsv.CLinkedinUser> linkedin = new List<CCsv.CLinkedinUser>();
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value))
                    {
                        linkedin.Add(GetLinkedin(i));
                    }
                }
                new CCsv().SaveCsv<CCsv.CLinkedinUser>(linkedin, savePath);
            }
        }

        /// <summary>
        /// Wired to the control's SizeChanged event; each resize passes the search driver to
        /// BrowserThread on a new thread.
        /// </summary>
        private void UC_Linkedin_SizeChanged(object sender, EventArgs e)
        {
            Thread browserThread = new Thread(() =>
            {
                new CWebBrowser().BrowserThread(SearchDriver);
            });
            browserThread.Start();
        }

        /// <summary>
        /// Among rows whose Influencers column equals the keyword, finds the name that occurs most
        /// often and reports it. Example: the names [A, B, A] count as A:2 and B:1, so A is shown.
        /// On a tie the earliest name wins, because only a strictly higher count replaces the
        /// current leader.
        /// </summary>
        private void FindInterestPeople(string keyword)
        {
            List<CCsv.CLinkedinUser> list = new List<CCsv.CLinkedinUser>();
            for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
            {
                if (dgv_linkedin.Rows[i].Cells[10].Value.ToString() == keyword)
                {
                    list.Add(GetLinkedin(i));
                }
            }
            if (list.Count == 0)
                return;
            List<InterestCount> countlist = new List<InterestCount>();
            foreach (CCsv.CLinkedinUser item in list)
            {
                if (CheckNameInCount(countlist, item.Username))
                {
                    countlist.Add(new InterestCount { username = item.Username, count = 1 });
                }
            }
            InterestCount maxName = new InterestCount { username = countlist[0].username, count = countlist[0].count };
            foreach (InterestCount item in countlist)
            {
                if (item.count > maxName.count)
                {
                    maxName.username = item.username;
                    maxName.count = item.count;
                }
            }
            MessageBox.Show(maxName.username + " Commented on a Linkedin about " + keyword, "Why this person is interested in the subject the user has queried?");
        }
        /// <summary>
        /// A name and how many matching rows carry it, used only by FindInterestPeople.
        /// </summary>
        private class InterestCount
        {
            public string username { get; set; }
            public int count { get; set; }
        }

        /// <summary>
        /// Returns true when the name is new. For a name already present it increments that entry's
        /// count and returns false, so the caller adds each name only once.
        /// </summary>
        private bool CheckNameInCount(List<InterestCount> list, string name)
        {
            foreach (InterestCount item in list)
            {
                if (item.username == name)
                {
                    item.count++;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fills tb_message with the first "invite" message whose subject matches the selected
        /// text. When nothing matches, the previous message text is left as it was.
        /// </summary>
        private void comboBox_Message_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<CCsv.Inbox> list = new CCsv().ReadCsv<CCsv.Inbox>(MESSAGEPATH);
            foreach (CCsv.Inbox message in list)
            {
                if (message.Subject == comboBox_Message.Text && message.Social == "invite")
                {
                    tb_message.Text = message.Message;
                    break;
                }
            }
        }

        /// <summary>
        /// Starts the invite worker on its own thread and swaps the start and stop buttons.
        /// </summary>
        private void btn_Msg_Start_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            btn_Msg_Start.Visible = false;
            btn_Msg_Stop.Visible = true;
            msgThread = new ThreadStart(Message_Start);
            msgThread_Thread = new Thread(msgThread);
            msgThread_Thread.Start();
        }

        private void btn_Msg_Stop_Click(object sender, EventArgs e)
        {
            Message_Stop();
        }
        /// <summary>
        /// Shows the start button again, quits the invite browser, aborts the worker thread and
        /// clears the status text. It is called both by the stop button and at the end of
        /// Message_Start.
        /// </summary>
        private void Message_Stop()
        {
            btn_Msg_Start.Visible = true;
            btn_Msg_Stop.Visible = false;
            try { MessageDriver.Quit(); } catch (Exception) { }
            try
            {
                msgThread_Thread.Abort();
            }
            catch (Exception) { }
            new CFormControl().FormText("");
        }
        /// <summary>
        /// Logs in on a separate browser, then visits every checked row not yet in this account's
        /// invite history and sends a connection request. Any exception ends the whole loop.
        /// </summary>
        private void Message_Start()
        {
            try
            {
                CWebBrowser bw = new CWebBrowser();
                CFormControl cForm = new CFormControl();
                MessageDriver = bw.GoogleChrome();
                bw.LinkedinLogin(MessageDriver, sLinkedinUsername, sLinkedinPassword);
                Thread.Sleep(1000);
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    string name = dgv_linkedin.Rows[i].Cells[4].Value.ToString();
                    string profile = dgv_linkedin.Rows[i].Cells[5].Value.ToString();
                    // Unchecked rows also take the else branch below, so each one shows the
                    // "already sent" status and waits two seconds.
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) && CheckHistoryConnect(profile))
                    {
                        MessageDriver.Navigate().GoToUrl(profile);
                        Thread.Sleep(500);
                        // The message is the selected template, a newline, then the text of the
                        // attach-link box; the box's value is included even when it is empty.
                        string messageText = tb_message.Text + Environment.NewLine + txtAttachFile.Text;
                        // When "No Message" is ticked, PeopleConnectNoMessage sends the request
                        // without a note.
                        if (!cb_message.Checked)
                        {
                            bw.PeopleConnect(MessageDriver, name, messageText);
                        }
                        else
                        {
                            bw.PeopleConnectNoMessage(MessageDriver);
                        }
                        // The history row stores only the time of day, and it is written whether
                        // or not the request actually went through.
                        CCsv.CInviteHistory history = new CCsv.CInviteHistory
                        {
                            Name = name,
                            Url = profile,
                            Account = sLinkedinUsername,
                            Time = DateTime.Now.ToString("h:mm:ss tt")
                        };
                        AddHistoryConnect(history);

                        // The row is selected to mark progress in the grid.
                        dgv_linkedin.Rows[i].Selected = true;
                        cForm.FormWait(20, 30);
                    }
                    else
                    {
                        cForm.FormText("Conenct Request Already Sent !");
                        Thread.Sleep(2000);
                    }
                }
            }
            catch (Exception) { }
            Message_Stop();
        }

        private void AddHistoryConnect(CCsv.CInviteHistory history)
        {
            try
            {
                new CCsv().AppendCsv<CCsv.CInviteHistory>(history, CONNECTPATH);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Returns false when a history row matches both the profile URL and the current account.
        /// The same profile can still be invited from another account. A failed read returns true.
        /// </summary>
        private bool CheckHistoryConnect(string url)
        {
            try
            {
                CInviteHistory[] arrHistory = new CCsv().ReadCsv<CCsv.CInviteHistory>(CONNECTPATH)
                        .Where(x => x.Url == url && x.Account == sLinkedinUsername)
                        .ToArray();
                if (arrHistory.Count() > 0)
                    return false;
            }
            catch (Exception) { }
            return true;
        }

        /// <summary>
        /// Clicking a Linkedin cell (column 5) opens it in the default browser, but only when it
        /// parses as an absolute http or https URI.
        /// </summary>
        private void dgv_linkedin_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 5)
                {
                    string link = dgv_linkedin.Rows[e.RowIndex].Cells[5].Value.ToString();
                    if (Uri.TryCreate(link, UriKind.Absolute, out Uri uri)
                        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(uri.AbsoluteUri);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows a hand cursor over the Linkedin column, the only column with a click action.
        /// </summary>
        private void dgv_linkedin_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                this.dgv_linkedin.Cursor = Cursors.Hand;
            }
            else
            {
                this.dgv_linkedin.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Starts the group-message worker on its own thread and swaps the start and stop buttons.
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
        private void Group_Stop()
        {
            btn_group_start.Visible = true;
            btn_group_stop.Visible = false;
            try { GroupDriver.Quit(); } catch (Exception) { }
            try { groupThread_Thread.Abort(); } catch (Exception) { }
            new CFormControl().FormText("");
        }
        /// <summary>
        /// Logs in on a separate browser and, for each checked row tagged "MyGroup", opens the
        /// group's members page, searches for the member by name and sends a message. A failure in
        /// any step skips only that row. Group_Stop closes the browser at the end.
        /// </summary>
        private void Group_Start()
        {
            CWebBrowser bw = new CWebBrowser();
            GroupDriver = bw.GoogleChrome();
            bw.LinkedinLogin(GroupDriver, sLinkedinUsername, sLinkedinPassword);
            Thread.Sleep(1000);
            for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
            {
                string name = dgv_linkedin.Rows[i].Cells[4].Value.ToString();
                // grouplink and influencers are read from the GroupLink and Influencers columns, 9 and 10.
                string grouplink = dgv_linkedin.Rows[i].Cells[9].Value.ToString();
                string influencers = dgv_linkedin.Rows[i].Cells[10].Value.ToString();
                try
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) && influencers == "MyGroup")
                    {
                        GroupDriver.Navigate().GoToUrl(grouplink + "/members");
                        Thread.Sleep(1000);
                        GroupDriver.FindElement(By.XPath("//input[@name='member-search']")).SendKeys(name);
                        Thread.Sleep(3000);
                        GroupDriver.FindElement(By.XPath("//a[@class='js-message-member message-member']")).Click();
                        Thread.Sleep(1000);
                        // The text is the "Varioation" registry value, a space, the first word of
                        // the name, a comma, then the message box text. Example: "Hi" and "Ann
                        // Lee" give "Hi Ann," followed by the message.
                        string messageText = new CRegistry().GetRegistry("Varioation") + " " + name.Split(' ')[0] + "," + tb_message.Text;
                        GroupDriver.FindElement(By.XPath("//textarea[@name='message']")).SendKeys(messageText);
                        Thread.Sleep(1000);
                        GroupDriver.FindElement(By.XPath("//button[@class='msg-form__send-button button-primary-small']")).Click();
                        dgv_linkedin.Rows[i].Selected = true;
                        new CFormControl().FormWait(20, 30);
                    }
                }
                catch (Exception) { }
            }
            Group_Stop();
        }

        /// <summary>
        /// Ticks a contiguous range of rows chosen in FrmSelect. The dialog's 1-based numbers
        /// become 0-based indices, so 3 to 5 checks rows 2, 3 and 4.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            FrmSelect fs = new FrmSelect();
            fs.ShowDialog();
            // A box left empty or not a number (as when the dialog is closed) is told as a wrong number.
            if (!int.TryParse(fs.getStartPoint(), out startpoint) || !int.TryParse(fs.getEndPoint(), out stoppoint))
            {
                MessageBox.Show("The number you’ve entered is incorrect.");
                return;
            }
            startpoint = startpoint - 1;
            stoppoint = stoppoint - 1;
            // The range is rejected when the start is past the last row or the end comes before
            // the start. An end past the last row is allowed, and the missing rows fail one by one
            // inside the loop.
            if (dgv_linkedin.Rows.Count - 1 < startpoint || stoppoint < startpoint)
            {
                MessageBox.Show("The number you’ve entered is incorrect.");
                return;
            }
            try
            {

                dgv_linkedin.ClearSelection();
                dgv_linkedin.FirstDisplayedScrollingRowIndex = startpoint;
                // Unchecking the header checkbox and calling CheckAll clears every existing tick
                // first, so only the chosen range stays checked.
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
        /// Persists the image preference that AddLinkedin reads before downloading each picture.
        /// </summary>
        private void cb_image_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_image.Checked)
            {
                registry.SetRegistry("linkedin_image", "true");
            }
            else
            {
                registry.SetRegistry("linkedin_image", "false");
            }
        }

        /// <summary>
        /// Replaces the grid with rows from a CSV of SalesNavigator records, skipping entries with
        /// an empty Name.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open csv File";
            openFileDialog.Filter = "csv files|*.csv";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                opened = true;
                dgv_linkedin.Rows.Clear();
                string filepath = Path.GetFullPath(openFileDialog.FileName);

                CCsv.SalesNavigator[] records = new CCsv().ReadCsv<CCsv.SalesNavigator>(filepath).Where(x => x.Name != "").ToArray();
                foreach (CCsv.SalesNavigator item in records)
                {
                    // Only the first comma-separated part of the URL is kept, and "sales/people"
                    // is rewritten to "in".
                    string profile = item.URL.Split(',')[0].Replace("sales/people", "in");
                    // The cells from GroupName onward are set empty, as Save and Delete read
                    // every cell.
                    dgv_linkedin.Rows.Add(false, (dgv_linkedin.RowCount + 1).ToString(), null, "", item.Name, profile, "", item.Email, "", "", "", "", "", "");
                }
            }
        }
        private void tb_users_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Besides disposing the components, this also calls Search_Stop, so the search browser is
        /// closed when the control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Search_Stop();
            base.Dispose(disposing);
        }
    }
}
