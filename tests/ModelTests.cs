/*
 * Tests the view-model classes built over the messaging service's data types: the SMS provider
 * catalogue, message and job wrappers, cloud-file and small display classes, and the time-zone
 * list. Each object is built straight from data values, with no service call. The asserts pin down
 * which name, preview, size text or icon path each tested combination of type, direction,
 * completion and status yields. The provider tests also feed sample responses through
 * IsGoodResponse and GetId.
 */
using System;
using System.Linq;
using SybeRex;
using SybeRex.DravitixApi;
using Xunit;

namespace Tests
{
    public class ServiceProviderTests
    {
        [Fact]
        public void PopulatesCatalogue()
        {
            ServiceProviders providers = new ServiceProviders();
            providers.Populate(new GlobalTools("SqlSend"), false);
            // Without the custom entry there are eight providers, in a fixed order that isn't
            // sorted by code. Codes -1 and 99 match none of them.
            Assert.Equal(new[] { 5, 2, 3, 1, 4, 6, 7, 8 }, providers.ProvidersList.Select(p => p.Code));
            Assert.Equal("Clickatell", providers.GetSelectedProvider(2).Name);
            Assert.Null(providers.GetSelectedProvider(-1));
            Assert.Null(providers.GetSelectedProvider(99));
        }

        [Fact]
        public void PutsCustomProviderFirst()
        {
            GlobalTools tools = new GlobalTools("SqlSend")
            {
                settingCustomName = "Mine",
                settingCustomUrl = "sms.example.ie/send?to=^^toaddress^^",
                settingCustomGood = "DONE",
                settingCustomTimeZone = "UTC",
                settingCustomHttpPost = false
            };
            ServiceProviders providers = new ServiceProviders();
            // With the custom flag and custom settings, an extra entry goes first under code -1,
            // making nine.
            providers.Populate(tools, true);
            ServiceProvider custom = providers.ProvidersList[0];
            Assert.Equal(9, providers.ProvidersList.Count);
            Assert.Same(custom, providers.GetSelectedProvider(-1));
            Assert.Equal("Custom: Mine", custom.Name);
            Assert.Equal("sms.example.ie/send?to=^^toaddress^^", custom.URL);
            // ErrorResponse is "err:" even though no custom error text was set.
            Assert.Equal("err:", custom.ErrorResponse);
            Assert.False(custom.HttpPost);
            // The custom good text DONE matches "done: 1 sent", so case is ignored and more text
            // may follow it.
            Assert.True(custom.IsGoodResponse("done: 1 sent"));
        }

        [Fact]
        public void ChecksResponsesAndIds()
        {
            ServiceProviders providers = new ServiceProviders();
            providers.Populate(new GlobalTools("SqlSend"), false);
            ServiceProvider clickatell = providers.GetSelectedProvider(2);
            ServiceProvider esendex = providers.GetSelectedProvider(3);

            Assert.True(clickatell.IsGoodResponse("ID: 4a5b"));
            Assert.False(clickatell.IsGoodResponse("ERR: 001"));
            Assert.False(clickatell.IsGoodResponse("i"));
            Assert.True(esendex.IsGoodResponse("OK: queued"));

            // GetId takes the text after the code-2 provider's "ID: " marker. An error response,
            // or the marker with nothing after it, gives null.
            Assert.Equal("4a5b", clickatell.GetId("ID: 4a5b"));
            Assert.Null(clickatell.GetId("ERR: 001"));
            Assert.Null(clickatell.GetId("ID:"));
            // The code-3 provider gives an empty id even when digits follow "OK:".
            Assert.Equal("", esendex.GetId("OK: 123"));
        }
    }

    public class MergeMessageTests
    {
        /// <summary>
        /// Fixes every field except the text, direction, completion and delivery status, which the
        /// tests vary.
        /// </summary>
        private static MergeMessage Sms(string text, bool outbound, bool done, MessageDetailsSMSDLR dlr)
        {
            return new MergeMessage(new MessageDetails
            {
                Autocode = 7, ClientCode = 3, Client = "Cian", MessageType = MessageDetailsMessageFormat.MessageSMS,
                FromNumber = "+353861000000", ToNumber = "+353871234567", Message = text,
                Outbound = outbound, Done = done, Status_dlr = dlr, Date = new DateTime(2026, 5, 1)
            });
        }

        [Fact]
        public void ShowsSmsMessage()
        {
            MergeMessage m = Sms("a{b}", true, true, MessageDetailsSMSDLR.Delivered);
            m.Mobile = "+353871234567";
            Assert.Equal(7, m.Autocode);
            Assert.Equal("Cian", m.Client);
            Assert.Equal("+353861000000", m.FromName);
            Assert.Equal("a{b}", m.MessagePreview);
            Assert.Equal("+353871234567", m.MergeToAddress);
            // "a{b}" has 4 characters but counts as 6, because in the GSM 7-bit alphabet { and }
            // are extension characters taking two places each: 1 + 2 + 1 + 2.
            Assert.Equal(6, m.SizeChars);
            Assert.Equal("6 chars", m.SizePreview);
            Assert.Equal("6 bytes", m.SizeBytes);
            Assert.Equal(1, m.SizeParts);
            Assert.Equal("images/msg_sms_out_ok.png", m.ImageIcon);
        }

