/*
 * Static helpers for ODBC data access. The db* readers turn a named reader column into a .NET
 * value, substituting a default (empty string, zero, false, SQL Server's minimum date) for DBNull.
 * The sqlstring family builds text for SQL literals by doubling single quotes.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Odbc;

namespace CybeZo
{
    public class iflowsql
    {

        static public string dbstring(OdbcDataReader rec, string field)
        {
            if (rec[field] == DBNull.Value) return "";
            // Text values are trimmed of surrounding whitespace.
            return rec[field].ToString().Trim();
        }

        static public long dblong(OdbcDataReader rec, string field)
        {
            if (rec[field] == DBNull.Value) return 0;
            return Convert.ToInt64(rec[field]);
        }

        static public short dbshort(OdbcDataReader rec, string field)
        {
            if (rec[field] == DBNull.Value) return 0;
            return Convert.ToInt16(rec[field]);
        }

        static public bool dbbool(OdbcDataReader rec, string field)
        {
            if (rec[field] == DBNull.Value) return false;
            // Any nonzero numeric value reads as true.
            if (Convert.ToSByte(rec[field]) != 0) return true;
            return false;
        }

        static public DateTime dbdatetime(OdbcDataReader rec, string field)
        {
            if (rec[field] == DBNull.Value) return SqlDateTime.MinValue.Value;
            return (DateTime)rec[field];
        }

        static public decimal dbdecimal(OdbcDataReader rec, string field)
        {
            if (rec[field] == DBNull.Value) return 0.0m;
            return Convert.ToDecimal(rec[field]);
        }

        /// <summary>
        /// Reads the column at colIdx in 10-byte chunks into a buffer sized by a first GetBytes
        /// call with a null buffer; any exception returns null.
        /// </summary>
        static public byte[] dbbytes(OdbcDataReader rec, string field, int colIdx)
        {
            try
            {
                // Get the size of the field.
                long fieldOffset = rec.GetBytes(colIdx, 0, null, 0, 0);

                // size the buffer for reading 10 bytes at a time.
                byte[] outbyte = new byte[fieldOffset];
                int bufferSize = 10;
                byte[] outbyte2 = new byte[bufferSize];
                long startPos = 0;

                long iRetVal = rec.GetBytes(colIdx, startPos, outbyte2, 0, bufferSize);
                // A full chunk means more may follow. For a 25-byte value, chunks land at offsets
                // 0 and 10, and the read at 20 returns 5, which the copy after the loop places.
                while (iRetVal == bufferSize)
                {
                    Buffer.BlockCopy(outbyte2, 0, outbyte, (int)startPos, (int)iRetVal);

                    startPos += bufferSize;
                    iRetVal = rec.GetBytes(colIdx, startPos, outbyte2, 0, bufferSize);
                }

                Buffer.BlockCopy(outbyte2, 0, outbyte, (int)startPos, (int)iRetVal);
                return outbyte;
            }
            catch (Exception)
            {
                return null;
            }
        }

        static public string dbforeignconstraint(long? val)
        {
            // Zero and null both produce the SQL keyword null, so an unset key is written as null
            // rather than 0.
            if (val == 0 || val == null)
                return "null";
            return val.ToString();
        }

        static public string sqlstring(string sql)
        {
            // Doubling quotes keeps the text inside a single-quoted literal: "O'Brien" becomes
            // "O''Brien".
            if (sql != null) sql = sql.Replace("'", "''");
            else sql = "";
            return sql;
        }

        static public string sqlstring(string sql, short len)
        {
            // Truncation happens before escaping, so the limit counts the text's own characters
            // and a cut never splits a doubled quote.
            if (sql != null && sql.Length > len) sql = sql.Substring(0, len);
            // With len 2, "O'Brien" is cut to "O'" and then becomes "O''".
            if (sql != null) sql = sql.Replace("'", "''");
            else sql = "";
            return sql;
        }

        static public string nonullstring(string str)
        {
            if (str == null) return "";
            return str;
        }

        static public short boolToNumber(bool val) 
        {
            // Gives the 1/0 form that dbbool reads back as true/false.
            if (val) return 1;
            return 0;
        }
    }
}
