// Stands in for Limilabs Mail.dll (Limilabs.Mail), which can't be had. Messages are rendered to
// and read from EML (RFC 5322 / MIME) with MimeKit; signing is S/MIME with SignedCms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Limilabs.Mail.Headers;
using Limilabs.Mail.MIME;
using MimeKit;
using KitContentType = MimeKit.ContentType;
using KitDisposition = MimeKit.ContentDisposition;

namespace Limilabs.Mail
{
    /// <summary>
    /// Only some of the members of the Mail.dll IMail, which also gives, among others, the raw
    /// headers and the whole MIME document; code that uses those members does not build against
    /// this stub.
    /// </summary>
    public interface IMail
    {
        IList<MailBox> From { get; }
        IList<MailAddress> To { get; }
        IList<MailAddress> Cc { get; }
        IList<MailAddress> Bcc { get; }
        IList<MailAddress> ReplyTo { get; }
        IList<MailBox> NotificationTo { get; }
        MailBox Sender { get; set; }
        string Subject { get; set; }
        DateTime? Date { get; set; }
        string MessageID { get; set; }
        string InReplyTo { get; }
        MimePriority Priority { get; set; }
        MimeImportance Importance { get; }

        /// <summary>
        /// The plain text body, null when there is none.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// The html body, null when there is none.
        /// </summary>
        string Html { get; }

        MimeText TextData { get; }
        MimeText HtmlData { get; }
        MimeDataCollection Attachments { get; }
        MimeDataCollection Visuals { get; }
        bool IsSigned { get; }

        /// <summary>
        /// Signs the message again with another certificate.
        /// </summary>
        void ReSignWith(X509Certificate2 certificate);

        /// <summary>
        /// The message as EML text (one char per byte).
        /// </summary>
        string RenderEml();
    }

    /// <summary>
    /// How a message is signed (S/MIME).
    /// </summary>
    public class SignatureConfiguration
    {
        public SignatureConfiguration(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }

        public X509Certificate2 Certificate { get; private set; }
        public X509IncludeOption IncludeOption { get; set; } = X509IncludeOption.ExcludeRoot;

        /// <summary>
        /// True: multipart/signed, readable without S/MIME; false: the content inside the signature (application/pkcs7-mime).
        /// </summary>
        public bool DetachedSignature { get; set; } = true;
    }

    public class MailBuilder
    {
        private readonly List<MimeData> _attachments = new List<MimeData>();
        private readonly List<MimeData> _visuals = new List<MimeData>();
        private readonly List<KeyValuePair<string, string>> _customHeaders = new List<KeyValuePair<string, string>>();
        private SignatureConfiguration _signature;

        public IList<MailBox> From { get; } = new List<MailBox>();
        public IList<MailAddress> To { get; } = new List<MailAddress>();
        public IList<MailAddress> Cc { get; } = new List<MailAddress>();
        public IList<MailAddress> Bcc { get; } = new List<MailAddress>();
        public IList<MailAddress> ReplyTo { get; } = new List<MailAddress>();
        public IList<MailBox> NotificationTo { get; } = new List<MailBox>();
        public MailBox Sender { get; set; }
        public string Subject { get; set; }
        public DateTime? Date { get; set; }
        public string MessageID { get; set; }
        public string InReplyTo { get; set; }
        public MimePriority Priority { get; set; }
        public MimeImportance Importance { get; set; }
        public string Text { get; set; }
        public string Html { get; set; }

        public MimeData AddAttachment(MimeData data)
        {
            _attachments.Add(data);
            return data;
        }

        public MimeData AddAttachment(byte[] data)
        {
            return AddAttachment(new MimeData(data, null, "application/octet-stream"));
        }

        /// <summary>
        /// Adds an inline part that the html body shows through its content id ("cid:" url); one is made when it has none.
        /// </summary>
        public MimeData AddVisual(MimeData data)
        {
            data.ContentDisposition.Value = MimeDisposition.Inline;
            if (string.IsNullOrEmpty(data.ContentId))
                data.ContentId = MimeKit.Utils.MimeUtils.GenerateMessageId();
            _visuals.Add(data);
            return data;
        }

        public MimeData AddVisual(byte[] data)
        {
            return AddVisual(new MimeData(data, null, "application/octet-stream"));
        }

        public void AddCustomHeader(string name, string value)
        {
            _customHeaders.Add(new KeyValuePair<string, string>(name, value));
        }

        public void SignWith(SignatureConfiguration configuration)
        {
            _signature = configuration;
        }