        [Fact]
        public void CountsSmsParts()
        {
            Assert.Equal(1, Sms(new string('x', 160), false, false, 0).SizeParts);
            // 159 plain characters plus €, another two-place extension character, count 161. That
            // is one over the 160 of a single part, so the message needs two parts. An empty text
            // still counts as one part.
            Assert.Equal(2, Sms(new string('x', 159) + "€", false, false, 0).SizeParts);
            Assert.Equal(1, Sms("", false, false, 0).SizeParts);
        }

        [Fact]
        public void PicksSmsIcons()
        {
            // For outbound, done messages, Submitted gives the plain out icon, NoStatus the err
            // icon and Expired the exp icon. An outbound message that isn't done gives no icon,
            // and an inbound one gives the in icon.
            Assert.Equal("images/msg_sms_out.png", Sms("x", true, true, MessageDetailsSMSDLR.Submitted).ImageIcon);
            Assert.Equal("images/msg_sms_out_err.png", Sms("x", true, true, MessageDetailsSMSDLR.NoStatus).ImageIcon);
            Assert.Equal("images/msg_sms_out_exp.png", Sms("x", true, true, MessageDetailsSMSDLR.Expired).ImageIcon);
            Assert.Equal("", Sms("x", true, false, MessageDetailsSMSDLR.Delivered).ImageIcon);
            Assert.Equal("images/msg_sms_in.png", Sms("x", false, false, MessageDetailsSMSDLR.NoStatus).ImageIcon);
        }

        [Fact]
        public void ShowsEmailAndFax()
        {
            // An email previews its Subject and sizes 2048 characters as "2 Kb" in one part. With
            // default direction and completion it shows no icon.
            MergeMessage email = new MergeMessage { Type = MessageDetailsMessageFormat.MessageEmail, Subject = "Offer", Message = new string('x', 2048), Email = "a@example.ie" };
            Assert.Equal("Offer", email.MessagePreview);
            Assert.Equal("a@example.ie", email.MergeToAddress);
            Assert.Equal("2 Kb", email.SizePreview);
            Assert.Equal(1, email.SizeParts);
            Assert.Equal("", email.ImageIcon);

            // For a fax that is outbound and done, status 3 gives the err icon and status 0 the ok
            // icon. A fax that isn't done gives the plain out icon, and an inbound one gives
            // in_ok. An empty fax message previews as "fax image".
            MergeMessage fax = new MergeMessage { Type = MessageDetailsMessageFormat.MessageFax, Message = "", Fax = "+35312345678", Outbound = true, Done = true, Status = 3 };
            Assert.Equal("fax image", fax.MessagePreview);
            Assert.Equal("+35312345678", fax.MergeToAddress);
            Assert.Equal("images/msg_fax_out_err.png", fax.ImageIcon);
            fax.Status = 0;
            Assert.Equal("images/msg_fax_out_ok.png", fax.ImageIcon);
            fax.Done = false;
            Assert.Equal("images/msg_fax_out.png", fax.ImageIcon);
            fax.Outbound = false;
            Assert.Equal("images/msg_fax_in_ok.png", fax.ImageIcon);
            Assert.Equal("images/msg_voice_in.png", new MergeMessage { Type = MessageDetailsMessageFormat.MessageVoice, Outbound = true }.ImageIcon);
        }
    }

    public class JobTests
    {
        private static Job Job(MessageDetailsMessageFormat type, MessageJobDetailsJobStatus status)
        {
            return new Job(new MessageJobDetails { Autocode = 9, MessageType = type, Status = status, Message = "Sale on", Subject = "News", Total = 12 });
        }

        [Fact]
        public void DescribesJobs()
        {
            Job sms = Job(MessageDetailsMessageFormat.MessageSMS, MessageJobDetailsJobStatus.Complete);
            Assert.Equal(9, sms.Autocode);
            Assert.Equal(12, sms.Total);
            Assert.Equal("Sale on", sms.MessageDescription);
            // SMS and App_PlainText jobs are described by Message, email jobs by Subject, and fax
            // jobs by an empty string.
            Assert.Equal("Sale on", Job(MessageDetailsMessageFormat.MessageApp_PlainText, 0).MessageDescription);
            Assert.Equal("News", Job(MessageDetailsMessageFormat.MessageEmail, 0).MessageDescription);
            Assert.Equal("", Job(MessageDetailsMessageFormat.MessageFax, 0).MessageDescription);
        }

