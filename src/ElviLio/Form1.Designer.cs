namespace ElviLio
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.File_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileOpen_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSave_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ListDelete_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Close_ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.View_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Enter_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Ledger_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Print_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sort_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DateView_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DebitView_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NoteView_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CreditView_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DropDownList_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Database_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DBNone_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MySQL_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SQLsv_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupBox_Search = new System.Windows.Forms.GroupBox();
            this.Label_Amount2 = new System.Windows.Forms.Label();
            this.Label_Date2 = new System.Windows.Forms.Label();
            this.Button_Clear = new System.Windows.Forms.Button();
            this.Button_Search = new System.Windows.Forms.Button();
            this.Button_PreviousMonth2 = new System.Windows.Forms.Button();
            this.Button_PreviousMonth1 = new System.Windows.Forms.Button();
            this.Button_Today1 = new System.Windows.Forms.Button();
            this.Button_NextMonth2 = new System.Windows.Forms.Button();
            this.Button_NextMonth1 = new System.Windows.Forms.Button();
            this.Button_ThisMonth1 = new System.Windows.Forms.Button();
            this.ComboBox_Credit2 = new System.Windows.Forms.ComboBox();
            this.ComboBox_Debit2 = new System.Windows.Forms.ComboBox();
            this.ComboBox_Debit1 = new System.Windows.Forms.ComboBox();
            this.ComboBox_Credit1 = new System.Windows.Forms.ComboBox();
            this.DateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.Label_Date1 = new System.Windows.Forms.Label();
            this.Label_Amount1 = new System.Windows.Forms.Label();
            this.TextBox_Note1 = new System.Windows.Forms.TextBox();
            this.TextBox_Amount2 = new System.Windows.Forms.TextBox();
            this.TextBox_Amount1 = new System.Windows.Forms.TextBox();
            this.Label_Credit1 = new System.Windows.Forms.Label();
            this.TextBox_Note2 = new System.Windows.Forms.TextBox();
            this.Label_Debit1 = new System.Windows.Forms.Label();
            this.Label_Note1 = new System.Windows.Forms.Label();
            this.Label_Count = new System.Windows.Forms.Label();
            this.TextBox_Address1 = new System.Windows.Forms.TextBox();
            this.DateTimePicker01 = new System.Windows.Forms.DateTimePicker();
            this.Label_Date0 = new System.Windows.Forms.Label();
            this.Button_Today01 = new System.Windows.Forms.Button();
            this.TextBox_Amount01 = new System.Windows.Forms.TextBox();
            this.Label_Amount0 = new System.Windows.Forms.Label();
            this.Label_Credit0 = new System.Windows.Forms.Label();
            this.Label_Note0 = new System.Windows.Forms.Label();
            this.Label_Debit0 = new System.Windows.Forms.Label();
            this.TextBox_Note01 = new System.Windows.Forms.TextBox();
            this.ComboBox_Credit01 = new System.Windows.Forms.ComboBox();
            this.ComboBox_Debit01 = new System.Windows.Forms.ComboBox();
            this.TextBox_Note02 = new System.Windows.Forms.TextBox();
            this.ComboBox_Credit02 = new System.Windows.Forms.ComboBox();
            this.ComboBox_Debit02 = new System.Windows.Forms.ComboBox();
            this.Button_Write01 = new System.Windows.Forms.Button();
            this.Button_Write02 = new System.Windows.Forms.Button();
            this.TextBox_AutoID = new System.Windows.Forms.TextBox();
            this.Button_Clear01 = new System.Windows.Forms.Button();
            this.Button_Delete01 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Button_Up01 = new System.Windows.Forms.Button();
            this.Button_Down01 = new System.Windows.Forms.Button();
            this.GroupBox_Enter = new System.Windows.Forms.GroupBox();
            this.TextBox_Row = new System.Windows.Forms.TextBox();
            this.Label_Memo = new System.Windows.Forms.Label();
            this.DataGridView2 = new System.Windows.Forms.DataGridView();
            this.Label_View = new System.Windows.Forms.Label();
            this.Label_ViewLedger = new System.Windows.Forms.Label();
            this.ContextMenuStrip0 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Copy0_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Copy1_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Copy2All_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Copy2Up_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Copy2Down_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Copy3All_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Copy3Up_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Copy3Down_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Copy4All_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Copy4Up_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Copy4Down_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Label_UseDB = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.GroupBox_Search.SuspendLayout();
            this.GroupBox_Enter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView2)).BeginInit();
            this.ContextMenuStrip0.SuspendLayout();
            this.ContextMenuStrip1.SuspendLayout();
            this.ContextMenuStrip2.SuspendLayout();
            this.ContextMenuStrip3.SuspendLayout();
            this.ContextMenuStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGridView1
            // 
            this.DataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView1.Location = new System.Drawing.Point(30, 240);
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.RowTemplate.Height = 21;
            this.DataGridView1.Size = new System.Drawing.Size(940, iBaseDataGridViewHeight1);
            this.DataGridView1.TabIndex = 0;
            this.DataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView1_CellMouseDoubleClick);
            this.DataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView1_CellMouseUp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File_ToolStripMenuItem,
            this.View_ToolStripMenuItem,
            this.Print_ToolStripMenuItem,
            this.Sort_ToolStripMenuItem,
            this.Database_ToolStripMenuItem,
            this.Help_ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // File_ToolStripMenuItem
            // 
            this.File_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileOpen_ToolStripMenuItem,
            this.FileSave_ToolStripMenuItem,
            this.ListDelete_ToolStripMenuItem,
            this.Close_ToolStripMenuItem1});
            this.File_ToolStripMenuItem.Name = "File_ToolStripMenuItem";
            this.File_ToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.File_ToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // FileOpen_ToolStripMenuItem
            // 
            this.FileOpen_ToolStripMenuItem.Name = "FileOpen_ToolStripMenuItem";
            this.FileOpen_ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.FileOpen_ToolStripMenuItem.Text = "開く(&O)";
            this.FileOpen_ToolStripMenuItem.Click += new System.EventHandler(this.FileOpen_ToolStripMenuItem_Click);
            // 
            // FileSave_ToolStripMenuItem
            // 
            this.FileSave_ToolStripMenuItem.Name = "FileSave_ToolStripMenuItem";
            this.FileSave_ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.FileSave_ToolStripMenuItem.Text = "名前を付けて保存(&A)";
            this.FileSave_ToolStripMenuItem.Click += new System.EventHandler(this.FileSave_ToolStripMenuItem_Click);
            // 
            // ListDelete_ToolStripMenuItem
            // 
            this.ListDelete_ToolStripMenuItem.Name = "ListDelete_ToolStripMenuItem";
            this.ListDelete_ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.ListDelete_ToolStripMenuItem.Text = "データの削除(&D)";
            this.ListDelete_ToolStripMenuItem.Click += new System.EventHandler(this.ListDelete_ToolStripMenuItem_Click);
            // 
            // Close_ToolStripMenuItem1
            // 
            this.Close_ToolStripMenuItem1.Name = "Close_ToolStripMenuItem1";
            this.Close_ToolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.Close_ToolStripMenuItem1.Text = "終了(&X)";
            this.Close_ToolStripMenuItem1.Click += new System.EventHandler(this.Close_ToolStripMenuItem1_Click);
            // 
            // View_ToolStripMenuItem
            // 
            this.View_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Enter_ToolStripMenuItem,
            this.Ledger_ToolStripMenuItem});
            this.View_ToolStripMenuItem.Name = "View_ToolStripMenuItem";
            this.View_ToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.View_ToolStripMenuItem.Text = "表示(&V)";
            // 
            // Enter_ToolStripMenuItem
            // 
            this.Enter_ToolStripMenuItem.Name = "Enter_ToolStripMenuItem";
            this.Enter_ToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.Enter_ToolStripMenuItem.Text = "振替伝票入力(&E)";
            this.Enter_ToolStripMenuItem.Click += new System.EventHandler(this.Enter_ToolStripMenuItem_Click);
            // 
            // Ledger_ToolStripMenuItem
            // 
            this.Ledger_ToolStripMenuItem.Name = "Ledger_ToolStripMenuItem";
            this.Ledger_ToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.Ledger_ToolStripMenuItem.Text = "総勘定元帳(&L)";
            this.Ledger_ToolStripMenuItem.Click += new System.EventHandler(this.Ledger_ToolStripMenuItem_Click);
            // 
            // Print_ToolStripMenuItem
            // 
            this.Print_ToolStripMenuItem.Name = "Print_ToolStripMenuItem";
            this.Print_ToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.Print_ToolStripMenuItem.Text = "印刷(&P)";
            this.Print_ToolStripMenuItem.Click += new System.EventHandler(this.Print_ToolStripMenuItem_Click);
            // 
            // Sort_ToolStripMenuItem
            // 
            this.Sort_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DateView_ToolStripMenuItem,
            this.DebitView_ToolStripMenuItem,
            this.NoteView_ToolStripMenuItem,
            this.CreditView_ToolStripMenuItem,
            this.DropDownList_ToolStripMenuItem});
            this.Sort_ToolStripMenuItem.Name = "Sort_ToolStripMenuItem";
            this.Sort_ToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.Sort_ToolStripMenuItem.Text = "更新(&R)";
            // 
            // DateView_ToolStripMenuItem
            // 
            this.DateView_ToolStripMenuItem.Name = "DateView_ToolStripMenuItem";
            this.DateView_ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.DateView_ToolStripMenuItem.Text = "日付順にソート(&D)";
            this.DateView_ToolStripMenuItem.Click += new System.EventHandler(this.DateView_ToolStripMenuItem_Click);
            // 
            // DebitView_ToolStripMenuItem
            // 
            this.DebitView_ToolStripMenuItem.Name = "DebitView_ToolStripMenuItem";
            this.DebitView_ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.DebitView_ToolStripMenuItem.Text = "借方順にソート(&B)";
            this.DebitView_ToolStripMenuItem.Click += new System.EventHandler(this.DebitView_ToolStripMenuItem_Click);
            // 
            // NoteView_ToolStripMenuItem
            // 
            this.NoteView_ToolStripMenuItem.Name = "NoteView_ToolStripMenuItem";
            this.NoteView_ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.NoteView_ToolStripMenuItem.Text = "摘要順にソート(&N)";
            this.NoteView_ToolStripMenuItem.Click += new System.EventHandler(this.NoteView_ToolStripMenuItem_Click);
            // 
            // CreditView_ToolStripMenuItem
            // 
            this.CreditView_ToolStripMenuItem.Name = "CreditView_ToolStripMenuItem";
            this.CreditView_ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.CreditView_ToolStripMenuItem.Text = "貸方順にソート(&C)";
            this.CreditView_ToolStripMenuItem.Click += new System.EventHandler(this.CreditView_ToolStripMenuItem_Click);
            // 
            // DropDownList_ToolStripMenuItem
            // 
            this.DropDownList_ToolStripMenuItem.Name = "DropDownList_ToolStripMenuItem";
            this.DropDownList_ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.DropDownList_ToolStripMenuItem.Text = "科目の更新(&R)";
            this.DropDownList_ToolStripMenuItem.Click += new System.EventHandler(this.DropDownList_ToolStripMenuItem_Click);
            // 
            // Database_ToolStripMenuItem
            // 
            this.Database_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DBNone_ToolStripMenuItem,
            this.MySQL_ToolStripMenuItem,
            this.SQLsv_ToolStripMenuItem});
            this.Database_ToolStripMenuItem.Name = "Database_ToolStripMenuItem";
            this.Database_ToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
            this.Database_ToolStripMenuItem.Text = "データベース(&D)";
            // 
            // DBNone_ToolStripMenuItem
            // 
            this.DBNone_ToolStripMenuItem.Name = "DBNone_ToolStripMenuItem";
            this.DBNone_ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.DBNone_ToolStripMenuItem.Text = "未使用(&N)";
            this.DBNone_ToolStripMenuItem.Click += new System.EventHandler(this.DBNone_ToolStripMenuItem_Click);
            // 
            // MySQL_ToolStripMenuItem
            // 
            this.MySQL_ToolStripMenuItem.Name = "MySQL_ToolStripMenuItem";
            this.MySQL_ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.MySQL_ToolStripMenuItem.Text = "MySQL(&M)";
            this.MySQL_ToolStripMenuItem.Click += new System.EventHandler(this.MySQL_ToolStripMenuItem_Click);
            // 
            // SQLsv_ToolStripMenuItem
            // 
            this.SQLsv_ToolStripMenuItem.Name = "SQLsv_ToolStripMenuItem";
            this.SQLsv_ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.SQLsv_ToolStripMenuItem.Text = "SQLserver(&S)";
            this.SQLsv_ToolStripMenuItem.Click += new System.EventHandler(this.SQLsv_ToolStripMenuItem_Click);
            // 
            // Help_ToolStripMenuItem
            // 
            this.Help_ToolStripMenuItem.Name = "Help_ToolStripMenuItem";
            this.Help_ToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.Help_ToolStripMenuItem.Text = "ヘルプ(&H)";
            this.Help_ToolStripMenuItem.Click += new System.EventHandler(this.Help_ToolStripMenuItem_Click);
            // 
            // GroupBox_Search
            // 
            this.GroupBox_Search.Controls.Add(this.Label_Amount2);
            this.GroupBox_Search.Controls.Add(this.Label_Date2);
            this.GroupBox_Search.Controls.Add(this.Button_Clear);
            this.GroupBox_Search.Controls.Add(this.Button_Search);
            this.GroupBox_Search.Controls.Add(this.Button_PreviousMonth2);
            this.GroupBox_Search.Controls.Add(this.Button_PreviousMonth1);
            this.GroupBox_Search.Controls.Add(this.Button_Today1);
            this.GroupBox_Search.Controls.Add(this.Button_NextMonth2);
            this.GroupBox_Search.Controls.Add(this.Button_NextMonth1);
            this.GroupBox_Search.Controls.Add(this.Button_ThisMonth1);
            this.GroupBox_Search.Controls.Add(this.ComboBox_Credit2);
            this.GroupBox_Search.Controls.Add(this.ComboBox_Debit2);
            this.GroupBox_Search.Controls.Add(this.ComboBox_Debit1);
            this.GroupBox_Search.Controls.Add(this.ComboBox_Credit1);
            this.GroupBox_Search.Controls.Add(this.DateTimePicker2);
            this.GroupBox_Search.Controls.Add(this.DateTimePicker1);
            this.GroupBox_Search.Controls.Add(this.Label_Date1);
            this.GroupBox_Search.Controls.Add(this.Label_Amount1);
            this.GroupBox_Search.Controls.Add(this.TextBox_Note1);
            this.GroupBox_Search.Controls.Add(this.TextBox_Amount2);
            this.GroupBox_Search.Controls.Add(this.TextBox_Amount1);
            this.GroupBox_Search.Controls.Add(this.Label_Credit1);
            this.GroupBox_Search.Controls.Add(this.TextBox_Note2);
            this.GroupBox_Search.Controls.Add(this.Label_Debit1);
            this.GroupBox_Search.Controls.Add(this.Label_Note1);
            this.GroupBox_Search.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GroupBox_Search.Location = new System.Drawing.Point(20, 45);
            this.GroupBox_Search.Name = "GroupBox_Search";
            this.GroupBox_Search.Size = new System.Drawing.Size(960, 100);
            this.GroupBox_Search.TabIndex = 11;
            this.GroupBox_Search.TabStop = false;
            this.GroupBox_Search.Text = " 検索 ";
            // 
            // Label_Amount2
            // 
            this.Label_Amount2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Amount2.Location = new System.Drawing.Point(190, 61);
            this.Label_Amount2.Name = "Label_Amount2";
            this.Label_Amount2.Size = new System.Drawing.Size(40, 10);
            this.Label_Amount2.TabIndex = 23;
            this.Label_Amount2.Text = "～";
            this.Label_Amount2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Date2
            // 
            this.Label_Date2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Date2.Location = new System.Drawing.Point(65, 61);
            this.Label_Date2.Name = "Label_Date2";
            this.Label_Date2.Size = new System.Drawing.Size(40, 10);
            this.Label_Date2.TabIndex = 17;
            this.Label_Date2.Text = "～";
            this.Label_Date2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Button_Clear
            // 
            this.Button_Clear.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Clear.Location = new System.Drawing.Point(900, 40);
            this.Button_Clear.Name = "Button_Clear";
            this.Button_Clear.Size = new System.Drawing.Size(50, 20);
            this.Button_Clear.TabIndex = 61;
            this.Button_Clear.Text = "クリア";
            this.Button_Clear.UseVisualStyleBackColor = true;
            this.Button_Clear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Clear_MouseDown);
            // 
            // Button_Search
            // 
            this.Button_Search.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Search.Location = new System.Drawing.Point(900, 65);
            this.Button_Search.Name = "Button_Search";
            this.Button_Search.Size = new System.Drawing.Size(50, 20);
            this.Button_Search.TabIndex = 62;
            this.Button_Search.Text = "検索";
            this.Button_Search.UseVisualStyleBackColor = true;
            this.Button_Search.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Search_MouseDown);
            // 
            // Button_PreviousMonth2
            // 
            this.Button_PreviousMonth2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_PreviousMonth2.Location = new System.Drawing.Point(10, 75);
            this.Button_PreviousMonth2.Name = "Button_PreviousMonth2";
            this.Button_PreviousMonth2.Size = new System.Drawing.Size(20, 20);
            this.Button_PreviousMonth2.TabIndex = 18;
            this.Button_PreviousMonth2.Text = "<";
            this.Button_PreviousMonth2.UseVisualStyleBackColor = true;
            this.Button_PreviousMonth2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_PreviousMonth2_MouseDown);
            // 
            // Button_PreviousMonth1
            // 
            this.Button_PreviousMonth1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_PreviousMonth1.Location = new System.Drawing.Point(10, 40);
            this.Button_PreviousMonth1.Name = "Button_PreviousMonth1";
            this.Button_PreviousMonth1.Size = new System.Drawing.Size(20, 20);
            this.Button_PreviousMonth1.TabIndex = 14;
            this.Button_PreviousMonth1.Text = "<";
            this.Button_PreviousMonth1.UseVisualStyleBackColor = true;
            this.Button_PreviousMonth1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_PreviousMonth1_MouseDown);
            // 
            // Button_Today1
            // 
            this.Button_Today1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Today1.Location = new System.Drawing.Point(115, 15);
            this.Button_Today1.Name = "Button_Today1";
            this.Button_Today1.Size = new System.Drawing.Size(40, 20);
            this.Button_Today1.TabIndex = 13;
            this.Button_Today1.Text = "本日";
            this.Button_Today1.UseVisualStyleBackColor = true;
            this.Button_Today1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Today1_MouseDown);
            // 
            // Button_NextMonth2
            // 
            this.Button_NextMonth2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_NextMonth2.Location = new System.Drawing.Point(135, 75);
            this.Button_NextMonth2.Name = "Button_NextMonth2";
            this.Button_NextMonth2.Size = new System.Drawing.Size(20, 20);
            this.Button_NextMonth2.TabIndex = 20;
            this.Button_NextMonth2.Text = ">";
            this.Button_NextMonth2.UseVisualStyleBackColor = true;
            this.Button_NextMonth2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_NextMonth2_MouseDown);
            // 
            // Button_NextMonth1
            // 
            this.Button_NextMonth1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_NextMonth1.Location = new System.Drawing.Point(135, 40);
            this.Button_NextMonth1.Name = "Button_NextMonth1";
            this.Button_NextMonth1.Size = new System.Drawing.Size(20, 20);
            this.Button_NextMonth1.TabIndex = 16;
            this.Button_NextMonth1.Text = ">";
            this.Button_NextMonth1.UseVisualStyleBackColor = true;
            this.Button_NextMonth1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_NextMonth1_MouseDown);
            // 
            // Button_ThisMonth1
            // 
            this.Button_ThisMonth1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_ThisMonth1.Location = new System.Drawing.Point(70, 15);
            this.Button_ThisMonth1.Name = "Button_ThisMonth1";
            this.Button_ThisMonth1.Size = new System.Drawing.Size(40, 20);
            this.Button_ThisMonth1.TabIndex = 12;
            this.Button_ThisMonth1.Text = "当月";
            this.Button_ThisMonth1.UseVisualStyleBackColor = true;
            this.Button_ThisMonth1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_ThisMonth_MouseDown);
            // 
            // ComboBox_Credit2
            // 
            this.ComboBox_Credit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Credit2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComboBox_Credit2.FormattingEnabled = true;
            this.ComboBox_Credit2.Location = new System.Drawing.Point(740, 65);
            this.ComboBox_Credit2.Name = "ComboBox_Credit2";
            this.ComboBox_Credit2.Size = new System.Drawing.Size(150, 20);
            this.ComboBox_Credit2.TabIndex = 53;
            // 
            // ComboBox_Debit2
            // 
            this.ComboBox_Debit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Debit2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComboBox_Debit2.FormattingEnabled = true;
            this.ComboBox_Debit2.Location = new System.Drawing.Point(270, 65);
            this.ComboBox_Debit2.Name = "ComboBox_Debit2";
            this.ComboBox_Debit2.Size = new System.Drawing.Size(150, 20);
            this.ComboBox_Debit2.TabIndex = 33;
            // 
            // ComboBox_Debit1
            // 
            this.ComboBox_Debit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Debit1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComboBox_Debit1.FormattingEnabled = true;
            this.ComboBox_Debit1.Location = new System.Drawing.Point(270, 40);
            this.ComboBox_Debit1.Name = "ComboBox_Debit1";
            this.ComboBox_Debit1.Size = new System.Drawing.Size(150, 20);
            this.ComboBox_Debit1.TabIndex = 32;
            // 
            // ComboBox_Credit1
            // 
            this.ComboBox_Credit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Credit1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComboBox_Credit1.FormattingEnabled = true;
            this.ComboBox_Credit1.Location = new System.Drawing.Point(740, 40);
            this.ComboBox_Credit1.Name = "ComboBox_Credit1";
            this.ComboBox_Credit1.Size = new System.Drawing.Size(150, 20);
            this.ComboBox_Credit1.TabIndex = 52;
            // 
            // DateTimePicker2
            // 
            this.DateTimePicker2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateTimePicker2.Location = new System.Drawing.Point(35, 75);
            this.DateTimePicker2.Name = "DateTimePicker2";
            this.DateTimePicker2.Size = new System.Drawing.Size(95, 20);
            this.DateTimePicker2.TabIndex = 19;
            // 
            // DateTimePicker1
            // 
            this.DateTimePicker1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateTimePicker1.Location = new System.Drawing.Point(35, 40);
            this.DateTimePicker1.Name = "DateTimePicker1";
            this.DateTimePicker1.Size = new System.Drawing.Size(95, 20);
            this.DateTimePicker1.TabIndex = 15;
            // 
            // Label_Date1
            // 
            this.Label_Date1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Date1.Location = new System.Drawing.Point(10, 15);
            this.Label_Date1.Name = "Label_Date1";
            this.Label_Date1.Size = new System.Drawing.Size(55, 20);
            this.Label_Date1.TabIndex = 11;
            this.Label_Date1.Text = "日付";
            this.Label_Date1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_Amount1
            // 
            this.Label_Amount1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Amount1.Location = new System.Drawing.Point(160, 15);
            this.Label_Amount1.Name = "Label_Amount1";
            this.Label_Amount1.Size = new System.Drawing.Size(100, 20);
            this.Label_Amount1.TabIndex = 21;
            this.Label_Amount1.Text = "金額";
            this.Label_Amount1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextBox_Note1
            // 
            this.TextBox_Note1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Note1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Note1.Location = new System.Drawing.Point(430, 40);
            this.TextBox_Note1.MaxLength = 5;
            this.TextBox_Note1.Name = "TextBox_Note1";
            this.TextBox_Note1.Size = new System.Drawing.Size(300, 20);
            this.TextBox_Note1.TabIndex = 42;
            // 
            // TextBox_Amount2
            // 
            this.TextBox_Amount2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Amount2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Amount2.Location = new System.Drawing.Point(160, 75);
            this.TextBox_Amount2.MaxLength = 10;
            this.TextBox_Amount2.Name = "TextBox_Amount2";
            this.TextBox_Amount2.Size = new System.Drawing.Size(100, 20);
            this.TextBox_Amount2.TabIndex = 24;
            this.TextBox_Amount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TextBox_Amount1
            // 
            this.TextBox_Amount1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Amount1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Amount1.Location = new System.Drawing.Point(160, 40);
            this.TextBox_Amount1.MaxLength = 10;
            this.TextBox_Amount1.Name = "TextBox_Amount1";
            this.TextBox_Amount1.Size = new System.Drawing.Size(100, 20);
            this.TextBox_Amount1.TabIndex = 22;
            this.TextBox_Amount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label_Credit1
            // 
            this.Label_Credit1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Credit1.Location = new System.Drawing.Point(740, 15);
            this.Label_Credit1.Name = "Label_Credit1";
            this.Label_Credit1.Size = new System.Drawing.Size(150, 20);
            this.Label_Credit1.TabIndex = 51;
            this.Label_Credit1.Text = "貸方科目 / 補助科目";
            this.Label_Credit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextBox_Note2
            // 
            this.TextBox_Note2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Note2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Note2.Location = new System.Drawing.Point(430, 64);
            this.TextBox_Note2.MaxLength = 5;
            this.TextBox_Note2.Name = "TextBox_Note2";
            this.TextBox_Note2.Size = new System.Drawing.Size(300, 20);
            this.TextBox_Note2.TabIndex = 43;
            // 
            // Label_Debit1
            // 
            this.Label_Debit1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Debit1.Location = new System.Drawing.Point(270, 15);
            this.Label_Debit1.Name = "Label_Debit1";
            this.Label_Debit1.Size = new System.Drawing.Size(150, 20);
            this.Label_Debit1.TabIndex = 31;
            this.Label_Debit1.Text = "借方科目 / 補助科目";
            this.Label_Debit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Note1
            // 
            this.Label_Note1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Note1.Location = new System.Drawing.Point(430, 15);
            this.Label_Note1.Name = "Label_Note1";
            this.Label_Note1.Size = new System.Drawing.Size(300, 20);
            this.Label_Note1.TabIndex = 41;
            this.Label_Note1.Text = "摘要";
            this.Label_Note1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Count
            // 
            this.Label_Count.Font = new System.Drawing.Font("ＭＳ Ｐ明朝", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Count.Location = new System.Drawing.Point(760, 25);
            this.Label_Count.Name = "Label_Count";
            this.Label_Count.Size = new System.Drawing.Size(210, 20);
            this.Label_Count.TabIndex = 3;
            this.Label_Count.Text = "件数表示";
            this.Label_Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_Address1
            // 
            this.TextBox_Address1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Address1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Address1.Location = new System.Drawing.Point(180, 26);
            this.TextBox_Address1.MaxLength = 15;
            this.TextBox_Address1.Name = "TextBox_Address1";
            this.TextBox_Address1.ReadOnly = true;
            this.TextBox_Address1.Size = new System.Drawing.Size(100, 20);
            this.TextBox_Address1.TabIndex = 1;
            this.TextBox_Address1.Text = "自IPアドレス";
            this.TextBox_Address1.Visible = false;
            // 
            // DateTimePicker01
            // 
            this.DateTimePicker01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DateTimePicker01.Location = new System.Drawing.Point(10, 40);
            this.DateTimePicker01.Name = "DateTimePicker01";
            this.DateTimePicker01.Size = new System.Drawing.Size(140, 20);
            this.DateTimePicker01.TabIndex = 13;
            // 
            // Label_Date0
            // 
            this.Label_Date0.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Date0.Location = new System.Drawing.Point(10, 15);
            this.Label_Date0.Name = "Label_Date0";
            this.Label_Date0.Size = new System.Drawing.Size(55, 20);
            this.Label_Date0.TabIndex = 11;
            this.Label_Date0.Text = "日付";
            this.Label_Date0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Button_Today01
            // 
            this.Button_Today01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Today01.Location = new System.Drawing.Point(110, 15);
            this.Button_Today01.Name = "Button_Today01";
            this.Button_Today01.Size = new System.Drawing.Size(40, 20);
            this.Button_Today01.TabIndex = 12;
            this.Button_Today01.Text = "本日";
            this.Button_Today01.UseVisualStyleBackColor = true;
            this.Button_Today01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Today01_MouseDown);
            // 
            // TextBox_Amount01
            // 
            this.TextBox_Amount01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Amount01.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Amount01.Location = new System.Drawing.Point(160, 40);
            this.TextBox_Amount01.MaxLength = 10;
            this.TextBox_Amount01.Name = "TextBox_Amount01";
            this.TextBox_Amount01.Size = new System.Drawing.Size(100, 20);
            this.TextBox_Amount01.TabIndex = 22;
            this.TextBox_Amount01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label_Amount0
            // 
            this.Label_Amount0.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Amount0.Location = new System.Drawing.Point(160, 15);
            this.Label_Amount0.Name = "Label_Amount0";
            this.Label_Amount0.Size = new System.Drawing.Size(100, 20);
            this.Label_Amount0.TabIndex = 21;
            this.Label_Amount0.Text = "金額";
            this.Label_Amount0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Credit0
            // 
            this.Label_Credit0.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Credit0.Location = new System.Drawing.Point(740, 15);
            this.Label_Credit0.Name = "Label_Credit0";
            this.Label_Credit0.Size = new System.Drawing.Size(150, 20);
            this.Label_Credit0.TabIndex = 51;
            this.Label_Credit0.Text = "貸方科目 / 補助科目";
            this.Label_Credit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Note0
            // 
            this.Label_Note0.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Note0.Location = new System.Drawing.Point(430, 15);
            this.Label_Note0.Name = "Label_Note0";
            this.Label_Note0.Size = new System.Drawing.Size(300, 20);
            this.Label_Note0.TabIndex = 41;
            this.Label_Note0.Text = "摘要";
            this.Label_Note0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Debit0
            // 
            this.Label_Debit0.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Debit0.Location = new System.Drawing.Point(270, 15);
            this.Label_Debit0.Name = "Label_Debit0";
            this.Label_Debit0.Size = new System.Drawing.Size(150, 20);
            this.Label_Debit0.TabIndex = 31;
            this.Label_Debit0.Text = "借方科目 / 補助科目";
            this.Label_Debit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextBox_Note01
            // 
            this.TextBox_Note01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Note01.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Note01.Location = new System.Drawing.Point(430, 40);
            this.TextBox_Note01.MaxLength = 5;
            this.TextBox_Note01.Name = "TextBox_Note01";
            this.TextBox_Note01.Size = new System.Drawing.Size(300, 20);
            this.TextBox_Note01.TabIndex = 42;
            // 
            // ComboBox_Credit01
            // 
            this.ComboBox_Credit01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComboBox_Credit01.FormattingEnabled = true;
            this.ComboBox_Credit01.Location = new System.Drawing.Point(740, 40);
            this.ComboBox_Credit01.Name = "ComboBox_Credit01";
            this.ComboBox_Credit01.Size = new System.Drawing.Size(150, 20);
            this.ComboBox_Credit01.TabIndex = 52;
            // 
            // ComboBox_Debit01
            // 
            this.ComboBox_Debit01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComboBox_Debit01.FormattingEnabled = true;
            this.ComboBox_Debit01.Location = new System.Drawing.Point(270, 40);
            this.ComboBox_Debit01.Name = "ComboBox_Debit01";
            this.ComboBox_Debit01.Size = new System.Drawing.Size(150, 20);
            this.ComboBox_Debit01.TabIndex = 32;
            // 
            // TextBox_Note02
            // 
            this.TextBox_Note02.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Note02.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Note02.Location = new System.Drawing.Point(430, 65);
            this.TextBox_Note02.MaxLength = 5;
            this.TextBox_Note02.Name = "TextBox_Note02";
            this.TextBox_Note02.Size = new System.Drawing.Size(300, 20);
            this.TextBox_Note02.TabIndex = 43;
            // 
            // ComboBox_Credit02
            // 
            this.ComboBox_Credit02.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComboBox_Credit02.FormattingEnabled = true;
            this.ComboBox_Credit02.Location = new System.Drawing.Point(740, 65);
            this.ComboBox_Credit02.Name = "ComboBox_Credit02";
            this.ComboBox_Credit02.Size = new System.Drawing.Size(150, 20);
            this.ComboBox_Credit02.TabIndex = 53;
            // 
            // ComboBox_Debit02
            // 
            this.ComboBox_Debit02.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComboBox_Debit02.FormattingEnabled = true;
            this.ComboBox_Debit02.Location = new System.Drawing.Point(270, 65);
            this.ComboBox_Debit02.Name = "ComboBox_Debit02";
            this.ComboBox_Debit02.Size = new System.Drawing.Size(150, 20);
            this.ComboBox_Debit02.TabIndex = 33;
            // 
            // Button_Write01
            // 
            this.Button_Write01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Write01.Location = new System.Drawing.Point(900, 40);
            this.Button_Write01.Name = "Button_Write01";
            this.Button_Write01.Size = new System.Drawing.Size(50, 20);
            this.Button_Write01.TabIndex = 61;
            this.Button_Write01.Text = "上書";
            this.Button_Write01.UseVisualStyleBackColor = true;
            this.Button_Write01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Write01_MouseDown);
            // 
            // Button_Write02
            // 
            this.Button_Write02.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Write02.Location = new System.Drawing.Point(900, 65);
            this.Button_Write02.Name = "Button_Write02";
            this.Button_Write02.Size = new System.Drawing.Size(50, 20);
            this.Button_Write02.TabIndex = 62;
            this.Button_Write02.Text = "新規";
            this.Button_Write02.UseVisualStyleBackColor = true;
            this.Button_Write02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Write02_MouseDown);
            // 
            // TextBox_AutoID
            // 
            this.TextBox_AutoID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_AutoID.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_AutoID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_AutoID.Location = new System.Drawing.Point(80, 65);
            this.TextBox_AutoID.MaxLength = 10;
            this.TextBox_AutoID.Name = "TextBox_AutoID";
            this.TextBox_AutoID.ReadOnly = true;
            this.TextBox_AutoID.Size = new System.Drawing.Size(30, 20);
            this.TextBox_AutoID.TabIndex = 15;
            this.TextBox_AutoID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Button_Clear01
            // 
            this.Button_Clear01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Clear01.Location = new System.Drawing.Point(900, 15);
            this.Button_Clear01.Name = "Button_Clear01";
            this.Button_Clear01.Size = new System.Drawing.Size(50, 20);
            this.Button_Clear01.TabIndex = 61;
            this.Button_Clear01.Text = "クリア";
            this.Button_Clear01.UseVisualStyleBackColor = true;
            this.Button_Clear01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Clear01_MouseDown);
            // 
            // Button_Delete01
            // 
            this.Button_Delete01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Delete01.Location = new System.Drawing.Point(10, 65);
            this.Button_Delete01.Name = "Button_Delete01";
            this.Button_Delete01.Size = new System.Drawing.Size(60, 20);
            this.Button_Delete01.TabIndex = 14;
            this.Button_Delete01.Text = "削除";
            this.Button_Delete01.UseVisualStyleBackColor = true;
            this.Button_Delete01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Delete01_MouseDown);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Button_Up01
            // 
            this.Button_Up01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Up01.Location = new System.Drawing.Point(160, 65);
            this.Button_Up01.Name = "Button_Up01";
            this.Button_Up01.Size = new System.Drawing.Size(45, 20);
            this.Button_Up01.TabIndex = 23;
            this.Button_Up01.Text = "▲";
            this.Button_Up01.UseVisualStyleBackColor = true;
            this.Button_Up01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Up01_MouseDown);
            // 
            // Button_Down01
            // 
            this.Button_Down01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Down01.Location = new System.Drawing.Point(215, 66);
            this.Button_Down01.Name = "Button_Down01";
            this.Button_Down01.Size = new System.Drawing.Size(45, 20);
            this.Button_Down01.TabIndex = 24;
            this.Button_Down01.Text = "▼";
            this.Button_Down01.UseVisualStyleBackColor = true;
            this.Button_Down01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Down01_MouseDown);
            // 
            // GroupBox_Enter
            // 
            this.GroupBox_Enter.Controls.Add(this.Button_Write02);
            this.GroupBox_Enter.Controls.Add(this.Label_Debit0);
            this.GroupBox_Enter.Controls.Add(this.ComboBox_Credit02);
            this.GroupBox_Enter.Controls.Add(this.DateTimePicker01);
            this.GroupBox_Enter.Controls.Add(this.ComboBox_Debit02);
            this.GroupBox_Enter.Controls.Add(this.Label_Date0);
            this.GroupBox_Enter.Controls.Add(this.Button_Today01);
            this.GroupBox_Enter.Controls.Add(this.Button_Delete01);
            this.GroupBox_Enter.Controls.Add(this.Button_Up01);
            this.GroupBox_Enter.Controls.Add(this.Button_Clear01);
            this.GroupBox_Enter.Controls.Add(this.Button_Down01);
            this.GroupBox_Enter.Controls.Add(this.Button_Write01);
            this.GroupBox_Enter.Controls.Add(this.TextBox_Amount01);
            this.GroupBox_Enter.Controls.Add(this.ComboBox_Debit01);
            this.GroupBox_Enter.Controls.Add(this.TextBox_Row);
            this.GroupBox_Enter.Controls.Add(this.TextBox_AutoID);
            this.GroupBox_Enter.Controls.Add(this.ComboBox_Credit01);
            this.GroupBox_Enter.Controls.Add(this.Label_Amount0);
            this.GroupBox_Enter.Controls.Add(this.TextBox_Note02);
            this.GroupBox_Enter.Controls.Add(this.Label_Credit0);
            this.GroupBox_Enter.Controls.Add(this.TextBox_Note01);
            this.GroupBox_Enter.Controls.Add(this.Label_Note0);
            this.GroupBox_Enter.Location = new System.Drawing.Point(20, 150);
            this.GroupBox_Enter.Name = "GroupBox_Enter";
            this.GroupBox_Enter.Size = new System.Drawing.Size(960, 95);
            this.GroupBox_Enter.TabIndex = 12;
            this.GroupBox_Enter.TabStop = false;
            this.GroupBox_Enter.Text = " 入力 ";
            // 
            // TextBox_Row
            // 
            this.TextBox_Row.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_Row.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Row.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Row.Location = new System.Drawing.Point(120, 65);
            this.TextBox_Row.MaxLength = 10;
            this.TextBox_Row.Name = "TextBox_Row";
            this.TextBox_Row.ReadOnly = true;
            this.TextBox_Row.Size = new System.Drawing.Size(30, 20);
            this.TextBox_Row.TabIndex = 16;
            this.TextBox_Row.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label_Memo
            // 
            this.Label_Memo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label_Memo.Font = new System.Drawing.Font("ＭＳ ゴシック", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Memo.Location = new System.Drawing.Point(20, 300);
            this.Label_Memo.Name = "Label_Memo";
            this.Label_Memo.Size = new System.Drawing.Size(10, 10);
            this.Label_Memo.TabIndex = 14;
            this.Label_Memo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Label_Memo.Visible = false;
            // 
            // DataGridView2
            // 
            this.DataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView2.Location = new System.Drawing.Point(10, 250);
            this.DataGridView2.Name = "DataGridView2";
            this.DataGridView2.RowTemplate.Height = 21;
            this.DataGridView2.Size = new System.Drawing.Size(15, 15);
            this.DataGridView2.TabIndex = 0;
            this.DataGridView2.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView1_CellMouseDoubleClick);
            // 
            // Label_View
            // 
            this.Label_View.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_View.Location = new System.Drawing.Point(350, 25);
            this.Label_View.Name = "Label_View";
            this.Label_View.Size = new System.Drawing.Size(300, 25);
            this.Label_View.TabIndex = 2;
            this.Label_View.Text = "振替伝票入力";
            this.Label_View.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_ViewLedger
            // 
            this.Label_ViewLedger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label_ViewLedger.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_ViewLedger.Location = new System.Drawing.Point(10, 270);
            this.Label_ViewLedger.Name = "Label_ViewLedger";
            this.Label_ViewLedger.Size = new System.Drawing.Size(15, 15);
            this.Label_ViewLedger.TabIndex = 13;
            // 
            // ContextMenuStrip0
            // 
            this.ContextMenuStrip0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copy0_ToolStripMenuItem});
            this.ContextMenuStrip0.Name = "ContextMenuStrip1";
            this.ContextMenuStrip0.Size = new System.Drawing.Size(134, 26);
            // 
            // Copy0_ToolStripMenuItem
            // 
            this.Copy0_ToolStripMenuItem.Name = "Copy0_ToolStripMenuItem";
            this.Copy0_ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.Copy0_ToolStripMenuItem.Text = "入力へコピー";
            this.Copy0_ToolStripMenuItem.Click += new System.EventHandler(this.Copy0_ToolStripMenuItem_Click);
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copy1_ToolStripMenuItem});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new System.Drawing.Size(134, 26);
            // 
            // Copy1_ToolStripMenuItem
            // 
            this.Copy1_ToolStripMenuItem.Name = "Copy1_ToolStripMenuItem";
            this.Copy1_ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.Copy1_ToolStripMenuItem.Text = "入力へコピー";
            this.Copy1_ToolStripMenuItem.Click += new System.EventHandler(this.Copy1_ToolStripMenuItem_Click);
            // 
            // ContextMenuStrip2
            // 
            this.ContextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copy2All_ToolStripMenuItem,
            this.Copy2Up_ToolStripMenuItem,
            this.Copy2Down_ToolStripMenuItem});
            this.ContextMenuStrip2.Name = "ContextMenuStrip2";
            this.ContextMenuStrip2.Size = new System.Drawing.Size(166, 70);
            // 
            // Copy2All_ToolStripMenuItem
            // 
            this.Copy2All_ToolStripMenuItem.Name = "Copy2All_ToolStripMenuItem";
            this.Copy2All_ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.Copy2All_ToolStripMenuItem.Text = "入力へコピー(全部)";
            this.Copy2All_ToolStripMenuItem.Click += new System.EventHandler(this.Copy2All_ToolStripMenuItem_Click);
            // 
            // Copy2Up_ToolStripMenuItem
            // 
            this.Copy2Up_ToolStripMenuItem.Name = "Copy2Up_ToolStripMenuItem";
            this.Copy2Up_ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.Copy2Up_ToolStripMenuItem.Text = "入力へコピー(上段)";
            this.Copy2Up_ToolStripMenuItem.Click += new System.EventHandler(this.Copy2Up_ToolStripMenuItem_Click);
            // 
            // Copy2Down_ToolStripMenuItem
            // 
            this.Copy2Down_ToolStripMenuItem.Name = "Copy2Down_ToolStripMenuItem";
            this.Copy2Down_ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.Copy2Down_ToolStripMenuItem.Text = "入力へコピー(下段)";
            this.Copy2Down_ToolStripMenuItem.Click += new System.EventHandler(this.Copy2Down_ToolStripMenuItem_Click);
            // 
            // ContextMenuStrip3
            // 
            this.ContextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copy3All_ToolStripMenuItem,
            this.Copy3Up_ToolStripMenuItem,
            this.Copy3Down_ToolStripMenuItem});
            this.ContextMenuStrip3.Name = "ContextMenuStrip3";
            this.ContextMenuStrip3.Size = new System.Drawing.Size(166, 70);
            // 
            // Copy3All_ToolStripMenuItem
            // 
            this.Copy3All_ToolStripMenuItem.Name = "Copy3All_ToolStripMenuItem";
            this.Copy3All_ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.Copy3All_ToolStripMenuItem.Text = "入力へコピー(全部)";
            this.Copy3All_ToolStripMenuItem.Click += new System.EventHandler(this.Copy3All_ToolStripMenuItem_Click);
            // 
            // Copy3Up_ToolStripMenuItem
            // 
            this.Copy3Up_ToolStripMenuItem.Name = "Copy3Up_ToolStripMenuItem";
            this.Copy3Up_ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.Copy3Up_ToolStripMenuItem.Text = "入力へコピー(上段)";
            this.Copy3Up_ToolStripMenuItem.Click += new System.EventHandler(this.Copy3Up_ToolStripMenuItem_Click);
            // 
            // Copy3Down_ToolStripMenuItem
            // 
            this.Copy3Down_ToolStripMenuItem.Name = "Copy3Down_ToolStripMenuItem";
            this.Copy3Down_ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.Copy3Down_ToolStripMenuItem.Text = "入力へコピー(下段)";
            this.Copy3Down_ToolStripMenuItem.Click += new System.EventHandler(this.Copy3Down_ToolStripMenuItem_Click);
            // 
            // ContextMenuStrip4
            // 
            this.ContextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copy4All_ToolStripMenuItem,
            this.Copy4Up_ToolStripMenuItem,
            this.Copy4Down_ToolStripMenuItem});
            this.ContextMenuStrip4.Name = "ContextMenuStrip4";
            this.ContextMenuStrip4.Size = new System.Drawing.Size(166, 70);
            // 
            // Copy4All_ToolStripMenuItem
            // 
            this.Copy4All_ToolStripMenuItem.Name = "Copy4All_ToolStripMenuItem";
            this.Copy4All_ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.Copy4All_ToolStripMenuItem.Text = "入力へコピー(全部)";
            this.Copy4All_ToolStripMenuItem.Click += new System.EventHandler(this.Copy4All_ToolStripMenuItem_Click);
            // 
            // Copy4Up_ToolStripMenuItem
            // 
            this.Copy4Up_ToolStripMenuItem.Name = "Copy4Up_ToolStripMenuItem";
            this.Copy4Up_ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.Copy4Up_ToolStripMenuItem.Text = "入力へコピー(上段)";
            this.Copy4Up_ToolStripMenuItem.Click += new System.EventHandler(this.Copy4Up_ToolStripMenuItem_Click);
            // 
            // Copy4Down_ToolStripMenuItem
            // 
            this.Copy4Down_ToolStripMenuItem.Name = "Copy4Down_ToolStripMenuItem";
            this.Copy4Down_ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.Copy4Down_ToolStripMenuItem.Text = "入力へコピー(下段)";
            this.Copy4Down_ToolStripMenuItem.Click += new System.EventHandler(this.Copy4Down_ToolStripMenuItem_Click);
            // 
            // Label_UseDB
            // 
            this.Label_UseDB.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_UseDB.Location = new System.Drawing.Point(660, 25);
            this.Label_UseDB.Name = "Label_UseDB";
            this.Label_UseDB.Size = new System.Drawing.Size(90, 20);
            this.Label_UseDB.TabIndex = 3;
            this.Label_UseDB.Text = "DB=未使用";
            this.Label_UseDB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.TextBox_Address1);
            this.Controls.Add(this.Label_ViewLedger);
            this.Controls.Add(this.Label_View);
            this.Controls.Add(this.Label_Memo);
            this.Controls.Add(this.GroupBox_Enter);
            this.Controls.Add(this.GroupBox_Search);
            this.Controls.Add(this.DataGridView1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.Label_UseDB);
            this.Controls.Add(this.Label_Count);
            this.Controls.Add(this.DataGridView2);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElviLio ( 振替伝票入力 ＆ 総勘定元帳 )";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.GroupBox_Search.ResumeLayout(false);
            this.GroupBox_Search.PerformLayout();
            this.GroupBox_Enter.ResumeLayout(false);
            this.GroupBox_Enter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView2)).EndInit();
            this.ContextMenuStrip0.ResumeLayout(false);
            this.ContextMenuStrip1.ResumeLayout(false);
            this.ContextMenuStrip2.ResumeLayout(false);
            this.ContextMenuStrip3.ResumeLayout(false);
            this.ContextMenuStrip4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView DataGridView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem File_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileOpen_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Close_ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem Help_ToolStripMenuItem;
        private System.Windows.Forms.GroupBox GroupBox_Search;
        private System.Windows.Forms.Label Label_Date2;
        private System.Windows.Forms.ComboBox ComboBox_Credit2;
        private System.Windows.Forms.ComboBox ComboBox_Debit2;
        private System.Windows.Forms.ComboBox ComboBox_Debit1;
        private System.Windows.Forms.ComboBox ComboBox_Credit1;
        private System.Windows.Forms.DateTimePicker DateTimePicker2;
        private System.Windows.Forms.DateTimePicker DateTimePicker1;
        private System.Windows.Forms.Label Label_Date1;
        private System.Windows.Forms.Label Label_Amount1;
        private System.Windows.Forms.TextBox TextBox_Note1;
        private System.Windows.Forms.TextBox TextBox_Amount1;
        private System.Windows.Forms.Label Label_Credit1;
        private System.Windows.Forms.TextBox TextBox_Note2;
        private System.Windows.Forms.Label Label_Debit1;
        private System.Windows.Forms.Label Label_Note1;
        private System.Windows.Forms.Label Label_Amount2;
        private System.Windows.Forms.TextBox TextBox_Amount2;
        private System.Windows.Forms.Button Button_Clear;
        private System.Windows.Forms.Button Button_Search;
        private System.Windows.Forms.TextBox TextBox_Address1;
        private System.Windows.Forms.Button Button_PreviousMonth1;
        private System.Windows.Forms.Button Button_NextMonth1;
        private System.Windows.Forms.Button Button_ThisMonth1;
        private System.Windows.Forms.DateTimePicker DateTimePicker01;
        private System.Windows.Forms.Label Label_Date0;
        private System.Windows.Forms.Button Button_Today01;
        private System.Windows.Forms.TextBox TextBox_Amount01;
        private System.Windows.Forms.Label Label_Amount0;
        private System.Windows.Forms.Label Label_Credit0;
        private System.Windows.Forms.Label Label_Note0;
        private System.Windows.Forms.Label Label_Debit0;
        private System.Windows.Forms.TextBox TextBox_Note01;
        private System.Windows.Forms.ComboBox ComboBox_Credit01;
        private System.Windows.Forms.ComboBox ComboBox_Debit01;
        private System.Windows.Forms.TextBox TextBox_Note02;
        private System.Windows.Forms.ComboBox ComboBox_Credit02;
        private System.Windows.Forms.ComboBox ComboBox_Debit02;
        private System.Windows.Forms.Button Button_Write01;
        private System.Windows.Forms.Button Button_Write02;
        private System.Windows.Forms.TextBox TextBox_AutoID;
        private System.Windows.Forms.Button Button_Clear01;
        private System.Windows.Forms.Button Button_Delete01;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem ListDelete_ToolStripMenuItem;
        private System.Windows.Forms.Button Button_Up01;
        private System.Windows.Forms.ToolStripMenuItem FileSave_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Sort_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DateView_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DebitView_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NoteView_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CreditView_ToolStripMenuItem;
        private System.Windows.Forms.Button Button_Down01;
        private System.Windows.Forms.Button Button_PreviousMonth2;
        private System.Windows.Forms.Button Button_NextMonth2;
        private System.Windows.Forms.GroupBox GroupBox_Enter;
        private System.Windows.Forms.Label Label_Memo;
        private System.Windows.Forms.Label Label_Count;
        private System.Windows.Forms.DataGridView DataGridView2;
        private System.Windows.Forms.ToolStripMenuItem View_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Enter_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Ledger_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Print_ToolStripMenuItem;
        private System.Windows.Forms.Label Label_View;
        private System.Windows.Forms.Label Label_ViewLedger;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip0;
        private System.Windows.Forms.ToolStripMenuItem Copy0_ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Copy1_ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip2;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip3;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem Copy2All_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Copy2Up_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Copy2Down_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Copy3All_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Copy3Up_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Copy3Down_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Copy4All_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Copy4Up_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Copy4Down_ToolStripMenuItem;
        private System.Windows.Forms.Button Button_Today1;
        private System.Windows.Forms.ToolStripMenuItem Database_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DBNone_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MySQL_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SQLsv_ToolStripMenuItem;
        private System.Windows.Forms.Label Label_UseDB;
        private System.Windows.Forms.TextBox TextBox_Row;
        private System.Windows.Forms.ToolStripMenuItem DropDownList_ToolStripMenuItem;
    }
}
