/*
 * Drives the UC_Recently screen through its private handlers and the UI message pump. Each test
 * seeds the recent-list CSV, the clean list or registry values, opens the screen for mona with
 * Open, and starts a job with Call. It then waits with PumpUntil for the button the job hides to
 * reappear, and checks the grid, the CSV files and the lines the site fixture records. The asserts
 * rely on these grid columns: 0 tick box, 1 row number, 4 name, 6 email, 7 phone, 8 profile link,
 * 9 reply stage.
 */
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Control;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using WinControl = System.Windows.Forms.Control;

namespace Fresh_Lead_Generator.Tests
{
    /// <summary>The recent-connections screen, run from the main window against the stand-in as mona (nora, whose connections all fall within three months, for the end of the list).</summary>
    [Collection("site")]
    public class UC_RecentlyTests : ScreenTest
    {
        /// <summary>
        /// Column order that Row follows. Reply holds the stage the asserts check (empty, 1, 2 or
        /// 3), and Account decides which login's grid shows the row.
        /// </summary>
        const string Header = "Username,Information,Email,Linkedin,Image,Reply,Account";
        readonly SiteFixture site;
        public UC_RecentlyTests(SiteFixture site) { this.site = site; }

        /// <summary>
        /// Writes the recent list only when rows are given, so Open() with no arguments leaves the
        /// file as it already is. It then adds mona, shows the screen and waits until the grid
        /// holds exactly the rows ending in mona's account. For example, five rows with one for bob
        /// give a target of four.
        /// </summary>
        UC_Recently Open(params string[] rows)
        {
            if (rows.Length > 0) File.WriteAllLines(UC_Recently.NEWPATH, new[] { Header }.Concat(rows));
            AddAccount("mona@example.com", "mona-pass");
            UC_Recently screen = Show<UC_Recently>();
            DataGridView grid = Get<DataGridView>(screen, "dgv_linkedin");
            // The bool PumpUntil returns is ignored here, so a timeout shows up later as a failed
            // row assert rather than at this line.
            PumpUntil(() => grid.Rows.Count == rows.Count(r => r.EndsWith(",mona@example.com")), 10);
            return screen;
        }

        static string Row(string name, string id, string reply, string account = "mona@example.com")
        {
            return name + ",Information of " + name + "," + id + "@mail.example,https://www.linkedin.com/in/" + id + "/,," + reply + "," + account;
        }

        static void Tick(DataGridView grid, params string[] names)
        {
            // Sets every row's tick cell: true when its name in column 4 is listed, false
            // otherwise, so each call also clears ticks left by an earlier step.
            foreach (DataGridViewRow r in grid.Rows) r.Cells[0].Value = names.Contains(r.Cells[4].Value.ToString());
        }