        [Fact]
        public void PicksJobIcons()
        {
            // A complete SMS gives sms_out_ok, a cancelled fax fax_out_err, a fax waiting for the
            // manual queue fax_out, a paused email email_out, and a queued voice job no icon.
            Assert.Equal("images/msg_sms_out_ok.png", Job(MessageDetailsMessageFormat.MessageSMS, MessageJobDetailsJobStatus.Complete).ImageIcon);
            Assert.Equal("images/msg_fax_out_err.png", Job(MessageDetailsMessageFormat.MessageFax, MessageJobDetailsJobStatus.Cancelled).ImageIcon);
            Assert.Equal("images/msg_fax_out.png", Job(MessageDetailsMessageFormat.MessageFax, MessageJobDetailsJobStatus.waitingForManualQueue).ImageIcon);
            Assert.Equal("images/msg_email_out.png", Job(MessageDetailsMessageFormat.MessageEmail, MessageJobDetailsJobStatus.Paused).ImageIcon);
            Assert.Equal("", Job(MessageDetailsMessageFormat.MessageVoice, MessageJobDetailsJobStatus.Queued).ImageIcon);
        }
    }

    public class FileViewModelTests
    {
        private static CloudFile File(string name)
        {
            // The fax count is not set, so it shows as 0f in RecordCountStr below. TotalRecords is
            // set but doesn't appear in that text.
            return new CloudFile { Autocode = 4, CustomerCode = 1, FileName = name, FileSize = 3072, TotalRecords = 1290, TotalMobileRecords = 1234, TotalEmailRecords = 56, FileData = new byte[] { 1 } };
        }

        [Fact]
        public void WrapsCloudFile()
        {
            CloudFileWrapper w = new CloudFileWrapper(File("customers.qlist"));
            Assert.Equal(4, w.Autocode);
            // 3072 bytes shows as "3 Kb", and the mobile count 1234 shows with a thousands
            // separator.
            Assert.Equal("3 Kb", w.FileSizeStr);
            Assert.Equal("1,234m, 56e, 0f", w.RecordCountStr);
            Assert.Equal("customers", w.FileNameWithoutExtension);
            Assert.Equal("/images/checkbox_48.png", w.Image);
            Assert.Equal("/images/table_sql_48.png", new CloudFileWrapper(File("customers.LIST")).Image);

            w.FileData = new byte[] { 1, 2 };
            // IsType checks the exact runtime type, so GetBase must return a plain CloudFile. It
            // carries the changed FileData but not display strings such as FileSizeStr.
            CloudFile b = w.GetBase();
            Assert.IsType<CloudFile>(b);
            Assert.Equal("customers.qlist", b.FileName);
            Assert.Equal(1234, b.TotalMobileRecords);
            Assert.Equal(new byte[] { 1, 2 }, b.FileData);
            Assert.Null(b.FileSizeStr);
        }

        [Fact]
        public void CutsLongFileNames()
        {
            string name = new string('n', 35);
            // The name loses its extension and is cut to 30 characters. A name with no extension
            // is cut the same way, and a short one is kept whole.
            Assert.Equal(new string('n', 30), new CloudFileWrapper(File(name + ".list")).FileNameWithoutExtension);
            Assert.Equal(new string('n', 30), new CloudFileWrapper(File(name)).FileNameWithoutExtension);
            Assert.Equal("short", new CloudFileWrapper(File("short")).FileNameWithoutExtension);
        }

        [Fact]
        public void PicksRecipientAndResultImagesAndAttachmentSize()
        {
            // A client group shows the users icon and a custom recipient none. SendResult status 1
            // shows a check, 2 a delete icon and 0 none. A 2048-byte attachment shows "2 Kb".
            Assert.Equal("images/users_48.png", new ContainerRecipients { Type = ContainerRecipients.RecipientTypes.clientGroup }.Image);
            Assert.Equal("", new ContainerRecipients { Type = ContainerRecipients.RecipientTypes.custom }.Image);
            Assert.Equal("images/check.png", new SendResult { Status = 1 }.Image);
            Assert.Equal("images/delete2_16.png", new SendResult { Status = 2 }.Image);
            Assert.Equal("", new SendResult { Status = 0 }.Image);
            Assert.Equal("2 Kb", new FileAttachment { FileSize = 2048 }.FileSizeStr);
        }
    }

    public class TimeZoneTests
    {
        [Fact]
        public void ListsTimeZones()
        {
            // Asia/Tokyo and Asia/Kolkata keep a fixed offset all year, so these values don't
            // depend on the day the test runs. The display text reads UTC, then the offset, then
            // the name.
            ExcelSendTimeZone tokyo = ExcelSendTimeZone.GetList().First(z => z.Name == "Asia/Tokyo");
            Assert.Equal(9, tokyo.UTCOffset);
            Assert.Equal("UTC 9 Asia/Tokyo", tokyo.ComboBoxDisplay);
        }

        [Fact]
        public void InitsKnownAndUnknownIds()
        {
            ExcelSendTimeZone zone = new ExcelSendTimeZone();
            zone.Init("Asia/Kolkata");
            Assert.Equal(5.5, zone.UTCOffset);
            Assert.Equal("Asia/Kolkata", zone.Name);
            Assert.Equal("UTC 5.5 Asia/Kolkata", zone.ComboBoxDisplay);

            // Calling Init again on the same instance with an unknown id clears the earlier
            // values, leaving offset 0 and an empty name and display.
            zone.Init("Nowhere/Zone");
            Assert.Equal(0, zone.UTCOffset);
            Assert.Equal("", zone.Name);
            Assert.Equal("", zone.ComboBoxDisplay);
        }
    }
}
