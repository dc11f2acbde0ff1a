/*
 * Runs the connection-management screen for the account picked in c_linkedin. Background threads
 * drive Chrome sessions that walk the account's connections, send templated messages, or withdraw
 * sent invitations. A scan lists profile links and skips names already recorded for this account
 * in the clean or new CSV. It opens each remaining profile in a new tab; profiles whose
 * information mentions none of the excluded locations are appended to the clean CSV and shown in
 * the grid, and the rest go through PeopleRemove. The code that adds, reads, exports, deletes and
 * messages rows all relies on one grid column order: checkbox, number, image, image URL, name,
 * information, email, phone, link, account.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using static Fresh_Lead_Generator.Classes.CCsv;
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Dialog;
using Fresh_Lead_Generator.Control.Account;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using System.Text.RegularExpressions;
using System.Net.Http;
using Keys = OpenQA.Selenium.Keys;

namespace Fresh_Lead_Generator.Control
{
    public partial class UC_Manage : UserControl
    {
        /// <summary>
        /// Holds, under the key linkedincsvfile, the path of the CSV that the two csv-based scan
        /// modes read.
        /// </summary>
        CRegistry registry = new CRegistry();
        /// <summary>
        /// Browser helper shared by the scan and withdraw workers; GetConnection and MessageStart
        /// create their own instances instead.
        /// </summary>
        CWebBrowser wb = new CWebBrowser();

        public static string LinkedinPath = "data/linkedin.csv";
        /// <summary>
        /// Kept profiles for every account live in this one file, told apart by the Account column,
        /// so every read here filters on sLinkedinUsername.
        /// </summary>
        public static string CleanPath = "data/cleanlinkdin.csv";
        /// <summary>
        /// Message templates; only rows whose Social is message are matched when a template is
        /// chosen.
        /// </summary>
        public static string MESSAGEPATH = @"data/message.csv";
        /// <summary>
        /// Read only by CheckLinkedin: a name already listed here for the current account is
        /// skipped by every scan.
        /// </summary>
        public static string NEWPATH = @"data/newlinkdin.csv";
        /// <summary>
        /// Image URL given to imported contacts; AddLinkedin compares against it and leaves the
        /// image cell empty for it instead of building a thumbnail.
        /// </summary>
        public static string DefaultImage = "https://static.licdn.com/sc/p/com.linkedin.communities-frontend%3Acommunities-frontend-static-content%2B0.1.225/f/%2Fcommunities-frontend%2Fimages%2Fghost%2Fprofile-100.png";

        /// <summary>
        /// Set by the constructor, so Instance returns the most recently created control.
        /// </summary>
        public static UC_Manage _instance;

        public UC_Manage()
        {
            InitializeComponent();
            _instance = this;
        }
        public ComboBox LinkedinAccount { get { return c_linkedin; } set { c_linkedin = value; } }
        public ComboBox MessageList { get { return comboBox_Message; } set { comboBox_Message = value; } }
        public static UC_Manage Instance { get { return _instance; } }
        /// <summary>
        /// Fills the account combo, restores the saved excluded-location text and loads the
        /// template subjects.
        /// </summary>
        private void UC_Manage_Load(object sender, EventArgs e)
        {
            new CAccount().GetAccount(Linkedin.Instance._Account, c_linkedin);
            tb_location.Text = new CRegistry().GetRegistry("clean_location");
            new CAccount().LoadMessage(comboBox_Message, MESSAGEPATH, "message");
        }
        /// <summary>
        /// Set when an account is picked. Every worker logs in with these, and every CSV filter
        /// compares the Account column against the username.
        /// </summary>
        public string sLinkedinUsername = "";
        public string sLinkedinPassword = "";

        /// <summary>
        /// Picking an account swaps the credentials and refills the grid on a background thread, so
        /// reading the clean CSV does not block the UI.
        /// </summary>
        private void c_linkedin_SelectedIndexChanged(object sender, EventArgs e)
        {
            sLinkedinUsername = c_linkedin.Text;
            sLinkedinPassword = new CAccount().GetPassword(sLinkedinUsername, Linkedin.Instance._Account);
            loadThread = new ThreadStart(() => { LoadLinkedin(CleanPath); });
            loadThread_Thread = new Thread(loadThread);
            loadThread_Thread.Start();
        }

        private void cb_linkedin_CheckedChanged(object sender, EventArgs e)
        {
            new CFormControl().CheckAll(dgv_linkedin, cb_linkedin);
        }
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            Search_Stop();
        }

        /// <summary>
        /// Swaps Start for Stop and runs the chosen scan mode on a worker thread.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            btn_Start.Visible = false;
            btn_Stop.Visible = true;
            SearchThread = new ThreadStart(Search_Start);
            SearchThread_Thread = new Thread(SearchThread);
            SearchThread_Thread.Start();
        }

        /// <summary>
        /// The scan and withdraw workers share these fields, so Search_Stop or Withdraw_Stop acts
        /// on whichever thread and driver were started last.
        /// </summary>
        public ThreadStart SearchThread;
        public Thread SearchThread_Thread;
        public IWebDriver SearchDriver;
        /// <summary>
        /// Clears the stored path first, so a cancelled or failed pick leaves the csv modes with no
        /// file, and they then do nothing. The label counts lines minus one for the header: a
        /// 101-line file shows 0 / 100.
        /// </summary>
        private void btn_csv_Click(object sender, EventArgs e)
        {
            registry.SetRegistry("linkedincsvfile", "");
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = "Open csv File";
                openFileDialog.Filter = "csv files|*.csv";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string sPath = Path.GetFullPath(openFileDialog.FileName);
                    var sLines = File.ReadAllLines(sPath);
                    label_count.Text = "0 / " + (sLines.Length - 1).ToString();
                    registry.SetRegistry("linkedincsvfile", sPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Each step is guarded on its own, so a driver that was never created does not keep the
        /// thread from being aborted. When this runs on the worker itself, Abort ends that worker.
        /// </summary>
        public void Search_Stop()
        {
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
            catch (Exception) { }
            try
            {
                SearchThread_Thread.Abort();
            }
            catch (Exception) { }
            new CFormControl().FormText("");
        }
        /// <summary>
        /// Dispatches on the Type combo text. Anything a mode lets escape falls back to the default
        /// scan, and Search_Stop always runs afterwards to close the browser and restore the
        /// buttons.
        /// </summary>
        public void Search_Start()
        {
            try
            {
                switch (comboBox_type.Text)
                {
                    case "Default":
                        GetConnectionDefault();
                        break;
                    case "X to X Using csv file":
                        GetConnectionX2X();
                        break;
                    case "Specific Titles Using csv file":
                        GetConnectionSpecificTitles();
                        break;
                }
            }
            catch
            {
                GetConnectionDefault();
            }
            Search_Stop();
        }
        /// <summary>
        /// Logs in, opens the connections list and processes profile links in page order until the
        /// limit is reached or scrolling stops adding links.
        /// </summary>
        public void GetConnectionDefault()
        {
            try
            {
                SearchDriver = wb.GoogleChrome();
                wb.LinkedinLogin(SearchDriver, sLinkedinUsername, sLinkedinPassword);
                Thread.Sleep(1000);
                wb.OffMessageBox(SearchDriver);
                SearchDriver.Navigate().GoToUrl("https://www.linkedin.com/mynetwork/invite-connect/connections/");
                Thread.Sleep(1000);
                int iLimit = int.Parse(tb_limit.Text);
                int iCount = 0;
                int i = 0;
                var profileLinks = SearchDriver.FindElements(By.XPath("//div[contains(@data-view-name, 'connections-list')]//a[contains(@data-view-name, 'connections-profile')]"));
                // The link count seen so far; the catch block compares against it to tell whether
                // scrolling loaded more connections.
                int iConnCount = profileLinks.Count;
                // The loop leaves only through the limit or through the no-growth check. Reading
                // past the end of profileLinks throws, and that sends control to the scrolling branch.
                // For example, with 40 links loaded, index 40 throws, the page scrolls, the list
                // grows to 80, and reading resumes at index 40 of the new list.
                while (true)
                {
                    try
                    {
                        try
                        {
                            // Hovering brings the link into view; a failure here is ignored and
                            // the link is still read.
                            Actions actions = new Actions(SearchDriver);
                            actions.MoveToElement(profileLinks[i]).Perform();
                        }
                        catch (Exception) { }
                        string sLink = profileLinks[i].GetAttribute("href");
                        string sName = profileLinks[i].Text;
                        i++;
                        try
                        {
                            // The link text spans several lines. When it carries the Member’s name
                            // label, the name is the second line; otherwise the first line is
                            // taken, so "Jane Doe" plus a headline line yields "Jane Doe".
                            if (sName.Contains("Member’s name"))
                            {
                                sName = sName.Split(new string[] { Environment.NewLine }, StringSplitOptions.None)[1];
                            }
                            else
                            {
                                sName = sName.Split(new string[] { Environment.NewLine }, StringSplitOptions.None)[0];
                            }
                        }
                        catch (Exception) { }
                        new CFormControl().FormText("Loading " + i.ToString() + " connections");
                        // Only names not yet recorded for this account are opened, and each one
                        // opened counts toward the limit whether GetConnection keeps it or removes
                        // it.
                        if (CheckLinkedin(sName))
                        {
                            GetConnection(SearchDriver, sLink, sName, cb_message.Checked);
                            iCount++;
                            if (iCount >= iLimit) { break; }
                        }
                    }
                    catch (Exception)
                    {
                        // Scrolls down, then polls up to five times for the list to change size
                        // before giving up.
                        wb.PageDown(SearchDriver);
                        for (int j = 0; j < 5; j++)
                        {
                            new CFormControl().FormWait(10, 10);
                            profileLinks = SearchDriver.FindElements(By.XPath("//div[contains(@data-view-name, 'connections-list')]//a[contains(@data-view-name, 'connections-profile')]"));
                            if (profileLinks.Count != iConnCount)
                            {
                                break;
                            }
                        }
                        // An unchanged count after polling means the end of the list, so the scan
                        // stops.
                        if (profileLinks.Count == iConnCount) { break; }
                        iConnCount = profileLinks.Count;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reads first and last names from the chosen CSV, then looks up the names at positions
        /// tb_start through tb_stop one by one with the connections search box.
        /// </summary>
        public void GetConnectionX2X()
        {
            try
            {
                string sPath = registry.GetRegistry("linkedincsvfile");
                if (File.Exists(sPath))
                {
                    List<string> names = new List<string>();
                    using (var reader = new StreamReader(sPath))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Splits on every comma, so a quoted field that contains a comma
                            // shifts the later columns. Any line with a cell exactly equal to
                            // First Name is treated as the header.
                            var values = line.Split(',');
                            if (!values.Contains("First Name"))
                            {
                                try
                                {
                                    // A line with a single column throws here and is skipped.
                                    names.Add(values[0] + " " + values[1]);
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    label_count.Text = "0 / " + names.Count.ToString();
                    // The two boxes are one-based positions in the list, and the stop position is
                    // inclusive: 1 and 3 process names[0], [1] and [2]. A position past the list
                    // throws outside the inner try, and the outer catch ends the run.
                    int iStart = int.Parse(tb_start.Text);
                    int iStop = int.Parse(tb_stop.Text);
                    SearchDriver = wb.GoogleChrome();
                    wb.LinkedinLogin(SearchDriver, sLinkedinUsername, sLinkedinPassword);
                    Thread.Sleep(1000);
                    wb.OffMessageBox(SearchDriver);
                    SearchDriver.Navigate().GoToUrl("https://www.linkedin.com/mynetwork/invite-connect/connections/");
                    Thread.Sleep(1000);
                    // The limit box is hidden in this mode, but its value still caps how many
                    // names are processed.
                    int iLimit = int.Parse(tb_limit.Text);
                    int iCount = 0;
                    for (int i = iStart - 1; i < iStop; i++)
                    {
                        label_count.Text = (i + 1).ToString() + " / " + names.Count.ToString();
                        if (CheckLinkedin(names[i]))
                        {
                            try
                            {
                                // Clearing with Ctrl+A and Delete removes the previous query
                                // before the next name is typed.
                                var txtSearch = SearchDriver.FindElement(By.Id("mn-connections-search-input"));
                                txtSearch.Click();
                                Thread.Sleep(1000);
                                txtSearch.SendKeys(Keys.Control + "a");
                                txtSearch.SendKeys(Keys.Delete);
                                txtSearch.SendKeys(names[i] + Keys.Control);
                                Thread.Sleep(1000);
                                // The first connection link shown after filtering is taken as the
                                // person. If none appears, FindElement throws and the name is
                                // skipped without counting toward the limit.
                                string sLink = SearchDriver.FindElement(By.XPath("//div[contains(@data-view-name, 'connections-list')]//a[contains(@data-view-name, 'connections-profile')]")).GetAttribute("href");
                                GetConnection(SearchDriver, sLink, names[i], cb_message.Checked);
                                Thread.Sleep(5000);
                                iCount++;
                                if (iCount >= iLimit) { break; }
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Goes through every name in the chosen CSV and opens a connection only when the first
        /// search result's occupation contains the title text.
        /// </summary>
        public void GetConnectionSpecificTitles()
        {
            try
            {
                string sPath = registry.GetRegistry("linkedincsvfile");
                if (File.Exists(sPath))
                {
                    List<string> names = new List<string>();
                    using (var reader = new StreamReader(sPath))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            var values = line.Split(',');
                            if (!values.Contains("First Name"))
                            {
                                try
                                {
                                    names.Add(values[0] + " " + values[1]);
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    label_count.Text = "0 / " + names.Count.ToString();
                    SearchDriver = wb.GoogleChrome();
                    wb.LinkedinLogin(SearchDriver, sLinkedinUsername, sLinkedinPassword);
                    Thread.Sleep(1000);
                    wb.OffMessageBox(SearchDriver);
                    SearchDriver.Navigate().GoToUrl("https://www.linkedin.com/mynetwork/invite-connect/connections/");
                    Thread.Sleep(1000);
                    int iLimit = int.Parse(tb_limit.Text);
                    int iCount = 0;
                    // A one-based progress counter that advances for every name, including skipped
                    // ones.
                    int i = 1;
                    foreach (string name in names)
                    {
                        label_count.Text = i.ToString() + " / " + names.Count.ToString();
                        if (CheckLinkedin(name))
                        {
                            try
                            {
                                var txtSearch = SearchDriver.FindElement(By.XPath("//input[@type='search']"));
                                txtSearch.SendKeys(Keys.Control + "a");
                                txtSearch.SendKeys(Keys.Delete);
                                txtSearch.SendKeys(name + Keys.Control);
                                Thread.Sleep(1000);
                                // Case-insensitive substring test against the whole title box:
                                // "engineer" matches "Senior Engineer at Acme". The box is
                                // multiline, and its full text, line breaks included, is a single
                                // search term.
                                if (SearchDriver.FindElement(By.XPath("//span[contains(@class, 'mn-connection-card__occupation')]")).Text.ToLower().Contains(tb_title.Text.ToLower()))
                                {
                                    string sLink = SearchDriver.FindElement(By.XPath("//div[contains(@data-view-name, 'connections-list')]//a[contains(@data-view-name, 'connections-profile')]")).GetAttribute("href");
                                    GetConnection(SearchDriver, sLink, name, cb_message.Checked);
                                    Thread.Sleep(5000);
                                    iCount++;
                                    if (iCount >= iLimit) { break; }
                                }
                            }
                            catch (Exception) { }
                        }
                        i++;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Opens the profile in a new tab and builds a record from the page the tab lands on. A
        /// record that passes the location filter may be messaged when check is set, is added to
        /// the grid and is appended to the clean CSV. Otherwise PeopleRemove runs on it. The tab is
        /// always closed afterwards, so the caller's list page stays in the remaining tab.
        /// </summary>
        public void GetConnection(IWebDriver driver, string url, string name, bool check)
        {
            CWebBrowser wb = new CWebBrowser();
            new CFormControl().FormText("Getting profile");
            wb.NewTabRefresh(driver, url);
            Thread.Sleep(2500);
            // Linkedin takes driver.Url, the address actually reached, rather than the url
            // argument. Email holds whatever FindEmailConnection returns; AddLinkedin later pulls
            // the email and the phone out of it.
            CLinkedinCleanUser cLinkedin = new CLinkedinCleanUser()
            {
                Username = name,
                Linkedin = driver.Url,
                Image = wb.GetImageOfUser(driver),
                Information = wb.GetProfileOfUser(driver),
                Email = wb.FindEmailConnection(driver),
                Account = sLinkedinUsername
            };
            if (CheckConnection(cLinkedin.Image, cLinkedin.Information))
            {
                if (check)
                {
                    // cb_duplicate selects SendMessage over SendManageMessage; both receive the
                    // template text and the personalization flag.
                    if (cb_duplicate.Checked)
                    {
                        wb.SendMessage(driver, cLinkedin.Username, tb_message.Text, sLinkedinUsername, cb_personalization.Checked);
                    }
                    else
                    {
                        wb.SendManageMessage(driver, cLinkedin.Username, tb_message.Text, sLinkedinUsername, cb_personalization.Checked);
                    }
                }
                // The grid row is built on its own thread, so making the thumbnail does not hold
                // up the browser loop. The CSV append on the next line does not wait for it.
                Thread thread = new Thread(() => { AddLinkedin(cLinkedin); });
                thread.Start();
                new CCsv().AppendCsv(cLinkedin, CleanPath);
            }
            else
            {
                wb.PeopleRemove(driver);
                Thread.Sleep(2000);
            }
            wb.CloseLastTab(driver);
            new CFormControl().FormWait(10, 20);
        }
        /// <summary>
        /// Returns false when the name is already recorded for the current account in the clean CSV
        /// or the new CSV. Matching is substring in either direction: a stored "Jane Doe" blocks
        /// "Jane Doe, PhD", and a stored "Jan" blocks "Jane Doe" too. Empty usernames are excluded,
        /// because every string contains the empty string. A file that cannot be read counts as
        /// having no match.
        /// </summary>
        private bool CheckLinkedin(string name)
        {
            try
            {
                List<CLinkedinCleanUser> cleanMatches = new CCsv().ReadCsv<CLinkedinCleanUser>(CleanPath).FindAll(
                    x => (x.Username.Contains(name) || name.Contains(x.Username)) && x.Username != "" && x.Account == sLinkedinUsername);
                if (cleanMatches.Count != 0) { return false; }
            }
            catch (Exception) { }
            try
            {
                List<CLinkedinRecentlyUser> newMatches = new CCsv().ReadCsv<CLinkedinRecentlyUser>(NEWPATH).FindAll(
                    x => (x.Username.Contains(name) || name.Contains(x.Username)) && x.Username != "" && x.Account == sLinkedinUsername);
                if (newMatches.Count != 0) { return false; }
            }
            catch (Exception) { }
            return true;
        }
        /// <summary>
        /// Rejects a profile whose information mentions any excluded location, ignoring case. The
        /// list is split on line breaks and commas and each entry trimmed, so "London, Paris"
        /// yields "London" and "Paris". Empty entries from doubled separators are ignored.
        /// </summary>
        private bool CheckConnection(string image, string information)
        {
            string[] locations = tb_location.Text.Split(new string[] { Environment.NewLine, "," }, StringSplitOptions.None);
            foreach (string location in locations)
            {
                if (information.ToLower().Contains(location.Trim().ToLower()) && location.Trim() != "")
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Called from worker threads, whether scan helpers or the grid reload. The slow steps
        /// (thumbnail, email and phone extraction) run on the calling thread, and only the row
        /// insertion is marshalled to the UI thread through Invoke.
        /// </summary>
        private void AddLinkedin(CLinkedinCleanUser cLinkedinCleanUser)
        {
            var cForm = new CFormControl();
            Image img = null;
            // Rows with DefaultImage keep a null image cell.
            if (cLinkedinCleanUser.Image != DefaultImage)
            {
                img = cForm.ChangeImageSize(cLinkedinCleanUser.Image, 50, 50);
            }
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            string email = cForm.SearchEmail(cLinkedinCleanUser.Email);
            string phone = cForm.SearchPhone(cLinkedinCleanUser.Email);
            try
            {
                // Strips the contact-info path segment, so the stored link points at the profile
                // itself.
                cLinkedinCleanUser.Linkedin = cLinkedinCleanUser.Linkedin.Replace("/detail/contact-info/", "");
            }
            catch (Exception) { }
            Invoke(new MethodInvoker(delegate ()
            {
                dgv_linkedin.ScrollBars = ScrollBars.Vertical;
                // Values follow the grid column order that GetLinkedin reads back by index. The
                // number is the row count plus one at the moment of insertion, so rows are
                // numbered in arrival order.
                dgv_linkedin.Rows.Add(false, (dgv_linkedin.Rows.Count + 1).ToString(), img, cLinkedinCleanUser.Image,
                    cLinkedinCleanUser.Username, cLinkedinCleanUser.Information, email, phone, cLinkedinCleanUser.Linkedin, cLinkedinCleanUser.Account);
                dgv_linkedin.FirstDisplayedScrollingRowIndex = dgv_linkedin.RowCount - 1;
                tb_contact.Text = dgv_linkedin.Rows.Count.ToString();
            }));
        }

        /// <summary>
        /// Rebuilds the grid from a profile CSV, keeping the current account's rows. Accounts are
        /// compared with spaces removed on both sides, so "a b@x" matches "ab@x".
        /// </summary>
        private void LoadLinkedin(string path)
        {
            // Account changes and imports each start a load; one at a time, so rows are not added
            // twice or mixed.
            lock (dgv_linkedin)
            try
            {
                Invoke(new MethodInvoker(delegate () { dgv_linkedin.Rows.Clear(); tb_contact.Text = "0"; }));
                List<CLinkedinCleanUser> linkedins = new CCsv().ReadCsv<CLinkedinCleanUser>(path);
                foreach (CLinkedinCleanUser linkedin in linkedins)
                {
                    if (linkedin.Username != "" && linkedin.Account.Replace(" ", "") == sLinkedinUsername.Replace(" ", ""))
                    {
                        AddLinkedin(linkedin);
                    }
                }
                // The fallback to the older row layout runs only when the file yields no rows at
                // all, not when every row belongs to other accounts. Old rows are shown whatever
                // their owner, with Account left unset.
                if (linkedins.Count == 0)
                {
                    List<CLinkedinCleanUserOld> linkedinOlds = new CCsv().ReadCsv<CLinkedinCleanUserOld>(path);
                    foreach (CLinkedinCleanUserOld linkedinOld in linkedinOlds)
                    {
                        if (linkedinOld.Username != "")
                        {
                            CLinkedinCleanUser linkedin = new CLinkedinCleanUser()
                            {
                                Username = linkedinOld.Username,
                                Information = linkedinOld.Information,
                                Email = linkedinOld.Email,
                                Linkedin = linkedinOld.Linkedin,
                                Image = linkedinOld.Image,
                            };
                            AddLinkedin(linkedin);
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Turns grid row i back into a record from the cell indexes used by AddLinkedin. A
        /// non-empty phone cell is appended to the email on a new line, giving the combined form
        /// that SearchEmail and SearchPhone split apart.
        /// </summary>
        private CLinkedinCleanUser GetLinkedin(int i)
        {
            string email = dgv_linkedin.Rows[i].Cells[6].Value.ToString();
            if (dgv_linkedin.Rows[i].Cells[7].Value.ToString() != "")
            {
                email = email + Environment.NewLine + dgv_linkedin.Rows[i].Cells[7].Value.ToString();
            }
            return new CLinkedinCleanUser()
            {
                Image = dgv_linkedin.Rows[i].Cells[3].Value.ToString(),
                Username = dgv_linkedin.Rows[i].Cells[4].Value.ToString(),
                Information = dgv_linkedin.Rows[i].Cells[5].Value.ToString(),
                Email = email,
                Linkedin = dgv_linkedin.Rows[i].Cells[8].Value.ToString(),
                Account = dgv_linkedin.Rows[i].Cells[9].Value.ToString()
            };
        }

        /// <summary>
        /// Exports only the checked rows to a new CSV chosen by the user; the default file name
        /// starts with today's date. Cancelling the dialog writes nothing.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            var cForm = new CFormControl();
            cForm.EventClick(btn_Event);
            if (cForm.CheckCount(dgv_linkedin) == 0)
            {
                MessageBox.Show("Please select an profile row first!");
                return;
            }
            var saveFileDialog = new SaveFileDialog();
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            saveFileDialog.FileName = date + "- linkedin (LI Rapid Group Builder).csv";
            saveFileDialog.Filter = "csv files|*.csv";
            string path = "";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                path = Path.GetFullPath(saveFileDialog.FileName);
                List<CLinkedinCleanUser> linkedins = new List<CLinkedinCleanUser>();
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value))
                    {
                        linkedins.Add(GetLinkedin(i));
                    }
                }
                new CCsv().SaveCsv(linkedins, path);
            }
        }

        /// <summary>
        /// Removes every clean-CSV row whose username exactly equals a checked row's name for the
        /// current account, so several stored rows with the same name all go. The whole file is
        /// rewritten. If that fails, the error is shown and the grid is left as it was.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            try
            {
                List<CLinkedinCleanUser> cLinkedinCleanUsers = new CCsv().ReadCsv<CLinkedinCleanUser>(CleanPath);
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value))
                    {
                        string name = dgv_linkedin.Rows[i].Cells[4].Value.ToString();
                        cLinkedinCleanUsers.RemoveAll(a => a.Username == name && a.Account == sLinkedinUsername);
                    }
                }
                new CCsv().SaveCsv(cLinkedinCleanUsers, CleanPath);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            new CFormControl().DeleteRowsNumber(dgv_linkedin);
            tb_contact.Text = dgv_linkedin.Rows.Count.ToString();
        }

        /// <summary>
        /// Persists the excluded-location list on every keystroke, so it is restored the next time
        /// the control loads.
        /// </summary>
        private void tb_location_TextChanged(object sender, EventArgs e)
        {
            new CRegistry().SetRegistry("clean_location", tb_location.Text);
        }

        /// <summary>
        /// Copies the body of the first template whose subject matches the chosen text; with no
        /// match the message box keeps its old text.
        /// </summary>
        private void comboBox_Message_SelectedIndexChanged(object sender, EventArgs e)
        {
            var messages = new CCsv().ReadCsv<Inbox>(MESSAGEPATH);
            foreach (Inbox message in messages)
            {
                if (message.Subject == comboBox_Message.Text && message.Social == "message")
                {
                    tb_message.Text = message.Message;
                    break;
                }
            }
        }

        /// <summary>
        /// Swaps Send for Stop and messages the checked rows on a worker thread.
        /// </summary>
        private void btn_Send_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            btn_Send.Visible = false;
            btn_stop1.Visible = true;
            messageThread = new ThreadStart(MessageStart);
            messageThread_Thread = new Thread(messageThread);
            messageThread_Thread.Start();
        }
        private void btn_stop1_Click(object sender, EventArgs e)
        {
            MessageStop();
        }
        /// <summary>
        /// Mirrors Search_Stop for the messaging driver and thread.
        /// </summary>
        private void MessageStop()
        {
            try
            {
                btn_Send.Visible = true;
                btn_stop1.Visible = false;
            }
            catch (Exception) { }
            try
            {
                messageDriver.Quit();
            }
            catch (Exception) { }
            try
            {
                messageThread_Thread.Abort();
            }
            catch (Exception) { }
            new CFormControl().FormText("");
        }

        /// <summary>
        /// Kept apart from the search fields, so stopping the messaging run does not quit a scan's
        /// browser, and the reverse holds too.
        /// </summary>
        ThreadStart messageThread;
        Thread messageThread_Thread;
        IWebDriver messageDriver;
        /// <summary>
        /// Logs in once, then visits each checked row's link and sends the template with the
        /// attach-link text on a following line. An empty attach box still leaves a trailing line
        /// break. A row that fails is skipped, and the run always ends in MessageStop.
        /// </summary>
        private void MessageStart()
        {
            try
            {
                CWebBrowser wb = new CWebBrowser();
                messageDriver = wb.GoogleChrome();
                wb.LinkedinLogin(messageDriver, sLinkedinUsername, sLinkedinPassword);
                Thread.Sleep(1500);
                wb.OffMessageBox(messageDriver);
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value))
                    {
                        try
                        {
                            dgv_linkedin.Rows[i].Selected = true;
                            var name = dgv_linkedin.Rows[i].Cells[4].Value.ToString();
                            var sLink = dgv_linkedin.Rows[i].Cells[8].Value.ToString();
                            var msg = tb_message.Text;
                            messageDriver.Navigate().GoToUrl(sLink);
                            Thread.Sleep(1000);
                            if (cb_duplicate.Checked)
                            {
                                wb.SendMessage(messageDriver, name, msg + Environment.NewLine + txtAttachFile.Text, sLinkedinUsername, cb_personalization.Checked);
                            }
                            else
                            {
                                wb.SendManageMessage(messageDriver, name, msg + Environment.NewLine + txtAttachFile.Text, sLinkedinUsername, cb_personalization.Checked);
                            }
                            new CFormControl().FormWait(20, 30);
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception) { }
            MessageStop();
        }

        /// <summary>
        /// The grid reload thread. Imports abort it before starting a fresh one, and LoadLinkedin
        /// runs one load at a time, so two reloads never add rows to the grid at the same time.
        /// </summary>
        private ThreadStart loadThread;
        private Thread loadThread_Thread;
        /// <summary>
        /// Row shape for imported contact files; ReadCsv fills these properties from the chosen
        /// file.
        /// </summary>
        public class Contact
        {
            public string code { get; set; }
            public string name { get; set; }
            public string email { get; set; }
            public string title { get; set; }
            public string company { get; set; }
            public string address { get; set; }
            public string userid { get; set; }
        }
        /// <summary>
        /// Converts imported contacts into records owned by the current account. Information is
        /// title, company and address on three lines, and the link is built from code. All records
        /// are appended to the clean CSV with no duplicate check, then the grid is reloaded from
        /// that file.
        /// </summary>
        private void LoadCSVFile(List<Contact> collection)
        {
            List<CLinkedinCleanUser> cLinkedinCleanUsers = new List<CLinkedinCleanUser>();
            foreach (Contact contact in collection)
            {
                CLinkedinCleanUser cLinkedinCleanUser = new CLinkedinCleanUser()
                {
                    Username = contact.name,
                    Information = contact.title + Environment.NewLine + contact.company +Environment.NewLine+ contact.address,
                    Email = contact.email,
                    Linkedin = "https://www.linkedin.com/in/" + contact.code,
                    Image = DefaultImage,
                    Account = sLinkedinUsername,
                };
                cLinkedinCleanUsers.Add(cLinkedinCleanUser);
            }
            // AppendCsv throws when the saved file can't be read whole; the file stays as it is.
            try { new CCsv().AppendCsv(cLinkedinCleanUsers, CleanPath); }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            try
            {
                loadThread_Thread.Abort();
            }
            catch (Exception) { }
            loadThread = new ThreadStart(() => { LoadLinkedin(CleanPath); });
            loadThread_Thread = new Thread(loadThread);
            loadThread_Thread.Start();
        }
        private void btn_Open_Click(object sender, EventArgs e)
        {
            // Opens the import menu just below and right of the Open button.
            contextMenuStrip1.Show(btn_Open, 23, 23);
        }
        /// <summary>
        /// Imports a saved profile CSV into the clean CSV and then reloads the grid from the clean
        /// file. Rows for the current account are taken as they are. Only if none exist is the file
        /// read in the older layout, and those rows are stamped with the current account. Importing
        /// the same file twice stores its rows twice.
        /// </summary>
        private void loadSaveFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open csv File";
            openFileDialog.Filter = "csv files|*.csv";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                dgv_linkedin.Rows.Clear();
                string sPath = Path.GetFullPath(openFileDialog.FileName);
                List<CLinkedinCleanUser> cLinkedinCleanUsers = new List<CLinkedinCleanUser>();
                try
                {
                    List<CLinkedinCleanUser> savedUsers = new CCsv().ReadCsv<CLinkedinCleanUser>(sPath);
                    foreach (CLinkedinCleanUser savedUser in savedUsers)
                    {
                        if (savedUser.Username != "" && savedUser.Account == sLinkedinUsername)
                        {
                            cLinkedinCleanUsers.Add(savedUser);
                        }
                    }
                    if (cLinkedinCleanUsers.Count == 0)
                    {
                        List<CLinkedinCleanUserOld> oldUsers = new CCsv().ReadCsv<CLinkedinCleanUserOld>(sPath);
                        foreach (CLinkedinCleanUserOld oldUser in oldUsers)
                        {
                            if (oldUser.Username != "")
                            {
                                CLinkedinCleanUser user = new CLinkedinCleanUser()
                                {
                                    Username = oldUser.Username,
                                    Information = oldUser.Information,
                                    Email = oldUser.Email,
                                    Linkedin = oldUser.Linkedin,
                                    Image = oldUser.Image,
                                    Account = sLinkedinUsername,
                                };
                                cLinkedinCleanUsers.Add(user);
                            }
                        }
                    }
                }
                catch (Exception) { }
                new CCsv().AppendCsv(cLinkedinCleanUsers, CleanPath);
                try
                {
                    loadThread_Thread.Abort();
                }
                catch (Exception) { }
                loadThread = new ThreadStart(() => { LoadLinkedin(CleanPath); });
                loadThread_Thread = new Thread(loadThread);
                loadThread_Thread.Start();
            }
        }

        private void loadLinkedinGroupMeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open csv File";
            openFileDialog.Filter = "csv files|*.csv";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var sPath = Path.GetFullPath(openFileDialog.FileName);
                // The file is read on the UI thread; conversion and saving run on a worker.
                List<Contact> collection = new CCsv().ReadCsv<Contact>(sPath);
                Thread thread = new Thread(() => { LoadCSVFile(collection); });
                thread.Start();
            }
        }

        /// <summary>
        /// Shows the inputs each scan mode reads. The stop and limit boxes sit in the same spot, so
        /// only one of them is visible at a time.
        /// </summary>
        private void comboBox_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_type.Text)
            {
                case "Default":
                    label_limit.Visible = true;
                    tb_limit.Visible = true;
                    tb_start.Visible = false;
                    tb_stop.Visible = false;
                    label_count.Visible = false;
                    btn_csv.Visible = false;
                    tb_title.Visible = false;
                    break;
                case "X to X Using csv file":
                    tb_start.Visible = true;
                    tb_stop.Visible = true;
                    label_count.Visible = true;
                    btn_csv.Visible = true;
                    label_limit.Visible = false;
                    tb_limit.Visible = false;
                    tb_title.Visible = false;
                    break;
                case "Specific Titles Using csv file":
                    label_limit.Visible = true;
                    tb_limit.Visible = true;
                    label_count.Visible = true;
                    btn_csv.Visible = true;
                    tb_title.Visible = true;
                    tb_start.Visible = false;
                    tb_stop.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// The dialog returns one-based row numbers, which become zero-based indexes: 5 to 10
        /// checks rows 4 through 9. A start past the last row or an end before the start is
        /// rejected. An end past the last row is tolerated, because each missing row fails in its
        /// own catch.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            int iStartRow = 100000, iEndRow = 10000;
            FrmSelect form = new FrmSelect();
            form.ShowDialog();
            // A box left empty or not a number (as when the dialog is closed) is told as a wrong number.
            if (!int.TryParse(form.getStartPoint(), out iStartRow) || !int.TryParse(form.getEndPoint(), out iEndRow))
            {
                MessageBox.Show("The number you’ve entered is incorrect.");
                return;
            }
            iStartRow = iStartRow - 1;
            iEndRow = iEndRow - 1;
            if (dgv_linkedin.Rows.Count - 1 < iStartRow || iEndRow < iStartRow)
            {
                MessageBox.Show("The number you’ve entered is incorrect.");
                return;
            }
            try
            {
                dgv_linkedin.ClearSelection();
                dgv_linkedin.FirstDisplayedScrollingRowIndex = iStartRow;
                // Unchecking first and then clearing explicitly makes sure earlier checks are
                // removed, because setting Checked to a value it already has raises no event.
                cb_linkedin.Checked = false;
                new CFormControl().CheckAll(dgv_linkedin, cb_linkedin);
                for (int i = iStartRow; i <= iEndRow; i++)
                {
                    try
                    {
                        dgv_linkedin.Rows[i].Cells[0].Value = true;
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Disables the button for the run and reuses the search thread and driver fields, so
        /// Withdraw_Stop quits whatever driver they hold.
        /// </summary>
        private void btn_withdraw_Click(object sender, EventArgs e)
        {
            btn_withdraw.Enabled = false;
            SearchThread = new ThreadStart(Withdraw_Start);
            SearchThread_Thread = new Thread(SearchThread);
            SearchThread_Thread.Start();
        }
        public void Withdraw_Stop()
        {
            new CFormControl().FormText("");
            try
            {
                btn_withdraw.Enabled = true;
            }
            catch (Exception) { }
            try
            {
                SearchDriver.Quit();
            }
            catch (Exception) { }
            try
            {
                SearchThread_Thread.Abort();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Walks up to 50 pages of sent invitations, examines up to 100 list items per page by
        /// one-based position, and withdraws the old ones. When a page has no Next button, the
        /// click throws, the outer catch ends the run, and Withdraw_Stop always follows.
        /// </summary>
        public void Withdraw_Start()
        {
            try
            {
                SearchDriver = wb.GoogleChrome();
                wb.LinkedinLogin(SearchDriver, sLinkedinUsername, sLinkedinPassword);
                Thread.Sleep(1000);
                SearchDriver.Navigate().GoToUrl("https://www.linkedin.com/mynetwork/invitation-manager/sent/");
                Thread.Sleep(1000);
                string itemXpath = "(//div[contains(@role, 'listitem')])";
                for (int i = 0; i < 50; i++)
                {
                    var listItems = SearchDriver.FindElements(By.XPath(itemXpath));
                    for (int j = 1; j <= 100; j++)
                    {
                        try
                        {
                            var paragraphs = SearchDriver.FindElements(By.XPath(itemXpath + "[" + j.ToString() + "]//p"));
                            string sDate = "";
                            foreach (var paragraph in paragraphs)
                            {
                                if (paragraph.Text.Contains("Sent"))
                                {
                                    sDate = paragraph.Text;
                                    wb.ElementHover(SearchDriver, paragraph);
                                    // Anything mentioning a month is withdrawn under either
                                    // setting. A text with weeks qualifies only under 14 days, and
                                    // only when its number, the word after Sent ("Sent 3 weeks
                                    // ago"), is 2 or more. With 30 days chosen, only month texts
                                    // qualify.
                                    if ((sDate.Contains("weeks") && int.Parse(sDate.Split(' ')[1]) >= 2 && cb_day.Text == "14 days") || sDate.Contains("month"))
                                    {
                                        try
                                        {
                                            // Clicks the item's withdraw button, then a second
                                            // button located by its exact class attribute.
                                            SearchDriver.FindElement(By.XPath(itemXpath + "[" + j.ToString() + "]//button[@data-view-name='sent-invitations-withdraw-single']")).Click();
                                            Thread.Sleep(5000);
                                            SearchDriver.SwitchTo().DefaultContent();
                                            new CFormControl().FormWait(5, 5);
                                            SearchDriver.FindElement(By.XPath("//button[@class='_77e94488 da1df102 _71784eac ad8b4162 _7a0226be _4e94c2a0 a9dcf508 a7d2c90e _6e2735f9 a7608fd7 _7f03751d _20bcaae3 _378a8b31']")).Click();
                                            new CFormControl().FormWait(5, 5);
                                            // Steps back so the same position is checked again,
                                            // for the item that moves into it once the withdrawn
                                            // one leaves the list.
                                            j--;
                                        }
                                        catch (Exception) { }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure on an item, including one with no elements at that
                            // position, scrolls down and waits before moving to the next position.
                            wb.PageDown(SearchDriver);
                            new CFormControl().FormWait(10, 10);
                        }
                    }
                    SearchDriver.FindElement(By.XPath("//button[@aria-label='Next']")).Click();
                    new CFormControl().FormWait(10, 10);
                }
            }
            catch (Exception) { }
            Withdraw_Stop();
        }
    }
}
