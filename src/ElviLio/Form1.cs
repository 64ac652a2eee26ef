/*
 * Runs the main window of a tool for entering transfer slips and viewing a general ledger, in one
 * of two storage modes chosen from saved settings. When BeDB.sUseDB is "未使用", DataGridView1 itself
 * is the store: it is filled from CSV files, searches hide rows, and edits change cells. In any
 * other mode, each action builds SQL text for table sTable, pings the address from BeDB.UseIP()
 * through BeSocket, and hands the text to BeDB; DataGridView1 is then rebuilt from the rows that
 * come back. DataGridView1 holds one slip per row, and each debit, note or credit cell joins an
 * upper and a lower value with CRLF (see SplitCell and JoinText). DataGridView2 holds a ledger for
 * one account, computed from a search. The four dictionaries feed the account combo boxes, and
 * iCopyRow, TextBox_Row and TextBox_AutoID carry the current row between handlers. UseDB must run
 * before any search, because it sets the mode, the table and the default search range.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace ElviLio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 定数定義
        /// </summary>
        public const string sName = "ElviLio";
        /// <summary>
        /// Shown in the window title, the help text, the log at startup and the version report.
        /// </summary>
        public const string sVersion = "Ver 1.01";
        /// <summary>
        /// Goes into the help box, the startup log and the MEMORY string that Form1_Load and the
        /// file-open handler pass to BeSocket.HttpGet.
        /// </summary>
        public const string sVersionDate = "2018/03/20";
        /// <summary>
        /// Form1_Load appends sVersion to this prefix to make the window title; the help box shows
        /// it unchanged.
        /// </summary>
        public const string sTitleName = "ElviLio ( 振替伝票入力 ＆ 総勘定元帳 ) ";
        /// <summary>
        /// Form1_ResizeEnd resets the width to this value after every resize, so the form can only
        /// change height.
        /// </summary>
        public const int iBaseWidth = 1016;
        /// <summary>
        /// Form1_ResizeEnd keeps the form at least this tall, and grows both grids by however much
        /// the form exceeds it.
        /// </summary>
        public const int iBaseHeight = 739;
        /// <summary>
        /// Grid heights at the minimum form height. For a form 839 high, ResizeEnd adds 839 - 739 =
        /// 100, giving DataGridView1 546 and DataGridView2 606.
        /// </summary>
        public const int iBaseDataGridViewHeight1 = 446;//Form初期サイズ
        public const int iBaseDataGridViewHeight2 = 506;//Form初期サイズ
        /// <summary>
        /// UseDB reads this from settings. Every SQL text in this class concatenates it as the
        /// table name.
        /// </summary>
        public string sTable;
        /// <summary>
        /// Underscores mark the places of quote characters. FileSave writes this line with each
        /// underscore turned into a quote. The file loaders skip a line that matches it in that
        /// quoted form, or with the underscores simply removed.
        /// </summary>
        public const string sTitle = "_日付_,_金額_,_借方科目_,_借方補助_,_摘要１_,_摘要２_,_貸方科目_,_貸方補助_";
        /// <summary>
        /// Carries the query text (sSelectWord, sUpdateWord), the chosen database name, the
        /// connection string and the log flag. Every handler that reaches the database shares this
        /// one instance.
        /// </summary>
        public RenreTix.IsDB BeDB = new RenreTix.IsDB();
        /// <summary>
        /// Before every PingCheck, each caller first sets sAddress from BeDB.UseIP(). The same
        /// object also sends the HttpGet report at startup and after a file is opened in memory
        /// mode.
        /// </summary>
        public RenreTix.IsSocket BeSocket = new RenreTix.IsSocket();
        /// <summary>
        /// グローバル変数定義
        /// </summary>
        private Dictionary<string, string> dComboBoxDebit1 = new Dictionary<string, string>();
        /// <summary>
        /// The four dictionaries use the same string as key and value. A repeated name makes Add
        /// throw, which MakeComboBox* swallows, so each name appears once. DropDownListWrite copies
        /// them, sorted, into the paired search and entry combo boxes.
        /// </summary>
        private Dictionary<string, string> dComboBoxDebit2 = new Dictionary<string, string>();
        private Dictionary<string, string> dComboBoxCredit1 = new Dictionary<string, string>();
        private Dictionary<string, string> dComboBoxCredit2 = new Dictionary<string, string>();
        /// <summary>
        /// Row index under the mouse at the last button release in DataGridView1. It stays -1 until
        /// the first click, and a header click also gives -1. The Copy* context-menu handlers do
        /// nothing while it is below 0.
        /// </summary>
        public int iCopyRow = -1;
        /// <summary>
        /// グローバル変数（exe起動パス取得）
        /// </summary>
        public string sAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        ///--------------------------------
        /// <summary>
        /// Form関連の処理
        /// </summary>
        ///--------------------------------
        ///
        public Form1()
        {
            // InitializeComponent only builds the controls. Everything that depends on saved
            // settings waits for Form1_Load.
            InitializeComponent();
        }

        //--------------------------------
        // Form起動時
        //--------------------------------
        private void Form1_Load(object sender, EventArgs e)
        {
            // Only element [0,0] is used. It joins version, date and four $n$ markers into one
            // string, which is handed to HttpGet at the end of Form1_Load.
            string[,] MEMORY = new string[5, 2];//接続情報

            //表題表示
            this.Text = sTitleName + sVersion;

            //読込んだ情報をセット
            // Each appSettings key is taken as the name of a control, first on the form and then
            // inside the search group box, and its value becomes that control's text. Keys that
            // match no control are ignored.
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                string value = ConfigurationManager.AppSettings[key];
                // The Controls indexer matches by control Name and looks only at direct children.
                // A key that names a control inside GroupBox_Enter, or one nested deeper,
                // therefore matches nothing.
                Control ctl = this.Controls[key];
                if (ctl != null)
                {
                    ctl.Text = value;
                }
                else
                {
                    // Values given here to search fields do not last: UseDB, called further down,
                    // runs SearchDefault, which sets the dates to the data range and blanks the
                    // amount, note and account fields.
                    ctl = GroupBox_Search.Controls[key];
                    if (ctl != null)
                    {
                        ctl.Text = value;
                    }
                }
            }

            // The $1$ to $4$ markers stay as literal text in this string; nothing in this class
            // replaces them.
            MEMORY[0, 0] = sVersion + "_" + sVersionDate + "_$1$_$2$_$3$_$4$";

            //変数初期化
            BeDB.iLogWrite = ElviLio.Properties.Settings.Default.UseLog;

            //起動ログに記録
            BeDB.LogWrite("-- Start --", BeDB.iLogWrite);
            // Each startup line passes the UseLog value just copied into BeDB.iLogWrite, so
            // startup logging follows the setting saved at the last close.
            BeDB.LogWrite(sName, BeDB.iLogWrite);
            BeDB.LogWrite(sVersion, BeDB.iLogWrite);
            BeDB.LogWrite(sVersionDate, BeDB.iLogWrite);

            //DataGridView1設定
            UseDB();

            //金額IME無効
            TextBox_Amount1.ImeMode = ImeMode.Disable;
            TextBox_Amount2.ImeMode = ImeMode.Disable;
            //摘要ひらがな
            TextBox_Note1.ImeMode = ImeMode.Hiragana;
            // These replace the designer's Disable setting for the note boxes, so typing in them
            // starts in Hiragana input while the amount boxes stay IME-free.
            TextBox_Note2.ImeMode = ImeMode.Hiragana;

            //文字数制限
            TextBox_Amount1.MaxLength = 10;
            TextBox_Amount2.MaxLength = 10;
            // Replaces the designer's MaxLength of 5 on both search note boxes.
            TextBox_Note1.MaxLength = 50;
            TextBox_Note2.MaxLength = 50;
            
            //入力日と金額は必須
            DateTimePicker01.Value = DateTime.Now.Date;

            //金額IME無効
            TextBox_Amount01.ImeMode = ImeMode.Disable;
            //借方・貸方科目ひらがな
            ComboBox_Credit01.ImeMode = ImeMode.Hiragana;
            // The entry combo boxes use the DropDown style (the search ones use DropDownList), so
            // they accept typed account names and need an input mode for them.
            ComboBox_Credit02.ImeMode = ImeMode.Hiragana;
            //摘要ひらがな
            TextBox_Note01.ImeMode = ImeMode.Hiragana;
            TextBox_Note02.ImeMode = ImeMode.Hiragana;
            //借方・貸方科目ひらがな
            ComboBox_Debit01.ImeMode = ImeMode.Hiragana;
            ComboBox_Debit02.ImeMode = ImeMode.Hiragana;

            //文字数制限
            TextBox_Amount01.MaxLength = 10;
            // MaxLength limits only typed text in these combo boxes; items chosen from the list
            // are not cut.
            ComboBox_Credit01.MaxLength = 20;
            ComboBox_Credit02.MaxLength = 20;
            TextBox_Note01.MaxLength = 50;
            TextBox_Note02.MaxLength = 50;
            ComboBox_Debit01.MaxLength = 20;
            ComboBox_Debit02.MaxLength = 20;

            //ログ出力内容を表示
            TextBox_AutoID.Visible = BeDB.iLogWrite;
            // The same log flag makes DataGridView1_set show the Row and AutoID columns, so all of
            // these debug values appear or vanish together.
            TextBox_Row.Visible = BeDB.iLogWrite;

            //入力画面をリセット
            EntryDefault();

            //DataGridView1はチェックBox非表示
            DataGridView1.Height = iBaseDataGridViewHeight1;

            //DataGridView1設定
            DataGridView1_set();

            //Label_ViewLedger設定
            Label_ViewLedger.Left = 30;
            // Puts the ledger heading where GroupBox_Enter sits. The ledger view hides that group
            // and shows this label in its place.
            Label_ViewLedger.Top = 150;
            Label_ViewLedger.Width = 400;
            Label_ViewLedger.Height = 30;
            Label_ViewLedger.Visible = false;
            Label_ViewLedger.BorderStyle = BorderStyle.None;

            //DataGridView2はチェックBox非表示
            DataGridView2.Left = 30;
            // Moves DataGridView2 up to take over the space of the hidden entry group. Its width
            // matches DataGridView1's 940.
            DataGridView2.Top = 180;
            DataGridView2.Width = 940;
            DataGridView2.Height = iBaseDataGridViewHeight2;
            DataGridView2.Visible = false;

            //DataGridView2設定
            DataGridView2_set();

            //遠隔ログ初回バージョン
            bool bURLFlag = false;
            // A missing URL key returns null, which also counts as not "None". The flag is set
            // when the saved URL value, which FormClosing writes as today's yyyyMMdd plus the DB
            // label, differs from today's value. It is therefore true at the first start on a new
            // day, or after the DB label has changed.
            if (ConfigurationManager.AppSettings["URL"] != "None")
            {
                if (ElviLio.Properties.Settings.Default.URL != DateTime.Now.ToString("yyyyMMdd") + Label_UseDB.Text)
                {
                    bURLFlag = true;
                }
            }

            //所要処理のリスト数
            string sListCount = Label_Count.Text;
            // Leaves only the two numbers from ListCount's text. For example, "12(ﾘｽﾄ) / 40(全)"
            // becomes "12 / 40".
            sListCount = sListCount.Replace("(ﾘｽﾄ)", "");
            sListCount = sListCount.Replace("(全)", "");

            //遠隔ログ
            BeSocket.HttpGet(sName,sVersion, MEMORY[0, 0], Label_UseDB.Text,sListCount,bURLFlag);
        }
        //--------------------------------
        // Form終了時
        //--------------------------------
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The default button is Button2 (No), so pressing Enter keeps the form open.
            // Close_ToolStripMenuItem1 calls Close, which also passes through this prompt.
            DialogResult result = MessageBox.Show("終了しますか？",
            this.Text,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Information,
            MessageBoxDefaultButton.Button2);

            //ノー選択時はキャンセル
            if (result == DialogResult.No)
            {
                //処理を続ける
                e.Cancel = true;
            }
            else
            {
                //終了確認ログ
                BeDB.LogWrite("-- End --", BeDB.iLogWrite);
                //　共有するリストバージョン
                ElviLio.Properties.Settings.Default.URL = DateTime.Now.ToString("yyyyMMdd") + Label_UseDB.Text;
                //　使用中のデータベース（既定値のままでも保存されるよう代入する）
                ElviLio.Properties.Settings.Default.UseDBname = BeDB.sUseDB;
                //　終了時のログ書込設定パラメータの保存
                ElviLio.Properties.Settings.Default.UseLog = BeDB.iLogWrite;
                // Settings are saved only when the user confirms. The URL value written above is
                // what Form1_Load compares on the next start.
                ElviLio.Properties.Settings.Default.Save();
            }
        }
        //--------------------------------
        // Form大きさ変更完了時
        //--------------------------------
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            // Below the minimum, both the form and the grids snap back to their base sizes. Above
            // it, each grid gains the same extra height as the form.
            if (this.Height < iBaseHeight)
            {
                this.Height = iBaseHeight;
                DataGridView1.Height = iBaseDataGridViewHeight1;
                DataGridView2.Height = iBaseDataGridViewHeight2;
            }
            else
            {
                DataGridView1.Height = iBaseDataGridViewHeight1 + (this.Height - iBaseHeight);
                DataGridView2.Height = iBaseDataGridViewHeight2 + (this.Height - iBaseHeight);
            }
            // Reset on every resize end, so any horizontal drag is undone.
            this.Width = iBaseWidth;
        }
        ///--------------------------------
        /// <summary>
        /// 設定関連の処理
        /// </summary>
        ///--------------------------------
        ///
        //--------------------------------
        //リストデータベース設定
        //--------------------------------
        private void UseDB()
        {
            //データベース
            BeDB.sUseDB = ElviLio.Properties.Settings.Default.UseDBname;
            // Rereads database name, connection string and table on every call. This matters after
            // the DB menu items change the saved settings.
            BeDB.sConnectionString = ElviLio.Properties.Settings.Default.ConnectionString;
            sTable = ElviLio.Properties.Settings.Default.Table;
            BeDB.LogWrite(BeDB.sUseDB, BeDB.iLogWrite);
            BeDB.LogWrite(sTable, BeDB.iLogWrite);
            // The label also becomes part of the daily URL value compared in Form1_Load and saved
            // in FormClosing.
            Label_UseDB.Text = "DB=" + BeDB.sUseDB;
            // Whole-list delete is offered only in memory mode. In DB mode the account lists are
            // built here from the table; in memory mode they wait for a file load or the 科目の更新
            // menu.
            if (BeDB.sUseDB == "未使用")
            {
                ListDelete_ToolStripMenuItem.Enabled = true;
            }
            else
            {
                ListDelete_ToolStripMenuItem.Enabled = false;
                // Must come before SearchDefault and ListCount, which also query the table, so the
                // combo boxes are filled first.
                ComboBoxList();
            }
            //検索デフォルト
            SearchDefault();
            //一覧件数
            Label_Count.Text = ListCount();
        }
        //--------------------------------
        //ドロップダウン一覧をセット
        //--------------------------------
        private void DropDownListWrite()
        {
            //テキストファイルのリストからリストを作成
            var sortedDebit1 = dComboBoxDebit1.OrderBy(x => x.Value);
            // Sorts with the default string comparer for the current culture. Each sorted list
            // fills one search combo box and its matching entry combo box.
            var sortedDebit2 = dComboBoxDebit2.OrderBy(x => x.Value);
            var sortedCredit1 = dComboBoxCredit1.OrderBy(x => x.Value);
            var sortedCredit2 = dComboBoxCredit2.OrderBy(x => x.Value);

            ComboBox_Debit1.Items.Clear();
            // The leading empty item lets a search filter be cleared by choosing it, since the
            // search combo boxes are DropDownList and take no typed text.
            ComboBox_Debit1.Items.Add("");
            ComboBox_Debit01.Items.Clear();
            ComboBox_Debit01.Items.Add("");
            foreach (var Debit1 in sortedDebit1)
            {
                ComboBox_Debit1.Items.Add(Debit1.Value);
                // Both combo boxes of a pair get the same items in the same order.
                ComboBox_Debit01.Items.Add(Debit1.Value);
            }

            ComboBox_Debit2.Items.Clear();
            ComboBox_Debit2.Items.Add("");
            ComboBox_Debit02.Items.Clear();
            ComboBox_Debit02.Items.Add("");
            foreach (var Debit2 in sortedDebit2)
            {
                ComboBox_Debit2.Items.Add(Debit2.Value);
                ComboBox_Debit02.Items.Add(Debit2.Value);
            }

            ComboBox_Credit1.Items.Clear();
            ComboBox_Credit1.Items.Add("");
            ComboBox_Credit01.Items.Clear();
            ComboBox_Credit01.Items.Add("");
            foreach (var Credit1 in sortedCredit1)
            {
                ComboBox_Credit1.Items.Add(Credit1.Value);
                ComboBox_Credit01.Items.Add(Credit1.Value);
            }

            ComboBox_Credit2.Items.Clear();
            ComboBox_Credit2.Items.Add("");
            ComboBox_Credit02.Items.Clear();
            ComboBox_Credit02.Items.Add("");
            foreach (var Credit2 in sortedCredit2)
            {
                ComboBox_Credit2.Items.Add(Credit2.Value);
                ComboBox_Credit02.Items.Add(Credit2.Value);
            }
        }
        //--------------------------------
        //ドロップダウン一覧に追加
        //--------------------------------
        private void MakeComboBoxDebit1(string s)
        {
            // Empty strings are skipped. A name already present makes Add throw ArgumentException,
            // and the empty catch drops it, so the list keeps the first copy only.
            try
            {
                if (s != "")
                {
                    dComboBoxDebit1.Add(s, s);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same rule as MakeComboBoxDebit1, for the debit sub-account list.
        /// </summary>
        private void MakeComboBoxDebit2(string s)
        {
            try
            {
                if (s != "")
                {
                    dComboBoxDebit2.Add(s, s);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same rule as MakeComboBoxDebit1, for the credit account list.
        /// </summary>
        private void MakeComboBoxCredit1(string s)
        {
            try
            {
                if (s != "")
                {
                    dComboBoxCredit1.Add(s, s);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same rule as MakeComboBoxDebit1, for the credit sub-account list.
        /// </summary>
        private void MakeComboBoxCredit2(string s)
        {
            try
            {
                if (s != "")
                {
                    dComboBoxCredit2.Add(s, s);
                }
            }
            catch
            {
            }
        }
        //--------------------------------
        //ComboBoxListを作成
        //--------------------------------
        private void ComboBoxList()
        {
            //一旦リストを消去
            dComboBoxDebit1.Clear();
            // Cleared first so that names no longer in the data disappear from the rebuilt lists.
            dComboBoxDebit2.Clear();
            dComboBoxCredit1.Clear();
            dComboBoxCredit2.Clear();

            // Both sources produce comma-joined strings. These are split into the dictionaries at
            // the end, so a name that itself holds a comma becomes two entries.
            string sDebit1 = "";
            string sDebit2 = "";
            string sCredit1 = "";
            string sCredit2 = "";
            if (BeDB.sUseDB == "未使用")
            {
                //DataGridview1から作成
                string sJoinParts;
                string sDownParts = "";
                // Scans every row, hidden ones included, so the lists do not depend on the current
                // search.
                DataGridView DataGridView = DataGridView1;

                for (int RowCount = 0; RowCount < DataGridView.RowCount; RowCount++)
                {
                    //借方
                    SplitCell(DataGridView.Rows[RowCount].Cells[2].Value.ToString(), out sJoinParts, out sDownParts);
                    // A name is appended only when the joined list does not hold it as a whole
                    // item, so a name contained in another name is still listed.
                    if (("," + sDebit1 + ",").IndexOf("," + sJoinParts + ",") == -1)
                    {
                        if (sDebit1 != "")
                        {
                            sDebit1 = sDebit1 + ",";
                        }
                        sDebit1 = sDebit1 + sJoinParts;
                    }
                    // Example for rows with no lower part: while sDebit2 is "", the check looks
                    // for ",," in ",,", finds it, and adds nothing. Once sDebit2 is "a", an empty
                    // part is appended as "a,", and the empty piece is later dropped by
                    // MakeComboBoxDebit2.
                    if (("," + sDebit2 + ",").IndexOf("," + sDownParts + ",") == -1)
                    {
                        if (sDebit2 != "")
                        {
                            sDebit2 = sDebit2 + ",";
                        }
                        sDebit2 = sDebit2 + sDownParts;
                    }

                    //貸方
                    SplitCell(DataGridView.Rows[RowCount].Cells[4].Value.ToString(), out sJoinParts, out sDownParts);
                    if (("," + sCredit1 + ",").IndexOf("," + sJoinParts + ",") == -1)
                    {
                        if (sCredit1 != "")
                        {
                            sCredit1 = sCredit1 + ",";
                        }
                        sCredit1 = sCredit1 + sJoinParts;
                    }
                    if (("," + sCredit2 + ",").IndexOf("," + sDownParts + ",") == -1)
                    {
                        if (sCredit2 != "")
                        {
                            sCredit2 = sCredit2 + ",";
                        }
                        sCredit2 = sCredit2 + sDownParts;
                    }
                }
            }
            else
            {
                //SQL DB から作成
                string sErr = "";
                //MySQL・SQLserver共通
                BeSocket.sAddress = BeDB.UseIP();
                // "Ping IP None" and "Ping OK" are the two results that allow the query; any other
                // ping text is shown in a warning, and the lists are built from empty strings.
                string sPing = BeSocket.PingCheck();
                if (sPing == "Ping IP None" || sPing == "Ping OK")
                {

                    // One grouped query per column. The "," passed to DataGetString matches the
                    // Split on ',' below, and each result lands in the matching ref string.
                    BeDB.sSelectWord = "select `Debit1` from " + sTable + " group by `Debit1`;";
                    BeDB.DataGetString("ComboBoxList-1", "", ",", ref sDebit1, ref sErr);

                    BeDB.sSelectWord = "select `Debit2` from " + sTable + " group by `Debit2`;";
                    BeDB.DataGetString("ComboBoxList-2", "", ",", ref sDebit2, ref sErr);

                    BeDB.sSelectWord = "select `Credit1` from " + sTable + " group by `Credit1`;";
                    BeDB.DataGetString("ComboBoxList-3", "", ",", ref sCredit1, ref sErr);

                    BeDB.sSelectWord = "select `Credit2` from " + sTable + " group by `Credit2`;";
                    BeDB.DataGetString("ComboBoxList-4", "", ",", ref sCredit2, ref sErr);
                }
                else
                {
                    // On a failed ping the four strings stay empty, so the combo boxes end up
                    // holding only their blank item.
                    MessageBox.Show("接続エラー" + sPing, "コンボボックスリスト作成", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            //分解してリストにそれぞれ入力
            char[] c = { ',' };
            // Splits each joined string back into names. The MakeComboBox* helpers drop empty and
            // repeated names.
            string[] sBuff = sDebit1.Split(c);
            for (int cnt = 0; cnt < sBuff.Length; cnt++)
            {
                MakeComboBoxDebit1(sBuff[cnt]);
            }
            string[] sBuff2 = sDebit2.Split(c);
            for (int cnt = 0; cnt < sBuff2.Length; cnt++)
            {
                MakeComboBoxDebit2(sBuff2[cnt]);
            }
            string[] sBuff3 = sCredit1.Split(c);
            for (int cnt = 0; cnt < sBuff3.Length; cnt++)
            {
                MakeComboBoxCredit1(sBuff3[cnt]);
            }
            string[] sBuff4 = sCredit2.Split(c);
            for (int cnt = 0; cnt < sBuff4.Length; cnt++)
            {
                MakeComboBoxCredit2(sBuff4[cnt]);
            }

            //DropDownListにリストを追加
            DropDownListWrite();
        }

        ///--------------------------------
        /// <summary>
        /// 検索関連の処理
        /// </summary>
        ///--------------------------------
        ///
        //--------------------------------
        //検索条件をセット
        //--------------------------------
        private void SearchDefault()
        {
            // Starts from today for both ends and blanks every filter; the branches below then
            // widen the dates to the span of the stored data.
            DateTimePicker1.Value = DateTime.Now.Date;
            DateTimePicker2.Value = DateTime.Now.Date;
            TextBox_Amount1.Text = "";
            TextBox_Amount2.Text = "";
            ComboBox_Credit1.Text = "";
            ComboBox_Credit2.Text = "";
            TextBox_Note1.Text = "";
            TextBox_Note2.Text = "";
            ComboBox_Debit1.Text = "";
            ComboBox_Debit2.Text = "";

            if (BeDB.sUseDB == "未使用")
            {
                //DataGridview1から作成
                DataGridView DataGridView = DataGridView1;

                // An empty grid leaves both pickers on today's date.
                if (DataGridView.RowCount > 0)
                {
                    // In-memory mode takes the earliest and latest dates of all grid rows, whatever
                    // their order.
                    DateTime dMin = DataGridView.Rows.Cast<DataGridViewRow>().Min(r => DateTime.Parse(r.Cells[0].Value.ToString()));
                    DateTime dMax = DataGridView.Rows.Cast<DataGridViewRow>().Max(r => DateTime.Parse(r.Cells[0].Value.ToString()));
                    // dNext is the first of the month after the latest date, so one day before it
                    // is the last day of that month. Latest date on the 10th of a 30-day month:
                    // dNext is the 1st of the next month, and day 30 is used.
                    DateTime dNext = DateTime.Parse(dMax.AddMonths(1).ToString("yyyy/MM/1"));

                    // The range runs from the first day of the earliest row's month to the last
                    // day of the latest row's month.
                    DateTimePicker1.Value = DateTime.Parse(dMin.ToString("yyyy/MM/1"));
                    DateTimePicker2.Value = DateTime.Parse(dMax.ToString("yyyy/MM/") + dNext.AddDays(-1).ToString("dd"));
                }
            }
            else
            {

                //SQL DB から作成
                string sMaxMin = "";
                // sItem and the 1x2 DataSet receive the single min/max row; the $top1$ and
                // $limit1$ markers are part of the text handed to BeDB.
                string[] sItem = new string[2];
                string[,] DataSet = new string[1, 2];

                //MySQL・SQLserver共通
                BeDB.sSelectWord = "select $top1$ min(`Date`),max(`Date`) from " + sTable + " $limit1$;";
                BeSocket.sAddress = BeDB.UseIP();
                string sPing = BeSocket.PingCheck();
                if (sPing == "Ping IP None" || sPing == "Ping OK")
                {
                    // sMaxMin serves as the error text, and empty means the read worked. An empty
                    // min or max, as for a table with no rows, leaves today's dates in place.
                    BeDB.DataGetArray("SearchDefault-1", ref DataSet, ref sItem, ref sMaxMin);
                    if (sMaxMin == "")
                    {
                        if (DataSet[0, 0] != "" && DataSet[0, 1] != "")
                        {
                            DateTime dMin = DateTime.Parse(DataSet[0, 0]);
                            DateTime dMax = DateTime.Parse(DataSet[0, 1]);
                            DateTime dNext = DateTime.Parse(dMax.AddMonths(1).ToString("yyyy/MM/1"));

                            DateTimePicker1.Value = DateTime.Parse(dMin.ToString("yyyy/MM/1"));
                            DateTimePicker2.Value = DateTime.Parse(dMax.ToString("yyyy/MM/") + dNext.AddDays(-1).ToString("dd"));
                        }
                    }
                }
                else
                {
                    // When the ping fails, both pickers stay on today's date.
                    MessageBox.Show("接続エラー" + sPing, "日付の最小と最大を検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        //--------------------------------
        // 一覧の件数作成
        //--------------------------------
        private string ListCount()
        {
            // Returns "shown(ﾘｽﾄ) / total(全)". In the ledger view the shown count is
            // DataGridView2's row count, which includes the carry-forward and total rows.
            string sCount = "";
            if (BeDB.sUseDB == "未使用")
            {
                if (DataGridView1.Visible == true)
                {
                    int iSeachCount = 0;
                    for (int i = 0; i < DataGridView1.RowCount; i++)
                    {
                        if (DataGridView1.Rows[i].Visible == true)
                        {
                            iSeachCount++;
                        }
                    }
                    // Counts rows left visible by SearchEnterText. With 40 rows of which 12 are
                    // visible, the text is "12(ﾘｽﾄ) / 40(全)".
                    sCount = iSeachCount.ToString() + "(ﾘｽﾄ) / " + DataGridView1.RowCount.ToString() + "(全)";
                }
                else
                {
                    sCount = DataGridView2.RowCount.ToString() + "(ﾘｽﾄ) / " + DataGridView1.RowCount.ToString() + "(全)";
                }
            }
            else
            {
                //リストの件数
                string sErr = "";
                string sCountList = "";
                //MySQL・SQLserver共通
                BeDB.sSelectWord = "select count(*) from " + sTable;
                // In DB mode the grid holds only the rows the last search returned, so its row
                // count is the shown count, and count(*) over the whole table is the total.
                BeSocket.sAddress = BeDB.UseIP();
                string sPing = BeSocket.PingCheck();
                if (sPing == "Ping IP None" || sPing == "Ping OK")
                {
                    BeDB.DataGetString("ListCount-1", "", "", ref sCountList, ref sErr);
                    if (sErr == "")
                    {
                        if (DataGridView1.Visible == true)
                        {
                            sCount = DataGridView1.RowCount.ToString() + "(ﾘｽﾄ) / " + sCountList + "(全)";
                        }
                        else
                        {
                            sCount = DataGridView2.RowCount.ToString() + "(ﾘｽﾄ) / " + sCountList + "(全)";
                        }
                    }
                }
                else
                {
                    MessageBox.Show("接続エラー" + sPing, "件数を検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            // Returns "" when the ping fails or the count query reports an error, so Label_Count
            // becomes blank.
            return sCount;
        }
        //--------------------------------
        // 指定月の間（月初～月末）
        //--------------------------------
        private void DateMonth(DateTime ThisMonth)
        {
            // First and last day of ThisMonth's month. For any day of a 28-day month, NextMonth is
            // the 1st of the following month, and one day earlier gives "28".
            DateTime NextMonth = DateTime.Parse(ThisMonth.AddMonths(1).ToString("yyyy/MM/1"));
            DateTimePicker1.Value = DateTime.Parse(ThisMonth.ToString("yyyy/MM/1"));
            DateTimePicker2.Value = DateTime.Parse(ThisMonth.ToString("yyyy/MM/") + NextMonth.AddDays(-1).ToString("dd"));
        }
        /// <summary>
        /// Moves only the start picker, to the first day of the given month.
        /// </summary>
        private void DateMonth1(DateTime ThisMonth)
        {
            DateTimePicker1.Value = DateTime.Parse(ThisMonth.ToString("yyyy/MM/1"));
        }
        /// <summary>
        /// Moves only the end picker, to the last day of the given month. AddMonths in the caller
        /// clamps the day first: stepping back from the 31st into a 30-day month gives the 30th,
        /// and then the last day, also 30.
        /// </summary>
        private void DateMonth2(DateTime ThisMonth)
        {
            DateTime NextMonth = DateTime.Parse(ThisMonth.AddMonths(1).ToString("yyyy/MM/1"));
            DateTimePicker2.Value = DateTime.Parse(ThisMonth.ToString("yyyy/MM/") + NextMonth.AddDays(-1).ToString("dd"));
        }
        //--------------------------------
        // 検索条件クリアボタン押下時
        //--------------------------------
        private void Button_Clear_MouseDown(object sender, MouseEventArgs e)
        {
            //検索条件クリア
            SearchDefault();
        }
        //--------------------------------
        // 振替伝票入力スタート押下時（DB）
        //--------------------------------
        private void SearchEnterDB()
        {
            // Replaces DataGridView1's contents with the table rows that match the search fields.
            // It is used for the DB-mode search, after a new slip is inserted, and when switching
            // to the entry view.
            DataGridView DataGridView = DataGridView1;

            string Day1 = DateTimePicker1.Value.ToString("yyyy/MM/dd");
            string Day2 = DateTimePicker2.Value.ToString("yyyy/MM/dd");
            string Amount1 = TextBox_Amount1.Text;
            string Amount2 = TextBox_Amount2.Text;
            string Word = ComboBox_Debit1.Text;
            string Subword = ComboBox_Debit2.Text;
            string Note = TextBox_Note1.Text;
            string Subnote = TextBox_Note2.Text;
            string CreditWord = ComboBox_Credit1.Text;
            string CreditSubword = ComboBox_Credit2.Text;
            int iAmount1;
            int iAmount2;
            // An empty or non-numeric amount box counts as 0 in the amount rules below.
            if (!int.TryParse(Amount1, out iAmount1))
            {
                iAmount1 = 0;
            }
            if (!int.TryParse(Amount2, out iAmount2))
            {
                iAmount2 = 0;
            }

            //画面変更操作抑制
            menuStrip1.Enabled = false;
            // Locks menu and both groups while the query runs. Every path through this method
            // reaches the unlock at the end, since there is no early return.
            GroupBox_Search.Enabled = false;
            GroupBox_Enter.Enabled = false;

            //処理中メモ
            Label_Memo.Width = 960;
            // Enlarges the hidden label into a banner over the grid area while the work runs.
            Label_Memo.Height = 200;
            Label_Memo.Visible = true;

            string sErr = "";
            string sCountList = "";
            //検索where文・一覧順
            string sWhere = "";
            // Ordering by AutoID within a date is what makes ListChange's AutoID swap show as a
            // change of order inside a day.
            string sOrderby = " order by `Date`,`AutoID`;";

            //日付
            sWhere = sWhere + " where `Date`>='" + Day1 + "' and `Date`<='" + Day2 + "'";
            //金額
            if (iAmount1 >= 0 || iAmount2 > 0)
            {
                // When both amounts are given, both ends of the range are inclusive: 100 and 500
                // match 100 to 500. When only the first amount is given, it must be
                // matched exactly. In other cases no amount condition is added.
                if (iAmount1 >= 0 && iAmount2 > 0)
                {
                    sWhere = sWhere + " and Amount>=" + iAmount1 + " and Amount<=" + iAmount2;
                }
                else if (iAmount1 > 0 && iAmount2 == 0)
                {
                    sWhere =sWhere +  "and Amount=" + iAmount1 ;
                }
            }
            //借方科目
            if (Word != "")
            {
                // Account filters must match the whole value. SqlText doubles any single quote, so
                // a name such as a'b is sent as 'a''b'.
                sWhere = sWhere + " and `Debit1`='" + SqlText(Word) + "'";
            }
            //借方補助科目
            if (Subword != "")
            {
                sWhere = sWhere + " and `Debit2`='" + SqlText(Subword) + "'";
            }
            //摘要
            if (Note != "")
            {
                // Note filters match anywhere in the text, the same as SearchEnterText's IndexOf
                // check.
                sWhere = sWhere + " and `Note1` like '%" + SqlText(Note) + "%'";
            }
            //摘要補助
            if (Subnote != "")
            {
                sWhere = sWhere + " and `Note2` like '%" + SqlText(Subnote) + "%'";
            }
            //貸方科目
            if (CreditWord != "")
            {
                sWhere = sWhere + " and `Credit1`='" + SqlText(CreditWord) + "'";
            }
            //貸方補助科目
            if (CreditSubword != "")
            {
                sWhere = sWhere + " and `Credit2`='" + SqlText(CreditSubword) + "'";
            }
            //リストの件数
            BeDB.sSelectWord = "select count(*) from " + sTable + sWhere +";";
            // The count query comes first so the result array can be sized before the row query.
            BeSocket.sAddress = BeDB.UseIP();
            string sPing = BeSocket.PingCheck();
            if (sPing == "Ping IP None" || sPing == "Ping OK")
            {
                // The row count comes back as text and is parsed with int.Parse to size the array
                // and to bound the loop below.
                BeDB.DataGetString("SearchEnterDB-1", "", "", ref sCountList, ref sErr);
                if (sErr == "")
                {
                    //リストを検索
                    string[] sItem = new string[9];
                    // Nine columns: the eight slip fields plus AutoID, which the grid keeps in
                    // hidden column 6.
                    string[,] DBdataset = new string[int.Parse(sCountList), 9];

                    BeDB.sSelectWord = "select `Date`,`Amount`,`Debit1`,`Debit2`,`Note1`,`Note2`,`Credit1`,`Credit2`,`AutoID` from " + sTable + sWhere + sOrderby;
                    BeDB.DataGetArray("SearchEnterDB-2", ref DBdataset, ref sItem, ref sErr);
                    if (sErr == "")
                    {
                        // The grid is cleared only after both queries have succeeded; on any
                        // failure the previous rows stay on screen.
                        DataGridView1_set();
                        //各行の金額を計算
                        for (int i = 0; i < int.Parse(sCountList); i++)
                        {
                            string sDate = DBdataset[i, 0];
                            string sAmount = DBdataset[i, 1];
                            string sDebit1 = DBdataset[i, 2];
                            string sDebit2 = DBdataset[i, 3];
                            string sNote1 = DBdataset[i, 4];
                            string sNote2 = DBdataset[i, 5];
                            string sCredit1 = DBdataset[i, 6];
                            string sCredit2 = DBdataset[i, 7];
                            int iAmount;
                            if (!int.TryParse(sAmount, out iAmount))
                            {
                                iAmount = 0;
                            }
                            //２段組分離した値を１段化
                            string sGetValue;
                            // Column 5 is left empty, and column 6 gets the AutoID.
                            JoinText(out sGetValue, sDebit1, sDebit2);
                            // Rejoins the two note columns with CRLF, the same way as the debit
                            // and credit pairs.
                            JoinText(out sNote1, sNote1, sNote2);
                            JoinText(out sCredit1, sCredit1, sCredit2);

                            // The amount goes in as an int so that column 1's "#,0" format
                            // applies.
                            DataGridView.Rows.Add(sDate, iAmount, sGetValue, sNote1, sCredit1, "", DBdataset[i, 8]);
                        }
                    }
                }
            }

            // ListCount issues another count(*) to fill the total.
            Label_Count.Text = ListCount();
            //画面変更操作制限解除
            menuStrip1.Enabled = true;
            GroupBox_Search.Enabled = true;
            GroupBox_Enter.Enabled = true;
            Label_Memo.Visible = false;
        }
        //--------------------------------
        // 振替伝票入力スタート押下時（TEXT）
        //--------------------------------
        private void SearchEnterText()
        {
            // In memory mode a search hides rows instead of removing them. Each row is first made
            // visible again, so a new search always starts from the full list.
            DataGridView DataGridView = DataGridView1;

            string JoinParts;
            string DownParts;

            DateTime Day1 = DateTimePicker1.Value;
            DateTime Day2 = DateTimePicker2.Value;
            string Amount1 = TextBox_Amount1.Text;
            string Amount2 = TextBox_Amount2.Text;
            int iAmount1;
            int iAmount2;
            // Unlike SearchEnterDB, an amount range is applied below only when both boxes are
            // non-empty.
            if (!int.TryParse(Amount1, out iAmount1))
            {
                iAmount1 = 0;
            }
            if (!int.TryParse(Amount2, out iAmount2))
            {
                iAmount2 = 0;
            }
            string Word = ComboBox_Debit1.Text;
            string Subword = ComboBox_Debit2.Text;
            string Note = TextBox_Note1.Text;
            string Subnote = TextBox_Note2.Text;
            string CreditWord = ComboBox_Credit1.Text;
            string CreditSubword = ComboBox_Credit2.Text;

            //画面変更操作抑制
            menuStrip1.Enabled = false;
            GroupBox_Search.Enabled = false;
            GroupBox_Enter.Enabled = false;

            //処理中メモ
            Label_Memo.Width = 960;
            Label_Memo.Height = 200;
            Label_Memo.Visible = true;

            // Filters run in the order date, amount, debit, note, credit. The first one that fails
            // hides the row, and bSeachFlag skips the remaining checks.
            for (int RowCount = 0; RowCount < DataGridView.RowCount; RowCount++)
            {
                if (RowCount % 10 == 0)
                {
                    // Updates the banner every 10 rows, and Update repaints it at once, because
                    // this loop holds the UI thread. With 95 rows it shows 0, 10, …, 90, each
                    // against a total of 94.
                    Label_Memo.Text = "検索処理" + "\u3000\u3000" + RowCount.ToString().PadLeft(10, ' ') + "/" + (DataGridView.RowCount - 1).ToString();
                    Label_Memo.Update();
                }

                DataGridView.Rows[RowCount].Visible = true;
                bool bSeachFlag = true;

                DateTime Cell0;
                Cell0 = DateTime.Parse(DataGridView.Rows[RowCount].Cells[0].Value.ToString());
                // The range is inclusive at both ends. SearchDefault and the month buttons set the
                // pickers to whole dates, which compare equal to the parsed cell dates.
                if (Cell0 < Day1 || Day2 < Cell0)
                {
                    DataGridView.Rows[RowCount].Visible = false;
                    bSeachFlag = false;
                }

                //金額
                if (bSeachFlag == true)
                {
                    string Cell1 = DataGridView.Rows[RowCount].Cells[1].Value.ToString();
                    // With 100 and 500 entered, rows with amounts from 100 to 500 stay visible. A
                    // single amount entered alone filters nothing here.
                    if (Cell1 != "" && Amount1 != "" && Amount2 != "")
                    {
                        // Column 1 holds int values put there by this class, so their text parses
                        // back as an int.
                        int iCell1 = int.Parse(Cell1);
                        if (iCell1 < iAmount1 || iAmount2 < iCell1)
                        {
                            DataGridView.Rows[RowCount].Visible = false;
                            bSeachFlag = false;
                        }
                    }
                }

                //借
                if (bSeachFlag == true)
                {
                    if (Word != "" || Subword != "")
                    {
                        // The account and sub-account filters compare the whole upper and lower
                        // parts of the cell, as split by SplitCell.
                        string Cell2 = DataGridView.Rows[RowCount].Cells[2].Value.ToString();
                        SplitCell(Cell2, out JoinParts, out DownParts);

                        if (Word != "" && Word != JoinParts)
                        {
                            DataGridView.Rows[RowCount].Visible = false;
                            bSeachFlag = false;
                        }

                        if (bSeachFlag == true)
                        {
                            if (Subword != "" && Subword != DownParts)
                            {
                                DataGridView.Rows[RowCount].Visible = false;
                                bSeachFlag = false;
                            }
                        }
                    }

                }
                //摘
                if (bSeachFlag == true)
                {
                    if (Note != "" || Subnote != "")
                    {
                        string Cell3 = DataGridView.Rows[RowCount].Cells[3].Value.ToString();
                        SplitCell(Cell3, out JoinParts, out DownParts);
                        // The note filters keep a row when the entered text appears anywhere
                        // inside the upper or lower note.
                        if (Note != "" && JoinParts.IndexOf(Note) < 0)
                        {
                            DataGridView.Rows[RowCount].Visible = false;
                            bSeachFlag = false;
                        }
                        if (bSeachFlag == true)
                        {
                            if (Subnote != "" && DownParts.IndexOf(Subnote) < 0)
                            {
                                DataGridView.Rows[RowCount].Visible = false;
                                bSeachFlag = false;
                            }
                        }
                    }
                }
                //貸
                if (bSeachFlag == true)
                {
                    if (CreditWord != "" || CreditSubword != "")
                    {
                        // The credit filters follow the same rules as the debit ones, using column
                        // 4.
                        string Cell4 = DataGridView.Rows[RowCount].Cells[4].Value.ToString();
                        SplitCell(Cell4, out JoinParts, out DownParts);

                        if (CreditWord != "" && CreditWord != JoinParts)
                        {
                            DataGridView.Rows[RowCount].Visible = false;
                            bSeachFlag = false;
                        }

                        if (bSeachFlag == true)
                        {
                            if (CreditSubword != "" && CreditSubword != DownParts)
                            {
                                DataGridView.Rows[RowCount].Visible = false;
                                bSeachFlag = false;
                            }
                        }
                    }
                }

            }

            // Recounts after filtering so the label shows how many rows remain visible.
            Label_Count.Text = ListCount();
            //画面変更操作制限解除
            menuStrip1.Enabled = true;
            GroupBox_Search.Enabled = true;
            GroupBox_Enter.Enabled = true;
            Label_Memo.Visible = false;
        }
        //--------------------------------
        // 総勘定元帳スタート押下時（DB）
        //--------------------------------
        private void SearchLedgerDB()
        {

            // Builds the ledger for one account in DataGridView2 from the table: an opening row,
            // one row per matching slip with a running balance, a totals row and a closing row.
            string Day1 = DateTimePicker1.Value.ToString("yyyy/MM/dd");
            string Day2 = DateTimePicker2.Value.ToString("yyyy/MM/dd");
            string Amount1 = TextBox_Amount1.Text;
            int iAmount;

            // In the ledger view TextBox_Amount1 is relabelled as the carry-forward amount, and it
            // seeds the running balance.
            if (!int.TryParse(Amount1, out iAmount))
            {
                iAmount = 0;
            }
            string Word = ComboBox_Debit1.Text;
            string Subword = ComboBox_Debit2.Text;
            string CreditWord = ComboBox_Credit1.Text;
            string CreditSubword = ComboBox_Credit2.Text;
            int Debit = 0;
            int Credit = 0;
            int BalPlus = 1;

            // At least one account field must be filled, and a debit account cannot be mixed with
            // a credit field, or the reverse. The pair Debit2 plus Credit2 alone passes; the debit
            // sub-account is then used and Credit2 is ignored.
            if (Word == "" && Subword == "" && CreditWord == "" && CreditSubword == "")
            {
                MessageBox.Show("科目を選択してください");
                return;
            }
            else if (Word != "" && (CreditWord != "" || CreditSubword != ""))
            {
                MessageBox.Show("１つの科目を選択してください");
                return;
            }
            else if (CreditWord != "" && (Word != "" || Subword != ""))
            {
                MessageBox.Show("１つの科目を選択してください");
                return;
            }

            //貸のみ選択はマイナス計算
            if (Word == "" && Subword == "")
            {
                // When only credit fields are filled, they name the account. BalPlus turns to -1
                // when that name is missing from the debit list, so a credit then raises the
                // balance: 1,000 credited gives iAmount - (1000 * -1) = +1,000.
                Word = CreditWord;
                Subword = CreditSubword;
                if (ComboBox_Debit1.FindStringExact(Word) < 0)
                {
                    BalPlus = -1;
                }
            }

            // Shown above the ledger grid, and Print_ToolStripMenuItem repeats it at the top of
            // every printed page.
            Label_ViewLedger.Text = "勘定科目：" + Word + "\r\n" + "補助科目：" + Subword;

            //画面変更操作抑制
            menuStrip1.Enabled = false;
            GroupBox_Search.Enabled = false;
            GroupBox_Enter.Enabled = false;
            //処理中メモ
            Label_Memo.Width = 960;
            Label_Memo.Height = 200;
            Label_Memo.Visible = true;

            //リストの件数
            string sErr = "";
            string sCountList = "";
            //検索where文・一覧順
            string sWhere = "";
            string sOrderby = " order by `Date`,`AutoID`;";

            //日付
            sWhere = sWhere + " where `Date`>='" + Day1 + "' and `Date`<='" + Day2 + "'";
            //勘定科目
            if (Word != "")
            {
                // The account may appear on either side of a slip; the loop below decides which
                // side it is on.
                sWhere = sWhere + " and (`Debit1`='" + SqlText(Word) + "' or `Credit1`='" + SqlText(Word) + "')";
            }
            //補助科目
            if (Subword != "")
            {
                // The sub-account is matched on either side on its own, so a row with the account
                // as debit and the sub-account as credit also matches.
                sWhere = sWhere + " and (`Debit2`='" + SqlText(Subword) + "' or `Credit2`='" + SqlText(Subword) + "')";
            }

            //リストの件数
            BeDB.sSelectWord = "select count(*) from " + sTable + sWhere + ";";
            BeSocket.sAddress = BeDB.UseIP();
            string sPing = BeSocket.PingCheck();
            if (sPing == "Ping IP None" || sPing == "Ping OK")
            {
                BeDB.DataGetString("SearchLedgerDB-1", "", "", ref sCountList, ref sErr);
                if (sErr == "")
                {
                    //リストを検索
                    string[] sItem = new string[8];
                    // Eight columns. The ledger needs no AutoID, since its rows cannot be edited.
                    string[,] DBdataset = new string[int.Parse(sCountList), 8];

                    BeDB.sSelectWord = "select `Date`,`Amount`,`Debit1`,`Debit2`,`Note1`,`Note2`,`Credit1`,`Credit2` from " + sTable + sWhere + sOrderby;
                    BeDB.DataGetArray("SearchLedgerDB-2", ref DBdataset, ref sItem, ref sErr);
                    if (sErr == "")
                    {
                        //表示
                        DataGridView2_set();
                        // The opening row appears only for a positive amount. A negative entry
                        // such as -100 shows no opening row but still starts the balance at -100.
                        if (iAmount > 0)
                        {
                            DataGridView2.Rows.Add("", "", "繰越", "", "", iAmount);
                        }

                        for (int RowCount = 0; RowCount < int.Parse(sCountList); RowCount++)
                        {
                            string sDate = DBdataset[RowCount, 0];
                            string sAmount = DBdataset[RowCount, 1];
                            string sDebit1 = DBdataset[RowCount, 2];
                            string sDebit2 = DBdataset[RowCount, 3];
                            string sNote1 = DBdataset[RowCount, 4];
                            string sNote2 = DBdataset[RowCount, 5];
                            string sCredit1 = DBdataset[RowCount, 6];
                            string sCredit2 = DBdataset[RowCount, 7];
                            int iRowAmount;
                            if (!int.TryParse(sAmount, out iRowAmount))
                            {
                                iRowAmount = 0;
                            }

                            //２段組分離した値を１段化
                            string sGetValue;
                            JoinText(out sGetValue, sNote1, sNote2);

                            // The side is chosen by comparing the account with Debit1 only. When
                            // just a sub-account was chosen, Word is empty, so a row counts as a
                            // debit only if its Debit1 is empty.
                            if (Word == sDebit1)
                            {
                                Debit = Debit + iRowAmount;
                                // Running balance example with BalPlus 1: from 5,000 a 1,000 debit
                                // gives 6,000, and a later 300 credit gives 5,700.
                                iAmount = iAmount + (iRowAmount * BalPlus);
                                JoinText(out sCredit1, sCredit1, sCredit2);
                                // A debit row names the other side of the slip (the credit
                                // account) in the counterpart column, with the amount under debit.
                                DataGridView2.Rows.Add(sDate, sCredit1, sGetValue, iRowAmount, "", iAmount);
                            }
                            else
                            {
                                Credit = Credit + iRowAmount;
                                iAmount = iAmount - (iRowAmount * BalPlus);
                                JoinText(out sDebit1, sDebit1, sDebit2);
                                DataGridView2.Rows.Add(sDate, sDebit1, sGetValue, "", iRowAmount, iAmount);
                            }
                        }

                        // The totals row is added only when at least one side is above zero, and
                        // zero sides are left blank. SearchLedgerText always adds this row.
                        if (Debit > 0 && Credit > 0)
                        {
                            DataGridView2.Rows.Add("", "", "累計", Debit, Credit, "");
                        }
                        else if (Debit > 0 && Credit == 0)
                        {
                            DataGridView2.Rows.Add("", "", "累計", Debit, "", "");
                        }
                        else if (Debit == 0 && Credit > 0)
                        {
                            DataGridView2.Rows.Add("", "", "累計", "", Credit, "");
                        }

                        //最終・繰越
                        DataGridView2.Rows.Add("", "", "繰越", "", "", iAmount);

                        // ListCount is refreshed only when the ledger was built; on a failure the
                        // old count stays.
                        Label_Count.Text = ListCount();
                    }
                }
            }
            //画面変更操作制限解除
            menuStrip1.Enabled = true;
            // Reached on every path after the busy state began, including failed ping or query.
            GroupBox_Search.Enabled = true;
            GroupBox_Enter.Enabled = true;
            Label_Memo.Visible = false;

        }
        //--------------------------------
        // 総勘定元帳スタート押下時（TEXT）
        //--------------------------------
        private void SearchLedgerText()
        {
            // Builds the same ledger as SearchLedgerDB, but reads DataGridView1. It checks every
            // row, including rows hidden by the last entry-view search.
            string JoinParts;
            string DownParts;

            DateTime TargetDate;
            DateTime Day1 = DateTimePicker1.Value;
            DateTime Day2 = DateTimePicker2.Value;
            string Amount1 = TextBox_Amount1.Text;
            int iAmount;
            if (!int.TryParse(Amount1, out iAmount))
            {
                iAmount = 0;
            }
            string Word = ComboBox_Debit1.Text;
            string Subword = ComboBox_Debit2.Text;
            string CreditWord = ComboBox_Credit1.Text;
            string CreditSubword = ComboBox_Credit2.Text;
            int iVal;
            int Debit = 0;
            int Credit = 0;
            int BalPlus = 1;

            if (Word == "" && Subword == "" && CreditWord == "" && CreditSubword == "")
            {
                MessageBox.Show("科目を選択してください");
                return;
            }
            else if (Word != "" && (CreditWord != "" || CreditSubword != ""))
            {
                MessageBox.Show("１つの科目を選択してください");
                return;
            }
            else if (CreditWord != "" && (Word != "" || Subword != ""))
            {
                MessageBox.Show("１つの科目を選択してください");
                return;
            }

            //貸のみ選択はマイナス計算
            if (Word == "" && Subword == "")
            {
                Word = CreditWord;
                Subword = CreditSubword;
                if (ComboBox_Debit1.FindStringExact(Word) < 0)
                {
                    BalPlus = -1;
                }
            }

            Label_ViewLedger.Text = "勘定科目：" + Word + "\r\n" + "補助科目：" + Subword;

            // The ledger grid is cleared before the busy state; an input rejected by the checks
            // above leaves the old ledger shown.
            DataGridView2_set();
            //画面変更操作抑制
            menuStrip1.Enabled = false;
            GroupBox_Search.Enabled = false;
            GroupBox_Enter.Enabled = false;
            //処理中メモ
            Label_Memo.Width = 960;
            Label_Memo.Height = 200;
            Label_Memo.Visible = true;

            // Same opening rule as the DB path: a row appears only for a positive amount, but any
            // amount seeds the balance.
            if (iAmount > 0)
            {
                DataGridView2.Rows.Add("", "", "繰越", "", "", iAmount);
            }

            for (int RowCount = 0; RowCount < DataGridView1.RowCount; RowCount++)
            {

                if (RowCount % 10 == 0)
                {
                    // Progress every 10 rows, repainted at once because the loop holds the UI
                    // thread.
                    Label_Memo.Text = "元帳処理" + "\u3000\u3000" + RowCount.ToString().PadLeft(10, ' ') + "/" + (DataGridView1.RowCount - 1).ToString();
                    Label_Memo.Update();
                }

                // iVal: 1 means the debit side matches, 2 means the credit side matches, 0 means
                // no match and -1 a date outside the range. The credit side is checked only when
                // the debit side did not match, so a row with the account on both sides is posted
                // as a debit.
                iVal = 1;

                //日付
                TargetDate = DateTime.Parse(DataGridView1.Rows[RowCount].Cells[0].Value.ToString());
                // -1 skips both side checks, so a row outside the date range is never posted.
                if (TargetDate < Day1 || Day2 < TargetDate)
                {
                    iVal = -1;
                }
                //借方
                if (iVal == 1)
                {
                    SplitCell(DataGridView1.Rows[RowCount].Cells[2].Value.ToString(), out JoinParts, out DownParts);
                    // An empty Word matches any debit account, so when only a sub-account was
                    // chosen, the lower part alone decides the match.
                    if (Word != "" && Word != JoinParts)
                    {
                        iVal = 0;
                    }
                    if (iVal == 1)
                    {
                        if (Subword != "" && Subword != DownParts)
                        {
                            iVal = 0;
                        }
                    }
                }
                //貸方
                if (iVal == 0)
                {
                    SplitCell(DataGridView1.Rows[RowCount].Cells[4].Value.ToString(), out JoinParts, out DownParts);
                    // The credit side is tried with the same account and sub-account rules when
                    // the debit side failed.
                    if (Word != "" && Word != JoinParts)
                    {
                        iVal = 0;
                    }
                    else
                    {
                        iVal = 2;
                        if (Subword != "" && Subword != DownParts)
                        {
                            iVal = 0;
                        }
                    }
                }

                if (iVal > 0)
                {
                    int iDebitAmount = 0;
                    int iCreditAmount = 0;
                    if (iVal == 1)
                    {
                        // A non-numeric amount cell is posted as 0 and leaves the balance
                        // unchanged.
                        if (!int.TryParse(DataGridView1.Rows[RowCount].Cells[1].Value.ToString(), out iDebitAmount))
                        {
                            iDebitAmount = 0;
                        }
                        Debit = Debit + iDebitAmount;
                        iAmount = iAmount + (iDebitAmount * BalPlus);
                        // The counterpart is copied from column 4 with its CRLF join intact, so it
                        // shows on two lines in the wrapping column.
                        DataGridView2.Rows.Add(DataGridView1.Rows[RowCount].Cells[0].Value, DataGridView1.Rows[RowCount].Cells[4].Value, DataGridView1.Rows[RowCount].Cells[3].Value, iDebitAmount, "", iAmount);

                    }
                    else
                    {

                        if (!int.TryParse(DataGridView1.Rows[RowCount].Cells[1].Value.ToString(), out iCreditAmount))
                        {
                            iCreditAmount = 0;
                        }
                        Credit = Credit + iCreditAmount;
                        iAmount = iAmount - (iCreditAmount * BalPlus);
                        // A credit row shows the debit cell as the counterpart and reduces the
                        // balance by amount × BalPlus.
                        DataGridView2.Rows.Add(DataGridView1.Rows[RowCount].Cells[0].Value, DataGridView1.Rows[RowCount].Cells[2].Value, DataGridView1.Rows[RowCount].Cells[3].Value, "", iCreditAmount, iAmount);
                    }

                }
            }
            // Added even when both totals are 0, unlike SearchLedgerDB.
            DataGridView2.Rows.Add("", "", "累計", Debit, Credit, "");

            //最終・繰越
            DataGridView2.Rows.Add("", "", "繰越", "", "", iAmount);

            // Counts DataGridView2 rows, since DataGridView1 is hidden in this view.
            Label_Count.Text = ListCount();
            //画面変更操作制限解除
            menuStrip1.Enabled = true;
            GroupBox_Search.Enabled = true;
            GroupBox_Enter.Enabled = true;
            Label_Memo.Visible = false;

        }
        //--------------------------------
        // 検索条件スタート押下時
        //--------------------------------
        private void Button_Search_MouseDown(object sender, MouseEventArgs e)
        {
            // GroupBox_Enter is visible only in the entry view, so its visibility chooses between
            // slip search and ledger build.
            if (GroupBox_Enter.Visible == true)
            {
                //振替伝票入力スタート
                if (BeDB.sUseDB == "未使用")
                {
                    SearchEnterText();
                }
                else
                {
                    SearchEnterDB();
                    // SearchEnterDB rebuilds the grid, so the row index held in TextBox_Row may
                    // now point at a different slip. EntryDefault clears it along with the other
                    // entry fields.
                    EntryDefault();
                }
            }
            else
            {
                //総勘定元帳スタート
                if (BeDB.sUseDB == "未使用")
                {
                    SearchLedgerText();
                }
                else
                {
                    SearchLedgerDB();
                }
            }
        }
        //--------------------------------
        // ①DateTimePicker右横 当月ボタン押下時
        //--------------------------------
        private void Button_ThisMonth_MouseDown(object sender, MouseEventArgs e)
        {
            // Sets the range to the whole current month.
            DateMonth(DateTime.Now);
        }
        //--------------------------------
        // ②DateTimePicker右横 本日ボタン押下時
        //--------------------------------
        private void Button_Today1_MouseDown(object sender, MouseEventArgs e)
        {
            // Both ends become today, which limits the search to one day.
            DateTimePicker1.Value = DateTime.Now.Date;
            DateTimePicker2.Value = DateTime.Now.Date;
        }
        //--------------------------------
        // DateTimePicker1左横 前月ボタン押下時
        //--------------------------------
        private void Button_PreviousMonth1_MouseDown(object sender, MouseEventArgs e)
        {
            // Steps the start back one month and snaps to the first day of that month.
            DateMonth1(DateTimePicker1.Value.AddMonths(-1));
        }
        //--------------------------------
        // DateTimePicker1右横 翌月ボタン押下時
        //--------------------------------
        private void Button_NextMonth1_MouseDown(object sender, MouseEventArgs e)
        {
            DateMonth1(DateTimePicker1.Value.AddMonths(1));
        }
        //--------------------------------
        // DateTimePicker2左横 前月ボタン押下時
        //--------------------------------
        private void Button_PreviousMonth2_MouseDown(object sender, MouseEventArgs e)
        {
            DateMonth2(DateTimePicker2.Value.AddMonths(-1));
        }
        //--------------------------------
        // DateTimePicker2右横 翌月ボタン押下時
        //--------------------------------
        private void Button_NextMonth2_MouseDown(object sender, MouseEventArgs e)
        {
            DateMonth2(DateTimePicker2.Value.AddMonths(1));
        }

        ///--------------------------------
        /// <summary>
        /// 入力関連の処理
        /// </summary>
        ///--------------------------------
        ///
        //--------------------------------
        // ①入力内容クリアボタン押下時
        //--------------------------------
        private void EntryDefault()
        {
            // Clears the entry fields and the selection. It reads TextBox_Row before clearing it,
            // so it can remove the violet highlight from that row.
            DataGridView DataGridView = DataGridView1;

            int iRowNo;
            //リストの着色を初期化
            if (int.TryParse(TextBox_Row.Text, out iRowNo))
            {
                // The guard keeps a stale index from going past the end after rows were removed or
                // the grid was rebuilt.
                if (iRowNo < DataGridView.RowCount)
                {
                    for (int iColomunNo = 0; iColomunNo < DataGridView.ColumnCount; iColomunNo++)
                    {
                        // White and yellow are the colours DataGridView1_set gives every column,
                        // so this undoes the selection highlight.
                        DataGridView.Rows[iRowNo].Cells[iColomunNo].Style.BackColor = Color.White;
                        DataGridView.Rows[iRowNo].Cells[iColomunNo].Style.SelectionBackColor = Color.Yellow;
                    }
                }
            }

            //日付
            DateTimePicker01.Value = DateTime.Now.Date;
            TextBox_Amount01.Text = "";
            ComboBox_Credit01.Text = "";
            ComboBox_Credit02.Text = "";
            TextBox_Note01.Text = "";
            TextBox_Note02.Text = "";
            ComboBox_Debit01.Text = "";
            ComboBox_Debit02.Text = "";
            TextBox_AutoID.Text = "";
            // With TextBox_Row empty, delete, overwrite and the up/down buttons refuse to act
            // until a row is double-clicked again.
            TextBox_Row.Text = "";

        }
        //--------------------------------
        // DateTimePicker01右横 本日ボタン押下時
        //--------------------------------
        private void Button_Today01_MouseDown(object sender, MouseEventArgs e)
        {
            DateTimePicker01.Value = DateTime.Now.Date;
        }
        //--------------------------------
        // 削除ボタン押下時
        //--------------------------------
        private void Button_Delete01_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView DataGridView = DataGridView1;

            // Both values come from a left double-click on a row in
            // DataGridView1_CellMouseDoubleClick.
            string AutoID = TextBox_AutoID.Text;
            string Row = TextBox_Row.Text;
            int iRowNo;
            DialogResult result;

            //リストを選択してない場合は処理無し
            if (!int.TryParse(Row, out iRowNo))
            {
                // Nothing is selected until a row has been double-clicked; the check uses the text
                // of TextBox_Row.
                MessageBox.Show("リストを選択してから削除してください");
                return;
            }

            //削除してよいか確認
            result = MessageBox.Show("選択行を削除しますか？",
            this.Text,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);

            //ノー選択時はキャンセル
            if (result == DialogResult.Yes)
            {
                // In DB mode the row is deleted from the table by its AutoID before anything is
                // removed from the grid.
                if (BeDB.sUseDB != "未使用")
                {
                    string sErr = "";

                    BeDB.sUpdateWord = "delete from " + sTable + " where `AutoID`=" + AutoID +";";
                    BeSocket.sAddress = BeDB.UseIP();
                    string sPing = BeSocket.PingCheck();
                    if (sPing == "Ping IP None" || sPing == "Ping OK")
                    { 
                        // Any failure text comes back in sErr and stops the handler before the
                        // grid is touched.
                        BeDB.DataPut("Button_Delete01-1", ref sErr);
                        if (sErr != "")
                        {
                            MessageBox.Show("選択行の削除に失敗しました" + "\r\n" + sErr);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("接続エラー" + sPing, "削除を実行", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }

                // The grid row is removed only once the DB step has succeeded; in in-memory mode
                // it is the only step.
                DataGridView.Rows.RemoveAt(iRowNo);

                EntryDefault();
                // Recounts so the shown and total counts drop by one.
                Label_Count.Text = ListCount();

                MessageBox.Show("削除しました");
            }
        }
        //--------------------------------
        //リスト上下段入替リストをセット
        //--------------------------------
        private void ListChange(int iRow, int k)
        {
            //入替
            DataGridView DataGridView = DataGridView1;
            // Swaps the slip at iRow with its neighbour at iRow + k, where k is -1 for up and +1
            // for down. Cells 0 to 4 move, while AutoID in cell 6 stays with the position; in DB
            // mode the two records exchange AutoIDs so the grid stays consistent.
            string TempDate;
            string TempAmount;
            string TempDebit;
            string TempNote;
            string TempCredit;

            if (BeDB.sUseDB != "未使用")
            {
                string sErr = "";
                // Set only when the commit reports no error; otherwise the grid is left as it was.
                bool bChanged = false;
                //データベース接続
                BeDB.sUpdateWord =
                 "update " + sTable + " set `AutoID`=0 where `AutoID`="
                 + DataGridView.Rows[iRow].Cells[6].Value.ToString()
                 + ";update " + sTable + " set `AutoID`="
                 + DataGridView.Rows[iRow].Cells[6].Value.ToString()
                 + " where `AutoID`="
                 + DataGridView.Rows[iRow + k].Cells[6].Value.ToString()
                 + ";update " + sTable + " set `AutoID`="
                 + DataGridView.Rows[iRow + k].Cells[6].Value.ToString()
                 + " where `AutoID`=0"
                 + ";";
                BeSocket.sAddress = BeDB.UseIP();
                string sPing = BeSocket.PingCheck();
                if (sPing == "Ping IP None" || sPing == "Ping OK")
                {
                    // The sequence is DBopen, DBtransaction, DataPut2, then DBcommit or
                    // DBrollback, then DBclose, so all three updates land together or not at all.
                    // FileOpenToDB uses the same sequence.
                    BeDB.DBopen(ref sErr);
                    if (sErr == "")
                    {
                        //トランザクション開始
                        BeDB.DBtransaction(ref sErr);
                        //入替実行
                        BeDB.DataPut2("ListChange-1", ref sErr);
                        // On an error the transaction is rolled back, and bChanged stays false.
                        if (sErr != "")
                        {
                            MessageBox.Show("入替に失敗しました" + "\r\n" + sErr);
                            BeDB.DBrollback(ref sErr);
                        }
                        else
                        {
                            // The close below runs whether the commit succeeded or not.
                            BeDB.DBcommit(ref sErr);
                            bChanged = (sErr == "");
                        }
                        BeDB.DBclose(ref sErr);
                    }
                }
                else
                {
                    MessageBox.Show("接続エラー" + sPing, "入替を実行", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                //DBの入替ができなかった時はリストもそのまま
                if (!bChanged)
                {
                    // In DB mode the grid swap below happens only after the table swap has
                    // committed.
                    return;
                }
            }

            // Copies row iRow as text before it is overwritten by its neighbour.
            TempDate = DataGridView.Rows[iRow].Cells[0].Value.ToString();
            TempAmount =DataGridView.Rows[iRow].Cells[1].Value.ToString();
            TempDebit =DataGridView.Rows[iRow].Cells[2].Value.ToString();
            TempNote = DataGridView.Rows[iRow].Cells[3].Value.ToString();
            TempCredit = DataGridView.Rows[iRow].Cells[4].Value.ToString();

            //入替実行
            int iAmount;
            // Amounts go back as ints so column 1's "#,0" format still applies; string values
            // would skip it.
            if (!int.TryParse(DataGridView.Rows[iRow + k].Cells[1].Value.ToString(), out iAmount))
            {
                iAmount = 0;
            }

            DataGridView.Rows[iRow].Cells[0].Value = DataGridView.Rows[iRow + k].Cells[0].Value;
            DataGridView.Rows[iRow].Cells[1].Value = iAmount;
            DataGridView.Rows[iRow].Cells[2].Value = DataGridView.Rows[iRow + k].Cells[2].Value;
            DataGridView.Rows[iRow].Cells[3].Value = DataGridView.Rows[iRow + k].Cells[3].Value;
            DataGridView.Rows[iRow].Cells[4].Value = DataGridView.Rows[iRow + k].Cells[4].Value;

            if (!int.TryParse(TempAmount, out iAmount))
            {
                iAmount = 0;
            }

            DataGridView.Rows[iRow + k].Cells[0].Value = TempDate;
            DataGridView.Rows[iRow + k].Cells[1].Value = iAmount;
            DataGridView.Rows[iRow + k].Cells[2].Value = TempDebit;
            DataGridView.Rows[iRow + k].Cells[3].Value = TempNote;
            DataGridView.Rows[iRow + k].Cells[4].Value = TempCredit;

            //選択行の着色
            if (iRow < DataGridView.RowCount)
            {
                // The old position goes back to white and yellow, and the moved slip's new
                // position turns violet below.
                for (int iColomunNo = 0; iColomunNo < DataGridView.ColumnCount; iColomunNo++)
                {
                    DataGridView.Rows[iRow].Cells[iColomunNo].Style.BackColor = Color.White;
                    DataGridView.Rows[iRow].Cells[iColomunNo].Style.SelectionBackColor = Color.Yellow;
                }
            }

            // The selection follows the moved slip, so pressing ▲ or ▼ again keeps moving the same
            // record.
            TextBox_AutoID.Text = DataGridView.Rows[iRow + k].Cells[6].Value.ToString();
            TextBox_Row.Text = (iRow + k).ToString();

            if (iRow + k < DataGridView.RowCount)
            {
                for (int iColomunNo = 0; iColomunNo < DataGridView.ColumnCount; iColomunNo++)
                {
                    DataGridView.Rows[iRow + k].Cells[iColomunNo].Style.BackColor = Color.Violet;
                    DataGridView.Rows[iRow + k].Cells[iColomunNo].Style.SelectionBackColor = Color.Violet;
                }
            }

        }
        ///--------------------------------
        /// <summary>
        /// 入力関連の処理
        /// </summary>
        ///--------------------------------
        ///
        //--------------------------------
        // ▲ボタン押下時
        //--------------------------------
        private void Button_Up01_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView DataGridView = DataGridView1;

            // TextBox_Row is read-only and only written by this class, so its non-empty text is
            // always digits for int.Parse.
            string Row = TextBox_Row.Text;

            if (Row == "")
            {
                MessageBox.Show("リストを選択してください");
                return;
            }

            // Row 0 has no row above it.
            if (int.Parse(Row) == 0)
            {
                MessageBox.Show("選択されたデータは上に移動できません");
                return;
            }

            //日付が違う行への移動判定
            if (DataGridView.Rows[int.Parse(Row)].Cells[0].Value.ToString() != DataGridView.Rows[int.Parse(Row) - 1].Cells[0].Value.ToString())
            {
                // A swap is allowed only within one date, compared as cell text. Order between
                // dates comes from the date sorting, so a move across dates would be undone by the
                // next date sort or DB search.
                MessageBox.Show("選択されたデータと上段のデータは日付が異なります");
                return;
            }

            // k = -1 swaps with the row above.
            ListChange(int.Parse(Row), -1);


        }
        //--------------------------------
        // ▼ボタン押下時
        //--------------------------------
        private void Button_Down01_MouseDown(object sender, MouseEventArgs e)
        {
            // Same checks as Button_Up01_MouseDown, mirrored for the row below.
            DataGridView DataGridView = DataGridView1;
            string Row = TextBox_Row.Text;

            if (Row == "")
            {
                MessageBox.Show("リストを選択してください");
                return;
            }

            // The last row has no row below it.
            if (int.Parse(Row) == DataGridView.RowCount - 1)
            {
                MessageBox.Show("選択されたデータは下に移動できません");
                return;
            }

            //日付が違う行への移動判定
            if (DataGridView.Rows[int.Parse(Row)].Cells[0].Value.ToString() != DataGridView.Rows[int.Parse(Row) + 1].Cells[0].Value.ToString())
            {
                MessageBox.Show("選択されたデータと下段のデータは日付が異なります");
                return;
            }

            // k = +1 swaps with the row below.
            ListChange(int.Parse(Row), 1);

        }
        //--------------------------------
        // ②入力内容クリアボタン押下時
        //--------------------------------
        private void Button_Clear01_MouseDown(object sender, MouseEventArgs e)
        {

            // Clears the entry fields and the row highlight without touching the data.
            EntryDefault();
        }
        //--------------------------------
        // 上書きボタン押下時
        //--------------------------------
        private void Button_Write01_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView DataGridView = DataGridView1;

            // AutoID and Row are set by a left double-click and identify the slip being
            // overwritten.
            string AutoID = TextBox_AutoID.Text;
            string Row = TextBox_Row.Text;
            string Day = DateTimePicker01.Value.ToString("yyyy/MM/dd");
            string Amount = TextBox_Amount01.Text;
            string Debit1 = ComboBox_Debit01.Text;
            string Debit2 = ComboBox_Debit02.Text;
            string Note1 = TextBox_Note01.Text;
            string Note2 = TextBox_Note02.Text;
            string Credit1 = ComboBox_Credit01.Text;
            string Credit2 = ComboBox_Credit02.Text;
            int iRowNo;
            DialogResult result;
            string sErr = "";
            int iAmount;

            // Without a selected row, there is nothing to overwrite.
            if (!int.TryParse(Row, out iRowNo))
            {
                MessageBox.Show("リストをＷクリックして選択し、内容を修正した後に上書してください");
                return;
            }

            //上書きしてよいか確認
            result = MessageBox.Show("入力内容を上書きします",
                this.Text,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button2);

            //ノー選択時はキャンセル
            if (result == DialogResult.Cancel)
            {
                // The default button is Cancel, so pressing Enter does not overwrite.
                return;
            }

            //金額で”数値以外”を入力したとき0円になる（リスト表に入力チェック抑制済み）
            if (!int.TryParse(Amount, out iAmount))
            {
                // A non-numeric or empty amount is stored as 0.
                iAmount = 0;
            }

            // In memory mode only the grid row changes; the Row and AutoID cells keep their
            // values.
            if (BeDB.sUseDB == "未使用")
            {
                //２段組分離した値を１段化
                JoinText(out Debit1, Debit1, Debit2);
                JoinText(out Note1, Note1, Note2);
                JoinText(out Credit1, Credit1, Credit2);

                // The date is stored as yyyy/MM/dd text, the same form the file loaders and
                // SearchEnterDB put in column 0.
                DataGridView.Rows[iRowNo].Cells[0].Value = Day;
                DataGridView.Rows[iRowNo].Cells[1].Value = iAmount;
                DataGridView.Rows[iRowNo].Cells[2].Value = Debit1;
                DataGridView.Rows[iRowNo].Cells[3].Value = Note1;
                DataGridView.Rows[iRowNo].Cells[4].Value = Credit1;

            }
            else
            {
                //振替伝票の上書
                BeDB.sUpdateWord =
                 "update " + sTable + " set"
                 + " `Date`='" + Day + "'"
                 + ",`Amount`=" + iAmount + ""
                 + ",`Debit1`='" + SqlText(Debit1) + "'"
                 + ",`Debit2`='" + SqlText(Debit2) + "'"
                 + ",`Note1`='" + SqlText(Note1) + "'"
                 + ",`Note2`='" + SqlText(Note2) + "'"
                 + ",`Credit1`='" + SqlText(Credit1) + "'"
                 + ",`Credit2`='" + SqlText(Credit2) + "'"
                 + ",`UpdateTime`='" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "'"
                 + " where `AutoID`=" + AutoID + "";
                // The DB update keeps upper and lower parts in separate columns and stamps
                // UpdateTime; the grid row is updated only after DataPut reports no error.
                BeSocket.sAddress = BeDB.UseIP();
                string sPing = BeSocket.PingCheck();
                if (sPing == "Ping IP None" || sPing == "Ping OK")
                {
                    BeDB.DataPut("Button_Write01-1", ref sErr);
                    if (sErr == "")
                    {
                        //２段組分離した値を１段化
                        JoinText(out Debit1, Debit1, Debit2);
                        JoinText(out Note1, Note1, Note2);
                        JoinText(out Credit1, Credit1, Credit2);

                        DataGridView.Rows[iRowNo].Cells[0].Value = Day;
                        DataGridView.Rows[iRowNo].Cells[1].Value = iAmount;
                        DataGridView.Rows[iRowNo].Cells[2].Value = Debit1;
                        DataGridView.Rows[iRowNo].Cells[3].Value = Note1;
                        DataGridView.Rows[iRowNo].Cells[4].Value = Credit1;
                    }
                    else
                    {

                        // On failure the entry fields keep the user's values, since the return
                        // skips EntryDefault.
                        MessageBox.Show("上書きに失敗しました" + "\r\n" + sErr);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("接続エラー" + sPing, "上書を実行", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            EntryDefault();//入力内容をクリアすると着色も元に戻る

        }
        //--------------------------------
        // 新規ボタン押下時
        //--------------------------------
        private void Button_Write02_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView DataGridView = DataGridView1;

            // The new slip is built from the entry fields alone; no row has to be selected.
            string Day = DateTimePicker01.Value.ToString("yyyy/MM/dd");
            string Amount = TextBox_Amount01.Text;
            string Debit1 = ComboBox_Debit01.Text;
            string Debit2 = ComboBox_Debit02.Text;
            string Note1 = TextBox_Note01.Text;
            string Note2 = TextBox_Note02.Text;
            string Credit1 = ComboBox_Credit01.Text;
            string Credit2 = ComboBox_Credit02.Text;
            int iAmount;
            DialogResult result;

            //日付・金額で”数値以外”を入力したとき0円になる（リスト表に入力チェック抑制済み）
            if (!int.TryParse(Amount, out iAmount))
            {
                // A non-numeric or empty amount becomes 0.
                iAmount = 0;
            }

            //新規登録してよいか確認
            result = MessageBox.Show("入力内容を新規で追加します",
            this.Text,
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Information,
            MessageBoxDefaultButton.Button2);

            //ノー選択時はキャンセル
            if (result == DialogResult.Cancel)
            {
                // The default button is Cancel, so pressing Enter adds nothing.
                return;
            }

            //デフォルトのデータベース
            if (BeDB.sUseDB == "未使用")
            {
                //２段組分離した値を１段化
                JoinText(out Debit1, Debit1, Debit2);
                JoinText(out Note1, Note1, Note2);
                JoinText(out Credit1, Credit1, Credit2);

                // The Row column gets the grid's row count before the add, which is the new row's
                // index; AutoID stays empty in memory mode.
                DataGridView.Rows.Add(Day, iAmount, Debit1, Note1, Credit1, DataGridView.RowCount, "");
            }
            else
            {
                //振替伝票の新規追加
                string sLastAutoID = "";
                // The next AutoID is computed here from the current maximum, not by the database.
                string sErr = "";
                //MySQL・SQLserver共通
                BeSocket.sAddress = BeDB.UseIP();
                string sPing = BeSocket.PingCheck();
                if (sPing == "Ping IP None" || sPing == "Ping OK")
                {
                    // Reads the highest AutoID. An empty table gives "" and, through the "0"
                    // default below, a first AutoID of 1.
                    BeDB.sSelectWord = "select $top1$ `AutoID` from " + sTable + " order by `AutoID` desc $limit1$;";
                    BeDB.DataGetString("Button_Write02-1", "", "", ref sLastAutoID, ref sErr);
                    if (sErr == "")
                    {
                        if (sLastAutoID == "")
                        {
                            sLastAutoID = "0";
                        }
                        BeDB.sUpdateWord =
                            "insert into " + sTable + " (`Date`,`Amount`,`Debit1`,`Debit2`,`Note1`,`Note2`,`Credit1`,`Credit2`,`AutoID`)"
                          + " values('" + Day + "'" + "," + iAmount + ",'" + SqlText(Debit1) + "','" + SqlText(Debit2) + "','" + SqlText(Note1) + "','" + SqlText(Note2) + "','" + SqlText(Credit1) + "','" + SqlText(Credit2) + "'," + (int.Parse(sLastAutoID) + 1) + ");";
                        // After the insert, SearchEnterDB reloads the grid with the current search
                        // fields, so the new slip appears only if it matches them.
                        BeDB.DataPut("Button_Write02-2", ref sErr);
                        if (sErr == "")
                        {
                            SearchEnterDB();
                        }
                        else
                        {

                            MessageBox.Show("新規追加に失敗しました" + "\r\n" + sErr);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("新規追加前の読込に失敗しました" + "\r\n" + sErr);
                        return;

                    }
                }
                else
                {
                    MessageBox.Show("接続エラー" + sPing, "新規追加を実行", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }
            //データベースが未使用は日付で見やすくソート
            if (BeDB.sUseDB == "未使用")
            {
                // Passes column indexes 0, 5 and 1 to DataGridViewSort, so the row added at the
                // end moves into place among the other rows by date.
                DataGridView1.Sort(new DataGridViewSort(SortOrder.Ascending, 0,5,1));
            }

            EntryDefault();//入力内容をクリアすると着色も元に戻る
            // Recounts so the total includes the new slip.
            Label_Count.Text = ListCount();
        }
        //--------------------------------
        // ファイルを開く
        //--------------------------------
        private void FileOpenToDB()
        {

            // Imports a CSV into the table. It uses the same format FileSave writes: a header
            // line, then date, amount and six quoted text fields per line.
            string Day = "";
            string Amount = "";
            string Debit1 = "";
            string Debit2 = "";
            string Note1 = "";
            string Note2 = "";
            string Credit1 = "";
            string Credit2 = "";
            int iAmount;

            string sLastAutoID = "";
            string sErr = "";
            int iHeadID = 0;

            // Reset empties FileName. If the dialog is cancelled, it stays "", the StreamReader
            // throws, and the catch below restores the UI without a message.
            openFileDialog1.Reset();                  //開く前に前回の情報が残らないようリセット
            openFileDialog1.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            openFileDialog1.ShowDialog();

            try
            {
                //画面変更操作制限
                menuStrip1.Enabled = false;
                // The UI stays locked until the end of the try block or the catch.
                GroupBox_Search.Enabled = false;
                GroupBox_Enter.Enabled = false;

                Label_Memo.Width = 960;
                Label_Memo.Height = 200;
                Label_Memo.Visible = true;

                //一旦リストを消去
                dComboBoxDebit1.Clear();
                // Emptied here and rebuilt by ComboBoxList after the import, so the lists reflect
                // the table afterwards.
                dComboBoxDebit2.Clear();
                dComboBoxCredit1.Clear();
                dComboBoxCredit2.Clear();

                // Encoding.Default is the same encoding FileSave writes with, so a saved file
                // reads back with the same characters.
                StreamReader sr = new StreamReader(openFileDialog1.FileName, Encoding.Default);
                string AllBuffer = sr.ReadToEnd();
                sr.Close();

                //リスト作成（レコードを分割）
                AllBuffer = AllBuffer.Replace("\r", "");
                char[] c2 = { '\n' };
                string[] Record = AllBuffer.Split(c2);

                //MySQL・SQLserver共通
                string sPing;
                BeSocket.sAddress = BeDB.UseIP();
                // A failed ping skips the import entirely and is reported as a failure below.
                sPing = BeSocket.PingCheck();
                if (sPing == "Ping IP None" || sPing == "Ping OK")
                {
                    BeDB.sSelectWord = "select $top1$ `AutoID` from " + sTable + " order by `AutoID` desc $limit1$;";
                    BeDB.DataGetString("FileOpenToSQL-1", "", "", ref sLastAutoID, ref sErr);
                    if (sErr == "")
                    {
                        // Imported rows continue numbering from the table's highest AutoID. With a
                        // maximum of 40, three lines become 41, 42 and 43.
                        if (!int.TryParse(sLastAutoID, out iHeadID))
                        {
                            iHeadID = 0;
                        }
                    }

                    //最初のループ前にトランザクション開始
                    BeDB.DBopen(ref sErr);
                    // One transaction covers all lines, so a failing insert rolls back every line
                    // of this file.
                    BeDB.DBtransaction(ref sErr);
                    // The piece after the last newline is empty for a file that ends in a newline,
                    // and is skipped by the field count; a last line without a newline is imported.
                    for (int h = 0; h < Record.Length; h++)
                    {
                        if (h % 10 == 0)
                        {
                            // The total shown is Record.Length - 2, which leaves out one header
                            // line and the empty piece after the final newline.
                            Label_Memo.Text = "ファイル読込" + "\u3000\u3000" + h.ToString().PadLeft(10, ' ') + "/" + (Record.Length - 2).ToString();
                            Label_Memo.Update();
                        }

                        //出力行の中味が同じは判定しない
                        if (sTitle != Record[h].Replace("\"", "_") && sTitle.Replace("_", "") != Record[h])
                        {
                            //引用符の外のカンマで分割してから引用符を削除
                            string[] sBuff = Regex.Split(Record[h], ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                            for (int f = 0; f < sBuff.Length; f++) { sBuff[f] = sBuff[f].Replace("\"", ""); }
                            // Only lines with exactly 8 fields are imported. A blank line, with 1
                            // field, or any other count is skipped without a message.
                            if (sBuff.Length == 8)
                            {
                                Day = sBuff[0];
                                Amount = sBuff[1];
                                Debit1 = sBuff[2];
                                Debit2 = sBuff[3];
                                Note1 = sBuff[4];
                                Note2 = sBuff[5];
                                Credit1 = sBuff[6];
                                Credit2 = sBuff[7];

                                //金額で”数値以外”を入力したとき0円になる（リスト表に入力チェック抑制済み）
                                if (!int.TryParse(Amount, out iAmount))
                                {
                                    iAmount = 0;
                                }

                                // Increases only for imported lines, so skipped lines leave no
                                // gaps in AutoID.
                                iHeadID = iHeadID + 1;

                                //振替伝票入力
                                BeDB.sUpdateWord =
                                "insert into " + sTable + "(`Date`,`Amount`,`Debit1`,`Debit2`,`Note1`,`Note2`,`Credit1`,`Credit2`,`AutoID`)" +
                                 "values(" +
                                 "'" + SqlText(Day) + "'" + "," +
                                 iAmount + "," +
                                 "'" + SqlText(Debit1) + "'" + "," +
                                 "'" + SqlText(Debit2) + "'" + "," +
                                 "'" + SqlText(Note1) + "'" + "," +
                                 "'" + SqlText(Note2) + "'" + "," +
                                 "'" + SqlText(Credit1) + "'" + "," +
                                 "'" + SqlText(Credit2) + "'" + "," +
                                 iHeadID +
                                 ");";
                                // The first failing insert ends the loop with sErr set, which
                                // leads to the rollback below.
                                BeDB.DataPut2("FileOpenToSQL-2", ref sErr);
                                if (sErr != "")
                                {
                                    break;
                                }
                            }
                        }
                    }
                    //最後にコミット・クローズ
                    if (sErr != "")
                    {
                        // sErr is passed to the rollback by ref, so the text that caused it may be
                        // replaced by the rollback's own result before the final message is
                        // chosen.
                        BeDB.DBrollback(ref sErr);
                    }
                    else
                    {
                        BeDB.DBcommit(ref sErr);
                    }
                    // Closes the connection after either outcome.
                    BeDB.DBclose(ref sErr);

                }
                else
                {
                    MessageBox.Show("接続エラー" + sPing, "読込を実行", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Marks the import as failed so the message below reports it.
                    sErr = sPing;
                }

                //借方の科目とかリストは自動で作成されるので修正は不要
                ComboBoxList();

                //入力内容をクリア
                SearchDefault();
                // SearchDefault resets the range to the dates now in the table; EntryDefault drops
                // any selection.
                EntryDefault();
                Label_Count.Text = ListCount();
                //画面変更操作制限
                menuStrip1.Enabled = true;
                GroupBox_Search.Enabled = true;
                GroupBox_Enter.Enabled = true;
                Label_Memo.Visible = false;

                // The message depends only on sErr after rollback or commit and close.
                if (sErr == "")
                {
                    MessageBox.Show("ファイル名：" + "\r\n" + openFileDialog1.FileName + "\r\n" + "を読込しました。");
                }
                else
                {
                    MessageBox.Show("ファイル名：" + "\r\n" + openFileDialog1.FileName + "\r\n" + "の読込に失敗しました。");
                }

            }
            catch (Exception err)
            {
                //エラー発生時ﾌｧｲﾙ指定してなかったら画面削除
                menuStrip1.Enabled = true;
                // The catch undoes the lock taken at the start of the try, whatever step failed.
                GroupBox_Search.Enabled = true;
                GroupBox_Enter.Enabled = true;
                Label_Memo.Visible = false;
                //ﾌｧｲﾙ指定して読めなかった時は知らせる
                if (openFileDialog1.FileName != "")
                {
                    // A failure with a chosen file is reported with the exception text; a
                    // cancelled dialog is not.
                    MessageBox.Show("ファイル名：" + "\r\n" + openFileDialog1.FileName + "\r\n" + "の読込に失敗しました。" + "\r\n" + err.Message);
                }
            }
        }
        //--------------------------------
        // ファイルを開く
        //--------------------------------
        private void FileOpenToText()
        {

            // Same cancel behaviour as FileOpenToDB: an empty FileName throws, and the catch ends
            // silently.
            openFileDialog1.Reset();                  //開く前に前回の情報が残らないようリセット
            openFileDialog1.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            openFileDialog1.ShowDialog();

            try
            {
                //画面変更操作制限
                menuStrip1.Enabled = false;
                GroupBox_Search.Enabled = false;
                GroupBox_Enter.Enabled = false;

                Label_Memo.Width = 960;
                Label_Memo.Height = 200;
                Label_Memo.Visible = true;

                //一旦リストを消去
                dComboBoxDebit1.Clear();
                // Emptied and rebuilt by ComboBoxList from all grid rows after the load.
                dComboBoxDebit2.Clear();
                dComboBoxCredit1.Clear();
                dComboBoxCredit2.Clear();

                // Rows are appended to the grid as it stands; nothing is cleared, so opening two
                // files merges them.
                DataGridView DataGridView = DataGridView1;
                StreamReader sr = new StreamReader(openFileDialog1.FileName, Encoding.Default);
                string AllBuffer = sr.ReadToEnd();
                sr.Close();

                //リスト作成（レコードを分割）
                AllBuffer = AllBuffer.Replace("\r", "");
                char[] c2 = { '\n' };
                // Same line splitting as FileOpenToDB, after CR removal.
                string[] Record = AllBuffer.Split(c2);

                string Day;
                string Amount;
                int iAmount;
                string Debit1;
                string Debit2;
                string Note1;
                string Note2;
                string Credit1;
                string Credit2;

                // Same header skip, quote-aware split and 8-field check as FileOpenToDB.
                for (int h = 0; h < Record.Length; h++)
                {
                    if (h % 10 == 0)
                    {
                        Label_Memo.Text = "ファイル読込" + "\u3000\u3000" + h.ToString().PadLeft(10, ' ') + "/" + (Record.Length - 2).ToString();
                        Label_Memo.Update();
                    }
                    //出力行の中味が同じは判定しない
                    if (sTitle != Record[h].Replace("\"", "_") && sTitle.Replace("_", "") != Record[h])
                    {
                        //引用符の外のカンマで分割してから引用符を削除
                        string[] sBuff = Regex.Split(Record[h], ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                        for (int f = 0; f < sBuff.Length; f++) { sBuff[f] = sBuff[f].Replace("\"", ""); }
                        //項目数のチェック
                        if (sBuff.Length == 8)
                        {
                            // Fields are read in FileSave's column order: date, amount, debit
                            // upper and lower, note upper and lower, credit upper and lower.
                            Day = sBuff[0];
                            Amount = sBuff[1];
                            Debit1 = sBuff[2];
                            Debit2 = sBuff[3];
                            Note1 = sBuff[4];
                            Note2 = sBuff[5];
                            Credit1 = sBuff[6];
                            Credit2 = sBuff[7];

                            //金額で”数値以外”を入力したとき0円になる（リスト表に入力チェック抑制済み）
                            if (!int.TryParse(Amount, out iAmount))
                            {
                                iAmount = 0;
                            }
                            //２段組分離した値を１段化
                            JoinText(out Debit1, Debit1, Debit2);
                            JoinText(out Note1, Note1, Note2);
                            JoinText(out Credit1, Credit1, Credit2);

                            DataGridView.Rows.Add(Day, iAmount, Debit1, Note1, Credit1, (h - 1), "");
                        }
                    }
                }

                //借方の科目とかリストは自動で作成されるので修正は不要
                ComboBoxList();

                //入力内容をクリア
                SearchDefault();
                EntryDefault();
                Label_Count.Text = ListCount();
                //画面変更操作制限
                menuStrip1.Enabled = true;
                GroupBox_Search.Enabled = true;
                GroupBox_Enter.Enabled = true;
                Label_Memo.Visible = false;
                // Shown only on success; errors go to the catch.
                MessageBox.Show("ファイル名：" + "\r\n" + openFileDialog1.FileName + "\r\n" + "を読込しました。");
            }
            catch (Exception err)
            {
                //エラー発生時
                menuStrip1.Enabled = true;
                GroupBox_Search.Enabled = true;
                GroupBox_Enter.Enabled = true;
                Label_Memo.Visible = false;
                //ﾌｧｲﾙ指定して読めなかった時は知らせる
                if (openFileDialog1.FileName != "")
                {
                    MessageBox.Show("ファイル名：" + "\r\n" + openFileDialog1.FileName + "\r\n" + "の読込に失敗しました。" + "\r\n" + err.Message);
                }
            }
        }
        //--------------------------------
        //「CSVファイルを開く」 クリック
        //--------------------------------
        private void FileOpen_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In memory mode a successful or failed load is also followed by the HttpGet report,
            // with its first-report flag forced to true; DB mode sends none.
            if (BeDB.sUseDB == "未使用")
            {
                //テキストファイルを開く
                FileOpenToText();

                // Rebuilt here the same way as in Form1_Load, for the report below.
                string[,] MEMORY = new string[5, 2];//接続情報
                MEMORY[0, 0] = sVersion + "_" + sVersionDate + "_$1$_$2$_$3$_$4$";

                //遠隔ログ
                //所要処理のリスト数
                string sListCount = Label_Count.Text;
                // Sends the two counts without their labels, as Form1_Load does.
                sListCount = sListCount.Replace("(ﾘｽﾄ)", "");
                sListCount = sListCount.Replace("(全)", "");
                //　初回ﾊﾞｰｼﾞｮﾝであることを指示
                BeSocket.HttpGet(sName, sVersion, MEMORY[0, 0], Label_UseDB.Text, sListCount, true);
            }
            else
            {
                FileOpenToDB();
            }
        }
        //--------------------------------
        //上２段組みに入った値を分離
        //--------------------------------
        private void SplitCell(string sOriginal, out string sUpParts, out string sDownParts)
        {
            // \r\nで分離
            char[] c1 = { '\r' };
            // Splits on CR only. Exactly two pieces give the upper and lower parts, with stray LF
            // removed: "A\r\nB" gives "A" and "B". Text with no CR, or with more than one, is
            // returned whole as the upper part, and the lower part is "".
            string[] sBuff = sOriginal.Split(c1);
            if (sBuff.Length == 2)
            {
                sUpParts = sBuff[0].Replace("\n", "");
                sDownParts = sBuff[1].Replace("\n", "");
            }
            else
            {
                sUpParts = sOriginal;
                sDownParts = "";
            }
        }
        //--------------------------------
        //上下段を合成
        //--------------------------------
        private void JoinText(out string sMake, string sUpParts, string sDownParts)
        {
            // The reverse of SplitCell. JoinText("A", "B") gives "A\r\nB", and an empty lower part
            // gives "A" alone. LF is removed from the lower part so it cannot add a third line.
            sMake = sUpParts;
            if (sDownParts != "")
            {
                sMake = sMake + "\r\n" + sDownParts.Replace("\n", "");
            }
        }
        //--------------------------------
        //SQL文字列のエスケープ
        //--------------------------------
        private string SqlText(string s)
        {
            // Null becomes "", and each single quote is doubled, so a'b becomes a''b inside a
            // quoted SQL literal.
            if (s == null)
            {
                return "";
            }
            return s.Replace("'", "''");
        }
        //--------------------------------
        //ファイル項目を保存
        //--------------------------------
        private void FileSave_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes the rows of DataGridView1 that are currently visible, so the saved file holds
            // the last search result, not every row.
            DataGridView DataGridView = DataGridView1;
            string Line;
            string DownParts = "";
            string JoinParts = "";

            // The check counts all rows, so a grid whose rows are all hidden still writes a file
            // that holds only the header.
            if (DataGridView.RowCount == 0)
            {
                MessageBox.Show("保存するリストのデータがありません");
                return;
            }

            // Reset empties FileName. If the dialog is cancelled, StreamWriter throws, and the
            // catch shows nothing because the name is "".
            saveFileDialog1.Reset();                  //保存する前に前回の情報が残らないようリセット
            saveFileDialog1.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            saveFileDialog1.ShowDialog();

            try
            {
                // append=false replaces any existing file. Encoding.Default matches the readers in
                // both file-open methods.
                StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false, Encoding.Default);

                //タイトル
                sw.WriteLine(sTitle.Replace("_", "\""));

                // Row 1,500 with debit "A", note "x\r\ny" and credit "B" becomes:
                // date,1500,"A","","x","y","B","".
                for (int i = 0; i < DataGridView.RowCount; i++)
                {
                    if (DataGridView.Rows[i].Visible == true)
                    {
                        Line =  "";
                        Line =  Line + DataGridView.Rows[i].Cells[0].Value.ToString() + ",";
                        Line =  Line + DataGridView.Rows[i].Cells[1].Value.ToString() + ",\"";
                        SplitCell(DataGridView.Rows[i].Cells[2].Value.ToString(), out JoinParts, out DownParts);
                        Line =  Line + JoinParts + "\",\"" + DownParts + "\",\"";

                        SplitCell(DataGridView.Rows[i].Cells[3].Value.ToString(), out JoinParts, out DownParts);
                        Line =  Line + JoinParts + "\",\"" + DownParts + "\",\"";

                        SplitCell(DataGridView.Rows[i].Cells[4].Value.ToString(), out JoinParts, out DownParts);
                        Line =  Line + JoinParts + "\",\"" + DownParts + "\"" ;
                        // WriteLine ends each line with the platform newline; the readers remove
                        // CR, so CRLF reads back the same.
                        sw.WriteLine(Line);
                    }

                }
                // Close flushes the writer; it runs only when every line was written.
                sw.Close();
                MessageBox.Show("ファイル名：" + "\r\n" + saveFileDialog1.FileName + "\r\n" + "表示されているリストのデータを保存しました。");
            }
            catch (Exception err)
            {
                //ﾌｧｲﾙ指定して書けなかった時は知らせる
                if (saveFileDialog1.FileName != "")
                {
                    MessageBox.Show("ファイル名：" + "\r\n" + saveFileDialog1.FileName + "\r\n" + "の保存に失敗しました。" + "\r\n" + err.Message);
                }
            }
        }
        //--------------------------------
        //データ削除
        //--------------------------------
        private void ListDelete_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //削除してよいか確認
            DialogResult result = MessageBox.Show("データを削除しますか？",
            this.Text,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);

            //ノー選択時はキャンセル
            if (result == DialogResult.Yes)
            {
                //全てのセルのDataGridView
                DataGridView1_set();

                //一旦リストを消去
                dComboBoxDebit1.Clear();
                // DataGridView1_set above removes every row, and the dictionaries are emptied too.
                // No table is touched; this menu item is enabled only in memory mode.
                dComboBoxDebit2.Clear();
                dComboBoxCredit1.Clear();
                dComboBoxCredit2.Clear();

                SearchDefault();
                EntryDefault();
                // With empty dictionaries, each combo box is left holding only its blank item.
                DropDownListWrite();
                Label_Count.Text = ListCount();
            }
        }
        //--------------------------------
        //アプリケーションの終了
        //--------------------------------
        private void Close_ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //アプリケーションを終了
            Close();
        }
        //--------------------------------
        // 振替伝票の入力 クリック
        //--------------------------------
        private void Enter_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches to the entry view. SearchDefault sets the range to all data, and the search
            // that follows shows every row again.
            DataGridView DataGridView = DataGridView1;
            //検索条件初期化
            SearchDefault();

            //DataGridView1のチェック抑制を解除
            if (BeDB.sUseDB == "未使用")
            {
                SearchEnterText();
            }
            else
            {
                SearchEnterDB();
            }
            //DataGridView1表示
            EntryDefault();

            // Turns back on the menus that the ledger view disables, since they act on
            // DataGridView1.
            File_ToolStripMenuItem.Enabled = true;//ファイルメニュー利用可
            Sort_ToolStripMenuItem.Enabled = true;//リスト更新利用可
            Database_ToolStripMenuItem.Enabled = true;
            //Label_ViewLedger表示
            Label_ViewLedger.Visible = false;
            //DataGridView1表示
            DataGridView2.Visible = false;
            // Only one grid is visible at a time. ListCount and Print_ToolStripMenuItem choose
            // their grid by this visibility.
            DataGridView1.Visible = true;
            //入力グループ表示
            GroupBox_Enter.Visible = true;
            //入力金額２表示
            Label_Amount2.Visible = true;
            // Shows again the second amount box and the note filters that the ledger view hides.
            TextBox_Amount2.Visible = true;
            //摘要項目表示
            Label_Note1.Visible = true;
            TextBox_Note1.Visible = true;
            TextBox_Note2.Visible = true;
            //クリアボタン表示
            Button_Clear.Visible = true;
            //見出しを振替伝票
            Label_View.Text = "振替伝票入力";
            //検索金額に変更
            Label_Amount1.Text = "金額";
            // Recounts for DataGridView1 now that it is visible.
            Label_Count.Text = ListCount();
            DataGridView.Select();
        }
        //--------------------------------
        // 総勘定元帳 クリック
        //--------------------------------
        private void Ledger_ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            //検索条件初期化
            SearchDefault();
            // Clears the ledger grid; it stays empty until the search button builds a ledger.
            DataGridView2_set();

            //DataGridView1をチェック抑制
            File_ToolStripMenuItem.Enabled = false;//ファイルメニュー利用不可
            // File, sort and database actions work on DataGridView1 or the data source, so they
            // are off while the ledger is shown.
            Sort_ToolStripMenuItem.Enabled = false;//リスト更新利用不可
            Database_ToolStripMenuItem.Enabled = false;//データベース利用不可
            //Label_ViewLedger表示
            Label_ViewLedger.Visible = true;
            //DataGridView1表示
            DataGridView2.Visible = true;
            // GroupBox_Enter is hidden below, and that visibility makes Button_Search_MouseDown
            // build a ledger.
            DataGridView1.Visible = false;
            //入力グループ非表示
            GroupBox_Enter.Visible = false;
            //入力金額２表示
            Label_Amount2.Visible = false;
            // The ledger uses only the first amount box, as the carry-forward amount.
            TextBox_Amount2.Visible = false;
            //摘要項目表示
            Label_Note1.Visible = false;
            TextBox_Note1.Visible = false;
            TextBox_Note2.Visible = false;
            //クリアボタン表示
            Button_Clear.Visible = false;
            //開始ページ勘定科目表示
            Label_ViewLedger.Text = "";
            //見出しを総勘定元帳
            Label_View.Text = "総勘定元帳";
            //検索額面を繰越金額
            Label_Amount1.Text = "繰越金額";
            // Counts DataGridView2 rows, which are 0 until a ledger is built.
            Label_Count.Text = ListCount();
            DataGridView2.Select();
        }
        //--------------------------------
        //印刷 クリック
        //--------------------------------
        private void Print_ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Writes the visible grid as an HTML file, print.htm in sAppPath, then opens it in
            // Internet Explorer. Each printed page holds 30 rows.
            string path = "print.htm";
            int iPageRows = 30;

            // Only the grid that is on screen is checked. A DataGridView1 whose rows are all
            // hidden passes this check and is caught by iCountPrint later.
            if ((DataGridView1.Visible == true && DataGridView1.RowCount == 0) 
                || (DataGridView2.Visible == true && DataGridView2.RowCount == 0))
            {
                MessageBox.Show("印刷するデータがありません");
                return;
            }

            string sLastDate = "";
            string sMake = "";

            string sTitle = "";
            string sStyle_A = "";
            string sStyle_B = "";
            string sBottom = "";
            string sTop;
            string sTableStart;
            string sHeader;
            string sRow;
            string sTableEnd;
            string sPage_End;
            string sHtmlEnd = "";

            // This local sTitle hides the class constant of the same name inside this method; here
            // it collects the HTML head.
            sTitle = sTitle + "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">" + "\r\n";
            sTitle = sTitle + "<html xmlns=\"http://www.w3.org/1999/xhtml\">" + "\r\n";
            sTitle = sTitle + "\t<head>" + "\r\n";
            sTitle = sTitle + "\t\t<meta http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\" />" + "\r\n";
            sTitle = sTitle + "\t\t<title></title>" + "\r\n";
            sTitle = sTitle + "\t\t<style>" + "\r\n";
            sTitle = sTitle + "\t\t\t.Title {width: 200px; height: 20px; color: #000000; background-color:#ffffff; "
                               + "font-family: ＭＳ Ｐゴシック;  font-size: 16px; text-align: left;   vertical-align: bottom; }" + "\r\n";
            sTitle = sTitle + "\t\t\t.Sub   {width: 200px; height: 26px; color: #000000; background-color:#ffffff; "
                               + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: left;   vertical-align: top; }" + "\r\n";

            // Style set A is for the five-column slip list. Style set B, below, is for the
            // six-column ledger; both define the TD-00… header and TD-10… body classes.
            sStyle_A = sStyle_A + "\t\t\t.TD-00 {width: 075px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";
            sStyle_A = sStyle_A + "\t\t\t.TD-01 {width: 095px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";
            sStyle_A = sStyle_A + "\t\t\t.TD-02 {width: 130px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";
            sStyle_A = sStyle_A + "\t\t\t.TD-03 {width: 250px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";
            sStyle_A = sStyle_A + "\t\t\t.TD-04 {width: 130px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";

            sStyle_A = sStyle_A + "\t\t\t.TD-10 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: top; }" + "\r\n";
            sStyle_A = sStyle_A + "\t\t\t.TD-11 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: right;  vertical-align: top; }" + "\r\n";
            sStyle_A = sStyle_A + "\t\t\t.TD-12 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: top; }" + "\r\n";
            sStyle_A = sStyle_A + "\t\t\t.TD-13 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: left;   vertical-align: top; }" + "\r\n";
            sStyle_A = sStyle_A + "\t\t\t.TD-14 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: top; }" + "\r\n";

            sStyle_B = sStyle_B + "\t\t\t.TD-00 {width: 075px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-01 {width: 130px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-02 {width: 250px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-03 {width: 075px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-04 {width: 075px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-05 {width: 075px; height: 20px; color: #000000; background-color:#cccccc; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: midle; }" + "\r\n";

            sStyle_B = sStyle_B + "\t\t\t.TD-10 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: top; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-11 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: center; vertical-align: top; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-12 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: left;   vertical-align: top; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-13 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: right;  vertical-align: top; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-14 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: right;  vertical-align: top; }" + "\r\n";
            sStyle_B = sStyle_B + "\t\t\t.TD-15 {              height: 26px; color: #000000; background-color:#ffffff; "
                              + "font-family: ＭＳ Ｐゴシック;  font-size: 12px; text-align: right;  vertical-align: top; }" + "\r\n";

            sBottom = sBottom + "\t\t</style>" + "\r\n";
            sBottom = sBottom + "\t</head>" + "\r\n";
            sBottom = sBottom + "\t<body style=\"width: 700px; margin: 0px; background-color:#ffffff; Zoom: 100%;\">" + "\r\n";

            sHtmlEnd = sHtmlEnd + "\t</body>" + "\r\n";
            sHtmlEnd = sHtmlEnd + "</html>" + "\r\n";

            // The visible grid chooses the heading, styles and row template.
            if (DataGridView1.Visible == true)
            {
                sTitle = sTitle + sStyle_A + sBottom;
                sTop     = "\t\t<div class=\"Title\" style=\"margin-left: 300px;\">振替伝票入力</div>" + "\r\n";

                sTableStart    = "\t\t<table width=\"690px\" border=\"0\" bgcolor=\"#000000\" "
                              + "cellpadding=\"2\" cellspacing=\"1\" style=\"table-layout: fixed; margin-top: 0px; margin-left: 20px;\">" + "\r\n";
                sHeader  = "\t\t<tr><td class=\"TD-00\">日付</td><td class=\"TD-01\">金額</td>"
                              + "<td class=\"TD-02\">借方/補助</td><td class=\"TD-03\">摘要</td><td class=\"TD-04\">貸方/補助</td></tr>" + "\r\n";
                // The $0$ to $4$ markers are replaced with cell text for each printed row.
                sRow     = "\t\t<tr><td class=\"TD-10\">$0$</td><td class=\"TD-11\">$1$</td>"
                              + "<td class=\"TD-12\">$2$</td><td class=\"TD-13\">$3$</td><td class=\"TD-14\">$4$</td></tr>" + "\r\n";
                sTableEnd = "\t\t</table>" + "\r\n";
                sPage_End = "\t\t<div style=\"page-break-after:always;font-size:1;margin:0;border:0;\"><span style=\"visibility: hidden;\">-</span></div>" + "\r\n";

            }
            else
            {
                sTitle = sTitle + sStyle_B + sBottom;
                // $00$ is replaced with the account and sub-account heading on every ledger page.
                sTop     = "\t\t<div class=\"Title\" style=\"margin-left: 300px;\">総勘定元帳</div>" + "\r\n" 
                         + "<div class=\"Sub\" style=\"margin-left: 20px;\">$00$</div>" + "\r\n";

                sTableStart    = "\t\t<table width=\"690px\" border=\"0\" bgcolor=\"#000000\" " 
                              + "cellpadding=\"2\" cellspacing=\"1\" style=\"table-layout: fixed; margin-top: 0px; margin-left: 20px;\">" + "\r\n";
                sHeader  = "\t\t<tr><td class=\"TD-00\">日付</td><td class=\"TD-01\">相手科目</td>"
                              + "<td class=\"TD-02\">摘要</td><td class=\"TD-03\">借方金額</td>"
                              + "<td class=\"TD-04\">貸方金額</td><td class=\"TD-05\">残高</td></tr>" + "\r\n";
                sRow     = "\t\t<tr><td class=\"TD-10\">$0$</td><td class=\"TD-11\">$1$</td>"
                              + "<td class=\"TD-12\">$2$</td><td class=\"TD-13\">$3$</td><td class=\"TD-14\">$4$</td><td class=\"TD-15\">$5$</td></tr>" + "\r\n";
                sTableEnd = "\t\t</table>" + "\r\n";
                sPage_End = "\t\t<div style=\"page-break-after:always;font-size:1;margin:0;border:0;\"><span style=\"visibility: hidden;\">-</span></div>" + "\r\n";
            }

            try
            {
                // Counts printed rows from 0, so -1 after the loop means no row was visible.
                int iCountPrint = -1;

                // print.htm is written to sAppPath, the folder it is opened from, whatever the
                // current directory is after a file dialog.
                StreamWriter sw = new StreamWriter(Path.Combine(sAppPath, path), false, Encoding.Default);
                if (DataGridView1.Visible == true)
                {

                    sw.WriteLine(sTitle);
                    for (int iRowNum = 0; iRowNum < DataGridView1.RowCount; iRowNum++)
                    {
                        // A cell's Visible is false when its row is hidden, so rows filtered out
                        // by the search are not printed.
                        if (DataGridView1.Rows[iRowNum].Cells[0].Visible == true)
                        {
                            iCountPrint++;

                            // Printed rows 0 to 29 fill the first page. Row 30 closes that table,
                            // adds a page break and starts a new title, table and header.
                            if (iCountPrint % iPageRows == 0)
                            {
                                if (iCountPrint > 0)
                                {
                                    sw.WriteLine(sTableEnd);
                                    sw.WriteLine(sPage_End);
                                }
                                sw.WriteLine(sTop);
                                sw.WriteLine(sTableStart);
                                sw.WriteLine(sHeader);
                                // Cleared at each page start, so the first row of every page shows
                                // its date.
                                sLastDate = "";
                            }

                            sMake = sRow;  //$0$,$1$,$2$,$3$,$4$
                            // A date equal to the row above on the same page prints blank.
                            if (sLastDate == DataGridView1.Rows[iRowNum].Cells[0].Value.ToString())
                            {
                                sMake = sMake.Replace("$0$", "");
                            }
                            else
                            {
                                sLastDate = DataGridView1.Rows[iRowNum].Cells[0].Value.ToString();
                                sMake = sMake.Replace("$0$", sLastDate);
                            }
                            int iAmount;
                            if (!int.TryParse(DataGridView1.Rows[iRowNum].Cells[1].Value.ToString(), out iAmount))
                            {
                                iAmount = 0;
                            }
                            // The amount is printed with thousands separators: 1234567 becomes
                            // 1,234,567.
                            sMake = sMake.Replace("$1$", iAmount.ToString("#,0"));
                            // CRLF-joined upper and lower parts print on two lines.
                            sMake = sMake.Replace("$2$", DataGridView1.Rows[iRowNum].Cells[2].Value.ToString().Replace("\r\n", "<br>"));
                            sMake = sMake.Replace("$3$", DataGridView1.Rows[iRowNum].Cells[3].Value.ToString().Replace("\r\n", "<br>"));
                            sMake = sMake.Replace("$4$", DataGridView1.Rows[iRowNum].Cells[4].Value.ToString().Replace("\r\n", "<br>"));

                            sw.WriteLine(sMake);
                        }
                    }
                    // The table and HTML are closed only if at least one row was printed.
                    if (iCountPrint > -1)
                    {
                        sw.WriteLine(sTableEnd);
                        sw.WriteLine(sHtmlEnd);
                    }
                }
                else
                {
                    // Set here only for the empty check after the loop; the earlier check makes it
                    // at least 0.
                    iCountPrint = DataGridView2.RowCount - 1;

                    sw.WriteLine(sTitle);
                    for (int iRowNum = 0; iRowNum < DataGridView2.RowCount; iRowNum++)
                    {
                        // Ledger pages break on the grid row index, since every ledger row is
                        // visible.
                        if (iRowNum % iPageRows == 0)
                        {
                            if (iRowNum > 0)
                            {
                                sw.WriteLine(sTableEnd);
                                sw.WriteLine(sPage_End);
                            }

                            sMake = Label_ViewLedger.Text.Replace("\r\n", "<br>");
                            sw.WriteLine(sTop.Replace("$00$", sMake));

                            sw.WriteLine(sTableStart);

                            sw.WriteLine(sHeader);
                            sLastDate = "";
                        }

                        sMake = sRow;  //$0$,$1$,$2$,$3$,$4$,$5$
                        if (sLastDate == DataGridView2.Rows[iRowNum].Cells[0].Value.ToString())
                        {
                            sMake = sMake.Replace("$0$", "");
                        }
                        else
                        {
                            sLastDate = DataGridView2.Rows[iRowNum].Cells[0].Value.ToString();
                            sMake = sMake.Replace("$0$", sLastDate);
                        }

                        sMake = sMake.Replace("$1$", DataGridView2.Rows[iRowNum].Cells[1].Value.ToString().Replace("\r\n", "<br>"));
                        sMake = sMake.Replace("$2$", DataGridView2.Rows[iRowNum].Cells[2].Value.ToString().Replace("\r\n", "<br>"));
                        int iAmount;
                        if (!int.TryParse(DataGridView2.Rows[iRowNum].Cells[3].Value.ToString(), out iAmount))
                        {
                            iAmount = 0;
                        }
                        // Zero or blank debit and credit amounts print as blank cells.
                        if (iAmount == 0)
                        {
                            sMake = sMake.Replace("$3$", "");
                        }
                        else
                        {
                            sMake = sMake.Replace("$3$", iAmount.ToString("#,0"));
                        }
                        int iAmount2;
                        if (!int.TryParse(DataGridView2.Rows[iRowNum].Cells[4].Value.ToString(), out iAmount2))
                        {
                            iAmount2 = 0;
                        }
                        if (iAmount2 == 0)
                        {
                            sMake = sMake.Replace("$4$", "");
                        }
                        else
                        {
                            sMake = sMake.Replace("$4$", iAmount2.ToString("#,0"));
                        }

                        int iAmount3;
                        if (!int.TryParse(DataGridView2.Rows[iRowNum].Cells[5].Value.ToString(), out iAmount3))
                        {
                            iAmount3 = 0;
                        }
                        // The balance prints blank only for a blank cell, so a balance of 0 prints
                        // as "0".
                        if (DataGridView2.Rows[iRowNum].Cells[5].Value.ToString() == "")
                        {
                            sMake = sMake.Replace("$5$", "");
                        }
                        else
                        {
                            sMake = sMake.Replace("$5$", iAmount3.ToString("#,0"));
                        }

                        sw.WriteLine(sMake);
                    }
                    sw.WriteLine(sTableEnd);
                    sw.WriteLine(sHtmlEnd);
                }
                // Closed before checking the count, so the file is complete even when nothing is
                // opened.
                sw.Close();

                if (iCountPrint == -1)
                {
                    MessageBox.Show("印刷するデータがありません");
                    return;
                }
                // Opens the file by its full path under sAppPath, the folder it was written to.
                Process.Start("IExplore.exe",sAppPath + "\\" + path);
            }
            catch (Exception err)
            {
                MessageBox.Show("印刷に失敗しました" + "\r\n" + err.Message);
            }
        }
        //--------------------------------
        // 日付順にソート クリック
        //--------------------------------
        private void DateView_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the selection first, because the sort changes which row TextBox_Row points
            // at.
            EntryDefault();
            // Column indexes 0, 5 and 1 are passed to DataGridViewSort; Button_Write02 uses the
            // same set after adding a row in memory mode.
            DataGridView1.Sort(new DataGridViewSort(SortOrder.Ascending, 0, 5, 1));
        }
        //--------------------------------
        // 借方順にソート クリック
        //--------------------------------
        private void DebitView_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EntryDefault();
            // Column indexes 2, 0 and 5 are passed, starting from the debit cell.
            DataGridView1.Sort(new DataGridViewSort(SortOrder.Ascending, 2, 0, 5));
        }
        //--------------------------------
        // 摘要順にソート クリック
        //--------------------------------
        private void NoteView_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EntryDefault();
            // Column indexes 3, 4 and 0 are passed, starting from the note cell.
            DataGridView1.Sort(new DataGridViewSort(SortOrder.Ascending, 3, 4, 0));
        }
        //--------------------------------
        // 貸方順にソート クリック
        //--------------------------------
        private void CreditView_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EntryDefault();
            // Column indexes 4, 0 and 5 are passed, starting from the credit cell.
            DataGridView1.Sort(new DataGridViewSort(SortOrder.Ascending, 4, 0, 5));
        }
        //--------------------------------
        // 科目の更新 クリック
        //--------------------------------
        private void DropDownList_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks the UI while ComboBoxList rebuilds the lists, from the grid or from the table
            // depending on the mode.
            menuStrip1.Enabled = false;
            GroupBox_Search.Enabled = false;
            GroupBox_Enter.Enabled = false;

            ComboBoxList();

            menuStrip1.Enabled = true;
            GroupBox_Search.Enabled = true;
            GroupBox_Enter.Enabled = true;
        }

        //--------------------------------
        // データベースを未使用に変更 クリック
        //--------------------------------
        private void DBNone_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The default button is Cancel, so pressing Enter changes nothing.
            DialogResult result = MessageBox.Show("データベースを未使用に設定します",
            this.Text,
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Information,
            MessageBoxDefaultButton.Button2);

            //ノー選択時はキャンセル
            if (result == DialogResult.OK)
            {
                // Saves memory mode and blank connection settings. UseDB then rereads them, but
                // DataGridView1 keeps whatever rows it shows.
                ElviLio.Properties.Settings.Default.UseDBname = "未使用";
                ElviLio.Properties.Settings.Default.ConnectionString = "";
                ElviLio.Properties.Settings.Default.Table = "";
                ElviLio.Properties.Settings.Default.Save();

                UseDB();
            }

        }
        //--------------------------------
        // データベースをMySQLに変更 クリック
        //--------------------------------
        private void MySQL_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Form2 gets "MySQL" through its Tag. Once it closes, the grid is emptied and UseDB
            // rereads the saved settings, so any change saved while the dialog was open takes
            // effect.
            Form2 newForm = new Form2();
            newForm.Tag = "MySQL"; //newFormのプロパティ「Tag」に値をセット
            newForm.ShowDialog();
            newForm.Dispose();

            EntryDefault();
            DataGridView1_set();
            UseDB();
        }
        //--------------------------------
        // データベースをSQLserverに変更 クリック
        //--------------------------------
        private void SQLsv_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the MySQL item, with Tag "SQLsv".
            Form2 newForm = new Form2();
            newForm.Tag = "SQLsv"; //newFormのプロパティ「Tag」に値をセット
            newForm.ShowDialog();
            newForm.Dispose();

            EntryDefault();
            DataGridView1_set();
            UseDB();
        }
        //--------------------------------
        // ヘルプ クリック
        //--------------------------------
        private void Help_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows name, version, date and title, one per line.
            string sMemory="";

            sMemory = sName + "\r\n" + sVersion + "\r\n" + sVersionDate + "\r\n" +
                      sTitleName
                      ;
            MessageBox.Show(sMemory, "ヘルプ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        //--------------------------------
        // コピー郡 クリック
        //--------------------------------
        //--------------------------------
        // 入力行日付 コピー ⇒ DateTimePicker
        //--------------------------------
        private void Copy0_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each Copy handler acts on row iCopyRow, which the mouse-up before the context menu
            // opened has set.
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                // The date cell is parsed back into the entry date picker.
                DateTimePicker01.Value = DateTime.Parse(DataGridView.Rows[iCopyRow].Cells[0].Value.ToString());
            }
        }
        //--------------------------------
        // 金額 コピー ⇒ TextBox
        //--------------------------------
        private void Copy1_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                // The cell's value is copied as plain text, with no "#,0" grouping.
                TextBox_Amount01.Text = DataGridView.Rows[iCopyRow].Cells[1].Value.ToString();
            }
        }
        //--------------------------------
        // 借方 コピー ⇒ ComboBox × 2
        //--------------------------------
        private void Copy2All_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "All" copies both parts; the Up and Down items below copy one part each, leaving the
            // other box alone.
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                string sUpParts;
                string sDownParts;
                SplitCell(DataGridView.Rows[iCopyRow].Cells[2].Value.ToString(), out sUpParts, out sDownParts);
                ComboBox_Debit01.Text = sUpParts;
                ComboBox_Debit02.Text = sDownParts;
            }
        }
        private void Copy2Up_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                string sUpParts;
                string sDownParts;
                SplitCell(DataGridView.Rows[iCopyRow].Cells[2].Value.ToString(), out sUpParts, out sDownParts);
                ComboBox_Debit01.Text = sUpParts;
            }
        }
        private void Copy2Down_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                string sUpParts;
                string sDownParts;
                SplitCell(DataGridView.Rows[iCopyRow].Cells[2].Value.ToString(), out sUpParts, out sDownParts);
                ComboBox_Debit02.Text = sDownParts;
            }
        }
        //--------------------------------
        // 摘要 コピー ⇒ TextBox
        //--------------------------------
        private void Copy3All_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Note copies follow the same all, upper and lower pattern, using column 3.
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                string sUpParts;
                string sDownParts;
                SplitCell(DataGridView.Rows[iCopyRow].Cells[3].Value.ToString(), out sUpParts, out sDownParts);
                TextBox_Note01.Text = sUpParts;
                TextBox_Note02.Text = sDownParts;
            }
        }
        private void Copy3Up_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                string sUpParts;
                string sDownParts;
                SplitCell(DataGridView.Rows[iCopyRow].Cells[3].Value.ToString(), out sUpParts, out sDownParts);
                TextBox_Note01.Text = sUpParts;
            }
        }
        private void Copy3Down_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                string sUpParts;
                string sDownParts;
                SplitCell(DataGridView.Rows[iCopyRow].Cells[3].Value.ToString(), out sUpParts, out sDownParts);
                TextBox_Note02.Text = sDownParts;
            }
        }
        //--------------------------------
        // 貸方 コピー ⇒ ComboBox × 2
        //--------------------------------
        private void Copy4All_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Credit copies follow the same pattern, using column 4.
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                string sUpParts;
                string sDownParts;
                SplitCell(DataGridView.Rows[iCopyRow].Cells[4].Value.ToString(), out sUpParts, out sDownParts);
                ComboBox_Credit01.Text = sUpParts;
                ComboBox_Credit02.Text = sDownParts;
            }
        }
        private void Copy4Up_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                string sUpParts;
                string sDownParts;
                SplitCell(DataGridView.Rows[iCopyRow].Cells[4].Value.ToString(), out sUpParts, out sDownParts);
                ComboBox_Credit01.Text = sUpParts;
            }
        }
        private void Copy4Down_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView DataGridView = DataGridView1;
            if (iCopyRow >= 0)
            {
                string sUpParts;
                string sDownParts;
                SplitCell(DataGridView.Rows[iCopyRow].Cells[4].Value.ToString(), out sUpParts, out sDownParts);
                ComboBox_Credit02.Text = sDownParts;
            }
        }
        //--------------------------------
        // コンテキストメニューを出してるセルの行No
        //--------------------------------
        private void DataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Set on a release of any mouse button, so it always holds the row under the last
            // click. A header click gives -1, which makes the Copy handlers do nothing.
            iCopyRow = e.RowIndex;
        }
        //--------------------------------
        // リストのセルをマウスで右・左の２回クリック時
        //--------------------------------
        private void DataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right double-click copies only the clicked column into the entry fields. Any other
            // button copies the whole row and also selects it for overwrite, delete and move.
            DataGridView DataGridView = DataGridView1;
            int iClickedRow = e.RowIndex;
            string sUpParts;
            string sDownParts;

            // Header double-clicks give a row index of -1 and are ignored.
            if (iClickedRow >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    //右の時は入力欄へコピー
                    //マウス座標の連動したコピー
                    int iColumNo = e.ColumnIndex;
                    // Columns 5 and 6 have no case, so a right double-click on them copies
                    // nothing.
                    switch (iColumNo)
                    {
                        case 0:
                            //入力の日付
                            DateTimePicker01.Value = DateTime.Parse(DataGridView.Rows[iClickedRow].Cells[0].Value.ToString());
                            break;
                        case 1:
                            //入力の金額
                            TextBox_Amount01.Text = DataGridView.Rows[iClickedRow].Cells[1].Value.ToString();
                            break;
                        case 2:
                            //入力の借方
                            SplitCell(DataGridView.Rows[iClickedRow].Cells[2].Value.ToString(), out sUpParts, out sDownParts);
                            ComboBox_Debit01.Text = sUpParts;
                            ComboBox_Debit02.Text = sDownParts;
                            break;
                        case 3:
                            //入力の摘要
                            SplitCell(DataGridView.Rows[iClickedRow].Cells[3].Value.ToString(), out sUpParts, out sDownParts);
                            TextBox_Note01.Text = sUpParts;
                            TextBox_Note02.Text = sDownParts;
                            break;
                        case 4:
                            //入力の貸方
                            SplitCell(DataGridView.Rows[iClickedRow].Cells[4].Value.ToString(), out sUpParts, out sDownParts);
                            ComboBox_Credit01.Text = sUpParts;
                            ComboBox_Credit02.Text = sDownParts;
                            break;
                    }
                }
                else
                {
                    //左の時は全項目を入力欄へコピー
                    DateTimePicker01.Value = DateTime.Parse(DataGridView.Rows[iClickedRow].Cells[0].Value.ToString());
                    // Copied as text; the "#,0" display format is not part of the value.
                    TextBox_Amount01.Text = DataGridView.Rows[iClickedRow].Cells[1].Value.ToString();
                    SplitCell(DataGridView.Rows[iClickedRow].Cells[2].Value.ToString(), out sUpParts, out sDownParts);
                    ComboBox_Debit01.Text = sUpParts;
                    ComboBox_Debit02.Text = sDownParts;
                    SplitCell(DataGridView.Rows[iClickedRow].Cells[3].Value.ToString(), out sUpParts, out sDownParts);
                    TextBox_Note01.Text = sUpParts;
                    TextBox_Note02.Text = sDownParts;
                    SplitCell(DataGridView.Rows[iClickedRow].Cells[4].Value.ToString(), out sUpParts, out sDownParts);
                    ComboBox_Credit01.Text = sUpParts;
                    ComboBox_Credit02.Text = sDownParts;

                    int iRowNo;
                    // Removes the highlight from the previously selected row before marking the
                    // new one.
                    if (int.TryParse(TextBox_Row.Text, out iRowNo))
                    {
                        if (iRowNo < DataGridView.RowCount)
                        {
                            for (int iColomunNo = 0; iColomunNo < DataGridView.ColumnCount; iColomunNo++)
                            {
                                DataGridView.Rows[iRowNo].Cells[iColomunNo].Style.BackColor = Color.White;
                                DataGridView.Rows[iRowNo].Cells[iColomunNo].Style.SelectionBackColor = Color.Yellow;
                            }
                        }
                    }

                    //AutoIDと行番号保存
                    TextBox_AutoID.Text = DataGridView.Rows[iClickedRow].Cells[6].Value.ToString();
                    // The row index is what overwrite, delete and the ▲ and ▼ buttons act on;
                    // AutoID is what the DB statements use.
                    TextBox_Row.Text = iClickedRow.ToString();

                    //選択行の着色
                    if (iClickedRow < DataGridView.RowCount)
                    {
                        // Violet marks the selected slip until EntryDefault or ListChange restores
                        // white and yellow.
                        for (int iColomunNo = 0; iColomunNo < DataGridView.ColumnCount; iColomunNo++)
                        {
                            DataGridView.Rows[iClickedRow].Cells[iColomunNo].Style.BackColor = Color.Violet;
                            DataGridView.Rows[iClickedRow].Cells[iColomunNo].Style.SelectionBackColor = Color.Violet;
                        }
                    }
                }
            }
        }
        //--------------------------------
        // DataGridView1初期設定
        //--------------------------------
        private void DataGridView1_set()
        {
            // Rebuilds the columns and removes every row. Other methods call it to empty
            // DataGridView1 as well as to set it up.
            DataGridView DataGridView = DataGridView1;
            DataGridView.BackgroundColor = Color.White;//DataGridViewの色
            DataGridView.Font = new Font("ＭＳ\u3000ゴシック", 10);//フォント

            DataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            DataGridView.Columns.Clear();                   //列初期化

            //列数
            DataGridView.ColumnCount = 7;
            // The seven columns are date, amount, debit, note, credit, Row and AutoID; every index
            // used elsewhere in this class follows this order.
            DataGridView.RowHeadersVisible = false;         //左端の矢印枠消去
            DataGridView.RowHeadersWidth = 25;              //左端の矢印枠幅

            //列項目の見出しの幅を手動で変更する事を、不許可に
            DataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DataGridView.ColumnHeadersVisible = true;       //項目表示
            DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridView.ColumnHeadersHeight = 25;
            // 42 pixels leaves room for two lines, the upper and lower parts joined by CRLF.
            DataGridView.RowTemplate.Height = 42;           //行の標準の高さ

            DataGridView.Rows.Clear();                      //行クリア

            DataGridView.MultiSelect = false;               //複数行選択可×
            DataGridView.AllowUserToAddRows = false;        //最後行に空行禁止
            DataGridView.AllowUserToDeleteRows = false;     //行削除禁止
            DataGridView.AllowUserToOrderColumns = false;   //列見出しの人為的移動禁止

            //列幅の手動変更を不許可に
            DataGridView.AllowUserToResizeColumns = false;
            //行の高さの手動変更を不許可に
            DataGridView.AllowUserToResizeRows = false;
            //行全体クリック
            DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Read-only, so changes reach the cells only through the entry group and ListChange.
            DataGridView.ReadOnly = true;                   //編集禁止
            DataGridView.Enabled = true;                    //クリック可能

            //見出し
            DataGridView.Columns[0].HeaderText = "日付";
            DataGridView.Columns[1].HeaderText = "金額";
            DataGridView.Columns[2].HeaderText = "借方/補助";
            DataGridView.Columns[3].HeaderText = "摘要";
            DataGridView.Columns[4].HeaderText = "貸方/補助";
            DataGridView.Columns[5].HeaderText = "Row";
            // AutoID in column 6 is the key used by delete, overwrite and ListChange's DB swap.
            DataGridView.Columns[6].HeaderText = "AutoID";

            //列幅
            DataGridView.Columns[0].Width = 150;
            DataGridView.Columns[1].Width = 110;
            DataGridView.Columns[2].Width = 160;
            DataGridView.Columns[3].Width = 310;
            DataGridView.Columns[4].Width = 160;
            DataGridView.Columns[5].Width = 15;
            DataGridView.Columns[6].Width = 15;

            // Hidden unless logging is on, the same flag that shows TextBox_AutoID and
            // TextBox_Row.
            DataGridView.Columns[5].Visible = false;
            DataGridView.Columns[6].Visible = false;

            if (BeDB.iLogWrite == true)
            {
                DataGridView.Columns[5].Visible = true;
                DataGridView.Columns[6].Visible = true;
            }

            //書式設定
            DataGridView.Columns[1].DefaultCellStyle.Format = "#,0";//金額
            //複数行に設定（可）
            DataGridView.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Wrapping lets the CRLF inside these cells show as two lines.
            DataGridView.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            DataGridView.Columns[4].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            //右クリックメニュー
            DataGridView.Columns[0].ContextMenuStrip = ContextMenuStrip0;
            // Each column has its own menu, so the Copy0 to Copy4 handlers know which field to
            // copy.
            DataGridView.Columns[1].ContextMenuStrip = ContextMenuStrip1;
            DataGridView.Columns[2].ContextMenuStrip = ContextMenuStrip2;
            DataGridView.Columns[3].ContextMenuStrip = ContextMenuStrip3;
            DataGridView.Columns[4].ContextMenuStrip = ContextMenuStrip4;

            //列項目を中央揃え
            for (int i = 0; i < DataGridView.ColumnCount; i++)
            {
                DataGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //右寄せ・左寄せ
            DataGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            // Amounts are right-aligned, with the "#,0" format set above.
            DataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;//amount
            DataGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            DataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            DataGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            DataGridView.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            DataGridView.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;//AutoID

            for (int i = 0; i < DataGridView.ColumnCount; i++)
            {
                DataGridView.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                DataGridView.Columns[i].DefaultCellStyle.BackColor = Color.White;
                DataGridView.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                // These are the colours EntryDefault and ListChange restore when a row is no
                // longer selected.
                DataGridView.Columns[i].DefaultCellStyle.SelectionBackColor = Color.Yellow;
            }

            //ソート禁止
            for (int i = 0; i < DataGridView1.ColumnCount; i++)
            { 
                // Header clicks cannot reorder rows, so TextBox_Row indexes change only through
                // the sort menu, which clears them first.
                DataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

        }
        //--------------------------------
        // DataGridView2初期設定
        //--------------------------------
        private void DataGridView2_set()
        {
            // Rebuilds the ledger grid's columns and removes every row; both ledger builders call
            // it before adding rows.
            DataGridView DataGridView = DataGridView2;
            DataGridView.BackgroundColor = Color.White;//DataGridViewの色
            DataGridView.Font = new Font("ＭＳ\u3000ゴシック", 10);//フォント

            DataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            DataGridView.Columns.Clear();                   //列初期化

            //列数
            DataGridView.ColumnCount = 7;
            DataGridView.RowHeadersVisible = false;         //左端の矢印枠消去
            DataGridView.RowHeadersWidth = 25;              //左端の矢印枠幅

            //列項目の見出しの幅を手動で変更する事を、不許可に
            DataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DataGridView.ColumnHeadersVisible = true;       //項目表示
            DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridView.ColumnHeadersHeight = 25;
            DataGridView.RowTemplate.Height = 42;           //行の標準の高さ

            DataGridView.Rows.Clear();                      //行クリア

            DataGridView.MultiSelect = false;               //複数行選択可×
            DataGridView.AllowUserToAddRows = false;        //最後行に空行禁止
            DataGridView.AllowUserToDeleteRows = false;     //行削除禁止
            DataGridView.AllowUserToOrderColumns = false;   //列見出しの人為的移動禁止

            //列幅の手動変更を不許可に
            DataGridView.AllowUserToResizeColumns = false;
            //行の高さの手動変更を不許可に
            DataGridView.AllowUserToResizeRows = false;
            //行全体クリック
            DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridView.ReadOnly = true;                   //編集禁止
            DataGridView.Enabled = true;                    //クリック可能

            //見出し
            DataGridView.Columns[0].HeaderText = "日付";
            // Columns are date, counterpart, note, debit, credit and balance, matching the
            // arguments of every Rows.Add in the ledger builders.
            DataGridView.Columns[1].HeaderText = "相手科目";
            DataGridView.Columns[2].HeaderText = "摘要";
            DataGridView.Columns[3].HeaderText = "借方金額";
            DataGridView.Columns[4].HeaderText = "貸方金額";
            DataGridView.Columns[5].HeaderText = "残高";
            DataGridView.Columns[6].HeaderText = "";

            //列幅
            DataGridView.Columns[0].Width = 100;
            DataGridView.Columns[1].Width = 160;
            DataGridView.Columns[2].Width = 310;
            DataGridView.Columns[3].Width = 110;
            DataGridView.Columns[4].Width = 110;
            DataGridView.Columns[5].Width = 110;
            // Column 6 has no use in the ledger and is hidden.
            DataGridView.Columns[6].Width = 5;

            //非表示
            DataGridView.Columns[6].Visible = false;

            //書式設定
            DataGridView.Columns[3].DefaultCellStyle.Format = "#,0";//借方金額
            DataGridView.Columns[4].DefaultCellStyle.Format = "#,0";//貸方金額
            // All three amount columns show thousands separators for int values; blank strings
            // stay blank.
            DataGridView.Columns[5].DefaultCellStyle.Format = "#,0";//残高
            //複数行に設定（可）
            DataGridView.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Wrapping lets the joined counterpart and note show on two lines.
            DataGridView.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            //列項目を中央揃え
            for (int i = 0; i < DataGridView.ColumnCount; i++)
            {
                DataGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //右寄せ・左寄せ
            DataGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            DataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            DataGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            DataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            DataGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            DataGridView.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            DataGridView.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

            for (int i = 0; i < DataGridView.ColumnCount; i++)
            {
                DataGridView.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                DataGridView.Columns[i].DefaultCellStyle.BackColor = Color.White;
                DataGridView.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                DataGridView.Columns[i].DefaultCellStyle.SelectionBackColor = Color.Yellow;
            }

            //ソート禁止
            for (int i = 0; i < DataGridView.ColumnCount; i++)
            {
                DataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        //--------------------------------
        // Form1関連
        //--------------------------------
        //--------------------------------
        // リソース解放
        //--------------------------------
        protected override void Dispose(bool disposing)
        {
            // components owns the context menus created with it in InitializeComponent, so
            // disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
