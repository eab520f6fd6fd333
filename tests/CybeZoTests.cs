/*
 * Unit tests for three CybeZo helpers: mobile-number normalisation, the header-keyed CSV and tab
 * reader textFile, and the SQL literal builders. The reader tests write fixtures into fresh
 * temporary folders and call openFile, then readRecord before any getData, then close. Failures
 * there come back as return values and errorMessage text rather than as exceptions.
 */
using System.IO;
using CybeZo;
using Xunit;

namespace Tests
{
    public class SmsHelpersTests
    {
        /// <summary>
        /// With code 353, separators are dropped and a leading 0 becomes +353, so "087 123-4567"
        /// gives +353871234567. A leading 00 counts as an international prefix. Other numbers get
        /// the code put in front, or only a plus if they already start with it. The five-digit
        /// number stays bare, and an empty code leaves only the digits.
        /// </summary>
        [Theory]
        [InlineData("087 123-4567", "353", "+353871234567")]
        [InlineData("0044 7700.900#123", "353", "+447700900123")]
        [InlineData("1800 123 456", "353", "+3531800123456")]
        [InlineData("447700900123", "44", "+447700900123")]
        [InlineData("12 345", "353", "12345")]
        [InlineData("087 1234567", "", "0871234567")]
        public void FormatsMobileNumbers(string mobile, string accessCode, string expected)
        {
            Assert.Equal(expected, SmsHelpers.formatMobile(mobile, accessCode));
        }
    }

    public class TextFileTests
    {
        private static string Write(string text)
        {
            // The folder path is joined to the file name by plain concatenation, so it is expected
            // to end in a separator.
            string file = TempFolder.Make() + "data.txt";
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void ReadsCsvRecordsByHeaderName()
        {
            // The rows hold a quoted comma, a space before an unquoted value that is trimmed,
            // spaces outside quotes that are dropped while those inside are kept, and an empty
            // last field that reads as "".
            string file = Write("Name,Mobile,Note\n\"Byrne, Alice\", 0871234567,plain\nBob,0861234567,\"x,y\"\nCarl, \" 086 1, 2\" ,\n");
            textFile t = new textFile();

            Assert.True(t.openFile(file, textFile.fileTypes.csv));
            Assert.True(t.isField("MOBILE"));
            Assert.False(t.isField("fax"));

            Assert.True(t.readRecord());
            Assert.Equal("Byrne, Alice", t.getData("name"));
            Assert.Equal("0871234567", t.getData("Mobile"));
            Assert.False(t.isEof);

            Assert.True(t.readRecord());
            Assert.Equal("Bob", t.getData("name"));
            Assert.Equal("x,y", t.getData("note"));

            Assert.True(t.readRecord());
            Assert.Equal(" 086 1, 2", t.getData("mobile"));
            Assert.Equal("", t.getData("note"));
            // isEof turns true as soon as the last record is read, before readRecord is called
            // again and fails.
            Assert.True(t.isEof);
            Assert.False(t.readRecord());
            t.close();
        }

        [Fact]
        public void ReadsTabFile()
        {
            textFile t = new textFile();
            Assert.True(t.openFile(Write("a\tB\n1\t2\n"), textFile.fileTypes.tab));
            Assert.True(t.readRecord());
            Assert.Equal("2", t.getData("b"));
            Assert.True(t.isEof);
            t.close();
        }

        [Fact]
        public void ReportsMissingFileFieldAndData()
        {
            textFile t = new textFile();
            Assert.False(t.openFile(TempFolder.Make() + "none.csv", textFile.fileTypes.csv));
            Assert.False(string.IsNullOrEmpty(t.errorMessage));

            Assert.True(t.openFile(Write("a,b\n1,2\n"), textFile.fileTypes.csv));
            Assert.Null(t.getData("a"));
            Assert.Equal("No Data", t.errorMessage);
            Assert.True(t.readRecord());
            Assert.Null(t.getData("c"));
            Assert.Equal("Field does not exist", t.errorMessage);
            t.close();
        }

        [Fact]
        public void BlankLineEndsTheRead()
        {
            textFile t = new textFile();
            Assert.True(t.openFile(Write("a\n1\n\n2\n"), textFile.fileTypes.csv));
            Assert.True(t.readRecord());
            Assert.False(t.readRecord());
            t.close();
        }
    }

    public class SqlLiteralTests
    {
        [Fact]
        public void BuildsSqlLiterals()
        {
            Assert.Equal("O''Brien", iflowsql.sqlstring("O'Brien"));
            Assert.Equal("", iflowsql.sqlstring(null));
            // The limit cuts the input before the quote is doubled: the first two characters O'
            // become O''. Escaping first and cutting afterwards would give O' instead.
            Assert.Equal("O''", iflowsql.sqlstring("O'Brien", 2));
            Assert.Equal("Bob", iflowsql.sqlstring("Bob", 10));
            Assert.Equal("null", iflowsql.dbforeignconstraint(0));
            Assert.Equal("null", iflowsql.dbforeignconstraint(null));
            Assert.Equal("42", iflowsql.dbforeignconstraint(42));
            Assert.Equal("", iflowsql.nonullstring(null));
            Assert.Equal("x", iflowsql.nonullstring("x"));
            Assert.Equal(1, iflowsql.boolToNumber(true));
            Assert.Equal(0, iflowsql.boolToNumber(false));
        }
    }
}
