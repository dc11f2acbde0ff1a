/*
 * The SMTP account screen: the mail accounts (data/smtp.csv) that the lead screen sends e-mail
 * through; Instance.SMTPAccount column 1 is the e-mail. After a change it saves the file and
 * refills the lead screen's SMTP picker.
 */
using Fresh_Lead_Generator.Classes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fresh_Lead_Generator.Control
{
    /// <summary>
    /// The constructor stores itself in _instance. The grid holds the SMTP accounts in memory, and
    /// Changed rewrites the file from it.
    /// </summary>
    public class UC_SMTP : UserControl
    {
        const string FILEPATH = "data/smtp.csv";
        static UC_SMTP _instance;
        public static UC_SMTP Instance { get { return _instance; } }

        DataGridView dgv_smtp = new DataGridView { Left = 20, Top = 80, Width = 760, Height = 500, AllowUserToAddRows = false, ReadOnly = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        public DataGridView SMTPAccount { get { return dgv_smtp; } }
        // Email, Password, SMTP, Port, Auth, Encrypted: the order of the grid's columns 1 to 6.
        TextBox[] fields = new TextBox[6];

        public UC_SMTP()
        {
            _instance = this;
            string[] names = { "Email", "Password", "SMTP", "Port", "Auth", "Encrypted" };
            // The defaults fill the boxes once. Add clears only Email and Password, so the SMTP,
            // Port, Auth and Encrypted values carry over to the next entry.
            string[] defaults = { "", "", "", "25", "False", "None" };
            dgv_smtp.Columns.Add("No", "No");
            for (int i = 0; i < 6; i++)
            {
                Controls.Add(new Label { Text = names[i], Left = 20 + i * 125, Top = 5, Width = 120 });
                fields[i] = new TextBox { Left = 20 + i * 125, Top = 25, Width = 120, Text = defaults[i] };
                Controls.Add(fields[i]);
                // Column 0 is "No", so box i maps to grid column i + 1.
                dgv_smtp.Columns.Add(names[i], names[i]);
            }
            fields[1].UseSystemPasswordChar = true;
            // Column 2 is Password, after No and Email.
            dgv_smtp.Columns[2].Visible = false;
            Button btn_Add = new Button { Text = "Add", Left = 20, Top = 52 };
            Button btn_Delete = new Button { Text = "Delete", Left = 100, Top = 52 };
            btn_Add.Click += btn_Add_Click;
            btn_Delete.Click += btn_Delete_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] { btn_Add, btn_Delete, dgv_smtp });
            foreach (CCsv.CSmtp s in new CCsv().ReadCsv<CCsv.CSmtp>(FILEPATH))
                AddRow(s.Email, s.Password, s.SMTP, s.Port, s.Auth, s.Encrypted);
        }

        void AddRow(params string[] values)
        {
            // Needs at least six values in field order; fewer would throw when indexed.
            dgv_smtp.Rows.Add((dgv_smtp.Rows.Count + 1).ToString(), values[0], values[1], values[2], values[3], values[4], values[5]);
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // E-mail and server are required; the password may be blank.
            if (fields[0].Text == "" || fields[2].Text == "") return;
            AddRow(Array.ConvertAll(fields, f => f.Text));
            fields[0].Text = fields[1].Text = "";
            Changed();
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgv_smtp.SelectedRows)
                dgv_smtp.Rows.Remove(row);
            for (int i = 0; i < dgv_smtp.Rows.Count; i++)
                dgv_smtp.Rows[i].Cells[0].Value = (i + 1).ToString();
            Changed();
        }

        void Changed()
        {
            // The file holds only these accounts, so it is rebuilt entirely from the grid.
            List<CCsv.CSmtp> accounts = new List<CCsv.CSmtp>();
            foreach (DataGridViewRow r in dgv_smtp.Rows)
                accounts.Add(new CCsv.CSmtp { Email = r.Cells[1].Value.ToString(), Password = r.Cells[2].Value.ToString(), SMTP = r.Cells[3].Value.ToString(),
                    Port = r.Cells[4].Value.ToString(), Auth = r.Cells[5].Value.ToString(), Encrypted = r.Cells[6].Value.ToString() });
            new CCsv().SaveCsv(accounts, FILEPATH);
            // Only the lead screen's picker is refilled, and only once that screen exists.
            if (UC_SalesNavigator.Instance != null)
                new CAccount().GetSmtpAccount(dgv_smtp, UC_SalesNavigator.Instance.SMTPAccount);
        }
    }
}
