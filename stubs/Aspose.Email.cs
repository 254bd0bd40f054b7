// Stand-in for the Aspose.Email library, which is paid and can't be had here. It holds only the
// members that frmMainControl calls, and hands the mail work on to MimeKit. The licence never takes
// a key. Outlook .msg and .pst files are not written: no served package writes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using MimeKit;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
        }
    }
}

namespace Aspose.Email.Mail
{
    public class SaveOptions
    {
        public static readonly SaveOptions DefaultHtml = new SaveOptions();
        public static readonly SaveOptions DefaultEml = new SaveOptions();
        public static readonly SaveOptions DefaultMsgUnicode = new SaveOptions();
    }

    public class MailMessage
    {
        internal readonly MimeMessage Mime;

        internal MailMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        public DateTime Date { get { return Mime.Date.DateTime; } }
        public InternetAddressList From { get { return Mime.From; } }
        public InternetAddressList To { get { return Mime.To; } }
        public InternetAddressList CC { get { return Mime.Cc; } }
        public InternetAddressList Bcc { get { return Mime.Bcc; } }
        public string Subject { get { return Mime.Subject; } }

        public void Save(string path, SaveOptions options)
        {
            if (options == SaveOptions.DefaultHtml)
            {
                string html = Mime.HtmlBody ?? "<pre style=\"white-space: pre-wrap\">" + WebUtility.HtmlEncode(Mime.TextBody ?? string.Empty) + "</pre>";
                File.WriteAllText(path, html, new UTF8Encoding(false));
            }
            else if (options == SaveOptions.DefaultEml) Mime.WriteTo(path);
            else throw new NotSupportedException("This stand-in writes no Outlook .msg file.");
        }
    }
}

namespace Aspose.Email.Formats.Mbox
{
    public class MboxrdStorageReader : IDisposable
    {
        private readonly Stream stream;
        private readonly bool leaveOpen;
        private readonly MimeParser parser;

        public MboxrdStorageReader(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
            parser = new MimeParser(stream, MimeFormat.Mbox);
        }

        public Aspose.Email.Mail.MailMessage ReadNextMessage()
        {
            return parser.IsEndOfStream || stream.Length == 0 ? null : new Aspose.Email.Mail.MailMessage(parser.ParseMessage());
        }

        public void Dispose()
        {
            if (!leaveOpen) stream.Dispose();
        }
    }
}

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        public List<MapiAttachment> Attachments { get; private set; }

        public static MapiMessage FromMailMessage(Aspose.Email.Mail.MailMessage message)
        {
            MapiMessage mapi = new MapiMessage { Attachments = new List<MapiAttachment>() };
            foreach (MimeEntity entity in message.Mime.Attachments) mapi.Attachments.Add(new MapiAttachment(entity));
            return mapi;
        }
    }

    public class MapiAttachment
    {
        private readonly MimeEntity entity;

        internal MapiAttachment(MimeEntity entity)
        {
            this.entity = entity;
        }

        public string FileName { get { return entity.ContentDisposition?.FileName ?? entity.ContentType.Name; } }
        public string LongFileName { get { return FileName; } }
        public string DisplayName { get { return (entity as MessagePart)?.Message?.Subject; } }

        public void Save(string path)
        {
            using (FileStream stream = File.Create(path))
            {
                if (entity is MimePart part) part.Content.DecodeTo(stream);
                else ((MessagePart)entity).Message.WriteTo(stream);
            }
        }
    }
}

namespace Aspose.Email.Outlook.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    // Keeps the folders and messages in memory only: no .pst file is written.
    public class PersonalStorage : IDisposable
    {
        public FolderInfo RootFolder { get; } = new FolderInfo();

        /// <summary>
        /// Ignores both arguments and creates no file, where Aspose.Email creates the storage file
        /// at the path.
        /// </summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            return new PersonalStorage();
        }

        public void Dispose()
        {
        }
    }

    public class FolderInfo
    {
        private readonly Dictionary<string, FolderInfo> subFolders = new Dictionary<string, FolderInfo>();
        private readonly List<MapiMessage> messages = new List<MapiMessage>();

        public FolderInfo GetSubFolder(string name)
        {
            FolderInfo folder;
            return subFolders.TryGetValue(name, out folder) ? folder : null;
        }

        public FolderInfo AddSubFolder(string name)
        {
            FolderInfo folder = new FolderInfo();
            subFolders.Add(name, folder);
            return folder;
        }

        public string AddMessage(MapiMessage message)
        {
            messages.Add(message);
            // Returns the new message count as text, where Aspose.Email returns the stored
            // message's entry ID.
            return messages.Count.ToString();
        }
    }
}
