/*
 * Tests IsDB directly against a local server with the test credentials. It covers the SQL
 * rewriting for each dialect, how DataGetString joins values, the logging of rows before a delete,
 * creating a database, transactions and the text of every error. Each instance uses a random table
 * in a shared database that WithTable creates if it is missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RenreTix;
using Xunit;

namespace ElviLio.Tests
{
    /// <summary>The rules and error paths of IsDB that the DB jobs rest on, on the MariaDB server.</summary>
    public class IsDBTests
    {
        const string Connection = "database=elvilio_test;server=localhost;user id=elvilio;pwd=elvilio;";
        readonly string table = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);

        static IsDB Db(string kind = "MySQL", string connection = Connection)
        {
            // Defaults to the MySQL kind on the shared test database.
            return new IsDB { sUseDB = kind, sConnectionString = connection };
        }

        /// <summary>
        /// Runs one statement through DataPut and returns its error text, which is empty on
        /// success.
        /// </summary>
        static string Put(IsDB db, string sql)
        {
            string err = "";
            db.sUpdateWord = sql;
            db.DataPut("test", ref err);
            return err;
        }

        IsDB WithTable()
        {
            var db = Db();
            // Its result is ignored, because the shared database may already exist.
            Put(db, "create database elvilio_test");
            Assert.Equal("", Put(db, "create table " + table + " (id int, name varchar(10))"));
            return db;
        }

        static string Log()
        {
            return File.ReadAllText(Path.Combine("log", "log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
        }

        [Fact]
        public void ReplaceSqlWritesEachDialect()
        {
            // MySQL: $top10$ is dropped and leaves a double space, [dbo].[t] becomes `t`, the
            // single backslash inside the quotes is doubled, and $limit10$ becomes "limit 10".
            Assert.Equal("select  `a` from `t` where n='c:\\\\d' limit 10;",
                Db().ReplaceSQL("select $top10$ `a` from [dbo].[t] where n='c:\\d' $limit10$;"));
            // SQL Server: $top5$ becomes "top 5" and $limit5$ is dropped; backticks become
            // brackets, and only the table after from gets the [dbo] prefix.
            Assert.Equal("select top 5 [Date] from [dbo].[t] where [Date]>='x' ;",
                Db("SQLsv").ReplaceSQL("select $top5$ `Date` from `t` where `Date`>='x' $limit5$;"));
            Assert.Equal("insert into [dbo].[t]([a],[b]) values(1,2);",
                Db("SQLsv").ReplaceSQL("insert into `t`(`a`,`b`) values(1,2);"));
            // A kind IsDB does not handle gives an empty string.
            Assert.Equal("", Db("None").ReplaceSQL("select 1"));

            // A qualified name at the very start, and one whose opening backtick is already gone.
            var start = Task.Run(() => Db("SQLsv").ReplaceSQL("`a`.`b` = 1"));
            Assert.True(start.Wait(5000));
            Assert.Equal("[dbo].[a].[b] = 1", start.Result);
            Assert.True(Task.Run(() => Db("SQLsv").ReplaceSQL("select 1 from `d`.`t`")).Wait(5000));
        }

        [Fact]
        public void DataGetStringKeepsTheColumnsAfterAnEmptyFirstValue()
        {
            // Neither connection names a database, so only literal selects are used.
            foreach (var db in new[] { Db("MySQL", "server=localhost;user id=elvilio;pwd=elvilio;"), Db("SQLsv", "server=127.0.0.1;user id=elvilio;pwd=elvilio;") })
            {
                string data = "", err = "";
                db.sSelectWord = "select '', 'b' union all select 'c', 'd';";
                db.DataGetString("test", ";", ",", ref data, ref err);
                Assert.Equal("", err);
                // The second argument joins columns and the third joins rows: "" then ";b", a ",",
                // then "c;d"; the empty first value keeps its place.
                Assert.Equal(";b,c;d", data);
            }
        }

        [Fact]
        public void DeleteLogsItsRowsBeforeItRuns()
        {
            var db = WithTable();
            Put(db, "insert into " + table + " values(1,'keep'),(2,'gone')");
            Assert.Equal("", Put(db, "delete from " + table + " where id=2"));
            string log = Log();
            // The delete's rows are logged as a select of the same condition, with their values,
            // before the delete runs.
            Assert.Contains("Command=select *  from " + table + " where id=2; Data=2;gone", log);
            Assert.Equal("1", MySqlJobTests.Query("elvilio_test", "select count(*) from " + table));

            string err = Put(db, "delete from nosuch_" + table);
            // With no table the logging select fails, and the error reports that select and
            // "(delete)" after the caller's name.
            Assert.Equal("Error(DataPut) MySQL; UpdateWord=select *  from nosuch_" + table + "; Who=test(delete)", err);
        }

        [Fact]
        public void CreateDatabaseConnectsWithoutTheDatabase()
        {
            string name = "elvilio_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var db = Db("MySQL", "database=" + name + ";server=localhost;user id=elvilio;pwd=elvilio;");
            // The database named in the connection does not exist yet, so a table cannot be made.
            Assert.StartsWith("Error(DataPut) ", Put(db, "create table x (id int)"));
            // Creating the database succeeds even though the connection names the missing
            // database.
            Assert.Equal("", Put(db, "create database " + name));
            Assert.Equal("", Put(db, "create table x (id int)"));
        }

        [Fact]
        public void DataPut2RunsInsideATransactionUntilCommitOrRollback()
        {
            var db = WithTable();
            string err = "";
            Func<string> count = () => MySqlJobTests.Query("elvilio_test", "select count(*) from " + table);
            db.DBopen(ref err);
            db.DBtransaction(ref err);
            db.sUpdateWord = "insert into " + table + " values(1,'a')";
            db.DataPut2("test", ref err);
            // The uncommitted insert is not visible on another connection.
            Assert.Equal("0", count());
            db.DBrollback(ref err);
            Assert.Equal("", err);
            Assert.Equal("0", count());

            db.DBtransaction(ref err);
            db.DataPut2("test", ref err);
            db.DBcommit(ref err);
            Assert.Equal("", err);
            Assert.Equal("1", count());
            // After the commit, with no new transaction, DataPut2 writes at once.
            db.DataPut2("test", ref err);
            Assert.Equal("2", count());
            db.DBclose(ref err);
            Assert.Equal("", err);
        }

        [Fact]
        public void ErrorsNameTheCallTheEngineAndTheStatement()
        {
            var db = Db();
            string data = "", err = "";
            db.sSelectWord = "select * from nosuch_" + table;
            db.DataGetString("who", "", "", ref data, ref err);
            Assert.StartsWith("Error(DataGetString) ", err);
            // The error starts with the call's name and ends with the kind, both statements and
            // the caller's name, and the same text is appended to the day's log.
            Assert.EndsWith("; MySQL; SelectWord=select * from nosuch_" + table + "; Command=select * from nosuch_" + table + "; Who=who", err);
            Assert.Contains(err, Log());
            Assert.StartsWith("Error(DataPut) ", Put(db, "update nosuch_" + table + " set a=1"));

            // "SQLite" is not a kind IsDB handles, so each call below returns "Error(<call>) UseDB
            // None".
            var none = Db("SQLite");
            var rows = new string[1, 1];
            var titles = new string[1];
            none.DataGetString("who", "", "", ref data, ref err);
            Assert.Equal("Error(DataGetString) UseDB None", err);
            none.DataGetArray("who", ref rows, ref titles, ref err);
            Assert.Equal("Error(DataGetArray) UseDB None", err);
            Assert.Equal("Error(DataPut) UseDB None", Put(none, "update t set a=1"));
            none.DBopen(ref err);
            Assert.Equal("Error(Open) UseDB None", err);
            none.DBtransaction(ref err);
            Assert.Equal("Error(Transaction) UseDB None", err);
            none.DataPut2("who", ref err);
            Assert.Equal("Error(DataPut2) UseDB None", err);
            none.DBcommit(ref err);
            Assert.Equal("Error(Commit) UseDB None", err);
            none.DBrollback(ref err);
            Assert.Equal("Error(Rollback) UseDB None", err);
            none.DBclose(ref err);
            Assert.Equal("Error(Close) UseDB None", err);
        }
    }
}
