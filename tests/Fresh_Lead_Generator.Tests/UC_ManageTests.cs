/*
 * Drives the connection-management screen through its event handlers and private methods. Each
 * test checks what the screen shows in its grid, what it writes to the clean CSV, history file and
 * registry, and what the site fixture records. Most tests go through Open: it writes any given
 * rows, adds the account, shows the screen, waits until the grid holds that account's rows, and
 * empties the excluded-location box. Scan sets the mode and starts a run, then treats the start
 * button reappearing as the end of the run. Dialog answers from AnswerFile or WhenDialog are
 * registered before the handler that opens the dialog is called.
 */
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Control;
using Fresh_Lead_Generator.Dialog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using WinControl = System.Windows.Forms.Control;

namespace Fresh_Lead_Generator.Tests
{
    /// <summary>The connection-management screen, run from the main window against the stand-in as mona.</summary>
    [Collection("site")]
    public class UC_ManageTests : ScreenTest
    {
        /// <summary>
        /// Column order of the clean CSV; rows built by Row follow it, and the last column names
        /// the account that owns the row.
        /// </summary>
        const string Header = "Username,Information,Email,Linkedin,Image,Account";
        readonly SiteFixture site;
        public UC_ManageTests(SiteFixture site) { this.site = site; }

        UC_Manage Open(params string[] rows)
        {
            // With no rows the clean file is left as it is, and the wait below then expects an
            // empty grid.
            if (rows.Length > 0) File.WriteAllLines(UC_Manage.CleanPath, new[] { Header }.Concat(rows));
            AddAccount("mona@example.com", "mona-pass");
            UC_Manage screen = Show<UC_Manage>();
            // Waits for as many grid rows as there are given rows ending in the opened account, so
            // other accounts' rows must stay hidden; three rows with one owned elsewhere means
            // waiting for 2. The result of PumpUntil is ignored, so a timeout here does not fail
            // the test and only the later asserts catch it.
            PumpUntil(() => Grid(screen).Rows.Count == rows.Count(r => r.EndsWith(",mona@example.com")), 10);
            // Changes to this box are written straight to the "clean_location" registry value, so
            // this also clears the stored exclusions that later scans and CheckConnection read.
            Get<TextBox>(screen, "tb_location").Text = "";
            return screen;
        }

        static DataGridView Grid(UC_Manage screen) { return Get<DataGridView>(screen, "dgv_linkedin"); }

        /// <summary>
        /// Column 4 holds the display name; a null cell would throw on ToString.
        /// </summary>
        static string[] Names(DataGridView grid) { return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()).ToArray(); }

        static string Row(string name, string id, string account = "mona@example.com")
        {
            return name + ",Information of " + name + "," + id + "@mail.example,https://www.linkedin.com/in/" + id + "/,," + account;
        }

        /// <summary>
        /// Reads the clean file back and pairs each username with its account, so asserts check
        /// both which rows remain and whom they belong to.
        /// </summary>
        static string[] Stored() { return new CCsv().ReadCsv<CCsv.CLinkedinCleanUser>(UC_Manage.CleanPath).Select(u => u.Username + " " + u.Account).ToArray(); }

        void Scan(UC_Manage screen, string mode)
        {
            Get<ComboBox>(screen, "comboBox_type").Text = mode;
            Call(screen, "btn_Start_Click", null, EventArgs.Empty);
            // The start button hides while a scan runs and shows again when it ends; Pump(1) lets
            // queued UI updates land before the asserts read the grid.
            Assert.True(PumpUntil(() => Get<WinControl>(screen, "btn_Start").Visible, 240));
            Pump(1);
        }

        /// <summary>Answers the next open or save dialog with the given full path.</summary>
        internal static void AnswerFile(string path)
        {
            // The predicate returns false for any form that lacks a file-name box or an Open/Save
            // button, so other dialogs are left to other handlers.
            WhenDialog(f =>
            {
                List<WinControl> all = Descendants(f).ToList();
                // The exact type check skips ComboBox subclasses, and the DropDown style separates
                // the editable file-name box from list-only combos.
                ComboBox name = all.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                // Button text may carry the '&' mnemonic marker, so it is stripped before
                // comparing.
                Button ok = all.OfType<Button>().FirstOrDefault(b => new[] { "Open", "Save" }.Contains(b.Text.Replace("&", "")));
                if (name == null || ok == null) return false;
                name.Text = path;
                ok.PerformClick();
                return true;
            });
        }

