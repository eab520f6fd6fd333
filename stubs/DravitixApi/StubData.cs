// Records of the messaging service stand-in, read from a JSON data file into the client's own
// data contract classes, plus the few fields the stand-in needs for itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using SybeRex.DravitixApi;

namespace DravitixApiStub
{
    [DataContract]
    public class StubData
    {
        [DataMember] public StubUser[] Users = new StubUser[0];
        [DataMember] public ClientDetails[] Contacts = new ClientDetails[0];
        [DataMember] public ClientGroupDetails[] Groups = new ClientGroupDetails[0];
        [DataMember] public ClientGroupMapDetails[] Mappings = new ClientGroupMapDetails[0];
        [DataMember] public KeyValuePair<string, string>[] Inboxes = new KeyValuePair<string, string>[0];
        [DataMember] public StubMessage[] Messages = new StubMessage[0];
        [DataMember] public StubJob[] Jobs = new StubJob[0];
        [DataMember] public MessageTemplateDetails[] Templates = new MessageTemplateDetails[0];

        /// <summary>
        /// Folder of the data file; a message's PdfFile is read relative to it.
        /// </summary>
        public string Folder;

        /// <summary>
        /// Dates are written as yyyy-MM-ddTHH:mm:ss, enums as their numbers.
        /// </summary>
        public static StubData Load(string dataFile)
        {
            var serializer = new DataContractJsonSerializer(typeof(StubData), new DataContractJsonSerializerSettings
            {
                DateTimeFormat = new DateTimeFormat("yyyy-MM-ddTHH:mm:ss")
            });
            StubData data;
            using (FileStream stream = File.OpenRead(dataFile))
            {
                data = (StubData)serializer.ReadObject(stream);
            }
            data.Folder = Path.GetDirectoryName(Path.GetFullPath(dataFile));
            foreach (StubMessage m in data.Messages)
            {
                m.Message.Date = InMonthsAgo(m.Message.Date, m.MonthsAgo);
            }
            foreach (StubJob j in data.Jobs)
            {
                j.Job.DateAdded = InMonthsAgo(j.Job.DateAdded, j.MonthsAgo);
            }
            return data;
        }

        /// <summary>
        /// A record with MonthsAgo keeps its day and time but moves into that month before the
        /// current one, so a shipped sample always has recent months.
        /// </summary>
        private static DateTime InMonthsAgo(DateTime date, int? monthsAgo)
        {
            if (monthsAgo == null)
                return date;
            DateTime month = DateTime.Today.AddMonths(-monthsAgo.Value);
            int day = Math.Min(date.Day, DateTime.DaysInMonth(month.Year, month.Month));
            return new DateTime(month.Year, month.Month, day).Add(date.TimeOfDay);
        }
    }

    [DataContract]
    public class StubUser
    {
        [DataMember] public string UserId;
        /// <summary>What GlobalTools.GetAuthString makes from the user id and password.</summary>
        [DataMember] public string AuthString;
        [DataMember] public DravitixUser User;
    }

    [DataContract]
    public class StubMessage
    {
        /// <summary>Inbox code of an inbound message.</summary>
        [DataMember] public string Inbox;
        /// <summary>User code of the sender of an outbound message.</summary>
        [DataMember] public long UserCode;
        /// <summary>PDF of a fax, relative to the data file.</summary>
        [DataMember] public string PdfFile;
        [DataMember] public int? MonthsAgo;
        [DataMember] public MessageDetails Message;
    }

    [DataContract]
    public class StubJob
    {
        [DataMember] public int? MonthsAgo;
        [DataMember] public MessageJobDetails Job;
    }
}
