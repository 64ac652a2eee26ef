/*
 * Runs the shared DB job tests against SQL Server, giving the kind and server name that DbJobTests
 * declares, and reads single values back for the checks.
 */
using System;
using System.Data.SqlClient;

namespace ElviLio.Tests
{
    /// <summary>The DB jobs against the SQL Server stand-in that tests/run.sh starts on 127.0.0.1:1433.</summary>
    public class SqlServerJobTests : DbJobTests
    {
        protected override string Kind { get { return "SQLsv"; } }
        protected override string Server { get { return "127.0.0.1"; } }

        /// <summary>
        /// Each call opens and disposes its own connection to the named database. It returns the
        /// first cell of the result as text, or an empty string for null or DBNull.
        /// </summary>
        protected override string Scalar(string database, string sql)
        {
            using (var con = new SqlConnection("server=127.0.0.1;user id=elvilio;pwd=elvilio;database=" + database))
            {
                con.Open();
                var command = con.CreateCommand();
                command.CommandText = sql;
                return Convert.ToString(command.ExecuteScalar());
            }
        }
    }
}
