/*
 * Wraps calls to the _tools.dravitix API client, each passing the handle held in _tools, and keeps
 * the fetched contacts, groups, mappings, inboxes and templates in public fields for callers to
 * read. Every loader catches any exception, copies its message into errorMessage and signals
 * failure with false or null instead of throwing, so callers check the return value and then read
 * errorMessage. Group and mapping loads reuse an earlier result, while the other loads query again
 * on each call. Template_Save and Template_Add work on the list that Templates_Load fills, so that
 * load must succeed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;


using SybeRex.DravitixApi;

namespace SybeRex
{
    public class DataStore : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private GlobalTools _tools;

        public ClientDetails[] clients;
        public ClientGroupDetails[] ClientGroups;
        public ClientGroupMapDetails[] Mappings;
        public List<KeyValuePair<string, string>> Inboxes;
        public List<MessageTemplateDetails> Templates { get; set; }

        
        /// <summary>
        /// Message of the most recent failed call; nothing here resets it after a later success, so
        /// it is meaningful only right after a call reports failure.
        /// </summary>
        public string errorMessage;

        public DataStore(GlobalTools toolsParam)
        {
            _tools = toolsParam;
            this.errorMessage = null;
        }

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public bool loadClients()
        {
            try
            {
                // Replaces clients on every call; on failure the earlier array stays in place.
                // Only this loader also writes the failure to _tools.log.
                clients = _tools.dravitix.GetContacts(_tools.apiHandle.Value);
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                _tools.log("loadClients Exception: " + e.Message);
                return false;
            }
        }

        public bool loadClientGroups()
        {
            // Once ClientGroups is loaded it is reused without another API call; setting it back
            // to null forces a fresh fetch. Mappings is cached the same way.
            if (ClientGroups != null)
            {
                return true;
            }

            try
            {
                ClientGroups = _tools.dravitix.GetContactGroups(_tools.apiHandle.Value);
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }

        public bool loadClientMappings()
        {
            if (Mappings != null)
            {
                return true;
            }

            try
            {
                Mappings = _tools.dravitix.GetContactGroupMappings(_tools.apiHandle.Value);
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }

        }

        public bool loadInboxes()
        {
            try
            {
                // The API result is copied into a List of string pairs, so Inboxes can be changed
                // and enumerated again.
                Inboxes = _tools.dravitix.GetInboxes(_tools.apiHandle.Value).ToList();
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }

        public List<MessageDetails> LoadInbox(string inbox, DateTime date)
        {
            try
            {
                // Only the month and year of date are sent, so any day in a month returns that
                // month's messages. A null return means failure, not an empty inbox.
                return new List<MessageDetails>(_tools.dravitix.GetInbox(_tools.apiHandle.Value, inbox, date.Month, date.Year));
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return null;
            }
        }

        public List<MessageDetails> LoadConversation(string mobileNumber)
        {
            try
            {
                return new List<MessageDetails>(_tools.dravitix.GetTextConversation(_tools.apiHandle.Value, mobileNumber));
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return null;
            }
        }

        public List<MessageDetails> LoadOutbox(Int64 userCode, DateTime date)
        {
            try
            {
                return new List<MessageDetails>(_tools.dravitix.GetOutbox(_tools.apiHandle.Value, userCode, date.Month, date.Year));
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return null;
            }
        }

        public List<MessageJobDetails> LoadJobs(Int64 userCode, DateTime date)
        {            
            try
            {
                return new List<MessageJobDetails>(_tools.dravitix.Jobs_GetList(_tools.apiHandle.Value, date));
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return null;
            }
        }

        public byte[] GetFax(Int64 msgCode)
        {            
            try
            {
                // Returns the raw PDF bytes from the API, or null on failure.
                return _tools.dravitix.GetFaxPdf(_tools.apiHandle.Value, msgCode);
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return null;
            }
        }

        public Boolean Templates_Load()
        {
            try
            {
                Templates = new List<SybeRex.DravitixApi.MessageTemplateDetails>(_tools.dravitix.Templates_GetList(_tools.apiHndl));
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }

        public Boolean Template_Save(MessageTemplateDetails Template)
        {
            Int32 index;
            // Templates are matched by Autocode; this throws if Templates_Load has not filled the
            // list yet. When no template has that Autocode it returns false and leaves the list
            // unchanged.
            index = Templates.FindIndex(x => x.Autocode == Template.Autocode);
            if (index == -1)
            {
                return false;
            }
            else
            {
                Templates[index] = Template;
                return true;
            }
        }

        public void Template_Add(MessageTemplateDetails Template)
        {
            // Appends without checking for a duplicate Autocode; Template_Save would then replace
            // only the first match.
            Templates.Add(Template);
        }
    }
}
