namespace ElviLio
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.Label_DB = new System.Windows.Forms.Label();
            this.Label_database = new System.Windows.Forms.Label();
            this.Label_server = new System.Windows.Forms.Label();
            this.Label_userid = new System.Windows.Forms.Label();
            this.TextBox_database = new System.Windows.Forms.TextBox();
            this.TextBox_server = new System.Windows.Forms.TextBox();
            this.TextBox_userid = new System.Windows.Forms.TextBox();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Label_pwd = new System.Windows.Forms.Label();
            this.TextBox_pwd = new System.Windows.Forms.TextBox();
            this.TextBox_DB = new System.Windows.Forms.TextBox();
            this.Label_Exsample = new System.Windows.Forms.Label();
            this.Label_Table = new System.Windows.Forms.Label();
            this.TextBox_Table = new System.Windows.Forms.TextBox();
            this.Button_Connection = new System.Windows.Forms.Button();
            this.Button_CreateDB = new System.Windows.Forms.Button();
            this.Button_CreateTable = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label_DB
            // 
            this.Label_DB.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_DB.Location = new System.Drawing.Point(20, 30);
            this.Label_DB.Name = "Label_DB";
            this.Label_DB.Size = new System.Drawing.Size(150, 23);
            this.Label_DB.TabIndex = 1;
            this.Label_DB.Text = "データベース";
            this.Label_DB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_database
            // 
            this.Label_database.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_database.Location = new System.Drawing.Point(20, 80);
            this.Label_database.Name = "Label_database";
            this.Label_database.Size = new System.Drawing.Size(150, 23);
            this.Label_database.TabIndex = 3;
            this.Label_database.Text = "データベース名";
            this.Label_database.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_server
            // 
            this.Label_server.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_server.Location = new System.Drawing.Point(20, 130);
            this.Label_server.Name = "Label_server";
            this.Label_server.Size = new System.Drawing.Size(150, 23);
            this.Label_server.TabIndex = 5;
            this.Label_server.Text = "サーバ名";
            this.Label_server.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_userid
            // 
            this.Label_userid.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_userid.Location = new System.Drawing.Point(20, 180);
            this.Label_userid.Name = "Label_userid";
            this.Label_userid.Size = new System.Drawing.Size(150, 23);
            this.Label_userid.TabIndex = 7;
            this.Label_userid.Text = "ユーザID";
            this.Label_userid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_database
            // 
            this.TextBox_database.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_database.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_database.Location = new System.Drawing.Point(180, 80);
            this.TextBox_database.MaxLength = 20;
            this.TextBox_database.Name = "TextBox_database";
            this.TextBox_database.Size = new System.Drawing.Size(200, 23);
            this.TextBox_database.TabIndex = 4;
            // 
            // TextBox_server
            // 
            this.TextBox_server.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_server.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_server.Location = new System.Drawing.Point(180, 130);
            this.TextBox_server.MaxLength = 15;
            this.TextBox_server.Name = "TextBox_server";
            this.TextBox_server.Size = new System.Drawing.Size(200, 23);
            this.TextBox_server.TabIndex = 6;
            // 
            // TextBox_userid
            // 
            this.TextBox_userid.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_userid.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_userid.Location = new System.Drawing.Point(180, 180);
            this.TextBox_userid.MaxLength = 20;
            this.TextBox_userid.Name = "TextBox_userid";
            this.TextBox_userid.Size = new System.Drawing.Size(200, 23);
            this.TextBox_userid.TabIndex = 8;
            // 
            // Button_OK
            // 
            this.Button_OK.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_OK.Location = new System.Drawing.Point(399, 230);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(150, 40);
            this.Button_OK.TabIndex = 24;
            this.Button_OK.Text = "設定";
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_OK_MouseDown);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Cancel.Location = new System.Drawing.Point(399, 280);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(150, 40);
            this.Button_Cancel.TabIndex = 25;
            this.Button_Cancel.Text = "中止";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Cancel_MouseDown);
            // 
            // Label_pwd
            // 
            this.Label_pwd.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_pwd.Location = new System.Drawing.Point(20, 230);
            this.Label_pwd.Name = "Label_pwd";
            this.Label_pwd.Size = new System.Drawing.Size(150, 23);
            this.Label_pwd.TabIndex = 9;
            this.Label_pwd.Text = "パスワード";
            this.Label_pwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_pwd
            // 
            this.TextBox_pwd.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_pwd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_pwd.Location = new System.Drawing.Point(180, 230);
            this.TextBox_pwd.MaxLength = 20;
            this.TextBox_pwd.Name = "TextBox_pwd";
            this.TextBox_pwd.Size = new System.Drawing.Size(200, 23);
            this.TextBox_pwd.TabIndex = 10;
            // 
            // TextBox_DB
            // 
            this.TextBox_DB.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_DB.Location = new System.Drawing.Point(180, 30);
            this.TextBox_DB.Name = "TextBox_DB";
            this.TextBox_DB.ReadOnly = true;
            this.TextBox_DB.Size = new System.Drawing.Size(200, 23);
            this.TextBox_DB.TabIndex = 2;
            // 
            // Label_Exsample
            // 
            this.Label_Exsample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label_Exsample.Font = new System.Drawing.Font("ＭＳ 明朝", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Exsample.Location = new System.Drawing.Point(20, 330);
            this.Label_Exsample.Name = "Label_Exsample";
            this.Label_Exsample.Size = new System.Drawing.Size(530, 190);
            this.Label_Exsample.TabIndex = 30;
            this.Label_Exsample.Text = "\r\n\u3000■データベース名\r\n\u3000\u3000例）renretix\r\n\r\n\u3000■サーバ名\r\n\u3000\u3000例）localhost\u3000または\u3000IPアドレス(192.168.1.1)等\r\n\r\n\u3000■ユーザＩＤ\r\n\u3000\u3000例）    MySQLの初期値\u3000root\r\n\u3000\u3000\u3000\u3000SQLserverの初期値\u3000sa\r\n\r\n\u3000■テーブル名\r\n\u3000\u3000例）t_data\r\n";
            // 
            // Label_Table
            // 
            this.Label_Table.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Table.Location = new System.Drawing.Point(20, 280);
            this.Label_Table.Name = "Label_Table";
            this.Label_Table.Size = new System.Drawing.Size(150, 23);
            this.Label_Table.TabIndex = 11;
            this.Label_Table.Text = "テーブル名";
            this.Label_Table.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_Table
            // 
            this.TextBox_Table.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_Table.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Table.Location = new System.Drawing.Point(180, 280);
            this.TextBox_Table.MaxLength = 20;
            this.TextBox_Table.Name = "TextBox_Table";
            this.TextBox_Table.Size = new System.Drawing.Size(200, 23);
            this.TextBox_Table.TabIndex = 12;
            // 
            // Button_Connection
            // 
            this.Button_Connection.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Connection.Location = new System.Drawing.Point(399, 180);
            this.Button_Connection.Name = "Button_Connection";
            this.Button_Connection.Size = new System.Drawing.Size(150, 40);
            this.Button_Connection.TabIndex = 23;
            this.Button_Connection.Text = "接続テスト";
            this.Button_Connection.UseVisualStyleBackColor = true;
            this.Button_Connection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Connection_MouseDown);
            // 
            // Button_CreateDB
            // 
            this.Button_CreateDB.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_CreateDB.Location = new System.Drawing.Point(399, 80);
            this.Button_CreateDB.Name = "Button_CreateDB";
            this.Button_CreateDB.Size = new System.Drawing.Size(150, 40);
            this.Button_CreateDB.TabIndex = 21;
            this.Button_CreateDB.Text = "データベース作成";
            this.Button_CreateDB.UseVisualStyleBackColor = true;
            this.Button_CreateDB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_CreateDB_MouseDown);
            // 
            // Button_CreateTable
            // 
            this.Button_CreateTable.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_CreateTable.Location = new System.Drawing.Point(399, 130);
            this.Button_CreateTable.Name = "Button_CreateTable";
            this.Button_CreateTable.Size = new System.Drawing.Size(150, 40);
            this.Button_CreateTable.TabIndex = 22;
            this.Button_CreateTable.Text = "テーブル作成";
            this.Button_CreateTable.UseVisualStyleBackColor = true;
            this.Button_CreateTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_CreateTable_MouseDown);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 550);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_CreateTable);
            this.Controls.Add(this.Button_CreateDB);
            this.Controls.Add(this.Button_Connection);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.TextBox_Table);
            this.Controls.Add(this.TextBox_pwd);
            this.Controls.Add(this.TextBox_userid);
            this.Controls.Add(this.TextBox_server);
            this.Controls.Add(this.TextBox_DB);
            this.Controls.Add(this.Label_Table);
            this.Controls.Add(this.TextBox_database);
            this.Controls.Add(this.Label_pwd);
            this.Controls.Add(this.Label_Exsample);
            this.Controls.Add(this.Label_userid);
            this.Controls.Add(this.Label_server);
            this.Controls.Add(this.Label_database);
            this.Controls.Add(this.Label_DB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データベース設定";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label Label_DB;
        private System.Windows.Forms.Label Label_database;
        private System.Windows.Forms.Label Label_server;
        private System.Windows.Forms.Label Label_userid;
        private System.Windows.Forms.TextBox TextBox_database;
        private System.Windows.Forms.TextBox TextBox_server;
        private System.Windows.Forms.TextBox TextBox_userid;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Label Label_pwd;
        private System.Windows.Forms.TextBox TextBox_pwd;
        private System.Windows.Forms.TextBox TextBox_DB;
        private System.Windows.Forms.Label Label_Exsample;
        private System.Windows.Forms.Label Label_Table;
        private System.Windows.Forms.TextBox TextBox_Table;
        private System.Windows.Forms.Button Button_Connection;
        private System.Windows.Forms.Button Button_CreateDB;
        private System.Windows.Forms.Button Button_CreateTable;
    }
}
