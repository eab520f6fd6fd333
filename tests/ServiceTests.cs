using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using SybeRex;
using SybeRex.DravitixApi;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Hosts the messaging service stand-in at the address of the client endpoint in the shared
    /// app.config, with data written here for this month and the month before.
    /// </summary>
    public class StubFixture : IDisposable
    {
        /// <summary>
        /// The first day of the current month. Every "THIS" date in the data is placed inside this
        /// month.
        /// </summary>
        public readonly DateTime ThisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        public readonly DateTime LastMonth;
        public readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n% fax 1006\n%%EOF\n");
        /// <summary>
        /// The open service host. It stays alive until Dispose so that every test can call it.
        /// </summary>
        private readonly ServiceHost host;

        public StubFixture()
        {
            // Set here rather than in an initializer because an instance field initializer cannot
            // read ThisMonth.
            LastMonth = ThisMonth.AddMonths(-1);
            // A new temp folder is created for each fixture, so the data file and the fax it
            // points to never clash with other runs.
            string dir = TempFolder.Make();
            File.WriteAllBytes(dir + "fax.pdf", Pdf);
            // The JSON is written with single quotes, which are turned into double quotes. THIS
            // and LAST become year-month strings, so "THIS-02T09:00:00" becomes the second day of
            // the current month at 09:00. That matches the ThisMonth.AddDays(1).AddHours(9) check
            // in LoadsInboxesAndMonthOfInbox.
            File.WriteAllText(dir + "data.json", (@"{
  'Users': [
    { 'UserId': 'alice', 'AuthString': 'E454CC92D564A213B19E7079FBEBF7C159D07418', 'User': { 'Autocode': 1, 'Name': 'Alice Byrne' } },
    { 'UserId': 'bob', 'AuthString': '869F24882E138CEFC3351D90EFEBAB77E6D6A56E', 'User': { 'Autocode': 2, 'Name': 'Bob Walsh' } } ],
  'Contacts': [ { 'Autocode': 101, 'Name': 'Cian Murphy' }, { 'Autocode': 102, 'Name': 'Aoife Kelly' } ],
  'Groups': [ { 'Autocode': 201, 'Name': 'Customers', 'ClientCount': 2 } ],
  'Mappings': [ { 'Autocode': 301, 'ClientCode': 101, 'GroupCode': 201 }, { 'Autocode': 302, 'ClientCode': 102, 'GroupCode': 201 } ],
  'Inboxes': [ { 'key': 'SMS1', 'value': 'Sales texts' }, { 'key': 'FAX1', 'value': 'Office fax' } ],
  'Messages': [
    { 'Inbox': 'SMS1', 'Message': { 'Autocode': 1001, 'ClientCode': 101, 'Client': 'Cian Murphy', 'MessageType': 2, 'FromNumber': '+353871234567', 'ToNumber': '+353861000000', 'Message': 'Is the order ready?', 'Date': 'THIS-02T09:00:00' } },
    { 'UserCode': 1, 'Message': { 'Autocode': 1002, 'MessageType': 2, 'FromNumber': '+353861000000', 'ToNumber': '+353871234567', 'Message': 'Yes', 'Outbound': true, 'Done': true, 'Status_dlr': 3, 'Date': 'THIS-02T09:30:00' } },
    { 'Inbox': 'SMS1', 'Message': { 'Autocode': 1003, 'MessageType': 2, 'FromNumber': '+353871234567', 'ToNumber': '+353861000000', 'Message': 'Hello', 'Date': 'LAST-05T10:00:00' } },
    { 'Inbox': 'SMS1', 'Message': { 'Autocode': 1004, 'MessageType': 0, 'FromNumber': 'sean@example.ie', 'Subject': 'Price list', 'Message': 'Send it', 'Date': 'THIS-03T11:00:00' } },
    { 'UserCode': 1, 'Message': { 'Autocode': 1005, 'MessageType': 0, 'ToNumber': 'sean@example.ie', 'Subject': 'Prices', 'Message': 'Attached', 'Outbound': true, 'Done': true, 'Date': 'LAST-20T12:00:00' } },
    { 'Inbox': 'FAX1', 'PdfFile': 'fax.pdf', 'Message': { 'Autocode': 1006, 'MessageType': 1, 'FromNumber': '+35312345678', 'Date': 'THIS-04T08:00:00' } },
    { 'UserCode': 2, 'Message': { 'Autocode': 1007, 'MessageType': 2, 'ToNumber': '+353879999999', 'Message': 'Bob here', 'Outbound': true, 'Date': 'THIS-04T09:00:00' } } ],
  'Jobs': [
    { 'Job': { 'Autocode': 5001, 'MessageType': 2, 'Message': 'Sale starts Friday', 'Status': 5, 'Total': 120, 'DateAdded': 'THIS-01T08:00:00' } },
    { 'Job': { 'Autocode': 5002, 'MessageType': 0, 'Subject': 'Newsletter', 'Status': 2, 'Total': 450, 'DateAdded': 'LAST-12T10:00:00' } } ],
  'Templates': [
    { 'Autocode': 701, 'Name': 'Welcome', 'Subject': 'Welcome ^^firstname^^', 'Message': '<p>Hello</p>', 'Type': 0, 'UserCode': 1 },
    { 'Autocode': 702, 'Name': 'Reminder', 'Subject': 'Reminder', 'Message': 'Tomorrow', 'Type': 0 } ]
}").Replace('\'', '"').Replace("THIS", ThisMonth.ToString("yyyy-MM")).Replace("LAST", LastMonth.ToString("yyyy-MM")));
            host = DravitixApiStub.Program.Open(dir + "data.json", DravitixApiStub.Program.ConfiguredAddress());
        }

        /// <summary>
        /// Returns tools that hold a user id and an auth string built from the password by
        /// GetAuthString, but have not yet called the service.
        /// </summary>
        public GlobalTools Tools(string userId, string password)
        {
            GlobalTools tools = new GlobalTools("messageCentre");
            tools.settingDravitixUserId = userId;
            tools.settingDravitixUserAuth = tools.GetAuthString(password);
            return tools;
        }

        /// <summary>
        /// Signs in as the first user in the data and fails the calling test at once if that does
        /// not succeed.
        /// </summary>
        public GlobalTools SignedIn()
        {
            GlobalTools tools = Tools("alice", "secret1");
            Assert.True(tools.DRAVITIX_Authenticate());
            return tools;
        }

        public void Dispose()
        {
            // Closes the host after all tests in the class have run.
            host.Close();
        }
    }

    /// <summary>
    /// The fixture is shared, so all tests here call the same host and read the same data.
    /// </summary>
    public class ServiceTests : IClassFixture<StubFixture>
    {
        private readonly StubFixture stub;

        public ServiceTests(StubFixture stub)
        {
            this.stub = stub;
        }

        [Fact]
        public void SignsIn()
        {
            // The id is given with a capital letter while the data holds it in lower case. Sign-in
            // is still expected to succeed.
            GlobalTools tools = stub.Tools("Alice", "secret1");
            Assert.False(tools.DRAVITIX_IsAuthenticated(false));
            Assert.True(tools.DRAVITIX_Authenticate());
            Assert.Equal(1, tools.IU.Autocode);
            Assert.Equal("Alice Byrne", tools.IU.Name);
            // After sign-in the stored handle is expected to match apiHndl.
            Assert.True(tools.DRAVITIX_IsAuthenticated(true));
            Assert.Equal(tools.apiHandle.Value, tools.apiHndl);
        }

        [Fact]
        public void WrongCredentialsGiveFalse()
        {
            GlobalTools tools = stub.Tools("alice", "secret2");
            Assert.False(tools.DRAVITIX_Authenticate());
            Assert.Null(tools.apiHandle);
            Assert.False(tools.DRAVITIX_IsAuthenticated(false));
            Assert.False(stub.Tools("nobody", "secret1").DRAVITIX_Authenticate());

            // A handle set by hand makes IsAuthenticated(false) true but IsAuthenticated(true)
            // false. This shows that false looks only at the stored handle, while true rejects a
            // handle the service did not issue.
            tools.apiHandle = 12345;
            Assert.True(tools.DRAVITIX_IsAuthenticated(false));
            Assert.False(tools.DRAVITIX_IsAuthenticated(true));
        }

        [Fact]
        public void LoadsContactsGroupsAndMappings()
        {
            DataStore data = stub.SignedIn().data;
            Assert.True(data.loadClients());
            Assert.Equal(new[] { "Cian Murphy", "Aoife Kelly" }, data.clients.Select(c => c.Name));
            Assert.True(data.loadClientGroups());
            // The single group in the data has a ClientCount of 2, which equals its two mappings.
            Assert.Equal(2, data.ClientGroups.Single().ClientCount);
            Assert.True(data.loadClientMappings());
            Assert.Equal(new long[] { 101, 102 }, data.Mappings.Select(m => m.ClientCode));
        }

        [Fact]
        public void LoadsInboxesAndMonthOfInbox()
        {
            DataStore data = stub.SignedIn().data;
            Assert.True(data.loadInboxes());
            Assert.Equal("SMS1", data.Inboxes[0].Key);
            Assert.Equal("Office fax", data.Inboxes[1].Value);

            MessageList list = new MessageList();
            // Any date within a month selects that whole month. The tenth of this month yields
            // 1001 and 1004 from SMS1, but not 1003, which is from last month, or 1006, which is
            // in FAX1.
            list.AddRange(data.LoadInbox("SMS1", stub.ThisMonth.AddDays(9)));
            Assert.Equal(new long[] { 1001, 1004 }, list.Messages.Select(m => m.Autocode));
            MergeMessage sms = list.Messages[0];
            Assert.Equal("Cian Murphy", sms.Client);
            Assert.Equal(101, sms.ClientCode);
            Assert.Equal("+353871234567", sms.FromAddress);
            Assert.Equal("Is the order ready?", sms.MessagePreview);
            Assert.Equal(stub.ThisMonth.AddDays(1).AddHours(9), sms.Date);
            Assert.Equal("images/msg_sms_in.png", sms.ImageIcon);
            // 1004 is an email with no body preview shown, so its preview is expected to be its
            // subject.
            Assert.Equal("Price list", list.Messages[1].MessagePreview);

            Assert.Equal(new long[] { 1003 }, data.LoadInbox("SMS1", stub.LastMonth).Select(m => m.Autocode));
            Assert.Equal(new long[] { 1006 }, data.LoadInbox("FAX1", stub.ThisMonth).Select(m => m.Autocode));
        }

        [Fact]
        public void LoadsConversationOldestFirst()
        {
            DataStore data = stub.SignedIn().data;
            // Every message to or from this number is expected, sorted by date. 1003 (fifth of
            // last month) comes before 1001 (second of this month at 09:00), which comes before
            // 1002 (the same day at 09:30). 1007 goes to another number and is left out.
            Assert.Equal(new long[] { 1003, 1001, 1002 }, data.LoadConversation("+353871234567").Select(m => m.Autocode));
        }

        [Fact]
        public void LoadsOutboxOfMonth()
        {
            DataStore data = stub.SignedIn().data;
            MessageList list = new MessageList();
            // For user 1 this month only 1002 matches. 1007 belongs to user 2, and 1005 is from
            // last month.
            list.AddRange(data.LoadOutbox(1, stub.ThisMonth));
            MergeMessage sent = list.Messages.Single();
            Assert.Equal(1002, sent.Autocode);
            // 1002 is marked done and has a delivery status set, and the test expects the "sent
            // OK" icon for it.
            Assert.Equal("images/msg_sms_out_ok.png", sent.ImageIcon);
            Assert.Equal(new long[] { 1005 }, data.LoadOutbox(1, stub.LastMonth).Select(m => m.Autocode));
        }

        [Fact]
        public void LoadsJobsOfMonth()
        {
            DataStore data = stub.SignedIn().data;
            JobList jobs = new JobList();
            // Job 5002 is dated last month and is an email job, so its description is its subject.
            jobs.AddRange(data.LoadJobs(1, stub.LastMonth));
            Job job = jobs.Jobs.Single();
            Assert.Equal(5002, job.Autocode);
            Assert.Equal(450, job.Total);
            Assert.Equal("Newsletter", job.MessageDescription);
            Assert.Equal("images/msg_email_out.png", job.ImageIcon);
            // Passing today selects the current month, which holds only job 5001.
            Assert.Equal(new long[] { 5001 }, data.LoadJobs(1, DateTime.Today).Select(j => j.Autocode));
        }

        [Fact]
        public void FetchesFax()
        {
            DataStore data = stub.SignedIn().data;
            Assert.Equal(stub.Pdf, data.GetFax(1006));
            // 1001 exists but has no PDF, so null is expected, and the error message names the id.
            Assert.Null(data.GetFax(1001));
            Assert.Contains("1001", data.errorMessage);
        }

        [Fact]
        public void LoadsSavesAndAddsTemplates()
        {
            DataStore data = stub.SignedIn().data;
            Assert.True(data.Templates_Load());
            Assert.Equal(new[] { "Welcome", "Reminder" }, data.Templates.Select(t => t.Name));

            // The copy is expected to have UserCode 0 even though the source template was stored
            // with UserCode 1.
            Template edited = new Template(data.Templates[0]);
            Assert.Equal(0, edited.UserCode);
            edited.Subject = "Hi ^^firstname^^";
            // Saving is expected to update the loaded template in place, so Templates[0] shows the
            // new subject and keeps its type and message.
            Assert.True(data.Template_Save(edited.GetAsMessageTemplateDetail()));
            Assert.Equal("Hi ^^firstname^^", data.Templates[0].Subject);
            Assert.Equal(MessageTemplateDetails.MessageTemplateFormat.Graphical, data.Templates[0].Type);
            Assert.Equal("<p>Hello</p>", data.Templates[0].Message);

            // No template has Autocode 999, so the save is expected to report failure.
            Assert.False(data.Template_Save(new MessageTemplateDetails { Autocode = 999 }));
            data.Template_Add(new MessageTemplateDetails { Autocode = 703, Name = "New" });
            Assert.Equal(3, data.Templates.Count);
        }

        [Fact]
        public void LoadersFailBeforeSignIn()
        {
            DataStore data = stub.Tools("alice", "secret1").data;
            Assert.False(data.loadClients());
            Assert.False(string.IsNullOrEmpty(data.errorMessage));
            // The message is reset between calls so that each NotNull check sees text set by that
            // call, not left over from an earlier one.
            data.errorMessage = null;
            Assert.False(data.loadClientGroups());
            Assert.NotNull(data.errorMessage);
            Assert.False(data.loadClientMappings());
            Assert.False(data.loadInboxes());
            Assert.Null(data.LoadInbox("SMS1", stub.ThisMonth));
            Assert.Null(data.LoadConversation("+353871234567"));
            Assert.Null(data.LoadOutbox(1, stub.ThisMonth));
            Assert.Null(data.LoadJobs(1, stub.ThisMonth));
            Assert.Null(data.GetFax(1006));

            data.errorMessage = null;
            Assert.False(data.Templates_Load());
            Assert.Contains("Not authenticated", data.errorMessage);
        }
    }
}
