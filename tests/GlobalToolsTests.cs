/*
 * Tests GlobalTools' XML settings, INI connection list, daily log files, event log, fax INI
 * parsing, licence file and static formatting helpers. The settings tests point ApplicationData at
 * a temporary folder through XDG_CONFIG_HOME. They write values with one instance and read them
 * with a fresh one, so only the file carries the values. Each uses its own application name, which
 * also names the settings folder and file. The connection and log tests instead set
 * envApplicationData on the instance to a fresh temporary folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SybeRex;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Shared by every settings test; distinct application names keep their files apart inside
        /// it.
        /// </summary>
        private static readonly string ConfigHome;

        // readSettings keeps settings under the ApplicationData folder, which Mono takes from
        // XDG_CONFIG_HOME: point it at a folder the tests make. A static constructor, unlike a
        // field initializer, surely runs before the first test, even one that reads no field.
        static SettingsTests()
        {
            ConfigHome = TempFolder.Make();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
        }

        private static string SettingsFile(string applicationName)
        {
            return Path.Combine(ConfigHome, applicationName, applicationName + ".xml");
        }

        [Fact]
        public void SavesAndLoadsEmailProgramSettings()
        {
            GlobalTools tools = new GlobalTools("Excel2Email");
            // False because nothing has been saved under this name yet in the fresh folder.
            Assert.False(tools.readSettings());
            tools.settingLogActive = true;
            tools.settingEmailSendMethod = GlobalTools.EmailMethod.Custom;
            tools.settingDravitixUserId = "alice";
            tools.settingDravitixUserAuth = "AUTH1";
            tools.settingEmailSmtpServer = "smtp.example.ie";
            tools.settingEmailSmtpUser = "mailer";
            // The angle brackets check that markup characters survive the round trip through the
            // XML file.
            tools.settingEmailSmptPassword = "pa<ss>";
            tools.writeXMLSettingsFile();
            Assert.True(File.Exists(SettingsFile("Excel2Email")));

            GlobalTools read = new GlobalTools("Excel2Email");
            Assert.True(read.readSettings());
            Assert.True(read.settingLogActive);
            Assert.Equal(GlobalTools.EmailMethod.Custom, read.settingEmailSendMethod);
            Assert.Equal("alice", read.settingDravitixUserId);
            Assert.Equal("AUTH1", read.settingDravitixUserAuth);
            Assert.Equal("smtp.example.ie", read.settingEmailSmtpServer);
            Assert.Equal("mailer", read.settingEmailSmtpUser);
            Assert.Equal("pa<ss>", read.settingEmailSmptPassword);
        }

        [Fact]
        public void SavesAndLoadsMessageCentreSettings()
        {
            GlobalTools tools = new GlobalTools("messageCentre");
            tools.readSettings();
            tools.settingPopupsDelay = "3";
            tools.settingDravitixUserId = "bob";
            tools.settingEmailSmptPassword = "secret";
            tools.settingEmailSmptSSL = true;
            tools.settingEmailSmptSSLPort = 587;
            tools.writeXMLSettingsFile();

            GlobalTools read = new GlobalTools("messageCentre");
            Assert.True(read.readSettings());
            Assert.Equal("3", read.settingPopupsDelay);
            Assert.Equal("bob", read.settingDravitixUserId);
            Assert.Equal("secret", read.settingEmailSmptPassword);
            Assert.True(read.settingEmailSmptSSL);
            // StartTLS and the send method were never set on the writer, so these lines check what
            // unset values read back as: false and Dravitix.
            Assert.False(read.settingEmailSmptStartTLS);
            Assert.Equal(587, read.settingEmailSmptSSLPort);
            Assert.Equal(GlobalTools.EmailMethod.Dravitix, read.settingEmailSendMethod);
        }

        [Fact]
        public void SavesAndLoadsSmsProgramSettings()
        {
            GlobalTools tools = new GlobalTools("SqlSend");
            tools.readSettings();
            tools.settingSelectedProvider = 2;
            // The &, @ and angle-bracket characters here, in the URL and in the good-response text
            // must all come back unchanged from the file.
            tools.settingHttpUsername = "Byrne & Co";
            tools.settingHttpPassword = "p@ss";
            tools.settingHttpAccount = "acc";
            tools.settingHttpSenderid = "Shop";
            tools.settingCustomName = "Mine";
            tools.settingCustomUrl = "sms.example.ie/send?to=^^toaddress^^&m=^^message^^";
            tools.settingCustomGood = "<ok>";
            tools.settingCustomHttpPost = true;
            tools.licLicensee = "Acme";
            tools.licRegistrationCode = "CODE";
            tools.writeXMLSettingsFile();

            GlobalTools read = new GlobalTools("SqlSend");
            Assert.True(read.readSettings());
            Assert.Equal(2, read.settingSelectedProvider);
            Assert.Equal("Byrne & Co", read.settingHttpUsername);
            Assert.Equal("p@ss", read.settingHttpPassword);
            Assert.Equal("acc", read.settingHttpAccount);
            Assert.Equal("Shop", read.settingHttpSenderid);
            Assert.Equal("Mine", read.settingCustomName);
            Assert.Equal("sms.example.ie/send?to=^^toaddress^^&m=^^message^^", read.settingCustomUrl);
            Assert.Equal("<ok>", read.settingCustomGood);
            Assert.True(read.settingCustomHttpPost);
            Assert.False(read.settingCustomDelaySendFeature);
            Assert.Equal("Acme", read.licLicensee);
            Assert.Equal("CODE", read.licRegistrationCode);
        }

        [Fact]
        public void MissingSettingsFileGivesFalse()
        {
            GlobalTools tools = new GlobalTools("NeverSaved");
            Assert.False(tools.readSettings());
            // A failed read still leaves the application's folder created under the config home.
            Assert.True(Directory.Exists(Path.Combine(ConfigHome, "NeverSaved")));
        }
    }

    public class ConnectionListTests
    {
        private static GlobalTools Tools()
        {
            // The initializer runs after the constructor, so the fresh folder overrides any
            // envApplicationData value. A new folder per call keeps the INI files of separate
            // tests apart.
            return new GlobalTools("SqlSend") { envApplicationData = TempFolder.Make() };
        }

        [Fact]
        public void WritesAndReadsConnections()
        {
            GlobalTools tools = Tools();
            // The newline inside CustomQuery checks that multi-line text survives the INI format.
            tools.Connections.Add(new SQSConnection { Name = "Sales", DSN_Name = "SalesDsn", UID = "app", Password = "pw", SavePassword = true, Database = "crm", CustomString = "Port=3307;", CustomQuery = "SELECT mobile\nFROM clients" });
            tools.Connections.Add(new SQSConnection { Name = "Stock", DSN_Name = "StockDsn", UID = "ro", Password = "hidden", SavePassword = false, CustomQuery = "" });
            // DefaultConnection counts from 1, so 2 names the second entry, as GetDefault confirms
            // below.
            tools.DefaultConnection = 2;
            tools.WriteINIConnections();

            GlobalTools read = new GlobalTools("SqlSend") { envApplicationData = tools.envApplicationData };
            Assert.True(read.ReadINIConnections());
            Assert.Equal(2, read.Connections.Count);
            Assert.Equal(2, read.DefaultConnection);
            SQSConnection sales = read.Connections[0];
            Assert.Equal("Sales", sales.Name);
            Assert.Equal("SELECT mobile\nFROM clients", sales.CustomQuery);
            // The string is built from DSN, UID, Pwd and Database parts, each ending in a
            // semicolon, with CustomString appended as it stands.
            Assert.Equal("DSN=SalesDsn;UID=app;Pwd=pw;Database=crm;Port=3307;", sales.ConnectionString);
            // The second connection's password was not saved, so after reading back its string has
            // no Pwd part. With no Database set, it has no Database part either.
            Assert.Equal("DSN=StockDsn;UID=ro;", read.Connections[1].ConnectionString);
            Assert.Same(read.Connections[1], SQSConnection.GetDefault(read));
        }

        [Fact]
        public void DefaultOutsideTheListIsNull()
        {
            GlobalTools tools = Tools();
            tools.Connections.Add(new SQSConnection { DSN_Name = "One" });
            // GetDefault gives null with no DefaultConnection set, and also with 2 while the list
            // holds one entry. The value 1 gives the first entry.
            Assert.Null(SQSConnection.GetDefault(tools));
            tools.DefaultConnection = 2;
            Assert.Null(SQSConnection.GetDefault(tools));
            tools.DefaultConnection = 1;
            Assert.Same(tools.Connections[0], SQSConnection.GetDefault(tools));
        }

        [Fact]
        public void MissingIniGivesFalse()
        {
            Assert.False(Tools().ReadINIConnections());
        }
    }

    public class LogTests
    {
        [Fact]
        public void LogsOnlyWhenActive()
        {
            GlobalTools tools = new GlobalTools("LogTest") { envApplicationData = TempFolder.Make() };
            // The expected log name is today's date as ddMMyy, then the application name, then
            // .log, inside envApplicationData.
            string file = Path.Combine(tools.envApplicationData, DateTime.Today.ToString("ddMMyy") + "LogTest.log");
            // Logging is off on a fresh instance, so this call writes nothing.
            tools.log("not written");
            Assert.False(File.Exists(file));

            tools.settingLogActive = true;
            // The <nl> marker splits the text into two lines. The first line gets a prefix ending
            // in ": ", which is why only its end is checked; the second line gets no prefix.
            tools.log("first<nl>second");
            Assert.True(File.Exists(tools.TodaysLogfile()));
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(": first", lines[0]);
            Assert.Equal("second", lines[1]);
        }

        [Fact]
        public void ClearsOldLogsOnly()
        {
            GlobalTools tools = new GlobalTools("LogTest") { envApplicationData = TempFolder.Make() };
            string dir = tools.envApplicationData;
            File.WriteAllText(dir + "old.log", "");
            File.SetLastWriteTime(dir + "old.log", DateTime.Today.AddDays(-30));
            File.WriteAllText(dir + "new.log", "");
            File.WriteAllText(dir + "old.txt", "");
            File.SetLastWriteTime(dir + "old.txt", DateTime.Today.AddDays(-30));

            // A 30-day-old .log file is removed, while a new .log file and a 30-day-old .txt file
            // stay, so both age and the .log extension decide.
            tools.clearlogs(7);
            Assert.False(File.Exists(dir + "old.log"));
            Assert.True(File.Exists(dir + "new.log"));
            Assert.True(File.Exists(dir + "old.txt"));
        }

        [Fact]
        public void WritesEvent()
        {
            // A random source name makes writeevent register a new source on each run, and a
            // unique message lets Single find exactly one entry.
            string source = "BackEndTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string text = "event " + Guid.NewGuid();
            new GlobalTools(source).writeevent(text, EventLogEntryType.Warning);

            Assert.True(EventLog.SourceExists(source));
            // The whole Application log is scanned; the entry found must carry the new source and
            // the Warning type.
            EventLogEntry entry = new EventLog("Application").Entries.Cast<EventLogEntry>().Single(e => e.Message == text);
            Assert.Equal(source, entry.Source);
            Assert.Equal(EventLogEntryType.Warning, entry.EntryType);
        }
    }

    public class FaxIniTests
    {
        [Fact]
        public void ListsTiffsAndDeletesEmfs()
        {
            string dir = TempFolder.Make();
            File.WriteAllText(dir + "a.emf", "");
            File.WriteAllText(dir + "b.emf", "");
            // The TIFF section lists files without a Count key, while the EMF section has one. The
            // TIFF paths point at files that are never created.
            File.WriteAllText(dir + "fax.ini", string.Format(
                "[TIFF]\nFile0={0}page1.tif\nFile1={0}page2.tif\n\n[EMF]\nCount=2\nFile0={0}a.emf\nFile1={0}b.emf\n", dir));
            GlobalTools tools = new GlobalTools("FaxPrinter");

            Assert.True(tools.parseINIFile(dir + "fax.ini"));
            // TiffFiles keeps the listed order and includes paths whose files don't exist, so no
            // existence check is expected.
            Assert.Equal(new[] { dir + "page1.tif", dir + "page2.tif" }, tools.TiffFiles);
            // The EMF files named in the INI are deleted as part of parsing.
            Assert.False(File.Exists(dir + "a.emf"));
            Assert.False(File.Exists(dir + "b.emf"));
        }

        [Fact]
        public void MissingIniGivesFalse()
        {
            Assert.False(new GlobalTools("FaxPrinter").parseINIFile(TempFolder.Make() + "none.ini"));
        }
    }

    public class LicenceTests
    {
        [Fact]
        public void ReadsLicenseFile()
        {
            string file = TempFolder.Make() + "licence.xml";
            // The licence file is XML whose Licensee and RegistrationNumber elements are copied to
            // licLicensee and licRegistrationCode.
            File.WriteAllText(file, "<License><Licensee>Acme Ltd</Licensee><RegistrationNumber>QUJD</RegistrationNumber></License>");
            GlobalTools tools = new GlobalTools("ExcelSend");
            Assert.True(tools.ReadLicenseFile(file));
            Assert.Equal("Acme Ltd", tools.licLicensee);
            Assert.Equal("QUJD", tools.licRegistrationCode);
            Assert.False(tools.ReadLicenseFile(file + ".missing"));
        }

        [Theory]
        [InlineData("ExcelSend", "Acme Ltd", "QUJD")]
        [InlineData("ExcelSend", "", "QUJD")]
        public void LicenceCheckRefuses(string application, string licensee, string code)
        {
            Assert.False(new GlobalTools(application).isValidLicenseCode(licensee, code));
        }
    }

    public class HelperTests
    {
        [Fact]
        public void FormatsByteSizes()
        {
            Assert.Equal("1023 bytes", GlobalTools.ByteSizeToString(1023));
            Assert.Equal("1.5 Kb", GlobalTools.ByteSizeToString(1536));
            // 1536 / 1024 = 1.5 gives "1.5 Kb" with no trailing zero. The Mb case is 2452619
            // bytes, about 2.339 Mb, shown as 2.33, so the value is cut to two decimals rather
            // than rounded.
            Assert.Equal("2.33 Mb", GlobalTools.ByteSizeToString((int)(2.339 * 1048576)));
        }

        [Fact]
        public void ChecksEmailAddressesAndMergeFields()
        {
            // An apostrophe and dots in the local part are accepted, and so is a bracketed IP
            // address as the domain; an address without @ is refused.
            Assert.True(GlobalTools.isValidEmailAddress("o'brien.j@mail.example.ie"));
            Assert.True(GlobalTools.isValidEmailAddress("a@[10.0.0.1]"));
            Assert.False(GlobalTools.isValidEmailAddress("no-at-sign.ie"));
            // A merge field is a name between ^^ markers. Underscores are allowed in the name, but
            // spaces inside the markers are not.
            Assert.True(GlobalTools.HasMergeFields("Dear ^^First_Name^^,"));
            Assert.False(GlobalTools.HasMergeFields("Dear ^^ First ^^,"));
        }

        [Fact]
        public void FormatsCurrency()
        {
            // The second argument sets the decimal places, giving 12.50, 12.5 and 3. The remaining
            // arguments decide the unit text and whether it comes before or after the number. In
            // the last case no unit text appears, but the separating space is kept.
            Assert.Equal("€ 12.50", GlobalTools.formatCurrency(12.5m, 2, 1, 1, true));
            Assert.Equal("12.5 GBP", GlobalTools.formatCurrency(12.5m, 1, 2, 2, false));
            Assert.Equal(" 3", GlobalTools.formatCurrency(3m, 0, 3, 0, true));
        }

        [Fact]
        public void MakesAuthString()
        {
            GlobalTools tools = new GlobalTools("messageCentre") { settingDravitixUserId = "Alice" };
            // With a user id set, the result for this password is a fixed 40-character uppercase
            // hex string; without a user id it is null.
            Assert.Equal("E4C295BDBA6055B355F2D3612DCBDF2163F414CC", tools.GetAuthString("secret1"));
            // Each byte becomes two uppercase hex digits, zero-padded: 0, 255 and 165 give 00, FF
            // and A5.
            Assert.Equal("00FFA5", GlobalTools.ByteArrayToHexString(new byte[] { 0, 255, 165 }));
            Assert.Null(new GlobalTools("messageCentre").GetAuthString("secret1"));
        }

        [Fact]
        public void ConvertsPopupDelay()
        {
            GlobalTools tools = new GlobalTools("messageCentre");
            // A fresh instance expects 300000 ms, which is five minutes; an empty setting gives 0
            // rather than an error.
            Assert.Equal(300000, tools.PopupDelayMilliSeconds);
            tools.settingPopupsDelay = "";
            Assert.Equal(0, tools.PopupDelayMilliSeconds);
        }
    }
}
