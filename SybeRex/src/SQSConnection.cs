/*
 * Describes one ODBC connection profile and assembles its DSN-based connection string. Static
 * helpers list user or machine DSNs from the registry and pick the default profile from
 * GlobalTools, and other helpers list databases and tables over an open OdbcConnection. Failures
 * are caught: helpers return an empty table or null, and GetTables also stores the exception text
 * in LastError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data.Odbc;
using System.Data;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace SybeRex
{
    public class SQSConnection
    {
        public string Name { get; set; }
        public string DSN_Name { get; set; }
        public string UID { get; set; }
        public string Password { get; set; }
        public bool SavePassword { get; set; }
        public string Database { get; set; }
        public string CustomString { get; set; }
        public string CustomQuery { get; set; }
        public string LastError;

        /// <summary>
        /// Mono's System.Data lacks the ODBC metadata resource that GetSchema reads, so it is
        /// taken from the System.Data.Odbc package in the program's folder.
        /// </summary>
        static SQSConnection()
        {
            // Only the OdbcMetaData.xml request is answered; every other request gets null, and
            // the static constructor registers the handler once per application domain.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) => args.Name != "System.Data.Odbc.OdbcMetaData.xml" ? null :
                Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "System.Data.Odbc.dll"));
        }

        public string ConnectionString 
        {
            get
            {
                return connectionString();
            }
        }

        public static DataTable GetDatabases(OdbcConnection con)
        {
            try
            {
                // The first result table of a show databases statement is returned; any failure,
                // including a driver rejecting the statement, yields an empty DataTable.
                string queryStr = @"show databases;";

                DataSet ds = new DataSet();

                OdbcDataAdapter da = new OdbcDataAdapter(queryStr, con);
                da.Fill(ds);

                return ds.Tables[0];
            }
            catch (Exception)
            {
                return new DataTable();
            }
        }

        public List<string> GetTables(OdbcConnection con)
        {
            LastError = "";

            try
            {
                DataTable dtTables;

                // The current database name is the first schema restriction, so con must be open
                // on the intended database; a closed connection ends in the catch with LastError
                // set.
                string strDatabase = con.Database;
                dtTables = con.GetSchema("tables", new[] { strDatabase });

                List<string> tableNames = new List<string>();

                foreach (DataRow row in dtTables.Rows)
                {
                    tableNames.Add(row["TABLE_NAME"].ToString());
                }

                return tableNames;
            }
            catch (Exception Ex)
            {
                LastError = Ex.Message;
                return null;
            }
        }

        /// <summary>
        /// user picks HKEY_CURRENT_USER rather than HKEY_LOCAL_MACHINE; the DSN names become keys
        /// with null values, returned sorted. A missing key gives an empty list, any exception
        /// null.
        /// </summary>
        public static SortedList GetDSNs(bool user)
        {
            try
            {
                RegistryKey root = null;
                
                if (user)
                {
                    root = Registry.CurrentUser.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources");
                }
                else
                {
                    root = Registry.LocalMachine.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources");
                }

                SortedList res = new SortedList();

                if (root != null)
                {
                    foreach (string dsnName in root.GetValueNames())
                    {
                        res.Add(dsnName, null);
                    }
                    root.Close();
                }
                return res;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static SQSConnection GetDefault(GlobalTools tools)
        {
            // DefaultConnection is one-based with 0 meaning none, so 1 selects Connections[0]; any
            // exception from the lookup also gives null.
            if (tools.DefaultConnection == 0)
                return null;

            try
            {
                if (tools.DefaultConnection - 1 > tools.Connections.Count)
                    return null;

                return tools.Connections[tools.DefaultConnection - 1];
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Starts with DSN=name; then adds UID, Pwd and Database only when non-empty, and
        /// CustomString verbatim last. DSN "Sales", UID "u1" and nothing else give
        /// "DSN=Sales;UID=u1;".
        /// </summary>
        private string connectionString()
        {
            string res;

            res = string.Format("DSN={0};", this.DSN_Name);
            if (!string.IsNullOrEmpty(UID))
                res += string.Format("UID={0};", this.UID);
            if (!string.IsNullOrEmpty(Password))
                res += string.Format("Pwd={0};", this.Password);
            if (!string.IsNullOrEmpty(Database))
                res += string.Format("Database={0};", this.Database);
            if (!string.IsNullOrEmpty(CustomString))
                res += CustomString;
            return res;
        }
    }
}
