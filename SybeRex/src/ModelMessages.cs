/*
 * Turns records from the DravitixApi service into models for display. Job copies every data member
 * of a MessageJobDetails and adds a description and an icon path. JobList wraps a plain list of
 * those records as Jobs in an ObservableCollection. MergeMessage flattens a MessageDetails into a
 * preview row, picks the preview text and the recipient address by message type, counts SMS
 * characters (some count twice) to get part and size figures, and maps type and delivery state to
 * a relative icon path under images/.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SybeRex.DravitixApi;

namespace SybeRex {
    /// <summary>
    /// The job instance models a job object for the Jobs table in the
    /// database. It contains all members and methods
    /// </summary>
    /// <seealso cref="MessageJobDetails" />
    public class Job : MessageJobDetails {
        /// <summary>
        /// Leaves every member at its default: null strings and arrays, zero counters and enum
        /// values, DateTime.MinValue dates.
        /// </summary>
        public Job() {
        }

        /// <summary>
        /// Copies each data member through the inherited setters. A setter raises PropertyChanged
        /// only when its value changes, and no handler can be attached before the constructor
        /// returns, so nothing is notified here. ExtensionData is not copied.
        /// </summary>
        public Job(MessageJobDetails job) {
            // Arrays are assigned by reference, so this Job and the source share one Attachments
            // array and element edits show in both.
            Attachments = job.Attachments;
            Autocode = job.Autocode;
            Company = job.Company;
            ConversionStatus = job.ConversionStatus;
            CustomerCode = job.CustomerCode;
            DateAdded = job.DateAdded;
            DateQueued = job.DateQueued;
            DateToSend = job.DateToSend;
            EmailManagementLevel = job.EmailManagementLevel;
            EmailManagementLinks = job.EmailManagementLinks;
            EventCode = job.EventCode;
            Failed = job.Failed;
            // The byte array is shared with the source the same way, not duplicated.
            FileContents = job.FileContents;
            FileType = job.FileType;
            FromAddress = job.FromAddress;
            FromName = job.FromName;
            IsBroadcast = job.IsBroadcast;
            MergedMessage = job.MergedMessage;
            Message = job.Message;
            MessageType = job.MessageType;
            OriginStatus = job.OriginStatus;
            RetryCounter = job.RetryCounter;
            Sent = job.Sent;
            Status = job.Status;
            Subject = job.Subject;
            SubmitError = job.SubmitError;
            Total = job.Total;
            TotalBounced = job.TotalBounced;
            TotalCancelled = job.TotalCancelled;
            TotalClicks = job.TotalClicks;
            TotalDelivered = job.TotalDelivered;
            TotalDeliveryFailed = job.TotalDeliveryFailed;
            TotalDeliveryTimeout = job.TotalDeliveryTimeout;
            TotalPending = job.TotalPending;
            TotalRead = job.TotalRead;
            TotalReplies = job.TotalReplies;
            TotalUnsubscribes = job.TotalUnsubscribes;
            UserCode = job.UserCode;
            UserName = job.UserName;
        }

        /// <summary>
        ///   if the message is an SMS or plain text app message it returns the text of the message. if its an email message then it
        ///   returns the subject.
        /// </summary>
        /// <value>The name of the message type</value>
        public string MessageDescription {
            get {
                // SMS and plain-text app messages show their body. Email shows its subject. Every
                // other format returns an empty string. The body or subject can still be null if
                // the source left it unset.
                if (MessageType == MessageDetailsMessageFormat.MessageSMS ||
                    MessageType == MessageDetailsMessageFormat.MessageApp_PlainText) {
                    return Message;
                }
                if (MessageType == MessageDetailsMessageFormat.MessageEmail) {
                    return Subject;
                }
                return string.Empty;
            }
        }

        /// <summary>
        ///   Gets the current job status image based on its message type and job status
        /// </summary>
        /// <value>The job icon.</value>
        public string ImageIcon {
            get {
                // Cancelled and failed-to-queue states get the error icon, but only for SMS, fax
                // and email. Any other message type falls through the later checks, which test the
                // same three types, and ends at the empty string.
                if (Status == MessageJobDetailsJobStatus.Cancelled ||
                    Status == MessageJobDetailsJobStatus.CancelledAndPriced ||
                    Status == MessageJobDetailsJobStatus.failedToQueue ||
                    Status == MessageJobDetailsJobStatus.failedToQueueAndCleared) {
                    if (MessageType == MessageDetailsMessageFormat.MessageSMS)
                        return "images/msg_sms_out_err.png";
                    if (MessageType == MessageDetailsMessageFormat.MessageFax)
                        return "images/msg_fax_out_err.png";
                    if (MessageType == MessageDetailsMessageFormat.MessageEmail)
                        return "images/msg_email_out_err.png";
                }
                // States where the job has not run yet get the plain outgoing icon. For example,
                // Paused with MessageFax returns images/msg_fax_out.png.
                if (Status == MessageJobDetailsJobStatus.Paused || Status == MessageJobDetailsJobStatus.Queued ||
                    Status == MessageJobDetailsJobStatus.
                                  waitingForAutomaticQueue ||
                    Status == MessageJobDetailsJobStatus.
                                  waitingForManualComplete ||
                    Status == MessageJobDetailsJobStatus.
                                  waitingForManualQueue) {
                    if (MessageType == MessageDetailsMessageFormat.MessageSMS)
                        return "images/msg_sms_out.png";
                    if (MessageType == MessageDetailsMessageFormat.MessageFax)
                        return "images/msg_fax_out.png";
                    if (MessageType == MessageDetailsMessageFormat.MessageEmail)
                        return "images/msg_email_out.png";
                }
                // Every status not matched above, including completed ones and any value missing
                // from both lists, gets the success icon for the three known types.
                if (MessageType == MessageDetailsMessageFormat.MessageSMS)
                    return "images/msg_sms_out_ok.png";
                if (MessageType == MessageDetailsMessageFormat.MessageFax)
                    return "images/msg_fax_out_ok.png";
                if (MessageType == MessageDetailsMessageFormat.MessageEmail)
                    return "images/msg_email_out_ok.png";
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// Model for lists of jobs, it makes it easier to pass upwards from the iflowservice and manage
    /// properties accross the app.
    /// </summary>
    public class JobList {
        /// <summary>
        /// The setter is public, so callers can replace the collection. Anything bound to the old
        /// instance keeps watching the old one.
        /// </summary>
        public ObservableCollection<Job> Jobs { get; set; }

        public JobList() {
            Jobs = new ObservableCollection<Job>();
        }

        /// <summary>
        /// Appends and never clears, so calling it twice adds the jobs twice. Each record is
        /// wrapped in a new Job copy. A null list throws when foreach starts enumerating it.
        /// </summary>
        public void AddRange(List<MessageJobDetails> jobsList) {
            foreach (MessageJobDetails j in jobsList) {
                Jobs.Add(new Job(j));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }

    /// <summary>
    /// Merge Message is a UI model that show dravitix messages in a merge message preview table.
    /// </summary>
    /// <seealso cref="INotifyPropertyChanged" />
    public class MergeMessage : INotifyPropertyChanged {
        /// <summary>
        /// Drives every derived property below: preview text, target address, size counting and
        /// icon choice.
        /// </summary>
        public MessageDetailsMessageFormat Type { get; set; }
        public long Autocode { get; set; }
        public long ClientCode { get; set; }
        public long ListCode { get; set; }
        public long RecordIndex { get; set; }

        //merging the following numbers
        public string Mobile { get; set; }
        /// <summary>
        /// Only MergeToAddress reads these three, choosing one by Type. The MessageDetails
        /// constructor does not fill them.
        /// </summary>
        public string Email { get; set; }
        public string Fax { get; set; }

        // generic preview merge
        public string Message { get; set; }
        public string Subject { get; set; }
        public string ToAddress { get; set; }
        public string FromAddress { get; set; }
        public string FromName { get; set; }

        public DateTime Date { get; set; }
        public bool Selected { get; set; }
        public int Pages { get; set; }
        public bool Outbound { get; set; }
        /// <summary>
        /// Numeric status read only for faxes, where ImageIcon treats 0 as success and any other
        /// value as an error.
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// SMS delivery-report state, read by ImageIcon only when Outbound and Done are both true.
        /// </summary>
        public MessageDetailsSMSDLR StatusDlr { get; set; }
        public bool Done { get; set; }
        public string Client { get; set; }

        /// <summary>
        ///   Gets the message preview.
        /// </summary>
        /// <value>The message preview.</value>
        public string MessagePreview {
            get {
                string m = string.Empty;
                // Both email formats preview the subject, a fax shows fixed text, and an SMS shows
                // its body. Every other format gets an empty string.
                switch (Type) {
                    case MessageDetailsMessageFormat.MessageEmail:
                    case MessageDetailsMessageFormat.MessageEmail_Remote:
                        m = Subject;
                        break;
                    case MessageDetailsMessageFormat.MessageFax:
                        m = "fax image";
                        break;
                    case MessageDetailsMessageFormat.MessageSMS:
                        m = Message;
                        break;
                }
                return m;
            }
        }

        /// <summary>
        ///   Gets the message address to merge.
        /// </summary>
        /// <value>To address.</value>
        public string MergeToAddress {
            get {
                string m = string.Empty;
                // Uses the same type split as MessagePreview to pick the matching contact field.
                // Other types return an empty string, and an unset field returns null.
                switch (Type) {
                    case MessageDetailsMessageFormat.MessageEmail:
                    case MessageDetailsMessageFormat.MessageEmail_Remote:
                        m = Email;
                        break;
                    case MessageDetailsMessageFormat.MessageFax:
                        m = Fax;
                        break;
                    case MessageDetailsMessageFormat.MessageSMS:
                        m = Mobile;
                        break;
                }
                return m;
            }
        }

        public int SizeChars {
            get {
                // Reads Message.Length, so a null Message throws here and also in SizeBytes,
                // SizePreview and SizeParts, which call this.
                int chars = Message.Length;
                if (Type == MessageDetailsMessageFormat.MessageSMS) {
                    // Splitting on a character yields one more piece than its number of
                    // occurrences, so each line adds one per listed character found. For example,
                    // "a{b}" has length 4, plus 1 for '{' and 1 for '}', giving 6.
                    chars += Message.Split('€').Length - 1;
                    chars += Message.Split('^').Length - 1;
                    chars += Message.Split('{').Length - 1;
                    chars += Message.Split('}').Length - 1;
                    chars += Message.Split('[').Length - 1;
                    chars += Message.Split(']').Length - 1;
                    chars += Message.Split('\\').Length - 1;
                    chars += Message.Split('~').Length - 1;
                    chars += Message.Split('|').Length - 1;
                }
                return chars;
            }
        }
        public string SizeBytes {
            get {
                // Passes the character count, not an encoded byte length, to
                // GlobalTools.ByteSizeToString.
                return GlobalTools.ByteSizeToString(SizeChars);
            }
        }
        public string SizePreview {
            get {
                // An SMS shows a count such as "6 chars". Only MessageEmail shows a byte size.
                // MessageEmail_Remote and every other type get an empty string.
                if (Type == MessageDetailsMessageFormat.MessageSMS) {
                    return string.Format("{0} chars", SizeChars);
                }
                if (Type == MessageDetailsMessageFormat.MessageEmail) {
                    return SizeBytes;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the size parts.
        /// This property helps keeping track of the parts of a message.
        /// because depending on the type of message the length of the message varies
        /// this takes into consideration the extra characters that an SMS message calculates 
        /// as double
        /// </summary>
        /// <value>The size parts.</value>
        public int SizeParts {
            get {
                int parts = 1; // all messages will be at least 1 part.

                // Non-SMS types always report one part, whatever their length.
                if (Type == MessageDetailsMessageFormat.MessageSMS) {
                    // This rounds SizeChars up to whole 160-character parts: 160 gives 1, 161
                    // gives 2, 320 gives 2. An empty SMS keeps the 1 set above.
                    parts = SizeChars / 160;
                    if (SizeChars % 160 != 0 || parts == 0) {
                        parts++;
                    }
                }
                return parts;
            }
        }
        /// <summary>
        /// Gets the message image based on its type and status.
        /// </summary>
        /// <value>The image icon.</value>
        public string ImageIcon {
            get {
                if (Type == MessageDetailsMessageFormat.MessageSMS) {
                    // An outbound SMS that is done is mapped by its delivery report. Undelivered,
                    // FailedSubmission and NoStatus share the error icon, and Expired has its own.
                    if (Outbound && Done && StatusDlr == MessageDetailsSMSDLR.Submitted) {
                        return "images/msg_sms_out.png";
                    }
                    if (Outbound && Done && StatusDlr == MessageDetailsSMSDLR.Delivered) {
                        return "images/msg_sms_out_ok.png";
                    }
                    if (Outbound && Done && StatusDlr == MessageDetailsSMSDLR.Undelivered) {
                        return "images/msg_sms_out_err.png";
                    }
                    if (Outbound && Done && StatusDlr == MessageDetailsSMSDLR.Expired) {
                        return "images/msg_sms_out_exp.png";
                    }
                    if (Outbound && Done && StatusDlr == MessageDetailsSMSDLR.FailedSubmission) {
                        return "images/msg_sms_out_err.png";
                    }
                    if (Outbound && Done && StatusDlr == MessageDetailsSMSDLR.NoStatus) {
                        return "images/msg_sms_out_err.png";
                    }
                    // An inbound SMS gets the incoming icon whether or not it is done. An outbound
                    // SMS that is not done, or has an unlisted report, matches nothing and falls
                    // through to the empty string.
                    if (!Outbound) {
                        return "images/msg_sms_in.png";
                    }
                }
                if (Type == MessageDetailsMessageFormat.MessageFax) {
                    // For an outbound fax, Done with Status 0 means success and any other Status
                    // means an error. Not done gives the in-progress icon, and an inbound fax
                    // always gets the received icon.
                    if (Outbound && Done && Status == 0) {
                        return "images/msg_fax_out_ok.png";
                    }
                    if (Outbound && Done && Status != 0) {
                        return "images/msg_fax_out_err.png";
                    }
                    if (Outbound && !Done) {
                        return "images/msg_fax_out.png";
                    }
                    if (!Outbound) {
                        return "images/msg_fax_in_ok.png";
                    }
                }
                // Voice always gets the incoming icon, whether Outbound or Done are set.
                if (Type == MessageDetailsMessageFormat.MessageVoice) {
                    return "images/msg_voice_in.png";
                }
                return string.Empty;
            }
        }

        /// <summary>
        ///   Default constructor for testing only
        /// </summary>
        public MergeMessage() {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="MergeMessage" /> class.
        /// </summary>
        /// <param name="dravitixMessage">The dravitix message.</param>
        public MergeMessage(MessageDetails dravitixMessage) {
            // Maps service fields one to one. ListCode, RecordIndex, Mobile, Email, Fax, Selected
            // and Pages are not set here and keep their defaults.
            Autocode = dravitixMessage.Autocode;
            ClientCode = dravitixMessage.ClientCode;
            ToAddress = dravitixMessage.ToNumber;
            FromAddress = dravitixMessage.FromNumber;
            Subject = dravitixMessage.Subject;
            // FromName is filled from the same FromNumber as FromAddress, so the two hold the same
            // value after construction.
            FromName = dravitixMessage.FromNumber;

            Type = dravitixMessage.MessageType;
            Date = dravitixMessage.Date;
            Message = dravitixMessage.Message;
            Outbound = dravitixMessage.Outbound;
            Status = dravitixMessage.Status;
            StatusDlr = dravitixMessage.Status_dlr;
            Done = dravitixMessage.Done;
            Client = dravitixMessage.Client;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The auto-properties above do not raise this event, so bound views do not learn of later
        /// changes to them.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
