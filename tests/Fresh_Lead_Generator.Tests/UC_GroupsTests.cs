/*
 * Exercises the UC_Groups screen end to end. Each test writes the saved groups and members CSV
 * files, registers Alice's account and opens the screen. It then drives the screen by calling its
 * private event handlers by name or by clicking its controls, and checks the grids, the rewritten
 * files and the site server's records. Dialogs that a handler raises are answered ahead of time
 * through WhenDialog callbacks. Long runs are awaited with PumpUntil and a timeout in seconds, and
 * some are ended through their stop handlers.
 */
using Fresh_Lead_Generator.Classes;
using Fresh_Lead_Generator.Control;
using Fresh_Lead_Generator.Dialog;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Fresh_Lead_Generator.Tests
{
    [Collection("site")]
    public class UC_GroupsTests : ScreenTest
    {
        const string Users = "data/my users.csv", Groups = "data/my groups.csv", Alice = "alice@example.com";
        /// <summary>
        /// The ten members-file columns in order; User builds rows that match them and leaves
        /// Image, Comment and Email empty.
        /// </summary>
        const string Header = "Image,Username,Comment,Information,Email,Linkedin,GroupName,GroupLink,Account,Message\n";
        const string G1001 = "https://www.linkedin.com/groups/1001/", G1003 = "https://www.linkedin.com/groups/1005/";
        readonly SiteFixture site;

        public UC_GroupsTests(SiteFixture site) { this.site = site; }

        static string User(string id, string name, string info, string account, string message = "")
        {
            return string.Format(",{1},,{2},,https://www.linkedin.com/in/{0}/,Growth Marketing Network,{3},{4},{5}\n",
                id, name, info, G1003, account, message);
        }

        /// <summary>Writes the saved files, adds Alice's account and opens the screen on it.</summary>
        UC_Groups Open(string groups, string users)
        {
            // The groups file always gets its header, but the members file is written fully empty,
            // with no header, when users is "".
            File.WriteAllText(Groups, "Name,Url,Member,Account\n" + groups);
            File.WriteAllText(Users, users == "" ? "" : Header + users);
            AddAccount(Alice, "alice-pass");
            UC_Groups screen = Show<UC_Groups>();
            Assert.Equal(Alice, screen.LinkedinAccount.Text);
            // Waits until the members grid has one row per saved member, counted as the newlines
            // in users; an empty string means zero rows.
            PumpUntil(() => Grid(screen, "dgv_linkedin").Rows.Count == users.Count(c => c == '\n'), 10);
            return screen;
        }

        static DataGridView Grid(UC_Groups s, string name) { return Get<DataGridView>(s, name); }

        static string[] Column(DataGridView grid, int column)
        {
            // Reads one column of every row as text; Convert.ToString gives "" for a null cell and
            // "True" or "False" for a bool.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        static void Click(UC_Groups s, string handler) { Call(s, handler, null, EventArgs.Empty); }

        string[] Records(string evt, string to)
        {
            // Matches the server's JSON lines as raw text, so the spacing after each colon must
            // match how the server writes it; only events for Alice's account count.
            return site.RecordLines().Where(l => l.Contains("\"event\": \"" + evt + "\"") && l.Contains("\"to\": \"" + to + "\"") && l.Contains("\"account\": \"" + Alice + "\"")).ToArray();
        }

        static void AnswerFileDialog(string path)
        {
            // Picks out the file dialog by its parts rather than its type: an editable combo box
            // for the name and a Save or Open button, with '&' mnemonics ignored. Any window
            // lacking either part gets false.
            WhenDialog(f =>
            {
                var all = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                Action<System.Windows.Forms.Control> walk = null;
                // Collects every nested control, not only the form's direct children.
                walk = c => { all.Add(c); foreach (System.Windows.Forms.Control k in c.Controls) walk(k); };
                walk(f);
                ComboBox name = all.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                Button ok = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
                if (name == null || ok == null) return false;
                name.Text = path;
                ok.PerformClick();
                return true;
            });
        }

        [Fact]
        public void TemplatesRangeExportDeleteOpenAndTheLinkCursor()
        {
            UC_Groups s = Open("", User("rosa-santos", "Rosa Santos", "Sales Manager | Philippines", Alice) +
                User("kevin-brooks", "Kevin Brooks", "Sales Manager at Initech", Alice) + User("linda-park", "Linda Park", "Account Executive at Globex", Alice));
            s.InviteList.SelectedItem = "Introduction";
            Assert.Equal("I came across your profile and would like to connect.", Get<TextBox>(s, "tb_invite").Text);
            s.MessageList.SelectedItem = "Hello";
            Assert.StartsWith("Thanks for connecting.", Get<TextBox>(s, "tb_message").Text);

            DataGridView members = Grid(s, "dgv_linkedin");
            Get<CheckBox>(s, "cb_linkedin").Checked = true;
            Assert.All(Column(members, 0), v => Assert.Equal("True", v));
            // The range is one-based and inclusive: 2 to 3 on three rows leaves the first row
            // unticked and ticks the second and third.
            WhenDialog(f =>
            {
                if (!(f is FrmSelect)) return false;
                Get<TextBox>(f, "tb_start").Text = "2";
                Get<TextBox>(f, "tb_end").Text = "3";
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });
            Click(s, "btn_Select_Click");
            Assert.Equal(new[] { "False", "True", "True" }, Column(members, 0));
            // Closing the range dialog with its boxes empty is told as a wrong number; no tick changes.
            Func<bool> told = CloseRangeDialog();
            Click(s, "btn_Select_Click");
            Assert.True(told());
            Assert.Equal(new[] { "False", "True", "True" }, Column(members, 0));
            // Sets the ticks explicitly, so the export and delete below work on the second and
            // third rows whatever the range dialog left.
            members.Rows[0].Cells[0].Value = false;
            members.Rows[1].Cells[0].Value = members.Rows[2].Cells[0].Value = true;

            // A full path, because this text is typed into the dialog as the file name.
            string export = Path.GetFullPath("export.csv");
            AnswerFileDialog(export);
            Click(s, "btn_Save_Click");
            string[] exported = File.ReadAllLines(export);
            Assert.Equal(Header.Trim(), exported[0]);
            // In the file the name is field 1 (Username); in the grid it is column 4, as the later
            // checks read it.
            Assert.Equal(new[] { "Kevin Brooks", "Linda Park" }, exported.Skip(1).Select(l => l.Split(',')[1]));

            // Delete removes the ticked rows from both the grid and the saved members file, so
            // only the unticked first row remains.
            Click(s, "btn_Delete_Click");
            Assert.Equal(new[] { "Rosa Santos" }, Column(members, 4));
            Assert.Equal(new[] { "Rosa Santos" }, File.ReadAllLines(Users).Skip(1).Select(l => l.Split(',')[1]));

            AnswerFileDialog(export);
            // Opening the exported file replaces the grid with its two rows, numbered from 1 in
            // column 1.
            Click(s, "btn_Open_Click");
            Assert.Equal(new[] { "Kevin Brooks", "Linda Park" }, Column(members, 4));
            Assert.Equal(new[] { "1", "2" }, Column(members, 1));

            // The cursor handler is called directly with (column, row): column 8 must give the
            // hand cursor, and column 6 must go back to the default.
            Call(s, "dgv_linkedin_CellMouseEnter", null, new DataGridViewCellEventArgs(8, 1));
            Assert.Equal(Cursors.Hand, members.Cursor);
            Call(s, "dgv_linkedin_CellMouseEnter", null, new DataGridViewCellEventArgs(6, 1));
            Assert.Equal(Cursors.Default, members.Cursor);
        }

        [Fact]
        public void OpeningShowsTheAccountsGroupsAndAllSavedMembersAndRestoresTheOptions()
        {
            // The screen reads both options from CRegistry when it opens, so they are written
            // before Open; the title value spans two lines.
            CRegistry registry = new CRegistry();
            registry.SetRegistry("GroupTitlte", "Sales" + Environment.NewLine + "Director");
            registry.SetRegistry("linkedin_image", "true");
            // Only Alice's group row may show in the group grid, while members of both accounts
            // show; the member whose message field is "Yes" is drawn light blue.
            UC_Groups s = Open("Sales Leaders,https://www.linkedin.com/groups/1002/,3 members,alice@example.com\n" +
                               "Old Bob Group,https://www.linkedin.com/groups/1009/,9 members,bob@example.com\n",
                User("kevin-brooks", "Kevin Brooks", "Sales Manager at Initech", Alice, "Yes") +
                User("linda-park", "Linda Park", "Account Executive at Globex", "bob@example.com"));
            Assert.Equal(new[] { "Sales Leaders" }, Column(Grid(s, "dgv_group"), 2));
            DataGridView members = Grid(s, "dgv_linkedin");
            Assert.Equal(new[] { "Kevin Brooks", "Linda Park" }, Column(members, 4));
            Assert.Equal(Color.LightBlue, members.Rows[0].DefaultCellStyle.BackColor);
            Assert.Equal("Sales" + Environment.NewLine + "Director", Get<TextBox>(s, "tb_title").Text);
            Assert.True(Get<CheckBox>(s, "cb_image").Checked);

            // Editing the controls writes straight back to the registry, with no save step.
            Get<TextBox>(s, "tb_title").Text = "Manager";
            Get<CheckBox>(s, "cb_image").Checked = false;
            Assert.Equal("Manager", registry.GetRegistry("GroupTitlte"));
            Assert.Equal("false", registry.GetRegistry("linkedin_image"));
            // Resets the stored title so later screens do not open with "Manager".
            registry.SetRegistry("GroupTitlte", "");
        }

        [Fact]
        public void GetMyGroupsReplacesTheAccountsGroupsThenTickAllAndDelete()
        {
            // Alice's old group must vanish and the other account's group must survive, showing
            // that the refresh replaces only the current account's groups in the file.
            UC_Groups s = Open("Left Group,https://www.linkedin.com/groups/1008/,8 members,alice@example.com\n" +
                               "Bob Group,https://www.linkedin.com/groups/1002/,3 members,bob@example.com\n", "");
            Button get = Get<Button>(s, "btn_Group");
            get.PerformClick();
            // The Get button stays disabled while its refresh runs; its re-enabling marks the end,
            // allowed up to 120 seconds.
            Assert.True(PumpUntil(() => get.Enabled, 120));
            DataGridView groups = Grid(s, "dgv_group");
            Assert.Equal(new[] { "Software Engineers Network", "Sales Leaders", "Revenue Leaders Circle", "Quantum Computing Circle", "Growth Marketing Network" }, Column(groups, 2));
            Assert.Equal(G1003, groups.Rows[4].Cells[3].Value);
            Assert.Equal("15 members", groups.Rows[4].Cells[4].Value);
            string file = File.ReadAllText(Groups);
            Assert.DoesNotContain("Left Group", file);
            Assert.Contains("Bob Group,https://www.linkedin.com/groups/1002/,3 members,bob@example.com", file);
            Assert.Contains("Growth Marketing Network," + G1003 + ",15 members,alice@example.com", file);

            // checkBox1 ticks every group row; it is unticked again before the single hand tick,
            // so only the first group is deleted.
            CheckBox all = Get<CheckBox>(s, "checkBox1");
            all.Checked = true;
            Assert.All(Column(groups, 0), v => Assert.Equal("True", v));
            all.Checked = false;
            groups.Rows[0].Cells[0].Value = true;
            // Deleting rewrites the groups file as well and still keeps the other account's group.
            Get<Button>(s, "btn_group_delete").PerformClick();
            Assert.Equal(new[] { "Sales Leaders", "Revenue Leaders Circle", "Quantum Computing Circle", "Growth Marketing Network" }, Column(groups, 2));
            file = File.ReadAllText(Groups);
            Assert.DoesNotContain("Software Engineers Network", file);
            Assert.Contains("Bob Group", file);
        }

        [Fact]
        public void StartCollectsTheTickedGroupsSearchedMembersAndMessagesOnlyThosePassingCountryAndTitle()
        {
            // Only the second group row is ticked, so members come from G1003; the "Sales" search,
            // the limit of 3, the USA option and the "Manager" title decide who is collected and
            // messaged.
            UC_Groups s = Open("Software Engineers Network," + G1001 + ",4 members,alice@example.com\n" +
                               "Growth Marketing Network," + G1003 + ",15 members,alice@example.com\n", "");
            Grid(s, "dgv_group").Rows[1].Cells[0].Value = true;
            Get<TextBox>(s, "tb_search").Text = "Sales";
            Get<TextBox>(s, "tb_limit").Text = "3";
            Get<CheckBox>(s, "cb_message").Checked = true;
            Get<CheckBox>(s, "cb_usa").Checked = true;
            Get<TextBox>(s, "tb_title").Text = "Manager";
            s.MessageList.SelectedItem = "Hello";
            Click(s, "btn_Start_Click");
            // Waits for the expected member in the file and for its last line to end in ",Yes",
            // the message mark; the 400-second limit covers the browser work.
            Assert.True(PumpUntil(() => File.ReadAllText(Users).Contains(",Kevin Brooks,") && File.ReadAllText(Users).TrimEnd().EndsWith(",Yes"), 400));
            Click(s, "btn_Stop_Click");

            // Rosa's headline names the Philippines, Jane's has no "Manager": both kept, not messaged.
            Assert.Equal(new[] { "Jane Doe", "Kevin Brooks", "Rosa Santos" }, Column(Grid(s, "dgv_linkedin"), 4).OrderBy(n => n));
            // The header plus three members makes four lines.
            string[] lines = File.ReadAllLines(Users);
            Assert.Equal(4, lines.Length);
            Assert.Contains(lines, l => l == "http://127.0.0.1:" + site.PicturePort + "/pictures/kevin-brooks.png,Kevin Brooks,,Sales Manager at Initech,,"
                + "https://www.linkedin.com/in/kevin-brooks/,Growth Marketing Network," + G1003 + ",alice@example.com,Yes");
            Assert.Contains(lines, l => l.StartsWith("http://127.0.0.1:" + site.PicturePort + "/pictures/rosa-santos.png,Rosa Santos,,Sales Manager | Philippines,") && l.EndsWith(",alice@example.com,"));
            // Exactly one message record for the messaged member, carrying the full Hello template
            // text.
            Assert.Contains("Thanks for connecting. I would be glad to hear what you are working on.", Assert.Single(Records("message", "kevin-brooks")));
            Assert.Empty(Records("message", "rosa-santos"));
            Assert.DoesNotContain(Records("message", "jane-doe"), l => l.Contains("Thanks for connecting"));
        }

        [Fact]
        public void StartScrollsForTheNextPageAndSkipsMembersSavedForTheSameAccount()
        {
            // Two saved members already belong to Alice and one belongs to another account; that
            // one must be collected again for Alice.
            UC_Groups s = Open("Growth Marketing Network," + G1003 + ",15 members,alice@example.com\n",
                User("rosa-santos", "Rosa Santos", "Sales Manager | Philippines", Alice) +
                User("jane-doe", "Jane Doe", "Sales Director at Acme", Alice) +
                User("kevin-brooks", "Kevin Brooks", "Sales Manager at Initech", "bob@example.com"));
            Grid(s, "dgv_group").Rows[0].Cells[0].Value = true;
            Get<TextBox>(s, "tb_limit").Text = "9";
            Click(s, "btn_Start_Click");
            // Start's button shows again once the run stops by itself at the limit; no stop
            // handler is called here.
            Assert.True(PumpUntil(() => Get<System.Windows.Forms.Control>(s, "btn_Start").Visible, 240));
            // Turns each saved line into "name/account", taking the account as the second-to-last
            // field because the message field is last.
            string[] names = File.ReadAllLines(Users).Skip(1).Select(l => l.Split(',')[1] + "/" + l.Split(',').Reverse().Skip(1).First()).ToArray();
            // The first page holds ten members: two of them are Alice's already, so the ninth new
            // one is the first member of the next page (Carlos Silva); Tom Baker is past the limit.
            Assert.Equal(12, names.Length);
            // A member already saved for Alice is not added a second time.
            Assert.Equal(1, names.Count(n => n == "Rosa Santos/" + Alice));
            Assert.Contains("Kevin Brooks/" + Alice, names);
            Assert.Contains("Carlos Silva/" + Alice, names);
            Assert.DoesNotContain("Emma Jones/" + Alice, names);
            Assert.True(PumpUntil(() => Grid(s, "dgv_linkedin").Rows.Count == 12, 10));
        }

        [Fact]
        public void InviteSendsTheTemplateToTheTickedMembersOnly()
        {
            UC_Groups s = Open("", User("linda-park", "Linda Park", "Account Executive at Globex", Alice) +
                                   User("nina-kowalczyk", "Nina Kowalczyk", "Recruiter at Hooli", Alice));
            s.InviteList.SelectedItem = "Introduction";
            DataGridView members = Grid(s, "dgv_linkedin");
            // Only the second row is ticked, so the first must get no invitation.
            members.Rows[1].Cells[0].Value = true;
            Click(s, "btn_Msg_Start_Click");
            // The run selecting the second row is taken as the sign that it reached that row; the
            // stop handler then ends the run.
            Assert.True(PumpUntil(() => members.Rows[1].Selected, 180));
            Click(s, "btn_Msg_Stop_Click");
            Assert.Contains("I came across your profile and would like to connect.", Assert.Single(Records("invitation", "nina-kowalczyk")));
            Assert.Empty(Records("invitation", "linda-park"));
        }

        [Fact]
        public void MessageSendsTheTemplateThroughTheGroupAndMarksTheRowTheFileAndTheCount()
        {
            // The same person is saved twice, once for each account; only the second row, Alice's,
            // is ticked and must change, while the first keeps its empty message field.
            UC_Groups s = Open("", User("linda-park", "Linda Park", "Account Executive at Globex", "bob@example.com") +
                                   User("linda-park", "Linda Park", "Account Executive at Globex", Alice));
            s.MessageList.SelectedItem = "Hello";
            DataGridView members = Grid(s, "dgv_linkedin");
            members.Rows[1].Cells[0].Value = true;
            // A group list refresh still running when messaging starts ends on its own, and leaves
            // the messaging run alone.
            Button get = Get<Button>(s, "btn_Group");
            DataGridView groups = Grid(s, "dgv_group");
            get.PerformClick();
            // Waits only until the refresh has filled some groups, so messaging starts while the
            // refresh may still be running.
            Assert.True(PumpUntil(() => groups.Rows.Count > 0, 120));
            Click(s, "btn_group_start_Click");
            Label count = Get<Label>(s, "label_count");
            // label_count showing "1" is taken as the ticked member having been messaged.
            Assert.True(PumpUntil(() => count.Text == "1", 300));
            // groupThread_Thread is read by name; the refresh must finish and re-enable its
            // button, while the messaging run's stop button is still visible afterwards.
            Assert.True(PumpUntil(() => get.Enabled && !Get<System.Threading.Thread>(s, "groupThread_Thread").IsAlive, 60));
            Assert.Equal(5, groups.Rows.Count);
            Assert.True(Get<System.Windows.Forms.Control>(s, "btn_group_stop").Visible);
            Click(s, "btn_group_stop_Click");
            Assert.Contains("Thanks for connecting.", Assert.Single(Records("message", "linda-park")));
            Assert.Equal(Color.LightBlue, members.Rows[1].DefaultCellStyle.BackColor);
            // The second saved row, index 2 after the header, gets Alice's account and "Yes"; the
            // first keeps the other account with an empty message field.
            Assert.EndsWith(",Linda Park,,Account Executive at Globex,,https://www.linkedin.com/in/linda-park/,Growth Marketing Network," + G1003 + ",alice@example.com,Yes",
                File.ReadAllLines(Users)[2]);
            Assert.EndsWith(",bob@example.com,", File.ReadAllLines(Users)[1]);
        }
    }
}