        static IEnumerable<WinControl> Descendants(WinControl c)
        {
            // Depth-first walk: each child is yielded before its own descendants.
            return c.Controls.Cast<WinControl>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        [Fact]
        public void OpeningShowsTheAccountsRowsRestoresExcludedLocationsAndLoadsTheTemplate()
        {
            // Set before the screen is shown so that loading restores it into the location box.
            new CRegistry().SetRegistry("clean_location", "Dubai");
            File.WriteAllLines(UC_Manage.CleanPath, new[] { Header, Row("Jane Doe", "jane-doe"), Row("John Smith", "john-smith", "bob@example.com") });
            AddAccount("mona@example.com", "mona-pass");
            UC_Manage screen = Show<UC_Manage>();
            // Two rows are written but only one belongs to the opened account, so the grid should
            // settle at one row.
            PumpUntil(() => Grid(screen).Rows.Count == 1, 10);
            Assert.Equal(new[] { "Jane Doe" }, Names(Grid(screen)));
            // Cell 6 holds the email.
            Assert.Equal("jane-doe@mail.example", Grid(screen).Rows[0].Cells[6].Value);
            // The contact label counts the rows shown, not the rows in the file.
            Assert.Equal("1", Get<Label>(screen, "tb_contact").Text);
            Assert.Equal("Dubai", Get<TextBox>(screen, "tb_location").Text);
            Assert.Equal("Thanks for connecting. I would be glad to hear what you are working on.", Get<TextBox>(screen, "tb_message").Text);
            // No save step is called: the text change alone must reach the registry.
            Get<TextBox>(screen, "tb_location").Text = "Manila, Dubai";
            Assert.Equal("Manila, Dubai", new CRegistry().GetRegistry("clean_location"));
        }

        [Fact]
        public void DefaultScanKeepsConnectionsOutsideExcludedLocationsAndRemovesTheOthers()
        {
            // No rows are given, so every grid row comes from the scan.
            UC_Manage screen = Open();
            Get<TextBox>(screen, "tb_location").Text = "Dubai, Manila";
            // With a limit of 2 the scan is expected to keep one connection and remove one that
            // lies in an excluded location.
            Get<TextBox>(screen, "tb_limit").Text = "2";
            Scan(screen, "Default");
            Assert.Equal(new[] { "Jane Doe" }, Names(Grid(screen)));
            // Cell 7 holds the phone number, which the scan fills in.
            Assert.Equal("+1 415 555 0132", Grid(screen).Rows[0].Cells[7].Value);
            Assert.Equal(new[] { "Jane Doe mona@example.com" }, Stored());
            // Removals are checked in the fixture's recorded JSON lines by account and target
            // profile id.
            Assert.Contains(site.RecordLines(), l => l.Contains("\"remove_connection\", \"account\": \"mona@example.com\", \"to\": \"omar-haddad\""));
            Assert.DoesNotContain(site.RecordLines(), l => l.Contains("\"remove_connection\", \"account\": \"mona@example.com\", \"to\": \"jane-doe\""));
        }

        [Fact]
        public void XToXScanTakesTheChosenPositionsOfTheCsvNames()
        {
            UC_Manage screen = Open();
            // Header plus two names; the start and stop boxes below pick positions from this list.
            File.WriteAllLines("names.csv", new[] { "First Name,Last Name", "Li,Wei", "Maria,Garcia" });
            Get<ComboBox>(screen, "comboBox_type").Text = "X to X Using csv file";
            // Registered before the click so the file dialog is answered as soon as it opens.
            AnswerFile(Path.GetFullPath("names.csv"));
            Call(screen, "btn_csv_Click", null, EventArgs.Empty);
            // Loading the file resets the counter to processed over total, here 0 of 2 names.
            Assert.Equal("0 / 2", Get<Label>(screen, "label_count").Text);
            // The chosen file is remembered in the registry; the next test sets this key directly
            // instead of going through the dialog.
            Assert.Equal(Path.GetFullPath("names.csv"), new CRegistry().GetRegistry("linkedincsvfile"));
            // Start and stop both 1 select only the first name, so positions count from 1.
            Get<TextBox>(screen, "tb_start").Text = "1";
            Get<TextBox>(screen, "tb_stop").Text = "1";
            Scan(screen, "X to X Using csv file");
            Assert.Equal(new[] { "Li Wei" }, Names(Grid(screen)));
            Assert.Equal(new[] { "Li Wei mona@example.com" }, Stored());
            // After the run one of the two names has been processed.
            Assert.Equal("1 / 2", Get<Label>(screen, "label_count").Text);
        }

        [Fact]
        public void SpecificTitlesScanKeepsOnlyNamesWhoseOccupationHasTheTitle()
        {
            UC_Manage screen = Open();
            File.WriteAllLines("names.csv", new[] { "First Name,Last Name", "Maria,Garcia", "Ahmed,Khan" });
            // The scan reads the name file from this registry key, so no dialog is needed.
            new CRegistry().SetRegistry("linkedincsvfile", Path.GetFullPath("names.csv"));
            // Only names whose occupation contains this title are kept; one of the two names
            // matches.
            Get<TextBox>(screen, "tb_title").Text = "accountant";
            Scan(screen, "Specific Titles Using csv file");
            Assert.Equal(new[] { "Ahmed Khan" }, Names(Grid(screen)));
            Assert.Equal(new[] { "Ahmed Khan mona@example.com" }, Stored());
        }

        [Fact]
        public void MessageSendsTheTemplateWithTheLinkToTheTickedRowsOnce()
        {
            UC_Manage screen = Open(Row("Maria Garcia", "maria-garcia"), Row("Li Wei", "li-wei"));
            // Only the first row is ticked, so the second must get no message.
            Grid(screen).Rows[0].Cells[0].Value = true;
            Get<CheckBox>(screen, "cb_personalization").Checked = true;
            // This link is appended to the template after a newline, as the expected body shows.
            Get<TextBox>(screen, "txtAttachFile").Text = "https://example.com/deck";
            Call(screen, "btn_Send_Click", null, EventArgs.Empty);
            // The send button hides while sending and shows again when it is done.
            Assert.True(PumpUntil(() => Get<WinControl>(screen, "btn_Send").Visible, 400));
            // Single also fails on a second message to the same profile, which is the "once" in
            // the test name.
            string sent = site.RecordLines().Single(l => l.Contains("\"account\": \"mona@example.com\", \"to\": \"maria-garcia\""));
            Assert.Contains("\"body\": \"Thanks for connecting. I would be glad to hear what you are working on.\\nhttps://example.com/deck\"", sent);
            Assert.DoesNotContain(site.RecordLines(), l => l.Contains("\"account\": \"mona@example.com\", \"to\": \"li-wei\""));
            // The history file gets one "name account" line per sent message.
            Assert.Equal("Maria Garcia mona@example.com" + Environment.NewLine, File.ReadAllText("data/message_history.txt"));
        }

        [Fact]
        public void WithdrawTakesBackInvitationsOlderThanTheChosenAge()
        {
            UC_Manage screen = Open();
            // Takes the target id from each withdraw record: the text after "to": " up to the next
            // quote.
            Func<string[]> withdrawn = () => site.RecordLines().Where(l => l.Contains("\"withdraw_invitation\", \"account\": \"mona@example.com\""))
                .Select(l => l.Split(new[] { "\"to\": \"" }, StringSplitOptions.None)[1].Split('"')[0]).ToArray();
            // Both ages run on the same screen; records add up, so the second list holds the first
            // run's withdrawal plus the invitation between 14 and 30 days old, and nothing is
            // withdrawn twice.
            foreach (string age in new[] { "30 days", "14 days" })
            {
                Get<ComboBox>(screen, "cb_day").Text = age;
                Call(screen, "btn_withdraw_Click", null, EventArgs.Empty);
                // Withdraw is awaited on the screen's worker thread rather than on a button.
                Assert.True(PumpUntil(() => !screen.SearchThread_Thread.IsAlive, 180));
                Assert.Equal(age == "30 days" ? new[] { "carlos-silva" } : new[] { "carlos-silva", "sofia-rossi" }, withdrawn());
            }
        }

        [Fact]
        public void ExportDeleteTickAllAndRangeActOnTheTickedRows()
        {
            // Four rows, one owned by the other account, so the grid shows three.
            UC_Manage screen = Open(Row("Jane Doe", "jane-doe"), Row("Li Wei", "li-wei"), Row("Omar Haddad", "omar-haddad"), Row("John Smith", "john-smith", "bob@example.com"));
            DataGridView grid = Grid(screen);
            // The tick-all box ticks every shown row.
            Get<CheckBox>(screen, "cb_linkedin").Checked = true;
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.True((bool)r.Cells[0].Value));
            // The range dialog counts from 1, so rows 2 to 3 are grid indexes 1 and 2; the assert
            // after shows the range also clears ticks outside it.
            WhenDialog(f =>
            {
                if (!(f is FrmSelect)) return false;
                Get<TextBox>(f, "tb_start").Text = "2";
                Get<TextBox>(f, "tb_end").Text = "3";
                f.DialogResult = DialogResult.OK;
                return true;
            });
            Call(screen, "btn_Select_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { false, true, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => (bool)r.Cells[0].Value));
            // Closing the range dialog with its boxes empty is told as a wrong number; no tick changes.
            Func<bool> told = CloseRangeDialog();
            Call(screen, "btn_Select_Click", null, EventArgs.Empty);
            // told reports whether the wrong-number message was seen.
            Assert.True(told());
            Assert.Equal(new[] { false, true, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => (bool)r.Cells[0].Value));
            // Export writes only the ticked rows.
            AnswerFile(Path.GetFullPath("export.csv"));
            Call(screen, "btn_Save_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Li Wei", "Omar Haddad" }, new CCsv().ReadCsv<CCsv.CLinkedinCleanUser>("export.csv").Select(u => u.Username));
            // Delete drops the ticked rows from the grid and from the clean file.
            Call(screen, "btn_Delete_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Jane Doe" }, Names(grid));
            Assert.Equal("1", Get<Label>(screen, "tb_contact").Text);
            // The other account's row stays in the file though it was never shown.
            Assert.Equal(new[] { "Jane Doe mona@example.com", "John Smith bob@example.com" }, Stored());
        }

        [Fact]
        public void ImportsAddSavedFilesOfBothShapesAndContactFiles()
        {
            UC_Manage screen = Open(Row("Jane Doe", "jane-doe"));
            // An older file shape without the Account column; its row is imported under the opened
            // account.
            File.WriteAllLines("old.csv", new[] { "Username,Information,Email,Linkedin,Image", "Tom Baker,Product Manager,tom@mail.example,https://www.linkedin.com/in/tom-baker/," });
            // The saved file also holds another account's row, which is expected not to be
            // imported.
            File.WriteAllLines("saved.csv", new[] { Header, Row("Li Wei", "li-wei"), Row("John Smith", "john-smith", "bob@example.com") });
            // A contact file: title, company and address are joined into the information, and the
            // code becomes the profile link.
            File.WriteAllLines("contacts.csv", new[] { "code,name,email,title,company,address,userid", "emma-jones,Emma Jones,emma@mail.example,Engineer,Stark,Chicago,7" });
            AnswerFile(Path.GetFullPath("old.csv"));
            Call(screen, "loadSaveFileToolStripMenuItem_Click", null, EventArgs.Empty);
            AnswerFile(Path.GetFullPath("saved.csv"));
            Call(screen, "loadSaveFileToolStripMenuItem_Click", null, EventArgs.Empty);
            AnswerFile(Path.GetFullPath("contacts.csv"));
            Call(screen, "loadLinkedinGroupMeToolStripMenuItem_Click", null, EventArgs.Empty);
            // 4 rows: the existing one, one from the old file, one from the saved file and one
            // from the contacts.
            Assert.True(PumpUntil(() => Grid(screen).Rows.Count == 4, 10));
            Assert.Equal(new[] { "Jane Doe", "Tom Baker", "Li Wei", "Emma Jones" }, Names(Grid(screen)));
            DataGridViewRow emma = Grid(screen).Rows[3];
            // Cells 5, 6 and 8 are information, email and link; the link built from the contact
            // code has no trailing slash.
            Assert.Equal(new object[] { "Engineer" + Environment.NewLine + "Stark" + Environment.NewLine + "Chicago", "emma@mail.example", "https://www.linkedin.com/in/emma-jones" },
                new[] { emma.Cells[5].Value, emma.Cells[6].Value, emma.Cells[8].Value });
            Assert.Equal(new[] { "Jane Doe", "Tom Baker", "Li Wei", "Emma Jones" }.Select(n => n + " mona@example.com"), Stored());
        }

        [Fact]
        public void ExcludedLocationsMatchAnyEntryIgnoringCaseAndSpaces()
        {
            UC_Manage screen = Open();
            // Entries are split on commas and line breaks, trimmed, and matched against the
            // information without regard to case.
            Get<TextBox>(screen, "tb_location").Text = "london,  Manila ," + Environment.NewLine + "dubai";
            // The first argument is passed empty; a true result means the connection is kept.
            Func<string, bool> keep = info => (bool)Call(screen, "CheckConnection", "", info);
            Assert.False(keep("Omar Haddad\nManila, Philippines"));
            Assert.False(keep("Priya\nLONDON, England"));
            Assert.False(keep("Ahmed\nDubai, United Arab Emirates"));
            Assert.True(keep("Jane Doe\nSan Francisco, California"));
            Get<TextBox>(screen, "tb_location").Text = "";
            // An empty list excludes nothing.
            Assert.True(keep("Omar Haddad\nManila, Philippines"));
        }

        [Fact]
        public void NamesAlreadyRecordedForThisAccountAreSkipped()
        {
            // The record file has an extra Reply column; this name is recorded for the opened
            // account.
            File.WriteAllLines(UC_Manage.NEWPATH, new[] { "Username,Information,Email,Linkedin,Image,Reply,Account", "Li Wei,,,,,,mona@example.com" });
            UC_Manage screen = Open(Row("Jane Doe", "jane-doe"), Row("Omar Haddad", "omar-haddad", "bob@example.com"));
            // A name already in the grid for this account and a name in the record file are both
            // rejected, while a name held only by another account counts as new.
            Assert.False((bool)Call(screen, "CheckLinkedin", "Jane Doe"));
            Assert.False((bool)Call(screen, "CheckLinkedin", "Li Wei"));
            Assert.True((bool)Call(screen, "CheckLinkedin", "Omar Haddad"));
        }
    }
}
