/*
 * Base class for the database job tests, which drive the forms as a user would and check both the
 * screen and the server. Each test builds its table through Form2's buttons and then starts Form1
 * on it with the same settings. It imports a CSV, presses Form1's handlers and compares the grids,
 * labels and message texts with the rows that the subclass's Scalar reads on a separate
 * connection. The Driver answers every message box and file dialog, and its Last property holds
 * the most recent message text. Each test instance gets a random table name, so tests never share
 * rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElviLio.Tests
{
    /// <summary>
    /// Form2's buttons and each Form1 job on a database table; the subclasses name the server kind
    /// and read the table back on their own connection.
    /// </summary>
    public abstract class DbJobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test has its own Driver, timer and
        /// form list, and Dispose closes the forms that test opened.
        /// </summary>
        protected readonly Driver ui = new Driver();
        public void Dispose() { ui.Dispose(); }

        /// <summary>
        /// The server kind is set as Form2's Tag, saved as the UseDBname setting and expected in
        /// the label and in the saved-settings message.
        /// </summary>
        protected abstract string Kind { get; }
        protected abstract string Server { get; }
        /// <summary>
        /// Reads one value on the subclass's own connection rather than through the forms, so an
        /// assertion sees what actually reached the table.
        /// </summary>
        protected abstract string Scalar(string database, string sql);
        /// <summary>
        /// Every Configured call runs the create-database step on this shared name, so after the
        /// first test that step reports an error, and the Driver simply answers the box.
        /// </summary>
        protected const string Db = "elvilio_test";
        /// <summary>
        /// "j" plus ten hex digits of a new Guid gives an 11-character name that is different for
        /// each test instance.
        /// </summary>
        protected string Table = "j" + Guid.NewGuid().ToString("N").Substring(0, 10);

        protected string Connection(string database)
        {
            return "database=" + database + ";server=" + Server + ";user id=elvilio;pwd=elvilio;";
        }

        string Scalar(string sql) { return Scalar(Db, sql); }

        Form2 Dialog(string database)
        {
            // Tag tells Form2 which server kind it is configuring; the fields are filled but no
            // button is pressed.
            var f2 = ui.Show(new Form2 { Tag = Kind });
            Driver.SetText(f2, "TextBox_database", database);
            Driver.SetText(f2, "TextBox_server", Server);
            Driver.SetText(f2, "TextBox_userid", "elvilio");
            Driver.SetText(f2, "TextBox_pwd", "elvilio");
            Driver.SetText(f2, "TextBox_Table", Table);
            return f2;
        }

        /// <summary>Sets the table up through Form2, starts Form1 on it and imports the lines.</summary>
        Form1 Configured(params string[] csv)
        {
            // The order matters: the database before the table, and the connection check before
            // OK, because OK is refused until a connection test has passed.
            var f2 = Dialog(Db);
            Driver.Press(f2, "Button_CreateDB_MouseDown");
            Driver.Press(f2, "Button_CreateTable_MouseDown");
            Driver.Press(f2, "Button_Connection_MouseDown");
            Driver.Press(f2, "Button_OK_MouseDown");
            // Start writes the same three settings again and opens Form1 on them.
            var f = ui.Start(Kind, Connection(Db), Table);
            // With no lines the import is skipped, so a test can open its own file.
            if (csv.Length > 0)
            {
                // Pick has to come before the menu click, because the Driver's timer answers only
                // the next dialog of that field.
                ui.Pick(f, "openFileDialog1", Driver.Csv(csv));
                Driver.Press(f, "FileOpen_ToolStripMenuItem_Click");
            }
            return f;
        }

        Form1 Searched()
        {
            var f = Configured(Driver.Journal);
            Driver.Press(f, "Button_Search_MouseDown");
            return f;
        }

        [Fact]
        public void DialogCreatesTestsAndSavesTheDatabase()
        {
            // A fresh database name lets CreateDB succeed, unlike the shared one.
            string database = "elvilio_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var f2 = Dialog(database);
            // Pressing OK before any connection check only shows a message and leaves the dialog
            // open.
            Driver.Press(f2, "Button_OK_MouseDown");
            Assert.Equal("接続テストで接続確認をしてください", ui.Last);
            Driver.Press(f2, "Button_CreateDB_MouseDown");
            Assert.Equal("データベースが作成できました\r\n次にテーブルを作成してください", ui.Last);
            Driver.Press(f2, "Button_CreateTable_MouseDown");
            Assert.Equal("テーブルが作成できました", ui.Last);
            Driver.Press(f2, "Button_Connection_MouseDown");
            // The connection check counts the rows of the new table, so an empty table reports 0.
            Assert.Equal("接続できました\r\nselect count(*) from " + Table + "; ---> 0", ui.Last);
            Driver.Press(f2, "Button_OK_MouseDown");
            Assert.Equal("データベースを" + Kind + "に設定しました", ui.Last);
            Assert.True(f2.IsDisposed);
            Assert.Equal(Kind, Driver.Settings["UseDBname"]);
            Assert.Equal(Connection(database), Driver.Settings["ConnectionString"]);
            Assert.Equal(Table, Driver.Settings["Table"]);
            // A count of 0 on the new database shows that the table was made there and is empty.
            Assert.Equal("0", Scalar(database, "select count(*) from " + Table));

            // A second CreateDB on a database that now exists fails with IsDB's DataPut error
            // text.
            var again = Dialog(database);
            Driver.Press(again, "Button_CreateDB_MouseDown");
            Assert.StartsWith("データベースを作成できませんでした\r\nError(DataPut) ", ui.Last);
        }

        [Fact]
        public void ImportFillsTheTableAndSearchListsIt()
        {
            var f = Configured(Driver.Journal);
            Assert.EndsWith("を読込しました。", ui.Last);
            Assert.Equal("DB=" + Kind, Driver.Text(f, "Label_UseDB"));
            // After the import nothing is listed yet; the total counts the four imported entries.
            Assert.Equal("0(ﾘｽﾄ) / 4(全)", Driver.Text(f, "Label_Count"));
            Assert.Contains("普通預金", Driver.Get<ComboBox>(f, "ComboBox_Debit01").Items.Cast<string>());
            Assert.Contains("A銀行", Driver.Get<ComboBox>(f, "ComboBox_Credit2").Items.Cast<string>());
            // The range runs from the first day of the earliest entry's month to the last day of
            // the latest entry's month.
            Assert.Equal(new DateTime(2018, 3, 1), Driver.Get<DateTimePicker>(f, "DateTimePicker1").Value);
            Assert.Equal(new DateTime(2018, 4, 30), Driver.Get<DateTimePicker>(f, "DateTimePicker2").Value);

            Driver.Press(f, "Button_Search_MouseDown");
            // Each row reads date|amount|debit|note|credit, and a sub-account or second note
            // follows its field after a line break.
            Assert.Equal(new[]
            {
                "2018/03/01|1000|現金|売上\r\n店頭|売上高",
                "2018/03/01|300|消耗品費|文具|現金",
                "2018/03/05|500|普通預金\r\nA銀行|入金|現金",
                "2018/04/02|200|消耗品費|紙|普通預金\r\nA銀行",
            }, Driver.Rows(f));
            // Column 6 holds the AutoID, numbered 1 to 4 in file order.
            Assert.Equal(new[] { "1", "2", "3", "4" }, Driver.Get<DataGridView>(f, "DataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[6].Value.ToString()));
            Assert.Equal("4(ﾘｽﾄ) / 4(全)", Driver.Text(f, "Label_Count"));
        }

        [Fact]
        public void ImportKeepsALastLineWithoutLineBreak()
        {
            var f = Configured();
            string path = Driver.Csv();
            // No trailing line break after the last entry, so the count of 4 shows that the final
            // line was imported.
            File.WriteAllText(path, string.Join("\r\n", Driver.Journal));
            ui.Pick(f, "openFileDialog1", path);
            Driver.Press(f, "FileOpen_ToolStripMenuItem_Click");
            Assert.Equal("4", Scalar("select count(*) from " + Table));
        }

        [Fact]
        public void SearchKeepsBothEndsOfTheAmountRangeAndEachCondition()
        {
            var f = Searched();
            Func<string[]> amounts = () => Driver.Rows(f).Select(r => r.Split('|')[1]).ToArray();
            // Both bounds are inclusive: 200 and 500 are kept, 1000 is dropped, and the list stays
            // in date order.
            Driver.SetText(f, "TextBox_Amount1", "200");
            Driver.SetText(f, "TextBox_Amount2", "500");
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal(new[] { "300", "500", "200" }, amounts());
            Assert.Equal("3(ﾘｽﾄ) / 4(全)", Driver.Text(f, "Label_Count"));

            Driver.Press(f, "Button_Clear_MouseDown");
            // With only the first amount set, the search matches that amount exactly, so 1000 is
            // not listed even though it exceeds 500.
            Driver.SetText(f, "TextBox_Amount1", "500");
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal(new[] { "500" }, amounts());

            Driver.Press(f, "Button_Clear_MouseDown");
            // Conditions combine: of the two supplies entries only the one with that note matches.
            Driver.SetText(f, "ComboBox_Debit1", "消耗品費");
            Driver.SetText(f, "TextBox_Note1", "紙");
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal(new[] { "200" }, amounts());

            Driver.Press(f, "Button_Clear_MouseDown");
            // Two entries have cash as their credit; moving the end date back to the first day
            // leaves only the 300 one.
            Driver.SetText(f, "ComboBox_Credit1", "現金");
            Driver.Get<DateTimePicker>(f, "DateTimePicker2").Value = new DateTime(2018, 3, 1);
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal(new[] { "300" }, amounts());
        }

        [Fact]
        public void LedgerRunsTheBalanceWithTheCreditOnlySign()
        {
            var f = Configured(Driver.Header,
                "2018/03/01,1000,\"現金\",\"\",\"売上\",\"\",\"売上\",\"\"",
                "2018/03/02,300,\"売上高\",\"\",\"文具\",\"\",\"現金\",\"\"");
            // The ledger lists one account from an opening balance; here the debit name picks the
            // account and the first amount is the opening balance.
            Driver.Press(f, "Ledger_ToolStripMenuItem_Click");
            Driver.SetText(f, "ComboBox_Debit1", "現金");
            // Trace: opening 2000, +1000 received gives 3000, -300 paid gives 2700; the totals row
            // sums 1000 and 300, and the closing carry repeats 2700.
            Driver.SetText(f, "TextBox_Amount1", "2000");
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal(new[]
            {
                "||繰越|||2000",
                "2018/03/01|売上|売上|1000||3000",
                "2018/03/02|売上高|文具||300|2700",
                "||累計|1000|300|",
                "||繰越|||2700",
            }, Driver.Rows(f, "DataGridView2"));
            // The listed count includes the carry and total rows, so 5 rows are listed for 2
            // entries.
            Assert.Equal("5(ﾘｽﾄ) / 2(全)", Driver.Text(f, "Label_Count"));

            // With only a credit account and no opening amount the balance starts at 0, and the
            // 1000 credited to that account raises it to 1000.
            Driver.SetText(f, "ComboBox_Debit1", "");
            Driver.SetText(f, "TextBox_Amount1", "");
            Driver.SetText(f, "ComboBox_Credit1", "売上");
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal("||繰越|||1000", Driver.Rows(f, "DataGridView2").Last());
        }

        [Fact]
        public void NewEntryGetsTheNextAutoID()
        {
            var f = Searched();
            // The "01" controls form the entry panel; Write02 stores it as a new entry.
            Driver.Get<DateTimePicker>(f, "DateTimePicker01").Value = new DateTime(2018, 3, 3);
            Driver.SetText(f, "TextBox_Amount01", "700");
            Driver.SetText(f, "ComboBox_Debit01", "旅費");
            Driver.SetText(f, "TextBox_Note02", "出張");
            Driver.SetText(f, "ComboBox_Credit01", "現金");
            Driver.Press(f, "Button_Write02_MouseDown");
            Assert.Equal("5", Scalar("select AutoID from " + Table + " where Amount=700"));
            // The new entry sorts by date between the first day and the fifth, so it lands at
            // index 2 with an empty first note.
            Assert.Equal("2018/03/03|700|旅費|\r\n出張|現金", Driver.Rows(f)[2]);
            Assert.Equal("5(ﾘｽﾄ) / 5(全)", Driver.Text(f, "Label_Count"));
        }

        [Fact]
        public void OverwriteUpdatesTheRowAndItsUpdateTime()
        {
            var f = Searched();
            // Double-clicking row 2 (AutoID 3) loads it into the entry panel, and Write01
            // overwrites that same AutoID.
            Driver.DoubleClick(f, 2, 0);
            Driver.SetText(f, "TextBox_Amount01", "550");
            Driver.SetText(f, "ComboBox_Credit02", "小口");
            Driver.Press(f, "Button_Write01_MouseDown");
            Assert.Equal("550", Scalar("select Amount from " + Table + " where AutoID=3"));
            Assert.Equal("小口", Scalar("select Credit2 from " + Table + " where AutoID=3"));
            // Only the date part is compared, since the exact time of the update cannot be known
            // in advance.
            Assert.Equal(DateTime.Now.Date, DateTime.Parse(Scalar("select UpdateTime from " + Table + " where AutoID=3")).Date);
            Assert.Equal("2018/03/05|550|普通預金\r\nA銀行|入金|現金\r\n小口", Driver.Rows(f)[2]);
        }

        [Fact]
        public void DeleteLogsTheRowThenRemovesIt()
        {
            var f = Searched();
            Driver.DoubleClick(f, 2, 0);
            Driver.Press(f, "Button_Delete01_MouseDown");
            Assert.Equal("削除しました", ui.Last);
            Assert.Equal("3", Scalar("select count(*) from " + Table));
            Assert.Equal("0", Scalar("select count(*) from " + Table + " where AutoID=3"));
            // The log file is per day and gathers lines from every test, so the last matching line
            // is taken.
            string log = File.ReadAllText(Path.Combine("log", "log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
            // Before deleting, IsDB selects the rows it will remove and logs them with their
            // values joined by ';'.
            string line = log.Split('\n').Last(l => l.Contains("Command=select *  from " + Table));
            Assert.Contains("2018/03/05;500;普通預金;A銀行;入金", line);
        }

        [Fact]
        public void UpAndDownSwapAutoIDsWithinOneDate()
        {
            var f = Searched();
            // Row 1 is the 300 entry with AutoID 2; Up swaps its AutoID with the entry above it on
            // the same date.
            Driver.DoubleClick(f, 1, 0);
            Driver.Press(f, "Button_Up01_MouseDown");
            Assert.Equal("300", Scalar("select Amount from " + Table + " where AutoID=1"));
            Assert.Equal("1000", Scalar("select Amount from " + Table + " where AutoID=2"));
            Assert.StartsWith("2018/03/01|300|", Driver.Rows(f)[0]);
            Driver.Press(f, "Button_Down01_MouseDown");
            Assert.Equal("1000", Scalar("select Amount from " + Table + " where AutoID=1"));
            // A new search lists the entries by AutoID within a date, which shows the swap back
            // held in the table.
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.StartsWith("2018/03/01|1000|", Driver.Rows(f)[0]);
        }

        [Fact]
        public void DeleteAndMoveLeaveTheListWhenTheServerFails()
        {
            var f = Searched();
            var before = Driver.Rows(f);
            var db = Driver.Get<RenreTix.IsDB>(f, "BeDB");
            string connection = db.sConnectionString;
            // An address the connection check cannot reach (Mono's ping refuses IPv6).
            db.sConnectionString = connection.Replace("server=" + Server, "server=0:0:0:0:0:0:0:1");
            Driver.DoubleClick(f, 1, 0);
            Driver.Press(f, "Button_Up01_MouseDown");
            // Neither the move nor the delete reaches the server, and the list and table are left
            // as they were.
            Assert.StartsWith("接続エラー", ui.Last);
            Assert.Equal(before, Driver.Rows(f));
            Driver.Press(f, "Button_Delete01_MouseDown");
            Assert.StartsWith("接続エラー", ui.Last);
            Assert.Equal(before, Driver.Rows(f));
            Assert.Equal("4", Scalar("select count(*) from " + Table));

            db.sConnectionString = connection;
            // With the table dropped the connection works but the statement fails, which gives the
            // swap-failure message instead.
            Scalar("drop table " + Table);
            Driver.Press(f, "Button_Up01_MouseDown");
            Assert.StartsWith("入替に失敗しました", ui.Last);
            Assert.Equal(before, Driver.Rows(f));
        }

        [Fact]
        public void AccountUpdateAndReturnToMemoryMode()
        {
            var f = Searched();
            // Reloads the account lists from the table; the only credit sub-account in the journal
            // is the bank one, besides the empty item.
            Driver.Press(f, "DropDownList_ToolStripMenuItem_Click");
            Assert.Equal(new[] { "", "A銀行" }.OrderBy(x => x), Driver.Get<ComboBox>(f, "ComboBox_Credit02").Items.Cast<string>().OrderBy(x => x));
            Driver.Press(f, "DBNone_ToolStripMenuItem_Click");
            Assert.Equal("DB=未使用", Driver.Text(f, "Label_UseDB"));
            Assert.Equal("未使用", Driver.Settings["UseDBname"]);
            // Switching to memory mode keeps the four listed rows.
            Assert.Equal("4(ﾘｽﾄ) / 4(全)", Driver.Text(f, "Label_Count"));
        }
    }
}
