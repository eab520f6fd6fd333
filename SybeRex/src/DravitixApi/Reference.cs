namespace SybeRex.DravitixApi {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageDetails.FileFormat", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public enum MessageDetailsFileFormat : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TIF = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Text = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PDF = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WAV = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HTML = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MIXED = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageDetails.FinalPriceState", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public enum MessageDetailsFinalPriceState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotPriced = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Priced = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageDetails.MessageFormat", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public enum MessageDetailsMessageFormat : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageEmail = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageFax = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageSMS = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageVoice = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageApp_PlainText = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageEmail_Remote = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageDetails.SMSDLR", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public enum MessageDetailsSMSDLR : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoStatus = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Submitted = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedSubmission = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delivered = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undelivered = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expired = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedHlr = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageJobDetails.JobStatus", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public enum MessageJobDetailsJobStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        all = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        waitingForManualQueue = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        waitingForAutomaticQueue = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Queued = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        failedToQueue = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paused = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Complete = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompleteAndPriced = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        failedToQueueAndCleared = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cancelled = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CancelledAndPriced = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        waitingForManualComplete = 10,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageJobDetails.conversionState", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public enum MessageJobDetailsconversionState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        conversionPending = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        conversionComplete = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        conversionError = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        conversionNotNeeded = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageJobDetails.originState", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public enum MessageJobDetailsoriginState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        all = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        notUsingOrigin = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        originPending = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        originSent = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        originFailed = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DravitixApi.IDravitixApi")]
    public interface IDravitixApi {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SubmitEmailJob", ReplyAction="http://tempuri.org/IDravitixApi/SubmitEmailJobResponse")]
        dravitix_webservice_response SubmitEmailJob(long handle, MessageRecipientDetails[] recipients, MessageJobDetails JobSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/UploadEmailImage", ReplyAction="http://tempuri.org/IDravitixApi/UploadEmailImageResponse")]
        dravitix_webservice_response UploadEmailImage(string fileName, byte[] imageData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SubmitEmailMessage", ReplyAction="http://tempuri.org/IDravitixApi/SubmitEmailMessageResponse")]
        dravitix_webservice_response SubmitEmailMessage(long handle, MessageDetails Message, bool sentByClient);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SubmitEmailJob_Remote", ReplyAction="http://tempuri.org/IDravitixApi/SubmitEmailJob_RemoteResponse")]
        dravitix_webservice_response SubmitEmailJob_Remote(long handle, MessageRecipientDetails[] recipients, MessageJobDetails JobSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/ClearGrabbedEmails_Remote", ReplyAction="http://tempuri.org/IDravitixApi/ClearGrabbedEmails_RemoteResponse")]
        dravitix_webservice_response ClearGrabbedEmails_Remote(long handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GrabEmailsToSend_Remote", ReplyAction="http://tempuri.org/IDravitixApi/GrabEmailsToSend_RemoteResponse")]
        MessageDetails[] GrabEmailsToSend_Remote(long handle, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/UpdateEmailStatus_Remote", ReplyAction="http://tempuri.org/IDravitixApi/UpdateEmailStatus_RemoteResponse")]
        dravitix_webservice_response UpdateEmailStatus_Remote(long handle, MessageDetails msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetEmailJobAndDocs_Remote", ReplyAction="http://tempuri.org/IDravitixApi/GetEmailJobAndDocs_RemoteResponse")]
        MessageJobDetails GetEmailJobAndDocs_Remote(long handle, long jobCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetCountryList", ReplyAction="http://tempuri.org/IDravitixApi/GetCountryListResponse")]
        CountryDetails[] GetCountryList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/IsUniqueUserId", ReplyAction="http://tempuri.org/IDravitixApi/IsUniqueUserIdResponse")]
        dravitix_webservice_response IsUniqueUserId(string userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SoftwareCustomerRegister", ReplyAction="http://tempuri.org/IDravitixApi/SoftwareCustomerRegisterResponse")]
        dravitix_webservice_response SoftwareCustomerRegister(
                    string company, 
                    string add1, 
                    string add2, 
                    string add3, 
                    long countryCode, 
                    string email, 
                    string password, 
                    string firstName, 
                    string lastName, 
                    string senderId, 
                    string source, 
                    CustomerDetailsSystemServices whichService);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SoftwareMetric", ReplyAction="http://tempuri.org/IDravitixApi/SoftwareMetricResponse")]
        void SoftwareMetric(string software, string action);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetCloudFiles", ReplyAction="http://tempuri.org/IDravitixApi/GetCloudFilesResponse")]
        CloudFile[] GetCloudFiles(long handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/UploadCloudFile", ReplyAction="http://tempuri.org/IDravitixApi/UploadCloudFileResponse")]
        dravitix_webservice_response UploadCloudFile(long handle, CloudFile file);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/DeleteCloudFile", ReplyAction="http://tempuri.org/IDravitixApi/DeleteCloudFileResponse")]
        dravitix_webservice_response DeleteCloudFile(long handle, CloudFile file);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetCloudFileContent", ReplyAction="http://tempuri.org/IDravitixApi/GetCloudFileContentResponse")]
        byte[] GetCloudFileContent(long handle, long cloudFileCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/UpdateCloudFileContent", ReplyAction="http://tempuri.org/IDravitixApi/UpdateCloudFileContentResponse")]
        dravitix_webservice_response UpdateCloudFileContent(long handle, CloudFile file);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetPopupDetails", ReplyAction="http://tempuri.org/IDravitixApi/GetPopupDetailsResponse")]
        PopupDetails[] GetPopupDetails(long handle, long userCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/EswitchGetContactLists", ReplyAction="http://tempuri.org/IDravitixApi/EswitchGetContactListsResponse")]
        EswitchContactList[] EswitchGetContactLists(long handle, long customerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/EswitchGetContactTable", ReplyAction="http://tempuri.org/IDravitixApi/EswitchGetContactTableResponse")]
        string EswitchGetContactTable(long handle, long customerCode, long listCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/EswitchGetTelriZaWizardData", ReplyAction="http://tempuri.org/IDravitixApi/EswitchGetTelriZaWizardDataResponse")]
        EswitchTelriZaRecord[] EswitchGetTelriZaWizardData(long handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/EswitchConvertOldTelriZaQlists", ReplyAction="http://tempuri.org/IDravitixApi/EswitchConvertOldTelriZaQlistsResponse")]
        dravitix_webservice_response EswitchConvertOldTelriZaQlists(long handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/Authenticate", ReplyAction="http://tempuri.org/IDravitixApi/AuthenticateResponse")]
        System.Nullable<long> Authenticate(string userID, string authString, string AppCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/AuthenticateClient", ReplyAction="http://tempuri.org/IDravitixApi/AuthenticateClientResponse")]
        System.Nullable<long> AuthenticateClient(string userID, string authString, string clientId, string clientPwd, string AppCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/IsAuthenticated", ReplyAction="http://tempuri.org/IDravitixApi/IsAuthenticatedResponse")]
        bool IsAuthenticated(long paramHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetDravitixUser", ReplyAction="http://tempuri.org/IDravitixApi/GetDravitixUserResponse")]
        DravitixUser GetDravitixUser(long paramHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetLastError", ReplyAction="http://tempuri.org/IDravitixApi/GetLastErrorResponse")]
        string GetLastError(long paramHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/AreSoftwareUpdatesAvailable", ReplyAction="http://tempuri.org/IDravitixApi/AreSoftwareUpdatesAvailableResponse")]
        bool AreSoftwareUpdatesAvailable(string package, int currentVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetCountryCode", ReplyAction="http://tempuri.org/IDravitixApi/GetCountryCodeResponse")]
        System.Nullable<long> GetCountryCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetBalance", ReplyAction="http://tempuri.org/IDravitixApi/GetBalanceResponse")]
        decimal GetBalance(long paramHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetInboxes", ReplyAction="http://tempuri.org/IDravitixApi/GetInboxesResponse")]
        System.Collections.Generic.KeyValuePair<string, string>[] GetInboxes(long handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetOutbox", ReplyAction="http://tempuri.org/IDravitixApi/GetOutboxResponse")]
        MessageDetails[] GetOutbox(long handle, long userCode, int month, int year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetInbox", ReplyAction="http://tempuri.org/IDravitixApi/GetInboxResponse")]
        MessageDetails[] GetInbox(long handle, string inboxCode, int month, int year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetTextConversation", ReplyAction="http://tempuri.org/IDravitixApi/GetTextConversationResponse")]
        MessageDetails[] GetTextConversation(long handle, string mobileNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetFileData", ReplyAction="http://tempuri.org/IDravitixApi/GetFileDataResponse")]
        byte[] GetFileData(long handle, long msgCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetFaxPdf", ReplyAction="http://tempuri.org/IDravitixApi/GetFaxPdfResponse")]
        byte[] GetFaxPdf(long handle, long msgCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/Templates_GetList", ReplyAction="http://tempuri.org/IDravitixApi/Templates_GetListResponse")]
        MessageTemplateDetails[] Templates_GetList(long handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/Templates_Save", ReplyAction="http://tempuri.org/IDravitixApi/Templates_SaveResponse")]
        long Templates_Save(long handle, MessageTemplateDetails template);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetContacts", ReplyAction="http://tempuri.org/IDravitixApi/GetContactsResponse")]
        ClientDetails[] GetContacts(long handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetContactGroups", ReplyAction="http://tempuri.org/IDravitixApi/GetContactGroupsResponse")]
        ClientGroupDetails[] GetContactGroups(long handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/GetContactGroupMappings", ReplyAction="http://tempuri.org/IDravitixApi/GetContactGroupMappingsResponse")]
        ClientGroupMapDetails[] GetContactGroupMappings(long handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/Job_GetQuote", ReplyAction="http://tempuri.org/IDravitixApi/Job_GetQuoteResponse")]
        MessageJobQuote[] Job_GetQuote(long handle, MessageRecipientDetails[] recipients, MessageDetailsMessageFormat format);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/Jobs_GetList", ReplyAction="http://tempuri.org/IDravitixApi/Jobs_GetListResponse")]
        MessageJobDetails[] Jobs_GetList(long handle, System.DateTime monthReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/Job_ChangeStatus", ReplyAction="http://tempuri.org/IDravitixApi/Job_ChangeStatusResponse")]
        dravitix_webservice_response Job_ChangeStatus(long handle, long jobCode, MessageJobDetailsJobStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SubmitFaxJob", ReplyAction="http://tempuri.org/IDravitixApi/SubmitFaxJobResponse")]
        dravitix_webservice_response SubmitFaxJob(long handle, recipientDetails[] recipients, byte[][] tifFiles, short pages, System.DateTime dateToSend);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SubmitFaxJobEx", ReplyAction="http://tempuri.org/IDravitixApi/SubmitFaxJobExResponse")]
        dravitix_webservice_response SubmitFaxJobEx(long handle, MessageJobDetails job, MessageRecipientDetails[] recipients);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SubmitSMSJob", ReplyAction="http://tempuri.org/IDravitixApi/SubmitSMSJobResponse")]
        dravitix_webservice_response SubmitSMSJob(long handle, recipientDetails[] recipients, System.DateTime dateToSend);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SubmitSMSJobEx", ReplyAction="http://tempuri.org/IDravitixApi/SubmitSMSJobExResponse")]
        dravitix_webservice_response SubmitSMSJobEx(long handle, MessageRecipientDetails[] recipients, System.DateTime dateToSend);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SubmitSMSJobEx2", ReplyAction="http://tempuri.org/IDravitixApi/SubmitSMSJobEx2Response")]
        dravitix_webservice_response SubmitSMSJobEx2(long handle, MessageRecipientDetails[] recipients, MessageJobDetails JobSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDravitixApi/SubmitSMSMessage", ReplyAction="http://tempuri.org/IDravitixApi/SubmitSMSMessageResponse")]
        dravitix_webservice_response SubmitSMSMessage(long handle, MessageDetails Message, bool sentByClient);
    }
}
