/*
 * Reads a CSV or tab-delimited text file whose first line holds column names, one record per call.
 * openFile must come first: it replaces any open stream and reads the header into fields,
 * lowercased. readRecord then fills values from the next line, and getData matches a name
 * case-insensitively against fields to return the value at the same position. Failures set
 * errorMessage instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace CybeZo
{
    public class textFile
    {
        public enum fileTypes
        {
            unknown = 0,
            csv,
            tab
        }

        public List<string> fields { get; set; }
        public List<string> values { get; set; }
        private string fname;
        public string errorMessage { get; set; }
        private StreamReader strm;
        public bool isEof { get; set; }
        /// <summary>
        /// Chooses the splitter; with unknown, no header is parsed and readRecord returns false.
        /// </summary>
        public fileTypes fileType;

        public textFile()
        {
            strm = null;
            fname = null;
            isEof = false;
            fileType = fileTypes.unknown;
        }
        /// <summary>
        /// Releases the reader if the object is collected without an explicit close.
        /// </summary>
        ~textFile()
        {
            close();
        }

        public bool openFile(string file, fileTypes type)
        {
            try
            {
                // Closes the earlier stream first so reopening the same object does not leave a
                // file open. An empty file makes the header read fail, so openFile returns false.
                close();
                fname = file;
                strm = new StreamReader(fname);
                isEof = false;
                fileType = type;
                getFields();
                return true;
            }
            catch (Exception e)
            {
                close();
                errorMessage = e.Message;
                return false;
            }

        }

        public void close()
        {
            if (strm != null) strm.Close();
        }

        private void getFields()
        {
            string inline;
            inline = strm.ReadLine();
            // Lowercasing the header is what lets isField and getData accept names in any case.
            inline = inline.ToLower();
            if (fileType == fileTypes.csv) fields = parseCsvLine(inline);
            if (fileType == fileTypes.tab) fields = new List<string>(inline.Split('\t'));
        }

        public bool isField(string fld)
        {
            int idx = fields.IndexOf(fld.ToLower());
            if (idx > -1)
                return true;
            return false;
        }

        public string getData(string fld) 
        {
            int idx = fields.IndexOf(fld.ToLower());
            if (idx == -1)
            {
                errorMessage = "Field does not exist";
                return null;
            }
            if (values == null)
            {
                errorMessage = "No Data";
                return null;
            }
            return values[idx];
        }

        public bool readRecord()
        {
            string inline;
            try
            {
                // Clearing values first makes getData report No Data after a failed or blank read.
                values = null;
                inline = strm.ReadLine();
                // isEof turns true as soon as the last line is read, while that line's record is
                // still returned as true. A blank line mid-file returns false without reaching the
                // end.
                isEof = strm.EndOfStream;
                if (!string.IsNullOrEmpty(inline))
                {
                    if (fileType == fileTypes.csv) values = parseCsvLine(inline);
                    if (fileType == fileTypes.tab) values = new List<string>(inline.Split('\t'));
                    if (fileType == fileTypes.unknown)
                        return false;
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Splits one CSV line: quoteFlag marks that a field is being collected, and inQuoteFlag
        /// that an opening quote is still unclosed, so commas inside quotes stay in the field.
        /// </summary>
        private List<string> parseCsvLine(string line)
        {
            int idx;
            bool quoteFlag = false, inQuoteFlag = false;
            List<string> strings = new List<string>();
            string nextchr = "";
            for (idx = 0; idx < line.Length; idx++)
            {
                if (!quoteFlag)
                {
                    if (line[idx] == '\"')
                    {
                        quoteFlag = true;
                        inQuoteFlag = true;
                        nextchr = "";
                        continue;
                    }
                    // Spaces before a field starts are skipped; spaces inside an unquoted field
                    // are kept.
                    if (line[idx] == ' ')
                        continue;
                    // A comma with no field in progress records an empty one, so "a,,b" gives a,
                    // empty, b.
                    if (line[idx] == ',')
                    {
                        nextchr = "";
                        strings.Add(nextchr);
                        continue;
                    }
                    quoteFlag = true;
                    nextchr = line[idx].ToString();
                    continue;
                }
                if (quoteFlag) 
                {
                    if (line[idx] == '\"')
                    {
                        if (inQuoteFlag)
                        {
                            inQuoteFlag = false;
                            while (idx + 1 < line.Length && line[idx + 1] == ' ') idx++;
                            continue;
                        }
                        else nextchr += line[idx];
                        continue;
                    }
                    if (line[idx] == ',')
                    {
                        if (inQuoteFlag) 
                        {
                            nextchr += line[idx];
                            continue;
                        }
                        quoteFlag = false;
                        strings.Add(nextchr);
                        nextchr = "";
                        continue;
                    }
                    nextchr += line[idx];
                    continue;
                }
            }
            // The last field is always added, so "a," ends with an empty field and an empty line
            // yields one empty field. x, "y,z" ,w gives x, y,z and w.
            strings.Add(nextchr);

            return strings;
        }
    }


    
}
