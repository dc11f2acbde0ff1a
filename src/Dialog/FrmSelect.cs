/*
 * Asks for the first and the last row number of a range to tick; the callers parse the texts,
 * so a box left empty or not a number (or the dialog closed) gives "0".
 */
using System.Windows.Forms;

namespace Fresh_Lead_Generator.Dialog
{
    public class FrmSelect : Form
    {
        TextBox tb_start = new TextBox { Left = 90, Top = 15, Width = 80 };
        TextBox tb_end = new TextBox { Left = 90, Top = 45, Width = 80 };

        public FrmSelect()
        {
            Text = "Select";
            ClientSize = new System.Drawing.Size(200, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Button btn_OK = new Button { Text = "OK", Left = 90, Top = 80, DialogResult = DialogResult.OK };
            Controls.AddRange(new System.Windows.Forms.Control[] {
                new Label { Text = "From", Left = 15, Top = 18, Width = 70 }, tb_start,
                new Label { Text = "To", Left = 15, Top = 48, Width = 70 }, tb_end, btn_OK });
            AcceptButton = btn_OK;
        }

        public string getStartPoint() { return Number(tb_start.Text); }

        public string getEndPoint() { return Number(tb_end.Text); }

        static string Number(string text) { int n; return int.TryParse(text.Trim(), out n) ? n.ToString() : "0"; }
    }
}
