/*
 * Holds the shared settings and helpers for several applications that differ only by
 * ApplicationName. readSettings and writeXMLSettingsFile both switch on that name to read or write
 * one XML file, <AppData>\<name>\<name>.xml, into or from the public setting fields. A read method
 * should run first, because in this class only those read methods set envApplicationData, and the
 * writers, the log files and the INI connection file all build their paths from it. Other helpers
 * read and write a list of SQL connections in an INI file, verify RSA-signed license codes, write
 * log and event entries, parse TIFF and EMF file lists, format values, and keep the session handle
 * returned by the API client.
 */
namespace SybeRex
{
    using SybeRex.DravitixApi;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Security;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;

    public class GlobalTools
    {
        /// <summary>
        /// Session handle from dravitix.Authenticate. It stays null until DRAVITIX_Authenticate
        /// gets one, and apiHndl reports 0 while it is null.
        /// </summary>
        public long? apiHandle = null;
        /// <summary>
        /// Per-user data folder ending in a backslash, &lt;AppData&gt;\&lt;ApplicationName&gt;\.
        /// The read*ApplicationSettings methods set it, and it is used for the settings XML, the
        /// log files and the INI connection file.
        /// </summary>
        public string envApplicationData;
        /// <summary>
        /// Each settings read sets this to the system temp path.
        /// </summary>
        private string envTempFolder;
        /// <summary>
        /// Provider number from the SelectedProvider element. It falls back to 0 when the value is
        /// not a valid Int16.
        /// </summary>
        public int settingSelectedProvider;
        public string settingHttpUsername;
        /// <summary>
        /// Plain text in memory. Only the copy in the XML file is Base64 encoded, by
        /// writeSMSSettings, and the read method decodes it again.
        /// </summary>
        public string settingHttpPassword;
        public string settingHttpAccount;
        public string settingHttpSenderid;
        public string settingDravitixUserAuth;
        public string settingDravitixUserId;
        /// <summary>
        /// Gates log(). It is false until WriteToLogFile is read or the field is set directly.
        /// </summary>
        public bool settingLogActive;
        /// <summary>
        /// Popup delay in minutes, kept as text; PopupDelayMilliSeconds converts it.
        /// </summary>
        public string settingPopupsDelay;
        /// <summary>
        /// Paths collected from a [TIFF] section by parseTIFF, which replaces the list each time it
        /// runs.
        /// </summary>
        public List<string> TiffFiles;

        /// <summary>
        /// Sets the defaults that apply when no settings file exists: provider 0, the Dravitix
        /// email method and a popup delay of "5" minutes. ApplicationName is assigned before
        /// DataStore receives this instance.
        /// </summary>
        public GlobalTools(string applicationName)
        {
            settingSelectedProvider = 0;
            this.ApplicationName = applicationName;
            Connections = new List<SQSConnection>();
            settingEmailSendMethod = EmailMethod.Dravitix;
            settingPopupsDelay = "5";
            dravitix = new DravitixApiClient("DravitixApi.soapEndPoint");
            data = new DataStore(this);
        }

        /// <summary>
        /// Chooses the reader by ApplicationName, using the same three-way split as
        /// writeXMLSettingsFile, so a file is read back by the method matching its writer. Any name
        /// other than the two named cases uses readSMSApplicationSettings.
        /// </summary>
        public bool readSettings()
        {
            switch (this.ApplicationName)
            {
                case "Excel2Email":
                    return this.readEmailApplicationSettings();
                case "messageCentre":
                    return this.readMCApplicationSettings();
                default:
                    return this.readSMSApplicationSettings();
            }
        }

