/*
 * Property bag with no logic, carrying a message's type (email 0, sms 1, fax 2), text, subject and
 * sender, sheet and field names for mobile, email and date-time, and the scheduling values.
 */
using System;

namespace SybeRex
{
    public class PreviewParams
    {
        public enum MessageTypes
        {
            email = 0,
            sms = 1,
            fax = 2
        }

        public MessageTypes MessageType { get; set; }
        public Int32 Minutes { get; set; }
        public string SheetName { get; set; }
        public string Message { get; set; }
        public string Subject { get; set; }
        public string FromAddress { get; set; }
        public string FromName { get; set; }
        public string MobileField { get; set; }
        public string EmailField { get; set; }
        public DateTime SendTime { get; set; }
        public string DateTimeField { get; set; }
        public bool SendLater { get; set; }
        public bool DateTimeFromSheet { get; set; }
    }
}
