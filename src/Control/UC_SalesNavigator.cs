/*
 * Drives a logged-in Selenium browser through the site's lead search. It turns the checked filter
 * grids and the text boxes into clicks and keystrokes, then scrapes result cards until the Max
 * Limit is reached, showing each kept lead in dataGridView_Contact and appending it to
 * data/Navigator.csv. Each long-running job (search, scan, invite, message, group message) runs on
 * a worker thread whose handle and driver sit in shared fields. Each Stop method quits that driver
 * and aborts that thread, and this abort is also the only way the endless paging loop ends. The
 * contact grid is the working set: save, archive, delete, range select and first-name filtering
 * act on its checked rows. Before a scraped lead is added, checkName consults the grid,
 * data/archive.csv and the do-not-contact file, and the status cell of each row collects words
 * ("Success", "Message") that drive the counters and the skip rules.
 */
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Fresh_Lead_Generator.Control
{
    public partial class UC_SalesNavigator : UserControl
    {
        /// <summary>
        /// Set by the constructor, so Instance returns the most recently constructed control and
        /// stays null until one exists.
        /// </summary>
        private static UC_SalesNavigator _instance;
        /// <summary>
        /// Credentials used by every browser job, set when comboBox_Account changes; username is
        /// also stamped as Username on every record written here, which is how one CSV holds the
        /// leads of several accounts and how LoadPeople picks out the current account's rows.
        /// </summary>
        private string username = "";
        private string password = "";
        /// <summary>
        /// Shared by the search and scan jobs: each start overwrites these handles, so Search_Stop
        /// or Scan_Stop aborts only the most recently started of the two.
        /// </summary>
        private ThreadStart navigatorThread;
        private Thread navigatorThread_Thread;
        /// <summary>
        /// Driver of the current search or scan job; the Stop methods call Quit on it, and
        /// UC_Navigator_Close tolerates it being null because each of its steps sits in its own
        /// try.
        /// </summary>
        private IWebDriver navigator;
        /// <summary>
        /// Second driver, created for each lead that getConnection keeps, used only for the contact
        /// lookup and quit once that lookup returns.
        /// </summary>
        private IWebDriver hideNavigator;

        /// <summary>
        /// msgThread, msgThread_Thread and the message driver are shared by the invite, message and
        /// group-message jobs, so only the latest of those jobs can be stopped through them.
        /// </summary>
        private ThreadStart msgThread;
        private Thread msgThread_Thread;
        private IWebDriver messageDriver;

        /// <summary>
        /// Relative paths resolve against the process working directory, so the data folder has to
        /// sit there. Navigator.csv holds the kept leads of all accounts, archive.csv holds leads
        /// that checkName rejects, and the contact file is the plain do-not-contact text.
        /// </summary>
        public static String MESSAGEPATH = "data/message.csv";
        public static String navigatorPath = "data/Navigator.csv";
        public static String archivePath = "data/archive.csv";
        public static string _SmtpPath = "data/smtp.csv";
        public string _ContactPath = "data/contact.csv";

        private Fresh_Lead_Generator.Classes.CFormControl fc = new Classes.CFormControl();
        private Fresh_Lead_Generator.Classes.CRegistry registry = new Classes.CRegistry();
        private Fresh_Lead_Generator.Classes.CWebBrowser wb = new Classes.CWebBrowser();
        private Fresh_Lead_Generator.Classes.CAeroleads ae = new Classes.CAeroleads();
        /// <summary>
        /// Replaced by GetGroup at the start of each search, then read by inputGroups and by every
        /// scraped lead; its Connection is overwritten with each lead's URL before the record is
        /// appended to the sales group CSV.
        /// </summary>
        private Fresh_Lead_Generator.Classes.CCsv.CMapGroup mapGroup = new Classes.CCsv.CMapGroup();

        /// <summary>
        /// Selected SMTP account, replaced in c_smtp_SelectedIndexChanged and read by
        /// SendMessageEmail; until a selection is made it is the freshly constructed CSmtp.
        /// </summary>
        private Fresh_Lead_Generator.Classes.CCsv.CSmtp smtp = new Classes.CCsv.CSmtp();

        /// <summary>
        /// Zero-based row range last chosen through btn_Select; both values are overwritten before
        /// they are read, so these initial values never drive a selection.
        /// </summary>
        int startpoint = 10000;
        int stoppoint = 100000;

        /// <summary>
        /// Registers this control as the shared Instance and makes sure the do-not-contact file
        /// exists, because checkName and GroupMessage_Start read it with File.ReadAllText. Any
        /// exception here, such as a missing data folder, is swallowed.
        /// </summary>
        public UC_SalesNavigator()
        {
            InitializeComponent();
            _instance = this;
            try
            {
                if (!File.Exists(_ContactPath))
                    File.WriteAllText(_ContactPath, "");
            }
            catch (Exception ep)
            {
            }
        }

        /// <summary>
        /// Exposes c_smtp so other controls can read or replace the SMTP combo; the setter only
        /// swaps the field reference and does not move a control on the form.
        /// </summary>
        public ComboBox SMTPAccount
        {
            set { this.c_smtp = value; }
            get { return c_smtp; }
        }

        /// <summary>
        /// Fills the filter grids with fixed labels that are later typed into, or matched against,
        /// the site's filter suggestions, so each label must follow the site's wording. It then
        /// loads accounts, invite templates and SMTP accounts into their combos and restores the
        /// text boxes through registry.
        /// </summary>
        private void UC_Navigator_Load(object sender, EventArgs e)
        {
            dataGridView_Function.Rows.Add(false, "Accounting");
            dataGridView_Function.Rows.Add(false, "Administrative");
            dataGridView_Function.Rows.Add(false, "Arts and Design");
            dataGridView_Function.Rows.Add(false, "Business Development");
            dataGridView_Function.Rows.Add(false, "Community and Social Services");
            dataGridView_Function.Rows.Add(false, "Consulting");
            dataGridView_Function.Rows.Add(false, "Education");
            dataGridView_Function.Rows.Add(false, "Engineering");
            dataGridView_Function.Rows.Add(false, "Entrepreneurship");
            dataGridView_Function.Rows.Add(false, "Finance");
            dataGridView_Function.Rows.Add(false, "Healthcare Services");
            dataGridView_Function.Rows.Add(false, "Human Resources");
            dataGridView_Function.Rows.Add(false, "Information Technology");
            dataGridView_Function.Rows.Add(false, "Legal");
            dataGridView_Function.Rows.Add(false, "Marketing");
            dataGridView_Function.Rows.Add(false, "Media and Communication");
            dataGridView_Function.Rows.Add(false, "Military and Protective Services");
            dataGridView_Function.Rows.Add(false, "Operations");
            dataGridView_Function.Rows.Add(false, "Product Management");
            dataGridView_Function.Rows.Add(false, "Program and Project Management");
            dataGridView_Function.Rows.Add(false, "Healthcare Services");
            dataGridView_Function.Rows.Add(false, "Purchasing");
            dataGridView_Function.Rows.Add(false, "Quality Assurance");
            dataGridView_Function.Rows.Add(false, "Real Estate");
            dataGridView_Function.Rows.Add(false, "Research");
            dataGridView_Function.Rows.Add(false, "Sales");
            dataGridView_Function.Rows.Add(false, "Support");

            // Seniority labels are matched case-insensitively by substring in inputseniority; for
            // example the row CXO clicks the first option whose lowercased text contains cxo.
            dataGridView_Seniority.Rows.Add(false, "Owner");
            dataGridView_Seniority.Rows.Add(false, "Partner");
            dataGridView_Seniority.Rows.Add(false, "CXO");
            dataGridView_Seniority.Rows.Add(false, "VP");
            dataGridView_Seniority.Rows.Add(false, "Director");
            dataGridView_Seniority.Rows.Add(false, "Manager");
            dataGridView_Seniority.Rows.Add(false, "Senior");
            dataGridView_Seniority.Rows.Add(false, "Entry");
            dataGridView_Seniority.Rows.Add(false, "Training");
            dataGridView_Seniority.Rows.Add(false, "Unpaid");

            // Headcount labels are matched by plain substring in inputheadcount, so each label
            // must appear verbatim in the option text, commas included.
            dataGridView_Company.Rows.Add(false, "Self-employed");
            dataGridView_Company.Rows.Add(false, "1-10");
            dataGridView_Company.Rows.Add(false, "11-50");
            dataGridView_Company.Rows.Add(false, "51-200");
            dataGridView_Company.Rows.Add(false, "201-500");
            dataGridView_Company.Rows.Add(false, "501-1000");
            dataGridView_Company.Rows.Add(false, "1001-5000");
            dataGridView_Company.Rows.Add(false, "5001-10,000");
            dataGridView_Company.Rows.Add(false, "10,000+");

            try
            {
                // Industry names come from an embedded resource, one entry per line split on \n.
                // If the resource is missing, GetManifestResourceStream returns null, the
                // StreamReader constructor throws, and the industry grid is left empty.
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                String resourcePath = "Fresh_Lead_Generator.Industry.txt";
                using (Stream stream = assembly.GetManifestResourceStream(resourcePath))
                using (StreamReader reader = new StreamReader(stream))
                {
                    string[] industries = reader.ReadToEnd().Split(new string[] { "\n" }, StringSplitOptions.None);
                    foreach (string industry in industries)
                        dataGridView_Industry.Rows.Add(false, industry);
                }
            }
            catch (Exception ep)
            {
            }

            // Years labels are compared with Contains against the suggestion items in inputyears.
            dataGridView_Years.Rows.Add(false, "Less than 1 year");
            dataGridView_Years.Rows.Add(false, "1 to 2 years");
            dataGridView_Years.Rows.Add(false, "3 to 5 years");
            dataGridView_Years.Rows.Add(false, "6 to 10 years");
            dataGridView_Years.Rows.Add(false, "More than 10 years");
            try
            {
                // Any failure here leaves comboBox_Account empty, so username and password stay
                // empty until an account is picked.
                new Classes.CAccount().GetAccount(Control.Account.Linkedin.Instance._Account, comboBox_Account);
            }
            catch (Exception ep)
            {
            }
            // Starts in invite mode to match the designer default of cb_type. These two calls are
            // outside a try, so an exception from either one ends Load before the registry values
            // below are restored.
            new Classes.CAccount().LoadMessage(comboBox_Message, MESSAGEPATH, "invite");
            new Classes.CAccount().GetSmtpAccount(UC_SMTP.Instance.SMTPAccount, c_smtp);

            //Registry
            textBox_Limit.Text = registry.GetRegistry("textBox_Limit");
            // Keys match the ones written by the TextChanged handlers. The location key is
            // textBox_Location1 on both sides, so renaming one side breaks the restore. Assigning
            // Text here raises those handlers, which write the same values back.
            textBox_Keyword.Text = registry.GetRegistry("textBox_Keyword");
            textBox_Title.Text = registry.GetRegistry("textBox_Title");
            textBox_Company.Text = registry.GetRegistry("textBox_Company");
            textBox_Location.Text = registry.GetRegistry("textBox_Location1");
            tb_group.Text = registry.GetRegistry("sales_group");
        }

        public ComboBox LinkedinAccount
        {
            set { this.comboBox_Account = value; }
            get { return comboBox_Account; }
        }

        public ComboBox MessageList
        {
            set { this.comboBox_Message = value; }
            get { return comboBox_Message; }
        }

        public static UC_SalesNavigator Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Quits both drivers and aborts both worker threads. Each step has its own try, so a null
        /// field or a finished thread does not stop the remaining steps. Called from Dispose.
        /// </summary>
        public void UC_Navigator_Close()
        {
            try
            {
                navigator.Quit();
            }
            catch (Exception ep)
            {
            }
            try
            {
                navigatorThread_Thread.Abort();
            }
            catch (Exception ep)
            {
            }

            try
            {
                messageDriver.Quit();
            }
            catch (Exception ep)
            {
            }
            try
            {
                msgThread_Thread.Abort();
            }
            catch (Exception ep)
            {
            }
        }

        private void textBox_Limit_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke writes the box to registry under its own key, and Load reads the key
            // back.
            registry.SetRegistry("textBox_Limit", textBox_Limit.Text);
        }

        private void textBox_Keyword_TextChanged(object sender, EventArgs e)
        {
            registry.SetRegistry("textBox_Keyword", textBox_Keyword.Text);
        }

        private void textBox_Title_TextChanged(object sender, EventArgs e)
        {
            registry.SetRegistry("textBox_Title", textBox_Title.Text);
        }

        private void textBox_Company_TextChanged(object sender, EventArgs e)
        {
            registry.SetRegistry("textBox_Company", textBox_Company.Text);
        }

        private void textBox_Location_TextChanged(object sender, EventArgs e)
        {
            registry.SetRegistry("textBox_Location1", textBox_Location.Text);
        }

        private void comboBox_Message_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads message.csv on every selection and takes the first row whose Subject equals
            // the selected text and whose Social matches the mode: invite rows when cb_type is
            // Invite, message rows for Group Message and Open Profiles. When nothing matches,
            // tb_message keeps its previous text.
            List<Fresh_Lead_Generator.Classes.CCsv.Inbox> collection = new Classes.CCsv().ReadCsv<Fresh_Lead_Generator.Classes.CCsv.Inbox>(MESSAGEPATH);
            foreach (Fresh_Lead_Generator.Classes.CCsv.Inbox inbox in collection)
            {
                if (inbox.Subject == comboBox_Message.Text && inbox.Social == "invite" && cb_type.Text == "Invite")
                {
                    tb_message.Text = inbox.Message;
                    return;
                }
                else if (inbox.Subject == comboBox_Message.Text && inbox.Social == "message" && cb_type.Text != "Invite")
                {
                    tb_message.Text = inbox.Message;
                    return;
                }
            }
        }

        private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Invite mode lists invite templates and enables only btn_Msg_Start; the other two
                // modes list message templates and enable only btn_group_start, so this handler
                // leaves exactly one of the two send buttons enabled.
                if (cb_type.Text == "Invite")
                {
                    new Classes.CAccount().LoadMessage(comboBox_Message, MESSAGEPATH, "invite");
                    btn_Msg_Start.Enabled = true;
                    btn_group_start.Enabled = false;
                }
                else
                {
                    new Classes.CAccount().LoadMessage(comboBox_Message, MESSAGEPATH, "message");
                    btn_Msg_Start.Enabled = false;
                    btn_group_start.Enabled = true;
                }
            }
            catch (Exception ep)
            {
            }
        }

        private void comboBox_Account_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The password is looked up by username in the Linkedin control's account store.
                // If that lookup fails, username has already changed while the previous password
                // remains.
                this.username = comboBox_Account.Text;
                this.password = new Classes.CAccount().GetPassword(this.username, Fresh_Lead_Generator.Control.Account.Linkedin.Instance._Account);
            }
            catch (Exception ep)
            {
            }
            // Reloads the grid for the newly selected account on a background thread, because
            // LoadPeople reads the whole lead CSV.
            Thread loadThread = new Thread(new ThreadStart(LoadPeople));
            loadThread.Start();
        }

        private void checkBox_Function_CheckedChanged(object sender, EventArgs e)
        {
            // Each header checkbox hands its grid to CheckAll together with the checkbox.
            new Fresh_Lead_Generator.Classes.CFormControl().CheckAll(dataGridView_Function, checkBox_Function);
        }

        private void checkBox_Seniority_CheckedChanged(object sender, EventArgs e)
        {
            new Fresh_Lead_Generator.Classes.CFormControl().CheckAll(dataGridView_Seniority, checkBox_Seniority);
        }

        private void checkBox_Industry_CheckedChanged(object sender, EventArgs e)
        {
            new Fresh_Lead_Generator.Classes.CFormControl().CheckAll(dataGridView_Industry, checkBox_Industry);
        }

        private void checkBox_Company_CheckedChanged(object sender, EventArgs e)
        {
            new Fresh_Lead_Generator.Classes.CFormControl().CheckAll(dataGridView_Company, checkBox_Company);
        }

        private void btn_Search_Start_Click(object sender, EventArgs e)
        {
            fc.EventClick(btn_Event);

            // Start and Stop buttons share one location, so swapping Visible turns one button into
            // the other until Search_Stop swaps them back.
            btn_Search_Start.Visible = false;
            btn_Search_Stop.Visible = true;

            // The whole search runs on this thread, and its handle is kept so Search_Stop can
            // abort it.
            navigatorThread = new ThreadStart(Search_Start);
            navigatorThread_Thread = new Thread(navigatorThread);
            navigatorThread_Thread.Start();
        }

        private void btn_Search_Stop_Click(object sender, EventArgs e)
        {
            Search_Stop();
        }

        /// <summary>
        /// Ends a search by restoring the buttons, quitting the driver and aborting the search
        /// thread. getConnection calls this from inside that thread (limit reached, no Next button,
        /// page error), and the abort is what leaves its endless loop. On that path the
        /// ThreadAbortException is re-raised after the catch, so the FormText call below runs only
        /// when Stop is pressed on the UI thread.
        /// </summary>
        private void Search_Stop()
        {
            btn_Search_Start.Visible = true;
            btn_Search_Stop.Visible = false;
            try
            {
                navigator.Quit();
            }
            catch (Exception ep)
            {
            }
            try
            {
                navigatorThread_Thread.Abort();
            }
            catch (Exception ep)
            {
            }
            new Classes.CFormControl().FormText("");
        }

        /// <summary>
        /// Order matters here. Login and GetGroup run before the search page loads, because
        /// GetGroup navigates to the group link. The filter panel is expanded before the input
        /// methods look for their sections. Setup failures are swallowed, so the filter steps still
        /// run against whatever page is open.
        /// </summary>
        private void Search_Start()
        {
            try
            {
                navigator = wb.GoogleChrome();
                wb.LinkedinLogin(navigator, username, password);
                mapGroup = GetGroup(navigator, tb_group.Text);

                //Profiles
                navigator.Navigate().GoToUrl("https://www.linkedin.com/sales/search/people?keywords=" + Uri.EscapeDataString(textBox_Keyword.Text));
                fc.FormWait(40, 45);
            }
            catch (Exception ep)
            {
            }
            // The control that opens all filters has appeared under several markups. The four
            // selectors are tried in turn and the first one that clicks wins; if none matches, the
            // filters are attempted on the page as it stands.
            try
            {
                navigator.FindElement(By.XPath("//button[@class='view-all-trigger']")).Click();
            }
            catch (Exception ep)
            {
                try
                {
                    navigator.FindElement(By.XPath("//button[@data-control-name='view_all_lead_filters']")).Click();
                }
                catch (Exception ex)
                {
                    try
                    {
                        navigator.FindElement(By.XPath("//span[text()='See all filters']")).Click();
                    }
                    catch (Exception ext)
                    {
                        try
                        {
                            navigator.FindElement(By.XPath("//button[text()='See all filters']")).Click();
                        }
                        catch (Exception exc)
                        {
                        }
                    }
                }
            }

            Thread.Sleep(1000);
            // An empty limit becomes 100 because getConnection parses it with int.Parse. Any other
            // non-numeric text makes that parse throw, which the try below catches, so the search
            // ends with no results.
            if (textBox_Limit.Text == "")
                textBox_Limit.Text = "100";

            // Filters are applied in this fixed order. Each method expands its own section and
            // swallows its own errors, so one missing section does not block the rest. The keyword
            // is not typed here because it already travels in the search URL above.
            inputtitle();
            inputcompany();
            inputlocation();
            inputyears();
            inputfunction();
            inputseniority();
            inputheadcount();
            inputindustry();
            inputrelationship();
            inputGroups();           
            HaveShared(navigator);
            // getConnection returns only by exception or through the abort inside Search_Stop. The
            // Search_Stop call below covers the case where it throws before entering its loop.
            try
            {
                getConnection(navigator);
            }
            catch (Exception ep)
            {
            }
            Search_Stop();
        }

        /// <summary>
        /// Clicks the first descendant of the matched element that accepts a click and then waits
        /// 1s; descendants that throw on Click are passed over.
        /// </summary>
        private void salesbuttonClick(IWebDriver driver, string xpath)
        {
            try
            {
                IReadOnlyCollection<IWebElement> descendants = navigator.FindElements(By.XPath(xpath + "//*"));
                foreach (var descendant in descendants)
                {
                    try
                    {
                        descendant.Click();
                        Thread.Sleep(1000);
                        break;
                    }
                    catch (Exception ep)
                    {
                    }
                }
            }
            catch (Exception ep)
            {
            }
        }

        /// <summary>
        /// Types the keyword into the filter block tagged K, but only when the box is not empty.
        /// </summary>
        private void inputkeyword()
        {
            if (textBox_Keyword.Text != "")
                try
                {
                    navigator.FindElement(By.XPath("//div[@data-test-filter-code='K']//input")).SendKeys(textBox_Keyword.Text);
                    Thread.Sleep(5000);
                }
                catch (Exception ep)
                {
                }
        }

        /// <summary>
        /// Each line of the multi-line title box is a separate title. For example, CEO and Founder
        /// on two lines are typed one after the other, and for each the first suggestion for the
        /// Current job title filter is clicked. A missing suggestion skips only that title, but a
        /// missing input ends the loop. The section toggle is clicked before and after.
        /// </summary>
        private void inputtitle()
        {
            if (textBox_Title.Text != "")
            {
                try
                {
                    try
                    {
                        navigator.FindElement(By.XPath("//span[contains(text(), 'title filter')]//..//..")).Click();
                    }
                    catch (Exception ep)
                    {
                    }
                    Thread.Sleep(2000);
                    String[] titles = textBox_Title.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    foreach (String title in titles)
                    {
                        var element = navigator.FindElement(By.XPath("//input[@class='artdeco-typeahead__input search-filter__focus-target--input']"));
                        // Cleared first because the same typeahead input is reused for every
                        // title.
                        element.Clear();
                        Thread.Sleep(1000);
                        element.SendKeys(title);
                        Thread.Sleep(2000);
                        try
                        {
                            navigator.FindElement(By.XPath("//li[contains(@aria-label, 'in Current job title filter')]")).Click();
                            Thread.Sleep(2000);
                        }
                        catch (Exception ep)
                        {
                        }
                    }
                    try
                    {
                        navigator.FindElement(By.XPath("//span[contains(text(), 'title filter')]//..//..")).Click();
                    }
                    catch (Exception ep)
                    {
                    }
                }
                catch (Exception ep)
                {
                }
            }
        }

        private void inputcompany()
        {
            if (textBox_Company.Text != "")
            {
                try
                {
                    // All companies share one try, so the first company whose input or suggestion
                    // cannot be found stops the rest of the list. This section is not collapsed
                    // afterwards.
                    navigator.FindElement(By.XPath("//span[contains(text(), 'Expand Current company filter')]//..//..")).Click();
                    Thread.Sleep(2000);
                    String[] companies = textBox_Company.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    foreach (String company in companies)
                    {
                        navigator.FindElement(By.XPath("//input[@placeholder='Add current companies and account lists']")).SendKeys(company);
                        Thread.Sleep(2000);
                        navigator.FindElement(By.XPath("//li[contains(@aria-label, 'in Current company filter')]")).Click();
                        Thread.Sleep(2000);
                    }
                }
                catch (Exception ep)
                {
                }
            }
        }

        /// <summary>
        /// Two markups are handled one after the other: the block tagged GE, then the Geography
        /// section. Both blocks always run, and whichever one finds its elements applies the
        /// location. The location is entered as one value, not split by lines.
        /// </summary>
        private void inputlocation()
        {
            if (textBox_Location.Text != "")
            {
                try
                {
                    salesbuttonClick(navigator, "//div[@data-test-filter-code='GE']");
                    Thread.Sleep(500);
                    navigator.FindElement(By.XPath("//div[@data-test-filter-code='GE']//input")).SendKeys(textBox_Location.Text);
                    Thread.Sleep(5000);
                    // Clicks the first suggestion button after a 5s pause for the typeahead to
                    // fill.
                    navigator.FindElement(By.XPath("//div[@data-test-filter-code='GE']//li//button")).Click();
                    Thread.Sleep(1000);
                }
                catch (Exception ep)
                {
                }
                try
                {
                    navigator.FindElement(By.XPath("//span[text()='Expand Geography filter']//..//..")).Click();
                    Thread.Sleep(2000);
                    navigator.FindElement(By.XPath("//input[@placeholder='Add locations']")).SendKeys(textBox_Location.Text);
                    Thread.Sleep(2000);
                    navigator.FindElement(By.XPath("//li[contains(@aria-label, 'in Region filter')]")).Click();
                    Thread.Sleep(2000);
                    navigator.FindElement(By.XPath("//span[text()='Collapse Geography filter']//..//..")).Click();
                    Thread.Sleep(2000);
                }
                catch (Exception ep)
                {
                }
            }
        }

        /// <summary>
        /// Runs even when no row is checked, in which case it only expands and collapses the
        /// section. For each checked row, the suggestion list is read again and the first item
        /// whose text contains the label is clicked.
        /// </summary>
        private void inputyears()
        {
            try
            {
                navigator.FindElement(By.XPath("//span[text()='Expand Years in current company filter']//..//..")).Click();
                Thread.Sleep(2000);
                for (int i = 0; i < dataGridView_Years.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dataGridView_Years.Rows[i].Cells[0].Value))
                    {
                        var years = dataGridView_Years.Rows[i].Cells[1].Value.ToString();
                        var list = navigator.FindElements(By.XPath("//ul[@aria-label='Years in current company filter suggestions']//li"));
                        foreach (var element in list)
                        {
                            if (element.Text.Contains(years))
                            {
                                element.Click();
                                Thread.Sleep(500);
                                break;
                            }
                        }
                    }
                }
                navigator.FindElement(By.XPath("//span[text()='Collapse Years in current company filter']//..//..")).Click();
                Thread.Sleep(2000);
            }
            catch (Exception ep)
            {
            }
        }

        private void inputfunction()
        {
            try
            {
                navigator.FindElement(By.XPath("//span[text()='Expand Function filter']//..//..")).Click();
                Thread.Sleep(2000);
                // Function is a typeahead: each checked label is typed into a cleared input and
                // the first Function filter suggestion is clicked. Per-row failures are swallowed,
                // so one unmatched label does not stop the others.
                for (int i = 0; i < dataGridView_Function.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dataGridView_Function.Rows[i].Cells[0].Value))
                    {
                        try
                        {
                            var function = dataGridView_Function.Rows[i].Cells[1].Value.ToString();
                            navigator.FindElement(By.XPath("//input[@placeholder='Add functions']")).Clear();
                            navigator.FindElement(By.XPath("//input[@placeholder='Add functions']")).SendKeys(function);
                            Thread.Sleep(2000);
                            navigator.FindElement(By.XPath("//li[contains(@aria-label, 'in Function filter')]")).Click();
                            Thread.Sleep(500);
                        }
                        catch (Exception ep)
                        {
                        }
                    }
                }
                navigator.FindElement(By.XPath("//span[text()='Collapse Function filter']//..//..")).Click();
                Thread.Sleep(2000);
            }
            catch (Exception ep)
            {
            }
            Thread.Sleep(1000);
        }

        private void inputseniority()
        {
            try
            {
                navigator.FindElement(By.XPath("//span[text()='Expand Seniority level filter']//..//..")).Click();
                Thread.Sleep(2000);
                for (int i = 0; i < dataGridView_Seniority.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dataGridView_Seniority.Rows[i].Cells[0].Value))
                    {
                        try
                        {
                            // Seniority options form a fixed list, so nothing is typed. The option
                            // list is read again for every checked row and the label is matched
                            // case-insensitively; for example the row Manager clicks the first
                            // option whose lowercased text contains manager.
                            var options = navigator.FindElements(By.XPath("//li[contains(@aria-label, 'in Seniority level filter')]"));
                            for (int j = 0; j < options.Count; j++)
                                if (options[j].Text.ToLower().Contains(dataGridView_Seniority.Rows[i].Cells[1].Value.ToString().ToLower()))
                                {
                                    options[j].Click();
                                    break;
                                }
                            Thread.Sleep(500);
                        }
                        catch (Exception ep)
                        {
                        }
                    }
                }
                navigator.FindElement(By.XPath("//span[text()='Collapse Seniority level filter']//..//..")).Click();
                Thread.Sleep(2000);
            }
            catch (Exception ep)
            {
            }
            Thread.Sleep(1000);
        }

        private void inputindustry()
        {
            try
            {
                navigator.FindElement(By.XPath("//span[text()='Expand Industry filter']//..//..")).Click();
                Thread.Sleep(2000);
                // Same typeahead pattern as inputfunction: clear, type the label, wait 2s, then
                // click the first Industry filter suggestion.
                for (int i = 0; i < dataGridView_Industry.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dataGridView_Industry.Rows[i].Cells[0].Value))
                    {
                        try
                        {
                            var industry = dataGridView_Industry.Rows[i].Cells[1].Value.ToString();
                            navigator.FindElement(By.XPath("//input[@placeholder='Add industries']")).Clear();
                            Thread.Sleep(500);
                            navigator.FindElement(By.XPath("//input[@placeholder='Add industries']")).SendKeys(industry);
                            Thread.Sleep(2000);
                            navigator.FindElement(By.XPath("//li[contains(@aria-label, 'in Industry filter')]")).Click();
                            Thread.Sleep(500);
                        }
                        catch (Exception ep)
                        {
                        }
                    }
                }
                navigator.FindElement(By.XPath("//span[text()='Collapse Industry filter']//..//..")).Click();
                Thread.Sleep(2000);
            }
            catch (Exception ep)
            {
            }
            Thread.Sleep(1000);
        }

        private void inputheadcount()
        {
            try
            {
                navigator.FindElement(By.XPath("//span[text()='Expand Company headcount filter']//..//..")).Click();
                Thread.Sleep(2000);
                // As with seniority, headcount options are clicked from the list without typing.
                // Reading and clicking each option has its own try, so one failing option moves on
                // to the next.
                for (int i = 0; i < dataGridView_Company.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dataGridView_Company.Rows[i].Cells[0].Value))
                    {
                        try
                        {
                            var headcount = dataGridView_Company.Rows[i].Cells[1].Value.ToString();
                            var list = navigator.FindElements(By.XPath("//li[contains(@aria-label, 'in Company headcount filter')]"));
                            foreach (var element in list)
                            {
                                try
                                {
                                    if (element.Text.Contains(headcount))
                                    {
                                        element.Click();
                                        Thread.Sleep(500);
                                        break;
                                    }
                                }
                                catch (Exception ep)
                                {
                                }
                            }
                        }
                        catch (Exception ep)
                        {
                        }
                    }
                }
                navigator.FindElement(By.XPath("//span[text()='Collapse Company headcount filter']//..//..")).Click();
                Thread.Sleep(2000);
            }
            catch (Exception ep)
            {
            }
        }

        private void inputrelationship()
        {
            try
            {
                try
                {
                    navigator.FindElement(By.XPath("//span[text()='Expand Connection filter']//..//..")).Click();
                    Thread.Sleep(2000);
                }
                catch (Exception ep)
                {
                }
                // Each degree checkbox clicks its option by exact visible text. The designer
                // starts 2nd, 3rd and Group members checked. The section is not collapsed
                // afterwards.
                if (checkBox_2nd.CheckState.ToString() == "Checked")
                {
                    try
                    {
                        navigator.FindElement(By.XPath("//div[text()='2nd degree connections']")).Click();
                        Thread.Sleep(500);
                    }
                    catch (Exception ep)
                    {
                    }
                }
                if (checkBox_3rd.CheckState.ToString() == "Checked")
                {
                    try
                    {
                        navigator.FindElement(By.XPath("//div[text()='3rd+ degree connections']")).Click();
                        Thread.Sleep(500);
                    }
                    catch (Exception ep)
                    {
                    }
                }
                if (checkBox_Group.CheckState.ToString() == "Checked")
                {
                    try
                    {
                        navigator.FindElement(By.XPath("//div[text()='Group members']")).Click();
                        Thread.Sleep(500);
                    }
                    catch (Exception ep)
                    {
                    }
                }

            }
            catch (Exception ep)
            {
            }
            Thread.Sleep(1000);
        }

        private void inputGroups()
        {
            // Runs only with a group link and cb_groups on, which is the same condition under
            // which GetGroup filled mapGroup.Name. The name is typed one character at a time,
            // 500ms apart, with & removed, but the suggestion is chosen by exact text against the
            // full name. For example, Sales & Marketing is typed as "Sales  Marketing" and must
            // appear verbatim in the list.
            if (tb_group.Text != "" && cb_groups.Checked)
                try
                {
                    navigator.FindElement(By.XPath("//span[text()='Expand Groups filter']//..//..")).Click();
                    Thread.Sleep(2000);
                    IWebElement textfield = navigator.FindElement(By.XPath("//input[@placeholder='Add groups']"));
                    foreach (var ch in mapGroup.Name.Replace("&", "").ToCharArray())
                    {
                        textfield.SendKeys(ch.ToString());
                        Thread.Sleep(500);
                    }
                    Thread.Sleep(2000);
                    var options = navigator.FindElements(By.XPath("//li[contains(@aria-label, 'in Groups filter')]"));
                    for (int i = 0; i < options.Count; i++)
                    {
                        if (options[i].Text == mapGroup.Name)
                        {
                            options[i].Click();
                            break;
                        }
                    }
                    Thread.Sleep(100);
                    navigator.FindElement(By.XPath("//span[text()='Collapse Groups filter']//..//..")).Click();
                    Thread.Sleep(2000);
                }
                catch (Exception ep)
                {
                    // Unlike the other filter steps, a failure here shows a message box; the
                    // search then carries on without the group filter.
                    MessageBox.Show(ep.Message);
                }
        }

        private void HaveShared(IWebDriver driver)
        {
            try
            {
                // Acts only when cb_open is checked, clicking the shared-experiences option and
                // leaving that section open.
                if (cb_open.Checked)
                {
                    driver.FindElement(By.XPath("//span[text()='Expand Activities and shared experiences filter']//..//..")).Click();
                    Thread.Sleep(2000);
                    driver.FindElement(By.XPath("//button[text()='Have shared experiences with you']")).Click();
                    Thread.Sleep(2000);
                }
            }
            catch (Exception ep)
            {
            }
        }

        /// <summary>
        /// Returns the group record that tags every lead of this search. With a link and cb_groups
        /// on, it opens the link and takes Name from the page heading, keeping the link in Group;
        /// otherwise every field is empty. It returns null only when something throws, after
        /// showing the error.
        /// </summary>
        private Classes.CCsv.CMapGroup GetGroup(IWebDriver driver, String grouplink)
        {
            try
            {
                if (grouplink != "" && cb_groups.Checked)
                {
                    driver.Navigate().GoToUrl(grouplink);
                    Thread.Sleep(5000);
                    return new Fresh_Lead_Generator.Classes.CCsv.CMapGroup
                    {
                        Name = driver.FindElement(By.XPath("//div[@class='relative p2 ph4 pb4 pt6 mv4']//h1")).Text,
                        Member = "",
                        Group = grouplink,
                        Connection = ""
                    };
                }
                else
                {
                    return new Fresh_Lead_Generator.Classes.CCsv.CMapGroup
                    {
                        Name = "",
                        Member = "",
                        Group = "",
                        Connection = ""
                    };
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message);
            }
            return null;
        }

        /// <summary>
        /// Scraper for the result-lockup layout. It clicks the advanced search control, optionally
        /// opens the recently posted tab, then scrolls each page and reads up to 25 cards by
        /// position. The loop ends only through Search_Stop, which is called when the limit is
        /// reached or the next-page button cannot be clicked.
        /// </summary>
        private void getConnectionFromLockups(IWebDriver driver)
        {
            int count = 0;
            int limit_count = int.Parse(textBox_Limit.Text);
            try
            {
                fc.FormWait(5, 5);
                driver.FindElement(By.XPath("//button[@data-control-name='advanced_search_profile']")).Click();
                fc.FormWait(10, 10);
            }
            catch (Exception ep)
            {
            }
            try
            {
                if (cb_post.Checked)
                {
                    driver.FindElement(By.Id("search-spotlight-tab-RECENTLY_POSTED_ON_LINKEDIN")).Click();
                    fc.FormWait(10, 10);
                }
            }
            catch (Exception ep)
            {
            }
            while (true)
            {
                //Scroll down and Scrape
                try
                {
                    wb.PageScrollDown(driver);
                    Thread.Sleep(1000);
                    var lockups = driver.FindElements(By.XPath("//section[@class='result-lockup']"));
                    // Cards are addressed by 1-based XPath position, so i runs from 1 to 25.
                    // Positions beyond the cards on the page throw, and the exception message is
                    // written to the console.
                    for (int i = 1; i <= 25; i++)
                    {
                        try
                        {
                            string xpath = "(//section[@class='result-lockup'])[" + i.ToString() + "]";
                            string name = driver.FindElement(By.XPath(xpath + "//dt[@class='result-lockup__name']")).Text;
                            string url = driver.FindElement(By.XPath(xpath + "//dt[@class='result-lockup__name']//a")).GetAttribute("href");
                            string title = "";
                            try
                            {
                                // Title is the first line of the highlight block. Location and
                                // connection degree fall back to empty and 3rd when their elements
                                // are missing.
                                title = driver.FindElement(By.XPath(xpath + "//dd[@class='result-lockup__highlight-keyword']")).Text.Split(new String[] { Environment.NewLine }, StringSplitOptions.None)[0];
                            }
                            catch (Exception ep)
                            {
                            }
                            string location = "";
                            try
                            {
                                location = driver.FindElement(By.XPath(xpath + "//li[@class='result-lockup__misc-item']")).Text;
                            }
                            catch (Exception ep)
                            {
                            }
                            string conn = "3rd";
                            try
                            {
                                conn = driver.FindElement(By.XPath(xpath + "//span[@class='label-16dp block']")).Text;
                            }
                            catch (Exception ep)
                            {
                            }
                            string email = "";
                            string phone = "";
                            string text = driver.FindElement(By.XPath(xpath)).Text;
                            try
                            {
                                email = new Classes.CFormControl().SearchEmail(text);
                            }
                            catch (Exception ep)
                            {
                            }
                            //check name
                            if (checkName(url, name, text))
                            {
                                //group mapping
                                if (cb_groups.Checked)
                                {
                                    // Without a group link, wb.GetSalesGroups is called with the
                                    // lead's URL. With a link, the shared mapGroup is stamped with
                                    // this lead's URL and appended as one row of the sales group
                                    // CSV.
                                    if (tb_group.Text == "")
                                    {
                                        new Classes.CWebBrowser().GetSalesGroups(driver, url);
                                        fc.FormWait(10, 20);
                                    }
                                    else
                                    {
                                        String groupcsv = @"data/sales group.csv";
                                        mapGroup.Connection = url;
                                        new Classes.CCsv().AppendCsv<Classes.CCsv.CMapGroup>(mapGroup, groupcsv);
                                    }
                                }
                                // The grid add and CSV append run on a new thread per lead, so
                                // scraping does not wait for them, and count grows before that
                                // thread finishes.
                                Thread peopleThread = new Thread(() => PeopleGridThread(name, title, email, phone, location, conn, url, "", mapGroup.Name, mapGroup.Group));
                                peopleThread.Start();
                                count = count + 1;
                            }
                            else
                            {
                                Console.WriteLine("Skip");
                            }
                        }
                        catch (Exception ep)
                        {
                            Console.WriteLine(ep.Message);
                        }
                        // Counters refresh after every card position, kept or not, and the limit
                        // is checked there too. With a limit of 10, the tenth kept lead triggers
                        // Search_Stop, which ends this thread.
                        setSentNumber();
                        setContactNumber();
                        if (count >= limit_count)
                            Search_Stop();
                    }
                    try
                    {
                        wb.PageDown(driver);
                        Thread.Sleep(1000);
                        driver.FindElement(By.XPath("//button[@class='search-results__pagination-next-button']")).Click();
                        new Classes.CFormControl().FormWait(20, 20);
                    }
                    catch (Exception ep)
                    {
                        Search_Stop();
                    }
                }
                catch (Exception ep)
                {
                }
            }
        }

        /// <summary>
        /// Current scraper. It collapses the filter panel, then loops over result pages. For each
        /// of up to 25 positions it reads the card, derives the title, filters by checkName and the
        /// premium box, optionally records group membership, looks up contact details in a second
        /// driver, hands the lead to PeopleGridThread and, with cb_message on, sends a message. The
        /// loop has no exit of its own; Search_Stop ends it.
        /// </summary>
        private void getConnection(IWebDriver driver)
        {
            int count = 0;
            int limit_count = int.Parse(textBox_Limit.Text);
            try
            {
                fc.FormWait(5, 5);
                driver.FindElement(By.XPath("//button[text()='Collapse']")).Click();
                fc.FormWait(60, 60);
            }
            catch (Exception ep)
            {
            }
            while (true)
            {
                try
                {
                    Thread.Sleep(1000);
                    IWebElement element = driver.FindElement(By.Id("search-results-container"));
                    wb.Scrolldown(driver, element, 4000);
                    // The container is scrolled once per page, before the 25 positions are read.
                    for (int i = 1; i <= 25; i++)
                    {
                        try
                        {
                            // Cards are addressed by 1-based XPath position among the flex-column
                            // divs.
                            string xpath = "(//div[@class='flex flex-column'])[" + i.ToString() + "]";
                            IWebElement nameLink = null;
                            // Two link markups for the lead name are tried, and the second wins
                            // when both exist. When neither exists, nameLink stays null, the name
                            // read below throws, and this position is skipped.
                            try
                            {
                                nameLink = driver.FindElement(By.XPath(xpath + "//a[@data-control-name='view_profile_via_result_name']"));
                            }
                            catch (Exception ep)
                            {
                            }
                            try
                            {
                                nameLink = driver.FindElement(By.XPath(xpath + "//a[@data-control-name='view_lead_panel_via_search_lead_name']"));
                            }
                            catch (Exception ep)
                            {
                            }
                            string name = nameLink.Text;
                            string url = nameLink.GetAttribute("href");
                            string title = "";
                            string location = "";
                            try
                            {
                                location = driver.FindElement(By.XPath(xpath + "//div[@class='artdeco-entity-lockup__caption ember-view']")).Text;
                            }
                            catch (Exception ep)
                            {
                            }
                            string conn = "3rd";
                            try
                            {
                                // The accessibility text begins with the degree, so "2nd degree
                                // connection" gives 2nd; 3rd is kept when the element is missing.
                                conn = driver.FindElement(By.XPath(xpath + "//span[@class='a11y-text']")).Text.Split(' ')[0];
                            }
                            catch (Exception ep)
                            {
                            }
                            string email = "";
                            string phone = "";
                            string text = driver.FindElement(By.XPath(xpath)).Text;
                            // premium starts as a non-empty marker and takes the icon's text only
                            // when the premium icon exists. With cb_premium off every lead passes;
                            // with it on, only leads whose premium ends up as an empty string
                            // pass.
                            string premium = "badges";
                            try
                            {
                                premium = driver.FindElement(By.XPath(xpath + "//li-icon[@type='linkedin-premium-gold-icon']")).Text;
                            }
                            catch (Exception ep)
                            {
                            }
                            // Title is the card text without its first three lines: a card whose
                            // lines are name, degree, badge, VP Sales, Acme yields VP Sales and
                            // Acme joined by a newline. checkName receives this title, so its
                            // Viewed test only sees lines from the fourth onward.
                            String[] titleLines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Skip(3).ToArray();
                            title = string.Join(Environment.NewLine, titleLines);
                            
                            try
                            {
                                // The whole card text is searched for an address; if that call
                                // throws, email stays empty for the lookup below.
                                email = new Classes.CFormControl().SearchEmail(text);
                            }
                            catch (Exception ep)
                            {
                            }
                            //check name
                            if (checkName(url, name, title))
                            {
                                //premium
                                if ((cb_premium.Checked && premium == "") || !cb_premium.Checked)
                                {
                                    //group mapping
                                    if (cb_groups.Checked)
                                    {
                                        // Without a group link, wb.GetSalesGroups is called with
                                        // the lead's URL; with one, this lead's URL is written
                                        // into mapGroup.Connection and the record is appended to
                                        // the sales group CSV.
                                        if (tb_group.Text == "")
                                        {
                                            new Classes.CWebBrowser().GetSalesGroups(driver, url);
                                            fc.FormWait(10, 20);
                                        }
                                        else
                                        {
                                            String groupcsv = @"data/sales group.csv";
                                            mapGroup.Connection = url;
                                            new Classes.CCsv().AppendCsv<Classes.CCsv.CMapGroup>(mapGroup, groupcsv);
                                        }
                                    }

                                    //GET EMAIL
                                    try
                                    {
                                        // Builds the public profile form of the URL: everything
                                        // after the first comma is dropped, and sales/people or
                                        // sales/lead becomes in. For example, a path like
                                        // sales/lead/ABC,NAME,xyz becomes in/ABC.
                                        var profileUrl = url.Split(',')[0];
                                        profileUrl = profileUrl.Replace("sales/people", "in");
                                        profileUrl = profileUrl.Replace("sales/lead", "in");
                                        // A separate driver is created for every kept lead and
                                        // quit once the lookup call returns or is cut short.
                                        hideNavigator = wb.GoogleChromeHide();
                                        Classes.CCsv.CSearchResult info;
                                        try
                                        {
                                            info = ae.UploadAeroleadsNewTab(driver, hideNavigator, profileUrl, name);
                                        }
                                        finally
                                        {
                                            hideNavigator.Quit();
                                        }
                                        // Lookup results fill only values that are still empty, so
                                        // an email found on the card is kept. phone is always
                                        // empty at this point, so a non-null result always
                                        // supplies it.
                                        if (info != null)
                                        {
                                            if (phone == "")
                                                phone = info.Phone.ToString();
                                            if (email == "")
                                                email = info.Email.ToString();
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    //Main
                                    string leadUrl = url;
                                    Thread peopleThread = new Thread(() => PeopleGridThread(name, title, email, phone, location, conn, leadUrl, "", mapGroup.Name, mapGroup.Group));
                                    // Started after the lookup, so the grid row and CSV record
                                    // carry the looked-up email and phone. leadUrl keeps the
                                    // URL that the message step below rewrites.
                                    peopleThread.Start();
                                    count = count + 1;

                                    //Message
                                    if (cb_message.Checked)
                                    {
                                        try
                                        {
                                            // url is rewritten after the lead was handed off with
                                            // its own copy. The message text plus the
                                            // attach-link line is sent from a new tab opened on
                                            // the public profile, and CloseLastTab is called twice
                                            // after sending.
                                            url = url.Split(',')[0];
                                            url = url.Replace("sales/people", "in");
                                            url = url.Replace("sales/lead", "in");
                                            wb.NewTabNavigate(driver, url);
                                            String messages = tb_message.Text + Environment.NewLine + txtAttachFile.Text;
                                            wb.SendServiceMessage(driver, name, messages, cb_inmail.Checked);
                                            wb.CloseLastTab(driver);
                                            wb.CloseLastTab(driver);
                                            fc.FormWait(10, 10);
                                        }
                                        catch (Exception ep)
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    Console.WriteLine("Skip");
                                }
                            }
                            else
                            {
                                Console.WriteLine("Skip");
                            }
                        }
                        catch (Exception ep)
                        {
                            Console.WriteLine(ep.Message);
                        }
                        setSentNumber();
                        setContactNumber();
                        // Once count reaches the limit, Search_Stop quits the driver and aborts
                        // this thread, so the rest of the page is not read. Leads already counted
                        // may still be adding their rows on their own threads.
                        if (count >= limit_count)
                            Search_Stop();
                    }
                    //Next
                    try
                    {
                        wb.PageDown(driver);
                        Thread.Sleep(1000);
                        // When the Next button cannot be clicked, for example on the last page,
                        // Search_Stop ends the search.
                        driver.FindElement(By.XPath("//button[@aria-label='Next']")).Click();
                        new Classes.CFormControl().FormWait(60, 90);
                    }
                    catch (Exception ep)
                    {
                        Search_Stop();
                    }
                }
                catch (Exception ep)
                {
                    // Any page-level error also ends the search here, whereas the outer catch of
                    // getConnectionFromLockups keeps looping.
                    Search_Stop();
                }
            }
        }

        /// <summary>
        /// Sends the message text plus the attach-link line to one address through the selected
        /// SMTP account, with a UTF-8 body and delivery notices on failure only. The port is parsed
        /// from the account, so a blank or non-numeric port throws and nothing is sent; any send
        /// error is swallowed the same way.
        /// </summary>
        private void SendMessageEmail(string email)
        {
            try
            {
                SmtpClient client = new SmtpClient();
                //The port used by the smtp server
                client.Port = int.Parse(smtp.Port);
                //Your mail smtp server host or IP
                client.Host = smtp.SMTP;
                // SSL is switched on only when Encrypted is exactly SSL; any other value leaves
                // EnableSsl false.
                if (smtp.Encrypted == "SSL")
                    client.EnableSsl = true;
                // Auth must read True or False, or Convert.ToBoolean throws and nothing is sent.
                // Credentials is assigned after UseDefaultCredentials, so the account's email and
                // password are the credentials in effect either way.
                client.UseDefaultCredentials = Convert.ToBoolean(smtp.Auth);
                client.Credentials = new NetworkCredential(smtp.Email, smtp.Password);
                String messages = tb_message.Text + Environment.NewLine + txtAttachFile.Text;
                MailMessage mailMessage = new MailMessage(smtp.Email, email, comboBox_Message.Text, messages);
                mailMessage.BodyEncoding = UTF8Encoding.UTF8;
                mailMessage.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                client.Send(mailMessage);
            }
            catch (Exception ep)
            {
            }
        }

        private void btn_scan_Click(object sender, EventArgs e)
        {
            fc.EventClick(btn_Event);

            btn_scan_start.Visible = false;
            btn_scan_stop.Visible = true;

            // Scan shares navigatorThread_Thread and navigator with the search job, so starting a
            // scan during a search replaces the handles that Search_Stop uses.
            navigatorThread = new ThreadStart(Scan_Start);
            navigatorThread_Thread = new Thread(navigatorThread);
            navigatorThread_Thread.Start();
        }

        /// <summary>
        /// Visits each checked row whose email is empty, searches the whole page body for an
        /// address and writes it to the lead CSV through updateCSV. The grid's email cell is not
        /// touched, so the address shows only after the list is reloaded.
        /// </summary>
        private void Scan_Start()
        {
            try
            {
                navigator = wb.GoogleChrome();
                wb.LinkedinLogin(navigator, username, password);

                for (int i = 0; i < dataGridView_Contact.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView_Contact.Rows[i].Cells[0].Value))
                    {
                        try
                        {
                            // GetSalesNavigator reads the row by cell position; a null cell value
                            // throws and that row is skipped.
                            Classes.CCsv.SalesNavigator sales = GetSalesNavigator(i);
                            if (sales.Email == "")
                            {
                                string email = "";
                                navigator.Navigate().GoToUrl(sales.URL);
                                Thread.Sleep(1000);
                                email = fc.SearchEmail(navigator.FindElement(By.XPath("//body")).Text);

                                //Update CSV
                                updateCSV(sales.Name, sales.Invite, email);
                            }
                        }
                        catch (Exception ep)
                        {
                        }

                    }
                }
            }
            catch (Exception ep)
            {
            }
            // Runs on the scan thread when the loop finishes, so its abort ends this thread.
            Scan_Stop();
        }

        private void btn_scan_stop_Click(object sender, EventArgs e)
        {
            Scan_Stop();
        }

        private void Scan_Stop()
        {
            btn_scan_start.Visible = true;
            btn_scan_stop.Visible = false;
            try
            {
                navigator.Quit();
            }
            catch (Exception ep)
            {
            }
            try
            {
                navigatorThread_Thread.Abort();
            }
            catch (Exception ep)
            {
            }
            new Classes.CFormControl().FormText("");
        }

        /// <summary>
        /// Decides whether a scraped lead is new and allowed, and returns false at the first rule
        /// that hits: Viewed in the text while checkBox_view is off, a grid duplicate, an archive
        /// match, or the name in the do-not-contact text. The archive and contact files are read
        /// again on every call, and a read failure skips that rule instead of rejecting the lead.
        /// </summary>
        private bool checkName(string url, string name, string cardText)
        {
            //Check Viewed
            if (cardText.Contains("Viewed") && !checkBox_view.Checked)
                return false;

            //Check Grid
            for (int i = 0; i < dataGridView_Contact.Rows.Count; i++)
            {
                // Cell 8 is compared with url and cell 2 with name, so a repeated name alone is
                // enough to reject, for example two different people both shown as Alex Kim.
                if (dataGridView_Contact.Rows[i].Cells[8].Value.ToString() == url || dataGridView_Contact.Rows[i].Cells[2].Value.ToString() == name)
                    return false;
            }
            //Check Archive
            try
            {
                // Compares each archived record's Name field with the lead's name.
                var archivedByName = new Classes.CCsv().ReadCsv<Classes.CCsv.SalesNavigator>(archivePath).Where(x => x.Name == name).ToList();
                if (archivedByName.Count > 0)
                    return false;
            }
            catch (Exception ep)
            {
            }

            try
            {
                // Rejects when any archived record's URL equals the scraped url exactly.
                var archivedByUrl = new Classes.CCsv().ReadCsv<Classes.CCsv.SalesNavigator>(archivePath).Where(x => x.URL == url).ToList();
                if (archivedByUrl.Count > 0)
                    return false;
            }
            catch (Exception ep)
            {
            }
            //Check Do not Contact List
            try
            {
                // Plain case-insensitive substring test on the whole file, which needs no
                // particular format: a file containing ann lee anywhere rejects the name Ann Lee.
                var doNotContact = File.ReadAllText(_ContactPath);
                if (doNotContact.ToLower().Contains(name.ToLower()))
                    return false;
            }
            catch (Exception ep)
            {
            }
            
            return true;
        }

        /// <summary>
        /// Grid-only duplicate test used while loading the stored list, so a CSV record whose name
        /// or URL matches a row already added is shown once.
        /// </summary>
        private bool checkName(string url, string name)
        {
            //Check Grid
            for (int i = 0; i < dataGridView_Contact.Rows.Count; i++)
                if (dataGridView_Contact.Rows[i].Cells[8].Value.ToString() == url || dataGridView_Contact.Rows[i].Cells[2].Value.ToString() == name)
                    return false;
            return true;
        }

        /// <summary>
        /// Tries the contact-info tray first, then the flex-grow-1 mr2 block. When the second
        /// element exists, its result replaces the first; otherwise the first result stands.
        /// Returns empty when neither element is found.
        /// </summary>
        private string findEmail(IWebDriver driver)
        {
            string email = "";
            try
            {
                // email
                Thread.Sleep(2000);
                driver.FindElement(By.XPath("//button[@class='contact-info-button']")).Click();
                Thread.Sleep(2000);
                var trayText = driver.FindElement(By.XPath("//div[@class='more-info-tray']")).Text;
                email = new Classes.CFormControl().SearchEmail(trayText);
            }
            catch (Exception ep)
            {
            }
            try
            {
                email = new Classes.CFormControl().SearchEmail(driver.FindElement(By.XPath("//div[@class='flex-grow-1 mr2']")).Text);
            }
            catch (Exception ep)
            {
            }
            return email;
        }

        /// <summary>
        /// Runs on its own thread per lead: builds the record stamped with the current account,
        /// shows it in the grid and appends it to Navigator.csv. Both scrapers pass an empty
        /// invite, so new leads start with no status words.
        /// </summary>
        private void PeopleGridThread(string name, string title, string email, string phone, string location, string conn, string url, string invite, string group, string link)
        {
            try
            {
                //Add grid
                Classes.CCsv.SalesNavigator salesNavigator = new Classes.CCsv.SalesNavigator
                {
                    Name = name,
                    Title = title,
                    Email = email,
                    Phone = phone,
                    Location = location,
                    Conn = conn,
                    URL = url,
                    Invite = invite,
                    Username = username,
                    GroupName = group,
                    GroupLink = link
                };
                AddPeople(salesNavigator);

                //Save contact list
                new Classes.CCsv().AppendCsv<Classes.CCsv.SalesNavigator>(salesNavigator, navigatorPath);
            }
            catch (Exception ep)
            {
            }
        }

        private void AddPeople(Classes.CCsv.SalesNavigator salesNavigator)
        {
            //Add Grid
            try
            {
                // Turns off Windows Forms cross-thread call checks for the whole process, so
                // worker threads in this control can set control properties directly without that
                // check's InvalidOperationException; the grid add itself is still marshalled
                // through Invoke.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                this.Invoke(new MethodInvoker(() =>
                {
                    dataGridView_Contact.ScrollBars = ScrollBars.Both;
                    // The No value is the row count before the add plus one, so adding to a 4-row
                    // grid shows 5.
                    dataGridView_Contact.Rows.Add(false, (dataGridView_Contact.Rows.Count + 1).ToString(), salesNavigator.Name, salesNavigator.Title, salesNavigator.Email, salesNavigator.Phone, salesNavigator.Location, salesNavigator.Conn, salesNavigator.URL, salesNavigator.Invite, salesNavigator.GroupName, salesNavigator.GroupLink);
                    // Scrolls so that the newest row stays in view.
                    dataGridView_Contact.FirstDisplayedScrollingRowIndex = dataGridView_Contact.RowCount - 1;
                }));
                setContactNumber();
            }
            catch (Exception ep)
            {
            }
        }

        private void setContactNumber()
        {
            textBox_Contact.Text = dataGridView_Contact.Rows.Count.ToString();
        }

        /// <summary>
        /// Rebuilds the grid from Navigator.csv for the current account. Records whose title
        /// contains the search box text (case-insensitive, and empty text keeps all) are added
        /// unless the grid already has their name or URL. Runs on a background thread after an
        /// account change and after Enter in the search box.
        /// </summary>
        private void LoadPeople()
        {
            fc.GridClear(dataGridView_Contact);
            try
            {
                var lists = new Classes.CCsv().ReadCsv<Classes.CCsv.SalesNavigator>(navigatorPath).Where(x => x.Title.ToLower().Contains(tb_search.Text.ToLower())).ToList();
                foreach (Classes.CCsv.SalesNavigator salesNavigator in lists)
                {
                    //Add grid
                    if (salesNavigator.Username == username && checkName(salesNavigator.URL, salesNavigator.Name))
                        AddPeople(salesNavigator);
                    // Counters refresh for every record read, whether it was added or not.
                    setSentNumber();
                    setContactNumber();
                }
            }
            catch (Exception ep)
            {
            }
        }

        /// <summary>
        /// Exports the checked rows to a CSV the user chooses, turning each URL into its public
        /// profile form. Nothing is exported when fc.CheckCount returns 0, and the stored lead list
        /// is not changed.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            fc.EventClick(btn_Event);
            if (fc.CheckCount(dataGridView_Contact) == 0)
            {
                MessageBox.Show("Please select an profile row first!");
                return;
            }
            SaveFileDialog save = new SaveFileDialog();
            // The suggested name is today's date in yyyy-MM-dd form followed by "- Sales
            // Navigator.csv".
            String date = DateTime.Now.ToString("yyyy-MM-dd");
            save.FileName = date + "- Sales Navigator.csv";
            save.Filter = "csv files (*.csv)|*.csv";
            String path = "";
           
            var groups = System.IO.File.ReadAllText("data/my groups.csv");
            if (save.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    path = System.IO.Path.GetFullPath(save.FileName);
                    List<Classes.CCsv.SalesNavigator> leads = new List<Classes.CCsv.SalesNavigator>();
                    for (int i = 0; i < dataGridView_Contact.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dataGridView_Contact.Rows[i].Cells[0].Value))
                        {
                            try
                            {
                                var lead = GetSalesNavigator(i);
                                lead.URL = lead.URL.Split(',')[0];
                                lead.URL = lead.URL.Replace("sales/people", "in");
                                lead.URL = lead.URL.Replace("sales/lead", "in");
                                leads.Add(lead);
                            }
                            catch (Exception ep)
                            {
                            }
                        }
                    }
                    new Classes.CCsv().SaveCsv<Classes.CCsv.SalesNavigator>(leads, path);
                }
                catch (Exception ep)
                {
                    MessageBox.Show(ep.Message);
                }
            }
        }

        /// <summary>
        /// Builds a record from one grid row by fixed cell positions and stamps it with the current
        /// account. ToString on a null cell value throws, so callers wrap this in a try.
        /// </summary>
        private Classes.CCsv.SalesNavigator GetSalesNavigator(int i)
        {
            Classes.CCsv.SalesNavigator lead = new Classes.CCsv.SalesNavigator
            {
                Name = dataGridView_Contact.Rows[i].Cells[2].Value.ToString(),
                Title = dataGridView_Contact.Rows[i].Cells[3].Value.ToString(),
                Email = dataGridView_Contact.Rows[i].Cells[4].Value.ToString(),
                Phone = dataGridView_Contact.Rows[i].Cells[5].Value.ToString(),
                Location = dataGridView_Contact.Rows[i].Cells[6].Value.ToString(),
                Conn = dataGridView_Contact.Rows[i].Cells[7].Value.ToString(),
                URL = dataGridView_Contact.Rows[i].Cells[8].Value.ToString(),
                Invite = dataGridView_Contact.Rows[i].Cells[9].Value.ToString(),
                GroupName = dataGridView_Contact.Rows[i].Cells[10].Value.ToString(),
                GroupLink = dataGridView_Contact.Rows[i].Cells[11].Value.ToString(),
                Username = username
            };
            return lead;
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            DeleteConnections();
        }

        /// <summary>
        /// For each checked row, removes every record with that name for the current account from
        /// Navigator.csv (all of them, not just one) and saves the file. It then hands the grid to
        /// fc.DeleteRowsNumber and refreshes the counters. A CSV failure is swallowed and the grid
        /// step still runs.
        /// </summary>
        private void DeleteConnections()
        {
            fc.EventClick(btn_Event);
            try
            {
                List<Classes.CCsv.SalesNavigator> collection = new Classes.CCsv().ReadCsv<Classes.CCsv.SalesNavigator>(navigatorPath);
                for (int i = 0; i < dataGridView_Contact.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dataGridView_Contact.Rows[i].Cells[0].Value))
                    {
                        string name = dataGridView_Contact.Rows[i].Cells[2].Value.ToString();
                        collection.RemoveAll(x => x.Name == name && x.Username == username);
                    }
                }
                new Classes.CCsv().SaveCsv<Classes.CCsv.SalesNavigator>(collection, navigatorPath);
            }
            catch (Exception ep)
            {
            }
            fc.DeleteRowsNumber(dataGridView_Contact);
            setSentNumber();
            setContactNumber();
        }

        /// <summary>
        /// Hides and checks every row whose first name is not in data/female.txt, then offers to
        /// delete all checked rows. Rows the user had already checked are deleted as well, and on
        /// No the hidden rows stay hidden and checked.
        /// </summary>
        private void btn_female_Click(object sender, EventArgs e)
        {
            fc.EventClick(btn_Event);
            for (int i = 0; i < dataGridView_Contact.Rows.Count; i++)
            {
                if (!checkFemale(dataGridView_Contact.Rows[i].Cells[2].Value.ToString()))
                {
                    dataGridView_Contact.Rows[i].Visible = false;
                    dataGridView_Contact.Rows[i].Cells[0].Value = true;
                }
            }
            if (MessageBox.Show(new Form { TopMost = true }, "If you want to delete male, Please Click 'Yes' button", "Do you want to delete male?", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                DeleteConnections();
        }

        /// <summary>
        /// Takes the lowercased text before the first space and looks for an identical line in the
        /// file. The file's entries must therefore be lowercase and free of stray spaces: Maria
        /// Lopez passes only if some line is exactly maria. The file is read again on every call.
        /// </summary>
        private bool checkFemale(string name)
        {
            string[] femaleNames = System.IO.File.ReadAllLines("data/female.txt");
            var firstname = name.ToLower().Split(' ')[0];
            foreach (var femaleName in femaleNames)
            {
                if (femaleName == firstname)
                    return true;
            }
            return false;
        }

        private void checkBox_Contact_CheckedChanged(object sender, EventArgs e)
        {
            new Fresh_Lead_Generator.Classes.CFormControl().CheckAll(dataGridView_Contact, checkBox_Contact);
        }

        private void btn_Msg_Start_Click(object sender, EventArgs e)
        {
            fc.EventClick(btn_Event);

            btn_Msg_Start.Visible = false;
            btn_Msg_Stop.Visible = true;

            // Yes runs Invite_Start, which submits one email batch; No runs Message_Start, which
            // sends a connection request for each checked row.
            if (MessageBox.Show(new Form { TopMost = true }, "If you want to invite with email, Please Click 'Yes' button", "Do you want to invite with email?", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                msgThread = new ThreadStart(Invite_Start);
            else
                msgThread = new ThreadStart(Message_Start);
            msgThread_Thread = new Thread(msgThread);
            msgThread_Thread.Start();
        }

        private void btn_Msg_Stop_Click(object sender, EventArgs e)
        {
            Message_Stop();
        }

        /// <summary>
        /// Same pattern as Search_Stop for the message driver and thread. The invite, message and
        /// group jobs call their Stop from their own thread when they finish, so the abort also
        /// ends that thread.
        /// </summary>
        private void Message_Stop()
        {
            btn_Msg_Start.Visible = true;
            btn_Msg_Stop.Visible = false;

            try
            {
                messageDriver.Quit();
            }
            catch (Exception ep)
            {
            }
            try
            {
                msgThread_Thread.Abort();
            }
            catch (Exception ep)
            {
            }

            new Classes.CFormControl().FormText("");
        }

        /// <summary>
        /// For each checked row whose status lacks Success, it opens the row's URL cell and reads
        /// the connection degree from one of two markups. A first-degree lead is marked Success
        /// without sending; any other lead goes through wb.SalesConnect with the message. Item 0 of
        /// the result is appended to the status, and item 1 is written as the email in the CSV.
        /// </summary>
        private void Message_Start()
        {
            try
            {
                messageDriver = wb.GoogleChrome();
                wb.LinkedinLogin(messageDriver, username, password);
                Thread.Sleep(1000);

                for (int i = 0; i < dataGridView_Contact.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView_Contact.Rows[i].Cells[0].Value))
                    {
                        try
                        {
                            dataGridView_Contact.Rows[i].Selected = true;
                            string name = dataGridView_Contact.Rows[i].Cells[2].Value.ToString();
                            string url = dataGridView_Contact.Rows[i].Cells[8].Value.ToString();
                            string invite = dataGridView_Contact.Rows[i].Cells[9].Value.ToString();
                            if (!invite.Contains("Success"))
                            {
                                messageDriver.Navigate().GoToUrl(url);
                                Thread.Sleep(5000);
                                string typeconn = "";
                                try
                                {
                                    typeconn = messageDriver.FindElement(By.XPath("//div[@class='info-container']//div//div//abbr")).Text;
                                }
                                catch (Exception ep)
                                {
                                    try
                                    {
                                        typeconn = messageDriver.FindElement(By.XPath("//span[@class='label-16dp block']")).Text;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                // Already connected: the status gains Success, which skips the
                                // send and counts in setSentNumber; for example an empty status
                                // becomes Success.
                                if (typeconn == "1st")
                                    invite += "Success";
                                if (!invite.Contains("Success"))
                                {
                                    string messages = tb_message.Text + Environment.NewLine + txtAttachFile.Text;
                                    string[] result = wb.SalesConnect(messageDriver, username, name, messages, url);
                                    // lb_invite_send is bumped here for immediate feedback;
                                    // setSentNumber later recomputes it from the grid.
                                    if (result[0] == "Success")
                                    {
                                        try
                                        {
                                            lb_invite_send.Text = (int.Parse(lb_invite_send.Text) + 1).ToString();
                                        }
                                        catch (Exception ep)
                                        {
                                        }
                                    }
                                    invite += result[0];
                                    dataGridView_Contact.Rows[i].Cells[9].Value = invite;
                                    //Update CSV
                                    updateCSV(name, invite, result[1]);
                                    // fc.FormWait(90, 90) follows each attempted send, but not the
                                    // first-degree skips.
                                    new Classes.CFormControl().FormWait(90, 90);
                                }
                                dataGridView_Contact.Rows[i].Cells[9].Value = invite;
                            }
                        }
                        catch (Exception ep)
                        {
                        }
                    }
                }
            }
            catch (Exception ep)
            {
            }
            Message_Stop();
        }

        /// <summary>
        /// Joins the emails of the checked rows with a trailing comma, so emails A and B give
        /// "A,B,". It types that list into the message textarea on the import-contacts page and
        /// clicks send-iwe, leaving out rows without an email.
        /// </summary>
        private void Invite_Start()
        {
            try
            {
                messageDriver = wb.GoogleChrome();
                wb.LinkedinLogin(messageDriver, username, password);
                Thread.Sleep(1000);
                messageDriver.Navigate().GoToUrl("https://www.linkedin.com/mynetwork/import-contacts/iwe/");
                Thread.Sleep(1000);
                string allmail = "";
                for (int i = 0; i < dataGridView_Contact.Rows.Count; i++)
                {
                    Classes.CCsv.SalesNavigator sales = GetSalesNavigator(i);
                    if (Convert.ToBoolean(dataGridView_Contact.Rows[i].Cells[0].Value))
                    {
                        if (sales.Email != "")
                            allmail += sales.Email + ",";
                    }
                }
                messageDriver.FindElement(By.XPath("//textarea[@name='message']")).SendKeys(allmail);
                Thread.Sleep(1000);
                messageDriver.FindElement(By.Id("send-iwe")).Click();
                new Classes.CFormControl().FormWait(20, 20);
            }
            catch (Exception ep)
            {
            }
            Message_Stop();
        }

        /// <summary>
        /// Opens the contact-info tray, follows its first external link in a new tab and reads the
        /// profile action label there. Connect, Follow or Send InMail give false, and anything else
        /// gives true; with no link, or when the label is missing, the result is true.
        /// </summary>
        private bool CheckInvite(IWebDriver driver)
        {
            bool check = true;
            string link = "";
            try
            {
                driver.FindElement(By.XPath("//button[@class='contact-info-button']")).Click();
                Thread.Sleep(1000);
                link = driver.FindElement(By.XPath("//div[@class='more-info-tray']//a[@target='_blank']")).GetAttribute("href");
            }
            catch (Exception ep)
            {
            }
            if (link != "")
            {
                new Classes.CWebBrowser().NewTabNavigate(driver, link);
                try
                {
                    IWebElement element = driver.FindElement(By.XPath("//span[@class='pv-s-profile-actions__label']"));
                    if (element.Text == "Connect" || element.Text == "Follow" || element.Text == "Send InMail")
                        check = false;
                    else
                        check = true;
                }
                catch (Exception ep)
                {
                }
                new Classes.CWebBrowser().CloseLastTab(driver);
            }
            return check;
        }

        /// <summary>
        /// Recounts from the status cell of every row: rows containing Success count as invites and
        /// rows containing Message count as messages, so one cell can count for both, for example
        /// SuccessMessage.
        /// </summary>
        private void setSentNumber()
        {
            int success = 0;
            int msgsuccess = 0;
            for (int i = 0; i < dataGridView_Contact.Rows.Count; i++)
            {
                if (dataGridView_Contact.Rows[i].Cells[9].Value.ToString().Contains("Success"))
                    success += 1;
                if (dataGridView_Contact.Rows[i].Cells[9].Value.ToString().Contains("Message"))
                    msgsuccess += 1;
            }
            lb_invite_send.Text = success.ToString();
            lb_message_send.Text = msgsuccess.ToString();
        }

        /// <summary>
        /// Rewrites the first record with this name for the current account, replacing both Invite
        /// and Email even when email is empty, then saves the whole file. When no record matches,
        /// the null item throws and the file is left as it was.
        /// </summary>
        private void updateCSV(string name, string success, string email)
        {
            try
            {
                var collection = new Classes.CCsv().ReadCsv<Classes.CCsv.SalesNavigator>(navigatorPath);
                Classes.CCsv.SalesNavigator item = collection.FirstOrDefault(x => (x.Name == name && x.Username == username));
                item.Invite = success;
                item.Email = email;
                new Classes.CCsv().SaveCsv<Classes.CCsv.SalesNavigator>(collection, navigatorPath);
            }
            catch (Exception ep)
            {
            }
        }

        private void UC_Navigator_SizeChanged(object sender, EventArgs e)
        {
            Thread browserThread = new Thread(new ThreadStart(() => BrowserThread()));
            browserThread.Start();
        }

        private void BrowserThread()
        {
        }

        /// <summary>
        /// The dialog's numbers are 1-based and inclusive, and they become zero-based indexes, so
        /// 10 and 20 check the rows displayed 10 to 20. A start past the last row, or an end before
        /// the start, is rejected. An end past the last row simply stops at the end of the grid,
        /// because each row has its own try.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            Fresh_Lead_Generator.Dialog.FrmSelect frm = new Dialog.FrmSelect();
            frm.ShowDialog();
            // A box left empty or not a number (as when the dialog is closed) is told as a wrong number.
            if (!int.TryParse(frm.getStartPoint(), out startpoint) || !int.TryParse(frm.getEndPoint(), out stoppoint))
            {
                MessageBox.Show("The number you’ve entered is incorrect.");
                return;
            }
            startpoint = startpoint - 1;
            stoppoint = stoppoint - 1;
            if (dataGridView_Contact.Rows.Count - 1 < startpoint || stoppoint < startpoint)
            {
                MessageBox.Show("The number you’ve entered is incorrect.");
                return;
            }
            try
            {
                dataGridView_Contact.ClearSelection();
                dataGridView_Contact.FirstDisplayedScrollingRowIndex = startpoint;
                // CheckAll is called explicitly because setting Checked to the value it already
                // has raises no CheckedChanged.
                checkBox_Contact.Checked = false;
                new Classes.CFormControl().CheckAll(dataGridView_Contact, checkBox_Contact);
                for (int i = startpoint; i <= stoppoint; i++)
                {
                    try
                    {
                        dataGridView_Contact.Rows[i].Cells[2].Selected = true;
                        dataGridView_Contact.Rows[i].Cells[0].Value = true;
                    }
                    catch (Exception ep)
                    {
                    }
                }
            }
            catch (Exception ep)
            {
            }
        }

        /// <summary>
        /// Replaces the grid with records from a chosen CSV, dropping those with an empty Name, and
        /// also appends each one to Navigator.csv, so opening the same file twice stores its
        /// records twice. Imported records keep the Username from the file, so LoadPeople shows
        /// them again only under that account.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "Open csv File";
            open.Filter = "csv files|*.csv";
            if (open.ShowDialog() == DialogResult.OK)
            {
                dataGridView_Contact.Rows.Clear();
                string path = System.IO.Path.GetFullPath(open.FileName);
                try
                {
                    //Read CSV
                    var lists = new Classes.CCsv().ReadCsv<Classes.CCsv.SalesNavigator>(path).Where(x => x.Name != "").ToList();
                    foreach (Classes.CCsv.SalesNavigator salesNavigator in lists)
                    {
                        //Add grid
                        AddPeople(salesNavigator);
                        setSentNumber();
                        setContactNumber();
                        new Classes.CCsv().AppendCsv<Classes.CCsv.SalesNavigator>(salesNavigator, navigatorPath);
                    }
                }
                catch (Exception ep)
                {
                }
            }
        }

        private void btn_group_stop_Click(object sender, EventArgs e)
        {
            GroupMessage_Stop();
        }

        private void btn_group_start_Click(object sender, EventArgs e)
        {
            fc.EventClick(btn_Event);

            btn_group_start.Visible = false;
            btn_group_stop.Visible = true;

            // Group and Open Profiles messaging share the message driver and thread fields with
            // the invite jobs.
            msgThread = new ThreadStart(GroupMessage_Start);
            msgThread_Thread = new Thread(msgThread);
            msgThread_Thread.Start();
        }

        /// <summary>
        /// Walks every row and acts on the checked ones that pass the resend rule and are not named
        /// in the do-not-contact file. Open Profiles mode opens the public profile, optionally
        /// emails the lead, and sends a service message; Group Message mode messages through the
        /// row's group link. Each processed row gains Message in its status, the counter and CSV
        /// are updated, and fc.FormWait(180, 240) follows.
        /// </summary>
        private void GroupMessage_Start()
        {
            try
            {
                messageDriver = wb.GoogleChrome();
                wb.LinkedinLogin(messageDriver, username, password);
                Thread.Sleep(1000);

                for (int i = 0; i < dataGridView_Contact.RowCount; i++)
                {
                    try
                    {
                        string name = dataGridView_Contact.Rows[i].Cells[2].Value.ToString();
                        string url = dataGridView_Contact.Rows[i].Cells[8].Value.ToString();
                        string invite = dataGridView_Contact.Rows[i].Cells[9].Value.ToString();
                        string group = dataGridView_Contact.Rows[i].Cells[10].Value.ToString();
                        string grouplink = dataGridView_Contact.Rows[i].Cells[11].Value.ToString();
                        string email = dataGridView_Contact.Rows[i].Cells[4].Value.ToString();

                        if (Convert.ToBoolean(dataGridView_Contact.Rows[i].Cells[0].Value))
                        {
                            // With cb_resend checked, rows whose status already holds Message are
                            // skipped; with it unchecked, every checked row is sent again.
                            if ((!invite.Contains("Message") && cb_resend.Checked) || !cb_resend.Checked)
                            {
                                // Same substring test as checkName, with the file read again for
                                // every row.
                                if (!File.ReadAllText(_ContactPath).ToLower().Contains(name.ToLower()))
                                {
                                    try
                                    {
                                        dataGridView_Contact.Rows[i].Selected = true;
                                        if (cb_type.Text == "Open Profiles")
                                        {
                                            // Both replacements apply in sequence, so a URL
                                            // holding either sales/people or sales/lead ends up in
                                            // the public profile form, cut at the first comma.
                                            url = url.Split(',')[0].Replace("sales/people", "in");
                                            url = url.Split(',')[0].Replace("sales/lead", "in");
                                            messageDriver.Navigate().GoToUrl(url);
                                            Thread.Sleep(1000);
                                            //find email
                                            if (cb_email.Checked)
                                            {
                                                // Without an email in cell 4, the one FindEmail
                                                // finds on the profile is used.
                                                if (email == "")
                                                    email = wb.FindEmail(messageDriver);
                                                if (email != "")
                                                {
                                                    dataGridView_Contact.Rows[i].Cells[4].Value = email;
                                                    SendMessageEmail(email);
                                                }
                                            }
                                            String messages = tb_message.Text + Environment.NewLine + txtAttachFile.Text;
                                            wb.SendServiceMessage(messageDriver, name, messages, cb_inmail.Checked);
                                        }
                                        else
                                        {
                                            string messages = tb_message.Text + Environment.NewLine + txtAttachFile.Text;
                                            wb.GroupMessage(messageDriver, grouplink, name, messages);
                                        }
                                        // Message is appended only when the send calls return
                                        // without throwing; for example a status of Success
                                        // becomes SuccessMessage, which setSentNumber then counts
                                        // as both.
                                        invite += "Message";
                                        dataGridView_Contact.Rows[i].Cells[9].Value = invite;
                                        try
                                        {
                                            try
                                            {
                                                lb_message_send.Text = (int.Parse(lb_message_send.Text) + 1).ToString();
                                            }
                                            catch (Exception ep)
                                            {
                                            }
                                        }
                                        catch (Exception ep)
                                        {
                                        }
                                        //Update CSV
                                        updateCSV(name, invite, email);
                                    }
                                    catch (Exception ep)
                                    {
                                    }
                                    // The wait follows every row that passed the filters,
                                    // including rows whose send threw.
                                    fc.FormWait(180, 240);
                                }
                            }
                        }
                    }
                    catch (Exception ep)
                    {
                    }
                }

            }
            catch (Exception ep)
            {
            }
            // Runs on the group-message thread when the loop finishes, so its abort ends this
            // thread.
            GroupMessage_Stop();
        }

        private void GroupMessage_Stop()
        {
            btn_group_start.Visible = true;
            btn_group_stop.Visible = false;

            try
            {
                messageDriver.Quit();
            }
            catch (Exception ep)
            {
            }
            try
            {
                msgThread_Thread.Abort();
            }
            catch (Exception ep)
            {
            }

            new Classes.CFormControl().FormText("");
        }

        private void tb_group_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.tb_group, "please input Group link");
        }

        /// <summary>
        /// Exports the checked rows unchanged (URLs not rewritten) to a chosen CSV and appends them
        /// to archive.csv, which checkName consults during later searches. The rows stay in the
        /// grid and in Navigator.csv.
        /// </summary>
        private void btn_archived_Click(object sender, EventArgs e)
        {
            fc.EventClick(btn_Event);
            if (fc.CheckCount(dataGridView_Contact) == 0)
            {
                MessageBox.Show("Please select an profile row first!");
                return;
            }
            SaveFileDialog save = new SaveFileDialog();
            String date = DateTime.Now.ToString("yyyy-MM-dd");
            save.FileName = date + "- Sales Navigator Archived.csv";
            save.Filter = "csv files (*.csv)|*.csv";
            String path = "";
            if (save.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    path = System.IO.Path.GetFullPath(save.FileName);
                    List<Classes.CCsv.SalesNavigator> leads = new List<Classes.CCsv.SalesNavigator>();
                    for (int i = 0; i < dataGridView_Contact.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dataGridView_Contact.Rows[i].Cells[0].Value))
                        {
                            try
                            {
                                Classes.CCsv.SalesNavigator lead = new Classes.CCsv.SalesNavigator
                                {
                                    Name = dataGridView_Contact.Rows[i].Cells[2].Value.ToString(),
                                    Title = dataGridView_Contact.Rows[i].Cells[3].Value.ToString(),
                                    Email = dataGridView_Contact.Rows[i].Cells[4].Value.ToString(),
                                    Phone = dataGridView_Contact.Rows[i].Cells[5].Value.ToString(),
                                    Location = dataGridView_Contact.Rows[i].Cells[6].Value.ToString(),
                                    Conn = dataGridView_Contact.Rows[i].Cells[7].Value.ToString(),
                                    URL = dataGridView_Contact.Rows[i].Cells[8].Value.ToString(),
                                    Invite = dataGridView_Contact.Rows[i].Cells[9].Value.ToString(),
                                    GroupName = dataGridView_Contact.Rows[i].Cells[10].Value.ToString(),
                                    GroupLink = dataGridView_Contact.Rows[i].Cells[11].Value.ToString(),
                                    Username = username
                                };
                                leads.Add(lead);
                            }
                            catch (Exception ep)
                            {
                            }
                        }
                    }
                    new Classes.CCsv().SaveCsv<Classes.CCsv.SalesNavigator>(leads, path);
                    //Save contact list
                    new Classes.CCsv().AppendCsv<Classes.CCsv.SalesNavigator>(leads, archivePath);
                }
                catch (Exception ep)
                {
                    MessageBox.Show(ep.Message);
                }
            }
        }

        private void tb_search_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reloads the grid, using the search box text as the title filter.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                Thread loadThread = new Thread(new ThreadStart(LoadPeople));
                loadThread.Start();
            }
        }

        private void dataGridView_Contact_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicking a name cell opens that row's cell 8 value with the default handler, but
                // only when it parses as an absolute http or https URI; anything else is ignored.
                if (e.ColumnIndex == 2)
                {
                    Uri link;
                    if (Uri.TryCreate(dataGridView_Contact.Rows[e.RowIndex].Cells[8].Value.ToString(), UriKind.Absolute, out link)
                        && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                        System.Diagnostics.Process.Start(link.AbsoluteUri);
                }
            }
            catch (Exception ep)
            {
            }
        }

        private void tb_search_OnValueChanged(object sender, EventArgs e)
        {

        }

        private void c_smtp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Picks the first SMTP row whose Email equals the combo text; when none matches,
                // or the file cannot be read, the previous account stays selected.
                var collection = new Classes.CCsv().ReadCsv<Classes.CCsv.CSmtp>(_SmtpPath);
                foreach (var row in collection)
                {
                    if (row.Email == c_smtp.Text)
                    {
                        smtp = row;
                        break;
                    }
                }
            }
            catch (Exception ep)
            {

            }
        }

        private void tb_group_TextChanged(object sender, EventArgs e)
        {
            // Stored under sales_group, the key that Load restores into tb_group.
            registry.SetRegistry("sales_group", tb_group.Text);
        }

        private void btn_contact_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "Open csv File";
            open.Filter = "csv files|*.*";
            if (open.ShowDialog() == DialogResult.OK)
            {
                string path = System.IO.Path.GetFullPath(open.FileName);
                try
                {
                    // Overwrites the do-not-contact file with the chosen file instead of merging
                    // them. checkName and GroupMessage_Start read its raw text, so any text file
                    // works.
                    File.Copy(path, _ContactPath, true);
                }
                catch (Exception ep)
                {
                }
            }
        }

        /// <summary>
        /// Disposes the designer components, then quits the drivers and aborts the worker threads
        /// through UC_Navigator_Close before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            UC_Navigator_Close();
            base.Dispose(disposing);
        }
    }
}
