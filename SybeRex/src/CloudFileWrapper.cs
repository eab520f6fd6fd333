/*
 * Extends the service's CloudFile with display helpers: a record count summary, a name cut to 30
 * characters without its extension, and an icon path chosen by extension. The constructor copies a
 * received CloudFile field by field, and GetBase copies the data back into a plain CloudFile, so
 * the wrapper can be shown while the base type is handed on.
 */
using System;

namespace SybeRex
{
    public class CloudFileWrapper : DravitixApi.CloudFile
    {
        #region Constructors
        /// <summary>
        /// Copies every data field except FileData and ExtensionData, then sets FileSizeStr from
        /// the copied size.
        /// </summary>
        public CloudFileWrapper(DravitixApi.CloudFile file)
        {
            Autocode = file.Autocode;
            CustomerCode = file.CustomerCode;
            DateCreated = file.DateCreated;
            FileName = file.FileName;
            TotalFaxRecords = file.TotalFaxRecords;
            TotalEmailRecords = file.TotalEmailRecords;
            TotalMobileRecords = file.TotalMobileRecords;
            TotalRecords = file.TotalRecords;
            EmailFieldName = file.EmailFieldName;
            MobileFieldName = file.MobileFieldName;
            FaxFieldName = file.FaxFieldName;
            FileSize = file.FileSize;
            FileSizeStr = GlobalTools.ByteSizeToString(FileSize);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds a new base CloudFile from this wrapper, including FileData. FileSizeStr and
        /// ExtensionData are not carried over.
        /// </summary>
        public DravitixApi.CloudFile GetBase()
        {

            DravitixApi.CloudFile c = new DravitixApi.CloudFile();
            
            c.Autocode = this.Autocode;
            c.CustomerCode = this.CustomerCode;
            c.DateCreated = this.DateCreated;
            c.FileName = this.FileName;
            c.TotalFaxRecords = this.TotalFaxRecords;
            c.TotalEmailRecords = this.TotalEmailRecords;
            c.TotalMobileRecords = this.TotalMobileRecords;
            c.TotalRecords = this.TotalRecords;
            c.EmailFieldName = this.EmailFieldName;
            c.MobileFieldName = this.MobileFieldName;
            c.FaxFieldName = this.FaxFieldName;
            c.FileSize = this.FileSize;
            c.FileData = FileData;

            return c;
        }

        #endregion
        #region Properties
        public string RecordCountStr
        {
            get
            {
                // Argument 0 is passed, but the format uses only 1 to 3. For 1200 mobile, 5 email
                // and 0 fax records it yields "1,200m, 5e, 0f".
                return String.Format("{1:#,##0}m, {2:#,##0}e, {3:#,##0}f",
                    TotalRecords,
                    TotalMobileRecords, TotalEmailRecords, TotalFaxRecords);
            }
        }

        private const int MAX_FILENAME_LENGTH = 30;
        public string FileNameWithoutExtension
        {
            get
            {
                int extensionLoc = FileName.LastIndexOf('.');
                int filenameLength = FileName.Length;

                // With no dot in the name, only the 30-character cap applies.
                if (extensionLoc == -1)
                {
                    if (filenameLength > MAX_FILENAME_LENGTH) return FileName.Substring(0, MAX_FILENAME_LENGTH);
                    else return FileName;
                }
                // This works out to extensionLoc. For "clients.list" (length 12, dot at 7) it is
                // 12 - 5 = 7, giving "clients". A name that starts with a dot gives an empty
                // string.
                int len = filenameLength - (filenameLength - extensionLoc);
                if (len > MAX_FILENAME_LENGTH)
                {
                    len = MAX_FILENAME_LENGTH;
                }

                return FileName.Substring(0, len);
            }
        }

        public string Image
        {
            get
            {
                // GetExtension includes the dot, and the match is case-sensitive. Unknown or
                // missing extensions get the same table icon as .data and .list.
                switch (System.IO.Path.GetExtension(this.FileName))
                {
                    case ".data":
                    case ".list":
                        return "/images/table_sql_48.png";
                    case ".qlist":
                        return "/images/checkbox_48.png";
                    case ".plist":
                        return "/images/table_sql_lock_48.png";
                    case ".gmail":
                        return "/images/gmail_48.png";
                    case ".outlook":
                        return "/images/outlook_48.png";

                    default:
                        return "/images/table_sql_48.png";
                }
            }
        }
        #endregion
    }
}
