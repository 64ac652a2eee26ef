/*
 * Points the shared DB job tests at a MySQL server by naming its kind and server, and it answers
 * their single-value checks through Query.
 */
using System;
using MySql.Data.MySqlClient;

namespace ElviLio.Tests
{
    /// <summary>The DB jobs against the MariaDB server that tests/run.sh starts on 127.0.0.1:3306.</summary>
    public class MySqlJobTests : DbJobTests
    {
        protected override string Kind { get { return "MySQL"; } }
        protected override string Server { get { return "localhost"; } }

        /// <summary>
        /// Opens a new connection for each call and returns the first column of the first row as
        /// text. Convert.ToString turns a null or DBNull result into an empty string.
        /// </summary>
        public static string Query(string database, string sql)
        {
            using (var con = new MySqlConnection("server=localhost;user id=elvilio;pwd=elvilio;database=" + database))
            {
                con.Open();
                return Convert.ToString(new MySqlCommand(sql, con).ExecuteScalar());
            }
        }

        protected override string Scalar(string database, string sql) { return Query(database, sql); }
    }
}
