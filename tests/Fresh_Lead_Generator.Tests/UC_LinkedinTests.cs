/*
 * Runs the UC_Linkedin people-search screen against the site server. Each test resets a handful of
 * CRegistry keys in the constructor, writes the questionnaire and saved-leads CSVs, registers two
 * accounts and opens the screen, then drives it through private handlers and fields reached by
 * name. Modal prompts are answered in order by Answer, which also keeps each message box text in
 * said. Searches, invitations and group messages are awaited by watching buttons or worker
 * threads. Results are checked in the grid, the CSV files, the registry and the server's records.
 */
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Control;
using Fresh_Lead_Generator.Dialog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Fresh_Lead_Generator.Tests
{
    /// <summary>
    /// The people-search screen as the main window shows it, against the site stand-in. The
    /// stand-in's "quantum" people (ages as the profile's education years give them): Ida Brandt
    /// 32, Victor Hale 48 (invited by bob), Nadia Quinn 30, Greta Lind 62 (all in the United
    /// States), Kofi Mensah 34 (Ghana); three results a page; bob gets the older list layout.
    /// </summary>
    [Collection("site")]
    public class UC_LinkedinTests : ScreenTest
    {
        /// <summary>
        /// Column order of data/linkedin.csv as Lead writes it; Account comes last, so a lead's
        /// account can be matched with EndsWith.
        /// </summary>
        const string Header = "Username,Linkedin,Email,Image,GroupName,GroupLink,Keyword,Influencers,Information,Old,Account";
        /// <summary>
        /// Quoted so the comma between the two ranges stays inside the Age field of a question row.
        /// </summary>
        const string Ranges = "\"25 to 35,55 to 70\"";
        readonly SiteFixture site;
        readonly CRegistry registry = new CRegistry();
        /// <summary>
        /// Texts of the message boxes Answer clicked, in the order they appeared.
        /// </summary>
        readonly List<string> said = new List<string>();
        UC_Linkedin screen;

        public UC_LinkedinTests(SiteFixture site)
        {
            this.site = site;
            // Every test starts with these keys set the same way: the five question and group keys
            // empty, a page count of 1, images off and "Hi" stored under Varioation.
            foreach (string key in new[] { "question_500", "question_visit", "question_influencers", "linkedin_group_list", "linkedin_group_save" })
                registry.SetRegistry(key, "");
            registry.SetRegistry("Page View Total", "1");
            registry.SetRegistry("linkedin_image", "false");
            registry.SetRegistry("Varioation", "Hi");
        }

        static string Lead(string name, string id, string old, string account, string picture = "")
        {
            // Builds a lead in Header's order: name, profile link from the id, empty email, the
            // picture, empty group fields, keyword "quantum", empty influencers, "Quantum" as
            // information, then the age and the account.
            return string.Join(",", name, "https://www.linkedin.com/in/" + id + "/", "", picture, "", "", "quantum", "", "Quantum", old, account);
        }

        /// <summary>Writes the questionnaire and the saved leads, adds both accounts and opens the screen.</summary>
        UC_Linkedin Open(string[] questions, params string[] leads)
        {
            File.WriteAllLines("data/question.csv", new[] { "Target,Keyword,Location,Age" }.Concat(questions));
            File.WriteAllLines("data/linkedin.csv", new[] { Header }.Concat(leads));
            AddAccount("alice@example.com", "alice-pass");
            AddAccount("bob@example.com", "bob-pass");
            screen = Show<UC_Linkedin>();
            // The grid shows only the first account's leads on opening, so the wait counts the
            // rows ending with Alice's address.
            int mine = leads.Count(l => l.EndsWith(",alice@example.com"));
            Assert.True(PumpUntil(() => Results.Rows.Count == mine, 10));
            return screen;
        }

        DataGridView Results { get { return screen.LinkedinResult; } }

        string[] Names() { return Results.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[4].Value).ToArray(); }

        T Field<T>(string name) { return Get<T>(screen, name); }

        void Click(string handler) { Call(screen, handler, null, EventArgs.Empty); }

        string[] Records(string kind) { return site.RecordLines().Where(l => l.Contains(kind)).ToArray(); }

        /// <summary>
        /// Answers the next dialogs in turn: a message box by its button ("OK", "Yes", "No"; its text
        /// goes to said), a file dialog by "file:PATH", FrmSelect by "range:FROM-TO".
        /// </summary>
        void Answer(params string[] answers)
        {
            // Each dialog is answered once: the Tag mark keeps an answered window from being
            // matched again, and the callback returns true only after the last answer has been
            // used.
            int n = 0;
            WhenDialog(f =>
            {
                if ((f.Tag as string) == "answered") return false;
                string a = answers[n];
                // msgbox_text and owner are private fields looked up on the window; a window with
                // msgbox_text is handled as a message box, and one whose owner is a FileDialog as
                // a file dialog.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                if (f is FrmSelect && a.StartsWith("range:"))
                {
                    string[] range = a.Substring(6).Split('-');
                    Get<TextBox>(f, "tb_start").Text = range[0];
                    Get<TextBox>(f, "tb_end").Text = range[1];
                    // Setting DialogResult closes the modal range dialog with OK without clicking
                    // a button.
                    f.DialogResult = DialogResult.OK;
                }
                else if (owner != null && owner.GetValue(f) is FileDialog && a.StartsWith("file:"))
                {
                    // Reaches the dialog's private name box and Open/Save button through
                    // FileDialog's non-public fields.
                    Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner.GetValue(f));
                    ((ComboBox)part("fileNameComboBox")).Text = a.Substring(5);
                    ((Button)part("openSaveButton")).PerformClick();
                }
                else if (text != null)
                {
                    Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == a);
                    // A message box without the requested button is left alone, and the same
                    // answer waits for the next window.
                    if (button == null) return false;
                    said.Add((string)text.GetValue(f));
                    button.PerformClick();
                }
                else return false;
                f.Tag = "answered";
                return ++n == answers.Length;
            });
        }

        /// <summary>Starts a search with the given answer to the continue prompt and waits for its end.</summary>
        void Search(string answer, double seconds)
        {
            // The first prompt is acknowledged with OK, and the continue question gets the given
            // answer.
            Answer("OK", answer);
            Click("btn_Start_Click");
            Assert.True(Field<Bunifu.Framework.UI.BunifuImageButton>("btn_Stop").Visible);
            // Start showing again is taken as the end of the search.
            Assert.True(PumpUntil(() => Field<Bunifu.Framework.UI.BunifuImageButton>("btn_Start").Visible, seconds), "the search did not end");
        }

        [Fact]
        public void OpeningFillsTheFiltersAndTheAccountsLeads_TheSpinnerAndRefreshFollow()
        {
            // A stored page count of 4 must appear in tb_page on opening.
            registry.SetRegistry("Page View Total", "4");
            Open(new[] { "First,quantum,United States," + Ranges, "Second,optics,Ghana,All", "Blank,,Ghana,All" },
                Lead("Ida Brandt", "ida-brandt", "32", "alice@example.com"), Lead("Nadia Quinn", "nadia-quinn", "30", "alice@example.com"),
                Lead("Greta Lind", "greta-lind", "62", "bob@example.com"));
            // The first question row fills the filters, with the age ranges shown without their
            // quotes.
            Assert.Equal(new[] { "quantum", "United States", "25 to 35,55 to 70", "4" },
                new[] { "tb_keyword", "tb_location", "tb_age", "tb_page" }.Select(n => Field<TextBox>(n).Text));
            Assert.Equal("alice@example.com", screen.LinkedinAccount.Text);
            Assert.Equal(new[] { "Ida Brandt", "Nadia Quinn" }, Names());
            Assert.Equal("Introduction", screen.InviteList.Text);
            Assert.Equal("I came across your profile and would like to connect.", Field<TextBox>("tb_message").Text);
            Assert.False(Field<CheckBox>("cb_image").Checked);

            NumericUpDown spinner = Field<NumericUpDown>("n_ques");
            spinner.Value = 2;
            Assert.Equal(new[] { "optics", "Ghana", "All" }, new[] { "tb_keyword", "tb_location", "tb_age" }.Select(n => Field<TextBox>(n).Text));
            // A value past the number of question rows is clamped to 3; the third row has an empty
            // keyword, which Start rejects with a message.
            spinner.Value = 9;
            Assert.Equal(3, spinner.Value);
            Assert.Equal("", Field<TextBox>("tb_keyword").Text);
            Answer("OK");
            Click("btn_Start_Click");
            Assert.Equal(new[] { "You have to enter a search value" }, said);
            Assert.True(Field<Bunifu.Framework.UI.BunifuImageButton>("btn_Start").Visible);

            // Switching the account reloads the grid with that account's leads only.
            screen.LinkedinAccount.SelectedIndex = 1;
            Assert.True(PumpUntil(() => Names().SequenceEqual(new[] { "Greta Lind" }), 10));
            screen.LinkedinAccount.SelectedIndex = 0;
            Assert.True(PumpUntil(() => Names().Length == 2, 10));
            Pump(1);
            // A lead appended to the file appears only after Refresh, after the two already shown.
            File.AppendAllText("data/linkedin.csv", Lead("Victor Hale", "victor-hale", "48", "alice@example.com") + "\n");
            Click("btn_Refresh_Click");
            Pump(3);
            Assert.Equal(new[] { "Ida Brandt", "Nadia Quinn", "Victor Hale" }, Names());
        }

        /// <summary>
        /// The age implied by a profile: the years since education ended plus 22, so an education
        /// that ended 10 years back gives 32.
        /// </summary>
        static string Age(int educationEnd) { return (DateTime.Now.Year - educationEnd + 22).ToString(); }

        [Fact]
        public void FreshSearchPagesThroughThePeopleWhoPassTheLocationAgeAndDuplicateFilters()
        {
            Open(new[] { "Quantum,quantum,United States," + Ranges }, Lead("Ida Brandt", "ida-brandt", "32", "alice@example.com"));
            // With tb_users set to 2 and "No" to the continue prompt, a third result has to come
            // from page 2.
            Field<TextBox>("tb_users").Text = "2";
            Search("No", 300);

            // Ida is already saved, Victor (48) is outside both ranges, Kofi lives in Ghana; Greta is on page 2.
            Assert.Equal(new[] { "Ida Brandt", "Nadia Quinn", "Greta Lind" }, Names());
            DataGridViewRow nadia = Results.Rows[1];
            // Grid columns: 5 is the profile link, 6 the age, 7 the email, 11 the keyword and 13
            // the account; 12 holds the information text.
            Assert.Equal(new object[] { "https://www.linkedin.com/in/nadia-quinn/", Age(2018), "nadia.quinn@qubitron.example", "quantum", "alice@example.com" },
                new[] { 5, 6, 7, 11, 13 }.Select(i => nadia.Cells[i].Value));
            Assert.Contains("Quantum Software Engineer at Qubitron", (string)nadia.Cells[12].Value);
            Assert.Equal(Age(1986), Results.Rows[2].Cells[6].Value);
            Assert.Equal(new[] { "Ida Brandt", "Nadia Quinn", "Greta Lind" }, new CCsv().ReadCsv<CCsv.CLinkedinUser>("data/linkedin.csv").Select(u => u.Username));
            string[] searches = Records("\"people\"");
            // The record is matched as raw JSON text: the page-2 search, filtered by location,
            // showed only one person.
            Assert.Contains(searches, l => l.Contains("\"locations\": [\"United States\"], \"page\": 2, \"shown\": [\"greta-lind\"]"));
            Assert.Equal("2", Field<TextBox>("tb_page").Text);
            // The page box and the stored Page View Total both end at 2 after the second page.
            Assert.Equal("2", registry.GetRegistry("Page View Total"));
        }

        [Fact]
        public void ContinuedSearchCollectsGroupAdminsPostAuthorsAndPeopleInTheOlderLayout()
        {
            // Stored as "false" before opening; with the "Yes" answer below, the search also
            // covers groups and posts, as the records show.
            registry.SetRegistry("question_500", "false");
            Open(new[] { "Quantum,quantum,United States," + Ranges });
            // Index 1 is the second account, whose pages use the older layout.
            screen.LinkedinAccount.SelectedIndex = 1;
            Pump(1);
            Field<TextBox>("tb_users").Text = "1";
            Search("Yes", 400);

            // The group's admin Greta; post authors: John (bob's connection) is left out, Ida kept;
            // people: Ida is in the grid, Victor has bob's invitation pending, Nadia kept.
            Assert.Equal(new[] { "Greta Lind", "Ida Brandt", "Nadia Quinn" }, Names());
            // Cells 8 to 10 hold the group name, the group link and the MyGroup tag only on the
            // admin's row, which is also drawn in red.
            Assert.Equal(new object[] { "Quantum Computing Circle", "https://www.linkedin.com/groups/1004/", "MyGroup", "bob@example.com" },
                new[] { 8, 9, 10, 13 }.Select(i => Results.Rows[0].Cells[i].Value));
            Assert.Equal(System.Drawing.Color.Red, Results.Rows[0].DefaultCellStyle.ForeColor);
            Assert.Equal(new[] { "", "" }, new[] { 1, 2 }.Select(i => Results.Rows[i].Cells[8].Value));
            Assert.Equal(3, new CCsv().ReadCsv<CCsv.CLinkedinUser>("data/linkedin.csv").Count(u => u.Account == "bob@example.com"));
            // The visited group's link is saved to linkedin_group_list with a trailing newline,
            // and only one groups search and one posts search are made.
            Assert.Equal("https://www.linkedin.com/groups/1004/" + Environment.NewLine, registry.GetRegistry("linkedin_group_list"));
            Assert.Single(Records("\"kind\": \"groups\""));
            Assert.Single(Records("\"content\""));

            // Group message: of the ticked rows only the group's admin, tagged MyGroup, is messaged.
            Results.Rows[0].Cells[0].Value = true;
            Results.Rows[1].Cells[0].Value = true;
            // Counts the message records made before this run, so only the records the run adds
            // are checked.
            int sent = Records("\"event\": \"message\"").Length;
            Click("btn_group_start_Click");
            // The worker thread is waited on directly to find the end of the group message run.
            Thread worker = Field<Thread>("groupThread_Thread");
            Assert.True(PumpUntil(() => !worker.IsAlive, 120), "the group message did not end");
            string message = Assert.Single(Records("\"event\": \"message\"").Skip(sent));
            Assert.Contains("\"to\": \"greta-lind\"", message);
            // The body is the stored Varioation "Hi", the first name and a comma, then the invite
            // template with no space.
            Assert.Contains("\"body\": \"Hi Greta,I came across your profile and would like to connect.\"", message);
        }

        [Fact]
        public void StopEndsTheSearchWorkerAndClosesChrome()
        {
            Open(new[] { "Quantum,quantum,United States," + Ranges });
            Answer("OK", "No");
            Click("btn_Start_Click");
            // A status text that begins "Waiting" shows the worker is part-way through the search
            // when Stop is pressed.
            Assert.True(PumpUntil(() => main.StatusText.StartsWith("Waiting"), 60));
            Thread worker = Field<Thread>("SearchThread_Thread");
            int searches = Records("\"people\"").Length;
            Click("btn_Stop_Click");
            Assert.True(PumpUntil(() => !worker.IsAlive, 15));
            Assert.True(Field<Bunifu.Framework.UI.BunifuImageButton>("btn_Start").Visible);
            // Waiting twelve seconds after Stop shows that no later people search reaches the
            // server.
            Pump(12);
            Assert.Equal(searches, Records("\"people\"").Length);
        }

        bool[] Ticks() { return Results.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells[0].Value)).ToArray(); }

        [Fact]
        public void RowsAreTickedExportedDeletedAndOpened_PicturesFollowTheImageOption()
        {
            // Images are on before opening: the row with a picture gets an image in cell 2, and a
            // row without one stays null.
            registry.SetRegistry("linkedin_image", "true");
            string picture = "http://127.0.0.1:" + site.PicturePort + "/pictures/ida-brandt.png";
            Open(new[] { "Quantum,quantum,United States," + Ranges },
                Lead("Ida Brandt", "ida-brandt", "32", "alice@example.com", picture), Lead("Nadia Quinn", "nadia-quinn", "30", "alice@example.com"),
                Lead("Greta Lind", "greta-lind", "62", "alice@example.com"), Lead("Victor Hale", "victor-hale", "48", "bob@example.com"));
            Assert.True(Field<CheckBox>("cb_image").Checked);
            Assert.NotNull(Results.Rows[0].Cells[2].Value);
            Assert.Null(Results.Rows[1].Cells[2].Value);
            Field<CheckBox>("cb_image").Checked = false;
            Assert.Equal("false", registry.GetRegistry("linkedin_image"));

            CheckBox all = Field<CheckBox>("cb_linkedin");
            all.Checked = true;
            Assert.Equal(new[] { true, true, true }, Ticks());
            Answer("range:2-3");
            Click("btn_Select_Click");
            Assert.Equal(new[] { false, true, true }, Ticks());
            // A range past the three rows brings the wrong-number message box, answered with OK,
            // and leaves the ticks as they were; an empty range does the same.
            Answer("range:4-5", "OK");
            Click("btn_Select_Click");
            Assert.Equal("The number you’ve entered is incorrect.", said.Last());
            Assert.Equal(new[] { false, true, true }, Ticks());
            said.Clear();
            Answer("range:-", "OK");
            Click("btn_Select_Click");
            Assert.Equal("The number you’ve entered is incorrect.", said.Single());
            Assert.Equal(new[] { false, true, true }, Ticks());

            string export = Path.GetFullPath("export.csv");
            Answer("file:" + export);
            Click("btn_Save_Click");
            // Only the ticked rows are exported.
            Assert.Equal(new[] { "Nadia Quinn", "Greta Lind" }, new CCsv().ReadCsv<CCsv.CLinkedinUser>(export).Select(u => u.Username));

            Click("btn_Delete_Click");
            Assert.Equal(new[] { "Ida Brandt" }, Names());
            // Delete removes Alice's ticked leads from the file but keeps the other account's
            // lead.
            Assert.Equal(new[] { "Victor Hale", "Ida Brandt" }, new CCsv().ReadCsv<CCsv.CLinkedinUser>("data/linkedin.csv").Select(u => u.Username).OrderByDescending(n => n));

            string sales = Path.GetFullPath("sales.csv");
            // The opened file uses a different header, with Name and URL columns; its sales-people
            // link becomes a profile link ending before the first comma, and the all-empty row is
            // dropped.
            File.WriteAllLines(sales, new[] { "Name,Title,Email,Phone,Location,Conn,URL,Invite,GroupName,GroupLink,Username",
                "Kofi Mensah,Quantum Researcher,kofi@entangle.example,,Accra,2nd,\"https://www.linkedin.com/sales/people/kofi-mensah,NAME_SEARCH,x1\",,,,", ",,,,,,,,,," });
            Answer("file:" + sales);
            Click("btn_Open_Click");
            Assert.Equal(new[] { "Kofi Mensah" }, Names());
            Assert.Equal(new object[] { "1", "https://www.linkedin.com/in/kofi-mensah", "kofi@entangle.example" },
                new[] { 1, 5, 7 }.Select(i => Results.Rows[0].Cells[i].Value));

            // The opened rows are exported and deleted like the saved ones; Delete leaves the saved leads alone.
            Results.Rows[0].Cells[0].Value = true;
            string picked = Path.GetFullPath("picked.csv");
            Answer("file:" + picked);
            Click("btn_Save_Click");
            Assert.Equal(new[] { "Kofi Mensah" }, new CCsv().ReadCsv<CCsv.CLinkedinUser>(picked).Select(u => u.Username));
            Click("btn_Delete_Click");
            Assert.Empty(Names());
            Assert.Equal(new[] { "Victor Hale", "Ida Brandt" }, new CCsv().ReadCsv<CCsv.CLinkedinUser>("data/linkedin.csv").Select(u => u.Username).OrderByDescending(n => n));
        }

        void Invite(params string[] ticked)
        {
            foreach (DataGridViewRow row in Results.Rows)
                row.Cells[0].Value = ticked.Contains(row.Cells[4].Value);
            Click("btn_Msg_Start_Click");
            // btn_Msg_Start showing again is taken as the end of the invitation run.
            Assert.True(PumpUntil(() => Field<Bunifu.Framework.UI.BunifuTileButton>("btn_Msg_Start").Visible, 200), "the invitations did not end");
        }

        [Fact]
        public void InviteSendsTheTemplateAndLinkToTickedRowsNotYetInTheHistory()
        {
            Open(new[] { "Quantum,quantum,United States," + Ranges }, Lead("Nadia Quinn", "nadia-quinn", "30", "alice@example.com"),
                Lead("Kofi Mensah", "kofi-mensah", "34", "alice@example.com"), Lead("Ida Brandt", "ida-brandt", "32", "alice@example.com"));
            // The history already holds an entry for one ticked person on this account, so that
            // person gets no invitation; the unticked row gets none either.
            File.WriteAllLines("data/connecthistory.csv", new[] { "Name,Url,Time,Account", "Kofi Mensah,https://www.linkedin.com/in/kofi-mensah/,9:00:00 AM,alice@example.com" });
            // Text in txtAttachFile is added to the note on its own line, after the greeting and
            // the template.
            Field<TextBox>("txtAttachFile").Text = "https://example.com/deck";
            Invite("Nadia Quinn", "Kofi Mensah");

            string[] invitations = Records("\"invitation\"").Where(l => l.Contains("alice@example.com")).ToArray();
            Assert.Single(invitations, l => l.Contains("\"to\": \"nadia-quinn\"")
                && l.Contains("\"note\": \"Hi Nadia,\\nI came across your profile and would like to connect.\\nhttps://example.com/deck\""));
            Assert.DoesNotContain(invitations, l => l.Contains("kofi-mensah") || l.Contains("ida-brandt"));
            // The history keeps the earlier entry first and adds the newly invited person after
            // it.
            Assert.Equal(new[] { "Kofi Mensah", "Nadia Quinn" }, new CCsv().ReadCsv<CCsv.CInviteHistory>("data/connecthistory.csv").Select(h => h.Name));
        }

        [Fact]
        public void NoMessageSendsTheInvitationWithoutANote()
        {
            Open(new[] { "Quantum,quantum,United States," + Ranges }, Lead("Greta Lind", "greta-lind", "62", "alice@example.com"));
            // With cb_message ticked, the invitation goes out with an empty note but is still
            // written to the history with its account.
            Field<CheckBox>("cb_message").Checked = true;
            Invite("Greta Lind");
            Assert.Single(Records("\"invitation\""), l => l.Contains("\"to\": \"greta-lind\"") && l.Contains("\"note\": \"\""));
            Assert.Equal("alice@example.com", new CCsv().ReadCsv<CCsv.CInviteHistory>("data/connecthistory.csv").Single().Account);
        }
    }
}