        /// <summary>
        /// Loads the settings file into the fields. It returns false when the file is missing or
        /// any step throws. Even for a missing file the folder is created and envApplicationData is
        /// set, so a later write can create the file. After a full pass it returns true even if no
        /// known element was found. Elements are matched by lowercased name wherever they sit, so
        /// the section elements around them do not matter.
        /// </summary>
        private bool readSMSApplicationSettings()
        {
            string str;
            try
            {
                // The trailing backslash lets file names be appended directly, as the next lines
                // do.
                this.envApplicationData = string.Format("{0}\\{1}\\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), this.ApplicationName);
                this.envTempFolder = Path.GetTempPath();
                if (!Directory.Exists(this.envApplicationData))
                {
                    Directory.CreateDirectory(this.envApplicationData);
                }
                string path = string.Format("{0}{1}.xml", this.envApplicationData, this.ApplicationName);
                if (!File.Exists(path))
                {
                    return false;
                }
                // The whole file is read into a string and closed before parsing, so it is not
                // held open while the XML is walked.
                StreamReader reader = new StreamReader(path);
                str = reader.ReadToEnd();
                reader.Close();
                StringReader input = new StringReader(str);
                XmlTextReader reader3 = new XmlTextReader(input);
                // With no resolver, external entities or DTDs referenced by the file are not
                // fetched.
                reader3.XmlResolver = null;
                // After a value is read, readNextValue leaves the reader on the text node, whose
                // Name is empty, so the later name checks in the same pass do not match. An empty
                // element such as <UserId></UserId> sets its field to null.
                while (reader3.Read())
                {
                    if (reader3.NodeType == XmlNodeType.Element)
                    {
                        if (reader3.Name.ToLower() == "userid")
                        {
                            this.settingDravitixUserId = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "authstring")
                        {
                            this.settingDravitixUserAuth = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "writetologfile")
                        {
                            this.settingLogActive = this.strToBool(this.readNextValue(reader3));
                        }
                        if (reader3.Name.ToLower() == "username")
                        {
                            this.settingHttpUsername = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "password")
                        {
                            // The file holds the password as Base64 of its UTF-8 bytes. If that
                            // text is not valid Base64, or is null, the decode throws, the
                            // exception is swallowed, and the raw value read from the file is
                            // kept.
                            try
                            {
                                this.settingHttpPassword = this.readNextValue(reader3);
                                this.settingHttpPassword = new UTF8Encoding().GetString(Convert.FromBase64String(this.settingHttpPassword));
                            }
                            catch (Exception)
                            {
                            }
                        }
                        if (reader3.Name.ToLower() == "accountid")
                        {
                            this.settingHttpAccount = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "senderid")
                        {
                            this.settingHttpSenderid = this.readNextValue(reader3);
                        }
                        // A non-numeric value, or one outside the Int16 range, is logged and reset
                        // to 0. An empty element yields null, which Convert.ToInt16 turns into 0.
                        try
                        {
                            if (reader3.Name.ToLower() == "selectedprovider")
                            {
                                this.settingSelectedProvider = Convert.ToInt16(this.readNextValue(reader3));
                            }
                        }
                        catch (Exception)
                        {
                            this.log("Error reading selectedProvider setting");
                            this.settingSelectedProvider = 0;
                        }
                        if (reader3.Name.ToLower() == "customname")
                        {
                            this.settingCustomName = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "customurl")
                        {
                            this.settingCustomUrl = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "customgoodresponse")
                        {
                            this.settingCustomGood = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "customerrorresponse")
                        {
                            this.settingCustomBad = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "customdelaysendfeature")
                        {
                            this.settingCustomDelaySendFeature = this.strToBool(this.readNextValue(reader3));
                        }
                        if (reader3.Name.ToLower() == "customdatetimeformat")
                        {
                            this.settingCustomDateTimeFormat = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "customtimezone")
                        {
                            this.settingCustomTimeZone = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "customhttppost")
                        {
                            this.settingCustomHttpPost = this.strToBool(this.readNextValue(reader3));
                        }
                        // The license can also come from this file, under the LicenseCode element
                        // that writeSMSSettings writes. ReadLicenseFile looks for a different
                        // element name for the code.
                        if (reader3.Name.ToLower() == "licensee")
                        {
                            this.licLicensee = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "licensecode")
                        {
                            this.licRegistrationCode = this.readNextValue(reader3);
                        }
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                this.log("readSettings Exception: " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the same file location and parsing pattern as readSMSApplicationSettings, but reads
        /// the email method, the Dravitix credentials and the SMTP server settings.
        /// </summary>
        private bool readEmailApplicationSettings()
        {
            string str;
            try
            {
                this.envApplicationData = string.Format("{0}\\{1}\\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), this.ApplicationName);
                this.envTempFolder = Path.GetTempPath();
                if (!Directory.Exists(this.envApplicationData))
                {
                    Directory.CreateDirectory(this.envApplicationData);
                }
                string path = string.Format("{0}{1}.xml", this.envApplicationData, this.ApplicationName);
                if (!File.Exists(path))
                {
                    return false;
                }
                StreamReader reader = new StreamReader(path);
                str = reader.ReadToEnd();
                reader.Close();
                StringReader input = new StringReader(str);
                XmlTextReader reader3 = new XmlTextReader(input);
                reader3.XmlResolver = null;
                while (reader3.Read())
                {
                    if (reader3.NodeType == XmlNodeType.Element)
                    {
                        if (reader3.Name.ToLower() == "writetologfile")
                        {
                            this.settingLogActive = this.strToBool(this.readNextValue(reader3));
                        }
                        // Any value other than exactly "1", including an empty element, gives
                        // Custom. writeEmailSettings writes the enum as 0 or 1, so the two sides
                        // match.
                        if (reader3.Name.ToLower() == "emailmethod")
                        {
                            this.settingEmailSendMethod = EmailMethod.Custom;
                            if (this.readNextValue(reader3) == "1")
                            {
                                this.settingEmailSendMethod = EmailMethod.Dravitix;
                            }
                        }
                        if (reader3.Name.ToLower() == "userid")
                        {
                            this.settingDravitixUserId = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "authstring")
                        {
                            this.settingDravitixUserAuth = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "smtpserver")
                        {
                            this.settingEmailSmtpServer = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "smtpuser")
                        {
                            this.settingEmailSmtpUser = this.readNextValue(reader3);
                        }
                        // The SMTP password is stored as Base64 of its UTF-8 bytes. On a decode
                        // failure the raw value read from the file is kept.
                        if (reader3.Name.ToLower() == "smtpauth")
                        {
                            try
                            {
                                this.settingEmailSmptPassword = this.readNextValue(reader3);
                                this.settingEmailSmptPassword = new UTF8Encoding().GetString(Convert.FromBase64String(this.settingEmailSmptPassword));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                this.log("readEmailApplicationSettings Exception: " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the email-application fields plus the popup delay and the SMTP SSL options. A
        /// missing file or any exception returns false.
        /// </summary>
        private bool readMCApplicationSettings()
        {
            string str;
            try
            {
                this.envApplicationData = string.Format("{0}\\{1}\\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), this.ApplicationName);
                this.envTempFolder = Path.GetTempPath();
                if (!Directory.Exists(this.envApplicationData))
                {
                    Directory.CreateDirectory(this.envApplicationData);
                }
                string path = string.Format("{0}{1}.xml", this.envApplicationData, this.ApplicationName);
                if (!File.Exists(path))
                {
                    return false;
                }
                StreamReader reader = new StreamReader(path);
                str = reader.ReadToEnd();
                reader.Close();
                StringReader input = new StringReader(str);
                XmlTextReader reader3 = new XmlTextReader(input);
                reader3.XmlResolver = null;
                while (reader3.Read())
                {
                    if (reader3.NodeType == XmlNodeType.Element)
                    {
                        if (reader3.Name.ToLower() == "writetologfile")
                        {
                            this.settingLogActive = this.strToBool(this.readNextValue(reader3));
                        }
                        // PopupsActive holds the popup delay in minutes as text.
                        // PopupDelayMilliSeconds converts it later.
                        if (reader3.Name.ToLower() == "popupsactive")
                        {
                            this.settingPopupsDelay = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "emailmethod")
                        {
                            this.settingEmailSendMethod = EmailMethod.Custom;
                            if (this.readNextValue(reader3) == "1")
                            {
                                this.settingEmailSendMethod = EmailMethod.Dravitix;
                            }
                        }
                        if (reader3.Name.ToLower() == "userid")
                        {
                            this.settingDravitixUserId = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "authstring")
                        {
                            this.settingDravitixUserAuth = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "smtpserver")
                        {
                            this.settingEmailSmtpServer = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "smtpuser")
                        {
                            this.settingEmailSmtpUser = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "smtpauth")
                        {
                            try
                            {
                                this.settingEmailSmptPassword = this.readNextValue(reader3);
                                this.settingEmailSmptPassword = new UTF8Encoding().GetString(Convert.FromBase64String(this.settingEmailSmptPassword));
                            }
                            catch (Exception)
                            {
                            }
                        }
                        if (reader3.Name.ToLower() == "smtpssl")
                        {
                            this.settingEmailSmptSSL = this.strToBool(this.readNextValue(reader3));
                        }
                        if (reader3.Name.ToLower() == "smtpstarttls")
                        {
                            this.settingEmailSmptStartTLS = this.strToBool(this.readNextValue(reader3));
                        }
                        // Parsing as Int16 means a non-numeric value, or a port above 32767, falls
                        // back to 465. An empty element gives 0.
                        if (reader3.Name.ToLower() == "smtpsslport")
                        {
                            try
                            {
                                this.settingEmailSmptSSLPort = Convert.ToInt16(this.readNextValue(reader3));
                            }
                            catch (Exception)
                            {
                                this.settingEmailSmptSSLPort = 465;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                this.log("readMCApplicationSettings Exception: " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Advances the reader one node and returns that node's value only if it is text or CDATA.
        /// Otherwise it returns null; for &lt;UserId&gt;&lt;/UserId&gt; the next node is the end
        /// tag. Any reader exception is rethrown with this method's name prefixed, and reaches the
        /// caller's catch block.
        /// </summary>
        private string readNextValue(XmlTextReader reader)
        {
            string str;
            try
            {
                reader.Read();
                if ((reader.NodeType == XmlNodeType.Text) || (reader.NodeType == XmlNodeType.CDATA))
                {
                    return reader.Value;
                }
                str = null;
            }
            catch (Exception exception)
            {
                throw new Exception("readNextValue: " + exception.Message);
            }
            return str;
        }

        /// <summary>
        /// Case-insensitive. "1", "y", "yes" and "true" give true; null, empty and any other text
        /// give false. It accepts the "YES" and "NO" that boolToStr writes, so booleans round-trip
        /// through the files.
        /// </summary>
        private bool strToBool(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }
            s = s.ToLower();
            if (((s != "1") && (s != "y")) && ((s != "yes") && (s != "true")))
            {
                return false;
            }
            return true;
        }

        private string boolToStr(bool b)
        {
            if (b)
            {
                return "YES";
            }
            return "NO";
        }

        /// <summary>
        /// Reads the licensee and code from a separate XML file, where the code element is
        /// RegistrationNumber rather than LicenseCode. It returns false only for a missing file or
        /// a read error. A file with neither element still returns true and leaves both fields
        /// unchanged.
        /// </summary>
        public bool ReadLicenseFile(string filename)
        {
            string str;
            try
            {
                if (!File.Exists(filename))
                {
                    return false;
                }
                StreamReader reader = new StreamReader(filename);
                str = reader.ReadToEnd();
                reader.Close();
                StringReader input = new StringReader(str);
                XmlTextReader reader3 = new XmlTextReader(input);
                reader3.XmlResolver = null;
                while (reader3.Read())
                {
                    if (reader3.NodeType == XmlNodeType.Element)
                    {
                        if (reader3.Name.ToLower() == "licensee")
                        {
                            this.licLicensee = this.readNextValue(reader3);
                        }
                        if (reader3.Name.ToLower() == "registrationnumber")
                        {
                            this.licRegistrationCode = this.readNextValue(reader3);
                        }
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                this.log("ReadLicenseFile Error : " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Mirrors readSettings: the same ApplicationName split chooses which writer builds the
        /// file.
        /// </summary>
        public void writeXMLSettingsFile()
        {
            switch (this.ApplicationName)
            {
                case "Excel2Email":
                    this.writeEmailSettings();
                    break;
                case "messageCentre":
                    this.writeMCSettings();
                    break;
                default:
                    this.writeSMSSettings();
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the whole settings file from the fields. The password is Base64 encoded into a
        /// local copy, so the field keeps the plain text. A null password makes GetBytes throw, the
        /// catch keeps null, and an empty Password element is written.
        /// </summary>
        public void writeSMSSettings()
        {
            string settingHttpPassword = this.settingHttpPassword;
            try
            {
                byte[] bytes = new UTF8Encoding().GetBytes(settingHttpPassword);
                settingHttpPassword = Convert.ToBase64String(bytes);
            }
            catch (Exception)
            {
            }
            try
            {
                // Text values pass through SecurityElement.Escape, so characters such as < and &
                // stay valid XML. CustomUrl is placed raw inside CDATA, which readNextValue also
                // accepts. The root element is ApplicationName, and the format indices follow the
                // array order; for example {9} is settingSelectedProvider.
                string xml = string.Format("<?xml version=\"1.0\" ?>{0}<{2}>{0}<App>{0}\t<WriteToLogFile>{1}</WriteToLogFile>{0}\t<SelectedProvider>{9}</SelectedProvider>{0}</App>{0}<HttpUserSettings>{0}\t<Username>{3}</Username>{0}\t<Password>{4}</Password>{0}\t<AccountId>{5}</AccountId>{0}\t<SenderId>{6}</SenderId>{0}</HttpUserSettings>{0}<DRAVITIX>{0}\t<UserId>{7}</UserId>{0}\t<AuthString>{8}</AuthString>{0}</DRAVITIX>{0}<CustomServiceProvider>{0}\t<CustomName>{10}</CustomName>{0}\t<CustomUrl><![CDATA[{11}]]></CustomUrl>{0}\t<CustomGoodResponse>{12}</CustomGoodResponse>{0}\t<CustomErrorResponse>{13}</CustomErrorResponse>{0}\t<CustomDelaySendFeature>{14}</CustomDelaySendFeature>{0}\t<CustomDateTimeFormat>{15}</CustomDateTimeFormat>{0}\t<CustomTimeZone>{16}</CustomTimeZone>{0}\t<CustomHttpPost>{17}</CustomHttpPost>{0}</CustomServiceProvider>{0}<License>{0}\t<Licensee>{18}</Licensee>{0}\t<LicenseCode>{19}</LicenseCode>{0}</License>{0}</{2}>{0}", new object[] { Environment.NewLine, this.boolToStr(this.settingLogActive), this.ApplicationName, SecurityElement.Escape(this.settingHttpUsername), settingHttpPassword, SecurityElement.Escape(this.settingHttpAccount), SecurityElement.Escape(this.settingHttpSenderid), SecurityElement.Escape(this.settingDravitixUserId), SecurityElement.Escape(this.settingDravitixUserAuth), this.settingSelectedProvider, SecurityElement.Escape(this.settingCustomName), this.settingCustomUrl, SecurityElement.Escape(this.settingCustomGood), SecurityElement.Escape(this.settingCustomBad), this.boolToStr(this.settingCustomDelaySendFeature), SecurityElement.Escape(this.settingCustomDateTimeFormat), SecurityElement.Escape(this.settingCustomTimeZone), this.boolToStr(this.settingCustomHttpPost), this.licLicensee, this.licRegistrationCode });
                string path = string.Format("{0}{1}.xml", this.envApplicationData, this.ApplicationName);
                // The old file is deleted first, so opening in append mode starts with an empty
                // file.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                StreamWriter stream = new StreamWriter(path, true);
                // WriteRaw copies the prebuilt string unchanged. Closing the writer also closes
                // the stream underneath it.
                XmlTextWriter writer = new XmlTextWriter(stream);
                writer.WriteRaw(xml);
                writer.Close();
                stream.Close();
            }
            catch (Exception exception)
            {
                this.log("Exception creating settings file: " + exception.Message);
            }
        }

        /// <summary>
        /// Writes the layout that readEmailApplicationSettings reads. EmailMethod is written as its
        /// number, 0 for Custom and 1 for Dravitix, and the reader maps it back by testing for "1".
        /// </summary>
        public void writeEmailSettings()
        {
            string settingEmailSmptPassword = this.settingEmailSmptPassword;
            try
            {
                byte[] bytes = new UTF8Encoding().GetBytes(settingEmailSmptPassword);
                settingEmailSmptPassword = Convert.ToBase64String(bytes);
            }
            catch (Exception)
            {
            }
            try
            {
                string xml = string.Format("<?xml version=\"1.0\" ?>{0}<{1}>{0}<App>{0}\t<WriteToLogFile>{2}</WriteToLogFile>{0}\t<EmailMethod>{3}</EmailMethod>{0}</App>{0}<DRAVITIX>{0}\t<UserId>{4}</UserId>{0}\t<AuthString>{5}</AuthString>{0}</DRAVITIX>{0}<EmailServer>{0}\t<SmtpServer>{6}</SmtpServer>{0}\t<SmtpUser>{7}</SmtpUser>{0}\t<SmtpAuth>{8}</SmtpAuth>{0}</EmailServer>{0}</{1}>{0}", new object[] { Environment.NewLine, this.ApplicationName, this.boolToStr(this.settingLogActive), (short) this.settingEmailSendMethod, SecurityElement.Escape(this.settingDravitixUserId), SecurityElement.Escape(this.settingDravitixUserAuth), SecurityElement.Escape(this.settingEmailSmtpServer), SecurityElement.Escape(this.settingEmailSmtpUser), settingEmailSmptPassword });
                string path = string.Format("{0}{1}.xml", this.envApplicationData, this.ApplicationName);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                StreamWriter stream = new StreamWriter(path, true);
                XmlTextWriter writer = new XmlTextWriter(stream);
                writer.WriteRaw(xml);
                writer.Close();
                stream.Close();
            }
            catch (Exception exception)
            {
                this.log("writeEmailSettings Exception creating settings file: " + exception.Message);
            }
        }

        /// <summary>
        /// Writes the layout that readMCApplicationSettings reads: the email layout plus
        /// PopupsActive and the SMTP SSL, StartTLS and port elements.
        /// </summary>
        public void writeMCSettings()
        {
            string settingEmailSmptPassword = this.settingEmailSmptPassword;
            try
            {
                byte[] bytes = new UTF8Encoding().GetBytes(settingEmailSmptPassword);
                settingEmailSmptPassword = Convert.ToBase64String(bytes);
            }
            catch (Exception)
            {
            }
            try
            {
                string xml = string.Format("<?xml version=\"1.0\" ?>{0}<{1}>{0}<App>{0}\t<WriteToLogFile>{2}</WriteToLogFile>{0}\t<EmailMethod>{3}</EmailMethod>{0}\t<PopupsActive>{4}</PopupsActive>{0}</App>{0}<DRAVITIX>{0}\t<UserId>{5}</UserId>{0}\t<AuthString>{6}</AuthString>{0}</DRAVITIX>{0}<EmailServer>{0}\t<SmtpServer>{7}</SmtpServer>{0}\t<SmtpUser>{8}</SmtpUser>{0}\t<SmtpAuth>{9}</SmtpAuth>{0}\t<SmtpSSL>{10}</SmtpSSL>{0}\t<SmtpStartTLS>{11}</SmtpStartTLS>{0}\t<SmtpSSLPort>{12}</SmtpSSLPort>{0}</EmailServer>{0}</{1}>{0}", new object[] { Environment.NewLine, this.ApplicationName, this.boolToStr(this.settingLogActive), (short) this.settingEmailSendMethod, this.settingPopupsDelay, SecurityElement.Escape(this.settingDravitixUserId), SecurityElement.Escape(this.settingDravitixUserAuth), SecurityElement.Escape(this.settingEmailSmtpServer), SecurityElement.Escape(this.settingEmailSmtpUser), settingEmailSmptPassword, this.boolToStr(this.settingEmailSmptSSL), this.boolToStr(this.settingEmailSmptStartTLS), this.settingEmailSmptSSLPort });
                string path = string.Format("{0}{1}.xml", this.envApplicationData, this.ApplicationName);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                StreamWriter stream = new StreamWriter(path, true);
                XmlTextWriter writer = new XmlTextWriter(stream);
                writer.WriteRaw(xml);
                writer.Close();
                stream.Close();
            }
            catch (Exception exception)
            {
                this.log("writeEmailSettings Exception creating settings file: " + exception.Message);
            }
        }

        /// <summary>
        /// Hashes, with SHA-1, the UTF-8 bytes of the lowercased settingDravitixUserId followed by
        /// the password. For user "Bob" and password "pw" the hashed text is "bobpw". The result is
        /// 40 uppercase hex characters. If settingDravitixUserId is null, the exception is logged
        /// and null is returned.
        /// </summary>
        public string GetAuthString(string password)
        {
            try
            {
                SHA1 sha = SHA1.Create();
                byte[] buffer = sha.ComputeHash(Encoding.UTF8.GetBytes(this.settingDravitixUserId.ToLower() + password));
                return ByteArrayToHexString(buffer);
            }
            catch (Exception exception)
            {
                this.log("GetAuthString Exception: " + exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first: 0x0A gives "0A" and
        /// 0xFF gives "FF". An empty array gives an empty string.
        /// </summary>
        public static string ByteArrayToHexString(byte[] Bytes)
        {
            StringBuilder builder = new StringBuilder();
            string hexDigits = "0123456789ABCDEF";
            foreach (byte b in Bytes)
            {
                builder.Append(hexDigits[b >> 4]);
                builder.Append(hexDigits[b & 15]);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Checks that licenseCode is a Base64 RSA signature over the ASCII bytes of licensee. It
        /// verifies with SHA-1 against a public key held as an embedded resource chosen by
        /// ApplicationName. Any failure is logged and returns false, including bad Base64, a
        /// missing resource, or an application name with no key, where the resource name stays
        /// empty.
        /// </summary>
        public bool isValidLicenseCode(string licensee, string licenseCode)
        {
            try
            {
                if (string.IsNullOrEmpty(licensee) || string.IsNullOrEmpty(licenseCode))
                {
                    return false;
                }
                string str2 = "";
                string xmlString = "";
                if (this.ApplicationName == "ExcelSend")
                {
                    str2 = "SybeRex.Resources.excelSendPublicKey.xml";
                }
                if (this.ApplicationName == "SqlSend")
                {
                    str2 = "SybeRex.Resources.sqlSendPublicKey.xml";
                }
                Assembly.GetExecutingAssembly().GetManifestResourceNames();
                using (Stream str3 = base.GetType().Assembly.GetManifestResourceStream(str2))
                {
                    using (StreamReader reader = new StreamReader(str3))
                    {
                        xmlString = reader.ReadToEnd();
                    }
                }
                // The key loaded from the resource XML replaces the key this provider is created
                // with.
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider(0x200);
                provider.FromXmlString(xmlString);
                // ASCII encoding turns any non-ASCII character of the licensee into '?', so
                // verification sees '?' in place of such characters.
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte[] bytes = encoding.GetBytes(licensee);
                byte[] buffer2 = Convert.FromBase64String(licenseCode);
                SHA1CryptoServiceProvider hash = new SHA1CryptoServiceProvider();
                return provider.VerifyData(bytes, hash, buffer2);
            }
            catch (Exception exception)
            {
                this.log("Error checking license - " + exception.Message);
                return false;
            }
        }

        private void CreatePublicPrivateKeyCertificate()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Appends a line stamped HH:mm to today's log file, but only while settingLogActive is
        /// true. "&lt;nl&gt;" markers become real line breaks, so "a&lt;nl&gt;b" writes two lines.
        /// A failure to write is swallowed.
        /// </summary>
        public void log(string message)
        {
            if (this.settingLogActive)
            {
                string text = string.Format("{0:HH:mm}: {1}", DateTime.Now, message);
                try
                {
                    StreamWriter writer = new StreamWriter(this.TodaysLogfile(), true);
                    text = text.Replace("<nl>", Environment.NewLine);
                    writer.WriteLine(text);
                    writer.Close();
                }
                catch (Exception exception)
                {
                    text = string.Format("Writing to log exception: {0}", exception.Message);
                }
            }
        }

        /// <summary>
        /// Gives one log file per day in envApplicationData, named by ddMMyy digits, then
        /// ApplicationName, then .log. clearlogs removes old files from the same folder.
        /// </summary>
        public string TodaysLogfile()
        {
            return string.Format("{0}\\{1:ddMMyy}{2}.log", this.envApplicationData, DateTime.Today, this.ApplicationName);
        }

        /// <summary>
        /// Writes to the Windows Application event log under a source named after ApplicationName,
        /// creating the source on first use. Creating a source normally needs administrative
        /// rights, and nothing here catches the exception.
        /// </summary>
        public void writeevent(string evnt, EventLogEntryType type)
        {
            string logName = "Application";
            if (!EventLog.SourceExists(this.ApplicationName))
            {
                EventLog.CreateEventSource(this.ApplicationName, logName);
            }
            EventLog.WriteEntry(this.ApplicationName, evnt, type);
        }

        /// <summary>
        /// Deletes .log files that are more than iDays whole days old, measured from today's
        /// midnight back to each file's last write time. With iDays 7, a file written 8 days ago at
        /// 10:00 is 7 days 14 hours old, so Days is 7 and it is kept; a file written 9 days ago is
        /// deleted. Errors are ignored.
        /// </summary>
        public void clearlogs(short iDays)
        {
            try
            {
                DirectoryInfo folder = new DirectoryInfo(this.envApplicationData);
                foreach (FileInfo file in folder.GetFiles("*.log"))
                {
                    if ((DateTime.Today - file.LastWriteTime).Days > iDays)
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads connections from SqlSend.ini in envApplicationData. A line longer than 13
        /// characters that starts with "[Connection " begins a new connection. Other lines are
        /// split at the first '=' and matched by lowercased key. Reading stops at end of file or at
        /// the first empty line.
        /// </summary>
        public bool ReadINIConnections()
        {
            try
            {
                string path = string.Format("{0}SqlSend.ini", this.envApplicationData);
                if (!File.Exists(path))
                {
                    return false;
                }
                SQSConnection item = null;
                StreamReader reader = new StreamReader(path, true);
                string line = reader.ReadLine();
                while (!string.IsNullOrEmpty(line))
                {
                    if ((line.Length > 13) && (line.Substring(0, 12) == "[Connection "))
                    {
                        // A connection is added only when the next header arrives, and the last
                        // one is added after the loop.
                        if (item != null)
                        {
                            this.Connections.Add(item);
                        }
                        item = new SQSConnection();
                        line = reader.ReadLine();
                        continue;
                    }
                    // The [General] header has no '=', so it yields an empty key that matches
                    // nothing. A line DefaultConnection=2 there sets DefaultConnection to 2. A
                    // connection key such as Name that comes before any [Connection] header
                    // reaches a null item, and the catch returns false.
                    KeyValuePair<string, string> keyValuePair = this.GetKeyValuePair(line);
                    if (keyValuePair.Key.ToLower() == "defaultconnection")
                    {
                        this.DefaultConnection = Convert.ToInt16(keyValuePair.Value);
                    }
                    if (keyValuePair.Key.ToLower() == "name")
                    {
                        item.Name = keyValuePair.Value;
                    }
                    if (keyValuePair.Key.ToLower() == "dsn")
                    {
                        item.DSN_Name = keyValuePair.Value;
                    }
                    if (keyValuePair.Key.ToLower() == "uid")
                    {
                        item.UID = keyValuePair.Value;
                    }
                    if (keyValuePair.Key.ToLower() == "password")
                    {
                        item.Password = keyValuePair.Value;
                    }
                    if (keyValuePair.Key.ToLower() == "database")
                    {
                        item.Database = keyValuePair.Value;
                    }
                    if (keyValuePair.Key.ToLower() == "customstring")
                    {
                        item.CustomString = keyValuePair.Value;
                    }
                    if (keyValuePair.Key.ToLower() == "customquery")
                    {
                        // Turns the literal backslash-n written by WriteINIConnections back into
                        // line breaks, so a multi-line query fits on one INI line.
                        item.CustomQuery = keyValuePair.Value.Replace(@"\n", "\n");
                    }
                    line = reader.ReadLine();
                }
                if (item != null)
                {
                    this.Connections.Add(item);
                }
                reader.Close();
                return true;
            }
            catch (Exception exception)
            {
                this.log("Exception reading ini file: " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Splits at the first '=', so a value may contain more of them:
        /// "CustomString=Server=x;Db=y" gives key "CustomString" and value "Server=x;Db=y". A line
        /// with no '=' makes Substring throw, and ("", "") is returned.
        /// </summary>
        private KeyValuePair<string, string> GetKeyValuePair(string line)
        {
            try
            {
                int length = line.IndexOf("=");
                return new KeyValuePair<string, string>(line.Substring(0, length), line.Substring(length + 1, (line.Length - length) - 1));
            }
            catch (Exception)
            {
                return new KeyValuePair<string, string>("", "");
            }
        }

        /// <summary>
        /// Recreates the INI file with a [General] section and one [Connection n] section per item,
        /// numbered from 1 in list order. Line breaks in each query become a literal backslash-n
        /// and carriage returns are dropped, so every value stays on one line for
        /// ReadINIConnections. The password is written only when SavePassword is set.
        /// </summary>
        public void WriteINIConnections()
        {
            try
            {
                string path = string.Format("{0}SqlSend.ini", this.envApplicationData);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                StreamWriter writer = new StreamWriter(path, true);
                string text = string.Format("[General]{0}DefaultConnection={1}{0}", Environment.NewLine, this.DefaultConnection);
                writer.Write(text);
                for (int i = 1; i <= this.Connections.Count; i++)
                {
                    SQSConnection connection = this.Connections[i - 1];
                    string customQuery = connection.CustomQuery;
                    customQuery = customQuery.Replace("\n", @"\n");
                    customQuery = customQuery.Replace("\r", "");
                    text = string.Format("[Connection {1}]{0}Name={2}{0}DSN={3}{0}UID={4}{0}Password={5}{0}Database={6}{0}CustomString={7}{0}CustomQuery={8}{0}", new object[] { Environment.NewLine, i, connection.Name, connection.DSN_Name, connection.UID, connection.SavePassword ? connection.Password : "", connection.Database, connection.CustomString, customQuery });
                    writer.Write(text);
                }
                writer.Close();
            }
            catch (Exception exception)
            {
                this.log("Exception creating ini file: " + exception.Message);
            }
        }

        /// <summary>
        /// Shows whole bytes below 1024, kilobytes below 1048576 and megabytes above that, cut (not
        /// rounded) to two decimals. 2047 bytes is 1.99902 Kb and shows as "1.99 Kb"; 1536 shows as
        /// "1.5 Kb".
        /// </summary>
        public static string ByteSizeToString(int sizeInBytes)
        {
            double size;
            if (sizeInBytes < 1024)
            {
                return string.Format("{0} bytes", sizeInBytes);
            }
            if (sizeInBytes < 1048576)
            {
                size = twoDecimalPlaces((double) sizeInBytes / 1024);
                return string.Format("{0} Kb", size);
            }
            size = twoDecimalPlaces((double) sizeInBytes / 1048576);
            return string.Format("{0} Mb", size);
        }

        /// <summary>
        /// Truncates toward zero, so 1.999 becomes 1.99.
        /// </summary>
        private static double twoDecimalPlaces(double val)
        {
            return (Math.Truncate(val * 100.0) / 100.0);
        }

        /// <summary>
        /// Accepts a local part of letters, digits, _, -, . and '. After the @ comes either dotted
        /// domain labels or a bracketed first three IPv4 octets. It must end in 2 to 4 letters or 1
        /// to 3 digits, plus an optional ]. A final label of five or more letters does not match.
        /// </summary>
        public static bool isValidEmailAddress(string email)
        {
            string pattern = @"^([a-zA-Z0-9_\-\.']+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            return new Regex(pattern).IsMatch(email);
        }

        /// <summary>
        /// True when the text holds a token of letters, digits, _ or - between double carets, as in
        /// "Dear ^^FirstName^^". "^^ ^^" or a single ^ does not count.
        /// </summary>
        public static bool HasMergeFields(string content)
        {
            string pattern = @"\^\^[a-zA-Z0-9_\-]+\^\^";
            return Regex.IsMatch(content, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Scans the file line by line and passes the shared reader to parseTIFF on a [TIFF] line
        /// or to removeEMFs on an [EMF] line. Each helper consumes its own section's lines, and
        /// scanning resumes where it stopped. The helpers catch their own errors, so false comes
        /// only from opening or reading the file here.
        /// </summary>
        public bool parseINIFile(string iniFile)
        {
            try
            {
                StreamReader sr = new StreamReader(iniFile);
                while (!sr.EndOfStream)
                {
                    string str = sr.ReadLine();
                    if (str == "[TIFF]")
                    {
                        this.parseTIFF(sr);
                    }
                    if (str == "[EMF]")
                    {
                        this.removeEMFs(sr);
                    }
                }
                sr.Close();
            }
            catch (Exception exception)
            {
                this.log("parseINIFile error: " + exception.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects File0=, File1=, ... values in order until an empty line or end of file. A line
        /// that is not the next expected index is skipped without advancing the count. A line
        /// shorter than that prefix throws; the error is logged, and the list keeps what was
        /// already read. File0=a.tif followed by File1=b.tif gives a.tif, b.tif.
        /// </summary>
        private void parseTIFF(StreamReader sr)
        {
            this.TiffFiles = new List<string>();
            try
            {
                string str = sr.ReadLine();
                int count = 0;
                while (!string.IsNullOrEmpty(str))
                {
                    string prefix = string.Format("File{0}=", count);
                    if (str.Substring(0, prefix.Length) == prefix)
                    {
                        this.TiffFiles.Add(str.Substring(prefix.Length, str.Length - prefix.Length));
                        count++;
                    }
                    str = sr.ReadLine();
                }
            }
            catch (Exception exception)
            {
                this.log("parseTIFF " + exception.Message);
            }
        }

        /// <summary>
        /// Reads Count=N, then expects N lines File0= to File{N-1}= and deletes each named file. It
        /// stops quietly at a missing Count line, a short line or the first entry out of order. Any
        /// exception, including a failed delete, is swallowed.
        /// </summary>
        private void removeEMFs(StreamReader sr)
        {
            try
            {
                string str = sr.ReadLine();
                if (str.Length < 6)
                {
                    return;
                }
                if (str.Substring(0, 6) != "Count=")
                {
                    return;
                }
                int count = Convert.ToInt16(str.Substring(6, str.Length - 6));
                for (int i = 0; i < count; i++)
                {
                    // index is the length of the File{i}= prefix: 6 for a one-digit i, 7 from i =
                    // 10 ("File12=" has 7 characters), 8 from i = 100.
                    short index = 6;
                    if (i > 9)
                    {
                        index++;
                    }
                    if (i > 99)
                    {
                        index++;
                    }
                    str = sr.ReadLine();
                    if (str.Length < index)
                    {
                        return;
                    }
                    if (str.Substring(0, index) != string.Format("File{0}=", i))
                    {
                        return;
                    }
                    File.Delete(str.Substring(index, str.Length - index));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Formats amount with places decimals and group separators in the current culture, using
        /// the "N" format. It then adds a symbol or ISO code chosen by currencyCode (1 EUR, 2 GBP,
        /// 3 USD) and symbolType (0 none, 1 symbol, 2 code). An unknown code or type gives no
        /// currency text, but the separating space is still added. Amount 1234.5 with 2 places,
        /// code 2, type 2 and beforeValue true gives "GBP 1,234.50" in an English culture.
        /// </summary>
        public static string formatCurrency(decimal amount, short places, long currencyCode, short symbolType, bool beforeValue)
        {
            string format = "N" + places.ToString();
            string symbol = "";
            string isoCode = "";
            string currency = "";
            string result = "";
            switch (currencyCode)
            {
                case 1L:
                    symbol = "€";
                    isoCode = "EUR";
                    break;

                case 2L:
                    symbol = "£";
                    isoCode = "GBP";
                    break;

                case 3L:
                    symbol = "$";
                    isoCode = "USD";
                    break;
            }
            switch (symbolType)
            {
                case 0:
                    currency = "";
                    break;

                case 1:
                    currency = symbol;
                    break;

                case 2:
                    currency = isoCode;
                    break;
            }
            if (beforeValue)
            {
                result = string.Format("{0} {1}", currency, amount.ToString(format));
            }
            else
            {
                // Index {1} comes first, so the amount precedes the currency, as in "1,234.50 €".
                result = string.Format("{1} {0}", currency, amount.ToString(format));
            }
            return result;
        }

        /// <summary>
        /// Stores the handle returned for the user id, auth string and ApplicationName, then loads
        /// the user through RefreshDravitixUser. A null handle makes the .Value read there throw,
        /// so the catch logs it and returns false. Service errors take the same path.
        /// </summary>
        public bool DRAVITIX_Authenticate()
        {
            try
            {
                this.apiHandle = this.dravitix.Authenticate(this.settingDravitixUserId, this.settingDravitixUserAuth, this.ApplicationName);
                this.RefreshDravitixUser();
                if (this.apiHandle == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                this.log("authenticate exception: " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Needs a stored handle, because apiHandle.Value throws when it is null. The result is
        /// kept in IU.
        /// </summary>
        public void RefreshDravitixUser()
        {
            this.IU = this.dravitix.GetDravitixUser(this.apiHandle.Value);
        }

        /// <summary>
        /// With checkServer false this only tests for a stored handle. With true it asks the
        /// service whether that handle is still valid.
        /// </summary>
        public bool DRAVITIX_IsAuthenticated(bool checkServer)
        {
            if (this.apiHandle == null)
            {
                return false;
            }
            if (!checkServer)
            {
                return true;
            }
            return this.dravitix.IsAuthenticated(this.apiHandle.Value);
        }

        public string ApplicationName { get; set; }

        /// <summary>
        /// The handle as a plain long, 0 when there is none.
        /// </summary>
        public long apiHndl
        {
            get
            {
                if (this.apiHandle.HasValue)
                {
                    return Convert.ToInt64(this.apiHandle);
                }
                return 0L;
            }
        }

        /// <summary>
        /// Created in the constructor with this instance.
        /// </summary>
        public DataStore data;

        /// <summary>
        /// Reads settingPopupsDelay as minutes, so "5" gives 5 × 60 × 1000 = 300000. Empty gives 0,
        /// and non-numeric text throws. The Int16 range keeps the product within int: 32767 minutes
        /// is 1966020000 ms.
        /// </summary>
        public int PopupDelayMilliSeconds
        {
            get
            {
                if (string.IsNullOrEmpty(this.settingPopupsDelay))
                {
                    return 0;
                }
                int minutes = Convert.ToInt16(this.settingPopupsDelay);
                return minutes * 60 * 1000;
            }
        }

        /// <summary>
        /// In this class the custom-provider settings are read and written only by
        /// readSMSApplicationSettings and writeSMSSettings.
        /// </summary>
        public string settingCustomBad { get; set; }

        public bool settingCustomDelaySendFeature { get; set; }

        public string settingCustomDateTimeFormat { get; set; }

        public bool settingCustomHttpPost { get; set; }

        public string settingCustomGood { get; set; }

        public string settingCustomName { get; set; }

        public string settingCustomTimeZone { get; set; }

        public string settingCustomUrl { get; set; }

        /// <summary>
        /// ReadINIConnections appends to this list without clearing it, and WriteINIConnections
        /// saves it.
        /// </summary>
        public List<SQSConnection> Connections { get; set; }

        /// <summary>
        /// Read from and written to the [General] section of the INI file.
        /// </summary>
        public int DefaultConnection { get; set; }

        /// <summary>
        /// Filled from the settings file or by ReadLicenseFile. isValidLicenseCode takes its values
        /// as arguments rather than reading these properties.
        /// </summary>
        public string licLicensee { get; set; }

        public string licRegistrationCode { get; set; }

        /// <summary>
        /// Defaults to Dravitix in the constructor and is saved as 0 or 1.
        /// </summary>
        public EmailMethod settingEmailSendMethod { get; set; }

        public string settingEmailSmtpServer { get; set; }

        public string settingEmailSmtpUser { get; set; }

        public string settingEmailSmptPassword { get; set; }

        public bool settingEmailSmptSSL { get; set; }

        public bool settingEmailSmptStartTLS { get; set; }

        /// <summary>
        /// Falls back to 465 when the stored value cannot be parsed.
        /// </summary>
        public int settingEmailSmptSSLPort { get; set; }

        /// <summary>
        /// Set by RefreshDravitixUser.
        /// </summary>
        public DravitixUser IU { get; set; }

        /// <summary>
        /// Client used for the Authenticate, GetDravitixUser and IsAuthenticated calls.
        /// </summary>
        public DravitixApiClient dravitix;

        /// <summary>
        /// The numeric values 0 and 1 are what the settings files store.
        /// </summary>
        public enum EmailMethod
        {
            Custom = 0,
            Dravitix = 1
        }
    }
}
