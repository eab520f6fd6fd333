/*
 * Checks the ODBC helpers against a real database reached through the BackEndTest DSN. OdbcFixture
 * rebuilds one table with three rows once for the test class: a fully filled row, a row with only
 * a flag and a blob, and a row that is all NULL but its key. Each test opens its own connection
 * from the fixture. ReadRow fetches one row by key for the typed readers in iflowsql, and the
 * remaining tests cover field discovery, database and table listing, and DSN listing through the
 * registry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using CybeZo;
using Microsoft.Win32;
using SybeRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Makes the test tables in the MariaDB database that build-and-test.sh sets up behind the
    /// DSN BackEndTest.
    /// </summary>
    public class OdbcFixture
    {
        /// <summary>
        /// Holds the DSN and login that every fixture connection uses. The tests also call
        /// GetTables and read LastError on it.
        /// </summary>
        public readonly SQSConnection Source = new SQSConnection { DSN_Name = "BackEndTest", UID = "backend", Password = "backend" };
        /// <summary>
        /// The 25-byte blob for row 1 holds the values 1 to 25, so a read that was cut short or
        /// shifted would not compare equal.
        /// </summary>
        public readonly byte[] Blob25 = Enumerable.Range(1, 25).Select(i => (byte)i).ToArray();
        /// <summary>
        /// The blob for row 2 is 30 bytes running from 100 to 129, so its length and content both
        /// differ from Blob25.
        /// </summary>
        public readonly byte[] Blob30 = Enumerable.Range(100, 30).Select(i => (byte)i).ToArray();
        /// <summary>
        /// The timestamp has whole seconds only, so it can come back unchanged from a DATETIME
        /// column.
        /// </summary>
        public readonly DateTime Added = new DateTime(2026, 3, 14, 15, 9, 26);

        /// <summary>
        /// Drops and recreates the table so that each run starts from the same three rows. Row 1
        /// fills every column except note. Row 2 sets only flag to 0 and data. Row 3 sets only id,
        /// which leaves all other columns NULL for the default-value test.
        /// </summary>
        public OdbcFixture()
        {
            // This connection is used only for setup. Each test opens its own connection later.
            using (OdbcConnection con = Open())
            {
                Execute(con, "DROP TABLE IF EXISTS iflow_rows");
                Execute(con, "CREATE TABLE iflow_rows (id INT PRIMARY KEY, name VARCHAR(40), note VARCHAR(40), big BIGINT, " +
                    "small SMALLINT, flag TINYINT, price DECIMAL(10,2), added DATETIME, data BLOB)");
                // The literal NULL in the VALUES list leaves note empty in row 1, so the eight
                // values bind in order to the eight remaining markers.
                Execute(con, "INSERT INTO iflow_rows VALUES (?, ?, NULL, ?, ?, ?, ?, ?, ?)",
                    1, "  Alice  ", 9000000000L, (short)-12, (byte)1, 19.99m, Added, Blob25);
                Execute(con, "INSERT INTO iflow_rows (id, flag, data) VALUES (?, ?, ?)", 2, (byte)0, Blob30);
                Execute(con, "INSERT INTO iflow_rows (id) VALUES (?)", 3);
            }
        }

        /// <summary>
        /// Returns an open connection that the caller owns and must dispose.
        /// </summary>
        public OdbcConnection Open()
        {
            OdbcConnection con = new OdbcConnection(Source.ConnectionString);
            con.Open();
            return con;
        }

        /// <summary>
        /// ODBC parameters are positional, so the "?" names are ignored and the values must be
        /// passed in the same order as the markers in the SQL.
        /// </summary>
        private static void Execute(OdbcConnection con, string sql, params object[] values)
        {
            using (OdbcCommand cmd = new OdbcCommand(sql, con))
            {
                foreach (object value in values)
                    cmd.Parameters.AddWithValue("?", value);
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// xUnit creates one OdbcFixture for all tests in this class, so the table is built once and
    /// shared by every test.
    /// </summary>
    public class OdbcTests : IClassFixture<OdbcFixture>
    {
        private readonly OdbcFixture db;

        public OdbcTests(OdbcFixture db)
        {
            this.db = db;
        }

        /// <summary>
        /// Fails the test if no row has the given id. Otherwise it hands check a reader that is
        /// already positioned on that row. The id is an int, so joining it into the SQL yields a
        /// plain number.
        /// </summary>
        private static void ReadRow(OdbcConnection con, int id, Action<OdbcDataReader> check)
        {
            using (OdbcCommand cmd = new OdbcCommand("SELECT * FROM iflow_rows WHERE id = " + id, con))
            using (OdbcDataReader rec = cmd.ExecuteReader())
            {
                Assert.True(rec.Read());
                check(rec);
            }
        }

        [Fact]
        public void ReadsTypedColumns()
        {
            using (OdbcConnection con = db.Open())
            {
                ReadRow(con, 1, rec =>
                {
                    // The stored value has spaces on both sides, and the expected value has none,
                    // so dbstring is expected to trim.
                    Assert.Equal("Alice", iflowsql.dbstring(rec, "name"));
                    Assert.Equal(9000000000L, iflowsql.dblong(rec, "big"));
                    Assert.Equal(-12, iflowsql.dbshort(rec, "small"));
                    Assert.True(iflowsql.dbbool(rec, "flag"));
                    Assert.Equal(19.99m, iflowsql.dbdecimal(rec, "price"));
                    Assert.Equal(db.Added, iflowsql.dbdatetime(rec, "added"));
                    // dbbytes takes both the column name and its ordinal. The second check uses
                    // row 2, whose blob has a different length.
                    Assert.Equal(db.Blob25, iflowsql.dbbytes(rec, "data", rec.GetOrdinal("data")));
                });
                ReadRow(con, 2, rec => Assert.Equal(db.Blob30, iflowsql.dbbytes(rec, "data", rec.GetOrdinal("data"))));
            }
        }

        [Fact]
        public void ReadsNullColumnsAsDefaults()
        {
            using (OdbcConnection con = db.Open())
            {
                // Row 3 has NULL in every column except id. Each reader is expected to return its
                // type's default, except dbdatetime, which returns SqlDateTime.MinValue, and
                // dbbytes, which returns null.
                ReadRow(con, 3, rec =>
                {
                    Assert.Equal("", iflowsql.dbstring(rec, "note"));
                    Assert.Equal(0L, iflowsql.dblong(rec, "big"));
                    Assert.Equal(0, iflowsql.dbshort(rec, "small"));
                    Assert.False(iflowsql.dbbool(rec, "flag"));
                    Assert.Equal(0m, iflowsql.dbdecimal(rec, "price"));
                    Assert.Equal(System.Data.SqlTypes.SqlDateTime.MinValue.Value, iflowsql.dbdatetime(rec, "added"));
                    Assert.Null(iflowsql.dbbytes(rec, "data", rec.GetOrdinal("data")));
                });
                // Row 2 stores 0 in flag rather than NULL, so this checks that a real zero also
                // reads as false.
                ReadRow(con, 2, rec => Assert.False(iflowsql.dbbool(rec, "flag")));
            }
        }

        [Fact]
        public void GetsFieldsOfTableAndQuery()
        {
            using (OdbcConnection con = db.Open())
            {
                // With no SQL and a table name given, the fields come back in the table's column
                // order. Index 3 is the BIGINT column and index 1 is the VARCHAR column.
                List<DataField> fields = DataField.GetFields(con, null, "iflow_rows");
                Assert.Equal(new[] { "id", "name", "note", "big", "small", "flag", "price", "added", "data" }, fields.Select(f => f.FieldName));
                Assert.Equal("System.Int64", fields[3].FieldType);
                Assert.Equal("System.String", fields[1].FieldType);

                // With a query and an empty table name, only the selected columns come back, in
                // SELECT order.
                fields = DataField.GetFields(con, "SELECT name, price FROM iflow_rows", "");
                Assert.Equal(new[] { "name", "price" }, fields.Select(f => f.FieldName));
                Assert.Equal("System.Decimal", fields[1].FieldType);

                // Assert.Throws matches the exact type, so the error must be a plain Exception
                // whose message starts with the method's prefix.
                Exception e = Assert.Throws<Exception>(() => DataField.GetFields(con, null, "no_such_table"));
                Assert.StartsWith("GetFields: ", e.Message);
            }
        }

        [Fact]
        public void ListsDatabasesAndTables()
        {
            using (OdbcConnection con = db.Open())
            {
                DataTable databases = SQSConnection.GetDatabases(con);
                Assert.Contains("backend_test", databases.Rows.Cast<DataRow>().Select(r => r[0].ToString()));

                List<string> tables = db.Source.GetTables(con);
                Assert.Contains("iflow_rows", tables);
                Assert.Equal("", db.Source.LastError);
            }

            // This source has no user or password, so the test expects GetTables to return null
            // and record the reason in LastError instead of throwing.
            SQSConnection source = new SQSConnection { DSN_Name = "BackEndTest" };
            Assert.Null(source.GetTables(new OdbcConnection(source.ConnectionString)));
            Assert.False(string.IsNullOrEmpty(source.LastError));
            // An unknown DSN is expected to give an empty table rather than an exception.
            Assert.Empty(SQSConnection.GetDatabases(new OdbcConnection("DSN=NoSuchDsn;")).Rows);
        }

        [Fact]
        public void ListsDsnsOfUserAndMachine()
        {
            // Writes the BackEndTest entry into the ODBC data source list of both the user and the
            // machine hive, because GetDSNs(true) reads the user list and GetDSNs(false) reads the
            // machine list.
            const string key = @"Software\ODBC\ODBC.INI\ODBC Data Sources";
            foreach (RegistryKey hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using (RegistryKey sources = hive.CreateSubKey(key))
                    sources.SetValue("BackEndTest", "MariaDB Unicode");
            }
            try
            {
                SortedList user = SQSConnection.GetDSNs(true);
                SortedList machine = SQSConnection.GetDSNs(false);
                Assert.True(user.ContainsKey("BackEndTest"));
                Assert.True(machine.ContainsKey("BackEndTest"));
            }
            finally
            {
                // The entry is removed even when an assert fails. Passing false to DeleteValue
                // means a missing value is not an error.
                foreach (RegistryKey hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
                {
                    using (RegistryKey sources = hive.CreateSubKey(key))
                        sources.DeleteValue("BackEndTest", false);
                }
            }
        }
    }
}
