/*
 * The main window: a menu of buttons that shows one screen at a time, and a status line that
 * CFormControl writes to. The two account screens are created first, because the others read
 * them when they load.
 */
using Fresh_Lead_Generator.Control;
using System.Drawing;
using System.Windows.Forms;

namespace Fresh_Lead_Generator
{
    public class FrmMain : Form
    {
        /// <summary>
        /// Set by each constructor, so a second FrmMain replaces the first as Instance.
        /// </summary>
        static FrmMain _instance;
        public static FrmMain Instance { get { return _instance; } }

        Label l_status = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        Panel p_menu = new Panel { Dock = DockStyle.Left, Width = 160 };
        Panel p_screen = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        public string StatusText { get { return l_status.Text; } set { l_status.Text = value; } }

        public FrmMain()
        {
            _instance = this;
            Text = "Fresh Lead Generator";
            ClientSize = new Size(1580, 810);
            // Docking is laid out from the last-added control back: the status line takes the full
            // bottom, the menu the left of what remains, and the screen panel fills the rest.
            Controls.Add(p_screen);
            Controls.Add(p_menu);
            Controls.Add(l_status);
            AddScreen("Accounts", new Control.Account.Linkedin());
            AddScreen("SMTP", new UC_SMTP());
            AddScreen("People Search", new UC_Linkedin());
            AddScreen("Groups", new UC_Groups());
            AddScreen("Manage", new UC_Manage());
            AddScreen("Premium", new UC_Premium());
            AddScreen("Recently", new UC_Recently());
            AddScreen("Sales Navigator", new UC_SalesNavigator());
        }

        void AddScreen(string title, UserControl screen)
        {
            // Buttons stack every 40 pixels (10, 50, 90…). The tests find a button by its "btn_" +
            // type name.
            Button button = new Button { Text = title, Name = "btn_" + screen.GetType().Name, Left = 5, Top = 10 + p_menu.Controls.Count * 40, Width = 150, Height = 34 };
            button.Click += (s, e) =>
            {
                // Shows the clicked screen and hides every other one.
                foreach (System.Windows.Forms.Control c in p_screen.Controls)
                    c.Visible = c == screen;
            };
            p_menu.Controls.Add(button);
            screen.Dock = DockStyle.Fill;
            // Only the first screen added, the account screen, starts visible.
            screen.Visible = p_screen.Controls.Count == 0;
            p_screen.Controls.Add(screen);
        }
    }
}
