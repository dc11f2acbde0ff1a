/*
 * Exercises the UC_SalesNavigator screen for alice. The constructor shows the screen for each
 * test, Leads seeds data/Navigator.csv and reloads the grid through the search box's Enter
 * handler, and Run clicks a private handler, pumps until a condition holds, then calls an optional
 * stop handler. Dialogs are answered ahead of time with WhenDialog-based helpers. Results are read
 * from the grid, the CSV files under data and the event lines the site fixture records, filtered
 * by Records. Grid cells from index 2 follow the Header order, with 0 as the tick box and 9 as the
 * Invite status.
 */
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Control;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Fresh_Lead_Generator.Tests
{
    /// <summary>
    /// Shares the site collection with the other screen tests, so xUnit runs them one after another
    /// against the same recording site.
    /// </summary>
    [Collection("site")]
    public class UC_SalesNavigatorTests : ScreenTest
    {
        /// <summary>
        /// Ends in a newline so lead lines can be appended directly; Leads counts rows by newlines.
        /// </summary>
        const string Header = "Name,Title,Email,Phone,Location,Conn,URL,Invite,GroupName,GroupLink,Username\n";
        readonly SiteFixture site;
        readonly UC_SalesNavigator s;
        readonly DataGridView grid;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with alice added and the
        /// screen shown anew.
        /// </summary>
        public UC_SalesNavigatorTests(SiteFixture site)
        {
            this.site = site;
            AddAccount("alice@example.com", "alice-pass");
            s = Show<UC_SalesNavigator>();
            grid = Get<DataGridView>(s, "dataGridView_Contact");
        }

        /// <summary>The lead's URL on the stand-in (its sales id is derived from the member id).</summary>
        static string Url(string id)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Hashes the id with MD5 and keeps the first 14 hex digits in upper case. The URL
                // puts them after ACwAA and ends with the last four of them in lower case; for
                // example, digits ending ABCD give a tail of abcd.
                string hex = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(id)).Select(b => b.ToString("x2"))).Substring(0, 14).ToUpper();
                return "https://www.linkedin.com/sales/lead/ACwAA" + hex + ",NAME_SEARCH," + hex.Substring(10).ToLower();
            }
        }

        static string Lead(string name, string title, string email, string id, string invite = "", string group = "", string link = "")
        {
            // Phone, location and degree are fixed and the account is alice. The URL is quoted
            // because it contains commas.
            return string.Join(",", name, title, email, "+1 555 0100", "Chicago", "2nd", "\"" + Url(id) + "\"", invite, group, link, "alice@example.com") + "\n";
        }

        /// <summary>Writes the stored leads and reloads the grid with Enter in the search box, ticking the given rows.</summary>
        void Leads(string rows, params int[] ticked)
        {
            File.WriteAllText("data/Navigator.csv", Header + rows);
            Call(s, "tb_search_KeyDown", null, new KeyEventArgs(Keys.Enter));
            // Waits for one grid row per line written, so an empty string waits for an empty grid.
            // Ticks are applied only after the rows exist.
            Assert.True(PumpUntil(() => grid.Rows.Count == rows.Count(c => c == '\n'), 10));
            foreach (int i in ticked) grid.Rows[i].Cells[0].Value = true;
        }

        /// <summary>
        /// Matches the event value with its closing quote, so "email" does not also match
        /// email_invitation.
        /// </summary>
        string[] Records(string evt) { return site.RecordLines().Where(l => l.Contains("\"event\": \"" + evt + "\"")).ToArray(); }

        /// <summary>
        /// Fails with the handler's name on timeout. The stop handler is called only once done
        /// holds, and the final Pump lets queued UI updates finish.
        /// </summary>
        void Run(string button, string stop, Func<bool> done, double seconds)
        {
            Call(s, button, null, EventArgs.Empty);
            Assert.True(PumpUntil(done, seconds), button + " did not finish");
            if (stop != null) Call(s, stop, null, EventArgs.Empty);
            Pump(1);
        }

        /// <summary>
        /// Answers only dialogs whose title starts with "Do you", returning false for any other
        /// dialog.
        /// </summary>
        static void Answer(DialogResult result) { WhenDialog(f => { if (!f.Text.StartsWith("Do you")) return false; f.DialogResult = result; return true; }); }

        static void AnswerFile(string path)
        {
            WhenDialog(f =>
            {
                // Flattens the dialog's controls one level deep, covering direct children and
                // their children, where the file name box and buttons are looked for.
                var all = f.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<System.Windows.Forms.Control>())).ToList();
                // The editable combo box is taken as the file name field; a dialog without one is
                // skipped.
                ComboBox name = all.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null) return false;
                name.Text = path;
                // Accepts a Save or Open button, ignoring the & of a keyboard mnemonic.
                all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
                return true;
            });
        }

        [Fact]
        public void OpeningTheScreenListsFiltersTemplatesAndRestoresInputs()
        {
            // The filter grids load fixed lists: five rows for years and ten for seniority.
            Assert.Equal(5, Get<DataGridView>(s, "dataGridView_Years").Rows.Count);
            Assert.Equal(10, Get<DataGridView>(s, "dataGridView_Seniority").Rows.Count);
            Assert.Contains(Get<DataGridView>(s, "dataGridView_Industry").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[1].Value == "Software Development");
            Assert.Equal("Introduction", s.MessageList.Text);
            // Typing in the keyword box saves it to the registry straight away.
            Get<TextBox>(s, "textBox_Keyword").Text = "Northwind";
            Assert.Equal("Northwind", new CRegistry().GetRegistry("textBox_Keyword"));

            ComboBox type = Get<ComboBox>(s, "cb_type");
            // Type index 2 switches the template to Hello and fills its text. It also enables the
            // group start button and disables the message start button.
            type.SelectedIndex = 2;
            Assert.Equal("Hello", s.MessageList.Text);
            Assert.StartsWith("Thanks for connecting", Get<TextBox>(s, "tb_message").Text);
            Assert.True(Get<System.Windows.Forms.Control>(s, "btn_group_start").Enabled);
            Assert.False(Get<System.Windows.Forms.Control>(s, "btn_Msg_Start").Enabled);

            // The second lead belongs to bob, so after the account handler reloads only Nina
            // shows.
            File.WriteAllText("data/Navigator.csv", Header + Lead("Nina Kowalski", "VP of Sales", "", "nina-kowalski")
                + Lead("Raj Mehta", "Sales Manager", "", "raj-mehta").Replace("alice@", "bob@"));
            Call(s, "comboBox_Account_SelectedIndexChanged", s.LinkedinAccount, EventArgs.Empty);
            Assert.True(PumpUntil(() => grid.Rows.Count == 1 && (string)grid.Rows[0].Cells[2].Value == "Nina Kowalski", 10));
        }

        [Fact]
        public void SearchKeepsTheMatchingLeadWithContactDetailsAndItsGroupAndStopsAtTheLimit()
        {
            // contact.csv lists Lena Fischer as a name not to contact.
            File.WriteAllText("data/contact.csv", "Name\nLena Fischer\n");
            // Company and location are cleared, so only keyword, title and group narrow the
            // search.
            foreach (var box in new[] { "textBox_Company", "textBox_Location" }) Get<TextBox>(s, box).Text = "";
            string link = "https://www.linkedin.com/groups/1003/";
            Get<TextBox>(s, "tb_group").Text = link;
            Get<CheckBox>(s, "cb_groups").Checked = true;
            Get<TextBox>(s, "textBox_Keyword").Text = "Northwind";
            Get<TextBox>(s, "textBox_Title").Text = "Sales";
            // A limit of 1 stops the search after one kept lead.
            Get<TextBox>(s, "textBox_Limit").Text = "1";
            // Done when the start button is back and at least one row has arrived.
            Run("btn_Search_Start_Click", null, () => Get<System.Windows.Forms.Control>(s, "btn_Search_Start").Visible && grid.Rows.Count > 0, 420);

            Assert.Equal(1, grid.Rows.Count);
            // Cells from index 2 in header order, up to the group link. The phone and location
            // here come from the lead page, not from Lead's fixed values.
            Assert.Equal(new object[] { "Nina Kowalski", "VP of Sales at Northwind", "nina.k@northwind.example", "+1 312 555 0166",
                "Chicago, Illinois, United States", "2nd", Url("nina-kowalski"), "", "Revenue Leaders Circle", link }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Skip(2).Select(c => c.Value));
            var stored = new CCsv().ReadCsv<CCsv.SalesNavigator>("data/Navigator.csv");
            Assert.Equal(new[] { "Nina Kowalski" }, stored.Select(x => x.Name));
            Assert.Equal(new[] { "Revenue Leaders Circle", link, "alice@example.com" }, new[] { stored[0].GroupName, stored[0].GroupLink, stored[0].Username });
            // sales group.csv maps the group name to the lead URL in its Connection field.
            Assert.Equal(Url("nina-kowalski"), new CCsv().ReadCsv<CCsv.CMapGroup>("data/sales group.csv").Single(g => g.Name == "Revenue Leaders Circle").Connection);
            // The filter sent to the site must carry the title, the group and the relation list 2,
            // 3 and G.
            Assert.Contains(Records("lead_filter"), l => l.Contains("\"title\": [\"Sales\"]") && l.Contains("\"groups\": [\"Revenue Leaders Circle\"]") && l.Contains("\"relation\": [\"2\", \"3\", \"G\"]"));
            // An enrichment upload reports nina-kowalski as found.
            Assert.Contains(Records("enrichment_upload"), l => l.Contains("\"found\": [\"nina-kowalski\"]"));
        }

        [Fact]
        public void ScanStoresTheEmailShownOnTheLeadPage()
        {
            // Both rows are ticked: Lena has no email, and Raj already has one.
            Leads(Lead("Lena Fischer", "Sales Director", "", "lena-fischer") + Lead("Raj Mehta", "Sales Manager", "raj@x.example", "raj-mehta"), 0, 1);
            Run("btn_scan_Click", null, () => Get<System.Windows.Forms.Control>(s, "btn_scan_start").Visible, 120);
            var stored = new CCsv().ReadCsv<CCsv.SalesNavigator>("data/Navigator.csv");
            // The scan fills Lena's email from her lead page and leaves Raj's stored address as it
            // was.
            Assert.Equal("lena.fischer@northwind.example", stored[0].Email);
            Assert.Equal("raj@x.example", stored[1].Email);
        }

        [Fact]
        public void InviteByEmailImportsTheTickedAddresses()
        {
            Leads(Lead("Raj Mehta", "Sales Manager", "raj.mehta@northwind.example", "raj-mehta") + Lead("Paul Novak", "Sales Engineer", "paul.novak@northwind.example", "paul-novak"), 0);
            // Yes to the "Do you" question picks inviting by email; only row 0 is ticked.
            Answer(DialogResult.Yes);
            Run("btn_Msg_Start_Click", "btn_Msg_Stop_Click", () => Records("email_invitation").Length > 0, 120);
            // Single demands exactly one email invitation, and it is for Raj.
            Assert.Contains("\"email\": \"raj.mehta@northwind.example\"", Records("email_invitation").Single());
        }

        [Fact]
        public void ConnectRequestsCarryTheTemplateAndMarkSuccess()
        {
            // The link is added after the invitation text.
            Get<TextBox>(s, "txtAttachFile").Text = "https://example.com/deck";
            Leads(Lead("Jane Doe", "Sales Director", "", "jane-doe") + Lead("Marco Bianchi", "Head of Sales", "", "marco-bianchi"), 0, 1);
            // No to the "Do you" question sends connect requests instead of email invitations.
            Answer(DialogResult.No);
            // Done when the second row shows Success.
            Run("btn_Msg_Start_Click", "btn_Msg_Stop_Click", () => "Success".Equals(grid.Rows[1].Cells[9].Value), 150);

            Assert.Equal("Success", grid.Rows[0].Cells[9].Value);
            string invite = Records("invitation").Single(l => l.Contains("marco-bianchi"));
            // The text is the first name and a comma, then the template, then the link, each on
            // its own line (\n is the JSON escape).
            Assert.Contains("Marco,\\nI came across your profile and would like to connect.\\nhttps://example.com/deck", invite);
            // Jane's row shows Success without any invitation recorded for her, and the sent
            // counter counts only Marco.
            Assert.DoesNotContain(Records("invitation"), l => l.Contains("jane-doe"));
            Assert.Equal("1", Get<Label>(s, "lb_invite_send").Text);
            Assert.Equal("Success", new CCsv().ReadCsv<CCsv.SalesNavigator>("data/Navigator.csv")[1].Invite);
        }

        [Fact]
        public void OpenProfilesMessageAndEmailUseTheTemplate()
        {
            // Sets up an SMTP account on the SMTP screen pointing at the site's mail port, filling
            // address, password, host and port in field order.
            UC_SMTP smtp = Show<UC_SMTP>();
            TextBox[] fields = Get<TextBox[]>(smtp, "fields");
            fields[0].Text = "me@example.com"; fields[1].Text = "secret"; fields[2].Text = "127.0.0.1"; fields[3].Text = site.SmtpPort.ToString();
            Call(smtp, "btn_Add_Click", null, EventArgs.Empty);
            Show<UC_SalesNavigator>();
            // Type 2 with cb_email checked sends both a site message and an email.
            Get<ComboBox>(s, "cb_type").SelectedIndex = 2;
            Get<CheckBox>(s, "cb_email").Checked = true;
            Leads(Lead("Sara Lindqvist", "Sales Operations Manager", "", "sara-lindqvist"), 0);
            // Done when the status turns to Message.
            Run("btn_group_start_Click", "btn_group_stop_Click", () => "Message".Equals(grid.Rows[0].Cells[9].Value), 150);

            // The address found for Sara gets the email, with the template's subject Hello and its
            // body.
            string mail = Records("email").Single(l => l.Contains("sara.lindqvist@contoso.example"));
            Assert.Contains("\"subject\": \"Hello\"", mail);
            Assert.Contains("Thanks for connecting.", mail);
            Assert.Contains("Thanks for connecting.", Records("message").Single(l => l.Contains("sara-lindqvist")));
            // The discovered address is written into the grid's email column.
            Assert.Equal("sara.lindqvist@contoso.example", grid.Rows[0].Cells[4].Value);
            Assert.Equal("1", Get<Label>(s, "lb_message_send").Text);
        }

        [Fact]
        public void GroupMessageGoesThroughTheLeadsGroupHonouringResendAndDoNotContact()
        {
            // Marco is listed in lower case and is still held back, so the match ignores case.
            File.WriteAllText("data/contact.csv", "marco bianchi\n");
            // Type 1 sends through the lead's group.
            Get<ComboBox>(s, "cb_type").SelectedIndex = 1;
            Get<CheckBox>(s, "cb_resend").Checked = true;
            string link = "https://www.linkedin.com/groups/1003/";
            // All three share one group: Lena's status is already Message, Marco is on the
            // do-not-contact list, and Olga has neither.
            Leads(Lead("Lena Fischer", "Sales Director", "", "lena-fischer", "Message", "Revenue Leaders Circle", link)
                + Lead("Marco Bianchi", "Head of Sales", "", "marco-bianchi", "", "Revenue Leaders Circle", link)
                + Lead("Olga Petrova", "Business Development Manager", "", "olga-petrova", "", "Revenue Leaders Circle", link), 0, 1, 2);
            // Done once a message to Olga is recorded.
            Run("btn_group_start_Click", "btn_group_stop_Click", () => Records("message").Any(l => l.Contains("olga-petrova")), 150);

            Assert.Contains("Thanks for connecting.", Records("message").Single(l => l.Contains("olga-petrova")));
            // Even with cb_resend ticked, Lena, already at Message, gets nothing, and Marco is
            // skipped.
            Assert.DoesNotContain(Records("message"), l => l.Contains("lena-fischer") || l.Contains("marco-bianchi"));
        }

        [Fact]
        public void CheckNameRejectsViewedGridArchivedAndDoNotContactLeads()
        {
            // Picks the private three-string overload of checkName by its parameter types.
            MethodInfo check = typeof(UC_SalesNavigator).GetMethod("checkName", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string), typeof(string), typeof(string) }, null);
            Func<string, string, string, bool> ok = (url, name, title) => (bool)check.Invoke(s, new object[] { url, name, title });
            // Puts Raj in the grid.
            Leads(Lead("Raj Mehta", "Sales Manager", "", "raj-mehta"));
            // The archive holds Lena with her URL replaced by x, to be found by name, and a row
            // named Someone with Paul's URL, to be found by URL.
            File.WriteAllText("data/archive.csv", Header + Lead("Lena Fischer", "Sales Director", "", "lena-fischer").Replace(Url("lena-fischer"), "x")
                + Lead("Someone", "x", "", "paul-novak"));
            // A contact.csv line with a prefix and upper case still blocks Olga.
            File.WriteAllText("data/contact.csv", "Do not contact: OLGA PETROVA\n");

            Assert.True(ok(Url("nina-kowalski"), "Nina Kowalski", "VP of Sales"));
            // A title holding a Viewed line is rejected while checkBox_view is clear.
            Assert.False(ok(Url("nina-kowalski"), "Nina Kowalski", "VP of Sales\nViewed"));
            // Raj's URL is in the grid, so a different spelling of the name is still rejected.
            Assert.False(ok(Url("raj-mehta"), "Raj M.", "Sales Manager"));
            Assert.False(ok(Url("lena-fischer"), "Lena Fischer", "Sales Director"));
            Assert.False(ok(Url("paul-novak"), "Paul Novak", "Sales Engineer"));
            Assert.False(ok(Url("olga-petrova"), "Olga Petrova", "BD"));
            // The account's username given as the name, with a URL stored nowhere, is accepted.
            Assert.True(ok(Url("nina-kowalski"), "alice@example.com", "VP of Sales"));
            Get<CheckBox>(s, "checkBox_view").Checked = true;
            // With checkBox_view ticked, the Viewed mark no longer rejects.
            Assert.True(ok(Url("nina-kowalski"), "Nina Kowalski", "VP of Sales\nViewed"));
        }

        [Fact]
        public void CountersFollowTheStatusColumnAndTheGridFiltersByTitle()
        {
            // Statuses are Success, SuccessMessage and Message. The invite counter counts the
            // first two, the message counter the last two, and textBox_Contact shows the row
            // count.
            Leads(Lead("Nina Kowalski", "VP of Sales", "", "nina-kowalski", "Success") + Lead("Raj Mehta", "Sales Manager", "", "raj-mehta", "SuccessMessage")
                + Lead("Olga Petrova", "Business Development Manager", "", "olga-petrova", "Message"));
            Assert.Equal("2", Get<Label>(s, "lb_invite_send").Text);
            Assert.Equal("2", Get<Label>(s, "lb_message_send").Text);
            Assert.Equal("3", Get<Label>(s, "textBox_Contact").Text);

            // A search for "manager" matches both titles containing Manager, so the filter ignores
            // case.
            Get<TextBox>(s, "tb_search").Text = "manager";
            Call(s, "tb_search_KeyDown", null, new KeyEventArgs(Keys.Enter));
            Assert.True(PumpUntil(() => grid.Rows.Count == 2, 10));
            Assert.Equal(new object[] { "Raj Mehta", "Olga Petrova" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
        }

        [Fact]
        public void SaveAndArchiveWriteEveryColumnInItsPlaceAndArchivedLeadsAreSkipped()
        {
            // Nina has every column filled and is the only ticked row.
            Leads(Lead("Nina Kowalski", "VP of Sales", "nina@x.example", "nina-kowalski", "Success", "Revenue Leaders Circle", "https://www.linkedin.com/groups/1003/")
                + Lead("Raj Mehta", "Sales Manager", "", "raj-mehta"), 0);
            string export = Path.GetFullPath("export.csv"), archive = Path.GetFullPath("archived.csv");
            AnswerFile(export);
            Call(s, "btn_Save_Click", null, EventArgs.Empty);
            AnswerFile(archive);
            Call(s, "btn_archived_Click", null, EventArgs.Empty);

            string row = "Nina Kowalski,VP of Sales,nina@x.example,+1 555 0100,Chicago,2nd,{0},Success,Revenue Leaders Circle,https://www.linkedin.com/groups/1003/,alice@example.com";
            // The export writes the URL as linkedin.com/in/ plus the ACwAA id, taken from the part
            // after /sales/lead/ up to the first comma.
            Assert.Equal(string.Format(row, "https://www.linkedin.com/in/" + Url("nina-kowalski").Split('/')[5].Split(',')[0]), File.ReadAllLines(export)[1]);
            // The archived file keeps the sales URL in quotes.
            Assert.Equal(string.Format(row, "\"" + Url("nina-kowalski") + "\""), File.ReadAllLines(archive)[1]);
            // data/archive.csv ends up with exactly the archived file's content.
            Assert.Equal(File.ReadAllText(archive), File.ReadAllText("data/archive.csv"));
            // With the grid emptied, Nina is still rejected under another name because her URL is
            // in the archive.
            Leads("");
            Assert.False((bool)typeof(UC_SalesNavigator).GetMethod("checkName", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string), typeof(string), typeof(string) }, null)
                .Invoke(s, new object[] { Url("nina-kowalski"), "Nina K.", "VP" }));
        }

        [Fact]
        public void FemaleOnlyDeletesTheOthersAndOpenAndRangeSelectFillAndTickTheGrid()
        {
            Leads(Lead("Nina Kowalski", "VP of Sales", "", "nina-kowalski") + Lead("Raj Mehta", "Sales Manager", "", "raj-mehta")
                + Lead("Olga Petrova", "Business Development Manager", "", "olga-petrova"));
            // Yes confirms the delete: Raj is removed from the grid and the file, while Nina and
            // Olga stay.
            Answer(DialogResult.Yes);
            Call(s, "btn_female_Click", null, EventArgs.Empty);
            Assert.Equal(new object[] { "Nina Kowalski", "Olga Petrova" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            Assert.DoesNotContain("Raj Mehta", File.ReadAllText("data/Navigator.csv"));

            // Three leads plus an all-empty line, which the import skips.
            File.WriteAllText("import.csv", Header + Lead("Paul Novak", "Sales Engineer", "", "paul-novak") + Lead("Sara Lindqvist", "Sales Ops", "", "sara-lindqvist")
                + Lead("Lena Fischer", "Sales Director", "", "lena-fischer") + ",,,,,,,,,,\n");
            AnswerFile(Path.GetFullPath("import.csv"));
            Call(s, "btn_Open_Click", null, EventArgs.Empty);
            Assert.Equal(new object[] { "Paul Novak", "Sara Lindqvist", "Lena Fischer" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            // The stored file holds the two remaining leads plus the three imported.
            Assert.Equal(5, new CCsv().ReadCsv<CCsv.SalesNavigator>("data/Navigator.csv").Count);

            // Row 0 is ticked first, to show that the range select clears ticks outside the range.
            grid.Rows[0].Cells[0].Value = true;
            WhenDialog(f =>
            {
                if (!(f is Dialog.FrmSelect)) return false;
                var boxes = f.Controls.OfType<TextBox>().ToList();
                // The range 2 to 3, counted from 1, ticks the second and third rows.
                boxes[0].Text = "2"; boxes[1].Text = "3";
                f.DialogResult = DialogResult.OK;
                return true;
            });
            Call(s, "btn_Select_Click", null, EventArgs.Empty);
            Assert.Equal(new object[] { false, true, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            // Closing the range dialog with its boxes empty is told as a wrong number; no tick changes.
            Func<bool> told = CloseRangeDialog();
            Call(s, "btn_Select_Click", null, EventArgs.Empty);
            Assert.True(told());
            Assert.Equal(new object[] { false, true, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        }
    }
}
