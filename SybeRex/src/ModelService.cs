/*
 * Describes the SMS gateways the program can use. ServiceProvider holds one gateway's settings: a
 * URL template with ^^name^^ placeholders, the reply prefix that counts as success, whether
 * scheduled sending is supported and with which date format and time zone.
 * ServiceProviders.Populate rebuilds a fixed catalogue, optionally headed by a custom entry taken
 * from GlobalTools settings, and GetSelectedProvider finds an entry by its numeric code.
 * IsGoodResponse and GetId then interpret a gateway's reply text.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace SybeRex
{
    public class ServiceProvider
    {
        /// <summary>
        /// The Code values that Populate gives the providers and that GetId switches on.
        /// </summary>
        public enum ProviderCodes
        {
            Custom = -1,
            None = 0,
            DravitixNet = 1,
            Clickatell = 2,
            eSendex = 3,
            DravitixTest = 4,
            CardboardFish = 5,
            Mach = 6,
            Aql = 7,
            SMSMADA = 8,
        }

        /// <summary>
        /// These defaults stay in effect wherever Populate sets nothing. For example, eSendex and
        /// DRAVITIX.NET keep "ok:" as their good response.
        /// </summary>
        public ServiceProvider()
        {
            GoodResponse = "ok:";
            ErrorResponse = "err:";
            // Populate clears this flag only for the AQL and SMS MADA entries; all other entries
            // keep true.
            UsePlusInAddress = true;
            // A Windows-style time zone id; the Clickatell, Dravitix and AQL entries replace it
            // with UTC, Mach with Central European Standard Time, and the custom entry with its
            // setting.
            TimeZone = "GMT Standard Time";
            HttpPost = true;
        }

        public Int32 Code { get; set; }
        public string Name { get; set; }
        public string Server { get; set; }
        public string URL { get; set; }
        public bool DelaySendFeature { get; set; }
        public string DateTimeFormat { get; set; }
        public string GoodResponse { get; set; }
        public string ErrorResponse { get; set; }
        public bool UsePlusInAddress { get; set; }
        public string TimeZone { get; set; }
        public bool HttpPost { get; set; }

        public bool IsGoodResponse(string response)
        {
            // Case-insensitive prefix test: the reply must be at least as long as GoodResponse and
            // begin with it. With "ok:", the reply "OK: 12" passes, while "ok" fails the length
            // check before Substring is reached. A null response throws.
            return response.Length >= GoodResponse.Length &&
                response.ToLower().Substring(0, GoodResponse.Length) == GoodResponse.ToLower();
        }

        /// <summary>
        /// Only Clickatell yields a message id; every other provider gets an empty string.
        /// </summary>
        public string GetId(string response)
        {
            switch (Code)
            {
                case (int)ProviderCodes.Clickatell:
                    return clickatell_msgid(response);
                default:
                    return "";
            }
        }

        private string clickatell_msgid(string response)
        {
            // Replies shorter than five characters, or not starting with "id:" in any letter case,
            // give null, which differs from the empty string GetId returns for other providers.
            if (response.Length < 5)
                return null;
            if (response.Substring(0, 3).ToLower() != "id:")
                return null;

            // Everything from index 4 on is the id, so one character after the colon is skipped:
            // "ID: abc123" yields "abc123" and "ID: 7" yields "7".
            return response.Substring(4, response.Length - 4);
        }
    }

    public class ServiceProviders : INotifyPropertyChanged
    {
        // Declare the event
        public event PropertyChangedEventHandler PropertyChanged;

        // NotifyPropertyChanged will raise the event,
        // passing the propertyname as a parameter
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Populate assigns a fresh collection instead of clearing this one and raises no
        /// PropertyChanged, so a holder of the previous reference still sees the previous items.
        /// </summary>
        public ObservableCollection<ServiceProvider> ProvidersList { get; set; }

        public ServiceProviders()
        {
            ProvidersList = new ObservableCollection<ServiceProvider>();
        }

        /// <summary>
        /// Entries are added in a fixed order: the custom entry first when includeCustom is true,
        /// then CardboardFish, Clickatell, eSendex, DravitixNet, DravitixTest, Mach, Aql and
        /// SMSMADA. Each gets a fresh ServiceProvider so the constructor defaults cover whatever
        /// its block leaves unset.
        /// </summary>
        public void Populate(GlobalTools paramTools, bool includeCustom)
        {
            ProvidersList = new ObservableCollection<ServiceProvider>();

            // get connections in order of defaults
            ServiceProvider tmpProvider = new ServiceProvider();

            if (includeCustom)
            {
                // The name gets a "Custom: " prefix and behaviour comes from GlobalTools settings;
                // ErrorResponse and UsePlusInAddress keep the constructor defaults.
                tmpProvider.Code = (int)ServiceProvider.ProviderCodes.Custom;
                tmpProvider.Name = string.Format("Custom: {0}", paramTools.settingCustomName);
                tmpProvider.URL = paramTools.settingCustomUrl;
                tmpProvider.GoodResponse = paramTools.settingCustomGood;
                tmpProvider.DelaySendFeature = paramTools.settingCustomDelaySendFeature;
                tmpProvider.DateTimeFormat = paramTools.settingCustomDateTimeFormat;
                tmpProvider.TimeZone = paramTools.settingCustomTimeZone;
                tmpProvider.HttpPost = paramTools.settingCustomHttpPost;
                ProvidersList.Add(tmpProvider);
            }

            // sms1.cardboardfish.com:9001/HTTPSMS?S=H&UN=username&P=password&DA=number&SA=senderid&M=Hello
            tmpProvider = new ServiceProvider();
            // A new instance is needed for every entry, since changing the previous object would
            // alter the entry already added to the list.
            tmpProvider.Code = (int)ServiceProvider.ProviderCodes.CardboardFish;
            tmpProvider.Name = "CardboardFish";
            // Templates carry no scheme prefix; this one has no ^^sendtime^^ placeholder, in line
            // with DelaySendFeature being false.
            tmpProvider.URL = @"sms1.cardboardfish.com:9001/HTTPSMS?S=H&UN=^^username^^&P=^^password^^&DA=^^toaddress^^&SA=^^senderid^^&M=^^message^^";
            tmpProvider.DelaySendFeature = false;
            tmpProvider.GoodResponse = "ok";
            tmpProvider.HttpPost = true;
            ProvidersList.Add(tmpProvider);

            // https://api.clickatell.com/http/sendmsg?api_id={yourapiid}&user={yourusername}&password={yourpassword}&to=447712345678&text=Hellow&from=447812345678
            tmpProvider = new ServiceProvider();
            tmpProvider.Code = (int)ServiceProvider.ProviderCodes.Clickatell;
            tmpProvider.Name = "Clickatell";
            tmpProvider.URL = @"api.clickatell.com/http/sendmsg?api_id=^^account^^&user=^^username^^&password=^^password^^&to=^^toaddress^^&from=^^senderid^^&scheduled_time=^^sendtime^^&text=^^message^^";
            // A prefix of "id" also accepts the "ID: ..." replies that clickatell_msgid parses for
            // the message id.
            tmpProvider.GoodResponse = "id";
            tmpProvider.DelaySendFeature = true;
            // In this .NET custom format the letters T and Z are not specifiers, so they are
            // copied literally around the date and time parts.
            tmpProvider.DateTimeFormat = "yyyy-MM-ddTHH:mm:ssZ";
            tmpProvider.TimeZone = "UTC";
            tmpProvider.HttpPost = true;
            ProvidersList.Add(tmpProvider);

            // https://www.esendex.com/secure/messenger/formpost/SendSMS.aspx
            //        ?Account=[account]
            //        &Username=[username]
            //        &Password=[password]
            //        &recipient=[number]
            //        &Originator=[senderid]
            //        &Body=Hello+World

            tmpProvider = new ServiceProvider();
            tmpProvider.Code = (int)ServiceProvider.ProviderCodes.eSendex;
            tmpProvider.Name = "eSendex";
            tmpProvider.URL = "www.esendex.com/secure/messenger/formpost/SendSMS.aspx?account=^^account^^&username=^^username^^&password=^^password^^" +
                "&recipient=^^toaddress^^&originator=^^senderid^^&body=^^message^^";
            tmpProvider.DelaySendFeature = false;
            tmpProvider.HttpPost = true;
            ProvidersList.Add(tmpProvider);

            // http://www.dravitix.net/api/sendsms.aspx
            //      ?id=[iflowusername]
            //      &auth=[iflowpw]
            //      &tomobile=[mobilenuber+countrycode]
            //      &frommobile=[senderid]
            //      &msg=[message] 

            tmpProvider = new ServiceProvider();
            tmpProvider.Code = (int)ServiceProvider.ProviderCodes.DravitixNet;
            tmpProvider.Name = "DRAVITIX.NET";
            // Unlike every other fixed entry, this URL is just a host with no placeholder tokens.
            tmpProvider.URL = "www.dravitix.net";
            tmpProvider.DelaySendFeature = true;
            tmpProvider.DateTimeFormat = "yyyy-MM-ddTHH:mm:ssZ";
            tmpProvider.TimeZone = "UTC";
            tmpProvider.HttpPost = true;
            ProvidersList.Add(tmpProvider);

            tmpProvider = new ServiceProvider();
            tmpProvider.Code = (int)ServiceProvider.ProviderCodes.DravitixTest;
            tmpProvider.Name = "DRAVITIX Test Mode";
            // The same sendsms.aspx template as the comment above, with a sendtime placeholder and
            // testMode=1 appended.
            tmpProvider.URL = @"www.dravitix.net/api/sendsms.aspx?id=^^username^^&auth=^^password^^&toMobile=^^toaddress^^&fromMobile=^^senderid^^&sendtime=^^sendtime^^&msg=^^message^^&testMode=1";
            tmpProvider.DelaySendFeature = true;
            tmpProvider.DateTimeFormat = "yyyy-MM-ddTHH:mm:ssZ";
            tmpProvider.TimeZone = "UTC";
            tmpProvider.GoodResponse = "ok";
            tmpProvider.HttpPost = true;
            ProvidersList.Add(tmpProvider);

            // http://gw1.smsmessagesite.com/sms.php?id=111&pw=111&dnr=111&snr=111&ddt=111&msg=111
            // INPUT 2 : SENDTIME (Date time format DDMMYYHHmm)
            tmpProvider = new ServiceProvider();
            tmpProvider.Code = (int)ServiceProvider.ProviderCodes.Mach;
            tmpProvider.Name = "Mach";
            tmpProvider.URL = "gw1.smsmessagesite.com/sms.php?id=^^username^^&pw=^^password^^&dnr=^^toaddress^^&snr=^^senderid^^&ddt=^^sendtime^^&msg=^^message^^";
            tmpProvider.DelaySendFeature = true;
            // Day, month, two-digit year, hour and minute are run together with no separators.
            tmpProvider.DateTimeFormat = "ddMMyyHHmm";
            tmpProvider.TimeZone = "Central European Standard Time";
            tmpProvider.GoodResponse = "+ok";
            tmpProvider.HttpPost = true;
            ProvidersList.Add(tmpProvider);

            // http://gw1.aql.com/sms/postmsg.php?username=demo&password=demo&to_num=441111111&orig=COOLZ&message=hi+there
            // SENDTIME YYYY-MM-DD+HH:MM:SS
            tmpProvider = new ServiceProvider();
            tmpProvider.Code = (int)ServiceProvider.ProviderCodes.Aql;
            tmpProvider.Name = "AQL";
            tmpProvider.URL = "gw1.aql.com/sms/postmsg.php?username=^^username^^&password=^^password^^&to_num=^^toaddress^^&orig=^^senderid^^&sendtime=^^sendtime^^&message=^^message^^";
            tmpProvider.DelaySendFeature = true;
            // The + between date and time is copied literally.
            tmpProvider.DateTimeFormat = "yyyy-MM-dd+HH:mm:ss";
            tmpProvider.TimeZone = "UTC";
            tmpProvider.GoodResponse = "AQSMS-OK";
            tmpProvider.UsePlusInAddress = false;
            tmpProvider.HttpPost = true;
            ProvidersList.Add(tmpProvider);

            // http://www.smsmada.com/sendsms.php?user=my_username&password=my_password&mobile=447080000000&senderid=my_ordernumber1&message=test_message
            tmpProvider = new ServiceProvider();
            tmpProvider.Code = (int)ServiceProvider.ProviderCodes.SMSMADA;
            tmpProvider.Name = "SMS MADA";
            tmpProvider.URL = "www.smsmada.com/sendsms.php?user=^^username^^&password=^^password^^&mobile=^^toaddress^^&senderid=^^senderid^^&message=^^message^^";
            tmpProvider.DelaySendFeature = false;
            // A reply counts as success only when it begins with 1111; this is also the only fixed
            // entry with HttpPost false.
            tmpProvider.GoodResponse = "1111";
            tmpProvider.UsePlusInAddress = false;
            tmpProvider.HttpPost = false;
            ProvidersList.Add(tmpProvider);
        }

        /// <summary>
        /// Linear search returning the first provider whose Code matches, or null when none does,
        /// for example Custom (-1) after Populate(tools, false); before Populate runs, every lookup
        /// returns null.
        /// </summary>
        public ServiceProvider GetSelectedProvider(Int32 Code)
        {
            foreach (ServiceProvider conn in ProvidersList)
            {
                if (conn.Code == Code) 
                {
                    return conn;
                }
            }
            return null;
        }
    }
}
