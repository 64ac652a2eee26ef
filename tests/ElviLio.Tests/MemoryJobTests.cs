/*
 * Drives Form1 through its event handlers with no database in use, and checks the grid rows, the
 * count label, the combo lists, the messages and the files it writes. Most tests start from
 * Loaded, which opens a journal of four entries. The row order, counts and balances asserted below
 * all come from those four entries. Answers queued in ui.Answers decide the confirmation prompts,
 * and ui.Last is checked against the latest message. Rows are compared as cell texts joined by
 * '|', where a "\r\n" inside a cell separates an account from its sub-account, or a note from its
 * second line.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElviLio.Tests
{
    /// <summary>Each job of Form1 in the in-memory mode (DB=未使用).</summary>
    public class MemoryJobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so each test gets its own
        /// Driver, and Dispose runs after each test.
        /// </summary>
        readonly Driver ui = new Driver();
        public void Dispose() { ui.Dispose(); }

        /// <summary>
        /// The file is picked before the open handler is pressed, so the handler finds that file
        /// when it asks for one.
        /// </summary>
        Form1 Loaded()
        {
            var f = ui.Start();
            ui.Pick(f, "openFileDialog1", Driver.Csv(Driver.Journal));
            Driver.Press(f, "FileOpen_ToolStripMenuItem_Click");
            return f;
        }

        /// <summary>
        /// Fills only the first-line fields of the entry area. The 02 fields for sub-account and
        /// second note keep what they held. Nothing is written until a write button is pressed.
        /// </summary>
        static void Entry(Form1 f, DateTime day, string amount, string debit, string note, string credit)
        {
            Driver.Get<DateTimePicker>(f, "DateTimePicker01").Value = day;
            Driver.SetText(f, "TextBox_Amount01", amount);
            Driver.SetText(f, "ComboBox_Debit01", debit);
            Driver.SetText(f, "TextBox_Note01", note);
            Driver.SetText(f, "ComboBox_Credit01", credit);
        }

        [Fact]
        public void StartsEmptyInMemoryMode()
        {
            var f = ui.Start();
            Assert.Equal("DB=未使用", Driver.Text(f, "Label_UseDB"));
            // The count label reads as visible rows (ﾘｽﾄ) over all rows (全).
            Assert.Equal("0(ﾘｽﾄ) / 0(全)", Driver.Text(f, "Label_Count"));
        }

        [Fact]
        public void ClosingWithYesKeepsTheDbChoiceForTheNextStart()
        {
            // A first start: the test host's saved settings are removed, so UseDBname holds its default.
            foreach (var old in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories).Where(p => p.Contains("ElviLio.Tests")))
            {
                File.Delete(old);
            }
            // Reload makes the settings drop any values that were read before the files were
            // deleted.
            Driver.Settings.Reload();
            var f = ui.Start(null);
            Assert.Equal("DB=未使用", Driver.Text(f, "Label_UseDB"));
            // "No" answers the closing prompt, and the form is expected to stay undisposed. "Yes"
            // then closes it, and the reload shows that "未使用" was saved.
            ui.Answers.Enqueue("No");
            f.Close();
            Assert.False(f.IsDisposed);
            ui.Answers.Enqueue("Yes");
            f.Close();
            Driver.Settings.Reload();
            Assert.Equal("未使用", Driver.Settings["UseDBname"]);
        }

        [Fact]
        public void OpenCsvLoadsEntriesAccountsAndDateRange()
        {
            var f = Loaded();
            // The fields are date|amount|debit|note|credit. 普通預金\r\nA銀行 is an account with its
            // sub-account, and 売上\r\n店頭 is a note with a second line.
            Assert.Equal(new[]
            {
                "2018/03/01|1000|現金|売上\r\n店頭|売上高",
                "2018/03/01|300|消耗品費|文具|現金",
                "2018/03/05|500|普通預金\r\nA銀行|入金|現金",
                "2018/04/02|200|消耗品費|紙|普通預金\r\nA銀行",
            }, Driver.Rows(f));
            Assert.Equal("4(ﾘｽﾄ) / 4(全)", Driver.Text(f, "Label_Count"));
            Assert.EndsWith("を読込しました。", ui.Last);
            var debit = Driver.Get<ComboBox>(f, "ComboBox_Debit1").Items.Cast<string>().ToList();
            // The debit search list holds only names from the debit column plus an empty entry for
            // no filter. 売上高 appears only as a credit, so it is absent. The two lists are compared
            // after sorting.
            Assert.Equal(new[] { "", "普通預金", "消耗品費", "現金" }.OrderBy(x => x), debit.OrderBy(x => x));
            // A銀行 is expected in this sub-account list, and it comes from the loaded entries.
            Assert.Contains("A銀行", Driver.Get<ComboBox>(f, "ComboBox_Credit02").Items.Cast<string>());
            // The range runs from the first date to the end of the last date's month: the last
            // entry is 2018/04/02, so the end is 2018/04/30.
            Assert.Equal(new DateTime(2018, 3, 1), Driver.Get<DateTimePicker>(f, "DateTimePicker1").Value);
            Assert.Equal(new DateTime(2018, 4, 30), Driver.Get<DateTimePicker>(f, "DateTimePicker2").Value);
        }

        [Fact]
        public void NewEntryIsAddedInDateOrderUnlessCancelled()
        {
            var f = Loaded();
            Entry(f, new DateTime(2018, 3, 3), "700", "旅費", "電車", "現金");
            // The queued "Cancel" answers the write prompt, so the row count stays at 4.
            ui.Answers.Enqueue("Cancel");
            Driver.Press(f, "Button_Write02_MouseDown");
            Assert.Equal(4, Driver.Rows(f).Count);

            // No answer is queued this time, and the entry is written.
            Driver.Press(f, "Button_Write02_MouseDown");
            // 2018/03/03 sorts after the two 03/01 rows and before 03/05, so it lands at index 2.
            Assert.Equal("2018/03/03|700|旅費|電車|現金", Driver.Rows(f)[2]);
            Assert.Equal("5(ﾘｽﾄ) / 5(全)", Driver.Text(f, "Label_Count"));
            // After a write, the amount box is expected to be empty again.
            Assert.Equal("", Driver.Text(f, "TextBox_Amount01"));
        }

        [Fact]
        public void OverwriteNeedsARowChosenByLeftDoubleClick()
        {
            var f = Loaded();
            Driver.Press(f, "Button_Write01_MouseDown");
            Assert.StartsWith("リストをＷクリックして選択し", ui.Last);

            // Double-clicks row 2 (the 03/05 entry), which loads it into the entry fields. Its
            // sub-account goes to Debit02, and TextBox_Row records the chosen index.
            Driver.DoubleClick(f, 2, 1);
            Assert.Equal("500", Driver.Text(f, "TextBox_Amount01"));
            Assert.Equal("普通預金", Driver.Text(f, "ComboBox_Debit01"));
            Assert.Equal("A銀行", Driver.Text(f, "ComboBox_Debit02"));
            Assert.Equal("2", Driver.Text(f, "TextBox_Row"));
            Driver.SetText(f, "TextBox_Amount01", "550");
            Driver.SetText(f, "TextBox_Note02", "振込");
            Driver.Press(f, "Button_Write01_MouseDown");
            // The new second note 振込 joins under 入金 in the same cell.
            Assert.Equal("2018/03/05|550|普通預金\r\nA銀行|入金\r\n振込|現金", Driver.Rows(f)[2]);
            // The row choice is cleared after an overwrite, so the next overwrite needs a new
            // double-click.
            Assert.Equal("", Driver.Text(f, "TextBox_Row"));
        }

        [Fact]
        public void DeleteAsksAndRemovesTheChosenRow()
        {
            var f = Loaded();
            Driver.Press(f, "Button_Delete01_MouseDown");
            Assert.Equal("リストを選択してから削除してください", ui.Last);

            Driver.DoubleClick(f, 2, 0);
            // "No" keeps all four rows. The next press has no queued answer and deletes the chosen
            // 03/05 row.
            ui.Answers.Enqueue("No");
            Driver.Press(f, "Button_Delete01_MouseDown");
            Assert.Equal(4, Driver.Rows(f).Count);

            Driver.Press(f, "Button_Delete01_MouseDown");
            Assert.Equal("削除しました", ui.Last);
            Assert.DoesNotContain(Driver.Rows(f), r => r.StartsWith("2018/03/05"));
            Assert.Equal("3(ﾘｽﾄ) / 3(全)", Driver.Text(f, "Label_Count"));
        }

        [Fact]
        public void UpAndDownMoveOnlyWithinOneDate()
        {
            var f = Loaded();
            Driver.Press(f, "Button_Up01_MouseDown");
            Assert.Equal("リストを選択してください", ui.Last);

            // Row 1 is the 300 entry, which shares 2018/03/01 with row 0, so Up swaps them.
            // TextBox_Row follows the moved row to 0.
            Driver.DoubleClick(f, 1, 0);
            Driver.Press(f, "Button_Up01_MouseDown");
            Assert.StartsWith("2018/03/01|300|消耗品費", Driver.Rows(f)[0]);
            Assert.StartsWith("2018/03/01|1000|現金", Driver.Rows(f)[1]);
            Assert.Equal("0", Driver.Text(f, "TextBox_Row"));

            // At index 0 there is nothing above, so Up is refused. Down then moves the selection
            // back to index 1.
            Driver.Press(f, "Button_Up01_MouseDown");
            Assert.Equal("選択されたデータは上に移動できません", ui.Last);
            Driver.Press(f, "Button_Down01_MouseDown");
            Assert.StartsWith("2018/03/01|1000|現金", Driver.Rows(f)[0]);
            // Below index 1 lies 03/05, so the date check refuses the move.
            Driver.Press(f, "Button_Down01_MouseDown");
            Assert.Equal("選択されたデータと下段のデータは日付が異なります", ui.Last);

            // Row 3 is the last row, so Down is refused. Up is then blocked because row 2 has a
            // different date.
            Driver.DoubleClick(f, 3, 0);
            Driver.Press(f, "Button_Down01_MouseDown");
            Assert.Equal("選択されたデータは下に移動できません", ui.Last);
            Driver.Press(f, "Button_Up01_MouseDown");
            Assert.Equal("選択されたデータと上段のデータは日付が異なります", ui.Last);
        }

        /// <summary>
        /// Clears the conditions before setting new ones, so each search in a test stands alone.
        /// </summary>
        void Search(Form1 f, Action<Form1> condition)
        {
            Driver.Press(f, "Button_Clear_MouseDown");
            condition(f);
            Driver.Press(f, "Button_Search_MouseDown");
        }

        [Fact]
        public void SearchFiltersByEachKindOfCondition()
        {
            var f = Loaded();
            // The amount range is inclusive: 300 and 500 pass, while 1000 and 200 fall outside.
            // This gives 2 visible rows of 4.
            Search(f, x => { Driver.SetText(x, "TextBox_Amount1", "300"); Driver.SetText(x, "TextBox_Amount2", "500"); });
            Assert.Equal(new[] { "300", "500" }, Driver.Rows(f).Select(r => r.Split('|')[1]));
            Assert.Equal("2(ﾘｽﾄ) / 4(全)", Driver.Text(f, "Label_Count"));

            Search(f, x => Driver.SetText(x, "ComboBox_Debit1", "消耗品費"));
            Assert.Equal(new[] { "300", "200" }, Driver.Rows(f).Select(r => r.Split('|')[1]));

            // The debit sub-account A銀行 matches only the 03/05 entry. The 04/02 entry has A銀行 on
            // its credit side and is not shown.
            Search(f, x => Driver.SetText(x, "ComboBox_Debit2", "A銀行"));
            Assert.Equal(new[] { "500" }, Driver.Rows(f).Select(r => r.Split('|')[1]));

            // "店" matches part of the second note 店頭, so only the 1000 entry is shown.
            Search(f, x => Driver.SetText(x, "TextBox_Note2", "店"));
            Assert.Equal(new[] { "1000" }, Driver.Rows(f).Select(r => r.Split('|')[1]));

            Search(f, x => { Driver.SetText(x, "ComboBox_Credit1", "普通預金"); Driver.SetText(x, "ComboBox_Credit2", "A銀行"); });
            Assert.Equal(new[] { "200" }, Driver.Rows(f).Select(r => r.Split('|')[1]));

            // With the end date set to 2018/03/01, only the two 03/01 entries remain.
            Search(f, x => Driver.Get<DateTimePicker>(x, "DateTimePicker2").Value = new DateTime(2018, 3, 1));
            Assert.Equal(new[] { "1000", "300" }, Driver.Rows(f).Select(r => r.Split('|')[1]));

            // "入" matches part of the note 入金.
            Search(f, x => Driver.SetText(x, "TextBox_Note1", "入"));
            Assert.Equal(new[] { "500" }, Driver.Rows(f).Select(r => r.Split('|')[1]));
        }

        [Fact]
        public void LedgerRunsTheBalanceFromTheOpeningAmount()
        {
            var f = Loaded();
            Driver.Press(f, "Ledger_ToolStripMenuItem_Click");
            Driver.Press(f, "Button_Search_MouseDown");
            // In ledger mode a search needs exactly one account. None is refused, and a debit and
            // credit together are refused as well.
            Assert.Equal("科目を選択してください", ui.Last);
            Driver.SetText(f, "ComboBox_Debit1", "現金");
            Driver.SetText(f, "ComboBox_Credit1", "売上高");
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal("１つの科目を選択してください", ui.Last);

            Driver.SetText(f, "ComboBox_Credit1", "");
            // In ledger mode the amount box gives the opening balance. From 2000: +1000 debit
            // gives 3000, -300 gives 2700, -500 gives 2200. The totals are 1000 and 800, and 2200
            // is carried forward.
            Driver.SetText(f, "TextBox_Amount1", "2000");
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal(new[]
            {
                "||繰越|||2000",
                "2018/03/01|売上高|売上\r\n店頭|1000||3000",
                "2018/03/01|消耗品費|文具||300|2700",
                "2018/03/05|普通預金\r\nA銀行|入金||500|2200",
                "||累計|1000|800|",
                "||繰越|||2200",
            }, Driver.Rows(f, "DataGridView2"));
            Assert.Equal("勘定科目：現金\r\n補助科目：", Driver.Text(f, "Label_ViewLedger"));
            // The six ledger rows, including the carry-forward and total rows, are counted against
            // the four entries.
            Assert.Equal("6(ﾘｽﾄ) / 4(全)", Driver.Text(f, "Label_Count"));

            // 2018/03/05 credits 現金 but lies after the range.
            Driver.Get<DateTimePicker>(f, "DateTimePicker2").Value = new DateTime(2018, 3, 4);
            Driver.Press(f, "Button_Search_MouseDown");
            // Without 03/05 the credit total is 300, and the closing balance is 2000+1000-300 =
            // 2700.
            Assert.Equal("||累計|1000|300|", Driver.Rows(f, "DataGridView2")[3]);
            Assert.Equal("||繰越|||2700", Driver.Rows(f, "DataGridView2").Last());

            // Returning to entry mode shows the journal grid again, and the count goes back to its
            // entries.
            Driver.Press(f, "Enter_ToolStripMenuItem_Click");
            Assert.True(Driver.Get<DataGridView>(f, "DataGridView1").Visible);
            Assert.Equal("4(ﾘｽﾄ) / 4(全)", Driver.Text(f, "Label_Count"));
        }

        [Fact]
        public void TheFourSortsOrderTheList()
        {
            var f = Loaded();
            // Splits each row on '|' and takes field c. An embedded "\r\n" stays inside its field.
            Func<int, string[]> column = c => Driver.Rows(f).Select(r => r.Split('|')[c]).ToArray();
            Driver.Press(f, "DebitView_ToolStripMenuItem_Click");
            Assert.Equal(column(2).OrderBy(x => x, StringComparer.CurrentCulture), column(2));
            // Equal debit accounts keep date order, so 300 (03/01) comes before 200 (04/02).
            Assert.Equal(new[] { "300", "200" }, Driver.Rows(f).Where(r => r.Contains("|消耗品費|")).Select(r => r.Split('|')[1]));
            Driver.Press(f, "NoteView_ToolStripMenuItem_Click");
            Assert.Equal(column(3).OrderBy(x => x, StringComparer.CurrentCulture), column(3));
            Driver.Press(f, "CreditView_ToolStripMenuItem_Click");
            Assert.Equal(column(4).OrderBy(x => x, StringComparer.CurrentCulture), column(4));
            // The two entries credited to 現金 stay in date order.
            Assert.Equal(new[] { "2018/03/01", "2018/03/05" }, Driver.Rows(f).Where(r => r.EndsWith("|現金")).Select(r => r.Split('|')[0]));
            Driver.Press(f, "DateView_ToolStripMenuItem_Click");
            // The date view brings back the order as loaded.
            Assert.Equal(new[] { "1000", "300", "500", "200" }, column(1));
        }

        [Fact]
        public void UpdateAccountsAddsNamesEnteredSinceLoading()
        {
            var f = Loaded();
            Entry(f, new DateTime(2018, 3, 3), "700", "旅費", "電車", "現金");
            Driver.Press(f, "Button_Write02_MouseDown");
            // A written entry does not reach the dropdowns by itself. The DropDownList menu
            // rebuilds both the entry lists and the search lists.
            Assert.DoesNotContain("旅費", Driver.Get<ComboBox>(f, "ComboBox_Debit01").Items.Cast<string>());
            Driver.Press(f, "DropDownList_ToolStripMenuItem_Click");
            Assert.Contains("旅費", Driver.Get<ComboBox>(f, "ComboBox_Debit01").Items.Cast<string>());
            Assert.Contains("旅費", Driver.Get<ComboBox>(f, "ComboBox_Debit1").Items.Cast<string>());
        }

        [Fact]
        public void CopyMenusAndRightDoubleClickFillTheEntryFields()
        {
            var f = Loaded();
            // The arguments are column 0 and row -1, the header row. The test expects Copy1 to
            // leave the amount empty after this click.
            Driver.Call(f, "DataGridView1_CellMouseUp", f, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Driver.Press(f, "Copy1_ToolStripMenuItem_Click");
            Assert.Equal("", Driver.Text(f, "TextBox_Amount01"));

            // Right-clicks column 2 of row 2, the 03/05 entry. The Up variants copy only the
            // account or first line, so Debit02 stays empty.
            Driver.Call(f, "DataGridView1_CellMouseUp", f, new DataGridViewCellMouseEventArgs(2, 2, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Driver.Press(f, "Copy0_ToolStripMenuItem_Click");
            Driver.Press(f, "Copy1_ToolStripMenuItem_Click");
            Driver.Press(f, "Copy2Up_ToolStripMenuItem_Click");
            Driver.Press(f, "Copy3All_ToolStripMenuItem_Click");
            Driver.Press(f, "Copy4Up_ToolStripMenuItem_Click");
            Assert.Equal(new DateTime(2018, 3, 5), Driver.Get<DateTimePicker>(f, "DateTimePicker01").Value);
            Assert.Equal("500", Driver.Text(f, "TextBox_Amount01"));
            Assert.Equal("普通預金|", Driver.Text(f, "ComboBox_Debit01") + "|" + Driver.Text(f, "ComboBox_Debit02"));
            Assert.Equal("入金", Driver.Text(f, "TextBox_Note01"));
            // Down copies only the sub-account A銀行. All copies both parts.
            Driver.Press(f, "Copy2Down_ToolStripMenuItem_Click");
            Driver.Press(f, "Copy2All_ToolStripMenuItem_Click");
            Assert.Equal("普通預金|A銀行", Driver.Text(f, "ComboBox_Debit01") + "|" + Driver.Text(f, "ComboBox_Debit02"));

            // Row 3 is credited to 普通預金/A銀行. Down changes only Credit02, so Credit01 keeps 現金 from
            // the earlier Copy4Up.
            Driver.Call(f, "DataGridView1_CellMouseUp", f, new DataGridViewCellMouseEventArgs(4, 3, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Driver.Press(f, "Copy4Down_ToolStripMenuItem_Click");
            Assert.Equal("現金|A銀行", Driver.Text(f, "ComboBox_Credit01") + "|" + Driver.Text(f, "ComboBox_Credit02"));
            Driver.Press(f, "Copy4All_ToolStripMenuItem_Click");
            Assert.Equal("普通預金|A銀行", Driver.Text(f, "ComboBox_Credit01") + "|" + Driver.Text(f, "ComboBox_Credit02"));

            // Row 0 carries the note 売上/店頭. Down sets only the second line, and Up then replaces
            // the first.
            Driver.Call(f, "DataGridView1_CellMouseUp", f, new DataGridViewCellMouseEventArgs(3, 0, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Driver.Press(f, "Copy3Down_ToolStripMenuItem_Click");
            Assert.Equal("入金|店頭", Driver.Text(f, "TextBox_Note01") + "|" + Driver.Text(f, "TextBox_Note02"));
            Driver.Press(f, "Copy3Up_ToolStripMenuItem_Click");
            Assert.Equal("売上", Driver.Text(f, "TextBox_Note01"));

            // A right double-click on row 1 fills just the clicked field. That row's credit has no
            // sub-account, so Credit02 becomes empty.
            Driver.DoubleClick(f, 1, 4, MouseButtons.Right);
            Assert.Equal("現金|", Driver.Text(f, "ComboBox_Credit01") + "|" + Driver.Text(f, "ComboBox_Credit02"));
            Driver.DoubleClick(f, 1, 1, MouseButtons.Right);
            Assert.Equal("300", Driver.Text(f, "TextBox_Amount01"));
            // A right double-click does not choose a row for overwriting.
            Assert.Equal("", Driver.Text(f, "TextBox_Row"));
        }

        [Fact]
        public void SaveWritesOnlyTheVisibleRows()
        {
            var f = Loaded();
            Search(f, x => Driver.SetText(x, "ComboBox_Debit1", "消耗品費"));
            string path = Driver.Csv();
            ui.Pick(f, "saveFileDialog1", path);
            Driver.Press(f, "FileSave_ToolStripMenuItem_Click");
            Assert.EndsWith("表示されているリストのデータを保存しました。", ui.Last);
            // Only the two rows left by the search are saved, after a header line. Each account
            // and note is split into two quoted columns, and the amount is written unquoted.
            Assert.Equal(new[]
            {
                Driver.Header,
                "2018/03/01,300,\"消耗品費\",\"\",\"文具\",\"\",\"現金\",\"\"",
                "2018/04/02,200,\"消耗品費\",\"\",\"紙\",\"\",\"普通預金\",\"A銀行\"",
            }, File.ReadAllLines(path));

            // The target path lies under a file that exists, so the save is expected to fail with
            // a message.
            ui.Pick(f, "saveFileDialog1", Path.Combine(path, "journal.csv"));
            Driver.Press(f, "FileSave_ToolStripMenuItem_Click");
            Assert.Contains("の保存に失敗しました。", ui.Last);
        }

        [Fact]
        public void AnEntryWithCommasIsSavedAndOpenedAgain()
        {
            var f = Loaded();
            // The names and notes contain commas, which the quoted columns must keep inside their
            // fields.
            Entry(f, new DateTime(2018, 3, 3), "700", "旅費,交通費", "電車,バス", "現金");
            Driver.Press(f, "Button_Write02_MouseDown");
            string path = Driver.Csv();
            ui.Pick(f, "saveFileDialog1", path);
            Driver.Press(f, "FileSave_ToolStripMenuItem_Click");
            // With no answer queued, the list is emptied, so the reopened rows come only from the
            // saved file.
            Driver.Press(f, "ListDelete_ToolStripMenuItem_Click");
            ui.Pick(f, "openFileDialog1", path);
            Driver.Press(f, "FileOpen_ToolStripMenuItem_Click");
            Assert.Equal("2018/03/03|700|旅費,交通費|電車,バス|現金", Driver.Rows(f)[2]);
            Assert.Equal("5(ﾘｽﾄ) / 5(全)", Driver.Text(f, "Label_Count"));
        }

        [Fact]
        public void DataDeleteEmptiesTheList()
        {
            var f = Loaded();
            ui.Answers.Enqueue("No");
            Driver.Press(f, "ListDelete_ToolStripMenuItem_Click");
            Assert.Equal(4, Driver.Rows(f).Count);
            Driver.Press(f, "ListDelete_ToolStripMenuItem_Click");
            Assert.Empty(Driver.Rows(f));
            Assert.Equal("0(ﾘｽﾄ) / 0(全)", Driver.Text(f, "Label_Count"));
            // After the list is emptied, the search list holds only its empty entry.
            Assert.Equal(new[] { "" }, Driver.Get<ComboBox>(f, "ComboBox_Debit1").Items.Cast<string>());
            Driver.Press(f, "FileSave_ToolStripMenuItem_Click");
            Assert.Equal("保存するリストのデータがありません", ui.Last);
        }

        [Fact]
        public void PrintWritesTheListAndTheLedgerAsHtml()
        {
            // A fresh form has no rows, so printing is refused.
            var f = ui.Start();
            Driver.Press(f, "Print_ToolStripMenuItem_Click");
            Assert.Equal("印刷するデータがありません", ui.Last);

            f = Loaded();
            string dir = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            string page = Path.Combine(dir, "print.htm");
            // The old page is deleted so that the test reads what this print writes.
            File.Delete(page);
            string record = Path.GetTempFileName();
            // The test waits for the record file named by IEXPLORE_RECORD to get content, then
            // compares it with the page path.
            Environment.SetEnvironmentVariable("IEXPLORE_RECORD", record);
            // A file dialog may leave the current directory elsewhere.
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try { Driver.Press(f, "Print_ToolStripMenuItem_Click"); }
            finally { Directory.SetCurrentDirectory(cwd); }
            string html = File.ReadAllText(page);
            // Polls up to 50 times at 100 ms, about 5 seconds, while the record file is still
            // empty.
            for (int i = 0; i < 50 && new FileInfo(record).Length == 0; i++) { System.Threading.Thread.Sleep(100); }
            Assert.Equal(dir + "print.htm", File.ReadAllText(record).Trim());
            Assert.Contains(">振替伝票入力</div>", html);
            // The amount gets a thousands separator (1,000), and the second note line becomes
            // <br>.
            Assert.Contains("<td class=\"TD-11\">1,000</td><td class=\"TD-12\">現金</td><td class=\"TD-13\">売上<br>店頭</td>", html);
            // A second row on the same date is printed with an empty date cell.
            Assert.Contains("<tr><td class=\"TD-10\"></td><td class=\"TD-11\">300</td>", html);

            Driver.Press(f, "Ledger_ToolStripMenuItem_Click");
            Driver.SetText(f, "ComboBox_Debit1", "現金");
            Driver.Press(f, "Button_Search_MouseDown");
            Driver.Press(f, "Print_ToolStripMenuItem_Click");
            html = File.ReadAllText(page);
            Assert.Contains(">総勘定元帳</div>", html);
            Assert.Contains("勘定科目：現金<br>補助科目：", html);
            // With no opening amount, the 03/05 row runs 0+1000-300-500 = 200.
            Assert.Contains("<td class=\"TD-12\">入金</td><td class=\"TD-13\"></td><td class=\"TD-14\">500</td><td class=\"TD-15\">200</td>", html);
        }
    }
}
