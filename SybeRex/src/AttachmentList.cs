/*
 * Holds the files attached to a project as a bindable collection, each described by source path,
 * project path, size and a selection flag. FileAttachment rebuilds its display size text whenever
 * FileSize is set.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SybeRex
{
    public class AttachmentList : INotifyPropertyChanged
    {
        #region Constructors
        public AttachmentList()
        {
            // Created here so that a new list has a usable Attachments collection. The
            // ObservableCollection raises its own events when items are added or removed.
            Attachments = new ObservableCollection<FileAttachment>();
        }
        #endregion

        #region Properties
        public ObservableCollection<FileAttachment> Attachments { get; set; }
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

    public class FileAttachment
    {
        #region Properties
        public string SourceFilePath { get; set; }
        public string ProjectFilePath { get; set; }
       
        private int fileSize;
        public int FileSize
        {
            get
            {
                return fileSize;
            }
            set
            {
                fileSize = value;
                // Keeps FileSizeStr in step with fileSize. Writing FileSizeStr directly afterwards
                // replaces the text without changing FileSize.
                FileSizeStr = GlobalTools.ByteSizeToString(value);
            }
        }

        public string FileSizeStr { get; set; }
        public bool Selected { get; set; }
        #endregion
    }


}