        [Fact]
        public void OpeningShowsTheAccountsRowsColouredByReplyAndTheTemplates()
        {
            // Four rows for mona cover reply stages empty, 1, 2 and 3, plus one row for bob that
            // must not appear.
            UC_Recently screen = Open(Row("Jane Doe", "jane-doe", ""), Row("Li Wei", "li-wei", "1"), Row("Ahmed Khan", "ahmed-khan", "2"), Row("Maria Garcia", "maria-garcia", "3"), Row("John Smith", "john-smith", "", "bob@example.com"));
            DataGridView grid = Get<DataGridView>(screen, "dgv_linkedin");
            string[] names = { "Jane Doe", "Li Wei", "Ahmed Khan", "Maria Garcia" };
            Assert.Equal(names, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
            Assert.Equal("li-wei@mail.example", grid.Rows[1].Cells[6].Value);
            // Stage 1 shows blue, while stages 2 and 3 both show red.
            Assert.Equal(Color.Blue, grid.Rows[1].DefaultCellStyle.ForeColor);
            Assert.Equal(Color.Red, grid.Rows[2].DefaultCellStyle.ForeColor);
            Assert.Equal(Color.Red, grid.Rows[3].DefaultCellStyle.ForeColor);
            // The two template lists open on these entries.
            Assert.Equal("Hello", screen.MessageList.Text);
            Assert.Equal("Follow up", screen.SecondList.Text);
            // Switching to another account and straight back: the two loads leave only mona's rows, once.
            AddAccount("bob@example.com", "bob-pass");
            // Selects the newly added account and then mona again; the second load must not append
            // a second copy of mona's rows.
            screen.LinkedinAccount.SelectedIndex = 1;
            screen.LinkedinAccount.SelectedIndex = 0;
            Pump(2);
            Assert.Equal(names, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
        }

        [Fact]
        public void ScanKeepsTheLastWeekSkipsKnownPeopleAndStopsAtTheFirstOlder()
        {
            // The clean list names Omar Haddad under another account; only Jane Doe may end up in
            // the grid.
            File.WriteAllLines("data/cleanlinkdin.csv", new[] { "Username,Information,Email,Linkedin,Image,Account", "Omar Haddad,,,,,alice@example.com" });
            UC_Recently screen = Open();
            // One week back: only connections within seven days are kept, and the first older one
            // ends the scan.
            Get<ComboBox>(screen, "cb_days").Text = "1 week ago";
            Call(screen, "btn_Start_Click", null, EventArgs.Empty);
            // btn_Start is hidden while the scan runs, so its return is the end signal, with up to
            // 240 seconds allowed. The extra Pump lets queued grid updates land.
            Assert.True(PumpUntil(() => Get<WinControl>(screen, "btn_Start").Visible, 240));
            Pump(1);
            DataGridView grid = Get<DataGridView>(screen, "dgv_linkedin");
            Assert.Equal(new[] { "Jane Doe" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
            Assert.Equal("jane.doe@acme.example", grid.Rows[0].Cells[6].Value);
            Assert.Equal("+1 415 555 0132", grid.Rows[0].Cells[7].Value);
            Assert.Equal("https://www.linkedin.com/in/jane-doe/", grid.Rows[0].Cells[8].Value);
            // The kept person is also saved to the recent list, under the running account and with
            // the profile headline in Information.
            var stored = new CCsv().ReadCsv<CCsv.CLinkedinRecentlyUser>(UC_Recently.NEWPATH);
            Assert.Equal("Jane Doe", stored.Single().Username);
            Assert.Equal("mona@example.com", stored.Single().Account);
            Assert.Contains("Sales Director at Acme", stored.Single().Information);
        }

        [Fact]
        public void ScanEndsByItselfWhenAScrollLoadsNoMoreCards()
        {
            // Uses nora, who is never given rows through Open, so the scan can end only when a
            // scroll brings no new cards.
            AddAccount("nora@example.com", "nora-pass");
            UC_Recently screen = Show<UC_Recently>();
            Get<ComboBox>(screen, "cb_days").Text = "3 months ago";
            Call(screen, "btn_Start_Click", null, EventArgs.Empty);
            Assert.True(PumpUntil(() => Get<WinControl>(screen, "btn_Start").Visible, 300));
            Pump(1);
            DataGridView grid = Get<DataGridView>(screen, "dgv_linkedin");
            // All four connections, in the order the page lists them.
            Assert.Equal(new[] { "Emma Jones", "Priya Patel", "Carlos Silva", "Tom Baker" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
        }

        [Fact]
        public void PeriodRuleCountsDaysWeeksAndMonthsBackFromToday()
        {
            UC_Recently screen = Open();
            ComboBox days = Get<ComboBox>(screen, "cb_days");
            // Sets the period, then calls the private CheckTime with a date the given number of
            // days before today. The date is written as a leading space, the full month name, the
            // day and a four-digit year, in invariant culture.
            Func<string, int, bool> recent = (period, ago) =>
            {
                days.Text = period;
                return (bool)Call(screen, "CheckTime", DateTime.Today.AddDays(-ago).ToString(" MMMM d, yyyy", System.Globalization.CultureInfo.InvariantCulture));
            };
            // Each pair pins a boundary: the last day inside the period passes and one day further
            // fails, so 2 weeks is 14 days and 3 months is 90 days.
            Assert.True(recent("1 day ago", 1));
            Assert.False(recent("1 day ago", 2));
            Assert.True(recent("2 weeks ago", 14));
            Assert.False(recent("2 weeks ago", 15));
            Assert.True(recent("3 months ago", 90));
            Assert.False(recent("3 months ago", 91));
        }

        [Fact]
        public void PeopleInTheGridOrTheCleanListAreSkipped()
        {
            // Omar is listed under bob, and mona's row has a blank name. The asserts show that the
            // clean-list match ignores the account and that the blank name does not make every
            // name match.
            File.WriteAllLines("data/cleanlinkdin.csv", new[] { "Username,Information,Email,Linkedin,Image,Account", "Omar Haddad,,,,,bob@example.com", ",,,,,mona@example.com" });
            UC_Recently screen = Open(Row("Jane Doe", "jane-doe", ""));
            // Jane is rejected for already being in the grid.
            Assert.False((bool)Call(screen, "CheckLinkedin", "Jane Doe"));
            Assert.False((bool)Call(screen, "CheckLinkedin", "Omar Haddad"));
            Assert.True((bool)Call(screen, "CheckLinkedin", "Li Wei"));
        }

        [Fact]
        public void FirstMessageGoesToTickedRowsWithGreetingAndLinkAndTurnsThemToReply1()
        {
            // The greeting is stored under the registry key Varioation; with Hi, the sent text
            // begins "Hi Jane,".
            new CRegistry().SetRegistry("Varioation", "Hi");
            UC_Recently screen = Open(Row("Jane Doe", "jane-doe", ""), Row("Li Wei", "li-wei", ""));
            DataGridView grid = Get<DataGridView>(screen, "dgv_linkedin");
            Tick(grid, "Jane Doe");
            // The link is appended on its own line after the template.
            Get<TextBox>(screen, "txtAttachFile").Text = "https://example.com/deck";
            Call(screen, "btn_Send_Click", null, EventArgs.Empty);
            // btn_Send reappears when the send job finishes; up to 400 seconds are allowed.
            Assert.True(PumpUntil(() => Get<WinControl>(screen, "btn_Send").Visible, 400));
            // Single requires exactly one recorded message from mona to jane-doe. The \n in the
            // expected text are JSON escapes in the record line.
            string sent = site.RecordLines().Single(l => l.Contains("\"account\": \"mona@example.com\", \"to\": \"jane-doe\""));
            Assert.Contains("Hi Jane,\\nThanks for connecting. I would be glad to hear what you are working on.\\nhttps://example.com/deck", sent);
            // Li Wei was not ticked, so nothing goes to li-wei and that row's stage stays empty.
            Assert.DoesNotContain(site.RecordLines(), l => l.Contains("\"account\": \"mona@example.com\", \"to\": \"li-wei\""));
            Assert.Equal("1", grid.Rows[0].Cells[9].Value);
            Assert.Equal(Color.Blue, grid.Rows[0].DefaultCellStyle.ForeColor);
            Assert.Equal("", grid.Rows[1].Cells[9].Value);
            // The new stage is also written back to the recent file, in grid order.
            Assert.Equal(new[] { "1", "" }, new CCsv().ReadCsv<CCsv.CLinkedinRecentlyUser>(UC_Recently.NEWPATH).Select(u => u.Reply));
        }

        [Fact]
        public void FollowUpGoesToTickedRowsNotYetSentThatMessageAndIsWrittenToTheHistory()
        {
            // Ahmed is at stage 2 and Maria already at 3, so Third Message goes only to Ahmed.
            // John belongs to bob and stays out of the grid, but his row must survive the file
            // rewrite.
            UC_Recently screen = Open(Row("Ahmed Khan", "ahmed-khan", "2"), Row("Maria Garcia", "maria-garcia", "3"), Row("John Smith", "john-smith", "", "bob@example.com"));
            DataGridView grid = Get<DataGridView>(screen, "dgv_linkedin");
            Tick(grid, "Ahmed Khan", "Maria Garcia");
            // With personalization on, the body still equals the template text exactly, as the
            // assert below demands.
            Get<CheckBox>(screen, "cb_personalization").Checked = true;
            Get<ComboBox>(screen, "comboBox_type").Text = "Third Message";
            Call(screen, "btn_second_start_Click", null, EventArgs.Empty);
            Assert.True(PumpUntil(() => Get<WinControl>(screen, "btn_second_start").Visible, 400));
            string sent = site.RecordLines().Single(l => l.Contains("\"account\": \"mona@example.com\", \"to\": \"ahmed-khan\""));
            Assert.Contains("\"body\": \"Just following up on my earlier message.\"", sent);
            Assert.DoesNotContain(site.RecordLines(), l => l.Contains("\"account\": \"mona@example.com\", \"to\": \"maria-garcia\""));
            // Ahmed moves to stage 3 and so turns red.
            Assert.Equal(Color.Red, grid.Rows[0].DefaultCellStyle.ForeColor);
            // The history file gets one row for the message sent: name, type number and account.
            var history = new CCsv().ReadCsv<CCsv.CMessageHistory>("data/message_history.csv").Single();
            Assert.Equal(new[] { "Ahmed Khan", "3", "mona@example.com" }, new[] { history.Name, history.Type, history.Account });
            var stored = new CCsv().ReadCsv<CCsv.CLinkedinRecentlyUser>(UC_Recently.NEWPATH);
            // Sorted so the check ignores order. John keeps his empty stage, which shows up as a
            // trailing space.
            Assert.Equal(new[] { "Ahmed Khan 3", "John Smith ", "Maria Garcia 3" }, stored.Select(u => u.Username + " " + u.Reply).OrderBy(x => x));
        }

        [Fact]
        public void ExportDeleteMoveAndTickAllWorkOnTheTickedRows()
        {
            // Three rows for mona, one of them at stage 1, and a row for bob that exists only in
            // the file.
            UC_Recently screen = Open(Row("Jane Doe", "jane-doe", "1"), Row("Li Wei", "li-wei", ""), Row("Omar Haddad", "omar-haddad", ""), Row("John Smith", "john-smith", "", "bob@example.com"));
            DataGridView grid = Get<DataGridView>(screen, "dgv_linkedin");
            // Ticking cb_linkedin ticks every row.
            Get<CheckBox>(screen, "cb_linkedin").Checked = true;
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.True((bool)r.Cells[0].Value));
            string export = Path.GetFullPath("export.csv");
            // Queues an answer for the save dialog that btn_Save opens.
            UC_ManageTests.AnswerFile(export);
            Call(screen, "btn_Save_Click", null, EventArgs.Empty);
            // The export holds only the grid's rows, all ticked here, so bob's row is left out.
            Assert.Equal(new[] { "Jane Doe", "Li Wei", "Omar Haddad" }, new CCsv().ReadCsv<CCsv.CLinkedinRecentlyUser>(export).Select(u => u.Username));

            Tick(grid, "Jane Doe");
            // Move copies Jane into the clean list with her email, link and account. It also takes
            // her out of the grid, since after the delete only Omar remains.
            Call(screen, "btn_move_Click", null, EventArgs.Empty);
            var clean = new CCsv().ReadCsv<CCsv.CLinkedinCleanUser>("data/cleanlinkdin.csv").Single();
            Assert.Equal(new[] { "Jane Doe", "jane-doe@mail.example", "https://www.linkedin.com/in/jane-doe/", "mona@example.com" }, new[] { clean.Username, clean.Email, clean.Linkedin, clean.Account });
            Tick(grid, "Li Wei");
            Call(screen, "btn_Delete_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Omar Haddad" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
            // Column 1 is renumbered from 1 after rows leave.
            Assert.Equal("1", grid.Rows[0].Cells[1].Value);
            // Moved and deleted rows are gone from the recent file, while bob's row stays.
            Assert.Equal(new[] { "Omar Haddad", "John Smith" }, new CCsv().ReadCsv<CCsv.CLinkedinRecentlyUser>(UC_Recently.NEWPATH).Select(u => u.Username));
        }
    }
}
