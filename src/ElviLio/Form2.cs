/*
 * Edits, tests and saves the database connection settings for the database kind passed in through
 * Tag. Load refills the boxes from saved settings when that kind matches. The create-database,
 * create-table and connection-test handlers each build a key=value connection string from the
 * boxes, check the host with BeSocket.PingCheck, and run one statement through the shared BeDB
 * object while the buttons are disabled. A successful connection test sets the flag and row count
 * that the save handler needs, and the save handler writes the settings and closes the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElviLio
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// The four public fields below keep their values while the form is open. Test results set
        /// on them stay readable after the form closes.
        /// </summary>
        public RenreTix.IsDB BeDB= new RenreTix.IsDB();
        /// <summary>
        /// Text of the row count returned by the last successful connection test. It stays empty
        /// until a test succeeds and is sent along when the settings are saved.
        /// </summary>
        public string sMaxCount = "";
        /// <summary>
        /// Set only by a successful connection test and not reset anywhere in this class, so one
        /// passing test unlocks saving for the rest of the form's life.
        /// </summary>
        public bool iConnectionFlag = false;
        public RenreTix.IsSocket BeSocket = new RenreTix.IsSocket();
        public Form2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Accepts only characters for which char.IsLetterOrDigit is true, plus '_' and '$'; any
        /// other character, such as a space, dot or quote, returns false. An empty name passes
        /// because the loop never runs. Used to vet database and table names before they are
        /// spliced into SQL text.
        /// </summary>
        private static bool IsSafeName(string sName)
        {
            foreach (char c in sName)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '$') { return false; }
            }
            return true;
        }
        private void Form2_Load(object sender, EventArgs e)
        {
            // Tag must be set by the caller before the form is shown, because ToString is called
            // on it without a null check. Its text names the database kind, such as MySQL or
            // SQLsv.
            TextBox_DB.Text = this.Tag.ToString();
            // Saved values are loaded only when the saved kind equals this one; otherwise every
            // box except the kind starts empty.
            if (ElviLio.Properties.Settings.Default.UseDBname == TextBox_DB.Text)
            {
                string swork = ElviLio.Properties.Settings.Default.ConnectionString;
                char[] delimiter = { ';' };
                char[] delimiter2 = { '=' };
                string[] bufs = swork.Split(delimiter);
                // The saved string ends with ';', so the four pairs written by the save handler
                // split into five parts, the last one empty. For example, database=a;server=b;user
                // id=c;pwd=d; gives database=a, server=b, user id=c, pwd=d and "". Any other part
                // count leaves all four boxes unfilled.
                if (bufs.Length == 5)
                {
                    string buf = bufs[0];         //db
                    string[] bufs2 = buf.Split(delimiter2);
                    // Each part must split into exactly one key and one value, with the expected
                    // key. A value containing '=' or a reordered string leaves that box blank.
                    if (bufs2.Length == 2) { if (bufs2[0] == "database") { TextBox_database.Text = bufs2[1]; } }
                    buf = bufs[1];         //server
                    bufs2 = buf.Split(delimiter2);
                    if (bufs2.Length == 2) { if (bufs2[0] == "server") { TextBox_server.Text = bufs2[1]; } }
                    buf = bufs[2];         //user id
                    bufs2 = buf.Split(delimiter2);
                    if (bufs2.Length == 2) { if (bufs2[0] == "user id") { TextBox_userid.Text = bufs2[1]; } }
                    buf = bufs[3];         //pwd
                    bufs2 = buf.Split(delimiter2);
                    if (bufs2.Length == 2) { if (bufs2[0] == "pwd") { TextBox_pwd.Text = bufs2[1]; } }
                }
                // The table name comes from its own setting and is filled even when the connection
                // string has the wrong shape.
                TextBox_Table.Text = ElviLio.Properties.Settings.Default.Table;
            }
        }
        private void Button_CreateDB_MouseDown(object sender, MouseEventArgs e)
        {
            // Uses the same key order and ';' endings as the string the save handler stores and
            // Load parses.
            string sConnectionString = "";
            sConnectionString += "database=" + TextBox_database.Text + ";";
            sConnectionString += "server=" + TextBox_server.Text + ";";
            sConnectionString += "user id=" + TextBox_userid.Text + ";";
            sConnectionString += "pwd=" + TextBox_pwd.Text + ";";
            // Only the database name is checked here, since it is the only box that goes into the
            // statement.
            if (!IsSafeName(TextBox_database.Text))
            {
                MessageBox.Show("データベース名に使用できない文字が含まれています");
                return;
            }
            // Button2 (Cancel) is the default, so pressing Enter does not start the creation.
            DialogResult result = MessageBox.Show("データベースを作成します", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                // The help text is kept so it can be put back after the busy message.
                string sWaitWord = Label_Exsample.Text;
                Label_Exsample.TextAlign = ContentAlignment.MiddleCenter;
                Label_Exsample.Font = new Font("ＭＳ ゴシック", 24);
                Label_Exsample.Text = "データベース作成中・・・";
                // Update repaints the label at once, because the work below runs on the UI thread
                // and no paint message would be handled until it returns.
                Label_Exsample.Update();
                Button_CreateDB.Enabled = false;
                Button_CreateTable.Enabled = false;
                Button_OK.Enabled = false;
                Button_Connection.Enabled = false;
                Button_Cancel.Enabled = false;
                string sReturnString = "";
                BeDB.sUseDB = TextBox_DB.Text;
                BeDB.sConnectionString = sConnectionString;
                BeDB.iLogWrite = true;
                BeDB.sUpdateWord = "create database " + TextBox_database.Text + ";";
                // The address is taken from BeDB only after its kind and connection string are set
                // for this call.
                BeSocket.sAddress = BeDB.UseIP();
                string sRet = BeSocket.PingCheck();
                // Either of these two PingCheck results lets the statement run; any other text is
                // treated as a failure and shown to the user.
                if (sRet == "Ping IP None" || sRet == "Ping OK")
                {
                    BeDB.DataPut("Form2-Button_CreateDB", ref sReturnString);
                    // DataPut reports failure through sReturnString; an empty string means the
                    // statement ran without error.
                    if (sReturnString == "")
                    {
                        MessageBox.Show("データベースが作成できました\r\n次にテーブルを作成してください");
                    }
                    else
                    {
                        MessageBox.Show("データベースを作成できませんでした\r\n" + sReturnString);
                    }
                }
                else
                {
                    MessageBox.Show("データベースを作成できませんでした\r\n" + sRet);
                }
                // Runs on every outcome of the confirmed branch: the help text and top-left
                // alignment come back, and all five buttons are enabled again.
                Label_Exsample.TextAlign = ContentAlignment.TopLeft;
                Label_Exsample.Font = new Font("ＭＳ ゴシック", 10);
                Label_Exsample.Text = sWaitWord;
                Button_CreateDB.Enabled = true;
                Button_CreateTable.Enabled = true;
                Button_OK.Enabled = true;
                Button_Connection.Enabled = true;
                Button_Cancel.Enabled = true;
            }
        }
        private void Button_CreateTable_MouseDown(object sender, MouseEventArgs e)
        {
            string sConnectionString = "";
            sConnectionString += "database=" + TextBox_database.Text + ";";
            sConnectionString += "server=" + TextBox_server.Text + ";";
            sConnectionString += "user id=" + TextBox_userid.Text + ";";
            sConnectionString += "pwd=" + TextBox_pwd.Text + ";";
            // Both names are checked because both are placed into the CREATE TABLE and CREATE
            // INDEX text.
            if (!IsSafeName(TextBox_database.Text) || !IsSafeName(TextBox_Table.Text))
            {
                MessageBox.Show("データベース名またはテーブル名に使用できない文字が含まれています");
                return;
            }
            DialogResult result = MessageBox.Show("テーブルを作成します", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                string sWaitWord = Label_Exsample.Text;
                Label_Exsample.TextAlign = ContentAlignment.MiddleCenter;
                Label_Exsample.Font = new Font("ＭＳ ゴシック", 24);
                Label_Exsample.Text = "テーブル作成中・・・";
                Label_Exsample.Update();
                Button_CreateDB.Enabled = false;
                Button_CreateTable.Enabled = false;
                Button_OK.Enabled = false;
                Button_Connection.Enabled = false;
                Button_Cancel.Enabled = false;
                // Cleared first because BeDB is shared. For a kind other than MySQL or SQLsv the
                // statement stays empty and is still sent.
                BeDB.sUpdateWord = "";
                if(TextBox_DB.Text == "MySQL")
                {
                    // MySQL form: the table name is qualified with the database name and quoted
                    // with backticks. The thirteen columns that follow are the same set as in the
                    // SQL Server branch.
                    BeDB.sUpdateWord += "create table " + TextBox_database.Text + ".`" + TextBox_Table.Text + "`(";
                    BeDB.sUpdateWord += " `Date` varchar(10) NOT NULL DEFAULT '1999/12/31' COMMENT '日付',";
                    BeDB.sUpdateWord += " `Amount` int NOT NULL DEFAULT 0 COMMENT '金額',";
                    BeDB.sUpdateWord += " `Debit1` varchar(20) NULL COMMENT '借方科目',";
                    BeDB.sUpdateWord += " `Debit2` varchar(20) NULL COMMENT '借方補助科目',";
                    BeDB.sUpdateWord += " `Note1` varchar(50) NULL COMMENT '摘要１',";
                    BeDB.sUpdateWord += " `Note2` varchar(50) NULL COMMENT '摘要２',";
                    BeDB.sUpdateWord += " `Credit1` varchar(20) NULL COMMENT '貸方科目',";
                    BeDB.sUpdateWord += " `Credit2` varchar(20) NULL COMMENT '貸方補助科目',";
                    BeDB.sUpdateWord += " `IsLife` tinyint NOT NULL DEFAULT 1 COMMENT 'Life(0/1)',";
                    BeDB.sUpdateWord += " `UpdateTime` timestamp NULL COMMENT '更新日時',";
                    BeDB.sUpdateWord += " `InsertTime` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP COMMENT '作成日時',";
                    BeDB.sUpdateWord += " `AutoID` bigint NOT NULL DEFAULT 0 COMMENT 'オートカウント',";
                    // AutoID2 is the auto-increment primary key. AutoID is a separate plain bigint
                    // that defaults to 0 and is indexed below.
                    BeDB.sUpdateWord += " `AutoID2` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY COMMENT 'オートカウント2'";
                    BeDB.sUpdateWord += ") ENGINE=InnoDB AUTO_INCREMENT=1 DEFAULT CHARSET=cp932 COMMENT='ElviLio(振替伝票入力/総勘定元帳)';";
                    // A second statement in the same string, separated by ';'. The index names the
                    // table without the database prefix.
                    BeDB.sUpdateWord += "CREATE INDEX IDX_AutoID ON `"+ TextBox_Table.Text + "`(AutoID);";
                }
                else if(TextBox_DB.Text == "SQLsv")
                {
                    // SQL Server form: a three-part name [database].[dbo].[table], nvarchar text
                    // columns, and an UpdateTime that defaults to getdate() instead of allowing
                    // NULL as in the MySQL form.
                    BeDB.sUpdateWord += "create table [" + TextBox_database.Text + "].[dbo].[" + TextBox_Table.Text + "](";
                    BeDB.sUpdateWord += " [Date] [nvarchar] (10) NOT NULL DEFAULT '1999/12/31' ,";
                    BeDB.sUpdateWord += " [Amount] [int] NOT NULL DEFAULT 0 ,";
                    BeDB.sUpdateWord += " [Debit1] [nvarchar] (20) NULL ,";
                    BeDB.sUpdateWord += " [Debit2] [nvarchar] (20) NULL ,";
                    BeDB.sUpdateWord += " [Note1] [nvarchar] (50) NULL ,";
                    BeDB.sUpdateWord += " [Note2] [nvarchar] (50) NULL ,";
                    BeDB.sUpdateWord += " [Credit1] [nvarchar] (20) NULL ,";
                    BeDB.sUpdateWord += " [Credit2] [nvarchar] (20) NULL ,";
                    BeDB.sUpdateWord += " [IsLife] [tinyint] NOT NULL DEFAULT 1 ,";
                    BeDB.sUpdateWord += " [UpdateTime] [datetime] NOT NULL DEFAULT getdate() ,";
                    BeDB.sUpdateWord += " [InsertTime] [datetime] NOT NULL DEFAULT getdate() ,";
                    BeDB.sUpdateWord += " [AutoID] [bigint] NOT NULL DEFAULT 0 ,";
                    // IDENTITY (1, 1) numbers AutoID2 from 1 in steps of 1, matching
                    // AUTO_INCREMENT=1 in the MySQL form.
                    BeDB.sUpdateWord += " [AutoID2] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY";
                    BeDB.sUpdateWord += ");";
                    // The index statement uses a two-part [dbo] name, without the database prefix
                    // used by CREATE TABLE.
                    BeDB.sUpdateWord += "CREATE NONCLUSTERED INDEX [IDX_AutoID] ON [dbo].[" + TextBox_Table.Text + "](AutoID);";
                }
                string sReturnString = "";
                BeDB.sUseDB = TextBox_DB.Text;
                BeDB.sConnectionString = sConnectionString;
                BeDB.iLogWrite = true;
                BeSocket.sAddress = BeDB.UseIP();
                string sRet = BeSocket.PingCheck();
                if (sRet == "Ping IP None" || sRet == "Ping OK")
                {
                    BeDB.DataPut("Form2-Button_CreateTable", ref sReturnString);
                    if (sReturnString == "")
                    {
                        MessageBox.Show("テーブルが作成できました");
                    }
                    else
                    {
                        MessageBox.Show("テーブルを作成できませんでした\r\n" + sReturnString);
                    }
                }
                else
                {
                    MessageBox.Show("テーブルを作成できませんでした\r\n" + sRet);
                }
                Label_Exsample.TextAlign = ContentAlignment.TopLeft;
                Label_Exsample.Font = new Font("ＭＳ ゴシック", 10);
                Label_Exsample.Text = sWaitWord;
                Button_CreateDB.Enabled = true;
                Button_CreateTable.Enabled = true;
                Button_OK.Enabled = true;
                Button_Connection.Enabled = true;
                Button_Cancel.Enabled = true;
            }
        }
        private void Button_Connection_MouseDown(object sender, MouseEventArgs e)
        {
            string sConnectionString = "";
            sConnectionString += "database=" + TextBox_database.Text + ";";
            sConnectionString += "server=" + TextBox_server.Text + ";";
            sConnectionString += "user id=" + TextBox_userid.Text + ";";
            sConnectionString += "pwd=" + TextBox_pwd.Text + ";";
            // Only the table name is checked, since it alone is placed into the count query.
            if (!IsSafeName(TextBox_Table.Text))
            {
                MessageBox.Show("テーブル名に使用できない文字が含まれています");
                return;
            }
            DialogResult result = MessageBox.Show("接続テストをします", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                string sWaitWord = Label_Exsample.Text;
                Label_Exsample.TextAlign = ContentAlignment.MiddleCenter;
                Label_Exsample.Font = new Font("ＭＳ ゴシック", 24);
                Label_Exsample.Text = "確認中・・・";
                Label_Exsample.Update();
                Button_CreateDB.Enabled = false;
                Button_CreateTable.Enabled = false;
                Button_OK.Enabled = false;
                Button_Connection.Enabled = false;
                Button_Cancel.Enabled = false;

                //テーブルの件数の取得
                string sKeydata = "";
                string sReturnString = "";
                BeDB.sUseDB = TextBox_DB.Text;
                BeDB.sConnectionString = sConnectionString;
                BeDB.iLogWrite = true;
                // Counting rows both exercises the connection and requires the table to exist. The
                // count is what gets stored for the save step.
                BeDB.sSelectWord = "select count(*) from " + TextBox_Table.Text + ";";
                BeSocket.sAddress = BeDB.UseIP();
                string sRet = BeSocket.PingCheck();
                if (sRet == "Ping IP None" || sRet == "Ping OK")
                {
                    // The code below treats sKeydata as the count text and an empty sReturnString
                    // as success.
                    BeDB.DataGetString("Form2-Button_Connection", "", "", ref sKeydata, ref sReturnString);
                    if (sReturnString == "")
                    {
                        sMaxCount = sKeydata;
                        MessageBox.Show("接続できました\r\n" + BeDB.sSelectWord + " ---> " + sKeydata);
                        // Unlocks the save button; a failed test leaves the flag as it was.
                        iConnectionFlag = true;
                    }
                    else
                    {
                        MessageBox.Show("接続できませんでした\r\n" + sReturnString);
                    }
                }
                else
                {
                    MessageBox.Show("接続できませんでした\r\n" + sRet);
                }
                Label_Exsample.TextAlign = ContentAlignment.TopLeft;
                Label_Exsample.Font = new Font("ＭＳ ゴシック", 10);
                Label_Exsample.Text = sWaitWord;
                Button_CreateDB.Enabled = true;
                Button_CreateTable.Enabled = true;
                Button_OK.Enabled = true;
                Button_Connection.Enabled = true;
                Button_Cancel.Enabled = true;
            }
        }
        private void Button_OK_MouseDown(object sender, MouseEventArgs e)
        {
            // Saving is refused until a connection test has passed in this form.
            if(iConnectionFlag == false)
            {
                MessageBox.Show("接続テストで接続確認をしてください");
            }
            else
            {
                DialogResult result = MessageBox.Show("データベースを" + TextBox_DB.Text + "に設定します", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.OK)
                {
                    // Rebuilt from the current boxes in the key order Load expects, so the next
                    // Load with the same kind finds five parts.
                    string sConnectionString = "";
                    sConnectionString += "database=" + TextBox_database.Text + ";";
                    sConnectionString += "server=" + TextBox_server.Text + ";";
                    sConnectionString += "user id=" + TextBox_userid.Text + ";";
                    sConnectionString += "pwd=" + TextBox_pwd.Text + ";";
                    ElviLio.Properties.Settings.Default.UseDBname = TextBox_DB.Text;
                    ElviLio.Properties.Settings.Default.ConnectionString = sConnectionString;
                    ElviLio.Properties.Settings.Default.Table = TextBox_Table.Text;
                    // Save persists the three settings to the user's settings store; until then
                    // they change only in memory.
                    ElviLio.Properties.Settings.Default.Save();
                    MessageBox.Show("データベースを" + TextBox_DB.Text + "に設定しました");
                    // Built from Form1's static version fields followed by the literal text
                    // _$1$_$2$_$3$_$4$, which is passed to HttpGet as is.
                    string sRegstryString = Form1.sVersion + "_" + Form1.sVersionDate + "_$1$_$2$_$3$_$4$";
                    // Sent after the settings are saved, together with the database kind and the
                    // row count from the last test.
                    BeSocket.HttpGet(Form1.sName, Form1.sVersion, sRegstryString, "DB=" + TextBox_DB.Text, sMaxCount, true);
                    Close();
                }
            }
        }
        /// <summary>
        /// Closes without saving any settings.
        /// </summary>
        private void Button_Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            Close();
        }
    }
}
