/*
 * Reads the column names and types of an ODBC table or query, and lists system time zones for
 * selection. GetFields runs a query that returns no rows and reads the reader's schema table into
 * DataField items. ExcelSendTimeZone turns TimeZoneInfo entries into an offset, an id and display
 * text, either as a full list or, through Init, for one id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace SybeRex
{
    public class DataField
    {
        public string FieldName { get; set; }
        public string FieldType { get; set; }

        public static List<DataField> GetFields(OdbcConnection con, string customQuery, string tableName)
        {
            try
            {
                // A '$' in the name is taken to mean an Excel sheet, whose name must be bracketed
                // in the SQL. A null tableName throws here and is rewrapped below, even when
                // customQuery is given.
                bool isExcel = (tableName.IndexOf("$") == -1 ? false : true);

                string query = null;

                if (String.IsNullOrEmpty(customQuery))
                {
                    if (isExcel)
                    {
                        // 'abc' = 'xyz' is always false, so only the column schema comes back, not
                        // data.
                        query = String.Format("SELECT * FROM [{0}] WHERE 'abc' = 'xyz'", tableName);
                    }
                    else
                    {
                        query = String.Format("SELECT * FROM {0} WHERE 'abc' = 'xyz'", tableName);
                    }
                }
                else
                {
                    // A custom query is run as given, so its result columns decide the fields.
                    query = customQuery;
                }

                using (OdbcCommand cmd = new OdbcCommand(query, con))
                using (OdbcDataReader reader = cmd.ExecuteReader())
                {
                    DataTable schemaTable = reader.GetSchemaTable();
                    List<DataField> fields = new List<DataField>();

                    foreach (DataRow row in schemaTable.Rows)
                    {
                        DataField field = new DataField();
                        // Adds one DataField per schema row, in column order. FieldType is the
                        // .NET type name, for example "System.String".
                        field.FieldName = row["COLUMNNAME"].ToString();
                        field.FieldType = row["DataType"].ToString();
                        fields.Add(field);
                    }

                    return fields;
                }
            }
            catch (Exception e)
            {
                // Any failure, including one while opening the reader, reaches callers as a plain
                // Exception whose message starts with "GetFields: ".
                throw new Exception(
                     "GetFields: " + e.Message);
            }
        }
    }

    public class ExcelSendTimeZone
    {
        #region Properties
        public double UTCOffset { get; set; }
        public string Name { get; set; }
        public string ComboBoxDisplay { get; set; }
        #endregion

       public static List<ExcelSendTimeZone> GetList() {

           List<ExcelSendTimeZone> ls = new List<ExcelSendTimeZone>();

            //get all time zones and offsets
            var t = TimeZoneInfo.GetSystemTimeZones();

            foreach (TimeZoneInfo x in t)
            {
                // BaseUtcOffset ignores daylight saving. An offset of +5:30 gives 5.5 and text
                // like "UTC 5.5 <zone id>".
                ls.Add(new ExcelSendTimeZone()
                { UTCOffset = x.BaseUtcOffset.TotalHours, 
                    Name = x.Id, 
                    ComboBoxDisplay = String.Format("UTC {0} {1}", x.BaseUtcOffset.TotalHours, x.Id)
                });
            }

            return ls;
        }

       public void Init(string id)
       {
           TimeZoneInfo zone = null;

           // A null id or any lookup error resets all three properties to 0 and empty strings
           // instead of throwing.
           try
           {
               zone = TimeZoneInfo.FindSystemTimeZoneById(id);
           }
           catch (TimeZoneNotFoundException)
           {
               this.UTCOffset = 0;
               this.Name = "";
               this.ComboBoxDisplay = "";
               return;

           }
           catch (Exception)
           {
               this.UTCOffset = 0;
               this.Name = "";
               this.ComboBoxDisplay = "";
               return;
           }

           if (zone == null)
           {
               this.UTCOffset = 0;
               this.Name = "";
               this.ComboBoxDisplay = "";
               return;
           }

           this.UTCOffset = zone.BaseUtcOffset.TotalHours;
           this.Name = zone.Id;
           // Uses the same format as GetList, so the text matches this zone's entry in the list.
           this.ComboBoxDisplay = String.Format("UTC {0} {1}", zone.BaseUtcOffset.TotalHours, zone.Id);

       }
    }
}
