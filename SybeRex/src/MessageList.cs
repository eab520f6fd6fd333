/*
 * Holds an observable collection of MergeMessage items and lets callers append them either as
 * ready-made MergeMessage objects or as MessageDetails records from the Dravitix API, each wrapped
 * through the MergeMessage constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using SybeRex.DravitixApi;

namespace SybeRex
{
    public class MessageList : INotifyPropertyChanged
    {

        public MessageList()
        {
            Messages = new ObservableCollection<MergeMessage>();
            DelayMessages = false;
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

        public ObservableCollection<MergeMessage> Messages { get;set; }

        public bool DelayMessages { get; set; }

        public void AddRange(List<MergeMessage> newList)
        {
            foreach (MergeMessage item in newList)
            {
                Messages.Add(item);
            }
        }

        /// <summary>
        /// Each MessageDetails becomes a new MergeMessage appended after the existing items in
        /// input order; nothing is removed or deduplicated.
        /// </summary>
        public void AddRange(List<MessageDetails> dravitixList)
        {
            foreach (MessageDetails item in dravitixList)
            {
                Messages.Add(new MergeMessage(item));
            }
        }
    }
}
