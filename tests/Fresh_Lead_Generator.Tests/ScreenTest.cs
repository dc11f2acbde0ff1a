using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Fresh_Lead_Generator.Tests
{
    /// <summary>
    /// Runs a screen the way the program joins it: the main window with all its screens, in a
    /// fresh working folder holding the shipped data files. The test thread is the UI thread, so
    /// every wait pumps its messages (the screens' workers Invoke onto it).
    /// </summary>
    public abstract class ScreenTest : InTempFolder
    {
        protected readonly FrmMain main;

        protected ScreenTest()
        {
            Directory.CreateDirectory("data");
            foreach (string f in Directory.GetFiles(Path.Combine(SiteFixture.Root, "src", "data")))
                File.Copy(f, Path.Combine("data", Path.GetFileName(f)));
            main = new FrmMain();
            main.Show();
            Pump(0.5);
        }

        public override void Dispose()
        {
            main.Close();
            main.Dispose();
            base.Dispose();
        }

        /// <summary>Adds an account through the account screen, as a user does.</summary>
        protected void AddAccount(string username, string password)
        {
            Control.Account.Linkedin accounts = Control.Account.Linkedin.Instance;
            Get<TextBox>(accounts, "tb_username").Text = username;
            Get<TextBox>(accounts, "tb_password").Text = password;
            Call(accounts, "btn_Add_Click", null, EventArgs.Empty);
            Pump(0.5);
        }

        /// <summary>Shows a screen through its menu button, which loads it the first time.</summary>
        protected T Show<T>() where T : UserControl
        {
            UserControl screen = main.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => c.Controls.Cast<System.Windows.Forms.Control>())
                .OfType<T>().Single();
            main.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => c.Controls.OfType<Button>())
                .Single(b => b.Name == "btn_" + typeof(T).Name).PerformClick();
            Pump(1);
            return (T)screen;
        }

        protected static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        protected static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Pumps the UI for the given seconds.</summary>
        protected static void Pump(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>Pumps the UI until the condition holds; false when the time ran out.</summary>
        protected static bool PumpUntil(Func<bool> condition, double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Answers the next modal dialog the screen opens (a FrmSelect, a message box, a file
        /// dialog's form): the action runs on it once it is shown. Returns the text of the
        /// answered form through the given holder.
        /// </summary>
        protected static void WhenDialog(Func<Form, bool> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && answer(f)) { timer.Stop(); timer.Dispose(); return; }
            };
            timer.Start();
        }

        /// <summary>
        /// Closes the next range dialog with its boxes empty and answers the message box that
        /// follows with OK; the returned check tells whether that box came.
        /// </summary>
        protected static Func<bool> CloseRangeDialog()
        {
            bool told = false;
            WhenDialog(f =>
            {
                if (f is Dialog.FrmSelect) { f.Close(); return false; }
                Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                if (ok == null) return false;
                ok.PerformClick();
                return told = true;
            });
            return () => told;
        }
    }
}
