/*
 * Fills combo boxes from grid columns and from a message file, and looks up a password by username
 * in a grid. The account pickers bind a list of column-1 values, and the message picker reads
 * Inbox records through CCsv and keeps the subjects whose Social matches the given type. Each step
 * swallows its own exceptions, so a failure leaves the control partly filled instead of reaching
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fresh_Lead_Generator.Classes
{
    class CAccount
    {
        public void GetAccount(DataGridView dataGridView, ComboBox comboBox)
        {
            try
            {
                // Clearing the binding and text first means a failed read below leaves the box
                // empty rather than showing the previous accounts.
                comboBox.DataSource = null;
                comboBox.Text = "";
            }
            catch (Exception ex) { }

            try
            {
                List<string> accounts = new List<string>();
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    // One null cell makes ToString throw, and the catch then skips the binding, so
                    // the box stays empty.
                    accounts.Add(dataGridView.Rows[i].Cells[1].Value.ToString());
                }
                comboBox.DataSource = accounts;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public string GetPassword(string username, DataGridView dataGridView)
        {
            try
            {
                for (int i=0; i<dataGridView.Rows.Count; i++)
                {
                    // Rows are matched on column 1 and the password is taken from column 3; the
                    // first matching row wins, and no match or a null cell gives an empty string.
                    if(dataGridView.Rows[i].Cells[1].Value.ToString() == username)
                    {
                        return dataGridView.Rows[i].Cells[3].Value.ToString();
                    }
                }
            }
            catch(Exception ex) { }
            return "";
        }

        public void LoadMessage(ComboBox comboBox_Message, String path, String type)
        {
            try
            {
                comboBox_Message.Items.Clear();
            }
            catch (Exception ex) { }

            try
            {
                List<CCsv.Inbox> list = new CCsv().ReadCsv<CCsv.Inbox>(path);
                foreach(CCsv.Inbox inbox in list)
                {
                    if (inbox.Social == type)
                        comboBox_Message.Items.Add(inbox.Subject);
                }
                // With no matching subject Items[0] throws, and the catch leaves the box with no
                // items.
                comboBox_Message.Text = comboBox_Message.Items[0].ToString();
            }
            catch(Exception ex) { }
        }

        public void GetSmtpAccount(DataGridView dataGridView, ComboBox comboBox)
        {
            try
            {
                List<string> accounts = new List<string>();
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    accounts.Add(dataGridView.Rows[i].Cells[1].Value.ToString());
                }
                comboBox.DataSource = accounts;
                comboBox.Text = comboBox.Items[0].ToString();
            }
            catch(Exception ex)
            {
            }
        }
    }
}
