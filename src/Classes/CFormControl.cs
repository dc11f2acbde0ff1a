/*
 * Helpers the screens share: the main window's status line and waits, grid ticks, picture
 * downloads and the e-mail, phone and URL searches over page text. Called from worker threads,
 * so whatever touches a window goes through Invoke and never throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Fresh_Lead_Generator.Classes
{
    /// <summary>
    /// The methods keep no state of their own. They share only the static regexes and the Random,
    /// and every step that touches a control goes through UI.
    /// </summary>
    class CFormControl
    {
        /// <summary>
        /// One Random serves all threads, so FormWait locks it before each Next call.
        /// </summary>
        static readonly Random random = new Random();
        static readonly Regex emailRegex = new Regex(@"[A-Za-z0-9._%+-]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*\.[A-Za-z]{2,}");
        // Digits with single spaces, dots, dashes or brackets between them; a line break ends it.
        static readonly Regex phoneRegex = new Regex(@"(?<![\w+])\+?\(?\d[\d().-]*(?: [\d().-]+)*\d(?!\w)");
        /// <summary>
        /// Matches only when the whole candidate is a 19xx or 20xx year or a span of two such
        /// years. This is how SearchPhone drops "2012 - 2016", whose 8 digits would otherwise pass
        /// the digit count.
        /// </summary>
        static readonly Regex yearsRegex = new Regex(@"^(19|20)\d\d( ?[-.] ?(19|20)\d\d)?$");

        /// <summary>
        /// Invoke waits until the action has run, so callers such as CheckCount can read what the
        /// action set. A null or disposed control skips the action, and anything the action throws
        /// stops here.
        /// </summary>
        static void UI(System.Windows.Forms.Control control, Action action)
        {
            try
            {
                if (control == null || control.IsDisposed) return;
                if (control.InvokeRequired) control.Invoke(action);
                else action();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// FrmMain.Instance is read on each call; before the main window exists, UI gets null and
        /// nothing happens.
        /// </summary>
        public void FormText(string text)
        {
            FrmMain main = FrmMain.Instance;
            UI(main, () => main.StatusText = text);
        }

        /// <summary>
        /// Random.Next excludes its upper bound, hence max + 1: FormWait(3, 5) waits 3, 4 or 5
        /// seconds. The calling thread sleeps all that time, so a call on the UI thread freezes the
        /// window.
        /// </summary>
        public void FormWait(int min, int max)
        {
            int seconds;
            lock (random) seconds = random.Next(min, max + 1);
            for (int i = seconds; i > 0; i--)
            {
                FormText("Waiting " + i + " s");
                Thread.Sleep(1000);
            }
            // Clears the status line once the countdown from the drawn number down to 1 is over.
            FormText("");
        }

        /// <summary>Commits a tick still being edited in the grids beside the button or in its group boxes.</summary>
        public void EventClick(Button button)
        {
            // EndEdit commits a checkbox still in edit mode, and focusing the parent moves the
            // focus off the grids.
            UI(button, () =>
            {
                foreach (DataGridView grid in Grids(button.Parent))
                    grid.EndEdit();
                button.Parent.Focus();
            });
        }

        /// <summary>The grids inside the control, group boxes included.</summary>
        static IEnumerable<DataGridView> Grids(System.Windows.Forms.Control parent)
        {
            // Walks the whole control tree depth-first: each child is yielded if it is a grid,
            // followed by the grids nested inside it.
            return parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => (c is DataGridView ? new[] { (DataGridView)c } : new DataGridView[0]).Concat(Grids(c)));
        }

        public void CheckAll(DataGridView grid, CheckBox checkBox)
        {
            UI(grid, () =>
            {
                // Ends any open edit before writing, so no cell is still being edited while the
                // ticks in column 0 are overwritten.
                grid.EndEdit();
                foreach (DataGridViewRow row in grid.Rows)
                    row.Cells[0].Value = checkBox.Checked;
            });
        }

        static bool Ticked(DataGridViewRow row)
        {
            // Only a real bool true counts as ticked; null, false or the string "True" do not.
            return row.Cells[0].Value is bool && (bool)row.Cells[0].Value;
        }

        public int CheckCount(DataGridView grid)
        {
            int count = 0;
            // A null or disposed grid leaves count at 0.
            UI(grid, () => count = grid.Rows.Cast<DataGridViewRow>().Count(Ticked));
            return count;
        }

        public void DeleteRows(DataGridView grid)
        {
            UI(grid, () =>
            {
                // ToList takes a snapshot of the ticked rows first, so the collection is not being
                // enumerated while rows are removed from it.
                foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(Ticked).ToList())
                    grid.Rows.Remove(row);
            });
        }

        public void DeleteRowsNumber(DataGridView grid)
        {
            DeleteRows(grid);
            // Renumbers column 1 as "1".."n" after the removal. With rows 1 and 3 of four ticked,
            // the rows left get "1" and "2".
            UI(grid, () =>
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                    grid.Rows[i].Cells[1].Value = (i + 1).ToString();
            });
        }

        public void GridClear(DataGridView grid)
        {
            UI(grid, () => grid.Rows.Clear());
        }

        /// <summary>
        /// Downloads and decodes the image on the calling thread and returns a new w×h Bitmap,
        /// which is stretched and not kept to its aspect ratio. The caller owns that Bitmap. An
        /// empty url or any failure, such as network, decoding or a bad size, gives null.
        /// </summary>
        public Image ChangeImageSize(string url, int w, int h)
        {
            try
            {
                if (string.IsNullOrEmpty(url)) return null;
                using (WebClient client = new WebClient())
                using (MemoryStream stream = new MemoryStream(client.DownloadData(url)))
                using (Image image = Image.FromStream(stream))
                    return new Bitmap(image, w, h);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public string SearchEmail(string text)
        {
            // The first address in text order, or "" when there is none.
            return SearchEmails(text).FirstOrDefault() ?? "";
        }

        public List<string> SearchEmails(string text)
        {
            return emailRegex.Matches(text ?? "").Cast<Match>().Select(m => m.Value).Distinct().ToList();
        }

        public string SearchPhone(string text)
        {
            foreach (Match m in phoneRegex.Matches(text ?? ""))
            {
                // Only digits count, so "+1 (415) 555-0132" has 11 digits: brackets, dashes and
                // spaces are ignored. Anything from 7 to 15 is accepted.
                int digits = m.Value.Count(char.IsDigit);
                if (digits >= 7 && digits <= 15 && !yearsRegex.IsMatch(m.Value))
                    return m.Value;
            }
            return "";
        }

        public string SearchUrl(string text)
        {
            Match m = Regex.Match(text ?? "", @"https?://[^\s""')]+");
            return m.Success ? m.Value : "";
        }

        public void TextSave(string key, string value)
        {
            // Stored as a string under the program's key for the current user.
            new CRegistry().SetRegistry(key, value);
        }
    }
}
