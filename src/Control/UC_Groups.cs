/*
 * Runs the group side of the tool from one user control: on choosing an account it loads that
 * account's saved groups and all saved members, and background threads each drive their own
 * browser session to scrape the account's groups, collect members from checked groups, send
 * invites to checked members, or post group messages to them. The local CSV files are the record
 * of what has been done. The grids are rebuilt from those files and extended row by row as the
 * threads find people, and CSV rows are matched by username or profile link together with account.
 * Each worker thread stores its driver and thread in fields, and the matching stop method quits
 * that driver and aborts that thread. The grids' column positions are fixed by the designer, so
 * every method that reads cells by index depends on that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Dialog;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using By = OpenQA.Selenium.By;

namespace Fresh_Lead_Generator.Control {
    public partial class UC_Groups : UserControl {
        /// <summary>
        /// All data files are relative paths, so they resolve against the process working
        /// directory; my users.csv holds collected members for every account, and each row carries
        /// the account that found it.
        /// </summary>
        public static string MYUSERSPATH = @"data/my users.csv";
        /// <summary>
        /// Plain-text history with one profile link per line; a line is appended after every newly
        /// collected member, and it is checked with a substring Contains before the email lookup.
        /// </summary>
        public static string MEMBERHISTORYPATH = @"data/member.txt";
        /// <summary>
        /// Saved groups for every account; LoadGroup shows only the current account's rows, and
        /// btn_Group_Click replaces only that account's rows.
        /// </summary>
        public static string MYGROUPPATH = @"data/my groups.csv";
        public static string GROUPPATH = @"data/linkedin group.csv";
        public static string ACCOUNTPATH = @"data/account.csv";
        /// <summary>
        /// Holds both invite and message templates, told apart by their Social column ("invite" or
        /// "message") and picked by Subject.
        /// </summary>
        public static string MESSAGEPATH = @"data/message.csv";
        public static string EmailSentPath = @"data/emailsent.txt";
        /// <summary>
        /// Set from the account combo on every selection and passed to every login; it is also the
        /// Account value written into each collected group and member.
        /// </summary>
        public string sLinkedinUsername = "";
        public string sLinkedinPassword = "";
        /// <summary>
        /// Holds the most recently constructed control, exposed through Instance.
        /// </summary>
        public static UC_Groups _instance;
        private readonly CRegistry registry = new CRegistry();
        public ThreadStart SearchThread;
        public Thread SearchThread_Thread;
        public IWebDriver SearchDriver;
        /// <summary>
        /// Shared browser helper; within this control only CheckConnections uses it, while the
        /// other methods create their own CWebBrowser.
        /// </summary>
        private readonly CWebBrowser wb = new CWebBrowser();
        /// <summary>
        /// The invite run keeps its thread and driver here, so Message_Stop can quit and abort
        /// them.
        /// </summary>
        private ThreadStart msgThread;
        private Thread msgThread_Thread;
        private IWebDriver msgDriver;
        /// <summary>
        /// Group scraping (Group_Start) keeps its thread and driver in groupThread_Thread and
        /// groupDriver, group messaging (GroupMessage_Start) in groupMessageThread_Thread and
        /// groupMessageDriver, so each stop method acts on its own job only.
        /// </summary>
        private ThreadStart groupThread;
        private Thread groupThread_Thread;
        private IWebDriver groupDriver;
        private Thread groupMessageThread_Thread;
        private IWebDriver groupMessageDriver;
        /// <summary>
        /// Cleared by GroupMessage_Stop and checked before each row in GroupMessage_Start, so a
        /// stop request also keeps later rows from being messaged.
        /// </summary>
        private bool messageRunning;

        public UC_Groups()
        {
            this.InitializeComponent();
            _instance = this;
        }

        public ComboBox LinkedinAccount
        {
            get { return c_linkedin; }
            set { c_linkedin = value; }
        }

        public ComboBox InviteList
        {
            get { return comboBox_Invite; }
            set { comboBox_Invite = value; }
        }
        public ComboBox MessageList
        {
            get { return c_message; }
            set { c_message = value; }
        }
        public static UC_Groups Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Lowercase words matched as substrings of a member's lowercased Information in
        /// GetLinkedinGroupMembers; when cb_usa is checked, a member whose Information contains any
        /// of them gets no message.
        /// </summary>
        private string[] countries = new string[] {
            "india",
            "china",
            "philippines",
            "bangladesh",
            "pakistan",
            "australia",
            "europe",
            "russia",
            "mexico",
            "brazil",
            "africa",
            "united kingdom",
            "japan",
            "saudi arabia",
            "germany",
            "kenya",
            "peru",
            "italy",
            "cameroon",
            "india",
            "malaysia",
            "nigeria",
            "angola",
            "russia",
            "myanmar",
            "slovakia",
            "serbia",
            "greece",
            "cyprus",
            "new zealand",
            "australia",

        };
        /// <summary>
        /// Load handler: fills the account combo and both template combos, then restores the title
        /// filter and the image option from the registry, each step in its own try so one failure
        /// does not stop the rest.
        /// </summary>
        private void UC_Groups_Load(object sender, EventArgs e)
        {
            try
            {
                // If this throws, for example because the account control has no instance yet, the
                // combo is left empty and loading continues.
                new CAccount().GetAccount(Fresh_Lead_Generator.Control.Account.Linkedin.Instance._Account, c_linkedin);
            }
            catch (Exception)
            {

            }

            new CAccount().LoadMessage(comboBox_Invite, MESSAGEPATH, "invite");
            new CAccount().LoadMessage(c_message, MESSAGEPATH, "message");
            try
            {
                // Assigning Text raises tb_title_TextChanged, which writes the same value back to
                // the registry; a stored "NULL" is shown as an empty box.
                this.tb_title.Text = this.registry.GetRegistry("GroupTitlte");
                if (this.tb_title.Text == "NULL")
                {
                    this.tb_title.Text = "";
                }
            }
            catch (Exception)
            {

            }
            try
            {
                // Any value other than "true" unchecks the box, overriding the designer's default
                // of checked; the change handler then writes "false" to the registry.
                if (this.registry.GetRegistry("linkedin_image") == "true")
                {
                    this.cb_image.Checked = true;
                }
                else
                {
                    this.cb_image.Checked = false;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Account selection: takes the password for the chosen username, shows that account's
        /// groups at once, and loads all saved members on a separate thread so a large CSV does not
        /// block the form.
        /// </summary>
        private void c_linkedin_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.sLinkedinUsername = this.c_linkedin.Text;
            this.sLinkedinPassword = new CAccount().GetPassword(this.sLinkedinUsername,
                Fresh_Lead_Generator.Control.Account.Linkedin.Instance._Account);
            this.LoadGroup();
            Thread thread = new Thread(() =>
            {
                this.LoadLinkedin();
            });
            thread.Start();
           
        }

        /// <summary>
        /// Rebuilds dgv_group from my groups.csv with only the current account's rows, numbering
        /// them 1, 2, 3… by the row count at the moment each is added.
        /// </summary>
        private void LoadGroup()
        {
            try
            {
                this.dgv_group.Rows.Clear();
                List<CCsv.CMyGroups> groups = new CCsv().ReadCsv<CCsv.CMyGroups>(MYGROUPPATH);
                foreach (var group in groups)
                {
                    if (group.Account == this.sLinkedinUsername)
                    {
                        // Cell order is check, No, Name, Url, Member, Account; GetGroup and
                        // Search_Member_Start read cells 2–5 by these positions.
                        this.dgv_group.Rows.Add(false, (this.dgv_group.Rows.Count + 1).ToString(), group.Name, group.Url, group.Member, group.Account);
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Starts member collection on a new thread; an empty or "NULL" limit becomes 100 before
        /// the thread reads it.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(this.btn_Event);
            if (this.tb_limit.Text == "" || this.tb_limit.Text =="NULL")
            {
                this.tb_limit.Text = "100";
            }
            this.btn_Start.Visible = false;
            this.btn_Stop.Visible = true;
            this.SearchThread = new ThreadStart(this.Search_Member_Start);
            this.SearchThread_Thread = new Thread(this.SearchThread);
            this.SearchThread_Thread.Start();
        }
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            this.Search_Stop();
        }
        /// <summary>
        /// Shared stop path: restores the buttons, quits SearchDriver and aborts
        /// SearchThread_Thread; each step sits in its own try, so a driver that was never created
        /// does not stop the later steps.
        /// </summary>
        public void Search_Stop()
        {
            try
            {
                this.btn_Start.Visible = true;
                this.btn_Stop.Visible = false;
            }
            catch (Exception)
            {
            }
            try
            {
                this.SearchDriver.Quit();
            }
            catch (Exception)
            {
            }
            try
            {
                this.SearchThread_Thread.Abort();
            }
            catch (Exception)
            {
            }
            new CFormControl().FormText("");
        }
        /// <summary>
        /// Member collection thread: logs in once, then visits every group row whose check cell is
        /// true, in grid order, using the same browser; it always ends through Search_Stop.
        /// </summary>
        private void Search_Member_Start()
        {
            CWebBrowser wb = new CWebBrowser();
            try
            {
                this.SearchDriver = wb.GoogleChrome();
                wb.LinkedinLogin(this.SearchDriver, this.sLinkedinUsername, this.sLinkedinPassword);
                for (int i = 0; i < this.dgv_group.RowCount; i++)
                {
                    if (Convert.ToBoolean(this.dgv_group.Rows[i].Cells[0].Value))
                    {
                        string groupName = this.dgv_group.Rows[i].Cells[2].Value.ToString();
                        string groupLink = this.dgv_group.Rows[i].Cells[3].Value.ToString();
                        // The collected limit is counted per group, because
                        // GetLinkedinGroupMembers resets its counters on every call; with a limit
                        // of 100 and three checked groups, up to 300 members can be added.
                        this.GetLinkedinGroupMembers(this.SearchDriver,groupName, groupLink);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            this.Search_Stop();
        }
        /// <summary>
        /// Collects members of one group: opens its members page, types tb_search into the member
        /// search, then walks the listed member links by 1-based XPath index, storing each new
        /// member and optionally messaging them.
        /// </summary>
        private void GetLinkedinGroupMembers(IWebDriver driver, string groupname, string grouplink)
        {
            try
            {
                CWebBrowser wb = new CWebBrowser();
                // A non-numeric limit throws FormatException here; the outer catch then returns
                // with nothing collected for this group.
                int iCollectedLimit = Int32.Parse(this.tb_limit.Text);
                /*For collecting users to the member csv and append to datagridview*/
                int iCollectedCount = 0;
                /*For sending message per 20 user*/
                int iMessagingCount = 0;
                /*Select Member*/
                driver.Navigate().GoToUrl(grouplink.EndsWith("/") ? grouplink + "members" : grouplink + "/members");
                new CWebBrowser().WaitElementByXpath(driver, "//input[@placeholder='Search members']");
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//input[@placeholder='Search members']")).SendKeys(this.tb_search.Text);
                Thread.Sleep(3000);
                // The number of links is read after the search results settle; the loop goes one
                // past it, so that the missing item makes the catch scroll for more.
                int memberCount = driver.FindElements(By.XPath("//ul[@aria-label='Members']//li//a")).Count;
                for (int memberIndex = 1; memberIndex < memberCount + 2; memberIndex++)
                {
                    try
                    {
                        IWebElement memberLink = driver.FindElement(By.XPath("(//ul[@aria-label='Members']//li//a)[" + memberIndex.ToString() + "]"));
                        new Actions(driver).MoveToElement(memberLink).Perform();
                        // A member link's text spans several lines, so splitting it gives the name
                        // first and the headline last; for example "Name\nTitle at Firm" gives
                        // Username "Name" and Information "Title at Firm".
                        string[] lines = memberLink.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                        CCsv.CLinkedinMyGroupUser member = new CCsv.CLinkedinMyGroupUser
                        {
                            Image = "",
                            Username = lines[0],
                            Comment = "",
                            Information = lines.Last(),
                            Email = "",
                            Linkedin = memberLink.GetAttribute("href"),
                            GroupName = groupname,
                            GroupLink = grouplink,
                            Account = this.sLinkedinUsername,
                            Message = "",
                        };

                        new CFormControl().FormText(memberIndex.ToString() + "   " + member.Username);
                        // When the first line is the online badge, the real name is on the second
                        // line; the status text shown above still carries the badge, and
                        // Information is unaffected because it uses the last line.
                        if (member.Username == "Status is online")
                        {
                            member.Username = lines[1];
                        }
                        try
                        {
                            // The profile picture is located by an img whose alt equals the
                            // username, given as an XPath concat so an apostrophe in the name
                            // stays text; when none is found, Image stays empty.
                            member.Image = driver.FindElement(
                                By.XPath("//img[@alt=concat('" + member.Username.Replace("'", "',\"'\",'") + "', '')]")).GetAttribute("src");
                        }
                        catch (Exception)
                        {
                        }
                        // Only members not already stored for this account are processed;
                        // CheckLinkedin returns true when there is no match.
                        if (this.CheckLinkedin(member.Username))
                        {
                            try
                            {
                                // The email lookup runs only when cb_email is checked and the
                                // profile link is not yet in member.txt; on failure the headline
                                // from the list is kept and Email stays empty.
                                if (this.cb_email.Checked && !File.ReadAllText(MEMBERHISTORYPATH).Contains(member.Linkedin))
                                {
                                    CCsv.CLinkedinProfile profile = wb.GetConnections(driver,
                                        member.Linkedin, false, true);
                                   
                                    member.Information = profile.Information;
                                    member.Email = profile.Email;
                                    new CFormControl().FormWait(10, 20);
                                }

                            }
                            catch (Exception)
                            {
                            }
                            // The grid row is added on its own thread, while the CSV append below
                            // runs at once on this thread.
                            Thread thread = new Thread(() =>
                            {
                                this.AddLinkedin(member);
                            });
                            thread.Start();
                            /*Save data to my users.csv*/
                            new CCsv().AppendCsv(member, MYUSERSPATH);
                            /*Counting for limit*/
                            iCollectedCount++;
                            // Messaging needs cb_message; it then applies the country test below
                            // and the title test, in that order.
                            if (cb_message.Checked)
                            {
                                // This reads as (cb_usa checked and no country word found) or
                                // cb_usa unchecked: with the box off everyone passes, and with it
                                // on a headline containing "india" fails.
                                if (cb_usa.Checked && !countries.Any(member.Information.ToLower().Contains) || cb_usa.Checked==false)
                                {
                                    var titles = tb_title.Text.Split(new string[] { Environment.NewLine },
                                        StringSplitOptions.None);
                                    // Each line of tb_title is a substring test on the headline.
                                    // An empty title box splits into one empty string, which every
                                    // headline contains, so then everyone passes.
                                    if (titles.Any(member.Information.Contains))
                                    {
                                        wb.GroupMessage(driver,member.Username,
                                            tb_message.Text, cb_allow.Checked);
                                        /*Change the message field on my users.csv with "YES" value*/
                                        member.Message = "Yes";
                                        // Writes "Yes" into this member's CSV row, which was just
                                        // appended, so the row exists for UpdateLinkedin to find.
                                        this.UpdateLinkedin(member);
                                        iMessagingCount++;
                                        // Every 20th message triggers the longer FormWait(600,
                                        // 900) and resets the counter; every message then also
                                        // gets FormWait(45, 45).
                                        if (iMessagingCount >= 20)
                                        {
                                            iMessagingCount = 0;
                                            new CFormControl().FormWait(600, 900);
                                        }
                                        new CFormControl().FormWait(45, 45);
                                    }
                                }

                            }
                            // Recorded after any email lookup or message, so the history lists
                            // every member processed in this branch.
                            File.AppendAllText(MEMBERHISTORYPATH, member.Linkedin + Environment.NewLine);
                        }

                        // The limit check runs after each item, including ones that were skipped
                        // as duplicates; the count only grows for newly stored members.
                        if (iCollectedCount >= iCollectedLimit)
                        {
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        // When reading an item fails, the page is scrolled to load more entries;
                        // if more came, the count grows and the failed index is retried.
                        wb.PageDown(driver);
                        Thread.Sleep(1000);
                        wb.PageScrollDown(driver);
                        new CFormControl().FormWait(20, 20);
                        int newCount = driver.FindElements(By.XPath("//ul[@aria-label='Members']//li//a")).Count;
                        if (newCount > memberCount) { memberCount = newCount; memberIndex--; }
                    }

                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the CSV row with the same username under the user's own account with the given
        /// user and rewrites the whole file; when no row matches, FindIndex gives -1, the indexer
        /// throws, and nothing is saved.
        /// </summary>
        private void UpdateLinkedin(CCsv.CLinkedinMyGroupUser user)
        {
            try
            {
                var data = new CCsv().ReadCsv<CCsv.CLinkedinMyGroupUser>(MYUSERSPATH);
                int index = data.FindIndex(x => x.Username == user.Username && x.Account == user.Account);
                data[index] = user;
                new CCsv().SaveCsv(data, MYUSERSPATH);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns false when this username is already stored for the current account. It returns
        /// true when it is not stored, and also when the CSV cannot be read, so an unreadable file
        /// counts as "new".
        /// </summary>
        private bool CheckLinkedin(string username)
        {
            try
            {
                if (new CCsv().ReadCsv<CCsv.CLinkedinMyGroupUser>(MYUSERSPATH).Where(x => x.Username == username && x.Account == this.sLinkedinUsername)
                        .ToList().Count() > 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {

            }
            return true;
        }
        /// <summary>
        /// Rebuilds dgv_linkedin from every non-empty row of my users.csv, for all accounts, adding
        /// each row through AddLinkedin; it runs on a worker thread.
        /// </summary>
        private void LoadLinkedin()
        {
            // Account changes each start a load; one at a time, and the grid cleared on the UI
            // thread, so rows are not added twice.
            lock (this.dgv_linkedin)
            try
            {
                this.Invoke(new MethodInvoker(() => this.dgv_linkedin.Rows.Clear()));
                var data = new CCsv().ReadCsv<CCsv.CLinkedinMyGroupUser>(MYUSERSPATH).Where(x => x.Username != "").ToList();
                foreach (CCsv.CLinkedinMyGroupUser user in data)
                {
                    this.AddLinkedin(user);
                }
            }
            catch (Exception)
            {
                
            }         
        }

        /// <summary>
        /// Adds one member row and can be called from any thread: the image is loaded before the UI
        /// call, and the row is added inside Invoke, so the resizing work stays off the UI thread.
        /// </summary>
        private void AddLinkedin(CCsv.CLinkedinMyGroupUser clinkedinMyGroupUser)
        {
            System.Drawing.Image img = null;
            // The registry is read on every call, so toggling cb_image affects rows added after
            // that.
            if (new CRegistry().GetRegistry("linkedin_image") == "true")
            {
                img = new CFormControl().ChangeImageSize(clinkedinMyGroupUser.Image, 50, 50);
            }
            CheckForIllegalCrossThreadCalls = false;
            this.Invoke(new MethodInvoker(() =>
            {
                this.dgv_linkedin.ScrollBars = ScrollBars.Both;
                // This column order (check, No, picture, image path, name, comment, information,
                // email, link, group name, group link, account, message) is what GetLinkedin reads
                // by index 3–12.
                this.dgv_linkedin.Rows.Add(false,
                    ( this.dgv_linkedin.Rows.Count + 1).ToString(),
                    img,
                    clinkedinMyGroupUser.Image,
                    clinkedinMyGroupUser.Username,
                    clinkedinMyGroupUser.Comment,
                    clinkedinMyGroupUser.Information,
                    clinkedinMyGroupUser.Email,
                    clinkedinMyGroupUser.Linkedin,
                    clinkedinMyGroupUser.GroupName,
                    clinkedinMyGroupUser.GroupLink,
                    clinkedinMyGroupUser.Account,
                    clinkedinMyGroupUser.Message
                    );

                // Rows whose Message is set, for example "Yes" after a group message, are tinted
                // light blue, matching the tint GroupMessage_Start applies live.
                if (clinkedinMyGroupUser.Message != "")
                {
                    this.dgv_linkedin.Rows[this.dgv_linkedin.RowCount-1].DefaultCellStyle.BackColor = Color.LightBlue;
                }

                // Scrolls to the new last row, so the grid follows collection as it happens.
                this.dgv_linkedin.FirstDisplayedScrollingRowIndex = this.dgv_linkedin.RowCount - 1;
            }));
        }

        /// <summary>
        /// Rebuilds a member from row i by fixed cell positions 3–12; a null cell throws
        /// NullReferenceException, which callers catch.
        /// </summary>
        private CCsv.CLinkedinMyGroupUser GetLinkedin(int i)
        {
            return new CCsv.CLinkedinMyGroupUser
            {
                Image = this.dgv_linkedin.Rows[i].Cells[3].Value.ToString(),
                Username = this.dgv_linkedin.Rows[i].Cells[4].Value.ToString(),
                Comment = this.dgv_linkedin.Rows[i].Cells[5].Value.ToString(),
                Information = this.dgv_linkedin.Rows[i].Cells[6].Value.ToString(),
                Email = this.dgv_linkedin.Rows[i].Cells[7].Value.ToString(),
                Linkedin = this.dgv_linkedin.Rows[i].Cells[8].Value.ToString(),
                GroupName = this.dgv_linkedin.Rows[i].Cells[9].Value.ToString(),
                GroupLink = this.dgv_linkedin.Rows[i].Cells[10].Value.ToString(),
                Account = this.dgv_linkedin.Rows[i].Cells[11].Value.ToString(),
                Message = this.dgv_linkedin.Rows[i].Cells[12].Value.ToString()
            };
        }
        /// <summary>
        /// Removes every checked row from my users.csv, matching by profile link and account, and
        /// saves once; the grid rows are removed only after that, because GetLinkedin reads rows by
        /// index.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(this.btn_Event);
            try
            {
                List<CCsv.CLinkedinMyGroupUser> load = new CCsv().ReadCsv<CCsv.CLinkedinMyGroupUser>(MYUSERSPATH);
                for (int i = 0; i < this.dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(this.dgv_linkedin.Rows[i].Cells[0].Value))
                    {
                        CCsv.CLinkedinMyGroupUser user = this.GetLinkedin(i);
                        load.RemoveAll(x => x.Linkedin == user.Linkedin && x.Account == user.Account);
                    }
                }
                new CCsv().SaveCsv(load, MYUSERSPATH);
            }
            catch (Exception)
            {
            }
            new CFormControl().DeleteRowsNumber(this.dgv_linkedin);
        }

        /// <summary>
        /// Exports only checked rows to a CSV the user names; the suggested file name starts with
        /// today's date as yyyy-MM-dd.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            CFormControl form = new CFormControl();
            form.EventClick(this.btn_Event);
            // Nothing is exported, and no dialog opens, when no rows are checked.
            int selectedCount = form.CheckCount(this.dgv_linkedin);
            if (selectedCount == 0)
            {
                MessageBox.Show("Please select an profile row first!"); return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            /*Get Current Time*/
            String fileTime = DateTime.Now.ToString("yyyy-MM-dd");
            sfd.FileName = fileTime + "- linkedin (Fresh Lead Generator).csv";
            sfd.Filter = "csv files|*.csv";
            string csvName = "";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
               csvName= Path.GetFullPath(sfd.FileName);
               List<CCsv.CLinkedinMyGroupUser> list = new List<CCsv.CLinkedinMyGroupUser>();
               for (int i = 0; i < this.dgv_linkedin.Rows.Count; i++)
               {
                   if (Convert.ToBoolean(this.dgv_linkedin.Rows[i].Cells[0].Value))
                   {
                       list.Add(this.GetLinkedin(i));
                   }
               }
               new CCsv().SaveCsv(list, csvName);

            }

        }

        /// <summary>
        /// On every resize, SearchDriver is handed to BrowserThread on a new thread, even when no
        /// search has started and the field is null.
        /// </summary>
        private void UC_Groups_SizeChanged(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                new CWebBrowser().BrowserThread(this.SearchDriver);
            });
            thread.Start();
        }

        /// <summary>
        /// Copies into tb_invite the text of the first MESSAGEPATH entry whose Subject matches the
        /// chosen invite and whose Social is "invite"; with no match, the box keeps its old text.
        /// </summary>
        private void comboBox_Invite_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<CCsv.Inbox> messages = new CCsv().ReadCsv<CCsv.Inbox>(MESSAGEPATH);
            foreach (var m in messages)
            {
                if (m.Subject == this.comboBox_Invite.Text && m.Social == "invite")
                {
                    this.tb_invite.Text = m.Message;
                    return;
                }

            }
        }
        /// <summary>
        /// Starts the invite run on its own thread; buttons swap so only Stop shows.
        /// </summary>
        private void btn_Msg_Start_Click(object sender, EventArgs e)
        {
            /*Change image*/
            new CFormControl().EventClick(this.btn_Event);
            this.btn_Msg_Start.Visible = false;
            this.btn_Msg_Stop.Visible = true;
            this.msgThread = new ThreadStart(this.Message_Start);
            this.msgThread_Thread = new Thread(this.msgThread);
            this.msgThread_Thread.Start();
        }

        private void btn_Msg_Stop_Click(object sender, EventArgs e)
        {
            this.Message_Stop();
        }
        /// <summary>
        /// Restores buttons, quits the invite browser and aborts its thread; the msgDriver and
        /// msgThread_Thread fields are not cleared.
        /// </summary>
        private void Message_Stop()
        {
            /*Change image*/
            this.btn_Msg_Start.Visible = true;
            this.btn_Msg_Stop.Visible = false;
            try
            {
                this.msgDriver.Quit();
            }
            catch (Exception)
            {
            }
            try
            {
                this.msgThread_Thread.Abort();
            }
            catch (Exception)
            {
            }
            new CFormControl().FormText("");
        }
        /// <summary>
        /// Invite thread: logs in with a fresh browser, then for each checked member opens the
        /// profile, waits 5000 ms, sends tb_invite through PeopleConnect and marks the row
        /// selected, pausing with FormWait(30, 40) between people.
        /// </summary>
        private void Message_Start()
        {
            try
            {
                CWebBrowser wb = new CWebBrowser();
                this.msgDriver = wb.GoogleChrome();
                wb.LinkedinLogin(this.msgDriver, this.sLinkedinUsername, this.sLinkedinPassword);
                Thread.Sleep(1000);
                for (int i = 0; i < this.dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(this.dgv_linkedin.Rows[i].Cells[0].Value))
                    {
                        CCsv.CLinkedinMyGroupUser user = this.GetLinkedin(i);
                        this.msgDriver.Navigate().GoToUrl(user.Linkedin);
                        Thread.Sleep(5000);
                        // Any exception, including one from a single profile, exits the whole loop
                        // through the outer catch and goes straight to Message_Stop.
                        wb.PeopleConnect(this.msgDriver, user.Username, this.tb_invite.Text);
                        this.dgv_linkedin.Rows[i].Selected = true;
                        new CFormControl().FormWait(30, 40);

                    }
                }
            }
            catch (Exception)
            {
            }
            this.Message_Stop();
        }
        /// <summary>
        /// A click in column 8 (Linkedin) opens its text in the default browser, but only when
        /// it parses as an absolute http or https address; other text is ignored.
        /// </summary>
        private void dgv_linkedin_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 8)
                {
                    string link = this.dgv_linkedin.Rows[e.RowIndex].Cells[8].Value.ToString();
                    Uri uri;
                    if (Uri.TryCreate(link, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start(uri.AbsoluteUri);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows a hand cursor over column 8 to signal that its links are clickable.
        /// </summary>
        private void dgv_linkedin_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 8)
            {
                this.dgv_linkedin.Cursor = Cursors.Hand;
            }
            else
                this.dgv_linkedin.Cursor = Cursors.Default;
        }
        #region Group

        /// <summary>
        /// Checks or unchecks every group row to match checkBox1.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            new CFormControl().CheckAll(this.dgv_group, this.checkBox1);
        }

        /// <summary>
        /// Refreshes the account's group list: drops its rows from my groups.csv, clears the grid,
        /// then Group_Start scrapes the groups again; the button stays disabled until GroupStop.
        /// </summary>
        private void btn_Group_Click(object sender, EventArgs e)
        {
            this.btn_Group.Enabled = false;
            try
            {
                List<CCsv.CMyGroups> load = new CCsv().ReadCsv<CCsv.CMyGroups>(MYGROUPPATH);
                load.RemoveAll(x => x.Account==this.sLinkedinUsername);
                new CCsv().SaveCsv(load, MYGROUPPATH);

            }
            catch (Exception)
            {
            }
            new CFormControl().DeleteRows(this.dgv_group);
            this.dgv_group.Rows.Clear();
            this.groupThread = new ThreadStart(this.Group_Start);
            this.groupThread_Thread = new Thread(this.groupThread);
            this.groupThread_Thread.Start();
        }
        /// <summary>
        /// Ends group scraping: re-enables the button, quits groupDriver and aborts
        /// groupThread_Thread; because Group_Start calls this from its own thread, the abort is
        /// what ends its loop.
        /// </summary>
        private void GroupStop()
        {
            this.btn_Group.Enabled = true;
            try
            {
                this.groupDriver.Quit();
            }
            catch (Exception)
            {
            }
            try
            {
                this.groupThread_Thread.Abort();
            }
            catch (Exception)
            {
            }
            new CFormControl().FormText("");
        }

        /// <summary>
        /// Removes checked groups from my groups.csv by Name and Account, so two saved groups with
        /// the same name under one account are removed together.
        /// </summary>
        private void btn_group_delete_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(this.btn_Event);
            try
            {
                List<CCsv.CMyGroups> load = new CCsv().ReadCsv<CCsv.CMyGroups>(MYGROUPPATH);
                for (int i = 0; i < this.dgv_group.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(this.dgv_group.Rows[i].Cells[0].Value))
                    {
                        CCsv.CMyGroups group = this.GetGroup(i);
                        load.RemoveAll(x => x.Name == group.Name && x.Account == group.Account);
                    }
                }
                new CCsv().SaveCsv(load, MYGROUPPATH);
            }
            catch (Exception)
            {
            }
            new CFormControl().DeleteRows(this.dgv_group);
        }
        /// <summary>
        /// Reads group row index by cells 2–5; a null cell throws.
        /// </summary>
        private CCsv.CMyGroups GetGroup(int index)
        {
            return new CCsv.CMyGroups
            {
                Name = this.dgv_group.Rows[index].Cells[2].Value.ToString(),
                Url = this.dgv_group.Rows[index].Cells[3].Value.ToString(),
                Member = this.dgv_group.Rows[index].Cells[4].Value.ToString(),
                Account = this.dgv_group.Rows[index].Cells[5].Value.ToString()
            };
        }

        /// <summary>
        /// Scrapes the account's group list from the groups page: hovers each list item by 1-based
        /// index so lazy content loads, reads its link text and href, and saves it; when an index
        /// is missing it scrolls and re-counts.
        /// </summary>
        private void Group_Start()
        {
            try
            {
               
                CWebBrowser wb = new CWebBrowser();
                this.groupDriver = wb.GoogleChrome();
                wb.LinkedinLogin(this.groupDriver, this.sLinkedinUsername, this.sLinkedinPassword);
                this.groupDriver.Navigate().GoToUrl("https://www.linkedin.com/groups/");
                Thread.Sleep(5000);

                int group_index = 1;
                // The starting item count is the baseline for the end test: the loop stops once a
                // scroll adds no new items.
                int group_count = this.groupDriver.FindElements(By.XPath("//li[@class='artdeco-list__item']")).Count;
                /*For Getting Group Name, Url, Member*/

                while (true)
                {
                    string groupXpath = "(//li[@class='artdeco-list__item'])[" + group_index.ToString() + "]";
                    try
                    {
                        var element = this.groupDriver.FindElement(
                            By.XPath(groupXpath));
                        Actions builder = new Actions(this.groupDriver);
                        builder.MoveToElement(element);
                        builder.Perform();
                        // The index advances only when the hover works, so the read below uses the
                        // same item that was hovered.
                        group_index++;
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        // Name and Url both come from the same link inside the item; if that link
                        // is missing, the whole read fails and control falls through to scrolling.
                        CCsv.CMyGroups group = new CCsv.CMyGroups
                        {
                            Name = this.groupDriver.FindElement(
                                By.XPath(groupXpath +
                                         "//a[contains(@class, 'link-without-visited-state')]")).Text,
                            Url = this.groupDriver.FindElement(
                                By.XPath(groupXpath +
                                         "//a[contains(@class, 'link-without-visited-state')]")).GetAttribute("href"),
                            Account = this.sLinkedinUsername,
                            Member = "1000",
                        };
                        try
                        {
                            group.Member = this.groupDriver.FindElement(
                                    By.XPath(groupXpath +
                                             "//div[@class='artdeco-entity-lockup__metadata ember-view']")).Text;
                        }
                        catch (Exception)
                        {
                        }

                        Thread thread = new Thread(() =>
                        {
                            this.AddGroup(group);
                        });
                        thread.Start();
                        new CCsv().AppendCsv(group, MYGROUPPATH);
                        // After a successful read, the loop continues straight to the next index
                        // without scrolling.
                        continue;
                    }
                    catch (Exception)
                    {

                    }
                    try
                    {
                        wb.PageDown(this.groupDriver);
                        Thread.Sleep(5000);
                        int newCount = this.groupDriver.FindElements(By.XPath("//li[@class='artdeco-list__item']")).Count;
                       
                        // If scrolling added no items, the list is taken as complete and GroupStop
                        // ends the thread; otherwise the new count becomes the baseline, e.g. 10
                        // then 20 keeps going, 20 then 20 stops.
                        if (newCount == group_count)
                        {
                            this.GroupStop();
                        }
                        else
                        {
                            group_count = newCount;
                        }
                        
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            catch (Exception)
            {
            } 
            this.GroupStop();
        }

        /// <summary>
        /// Adds a group row on the UI thread through Invoke and scrolls to it, with the same cell
        /// order LoadGroup uses.
        /// </summary>
        private void AddGroup(CCsv.CMyGroups cMyGroups)
        {
            CheckForIllegalCrossThreadCalls = false;
            this.Invoke(new MethodInvoker(() =>
            {
                this.dgv_group.ScrollBars = ScrollBars.Vertical;
                this.dgv_group.Rows.Add(
                    false,
                    (this.dgv_group.Rows.Count + 1).ToString(),
                    cMyGroups.Name,
                    cMyGroups.Url,
                    cMyGroups.Member,
                    cMyGroups.Account);
                this.dgv_group.FirstDisplayedScrollingRowIndex = this.dgv_group.RowCount - 1;
            }));
        }
        #endregion

        /// <summary>
        /// Starts group messaging: resets the sent counter label, sets messageRunning and runs
        /// GroupMessage_Start on groupMessageThread_Thread.
        /// </summary>
        private void btn_group_start_Click(object sender, EventArgs e)
        {
            /*Change image*/
            label_count.Text = "0";
            new CFormControl().EventClick(this.btn_Event);
            this.btn_group_start.Visible = false;
            this.btn_group_stop.Visible = true;
            this.messageRunning = true;
            this.groupThread = new ThreadStart(this.GroupMessage_Start);
            this.groupMessageThread_Thread = new Thread(this.groupThread);
            this.groupMessageThread_Thread.Start();
        }

        private void btn_group_stop_Click(object sender, EventArgs e)
        {
            this.GroupMessage_Stop();
        }
        /// <summary>
        /// Clears messageRunning, restores buttons, quits groupMessageDriver and aborts
        /// groupMessageThread_Thread.
        /// </summary>
        private void GroupMessage_Stop()
        {
            /*Change Image*/
            this.btn_group_start.Visible = true;
            this.btn_group_stop.Visible = false;
            this.messageRunning = false;
            try
            {
                this.groupMessageDriver.Quit();
            }
            catch (Exception)
            {
            }
            try
            {
                this.groupMessageThread_Thread.Abort();
            }
            catch (Exception)
            {
            }
            new CFormControl().FormText("");
        }
        /// <summary>
        /// Group messaging thread: for each checked member row, opens that member's group members
        /// page, searches the cleaned name, and, if CheckConnections passes, sends tb_message and
        /// marks the row and its CSV entry.
        /// </summary>
        private void GroupMessage_Start()
        {
            CWebBrowser wb = new CWebBrowser();
            try
            {
                this.groupMessageDriver = wb.GoogleChrome();
                wb.LinkedinLogin(this.groupMessageDriver, this.sLinkedinUsername, this.sLinkedinPassword);
            }
            catch (Exception)
            {
                // A browser that fails to start ends the run here, as in the other jobs.
                this.GroupMessage_Stop();
                return;
            }
            Thread.Sleep(1000);
            int i_message = 0;
            int i_group_count = 0;
            for (int i = 0; i < this.dgv_linkedin.Rows.Count; i++)
            {
                try
                {
                    CCsv.CLinkedinMyGroupUser user = this.GetLinkedin(i);
                    // GetLinkedin runs before this test, so a row with a null cell is skipped by
                    // the catch even when unchecked.
                    if (this.messageRunning && Convert.ToBoolean(this.dgv_linkedin.Rows[i].Cells[0].Value))
                    {
                        try
                        {
                            /*Go to Group Members*/
                            string memberLink = user.GroupLink.EndsWith("/") ? user.GroupLink + "members" : user.GroupLink + "/members";
                            this.groupMessageDriver.Navigate().GoToUrl(memberLink);
                            Thread.Sleep(5000);
                            try
                            {
                                // The name is cleaned for the member search by removing "D.C." and
                                // then "D.C", then trailing commas; for example "Name,D.C."
                                // becomes "Name," and then "Name".
                                user.Username = user.Username.Replace("D.C.", "");
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                user.Username = user.Username.Replace("D.C", "");
                            }
                            catch (Exception)
                            {
                            }  
                            try
                            {
                                user.Username = user.Username.TrimEnd(',');
                            }
                            catch (Exception)
                            {
                            }
                           
                            // Trailing dots are trimmed only for the search text, so a name ending
                            // in "." is searched without it.
                            this.groupMessageDriver.FindElement(By.XPath("//input[@aria-label='Search members']")).SendKeys(user.Username.EndsWith(".") ? user.Username.TrimEnd('.') : user.Username);
                            Thread.Sleep(5000);
                            // With cb_usa off, every searched member is messaged.
                            if (this.CheckConnections(this.groupMessageDriver, user.Linkedin, user.Information))
                            {
                                
                                wb.GroupMessage(this.groupMessageDriver, user.Username, this.tb_message.Text, this.cb_allow.Checked);
                                /*Change the message field on my users.csv with "YES" value*/
                                user.Message = "Yes";
                                // UpdateLinkedin matches on the cleaned name, so a row whose
                                // stored name differs, such as one that had ",D.C.", is not found
                                // and the CSV is not updated, though the grid row is still tinted.
                                this.UpdateLinkedin(user);
                                this.dgv_linkedin.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                                /*Count Invitation*/
                                i_message++;
                                i_group_count++;
                                label_count.Text = i_group_count.ToString();
                                // The run ends after 100 messages in one run, through
                                // GroupMessage_Stop like any other end.
                                if (i_group_count == 100)
                                {
                                    break;
                                }
                                /*If after 20 count -> stop 20 minutes*/
                                if (i_message >= 20)
                                {
                                    i_message = 0;
                                    new CFormControl().FormWait(1200, 1200);
                                }
                                new CFormControl().FormWait(60, 60);

                            }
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
            this.GroupMessage_Stop();
        }

        /// <summary>
        /// Decides whether a member gets a group message: with cb_usa unchecked, always; otherwise
        /// the live profile's Information must contain "united states" and the stored information
        /// must contain one of the title lines. Any lookup failure returns false.
        /// </summary>
        private bool CheckConnections(IWebDriver driver, string url, string information)
        {
            if (!this.cb_usa.Checked)
            {
                return true;
            }
            try
            {
                // The title check uses the stored information passed in, not the fetched profile;
                // an empty title box matches every member, as in GetLinkedinGroupMembers.
                if (this.wb.GetConnections(driver, url, false, false).Information.ToLower().Contains("united states") && tb_title.Text.Split(new string[] { Environment.NewLine },
                        StringSplitOptions.None).Any(information.Contains))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }
        /// <summary>
        /// Fills tb_message from the first MESSAGEPATH entry whose Subject matches the chosen
        /// message and whose Social is "message".
        /// </summary>
        private void c_message_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<CCsv.Inbox> messages = new CCsv().ReadCsv<CCsv.Inbox>(MESSAGEPATH);
            foreach (var m in messages)
            {
                if (m.Subject == this.c_message.Text && m.Social == "message")
                {
                    this.tb_message.Text = m.Message;
                    return;
                }

            }
        }

        /// <summary>
        /// Checks or unchecks every member row to match cb_linkedin.
        /// </summary>
        private void cb_linkedin_CheckedChanged(object sender, EventArgs e)
        {
            new CFormControl().CheckAll(this.dgv_linkedin, this.cb_linkedin);
        }

        /// <summary>
        /// Checks a range of member rows given as 1-based numbers; for example, entering 3 and 5
        /// checks rows at indices 2, 3 and 4 and scrolls to index 2.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            FrmSelect frmSelect = new FrmSelect();
            frmSelect.ShowDialog();
            int sPoint, ePoint;
            // Rejects a box left empty or not a number (as when the dialog is closed), a start past
            // the last row or an end before the start; an end past the last row is allowed, and
            // the rows that don't exist fail one at a time inside the loop.
            if (!Int32.TryParse(frmSelect.getStartPoint(), out sPoint) || !Int32.TryParse(frmSelect.getEndPoint(), out ePoint)
                || this.dgv_linkedin.Rows.Count < sPoint || ePoint < sPoint)
            {
                MessageBox.Show("The number you’ve entered is incorrect."); return;
            }
            sPoint--;
            ePoint--;
            try
            {
                this.dgv_linkedin.ClearSelection();
                this.dgv_linkedin.FirstDisplayedScrollingRowIndex = sPoint;
                // All rows are unchecked first, so only the chosen range ends up checked.
                this.cb_linkedin.Checked = false;
                new CFormControl().CheckAll(this.dgv_linkedin, this.cb_linkedin);
                for (int i = sPoint; i <= ePoint; i++)
                {
                    try
                    {
                        this.dgv_linkedin.Rows[i].Cells[4].Selected = true;
                        this.dgv_linkedin.Rows[i].Cells[0].Value = true;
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
        /// Persists the image option; AddLinkedin reads it for each row it adds.
        /// </summary>
        private void cb_image_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cb_image.Checked)
            {
                this.registry.SetRegistry("linkedin_image", "true");
            }
            else
            {
                this.registry.SetRegistry("linkedin_image", "false");
            }
        }

        /// <summary>
        /// Saved on every keystroke under the key "GroupTitlte", the same key the load handler
        /// reads.
        /// </summary>
        private void tb_title_TextChanged(object sender, EventArgs e)
        {
            this.registry.SetRegistry("GroupTitlte", this.tb_title.Text);
        }

        /// <summary>
        /// Replaces the member grid with rows from a user-chosen CSV. It reads the file twice, as
        /// SalesNavigator rows and as member rows, and shows every row with a non-empty name from
        /// each pass, without writing to my users.csv.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            /*Set the file name on TitleBar*/
            open.Title = "Open csv File";
            open.Filter = "csv files|*.csv";
            try
            {
                File.ReadAllText(MYGROUPPATH);
            }
            catch (Exception)
            {
            }
            if (open.ShowDialog() == DialogResult.OK)
            {
                this.dgv_linkedin.Rows.Clear();
                
                string csvName = Path.GetFullPath(open.FileName);
                foreach (var lead in new CCsv().ReadCsv<CCsv.SalesNavigator>(csvName).Where(x=>x.Name!=""))
                {
                    try
                    {
                        // Keeps the text before the first comma of URL and turns a "sales/people"
                        // path into an "in" profile path; the title goes into the Information
                        // column.
                        string linkedin = lead.URL.Split(',')[0].Replace("sales/people", "in");
                        this.dgv_linkedin.Rows.Add(false, (this.dgv_linkedin.RowCount + 1).ToString(), null, "", lead.Name, "",
                            lead.Title, "", linkedin, lead.GroupName, lead.GroupLink, "", "");

                    }
                    catch (Exception)
                    {
                    }
                }
                // The same file, read with the member layout, adds rows through AddLinkedin, so an
                // exported member CSV loads with its images, emails and message flags.
                foreach (var user in new CCsv().ReadCsv<CCsv.CLinkedinMyGroupUser>(csvName).Where(x => x.Username != "").ToList())
                {
                    this.AddLinkedin(user);
                }
            }
        }

        
        private void tb_search_TextChanged(object sender, EventArgs e)
        {
        }

        
    }
}
