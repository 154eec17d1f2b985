namespace Valdera.Kernel.Web.Mail
{
    using System.IO;
    using Limilabs.Mail.MIME;

    /// <summary>
    /// A file attached to a mail, or shown in its body (visual).
    /// </summary>
    public class UbiMailAttachment
    {
        public UbiMailAttachment(MimeData mimeData)
        {
            MimeData = mimeData;
        }

        public UbiMailAttachment(Stream stream, string fileName, string contentType)
            : this(new MimeData(UbiMailMessage.ReadFully(stream), fileName, contentType))
        {
        }

        public MimeData MimeData { get; }

        public byte[] Data => MimeData.Data;

        public string ContentId => MimeData.ContentId;
    }
}
