/*
 * Exercises Form1 in memory mode: Start with no arguments saves no database, and each test opens a
 * CSV through the file menu. The tests then check the account lists, the default date range, the
 * list count after an entry dated today, and the ledger balance when only a credit account is
 * chosen.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElviLio.Tests
{
    /// <summary>Faults seen when the journal was used in memory; each test failed before its mend.</summary>
    public class FaultTests : IDisposable
    {
        readonly Driver ui = new Driver();
        public void Dispose() { ui.Dispose(); }

        Form1 Open(string path)
        {
            // The default arguments save memory mode with an empty connection and table.
            var f = ui.Start();
            ui.Pick(f, "openFileDialog1", path);
            Driver.Press(f, "FileOpen_ToolStripMenuItem_Click");
            return f;
        }

        [Fact]
        public void ImportKeepsALastLineWithoutLineBreak()
        {
            string path = Driver.Csv();
            // The file ends without a line break after its last entry, and both entries must be
            // listed.
            File.WriteAllText(path, Driver.Header + "\r\n2018/03/01,1,\"a\",\"\",\"\",\"\",\"b\",\"\"\r\n2018/03/02,2,\"a\",\"\",\"\",\"\",\"b\",\"\"");
            Assert.Equal(2, Driver.Rows(Open(path)).Count);
        }

        [Fact]
        public void AccountListsKeepANameContainedInAnother()
        {
            // One account name is contained in another on both sides, so the shorter name must
            // still be listed on its own.
            var f = Open(Driver.Csv(Driver.Header,
                "2018/03/01,1,\"現金\",\"\",\"\",\"\",\"普通預金\",\"\"",
                "2018/03/01,1,\"消耗品費\",\"\",\"\",\"\",\"預金\",\"\"",
                "2018/03/01,1,\"普通預金\",\"\",\"\",\"\",\"現金\",\"\"",
                "2018/03/01,1,\"預金\",\"\",\"\",\"\",\"現金\",\"\""));
            Assert.Contains("預金", Driver.Get<ComboBox>(f, "ComboBox_Debit1").Items.Cast<string>());
            Assert.Equal(5, Driver.Get<ComboBox>(f, "ComboBox_Debit01").Items.Count);
            Assert.Contains("預金", Driver.Get<ComboBox>(f, "ComboBox_Credit01").Items.Cast<string>());
        }

        [Fact]
        public void DefaultRangeSpansAFileNotInDateOrder()
        {
            // The earliest entry is last in the file, so the range must come from all the dates
            // and not from the first and last lines.
            var f = Open(Driver.Csv(Driver.Header,
                "2018/03/01,1,\"a\",\"\",\"\",\"\",\"b\",\"\"",
                "2018/03/05,1,\"a\",\"\",\"\",\"\",\"b\",\"\"",
                "2018/03/05,1,\"a\",\"\",\"\",\"\",\"b\",\"\"",
                "2018/02/10,1,\"a\",\"\",\"\",\"\",\"b\",\"\""));
            Assert.Equal(new DateTime(2018, 2, 1), Driver.Get<DateTimePicker>(f, "DateTimePicker1").Value);
            Assert.Equal(new DateTime(2018, 3, 31), Driver.Get<DateTimePicker>(f, "DateTimePicker2").Value);
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal("4(ﾘｽﾄ) / 4(全)", Driver.Text(f, "Label_Count"));
        }

        [Fact]
        public void AnEntryDatedTodayStaysAfterSearchOnAnEmptyList()
        {
            var f = ui.Start();
            // Empties the list first, so the search runs over nothing but the new entry.
            Driver.Press(f, "ListDelete_ToolStripMenuItem_Click");
            Driver.SetText(f, "TextBox_Amount01", "100");
            // Only an amount is given, so the entry keeps the entry panel's default date.
            Driver.Press(f, "Button_Write02_MouseDown");
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal("1(ﾘｽﾄ) / 1(全)", Driver.Text(f, "Label_Count"));
        }

        [Fact]
        public void CreditOnlyLedgerSignIgnoresDebitNamesThatStartWithIt()
        {
            // The second entry's debit name begins with the credit account searched below but is a
            // different account.
            var f = Open(Driver.Csv(Driver.Header,
                "2018/03/01,1000,\"現金\",\"\",\"\",\"\",\"売上\",\"\"",
                "2018/03/02,200,\"売上高\",\"\",\"\",\"\",\"現金\",\"\"",
                "2018/03/03,500,\"現金\",\"\",\"\",\"\",\"手数料収入\",\"\""));
            Driver.Press(f, "Ledger_ToolStripMenuItem_Click");
            Driver.SetText(f, "ComboBox_Credit1", "売上");
            Driver.Press(f, "Button_Search_MouseDown");
            // Only the 1000 credited to that account counts, and the 200 debited to the longer
            // name is left out.
            Assert.Equal("||繰越|||1000", Driver.Rows(f, "DataGridView2").Last());
            Driver.SetText(f, "ComboBox_Credit1", "手数料収入");
            Driver.Press(f, "Button_Search_MouseDown");
            Assert.Equal("||繰越|||500", Driver.Rows(f, "DataGridView2").Last());
        }
    }
}
