/*
 * Holds the cloud files shown to the user as an observable collection of CloudFileWrapper items.
 * The constructor creates it empty, so it can be bound and filled at once.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SybeRex
{
    public class CloudFileList : INotifyPropertyChanged
    {
        #region Constructors
        public CloudFileList()
        {
            // Replacing CloudFiles through its setter raises no PropertyChanged event.
            CloudFiles = new ObservableCollection<CloudFileWrapper>();
        }
        #endregion

        #region Properties
        public ObservableCollection<CloudFileWrapper> CloudFiles { get; set; }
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