        public IMail Create()
        {
            var mail = new Mail
            {
                Sender = Sender,
                Subject = Subject,
                Date = Date,
                MessageID = MessageID,
                InReplyTo = InReplyTo,
                Priority = Priority,
                Importance = Importance,
                TextData = Text == null ? null : new MimeText(Text, Encoding.UTF8, "text/plain"),
                HtmlData = Html == null ? null : new MimeText(Html, Encoding.UTF8, "text/html"),
                Signature = _signature
            };
            AddAll(mail.From, From);
            AddAll(mail.To, To);
            AddAll(mail.Cc, Cc);
            AddAll(mail.Bcc, Bcc);
            AddAll(mail.ReplyTo, ReplyTo);
            AddAll(mail.NotificationTo, NotificationTo);
            AddAll(mail.Attachments, _attachments);
            AddAll(mail.Visuals, _visuals);
            mail.CustomHeaders.AddRange(_customHeaders);
            return mail;
        }

        /// <summary>
        /// Reads a message from its EML text.
        /// </summary>
        public IMail CreateFromEml(string eml)
        {
            return Mail.Parse(eml);
        }

        private static void AddAll<T>(ICollection<T> dest, IEnumerable<T> src)
        {
            foreach (T item in src)
                dest.Add(item);
        }
    }

    internal sealed class Mail : IMail
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private static readonly FormatOptions Format = new FormatOptions { NewLineFormat = NewLineFormat.Dos };

