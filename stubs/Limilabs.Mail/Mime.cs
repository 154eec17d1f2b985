// Stands in for Limilabs Mail.dll (Limilabs.Mail.MIME), which can't be had.
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Limilabs.Mail.Headers;

namespace Limilabs.Mail.MIME
{
    /// <summary>
    /// A MIME part: an attachment or a visual (an inline part found by its content id).
    /// </summary>
    public class MimeData
    {
        public MimeData(byte[] data, string fileName, string contentType)
        {
            Data = data;
            FileName = fileName;
            ContentType = contentType;
        }

        public byte[] Data { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// As "type/subtype", e.g. "application/pdf".
        /// </summary>
        public string ContentType { get; set; }

        public string ContentId { get; set; }
        public ContentDisposition ContentDisposition { get; } = new ContentDisposition();
    }

    /// <summary>
    /// A text or html body, with the encoding used to send it.
    /// </summary>
    public class MimeText : MimeData
    {
        public MimeText(string text, Encoding encoding, string contentType) : base(null, null, contentType)
        {
            Text = text;
            Encoding = encoding;
        }

        public string Text { get; set; }
        public Encoding Encoding { get; set; }
    }

    /// <summary>
    /// MIME parts by index, or by content id (null when none has it).
    /// </summary>
    public class MimeDataCollection : Collection<MimeData>
    {
        public MimeData this[string contentId]
        {
            get { return this.FirstOrDefault(d => d.ContentId == contentId); }
        }
    }
}
