/*
 * Tests for the helper classes, each run in its own temporary working folder. They cover CSV
 * creation and appends, account pickers and templates taken from a grid and a file, and
 * CFormControl's searches and tick handling. Tests run one at a time because the working directory
 * belongs to the whole process.
 */
using Fresh_Lead_Generator.Classes;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fresh_Lead_Generator.Tests
{
    /// <summary>Runs each test in a fresh working folder, as the program reads data/ relative to it.</summary>
    public abstract class InTempFolder : IDisposable
    {
        /// <summary>
        /// Captured before the constructor changes the directory, so that Dispose can restore it.
        /// Dispose leaves the folder itself in place.
        /// </summary>
        readonly string old = Directory.GetCurrentDirectory();
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "flg-" + Guid.NewGuid().ToString("N"));

        protected InTempFolder()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        public virtual void Dispose()
        {
            Directory.SetCurrentDirectory(old);
        }

        /// <summary>
        /// Column 0 is a checkbox column and the rest are text columns. With no new-row line, Rows
        /// holds only the rows given.
        /// </summary>
        protected static DataGridView Grid(int columns, params object[][] rows)
        {
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewCheckBoxColumn());
            for (int i = 1; i < columns; i++) grid.Columns.Add("c" + i, "c" + i);
            foreach (object[] row in rows) grid.Rows.Add(row);
            return grid;
        }
    }

    public class CCsvTests : InTempFolder
    {
        [Fact]
        public void MissingFileIsCreatedAndAppendKeepsOldRows()
        {
            // Reading a missing file, even in a folder that does not exist yet, creates the file
            // and returns no rows.
            Assert.Empty(new CCsv().ReadCsv<CCsv.Inbox>("data/x/message.csv"));
            Assert.True(File.Exists("data/x/message.csv"));

            // A message holding a comma must come back whole, as the assertion below checks.
            new CCsv().AppendCsv(new CCsv.Inbox { Subject = "A", Message = "one, with comma", Social = "invite" }, "data/x/message.csv");
            new CCsv().AppendCsv(new CCsv.Inbox { Subject = "B", Message = "two", Social = "message" }, "data/x/message.csv");

            var rows = new CCsv().ReadCsv<CCsv.Inbox>("data/x/message.csv");
            Assert.Equal(new[] { "A", "B" }, rows.Select(r => r.Subject));
            Assert.Equal("one, with comma", rows[0].Message);

            // A row that does not parse (here one with a single field) stops the read; the append
            // then fails and leaves the file as it was, rows after the bad one included.
            string text = "Subject,Message,Social\nA,one,invite\nB\nC,three,message\n";
            File.WriteAllText("data/x/message.csv", text);
            Assert.Throws<IOException>(() => new CCsv().AppendCsv(new CCsv.Inbox { Subject = "D", Message = "four", Social = "invite" }, "data/x/message.csv"));
            Assert.Equal(text, File.ReadAllText("data/x/message.csv"));
        }
    }

    public class CAccountTests : InTempFolder
    {
        [Fact]
        public void AccountPickerAndPasswordComeFromTheGrid()
        {
            // Column 1 holds the user name and column 3 the password; column 2 stays empty.
            DataGridView grid = Grid(4, new object[] { "1", "alice", "", "pa" }, new object[] { "2", "bob", "", "pb" });
            ComboBox box = new ComboBox { BindingContext = new BindingContext() };
            new CAccount().GetAccount(grid, box);
            Assert.Equal(new[] { "alice", "bob" }, box.Items.Cast<string>());
            Assert.Equal("pb", new CAccount().GetPassword("bob", grid));
            // An unknown user gives "" rather than null.
            Assert.Equal("", new CAccount().GetPassword("carol", grid));
        }

        [Fact]
        public void TemplatesAreFilteredBySocial()
        {
            Directory.CreateDirectory("data");
            // Two of the three templates have Social "message"; they must come back in file order,
            // with the first one selected.
            File.WriteAllText("data/message.csv", "Subject,Message,Social\nHi,Hello,message\nJoin,Let's connect,invite\nAgain,Second,message\n");
            ComboBox box = new ComboBox();
            new CAccount().LoadMessage(box, "data/message.csv", "message");
            Assert.Equal(new[] { "Hi", "Again" }, box.Items.Cast<string>());
            Assert.Equal("Hi", box.Text);
        }
    }

    public class CFormControlTests : InTempFolder
    {
        /// <summary>
        /// Holds a year span, "500+" and a birth year around the real phone number, so SearchPhone
        /// has to skip them.
        /// </summary>
        const string Profile = "Jane Doe\nSales Director at Acme\n500+ connections\nExperience\nAcme 2012 - 2016\nPhone\n+1 (415) 555-0132\nEmail\njane.doe@acme.example\nBorn 1990";

        [Fact]
        public void EmailAndPhoneAreFoundInProfileText()
        {
            CFormControl fc = new CFormControl();
            Assert.Equal("jane.doe@acme.example", fc.SearchEmail(Profile));
            Assert.Equal("+1 (415) 555-0132", fc.SearchPhone(Profile));
            // The year span is rejected by the year check, and 500 and 2019 have too few digits,
            // so the result is "".
            Assert.Equal("", fc.SearchPhone("Acme 2012 - 2016\n500+ connections\n2019"));
            Assert.Equal("", fc.SearchEmail(null));
        }

        [Fact]
        public void TickedRowsAreCountedAndDeletedWithRenumbering()
        {
            // Rows 1 and 3 are ticked, so two rows are counted and the remaining "b" and "d"
            // become rows "1" and "2".
            DataGridView grid = Grid(3, new object[] { true, "1", "a" }, new object[] { false, "2", "b" }, new object[] { true, "3", "c" }, new object[] { false, "4", "d" });
            CFormControl fc = new CFormControl();
            Assert.Equal(2, fc.CheckCount(grid));
            fc.DeleteRowsNumber(grid);
            Assert.Equal(new[] { "b", "d" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            Assert.Equal(new[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
        }
    }
}
