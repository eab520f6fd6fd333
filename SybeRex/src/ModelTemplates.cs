/*
 * Wraps the Dravitix API's message template record for local use: Template copies a
 * MessageTemplateDetails in and can turn itself back into one, and TemplateList holds Templates in
 * an observable collection.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using SybeRex.DravitixApi;

namespace SybeRex
{
    public class Template : MessageTemplateDetails
    {
        public Template()
        {
        }

        /// <summary>
        /// Copies Autocode, CustomerCode, the sender fields, Message, Name and Subject; Type,
        /// UserCode, UserName and ExtensionData keep defaults, so Type starts as PlainText, the
        /// enum's zero value.
        /// </summary>
        public Template(MessageTemplateDetails Template)
        {
            this.Autocode = Template.Autocode;
            this.CustomerCode = Template.CustomerCode;
            this.FromEmail = Template.FromEmail;
            this.FromName = Template.FromName;
            this.Message = Template.Message;
            this.Name = Template.Name;
            this.Subject = Template.Subject;
        }

        /// <summary>
        /// Builds a new record from the same seven fields but always sets Type to Graphical,
        /// whatever this object's Type holds; UserCode, UserName and extension data are not carried
        /// over.
        /// </summary>
        public MessageTemplateDetails GetAsMessageTemplateDetail()
        {
            return new MessageTemplateDetails
            {
                Autocode = this.Autocode,
                Name = this.Name,
                CustomerCode = this.CustomerCode,
                FromEmail = this.FromEmail,
                FromName = this.FromName,
                Message = this.Message,
                Subject = this.Subject,
                Type = MessageTemplateDetails.MessageTemplateFormat.Graphical
            };
        }
    }

    public class TemplateList : INotifyPropertyChanged
    {
        public TemplateList()
        {
            Templates = new ObservableCollection<Template>();
        }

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

        public ObservableCollection<Template> Templates { get; set; }
    }
}
