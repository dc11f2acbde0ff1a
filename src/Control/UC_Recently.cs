/*
 * Lets the user pick an account, scan its connections list in a Selenium-driven Chrome session,
 * and keep people connected within a chosen period in a grid backed by the NEWPATH CSV. Start,
 * Message and follow-up buttons each launch a worker thread that owns a browser driver. The
 * matching stop methods quit that driver and abort the thread, and the scan and send loops call
 * them themselves when they finish. AddLinkedin and GetLinkedin share one fixed column layout for
 * the grid. In the Reply column, "1" marks a sent first message and "2", "3" or "4" the number of
 * the last follow-up sent. Delete and Move rewrite the CSV without the checked names, and Move
 * also appends them to the clean list, which the scan checks so that people already handled are
 * skipped.
 */
using Bunifu.Framework.UI;
using Fresh_Lead_Generator.Classes;
using static Fresh_Lead_Generator.Classes.CCsv;
using Fresh_Lead_Generator.Control.Account;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Fresh_Lead_Generator.Control
{
    public partial class UC_Recently : UserControl
    {
        /// <summary>
        /// Set by the constructor, so it holds the most recently created control and is null until
        /// one is built.
        /// </summary>
        public static UC_Recently _instance;

        /// <summary>
        /// Scan worker state: Search_Stop quits SearchDriver and aborts SearchThread_Thread, and
        /// either may still be null if no scan has started, which the empty catches absorb.
        /// </summary>
        public ThreadStart SearchThread;
        public Thread SearchThread_Thread = null;
        public IWebDriver SearchDriver = null;

        /// <summary>
        /// Both paths are relative, so the files resolve against the process working directory.
        /// </summary>
        public static string NEWPATH = "data/newlinkdin.csv";
        public static string MESSAGEPATH = "data/message.csv";

        /// <summary>
        /// One slot for the first-message sender and one for the follow-up sender, so each stop
        /// method closes its own sender's driver and thread.
        /// </summary>
        ThreadStart messageThread;
        Thread messageThread_Thread = null;
        IWebDriver messageDriver = null;
        ThreadStart secondThread;
        Thread secondThread_Thread = null;
        IWebDriver secondDriver = null;

        public ComboBox LinkedinAccount
        {
            get { return c_linkedin; }
            set { c_linkedin = value; }
        }
        public ComboBox MessageList
        {
            get { return comboBox_Message; }
            set { comboBox_Message = value; }
        }
        public ComboBox SecondList
        {
            get { return comboBox_second; }
            set { comboBox_second = value; }
        }
     

        /// <summary>
        /// The username also serves as the Account key that filters and tags every stored contact
        /// row.
        /// </summary>
        public string sLinkedinUsername = "";
        public string sLinkedinPassword = "";

        public UC_Recently()
        {
            InitializeComponent();
            _instance = this;
        }
        public static UC_Recently Instance { get { return _instance; } }

        /// <summary>
        /// Errors while reading accounts are swallowed, leaving the account list empty, while the
        /// two template lists are still filled from MESSAGEPATH using the kind tags "message" and
        /// "second" that the senders later match on.
        /// </summary>
        private void UC_Recently_Load(object sender, EventArgs e)
        {
            try
            {
                new CAccount().GetAccount(Linkedin.Instance._Account, c_linkedin);
            }
            catch (Exception) { }

            new CAccount().LoadMessage(comboBox_Message, MESSAGEPATH, "message");
            new CAccount().LoadMessage(comboBox_second, MESSAGEPATH, "second");
        }

        /// <summary>
        /// Reloads the grid on a separate thread so the form stays responsive while the CSV is
        /// read.
        /// </summary>
        private void c_linkedin_SelectedIndexChanged(object sender, EventArgs e)
        {
            sLinkedinUsername = c_linkedin.Text;
            sLinkedinPassword = new CAccount().GetPassword(sLinkedinUsername,Linkedin.Instance._Account);
            Thread thread = new Thread(LoadLinkedin);
            thread.Start();
        }
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            Search_Stop();
        }
        /// <summary>
        /// Callable from the scan thread itself, in which case Abort targets the current thread and
        /// ends the scan loop at once; each step is wrapped so a missing driver or thread does not
        /// stop the rest.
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
            catch (Exception) { }
            try
            {
                SearchThread_Thread.Abort();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The Start and Stop buttons share one location, and swapping their visibility makes them
        /// act as a single toggle.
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
        /// Cards are addressed by a 1-based XPath index i. When card i cannot be read, the page is
        /// scrolled and the code waits. If the card count still equals the count taken before that
        /// scroll, the list is treated as exhausted and the loop ends.
        /// </summary>
        private void Search_Start()
        {
            CWebBrowser cWebBrowser = new CWebBrowser();
            try
            {
                SearchDriver = cWebBrowser.GoogleChrome();
                cWebBrowser.LinkedinLogin(SearchDriver, sLinkedinUsername, sLinkedinPassword);
                SearchDriver.Navigate().GoToUrl("https://www.linkedin.com/mynetwork/invite-connect/connections/");
                Thread.Sleep(1000);
                int i = 1;
                string xpath = "(//div[contains(@data-view-name, 'connections-list')])";
                long cardCount = SearchDriver.FindElements(By.XPath(xpath)).Count;
                string timeText = string.Empty;
                while (true)
                {
                    try
                    {
                        string url = SearchDriver.FindElement(By.XPath(xpath + "[" + i.ToString() + "]" + "//a")).GetAttribute("href");
                        string name = SearchDriver.FindElement(By.XPath(xpath + "[" + i.ToString() + "]" + "//p")).Text;
                        foreach (IWebElement item in SearchDriver.FindElements(By.XPath(xpath + "[" + i.ToString() + "]" + "//p")))
                        {
                            // "Connected on" is 12 characters, so Substring(12) keeps the date
                            // text after it, including its leading space, which DateTime.Parse
                            // accepts.
                            if (item.Text.Trim().Contains("Connected on"))
                            {
                                timeText = item.Text.Substring(12);
                                break;
                            }
                        }
                        i++;
                        // An old enough card ends the whole scan rather than skipping one card,
                        // because the list is read from the top and later cards are taken as
                        // older.
                        if (!CheckTime(timeText))
                        {
                            Search_Stop();
                        }
                        // Only people not already in the grid or the clean list are opened and
                        // stored.
                        if (CheckLinkedin(name))
                        {
                            GetConnection(SearchDriver, url, name,cb_message.Checked);
                        }
                    }
                    catch (Exception)
                    {
                        cWebBrowser.PageDown(SearchDriver);
                        new CFormControl().FormWait(10, 10);
                        if (SearchDriver.FindElements(By.XPath(xpath)).Count == cardCount)
                        {
                            break; 
                        }
                        cardCount = SearchDriver.FindElements(By.XPath(xpath)).Count;
                    }
                }
            }
            catch (Exception) { }
            Search_Stop();
        }
        /// <summary>
        /// Opens the profile in a new tab and fills the record from it. When check is set, it sends
        /// the template whose Subject matches the first-message combo and marks Reply "1". The row
        /// is added to the grid on another thread while the record is appended to NEWPATH, and the
        /// tab is then closed before a random wait.
        /// </summary>
        public void GetConnection(IWebDriver driver, string url, string name, bool check)
        {
            CWebBrowser cWebBrowser = new CWebBrowser();
            new CFormControl().FormText("Getting profile");
            cWebBrowser.NewTabRefresh(driver, url);
            Thread.Sleep(2500);
            CCsv.CLinkedinRecentlyUser cLinkedinRecentlyUser = new CCsv.CLinkedinRecentlyUser()
            {
                Username = name,
                Image = cWebBrowser.GetImageOfUser(driver),
                Information = cWebBrowser.GetProfileOfUser(driver),
                Email = cWebBrowser.FindEmailConnection(driver),
                Linkedin = url,
                Reply = "",
                 Account = sLinkedinUsername
            };
            if (check)
            {
                // If sending fails, Reply stays empty, but the contact is still stored and shown.
                try
                {
                    string text = "";
                    List<CCsv.Inbox> inboxes = new CCsv().ReadCsv<CCsv.Inbox>(UC_Recently.MESSAGEPATH);
                    foreach (CCsv.Inbox item in inboxes)
                    {
                        if (item.Subject == comboBox_Message.Text && item.Social == "message")
                        {
                            text = item.Message;
                            break;
                        }
                    }
                    cWebBrowser.SendManageMessage(driver, name, text, sLinkedinUsername, cb_personalization.Checked);
                    cLinkedinRecentlyUser.Reply = "1";
                }
                catch (Exception) { }
            }
            // AddLinkedin marshals to the UI thread with Invoke, and starting it on its own thread
            // keeps this scan thread from waiting on the UI.
            Thread thread = new Thread(() =>
            {
                AddLinkedin(cLinkedinRecentlyUser);
            });
            thread.Start();
            new CCsv().AppendCsv<CCsv.CLinkedinRecentlyUser>(cLinkedinRecentlyUser, NEWPATH);
            cWebBrowser.CloseLastTab(driver);
            new CFormControl().FormWait(20, 30);
        }
        /// <summary>
        /// CheckTime runs on the scan thread, so the combo text is read through Invoke when the
        /// call comes from off the UI thread.
        /// </summary>
        private string GetComboTime()
        {
            if (cb_days.InvokeRequired)
            {
                return (string)cb_days.Invoke(
                            new Func<string>(() =>  cb_days.Text ));
            }
            else
            {
                return cb_days.Text;
            }
        }
        /// <summary>
        /// Turns the period combo into a day count from its first word: "3 days ago" gives 3, "2
        /// weeks ago" gives 14 and "3 months ago" gives 90. Unparseable text keeps the default of
        /// 7. It returns false only when the connection date parses and falls before today minus
        /// that count. An unparseable date counts as recent.
        /// </summary>
        private bool CheckTime(string time)
        {
            int days = 7;
            try
            {
                try
                {
                    int number = int.Parse(GetComboTime().Split(' ')[0]);
                    if (GetComboTime().Contains("day"))
                    {
                        days = number;
                    }
                    if (GetComboTime().Contains("week"))
                    {
                        days = number * 7;
                    }
                    if (GetComboTime().Contains("month"))
                    {
                        days = number * 30;
                    }
                }
                catch (Exception) { }
                DateTime cutoff = DateTime.Today.AddDays(-days);
                DateTime connectedOn = DateTime.Parse(time, CultureInfo.InvariantCulture);
                if (cutoff > connectedOn)
                {
                    return false;
                }
            }
            catch (Exception) { }
            return true;
        }
        /// <summary>
        /// Matching goes both ways by substring, so "Ann" and "Ann Lee" count as the same person.
        /// Grid rows are checked against column 4, the name column.
        /// </summary>
        private bool CheckLinkedin(string name)
        {
            for (int i = 0; i < dgv_linkedin.RowCount; i++)
            {
                if (dgv_linkedin.Rows[i].Cells[4].Value.ToString().Contains(name) || name.Contains(dgv_linkedin.Rows[i].Cells[4].Value.ToString()))
                {
                    return false;
                }
            }
            try
            {
                List<CCsv.CLinkedinCleanUser> cLinkedinUsers = new CCsv().ReadCsv<CCsv.CLinkedinCleanUser>("data/cleanlinkdin.csv");
                foreach (CCsv.CLinkedinCleanUser item in cLinkedinUsers)
                {
                    // A blank stored name would be contained in every name, so it is excluded from
                    // causing a match.
                    if (item.Username.Contains(name) || name.Contains(item.Username))
                    {
                        if (item.Username != "")
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception) { }
            return true;
            
        }
        /// <summary>
        /// Builds a grid row in the fixed column order: check, number, thumbnail, image path, name,
        /// information, email, phone, link, reply and account. Email and phone are both extracted
        /// from the single Email field. The row number is Rows.Count + 1, taken before the row is
        /// added.
        /// </summary>
        private void AddLinkedin(CCsv.CLinkedinRecentlyUser cLinkedinRecentlyUser)
        {
            CFormControl cForm = new CFormControl();
            Image img = cForm.ChangeImageSize(cLinkedinRecentlyUser.Image, 50, 50);
            string email = cForm.SearchEmail(cLinkedinRecentlyUser.Email);
            string phone = cForm.SearchPhone(cLinkedinRecentlyUser.Email);
            CheckForIllegalCrossThreadCalls = false;
            Invoke((MethodInvoker)(() =>
            {
                dgv_linkedin.ScrollBars = ScrollBars.Vertical;
                // Scrolling to the last row keeps the newest contact in view while a scan adds
                // rows.
                dgv_linkedin.Rows.Add(false, (dgv_linkedin.Rows.Count + 1).ToString(), img, cLinkedinRecentlyUser.Image, cLinkedinRecentlyUser.Username,
                               cLinkedinRecentlyUser.Information,
                                email, phone, cLinkedinRecentlyUser.Linkedin, cLinkedinRecentlyUser.Reply,cLinkedinRecentlyUser.Account);
                dgv_linkedin.FirstDisplayedScrollingRowIndex = dgv_linkedin.RowCount - 1;
                // Colour follows the Reply code: blue after a first message ("1"), red after a
                // follow-up ("2", "3" or "4"), and default otherwise.
                if (cLinkedinRecentlyUser.Reply == "1")
                {
                    dgv_linkedin.Rows[dgv_linkedin.RowCount - 1].DefaultCellStyle.ForeColor = Color.Blue;
                }
                if (cLinkedinRecentlyUser.Reply == "2" || cLinkedinRecentlyUser.Reply == "3" || cLinkedinRecentlyUser.Reply == "4")
                {
                    dgv_linkedin.Rows[dgv_linkedin.RowCount - 1].DefaultCellStyle.ForeColor = Color.Red;
                }

            }));
        }

        /// <summary>
        /// Rebuilds the grid from NEWPATH, keeping only rows with a name that belong to the
        /// selected account. A missing or unreadable file leaves the grid empty.
        /// </summary>
        private void LoadLinkedin()
        {
            // Account changes each start a load; one at a time, so rows are not added twice or mixed.
            lock (dgv_linkedin)
            try
            {
                Invoke((MethodInvoker)(() => dgv_linkedin.Rows.Clear()));
                List<CCsv.CLinkedinRecentlyUser> cLinkedinUsers = new CCsv().ReadCsv<CCsv.CLinkedinRecentlyUser>(UC_Recently.NEWPATH);
                foreach (CCsv.CLinkedinRecentlyUser cLinkedinRecentlyUser in cLinkedinUsers)
                {
                    if (cLinkedinRecentlyUser.Username != "" && cLinkedinRecentlyUser.Account == sLinkedinUsername)
                    {
                        AddLinkedin(cLinkedinRecentlyUser);
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reverses AddLinkedin for row i: phone is appended to email after a newline, recombining
        /// them into the single Email field the record had before AddLinkedin split it, and the
        /// image path comes from hidden column 3 rather than the thumbnail.
        /// </summary>
        private CCsv.CLinkedinRecentlyUser GetLinkedin(int i)
        {

            string email = dgv_linkedin.Rows[i].Cells[6].Value.ToString();
            if (dgv_linkedin.Rows[i].Cells[7].Value.ToString() != "")
            {

                email = email + Environment.NewLine + dgv_linkedin.Rows[i].Cells[7].Value.ToString();

            }

            return new CCsv.CLinkedinRecentlyUser
            {
                Username = dgv_linkedin.Rows[i].Cells[4].Value.ToString(),
                Information = dgv_linkedin.Rows[i].Cells[5].Value.ToString(),
                Email = email,
                Linkedin = dgv_linkedin.Rows[i].Cells[8].Value.ToString(),
                Reply = dgv_linkedin.Rows[i].Cells[9].Value.ToString(),
                Image = dgv_linkedin.Rows[i].Cells[3].Value.ToString(),
                Account = dgv_linkedin.Rows[i].Cells[10].Value.ToString()
            };
        }
        private void btn_Save_Click(object sender, EventArgs e)
        {
            CFormControl cForm = new CFormControl();
            cForm.EventClick(btn_Event);
            // Export needs at least one checked row; only checked rows are written to the chosen
            // file.
            if (cForm.CheckCount(dgv_linkedin) == 0)
            {
                MessageBox.Show("Please select an profile row first!");
                return;
            }
            SaveFileDialog save = new SaveFileDialog();
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            save.FileName = date + "- linkedin (LI Rapid Group Builder).csv";
            save.Filter = "csv files|*.csv";
            string path = "";
            if (save.ShowDialog() == DialogResult.OK)
            {
                path = Path.GetFullPath(save.FileName);
                List<CCsv.CLinkedinRecentlyUser> cLinkedinRecentlyUsers = new List<CCsv.CLinkedinRecentlyUser>();
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                    {
                        cLinkedinRecentlyUsers.Add(GetLinkedin(i));
                    }
                }
                new CCsv().SaveCsv(cLinkedinRecentlyUsers, path);
            }
        }

        /// <summary>
        /// Removes checked names for this account from NEWPATH. Because matching is by exact name,
        /// duplicate rows with the same name are all removed. The grid is then handed to
        /// DeleteRowsNumber; if the file step failed, the error is shown and the grid kept.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            CFormControl cForm = new CFormControl();
            cForm.EventClick(btn_Event);
            try
            {
                List<CCsv.CLinkedinRecentlyUser> cLinkedinUsers = new CCsv().ReadCsv<CCsv.CLinkedinRecentlyUser>(UC_Recently.NEWPATH);
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                    {
                        string name = dgv_linkedin.Rows[i].Cells[4].Value.ToString();
                        cLinkedinUsers.RemoveAll(a => a.Username == name && a.Account == sLinkedinUsername);
                    }
                }
                new CCsv().SaveCsv(cLinkedinUsers, UC_Recently.NEWPATH);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            new CFormControl().DeleteRowsNumber(dgv_linkedin);
        }

        /// <summary>
        /// Rewrites NEWPATH from every grid row so that Reply changes made during sending are kept;
        /// the other accounts' rows, which the grid does not show, are kept as they were.
        /// </summary>
        private void SaveLinkedin()
        {
            try
            {
                List<CCsv.CLinkedinRecentlyUser> cLinkedinRecentlyUsers = new CCsv().ReadCsv<CCsv.CLinkedinRecentlyUser>(UC_Recently.NEWPATH).FindAll(a => a.Account != sLinkedinUsername);
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    cLinkedinRecentlyUsers.Add(GetLinkedin(i));
                }
                new CCsv().SaveCsv(cLinkedinRecentlyUsers, UC_Recently.NEWPATH);
            }
            catch (Exception) { }
        }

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
        /// Resolves the first-message template once, signs in, then for each checked row opens the
        /// profile, sends the template plus the attach-link text on a new line, marks Reply "1" in
        /// blue and saves. A failing row is skipped and the loop continues.
        /// </summary>
        private void MessageStart()
        {
            string text = "";
            List<CCsv.Inbox> inboxes = new CCsv().ReadCsv<CCsv.Inbox>(MESSAGEPATH);
            foreach (CCsv.Inbox item in inboxes)
            {
                if (item.Subject == comboBox_Message.Text && item.Social == "message")
                {
                    text = item.Message;
                    break;
                }
            }

            CWebBrowser cWebBrowser = new CWebBrowser();
            messageDriver = cWebBrowser.GoogleChrome();
            cWebBrowser.LinkedinLogin(messageDriver, sLinkedinUsername, sLinkedinPassword);
            Thread.Sleep(1500);
            cWebBrowser.OffMessageBox(messageDriver);
            // The loop reads the grid from the worker thread, so checks made after sending starts
            // can still be picked up.
            for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                {
                    try
                    {
                        dgv_linkedin.Rows[i].Selected = true;
                        string name = dgv_linkedin.Rows[i].Cells[4].Value.ToString();
                        string url = dgv_linkedin.Rows[i].Cells[8].Value.ToString();
                        messageDriver.Navigate().GoToUrl(url);
                        Thread.Sleep(1000);
                        cWebBrowser.SendMessage(messageDriver, name, text + Environment.NewLine + txtAttachFile.Text, sLinkedinUsername, cb_personalization.Checked);
                        dgv_linkedin.Rows[i].Cells[9].Value = "1";
                        dgv_linkedin.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                        SaveLinkedin();
                        new CFormControl().FormWait(20, 30);
                    }
                    catch (Exception) { }
                }
            }
            MessageStop();
        }

        private void btn_second_start_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            btn_second_start.Visible = false;
            btn_second_stop.Visible = true;
            secondThread = new ThreadStart(SecondStart);
            secondThread_Thread = new Thread(secondThread);
            secondThread_Thread.Start();
        }
        /// <summary>
        /// Like MessageStart, but the template is taken from the follow-up combo with kind
        /// "second". Rows whose Reply already holds the chosen message's number or a later one are
        /// skipped, so a rerun does not message them again. A sent follow-up sets Reply to that number in red.
        /// </summary>
        private void SecondStart()
        {
            string text = "";
            List<CCsv.Inbox> inboxes = new CCsv().ReadCsv<CCsv.Inbox>(MESSAGEPATH);
            foreach (CCsv.Inbox item in inboxes)
            {
                if (item.Subject == comboBox_second.Text && item.Social == "second")
                {
                    text = item.Message;
                    break;
                }
            }

            CWebBrowser cWebBrowser = new CWebBrowser();
            secondDriver = cWebBrowser.GoogleChrome();
            cWebBrowser.LinkedinLogin(secondDriver, sLinkedinUsername, sLinkedinPassword);
            Thread.Sleep(1500);
            cWebBrowser.OffMessageBox(secondDriver);
            for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                {
                    try
                    {
                        dgv_linkedin.Rows[i].Selected = true;
                        string name = dgv_linkedin.Rows[i].Cells[4].Value.ToString();
                        string url = dgv_linkedin.Rows[i].Cells[8].Value.ToString();
                        // Maps the type combo to "2", "3" or "4", defaulting to "2" for
                        // "Second Message" or any other text.
                        string type = "2";
                        if (comboBox_type.Text == "Third Message")
                        {
                            type = "3";
                        }
                        if (comboBox_type.Text == "Fourth Message")
                        {
                            type = "4";
                        }
                        // Rows whose Reply already holds this number or a later one are skipped.
                        if (string.CompareOrdinal(dgv_linkedin.Rows[i].Cells[9].Value.ToString(), type) < 0)
                        {
                            secondDriver.Navigate().GoToUrl(url);
                            Thread.Sleep(1000);
                            cWebBrowser.SendSecondMessage(secondDriver, name, text + Environment.NewLine + txtAttachFile1.Text, sLinkedinUsername, type, cb_personalization.Checked);
                            dgv_linkedin.Rows[i].Cells[9].Value = type;
                            dgv_linkedin.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                            SaveLinkedin();
                            new CFormControl().FormWait(20, 30);
                        }
                    }
                    catch (Exception) { }
                }
            }
            SecondStop();
        }

        private void btn_second_stop_Click(object sender, EventArgs e)
        {
            SecondStop();
        }
        /// <summary>
        /// Stops the follow-up sender's driver and thread, leaving a running first-message sender.
        /// </summary>
        private void SecondStop()
        {
            try
            {
                CFormControl cForm = new CFormControl();
                cForm.FormText("");
                btn_second_start.Visible = true;
                btn_second_stop.Visible = false;
            }
            catch (Exception) { }
            try
            {
                secondDriver.Quit();
            }
            catch (Exception) { }
            try
            {
                secondThread_Thread.Abort();
            }
            catch (Exception) { }
        }

        private void cb_linkedin_CheckedChanged(object sender, EventArgs e)
        {
            new CFormControl().CheckAll(dgv_linkedin, cb_linkedin);
        }

        /// <summary>
        /// For each checked row, it appends a clean-list record to cleanlinkdin.csv without the
        /// Reply column and with the current account. The row is then dropped from NEWPATH by name
        /// and account. CheckLinkedin reads that clean file, so moved people are not collected
        /// again.
        /// </summary>
        private void btn_move_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);

            try
            {
                List<CCsv.CLinkedinRecentlyUser> cLinkedinUsers = new CCsv().ReadCsv<CCsv.CLinkedinRecentlyUser>(UC_Recently.NEWPATH);
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                    {
                        string email = dgv_linkedin.Rows[i].Cells[6].Value.ToString();
                        if (dgv_linkedin.Rows[i].Cells[7].Value.ToString() != "")
                        {

                            email = email + Environment.NewLine + dgv_linkedin.Rows[i].Cells[7].Value.ToString();

                        }

                        CCsv.CLinkedinCleanUser cLinkedinUser = new CCsv.CLinkedinCleanUser
                        {
                            Username = dgv_linkedin.Rows[i].Cells[4].Value.ToString(),
                            Information = dgv_linkedin.Rows[i].Cells[5].Value.ToString(),
                            Email = email,
                            Linkedin = dgv_linkedin.Rows[i].Cells[8].Value.ToString(),
                            Image = dgv_linkedin.Rows[i].Cells[3].Value.ToString(),
                            Account = sLinkedinUsername
                        };
                        new CCsv().AppendCsv(cLinkedinUser, "data/cleanlinkdin.csv");
                        string name = dgv_linkedin.Rows[i].Cells[4].Value.ToString();
                        cLinkedinUsers.RemoveAll(a => a.Username == name && a.Account == sLinkedinUsername);
                    }
                }
                new CCsv().SaveCsv(cLinkedinUsers, UC_Recently.NEWPATH);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            new CFormControl().DeleteRowsNumber(dgv_linkedin);

        }
    }
}
