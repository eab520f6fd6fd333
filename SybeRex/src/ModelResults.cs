/*
 * Models send outcomes: SendResult records one recipient's status, time, provider reply and
 * message id, and SendResults gathers those records in an observable collection alongside counts
 * of total, sent and failed messages.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace SybeRex
{
    public class SendResult : INotifyPropertyChanged
    {
        public string toAddress { get; set; }
        public int Status { get; set; }
        public DateTime SentTime{ get; set; }
        public string ProviderResult { get; set; }

        public string MessageId { get; set; }

        /// <summary>
        /// Maps Status to an image path for display, so 1 gives the check icon and 2 the delete
        /// icon, while 0 and any value outside 0 to 2 give an empty string.
        /// </summary>
        public string Image 
        {
            get
            {
                switch (Status)
                {
                    case 0: //Queued
                        return "";
                    case 1: //sent
                        return @"images/check.png";
                    case 2: //error
                        return @"images/delete2_16.png";
                }
                return "";
            }
        }

        public string Url { get; set; }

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
    }

    public class SendResults : INotifyPropertyChanged
    {
        /// <summary>
        /// All three counters start at zero beside an empty list; their setters raise no change
        /// notification, and nothing here ties the counts to what ResultsList holds.
        /// </summary>
        public SendResults()
        {
            ResultsList = new ObservableCollection<SendResult>();
            Total = 0;
            TotalSent =0;
            TotalFailed = 0;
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

        public ObservableCollection<SendResult> ResultsList { get; set; }

        public Int32 Total { get; set; }

        public Int32 TotalSent { get; set; }

        public Int32 TotalFailed { get; set; }
    }
}