        private static readonly HashSet<string> RenderedHeaders = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "From", "Sender", "Reply-To", "To", "Cc", "Bcc", "Subject", "Date", "Message-ID", "In-Reply-To",
            "Importance", "Priority", "X-Priority", "Disposition-Notification-To", "MIME-Version",
            "Content-Type", "Content-Transfer-Encoding", "Content-Disposition", "Content-ID"
        };

        private bool _parsedSigned;

        public IList<MailBox> From { get; } = new List<MailBox>();
        public IList<MailAddress> To { get; } = new List<MailAddress>();
        public IList<MailAddress> Cc { get; } = new List<MailAddress>();
        public IList<MailAddress> Bcc { get; } = new List<MailAddress>();
        public IList<MailAddress> ReplyTo { get; } = new List<MailAddress>();
        public IList<MailBox> NotificationTo { get; } = new List<MailBox>();
        public MailBox Sender { get; set; }
        public string Subject { get; set; }
        public DateTime? Date { get; set; }
        public string MessageID { get; set; }
        public string InReplyTo { get; set; }
        public MimePriority Priority { get; set; }
        public MimeImportance Importance { get; set; }
        public MimeText TextData { get; set; }
        public MimeText HtmlData { get; set; }
        public MimeDataCollection Attachments { get; } = new MimeDataCollection();
        public MimeDataCollection Visuals { get; } = new MimeDataCollection();
        public List<KeyValuePair<string, string>> CustomHeaders { get; } = new List<KeyValuePair<string, string>>();
        public SignatureConfiguration Signature { get; set; }

        public string Text
        {
            get { return TextData?.Text; }
        }

        public string Html
        {
            get { return HtmlData?.Text; }
        }

        public bool IsSigned
        {
            get { return Signature != null || _parsedSigned; }
        }

        public void ReSignWith(X509Certificate2 certificate)
        {
            var signature = new SignatureConfiguration(certificate);
            if (Signature != null)
            {
                signature.IncludeOption = Signature.IncludeOption;
                signature.DetachedSignature = Signature.DetachedSignature;
            }
            Signature = signature;
        }

        public string RenderEml()
        {
            var message = new MimeMessage();
            message.From.AddRange(From.Select(ToKit));
            message.To.AddRange(To.SelectMany(a => a.GetMailboxes()).Select(ToKit));
            message.Cc.AddRange(Cc.SelectMany(a => a.GetMailboxes()).Select(ToKit));
            message.Bcc.AddRange(Bcc.SelectMany(a => a.GetMailboxes()).Select(ToKit));
            message.ReplyTo.AddRange(ReplyTo.SelectMany(a => a.GetMailboxes()).Select(ToKit));
            if (Sender != null)
                message.Sender = ToKit(Sender);
            message.Subject = Subject ?? "";
            if (Date.HasValue)
                message.Date = new DateTimeOffset(Date.Value);
            if (MessageID != null)
                message.MessageId = MessageID;
            if (InReplyTo != null)
                message.InReplyTo = InReplyTo;
            if (Priority != null)
                message.Priority = Priority == MimePriority.Urgent ? MessagePriority.Urgent : Priority == MimePriority.NonUrgent ? MessagePriority.NonUrgent : MessagePriority.Normal;
            if (Importance != null)
                message.Importance = Importance == MimeImportance.High ? MessageImportance.High : Importance == MimeImportance.Low ? MessageImportance.Low : MessageImportance.Normal;
            if (NotificationTo.Count > 0)
                message.Headers.Add("Disposition-Notification-To", string.Join(", ", NotificationTo.Select(b => ToKit(b).ToString(true))));
            foreach (var header in CustomHeaders)
                message.Headers.Add(header.Key, header.Value);
            message.Body = Signature == null ? BuildBody() : Sign(BuildBody());
            using (var stream = new MemoryStream())
            {
                message.WriteTo(Format, stream);
                return Latin1.GetString(stream.ToArray());
            }
        }

        private MimeEntity BuildBody()
        {
            MimeEntity body = null;
            if (TextData != null && HtmlData != null)
                body = new MultipartAlternative { ToPart("plain", TextData), ToPart("html", HtmlData) };
            else if (HtmlData != null)
                body = ToPart("html", HtmlData);
            else
                body = ToPart("plain", TextData ?? new MimeText("", Encoding.UTF8, "text/plain"));
            if (Visuals.Count > 0)
            {
                var related = new MultipartRelated { body };
                foreach (MimeData visual in Visuals)
                    related.Add(ToPart(visual));
                body = related;
            }
            if (Attachments.Count > 0)
            {
                var mixed = new Multipart("mixed") { body };
                foreach (MimeData attachment in Attachments)
                    mixed.Add(ToPart(attachment));
                body = mixed;
            }
            return body;
        }

        private static TextPart ToPart(string subtype, MimeText text)
        {
            var part = new TextPart(subtype);
            part.SetText(text.Encoding ?? Encoding.UTF8, text.Text ?? "");
            part.ContentTransferEncoding = ContentEncoding.QuotedPrintable;
            return part;
        }

        private static MimePart ToPart(MimeData data)
        {
            var part = new MimePart(KitContentType.Parse(data.ContentType ?? "application/octet-stream"))
            {
                Content = new MimeContent(new MemoryStream(data.Data ?? new byte[0])),
                ContentTransferEncoding = ContentEncoding.Base64,
                ContentDisposition = new KitDisposition(data.ContentDisposition.Value == MimeDisposition.Inline ? KitDisposition.Inline : KitDisposition.Attachment),
                ContentId = data.ContentId
            };
            if (data.FileName != null)
                part.FileName = data.FileName;
            return part;
        }

        private MimeEntity Sign(MimeEntity body)
        {
            byte[] content;
            using (var stream = new MemoryStream())
            {
                body.WriteTo(Format, stream);
                content = stream.ToArray();
            }
            var cms = new SignedCms(new ContentInfo(content), Signature.DetachedSignature);
            cms.ComputeSignature(new CmsSigner(Signature.Certificate)
            {
                IncludeOption = Signature.IncludeOption,
                DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1") // sha-256
            });
            if (!Signature.DetachedSignature)
            {
                var opaque = new MimePart("application", "pkcs7-mime") { Content = new MimeContent(new MemoryStream(cms.Encode())), ContentTransferEncoding = ContentEncoding.Base64, FileName = "smime.p7m" };
                opaque.ContentType.Parameters["smime-type"] = "signed-data";
                return opaque;
            }
            var signed = new Multipart("signed") { body };
            signed.ContentType.Parameters["protocol"] = "application/pkcs7-signature";
            signed.ContentType.Parameters["micalg"] = "sha-256";
            signed.Add(new MimePart("application", "pkcs7-signature") { Content = new MimeContent(new MemoryStream(cms.Encode())), ContentTransferEncoding = ContentEncoding.Base64, FileName = "smime.p7s" });
            return signed;
        }

        private static MailboxAddress ToKit(MailBox box)
        {
            return new MailboxAddress(box.Name, box.Address);
        }

        private static MailBox FromKit(MailboxAddress box)
        {
            return new MailBox(box.Address, box.Name);
        }

        /// <summary>
        /// Chars above 255 can only come from text already decoded: they are read as UTF-8.
        /// </summary>
        internal static Mail Parse(string eml)
        {
            byte[] bytes = eml.Any(c => c > 255) ? Encoding.UTF8.GetBytes(eml) : Latin1.GetBytes(eml);
            MimeMessage message = MimeMessage.Load(new MemoryStream(bytes));
            var mail = new Mail
            {
                Subject = message.Subject,
                MessageID = message.MessageId,
                InReplyTo = message.InReplyTo,
                Sender = message.Sender == null ? null : FromKit(message.Sender)
            };
            foreach (MailboxAddress box in message.From.Mailboxes)
                mail.From.Add(FromKit(box));
            foreach (MailboxAddress box in message.To.Mailboxes)
                mail.To.Add(FromKit(box));
            foreach (MailboxAddress box in message.Cc.Mailboxes)
                mail.Cc.Add(FromKit(box));
            foreach (MailboxAddress box in message.Bcc.Mailboxes)
                mail.Bcc.Add(FromKit(box));
            foreach (MailboxAddress box in message.ReplyTo.Mailboxes)
                mail.ReplyTo.Add(FromKit(box));
            if (message.Headers.Contains(HeaderId.Date))
                mail.Date = message.Date.LocalDateTime;
            if (message.Headers.Contains(HeaderId.Priority))
                mail.Priority = message.Priority == MessagePriority.Urgent ? MimePriority.Urgent : message.Priority == MessagePriority.NonUrgent ? MimePriority.NonUrgent : MimePriority.Normal;
            else if (message.Headers.Contains(HeaderId.XPriority))
                mail.Priority = message.XPriority < XMessagePriority.Normal ? MimePriority.Urgent : message.XPriority > XMessagePriority.Normal ? MimePriority.NonUrgent : MimePriority.Normal;
            if (message.Headers.Contains(HeaderId.Importance))
                mail.Importance = message.Importance == MessageImportance.High ? MimeImportance.High : message.Importance == MessageImportance.Low ? MimeImportance.Low : MimeImportance.Normal;
            InternetAddressList notificationTo;
            string notification = message.Headers["Disposition-Notification-To"];
            if (notification != null && InternetAddressList.TryParse(notification, out notificationTo))
                foreach (MailboxAddress box in notificationTo.Mailboxes)
                    mail.NotificationTo.Add(FromKit(box));
            foreach (Header header in message.Headers)
                if (!RenderedHeaders.Contains(header.Field))
                    mail.CustomHeaders.Add(new KeyValuePair<string, string>(header.Field, header.Value));
            if (message.Body != null)
                mail.Read(message.Body, false);
            return mail;
        }

        private void Read(MimeEntity entity, bool inRelated)
        {
            if (entity is Multipart multipart)
            {
                if (multipart.ContentType.IsMimeType("multipart", "signed"))
                {
                    _parsedSigned = true;
                    Read(multipart[0], inRelated);
                    return;
                }
                foreach (MimeEntity child in multipart)
                    Read(child, inRelated || multipart.ContentType.IsMimeType("multipart", "related"));
                return;
            }
            if (entity is MessagePart messagePart)
            {
                using (var stream = new MemoryStream())
                {
                    messagePart.Message.WriteTo(Format, stream);
                    Attachments.Add(new MimeData(stream.ToArray(), "message.eml", "message/rfc822"));
                }
                return;
            }
            var part = (MimePart)entity;
            if (part.ContentType.IsMimeType("application", "pkcs7-mime") && part.ContentType.Parameters["smime-type"] == "signed-data")
            {
                _parsedSigned = true;
                var cms = new SignedCms();
                cms.Decode(Decode(part));
                Read(MimeEntity.Load(new MemoryStream(cms.ContentInfo.Content)), inRelated);
                return;
            }
            var textPart = part as TextPart;
            if (textPart != null && !part.IsAttachment && textPart.IsPlain && TextData == null)
            {
                TextData = new MimeText(textPart.Text, part.ContentType.CharsetEncoding ?? Encoding.UTF8, "text/plain");
                return;
            }
            if (textPart != null && !part.IsAttachment && textPart.IsHtml && HtmlData == null)
            {
                HtmlData = new MimeText(textPart.Text, part.ContentType.CharsetEncoding ?? Encoding.UTF8, "text/html");
                return;
            }
            var data = new MimeData(Decode(part), part.FileName, part.ContentType.MimeType) { ContentId = part.ContentId };
            if (!part.IsAttachment && part.ContentId != null && inRelated)
            {
                data.ContentDisposition.Value = MimeDisposition.Inline;
                Visuals.Add(data);
            }
            else
                Attachments.Add(data);
        }

        private static byte[] Decode(MimePart part)
        {
            using (var stream = new MemoryStream())
            {
                part.Content.DecodeTo(stream);
                return stream.ToArray();
            }
        }
    }
}
