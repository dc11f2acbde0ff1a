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
        const string Header = "Username,Linkedin,Email,Image,GroupName,GroupLink,Keyword,Influencers,Information,Old,Account";
        const string Ranges = "\"25 to 35,55 to 70\"";
        readonly SiteFixture site;
        readonly CRegistry registry = new CRegistry();
        readonly List<string> said = new List<string>();
        UC_Linkedin screen;

        public UC_LinkedinTests(SiteFixture site)
        {
            this.site = site;
            foreach (string key in new[] { "question_500", "question_visit", "question_influencers", "linkedin_group_list", "linkedin_group_save" })
                registry.SetRegistry(key, "");
            registry.SetRegistry("Page View Total", "1");
            registry.SetRegistry("linkedin_image", "false");
            registry.SetRegistry("Varioation", "Hi");
        }

        static string Lead(string name, string id, string old, string account, string picture = "")
        {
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
            int n = 0;
            WhenDialog(f =>
            {
                if ((f.Tag as string) == "answered") return false;
                string a = answers[n];
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                if (f is FrmSelect && a.StartsWith("range:"))
                {
                    string[] range = a.Substring(6).Split('-');
                    Get<TextBox>(f, "tb_start").Text = range[0];
                    Get<TextBox>(f, "tb_end").Text = range[1];
                    f.DialogResult = DialogResult.OK;
                }
                else if (owner != null && owner.GetValue(f) is FileDialog && a.StartsWith("file:"))
                {
                    FileDialog dialog = (FileDialog)owner.GetValue(f);
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = a.Substring(5);
                    Get<Button>(dialog, "openSaveButton").PerformClick();
                }
                else if (text != null)
                {
                    Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == a);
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
            Answer("OK", answer);
            Click("btn_Start_Click");
            Assert.True(Field<Bunifu.Framework.UI.BunifuImageButton>("btn_Stop").Visible);
            Assert.True(PumpUntil(() => Field<Bunifu.Framework.UI.BunifuImageButton>("btn_Start").Visible, seconds), "the search did not end");
        }

        [Fact]
        public void OpeningFillsTheFiltersAndTheAccountsLeads_TheSpinnerAndRefreshFollow()
        {
            registry.SetRegistry("Page View Total", "4");
            Open(new[] { "First,quantum,United States," + Ranges, "Second,optics,Ghana,All", "Blank,,Ghana,All" },
                Lead("Ida Brandt", "ida-brandt", "32", "alice@example.com"), Lead("Nadia Quinn", "nadia-quinn", "30", "alice@example.com"),
                Lead("Greta Lind", "greta-lind", "62", "bob@example.com"));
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
            spinner.Value = 9;
            Assert.Equal(3, spinner.Value);
            Assert.Equal("", Field<TextBox>("tb_keyword").Text);
            Answer("OK");
            Click("btn_Start_Click");
            Assert.Equal(new[] { "You have to enter a search value" }, said);
            Assert.True(Field<Bunifu.Framework.UI.BunifuImageButton>("btn_Start").Visible);

            screen.LinkedinAccount.SelectedIndex = 1;
            Assert.True(PumpUntil(() => Names().SequenceEqual(new[] { "Greta Lind" }), 10));
            screen.LinkedinAccount.SelectedIndex = 0;
            Assert.True(PumpUntil(() => Names().Length == 2, 10));
            Pump(1);
            File.AppendAllText("data/linkedin.csv", Lead("Victor Hale", "victor-hale", "48", "alice@example.com") + "\n");
            Click("btn_Refresh_Click");
            Pump(3);
            Assert.Equal(new[] { "Ida Brandt", "Nadia Quinn", "Victor Hale" }, Names());
        }
    }
}
