/*
 * End-to-end tests through the full main window. An account added on the account screen must
 * appear in every screen's picker, be written to data/account.csv and be read back by a new main
 * window. An SMTP account must reach the lead screen's picker and data/smtp.csv.
 */
using Fresh_Lead_Generator.Control;
using Fresh_Lead_Generator.Dialog;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Fresh_Lead_Generator.Tests
{
    public class MainWindowTests : ScreenTest
    {
        [Fact]
        public void AnAddedAccountReachesEveryScreenAndSurvivesARestart()
        {
            AddAccount("alice@example.com", "alice-pass");
            UC_Linkedin linkedin = Show<UC_Linkedin>();
            Show<UC_Groups>(); Show<UC_Manage>(); Show<UC_Premium>(); Show<UC_Recently>(); Show<UC_SalesNavigator>();
            foreach (ComboBox picker in new[] { linkedin.LinkedinAccount, UC_Groups.Instance.LinkedinAccount, UC_Manage.Instance.LinkedinAccount,
                UC_Premium.Instance.LinkedinAccount, UC_Recently.Instance.LinkedinAccount, UC_SalesNavigator.Instance.LinkedinAccount })
                Assert.Equal("alice@example.com", picker.Text);
            Assert.Contains("alice@example.com,alice-pass,linkedin", File.ReadAllText("data/account.csv"));

            // The new window rereads data/account.csv, and its account screen replaces
            // Linkedin.Instance.
            using (FrmMain again = new FrmMain())
                Assert.Equal("alice-pass", Control.Account.Linkedin.Instance._Account.Rows[0].Cells[3].Value);
        }

        [Fact]
        public void AnSmtpAccountReachesTheLeadScreen()
        {
            UC_SalesNavigator sales = Show<UC_SalesNavigator>();
            UC_SMTP smtp = Show<UC_SMTP>();
            // The boxes are private, so they are read by reflection; the three left empty keep
            // their defaults.
            TextBox[] fields = Get<TextBox[]>(smtp, "fields");
            fields[0].Text = "me@example.com"; fields[1].Text = "secret"; fields[2].Text = "127.0.0.1";
            Call(smtp, "btn_Add_Click", null, System.EventArgs.Empty);
            Assert.Equal("me@example.com", sales.SMTPAccount.Text);
            // Port, Auth and Encrypted are saved with their defaults 25, False and None.
            Assert.Contains("me@example.com,secret,127.0.0.1,25,False,None", File.ReadAllText("data/smtp.csv"));
        }
    }
}
