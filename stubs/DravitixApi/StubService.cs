// Service contract and answers of the messaging service stand-in: only the operations that the
// project's code calls, with the client's names so that the SOAP actions match.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using SybeRex.DravitixApi;

namespace DravitixApiStub
{
    [ServiceContract(Name = "IDravitixApi", Namespace = "http://tempuri.org/")]
    public interface IDravitixApi
    {
        [OperationContract] long? Authenticate(string userID, string authString, string AppCode);
        [OperationContract] bool IsAuthenticated(long paramHandle);
        [OperationContract] DravitixUser GetDravitixUser(long paramHandle);
        [OperationContract] ClientDetails[] GetContacts(long handle);
        [OperationContract] ClientGroupDetails[] GetContactGroups(long handle);
        [OperationContract] ClientGroupMapDetails[] GetContactGroupMappings(long handle);
        [OperationContract] KeyValuePair<string, string>[] GetInboxes(long handle);
        [OperationContract] MessageDetails[] GetInbox(long handle, string inboxCode, int month, int year);
        [OperationContract] MessageDetails[] GetTextConversation(long handle, string mobileNumber);
        [OperationContract] MessageDetails[] GetOutbox(long handle, long userCode, int month, int year);
        [OperationContract] MessageJobDetails[] Jobs_GetList(long handle, DateTime monthReference);
        [OperationContract] byte[] GetFaxPdf(long handle, long msgCode);
        [OperationContract] MessageTemplateDetails[] Templates_GetList(long handle);
    }

    // Mono hands a fault's reason to the client only with IncludeExceptionDetailInFaults.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class StubService : IDravitixApi
    {
        private readonly StubData data;
        private readonly Dictionary<long, StubUser> sessions = new Dictionary<long, StubUser>();
        private readonly Random random = new Random();

        public StubService(StubData data)
        {
            this.data = data;
        }

        public long? Authenticate(string userID, string authString, string AppCode)
        {
            StubUser user = data.Users.FirstOrDefault(u =>
                string.Equals(u.UserId, userID, StringComparison.OrdinalIgnoreCase) && u.AuthString == authString);
            if (user == null)
                return null;
            lock (sessions)
            {
                long handle = random.Next(1, int.MaxValue);
                sessions[handle] = user;
                return handle;
            }
        }

        public bool IsAuthenticated(long paramHandle)
        {
            lock (sessions)
            {
                return sessions.ContainsKey(paramHandle);
            }
        }

        private StubUser Session(long handle)
        {
            lock (sessions)
            {
                StubUser user;
                if (!sessions.TryGetValue(handle, out user))
                    throw new FaultException("Not authenticated: unknown handle " + handle);
                return user;
            }
        }

        public DravitixUser GetDravitixUser(long paramHandle)
        {
            return Session(paramHandle).User;
        }

        public ClientDetails[] GetContacts(long handle)
        {
            Session(handle);
            return data.Contacts;
        }

        public ClientGroupDetails[] GetContactGroups(long handle)
        {
            Session(handle);
            return data.Groups;
        }

        public ClientGroupMapDetails[] GetContactGroupMappings(long handle)
        {
            Session(handle);
            return data.Mappings;
        }

        public KeyValuePair<string, string>[] GetInboxes(long handle)
        {
            Session(handle);
            return data.Inboxes;
        }

        public MessageDetails[] GetInbox(long handle, string inboxCode, int month, int year)
        {
            Session(handle);
            return data.Messages.Where(m => !m.Message.Outbound && m.Inbox == inboxCode &&
                m.Message.Date.Month == month && m.Message.Date.Year == year).Select(m => m.Message).ToArray();
        }

        public MessageDetails[] GetTextConversation(long handle, string mobileNumber)
        {
            Session(handle);
            return data.Messages.Select(m => m.Message)
                .Where(m => m.MessageType == MessageDetailsMessageFormat.MessageSMS &&
                    (m.ToNumber == mobileNumber || m.FromNumber == mobileNumber))
                .OrderBy(m => m.Date).ToArray();
        }

        public MessageDetails[] GetOutbox(long handle, long userCode, int month, int year)
        {
            Session(handle);
            return data.Messages.Where(m => m.Message.Outbound && m.UserCode == userCode &&
                m.Message.Date.Month == month && m.Message.Date.Year == year).Select(m => m.Message).ToArray();
        }

        public MessageJobDetails[] Jobs_GetList(long handle, DateTime monthReference)
        {
            Session(handle);
            return data.Jobs.Select(j => j.Job).Where(j =>
                j.DateAdded.Month == monthReference.Month && j.DateAdded.Year == monthReference.Year).ToArray();
        }

        public byte[] GetFaxPdf(long handle, long msgCode)
        {
            Session(handle);
            StubMessage fax = data.Messages.FirstOrDefault(m => m.Message.Autocode == msgCode &&
                m.Message.MessageType == MessageDetailsMessageFormat.MessageFax && m.PdfFile != null);
            if (fax == null)
                throw new FaultException("No fax with code " + msgCode);
            return File.ReadAllBytes(Path.Combine(data.Folder, fax.PdfFile));
        }

        public MessageTemplateDetails[] Templates_GetList(long handle)
        {
            Session(handle);
            return data.Templates;
        }
    }
}
