/*
 * Runs SQL text against either MySQL or SQL Server, chosen by the exact string in sUseDB ("MySQL"
 * or "SQLsv"). Callers fill the public fields and then call a method, which translates the text
 * with ReplaceSQL, runs it and reports failures through a ref error string. DataGetString,
 * DataGetArray and DataPut each open and close their own connection. DBopen, DBtransaction,
 * DataPut2, DBcommit or DBrollback, and DBclose share the connection and transaction kept in the
 * fields and need to be called in that order. Errors from the data methods, and traces when
 * logging is on, go through LogWrite.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace RenreTix
{
    public class IsDB
    {
        // データベース(SQLsv,MySql)DBと接続するための変数郡
        public SqlConnection svCon;
        /// <summary>
        /// The connection, command, reader and transaction fields here are reassigned by every
        /// call, including DataGetString, DataGetArray and DataPut. Calling those replaces a
        /// connection opened by DBopen.
        /// </summary>
        public SqlCommand svCom;
        public SqlDataReader svRead;
        public SqlTransaction svTrn = null;
        public MySqlConnection MyCon;
        public MySqlCommand MyCom;
        public MySqlDataReader MyRead;
        public MySqlTransaction MyTrn = null;
        /// <summary>
        /// DBtransaction sets this to 1, and DBopen, DBcommit and DBrollback set it back to 0.
        /// DataPut2 puts its MySQL command in MyTrn only while it is 1. SQL Server has no such
        /// flag: DataPut2 always passes svTrn, which DBopen sets to null.
        /// </summary>
        public int MyTrnFlag = 0;

        // 外部から参照される変数郡
        public string sUseDB;
        /// <summary>
        /// sUseDB above is compared exactly and case-sensitively. Any value other than "MySQL" or
        /// "SQLsv" makes ReplaceSQL return an empty string, and the other methods then report
        /// "UseDB None".
        /// </summary>
        public string sConnectionString;
        /// <summary>
        /// Turns on the IN and OUT trace lines; error lines are logged whether it is set or not.
        /// </summary>
        public bool iLogWrite;
        /// <summary>
        /// Read by DataGetString and DataGetArray; DataPut overwrites it when it logs rows before a
        /// delete.
        /// </summary>
        public string sSelectWord;
        /// <summary>
        /// Read by DataPut and DataPut2.
        /// </summary>
        public string sUpdateWord;


        /// <summary>
        /// Returns the value of the first "server=" entry when it parses as an IP address. A host
        /// name, a missing entry or too short a value gives an empty string.
        /// </summary>
        public string UseIP()
        {   // ConnectionString から IP adress を取得して返す
            string sWork;
            string sIP = "";
            IPAddress ipAddress;

            // The search is case-sensitive, so an entry written "Server=" is not found.
            int iPoint = sConnectionString.IndexOf("server=");
            if (iPoint >= 0)
            {
                sWork = sConnectionString.Substring(iPoint);
                iPoint = sWork.IndexOf(";");
                // The server entry may be the last one, with no semicolon after it.
                if( iPoint < 0) { iPoint = sWork.Length; }
                if( iPoint >= 14)
                {
                    sWork = sWork.Substring(0, iPoint);             // ここまでで "server=192.168.1.27" になる
                    sWork = sWork.Replace("server=", "");           // "server=" を削って "192.168.1.27" だけにする
                    if( IPAddress.TryParse(sWork, out  ipAddress) ) // ここで 192.168.1.27 のIP形式かどうかを短時間で判定している
                    {
                        sIP = sWork;
                    }
                }
            }

            return sIP;
        }


        /// <summary>
        /// Returns the text rewritten for the dialect in sUseDB. The text may use backtick-quoted
        /// names plus $topN$ and $limitN$ markers, so one text serves both databases.
        /// </summary>
        public string ReplaceSQL(string sSQLword)
        {
            string sWork = sSQLword;
            if(sUseDB == "MySQL")
            {
                // A query can carry both markers, and each dialect keeps one: for MySQL "$top5$"
                // is dropped and "$limit5$" becomes "limit 5". Only counts from 1 to 1000 are
                // handled; other markers stay in the text.
                for (int i = 1; i <= 1000; i++)
                {
                    sWork = sWork.Replace("$top" + i + "$", "");
                    sWork = sWork.Replace("$limit" + i + "$", "limit " + i);
                }
                // Bracket quoting and the [dbo] schema are turned into backtick form, so MySQL
                // accepts text written in either style.
                sWork = sWork.Replace("[dbo].", "");
                sWork = sWork.Replace("[", "`");
                sWork = sWork.Replace("]", "`");
                sWork = sWork.Replace("\\", "\\\\");           // "\"があると、エスケープ文字としてMySQLが考えてしまうので "\\"と二重にする
            }
            else if(sUseDB == "SQLsv")
            {
                for (int i = 1; i <= 1000; i++)
                {
                    // For SQL Server "$top5$" becomes "top 5" and "$limit5$" is dropped.
                    sWork = sWork.Replace("$top" + i + "$", "top " + i);
                    sWork = sWork.Replace("$limit" + i + "$", "");
                }
                // An opening backtick after insert into, update, from or join becomes "[dbo].[",
                // and a backtick before ( ) = < > , ; or a space becomes "]". For "select * from
                // `t` where `c`=1" this gives "select * from [dbo].[t] where `c]=1", whose
                // leftover backtick is handled last.
                sWork = sWork.Replace("insert into `", "insert into [dbo].[");
                sWork = sWork.Replace("update `", "update [dbo].[");
                sWork = sWork.Replace("from `", "from [dbo].[");
                sWork = sWork.Replace("join `", "join [dbo].[");
                sWork = sWork.Replace("`(", "](");
                sWork = sWork.Replace("`)", "])");
                sWork = sWork.Replace("`=", "]=");
                sWork = sWork.Replace("`<", "]<");
                sWork = sWork.Replace("`>", "]>");
                sWork = sWork.Replace("`,", "],");
                sWork = sWork.Replace("`;", "];");
                sWork = sWork.Replace("` ", "] ");
                try
                {
                    // Works from the last "`.`" backwards, rewriting "`a`.`b" to "[dbo].[a].[b". A
                    // match at index 0 is not rewritten, and a match with no opening backtick
                    // before it ends the loop.
                    while (sWork.LastIndexOf("`.`") > 0)
                    {
                        int iPoint = sWork.LastIndexOf("`.`");
                        if (iPoint > 0)
                        {
                            int iPoint2 = sWork.LastIndexOf("`", iPoint - 1);
                            if (iPoint2 >= 0)
                            {
                                // For "select `a`.`b], x" the match is at 9 and the opening
                                // backtick at 7, giving "select [dbo].[a].[b], x".
                                sWork = sWork.Substring(0, iPoint2) + "[dbo].[" + sWork.Substring(iPoint2 + 1, iPoint - (iPoint2 + 1)) + "].[" + sWork.Substring(iPoint + 3, sWork.Length - (iPoint + 3));
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    // The exception is not rethrown; its message is appended to the returned text,
                    // which the caller then runs and logs.
                    sWork = sWork + "【ReplaceSQL の while で エラー】" + err.Message;
                }
                // Every backtick still left becomes an opening bracket, so "`c]=1" from the
                // example above ends as "[c]=1".
                sWork = sWork.Replace("`", "[");
            }
            else
            {
                // An unknown sUseDB gives an empty command; the callers then report "UseDB None"
                // without running it.
                sWork = "";
            }

            return sWork;
        }

        /// <summary>
        /// Opens its own connection, appends every row to sData and closes it. Rows go after
        /// whatever sData already held, with sRowChr added first when sData is not empty. An
        /// exception leaves MyCon open for the caller's catch block to close.
        /// </summary>
        private void DataGetString_MySQL(string sCommand, string sRowChr, string sColumnChr, ref string sData)
        {
            MyCon = new MySqlConnection(sConnectionString);
            MyCon.Open();
            MyCom = new MySqlCommand(sCommand, MyCon);
            MyRead = MyCom.ExecuteReader();

            while (MyRead.Read())
            {
                if (sData.Length > 0) { sData = sData + sRowChr; }

                for (int i = 0; i < MyRead.FieldCount; i++)
                {
                    // A column separator goes before every column but the first, even after empty
                    // values. With ";" between columns and "," between rows, rows (a,b),(c,d) give
                    // "a;b,c;d".
                    if (i > 0) { sData = sData + sColumnChr; }
                    {
                        // A NULL column comes back as DBNull, whose text is empty.
                        sData = sData + MyRead.GetValue(i).ToString();
                    }
                }
            }

            MyCon.Close();

        }

        /// <summary>
        /// Runs sSelectWord, translated by ReplaceSQL, and appends all rows to sData as one string,
        /// with columns joined by sColumnChr and rows by sRowChr. Errors inside the try are caught,
        /// logged and returned in sError, and sData keeps the rows read before the failure.
        /// </summary>
        public void DataGetString(string sWho, string sColumnChr, string sRowChr, ref string sData, ref string sError)
        {
            // データは背中合わせ(";")と改行(";")で区切られた文字変数

            sError = "";
            string sCommand = "";

            DateTime stTime = DateTime.Now;
            if (iLogWrite) { LogWrite("DataGetString(IN) " + sUseDB + "; SelectWord=" + sSelectWord + "; Who=" + sWho); }

            sCommand = ReplaceSQL(sSelectWord);

            try
            {
                if (sUseDB == "MySQL")
                {
                    DataGetString_MySQL(sCommand, sRowChr, sColumnChr, ref sData);
                }
                else if (sUseDB == "SQLsv")
                {
                    svCon = new SqlConnection(sConnectionString);
                    svCon.Open();
                    svCom = svCon.CreateCommand();
                    svCom.CommandText = sCommand;
                    svRead = svCom.ExecuteReader();
                    svCom.Dispose();


                    while (svRead.Read())
                    {
                        if (sData.Length > 0) { sData = sData + sRowChr; }
                        for (int i = 0; i < svRead.FieldCount; i++)
                        {
                            if (i > 0) { sData = sData + sColumnChr; }
                            {
                                sData = sData + svRead.GetValue(i).ToString();
                            }
                        }
                    }

                    svCon.Close();

                }
                else { sError = "Error(DataGetString) UseDB None"; }
            }

            catch (Exception err)
            {
                // Both the text as given and as translated are included, so the log shows what
                // ReplaceSQL changed.
                sError = "Error(DataGetString) " + err.Message + "; " + sUseDB + "; SelectWord=" + sSelectWord + "; Command=" + sCommand + "; Who=" + sWho;
                LogWrite(sError);
                // 開いたままの接続を閉じる
                if (sUseDB == "MySQL" && MyCon != null) { MyCon.Close(); }
                else if (sUseDB == "SQLsv" && svCon != null) { svCon.Close(); }
            }

            if (iLogWrite)
            {
                TimeSpan tsTime = DateTime.Now - stTime;
                // The trace holds the elapsed time and the complete result string.
                LogWrite("DataGetString(OUT) " + tsTime + "; Command=" + sCommand + "; Data=" + sData);
            }
        }

        /// <summary>
        /// Writes row i of the result into sData[i, j] and the column names into sTitle. i ends at
        /// the index of the last row, or -1 when there are none.
        /// </summary>
        private void DataGetArray_MySQL(string sCommand, ref int i, ref string[,] sData, ref string[] sTitle)
        {
            i = -1;
            MyCon = new MySqlConnection(sConnectionString);
            MyCon.Open();
            MyCom = new MySqlCommand(sCommand, MyCon);
            MyRead = MyCom.ExecuteReader();

            while (MyRead.Read())
            {
                i++;
                for (int j = 0; j < MyRead.FieldCount; j++)
                {
                    // Names are taken from the first row only, so an empty result leaves sTitle as
                    // passed in.
                    if (i == 0) { sTitle[j] = MyRead.GetName(j); }
                    sData[i, j] = MyRead.GetValue(j).ToString();
                }
            }
            MyCon.Close();
        }

        /// <summary>
        /// The caller allocates sData with at least as many rows and columns as the result, and
        /// sTitle with at least as many entries as columns. A larger result throws
        /// IndexOutOfRangeException, which is caught and returned in sError, with the rows read so
        /// far kept. Cells the result does not reach keep their old values.
        /// </summary>
        public void DataGetArray(string sWho, ref string[,] sData, ref string[] sTitle, ref string sError)
        {
            sError = "";
            string sCommand = "";
            int i = 0;

            DateTime stTime = DateTime.Now;
            if (iLogWrite) { LogWrite("DataGetArray(IN) " + sUseDB + "; SelectWord=" + sSelectWord + "; Who=" + sWho); }

            sCommand = ReplaceSQL(sSelectWord);

            try
            {
                if (sUseDB == "MySQL")
                {
                    DataGetArray_MySQL(sCommand, ref i, ref sData, ref sTitle);
                }
                else if(sUseDB == "SQLsv")
                {
                    i = -1;
                    svCon = new SqlConnection(sConnectionString);
                    svCon.Open();
                    svCom = svCon.CreateCommand();
                    svCom.CommandText = sCommand;
                    svRead = svCom.ExecuteReader();
                    svCom.Dispose();

                    while (svRead.Read())
                    {
                        i++;
                        for (int j = 0; j < svRead.FieldCount; j++)
                        {
                            if (i == 0) { sTitle[j] = svRead.GetName(j); }
                            sData[i, j] = svRead.GetValue(j).ToString();
                        }
                    }

                    svCon.Close();
                }
                else { sError = "Error(DataGetArray) UseDB None"; }
            }

            catch (Exception err)
            {
                sError = "Error(DataGetArray) " + err.Message + "; " + sUseDB + "; SelectWord=" + sSelectWord + "; Command=" + sCommand + "; Who=" + sWho;
                LogWrite(sError);
                // 開いたままの接続を閉じる
                if (sUseDB == "MySQL" && MyCon != null) { MyCon.Close(); }
                else if (sUseDB == "SQLsv" && svCon != null) { svCon.Close(); }
            }


            if (iLogWrite)
            {
                TimeSpan tsTime = DateTime.Now - stTime;
                string sLogTitle = "";
                // Every cell of both arrays is logged, including those this query did not fill.
                for (int j = 0; j < sTitle.Length; j++) { sLogTitle = sLogTitle + sTitle[j] + ";"; }
                string sLogdata = "";
                for (int ii = 0; ii < sData.GetLength(0); ii++)
                {
                    for (int jj = 0; jj < sData.GetLength(1); jj++)
                    {
                        sLogdata = sLogdata + sData[ii, jj] + ";";
                    }
                }
                LogWrite("DataGetArray(OUT) " + tsTime + "; Command=" + sCommand + "; Title=" + sLogTitle + " Data=" + sLogdata);
            }
        }

        /// <summary>
        /// Takes the connection string as a parameter so that "create database" can run on the
        /// shortened string built by DataPut.
        /// </summary>
        private void DataPut_MySQL(string sCommand, string sNewConnectionString)
        {
            MyCon = new MySqlConnection(sNewConnectionString);
            MyCon.Open();
            MyCom = new MySqlCommand(sCommand, MyCon);
            MyCom.ExecuteNonQuery();
            MyCon.Close();
        }


        /// <summary>
        /// Runs sUpdateWord, translated by ReplaceSQL, as a statement without results, on a
        /// connection it opens and closes itself.
        /// </summary>
        public void DataPut(string sWho, ref string sError)
        {
            // MySQL と SQLserver で SQL文は共通して使用できない。
            // ここに渡されるのは、 MySQL標準のSQL文で、 SQLserver用にここで変更して実行する。
            // $top$ など特殊な記述は使用できません。

            sError = "";
            string sCommand = "";

            DateTime stTime = DateTime.Now;
            if (iLogWrite) { LogWrite("DataPut(IN) " + sUseDB + "; UpdateWord=" + sUpdateWord + "; Who=" + sWho); }

            sCommand = ReplaceSQL(sUpdateWord);

            try
            {

                // The prefix test is ordinal and case-sensitive, so only text starting with
                // lowercase "delete" is logged first. "delete from `t` where id=1" is turned into
                // "select *  from `t` where id=1", and its rows are written to the log with
                // logging forced on.
                if (sUpdateWord.StartsWith("delete", StringComparison.Ordinal))
                {   // 実行コマンドが delete の場合、削除データ保持用にselect文を実行してデータをログに書き込んでおく。
                    string sData = "";
                    bool iLogWriteBefore = iLogWrite;
                    iLogWrite = true;
                    // sSelectWord is left holding this select after DataPut returns.
                    sSelectWord = sUpdateWord.Replace("delete", "select * ");
                    DataGetString(sWho + "(delete)", ";", ",", ref sData, ref sError);
                    iLogWrite = iLogWriteBefore;
                    // If the rows cannot be read, the delete itself is not run.
                    if (sError != "")
                    {
                        sError = "Error(DataPut) " + sUseDB + "; UpdateWord=" + sUpdateWord.Replace("delete", "select * ") + "; Who=" + sWho + "(delete)";
                        LogWrite(sError);
                        return; // エラーなら処理中断
                    }
                }


                // "create database"の時だけ connectionStringを新しくする
                string sNewConnectionString = sConnectionString;
                if (sUpdateWord.StartsWith("create database", StringComparison.Ordinal))
                {
                    sNewConnectionString = sNewConnectionString.Substring(sNewConnectionString.IndexOf(";") + 1);
                }


                if (sUseDB == "MySQL")
                {
                    DataPut_MySQL(sCommand, sNewConnectionString);
                }
                else if(sUseDB == "SQLsv")
                {
                    svCon = new SqlConnection(sNewConnectionString);
                    svCon.Open();
                    svCom = svCon.CreateCommand();
                    svCom.CommandText = sCommand;
                    svCom.ExecuteNonQuery();
                    // The connection is closed here only on success; the catch block closes it
                    // after a failure.
                    svCon.Close();
                }
                else { sError = "Error(DataPut) UseDB None"; }
            }

            catch (Exception err)
            {
                sError = "Error(DataPut) " + err.Message + "; " + sUseDB + "; UpdateWord=" + sUpdateWord + "; Command=" + sCommand + "; Who=" + sWho;
                LogWrite(sError);
                // 開いたままの接続を閉じる
                if (sUseDB == "MySQL" && MyCon != null) { MyCon.Close(); }
                else if (sUseDB == "SQLsv" && svCon != null) { svCon.Close(); }
            }

            if (iLogWrite)
            {
                TimeSpan tsTime = DateTime.Now - stTime;
                LogWrite("DataPut(OUT) " + tsTime + "; Command=" + sCommand);
            }
        }


        /// <summary>
        /// Opens the shared MyCon used by DBtransaction, DataPut2, DBcommit, DBrollback and
        /// DBclose, and clears any previous transaction state.
        /// </summary>
        private void DBopen_MySQL()
        {
            MyCon = new MySqlConnection(sConnectionString);
            MyCon.Open();
            MyTrn = null;
            MyTrnFlag = 0;
        }

        /// <summary>
        /// Must come before DBtransaction and DataPut2. It replaces the connection held in the
        /// fields, and DBclose closes only the one held last.
        /// </summary>
        public void DBopen(ref string sError)
        {
            sError = "";

            try
            {
                if (sUseDB == "MySQL")
                {
                    DBopen_MySQL();
                }
                else if(sUseDB == "SQLsv")
                {
                    svCon = new SqlConnection(sConnectionString);
                    svCon.Open();
                    svTrn = null;
                }
                else { sError = "Error(Open) UseDB None"; }
            }

            catch (Exception err)
            {
                sError = "Error(Open) " + err.Message + "; " + sUseDB;
                LogWrite(sError);
            }
        }

        private void DBclose_MySQL()
        {
            MyCon.Close();
        }

        /// <summary>
        /// Closes the shared connection. If DBopen has not run, the null field throws and the
        /// message comes back in sError.
        /// </summary>
        public void DBclose(ref string sError)
        {
            sError = "";

            try
            {
                if (sUseDB == "MySQL")
                {
                    DBclose_MySQL();
                }
                else if(sUseDB == "SQLsv")
                {
                    svCon.Close();
                }
                else { sError = "Error(Close) UseDB None"; }
            }

            catch (Exception err)
            {
                sError = "Error(Close) " + err.Message + "; " + sUseDB;
                LogWrite(sError);
            }
        }

        /// <summary>
        /// Begins a transaction on the connection from DBopen and sets MyTrnFlag so DataPut2 runs
        /// its commands inside it.
        /// </summary>
        private void DBtransaction_MySQL()
        {
            MyTrn = MyCon.BeginTransaction();
            MyTrnFlag = 1;
        }

        public void DBtransaction(ref string sError)
        {
            sError = "";

            try
            {
                if (sUseDB == "MySQL")
                {
                    DBtransaction_MySQL();
                }
                else if(sUseDB == "SQLsv")
                {
                    // Once the transaction has begun, every command on svCon has to carry svTrn;
                    // DataPut2 assigns it.
                    svTrn = svCon.BeginTransaction();
                }
                else { sError = "Error(Transaction) UseDB None"; }
            }

            catch (Exception err)
            {
                sError = "Error(Transaction) " + err.Message + "; " + sUseDB;
                LogWrite(sError);
            }
        }

        private void DBcommit_MySQL()
        {
            // If Commit throws, MyTrnFlag stays 1.
            MyTrn.Commit();
            MyTrnFlag = 0;
        }

        public void DBcommit(ref string sError)
        {
            sError = "";

            try
            {
                if (sUseDB == "MySQL")
                {
                    DBcommit_MySQL();
                }
                else if(sUseDB == "SQLsv")
                {
                    svTrn.Commit();
                }
                else { sError = "Error(Commit) UseDB None"; }
            }

            catch (Exception err)
            {
                sError = "Error(Commit) " + err.Message + "; " + sUseDB;
                LogWrite(sError);
            }
        }

        private void DBrollback_MySQL()
        {
            MyTrn.Rollback();
            MyTrnFlag = 0;
        }

        public void DBrollback(ref string sError)
        {
            sError = "";

            try
            {
                if (sUseDB == "MySQL")
                {
                    DBrollback_MySQL();
                }
                else if(sUseDB == "SQLsv")
                {
                    svTrn.Rollback();
                }
                else { sError = "Error(Rollback) UseDB None"; }
            }

            catch (Exception err)
            {
                sError = "Error(Rollback) " + err.Message + "; " + sUseDB;
                LogWrite(sError);
            }
        }

        /// <summary>
        /// Uses the already open MyCon and neither opens nor closes a connection.
        /// </summary>
        private void DataPut2_MySQL(string sCommand)
        {
            if(MyTrnFlag == 0)
            { MyCom = new MySqlCommand(sCommand, MyCon); }
            else
            { MyCom = new MySqlCommand(sCommand, MyCon, MyTrn); }

            MyCom.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs sUpdateWord on the connection opened by DBopen, inside the transaction from
        /// DBtransaction when one has begun, so several statements can be committed or rolled back
        /// together. It does not log rows before a delete or change the connection string. On error
        /// it leaves the connection open for DBrollback and DBclose.
        /// </summary>
        public void DataPut2(string sWho, ref string sError)
        {
            // MySQL と SQLserver で SQL文は共通して使用できない。
            // ここに渡されるのは、 MySQL標準のSQL文で、 SQLserver用にここで変更して実行する。
            // $top$ など特殊な記述は使用できません。

            sError = "";
            string sCommand = "";


            DateTime stTime = DateTime.Now;
            if (iLogWrite) { LogWrite("DataPut2(IN) " + sUseDB + "; UpdateWord=" + sUpdateWord + "; Who=" + sWho); }

            sCommand = ReplaceSQL(sUpdateWord);

            try
            {
                if (sUseDB == "MySQL")
                {
                    DataPut2_MySQL(sCommand);
                }
                else if(sUseDB == "SQLsv")
                {
                    // A local command shadows the svCom field. With svTrn null, as DBopen leaves
                    // it, the command runs outside any transaction.
                    SqlCommand svCom = svCon.CreateCommand();
                    svCom.Transaction = svTrn;
                    svCom.CommandText = sCommand;

                    svCom.ExecuteNonQuery();
                }
                else { sError = "Error(DataPut2) UseDB None"; }
            }

            catch (Exception err)
            {
                sError = "Error(DataPut2) " + err.Message + "; " + sUseDB + "; UpdateWord=" + sUpdateWord + "; Command=" + sCommand + "; Who=" + sWho;
                LogWrite(sError);
            }

            if (iLogWrite)
            {
                TimeSpan tsTime = DateTime.Now - stTime;
                LogWrite("DataPut2(OUT) " + tsTime + "; Command=" + sCommand);
            }
        }



        //----------------------------------------------------------------------------------------------------------------------------
        //----------------------------------------------------------------------------------------------------------------------------
        public void LogWrite(string sLogData, bool iUse = true)
        {
            // With iUse false nothing is written; the calls in this class all use the default.
            if (iUse == true)
            {
                try
                {
                    string sDT = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    // With the slashes removed, the first eight characters are the yyyyMMdd date,
                    // so there is one file per day, relative to the current directory.
                    string sLog = ".\\log\\log_" + sDT.Replace("/", "").Substring(0, 8) + ".txt";   // この呼び出しはフォルダあるかどうか見ているだけ メモ log_20140716.txt
                    // CreateDirectory leaves an existing .\log folder unchanged.
                    if (!Directory.Exists(sLog))
                    {
                        // フォルダが無かったら作る
                        Directory.CreateDirectory(@".\log\");
                    }
                    //  上書き          行ごと書き込むか  日本語で デフォルトのエンコードで
                    var sw = new StreamWriter(sLog, true, Encoding.Default);

                    // Each line of a multi-line message gets the same time prefix: "a\r\nb" is
                    // written as two lines, each starting with the time and "=".
                    sw.WriteLine(sDT + "=" + sLogData.Replace("\r\n", "\r\n" + sDT + "="));
                    sw.Close();
                }
                catch (Exception err13)
                {
                    // Logging errors are dropped here, so they never reach the caller.
                    string sWork = err13.Message;
                }
            }
        }
        //----------------------------------------------------------------------------------------------------------------------------
        //----------------------------------------------------------------------------------------------------------------------------


    }
}
