/*
 * Describes what a message can be sent to. ContainerClients wraps one client's details.
 * ContainerRecipients tags a recipient with a type, the codes of the client, group or cloud file
 * it refers to, a description and an address. Image maps the type to an icon path for display.
 */
using System;
using System.ComponentModel;

namespace SybeRex
{
    public class ContainerClients : INotifyPropertyChanged
    {
        /// <summary>
        /// Set directly; no change notification is raised.
        /// </summary>
        public DravitixApi.ClientDetails Client { get; set; }

        #region INotifyPropertyChanged members

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }

    public class ContainerRecipients : INotifyPropertyChanged
    {
        #region Record Codes
        /// <summary>
        /// Four distinct negative codes, one for each list-like recipient source.
        /// </summary>
        public const int RECORDCODE_QLIST = -1;
        public const int RECORDCODE_PLIST = -2;
        public const int RECORDCODE_LIST = -3;
        public const int RECORDCODE_CONTACTGROUP = -4;
        #endregion

        #region Properties

        public enum RecipientTypes
        {
            custom,
            client,
            clientGroup,
            list,
            qlist,
            plist
        }

        /// <summary>
        /// Type, the code properties and the address are plain auto-properties. Setting them raises
        /// no PropertyChanged event, and Image is not announced again when Type changes.
        /// </summary>
        public RecipientTypes Type { get; set; }
        public long ClientCode { get; set; }
        public long GroupCode { get; set; }
        public long CloudFileCode { get; set; }
        public string Description { get; set; }
        public string ToAddress { get; set; }


        /// <summary>
        /// These icon paths have no leading slash, unlike CloudFileWrapper.Image. The custom type,
        /// and any type not listed, gives an empty string.
        /// </summary>
        public string Image
        {
            get
            {
                string imageSrc = string.Empty;

                switch (Type)
                {
                    case RecipientTypes.client:
                        imageSrc = "images/user_48.png";
                        break;
                    case RecipientTypes.clientGroup:
                        imageSrc = "images/users_48.png";
                        break;
                    case RecipientTypes.list:
                        imageSrc = "images/table_sql_48.png";
                        break;
                    case RecipientTypes.qlist:
                        imageSrc = "images/checkbox_48.png";
                        break;
                    case RecipientTypes.plist:
                        imageSrc = "images/table_sql_lock_48.png";
                        break;
                    default:
                        imageSrc = "";
                        break;
                }
                return imageSrc;
            }
        }
        #endregion

        #region INotifyPropertyChanged members

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
