/*
 * The account screen: the site accounts (data/account.csv, Social "linkedin") that every screen
 * reads through Instance._Account (column 1 username, column 3 password). After a change it
 * saves the file and refills every screen's account picker.
 */
using Fresh_Lead_Generator.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Fresh_Lead_Generator.Control.Account
{
    /// <summary>
    /// The constructor stores itself in _instance, so Instance is the screen built last. Its grid
    /// is both the display and the in-memory list that Changed writes back.
    /// </summary>
    public class Linkedin : UserControl
    {
        /// <summary>
        /// A relative path, resolved against the current working directory.
        /// </summary>
        const string FILEPATH = "data/account.csv";
        static Linkedin _instance;
        public static Linkedin Instance { get { return _instance; } }

        /// <summary>
        /// Public because other screens read it. With no new-row line, Rows holds only real
        /// accounts.
        /// </summary>
        public DataGridView _Account = new DataGridView { Left = 20, Top = 80, Width = 700, Height = 500, AllowUserToAddRows = false, ReadOnly = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        TextBox tb_username = new TextBox { Left = 100, Top = 20, Width = 200 };
        TextBox tb_password = new TextBox { Left = 400, Top = 20, Width = 150, UseSystemPasswordChar = true };

        public Linkedin()
        {
            _instance = this;
            Button btn_Add = new Button { Text = "Add", Left = 570, Top = 18 };
            Button btn_Delete = new Button { Text = "Delete", Left = 650, Top = 18 };
            btn_Add.Click += btn_Add_Click;
            btn_Delete.Click += btn_Delete_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] {
                new Label { Text = "Username", Left = 20, Top = 23, Width = 80 }, tb_username,
                new Label { Text = "Password", Left = 320, Top = 23, Width = 80 }, tb_password,
                btn_Add, btn_Delete, _Account });
            _Account.Columns.Add("No", "No");
            _Account.Columns.Add("Username", "Username");
            _Account.Columns.Add("Social", "Social");
            _Account.Columns.Add("Password", "Password");
            // The password is kept in the hidden column 3, which Changed and the other screens
            // read.
            _Account.Columns[3].Visible = false;
            // The file holds accounts of every Social; only the "linkedin" rows are shown here.
            foreach (CCsv.SNSAccount a in new CCsv().ReadCsv<CCsv.SNSAccount>(FILEPATH).Where(x => x.Social == "linkedin"))
                AddRow(a.Username, a.Password);
        }

        void AddRow(string username, string password)
        {
            // Numbering by Rows.Count + 1 stays right only while the rows are numbered 1..n, which
            // the delete handler restores.
            _Account.Rows.Add((_Account.Rows.Count + 1).ToString(), username, "linkedin", password);
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // Both boxes must be non-empty. Duplicates and blank-looking values are accepted.
            if (tb_username.Text == "" || tb_password.Text == "") return;
            AddRow(tb_username.Text, tb_password.Text);
            tb_username.Text = tb_password.Text = "";
            Changed();
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in _Account.SelectedRows)
                _Account.Rows.Remove(row);
            // Renumbers the remaining rows 1..n before saving.
            for (int i = 0; i < _Account.Rows.Count; i++)
                _Account.Rows[i].Cells[0].Value = (i + 1).ToString();
            Changed();
        }

        void Changed()
        {
            // Rereads the file and keeps the other Socials' rows, then appends this grid's rows,
            // so the saved file lists the other accounts first. Every cell holds a string from
            // AddRow, so ToString is given a value.
            List<CCsv.SNSAccount> accounts = new CCsv().ReadCsv<CCsv.SNSAccount>(FILEPATH).Where(x => x.Social != "linkedin").ToList();
            foreach (DataGridViewRow row in _Account.Rows)
                accounts.Add(new CCsv.SNSAccount { Username = row.Cells[1].Value.ToString(), Password = row.Cells[3].Value.ToString(), Social = "linkedin" });
            new CCsv().SaveCsv(accounts, FILEPATH);
            // Screens not yet built have a null Instance and are skipped; each existing picker is
            // refilled from this grid.
            foreach (ComboBox picker in new[] { UC_Linkedin.Instance?.LinkedinAccount, UC_Groups.Instance?.LinkedinAccount, UC_Manage.Instance?.LinkedinAccount,
                UC_Premium.Instance?.LinkedinAccount, UC_Recently.Instance?.LinkedinAccount, UC_SalesNavigator.Instance?.LinkedinAccount })
                if (picker != null)
                    new CAccount().GetAccount(_Account, picker);
        }
    }
}
