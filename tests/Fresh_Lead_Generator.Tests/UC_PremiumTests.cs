/*
 * Drives the premium search screen through its handlers and private methods and checks its grid,
 * premium.csv, the registry and the site fixture's records. Open writes premium.csv, adds two
 * accounts, picks the first entry in the account list and waits for that account's rows; it stores
 * the screen in a field, so it must run before the grid helpers. Browser jobs go through Run,
 * which calls a start handler, checks that its button hid, and waits for the button to show again.
 * Site records are JSON lines filtered by event name and text. Dialog answers are registered with
 * WhenDialog before the handler that opens the dialog is called.
 */
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Control;
using Fresh_Lead_Generator.Dialog;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Fresh_Lead_Generator.Tests
{
    [Collection("site")]
    public class UC_PremiumTests : ScreenTest
    {
        /// <summary>
        /// Column order of premium.csv; the row constants below follow it and end with the owning
        /// account.
        /// </summary>
        const string Header = "Username,Image,Email,Phone,Information,Linkedin,Influencers,Account";
        /// <summary>
        /// This row's link is a services page, not an /in/ profile.
        /// </summary>
        const string Nina = "Nina Novak,,,,Web Designer and Developer,https://www.linkedin.com/services/page/nina-novak/,,alice@example.com";
        const string Anna = "Anna Berg,,,,Web Designer at Berg Digital,https://www.linkedin.com/in/anna-berg/,,alice@example.com";
        const string Tariq = "Tariq Aziz,,,,Freelance Web Designer,https://www.linkedin.com/in/tariq-aziz/,,alice@example.com";
        const string Li = "Li Wei,,,,Software Engineer at Initech,https://www.linkedin.com/in/li-wei/,,alice@example.com";
        const string Bobs = "John Smith,,,,Software Engineer at Acme,https://www.linkedin.com/in/john-smith/,,bob@example.com";
        readonly SiteFixture site;
        /// <summary>
        /// Set by Open and read by Dgv, Names, Ticked, Field and Tick.
        /// </summary>
        UC_Premium screen;

        public UC_PremiumTests(SiteFixture site) { this.site = site; }

        /// <summary>Opens the screen with alice (and bob) as accounts and these rows in premium.csv.</summary>
        UC_Premium Open(params string[] rows)
        {
            // With no rows even the header is left out, leaving the file empty.
            File.WriteAllLines("data/premium.csv", rows.Length == 0 ? rows : new[] { Header }.Concat(rows));
            AddAccount("alice@example.com", "alice-pass");
            AddAccount("bob@example.com", "bob-pass");
            screen = Show<UC_Premium>();
            // The wait below expects the first added account's rows for index 0; the opening test
            // shows index 1 switching to the second account.
            Get<ComboBox>(screen, "c_linkedin").SelectedIndex = 0;
            int mine = rows.Count(r => r.EndsWith(",alice@example.com"));
            // The result is ignored, so a timeout here is caught only by later asserts.
            PumpUntil(() => Dgv.Rows.Count == mine, 10);
            return screen;
        }

        DataGridView Dgv { get { return Get<DataGridView>(screen, "dgv_linkedin"); } }
        string[] Names { get { return Dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[4].Value).ToArray(); } }
        /// <summary>
        /// Equals treats null or unset tick cells as not ticked instead of throwing on a cast.
        /// </summary>
        string[] Ticked { get { return Dgv.Rows.Cast<DataGridViewRow>().Where(r => Equals(r.Cells[0].Value, true)).Select(r => (string)r.Cells[4].Value).ToArray(); } }
        T Field<T>(string name) { return Get<T>(screen, name); }
        /// <summary>
        /// Indexes are 0-based grid positions.
        /// </summary>
        void Tick(params int[] rows) { foreach (int i in rows) Dgv.Rows[i].Cells[0].Value = true; }

        /// <summary>Runs a browser job from its button until its start button shows again.</summary>
        void Run(string start, System.Windows.Forms.Control startButton, double seconds)
        {
            Call(screen, start, null, EventArgs.Empty);
            // The button must already be hidden when the handler returns, before any pumping.
            Assert.False(startButton.Visible);
            // On timeout the message names the handler that did not finish.
            Assert.True(PumpUntil(() => startButton.Visible, seconds), start + " did not finish");
            Pump(1);
        }

        static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c)
        {
            return c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>Answers the next file dialog (Mono's own form) with this path.</summary>
        static void AnswerFile(string path)
        {
            WhenDialog(f =>
            {
                // Unlike the connection tests, this accepts ComboBox subclasses too.
                ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                Button ok = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
                if (name == null || ok == null) return false;
                name.Text = path;
                ok.PerformClick();
                return true;
            });
        }

        string[] Records(string evnt, string text)
        {
            // Matching is on text, so the event must appear exactly as "event": "name" with that
            // spacing.
            return site.RecordLines().Where(l => l.Contains("\"event\": \"" + evnt + "\"") && l.Contains(text)).ToArray();
        }

        [Fact]
        public void OpeningRestoresTheFieldsListsTemplatesAndShowsThePickedAccountsRows()
        {
            CRegistry registry = new CRegistry();
            // Set before Open so the screen loads them into its fields.
            registry.SetRegistry("premium_keyword", "plumber");
            registry.SetRegistry("premium_limit", "7");
            registry.SetRegistry("premium_industry", "Construction");
            // Stored as the lowercase strings "true" and "false".
            registry.SetRegistry("linkedin_image", "false");
            Open(Nina, Anna, Bobs);
            Assert.Equal("plumber", Field<TextBox>("tb_keyword").Text);
            Assert.Equal("7", Field<TextBox>("tb_limit").Text);
            Assert.Equal("Construction", Field<TextBox>("tb_industry").Text);
            Assert.False(Field<CheckBox>("cb_image").Checked);
            // The other account's row stays hidden while the first account is picked.
            Assert.Equal(new[] { "Nina Novak", "Anna Berg" }, Names);

            // Edits reach the registry at once, without a save step.
            Field<TextBox>("tb_categories").Text = "Web Design";
            Field<CheckBox>("cb_image").Checked = true;
            Assert.Equal("Web Design", registry.GetRegistry("premium_categories"));
            Assert.Equal("true", registry.GetRegistry("linkedin_image"));

            // The message list holds only the named templates; one is present by default.
            Assert.Equal(new object[] { "Hello" }, Field<ComboBox>("cb_message").Items.Cast<object>());
            Assert.StartsWith("Thanks for connecting.", Field<TextBox>("tb_message").Text);
            Assert.Equal("I came across your profile and would like to connect.", Field<TextBox>("tb_invite").Text);

            // Refresh refills the message list with the message templates.
            Call(screen, "btn_Refresh_Click", null, EventArgs.Empty);
            Assert.Equal(new object[] { "Hello" }, Field<ComboBox>("cb_message").Items.Cast<object>());
            Assert.StartsWith("Thanks for connecting.", Field<TextBox>("tb_message").Text);
            // Refresh also reloads the grid, which keeps the same two rows.
            Assert.True(PumpUntil(() => Names.SequenceEqual(new[] { "Nina Novak", "Anna Berg" }), 10));

            // Switching the account reloads the grid with that account's rows.
            Get<ComboBox>(screen, "c_linkedin").SelectedIndex = 1;
            Assert.True(PumpUntil(() => Names.SequenceEqual(new[] { "John Smith" }), 10));
        }

        [Fact]
        public void ServicesSearchAppliesTheFiltersPagesAndStopsAtTheLimit()
        {
            Open();
            Field<RadioButton>("rb_services").Checked = true;
            Field<TextBox>("tb_keyword").Text = "web design";
            Field<TextBox>("tb_categories").Text = "Web Design";
            Field<TextBox>("tb_industry").Text = "Design";
            Field<TextBox>("tb_location").Text = "";
            Field<TextBox>("tb_limit").Text = "2";
            // Only members with the premium badge are kept.
            Field<CheckBox>("cb_premium").Checked = true;
            Run("btn_Start_Click", Field<System.Windows.Forms.Control>("btn_Start"), 240);

            // tariq is not premium, lucy takes no messages, pablo is in another industry, oliver is past the limit.
            Assert.Equal(new[] { "Nina Novak", "Anna Berg" }, Names);
            // Cell 8 holds the link.
            Assert.Equal("https://www.linkedin.com/services/page/anna-berg/", Dgv.Rows[1].Cells[8].Value);
            CCsv.CPremiumUser[] csv = new CCsv().ReadCsv<CCsv.CPremiumUser>("data/premium.csv").ToArray();
            Assert.Equal(new[] { "Nina Novak", "Anna Berg" }, csv.Select(u => u.Username));
            // The information joins headline, categories and location with \n.
            Assert.Equal("Web Designer and Developer\nWeb Design · Web Development\nBerlin, Germany", csv[0].Information);
            Assert.EndsWith("/pictures/nina-novak.png", csv[0].Image);
            Assert.Equal("alice@example.com", csv[1].Account);
            // A request for page 2 shows that the search paged, and its filters carry the service,
            // industry and network values.
            Assert.Contains(Records("search", "\"page\": 2"), l => l.Contains("\"service\": \"Web Design\", \"industry\": \"Design Services\", \"network\": \"F,S,O\""));
        }

        [Fact]
        public void PeopleSearchFiltersByDegreeAndLocationAndStopsOnTheLastPage()
        {
            Open();
            Field<RadioButton>("rb_people").Checked = true;
            Field<TextBox>("tb_keyword").Text = "software engineer";
            Field<TextBox>("tb_categories").Text = "";
            Field<TextBox>("tb_industry").Text = "";
            Field<TextBox>("tb_location").Text = "United States";
            Field<TextBox>("tb_limit").Text = "10";
            // With 3rd-degree left out, the network filter drops O, as the last assert checks.
            Field<CheckBox>("cb_3rd").Checked = false;
            Field<CheckBox>("cb_premium").Checked = false;
            Run("btn_Start_Click", Field<System.Windows.Forms.Control>("btn_Start"), 240);

            // emma (Chicago) is 3rd, the other engineers live elsewhere.
            Assert.Equal(new[] { "John Smith", "Nadia Quinn" }, Names);
            // A people search also fills the email in cell 6.
            Assert.Equal("john.smith@acme.example", Dgv.Rows[0].Cells[6].Value);
            Assert.Equal("https://www.linkedin.com/in/john-smith/", Dgv.Rows[0].Cells[8].Value);
            Assert.Contains("New York", (string)Dgv.Rows[0].Cells[5].Value);
            // The collected email is written through to premium.csv.
            Assert.Contains("john.smith@acme.example", File.ReadAllText("data/premium.csv"));
            Assert.Contains(Records("search", "\"geo\": \"United States\""), l => l.Contains("\"network\": \"F,S\""));
        }

        [Fact]
        public void MessageGoesToTheTickedServiceAndProfileWithTheTemplate()
        {
            // Appends a template row to message.csv: name, quoted body with line breaks, and the
            // type "message".
            File.AppendAllText("data/message.csv", "Catch up,\"Hello,\n\nHappy to help with your project.\",message\n");
            Open(Nina, Tariq, Anna);
            Field<ComboBox>("cb_message").SelectedItem = "Catch up";
            // First and third rows; the middle row must get nothing.
            Tick(0, 2);
            Run("btn_group_start_Click", Field<System.Windows.Forms.Control>("btn_group_start"), 180);

            // Line breaks in the body appear JSON-escaped in the record.
            string body = "\"subject\": \"Catch up\", \"body\": \"Hello,\\n\\nHappy to help with your project.\"";
            Assert.Single(Records("message", "\"to\": \"nina-novak\""), l => l.Contains(body));
            Assert.Single(Records("message", "\"to\": \"anna-berg\""), l => l.Contains(body));
            Assert.Empty(Records("message", "\"to\": \"tariq-aziz\""));
        }

        [Fact]
        public void InvitationGoesWithTheNoteToTheTickedProfileThatOffersConnect()
        {
            Open(Li, Tariq);
            // Both rows are ticked, but only one profile is expected to get an invitation.
            Tick(0, 1);
            Run("btn_invite_start_Click", Field<System.Windows.Forms.Control>("btn_invite_start"), 120);

            Assert.Single(Records("invitation", "\"to\": \"tariq-aziz\""), l => l.Contains("\"note\": \"I came across your profile and would like to connect.\""));
            Assert.Empty(Records("invitation", "\"to\": \"li-wei\""));
        }
        [Fact]
        public void GridJobsExportOpenDeleteTickAllRangeFilterAndOpenTheLink()
        {
            Open(Nina, Anna, Tariq, Bobs);
            Field<CheckBox>("cb_linkedin").Checked = true;
            // Three of the four rows belong to the picked account, so three are ticked.
            Assert.Equal(3, Ticked.Length);
            Field<CheckBox>("cb_linkedin").Checked = false;
            Assert.Empty(Ticked);

            // Rows 2 to 3 count from 1, so the second and third shown rows are ticked.
            WhenDialog(f => { if (!(f is FrmSelect)) return false; Get<TextBox>(f, "tb_start").Text = "2"; Get<TextBox>(f, "tb_end").Text = "3"; f.DialogResult = DialogResult.OK; return true; });
            Call(screen, "btn_Select_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Anna Berg", "Tariq Aziz" }, Ticked);
            // Closing the range dialog with its boxes empty is told as a wrong number; no tick changes.
            Func<bool> told = CloseRangeDialog();
            Call(screen, "btn_Select_Click", null, EventArgs.Empty);
            Assert.True(told());
            Assert.Equal(new[] { "Anna Berg", "Tariq Aziz" }, Ticked);

            // folder is the absolute test folder, so the dialog gets a full path.
            string export = Path.Combine(folder, "export.csv");
            AnswerFile(export);
            Call(screen, "btn_Save_Click", null, EventArgs.Empty);
            // The exported lines match the source constants exactly, so a row writes out as it was
            // read.
            Assert.Equal(new[] { Header, Anna, Tariq }, File.ReadAllLines(export));

            Call(screen, "btn_Delete_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Nina Novak" }, Names);
            // Cell 1 is renumbered after a delete.
            Assert.Equal("1", Dgv.Rows[0].Cells[1].Value);
            // The file is rewritten with rows not in the grid first, then the grid rows that
            // remain.
            Assert.Equal(new[] { Header, Bobs, Nina }, File.ReadAllLines("data/premium.csv"));

            File.WriteAllLines("other.csv", new[] { Header, Li });
            AnswerFile(Path.Combine(folder, "other.csv"));
            // Opening a file replaces the grid content with that file's rows.
            Call(screen, "btn_Open_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Li Wei" }, Names);

            // The filter reloads the account's rows from premium.csv and matches the information only.
            File.WriteAllLines("data/premium.csv", new[] { Header, Nina, Anna });
            Field<TextBox>("tb_search").Text = "DEVELOPER";
            // The Return key runs the filter.
            Call(screen, "tb_search_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.True(PumpUntil(() => Names.SequenceEqual(new[] { "Nina Novak" }), 10));
            Field<TextBox>("tb_search").Text = "Nina";
            Call(screen, "tb_search_KeyDown", null, new KeyEventArgs(Keys.Return));
            // A name-only match leaves nothing, since names are not searched.
            Assert.True(PumpUntil(() => Dgv.Rows.Count == 0, 10));

            // With the filter on, Delete keeps the rows it hides.
            File.WriteAllLines("data/premium.csv", new[] { Header, Nina, Anna, Tariq, Li, Bobs });
            Field<TextBox>("tb_search").Text = "web DESIGNER";
            Call(screen, "tb_search_KeyDown", null, new KeyEventArgs(Keys.Return));
            // Three rows hold "web designer" in any case.
            Assert.True(PumpUntil(() => Names.Length == 3, 10));
            // Ticks the second shown row.
            Tick(1);
            Call(screen, "btn_Delete_Click", null, EventArgs.Empty);
            // Hidden rows are written first, then the grid rows that remain, so the account's
            // unmatched row is kept.
            Assert.Equal(new[] { Header, Li, Bobs, Nina, Tariq }, File.ReadAllLines("data/premium.csv"));

            // The link column is the one that opens the profile (Mono here can't hand a URL to the desktop).
            Call(screen, "dgv_linkedin_CellMouseEnter", null, new DataGridViewCellEventArgs(8, 0));
            // Hovering the link column shows the hand cursor; other columns get the default.
            Assert.Equal(Cursors.Hand, Dgv.Cursor);
            Call(screen, "dgv_linkedin_CellMouseEnter", null, new DataGridViewCellEventArgs(5, 0));
            Assert.Equal(Cursors.Default, Dgv.Cursor);
        }

        [Fact]
        public void StartWithoutKeywordSaysSoAndStartsNothing()
        {
            Open();
            Field<TextBox>("tb_keyword").Text = "";
            string said = null;
            WhenDialog(f =>
            {
                // Reads the private msgbox_text field by reflection; forms without it are not the
                // message box and are left alone.
                System.Reflection.FieldInfo text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (text == null) return false;
                said = (string)text.GetValue(f);
                // Closing the box lets the start handler return.
                f.Close();
                return true;
            });
            Call(screen, "btn_Start_Click", null, EventArgs.Empty);
            Assert.Equal("You have to enter a search value", said);
            // The start button never hid, so no job began.
            Assert.True(Field<System.Windows.Forms.Control>("btn_Start").Visible);
        }

        [Fact]
        public void DuplicateCheckRejectsAKnownNameOrLink()
        {
            Open(Anna);
            // CheckLinkedin takes a CPremiumUser; true means the row is new.
            Func<string, string, bool> isNew = (name, link) => (bool)Call(screen, "CheckLinkedin", new CCsv.CPremiumUser { Username = name, Linkedin = link });
            Assert.False(isNew("Anna Berg", "https://www.linkedin.com/services/page/anna-berg/"));
            // A known link is rejected even under another name.
            Assert.False(isNew("Anna B.", "https://www.linkedin.com/in/anna-berg/"));
            Assert.True(isNew("Nina Novak", "https://www.linkedin.com/services/page/nina-novak/"));
        }

        [Fact]
        public void WithoutThePremiumOptionResultsOfAnyMemberAreKept()
        {
            Open();
            Field<RadioButton>("rb_services").Checked = true;
            Field<TextBox>("tb_limit").Text = "2";
            Field<CheckBox>("cb_premium").Checked = false;
            // Drives the browser directly and calls CollectResults on a results page opened here,
            // skipping the start handler.
            CWebBrowser wb = new CWebBrowser();
            OpenQA.Selenium.IWebDriver driver = wb.GoogleChrome();
            try
            {
                wb.LinkedinLogin(driver, "alice@example.com", "alice-pass");
                driver.Navigate().GoToUrl("https://www.linkedin.com/search/results/services/?keywords=web+design&origin=SWITCH_SEARCH_VERTICAL&serviceCategory=Web+Design");
                // Runs on the test thread; the grid fill is then awaited below.
                Call(screen, "CollectResults", driver);
            }
            finally { driver.Quit(); }
            // tariq has no premium badge; the limit stops before lucy, whose button is not Message.
            Assert.True(PumpUntil(() => Dgv.Rows.Count == 2, 10));
            Assert.Equal(new[] { "Nina Novak", "Tariq Aziz" }, Names);
        }
    }
}
