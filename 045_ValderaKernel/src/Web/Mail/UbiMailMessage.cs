/*
 * Wraps a mail object from the Limilabs library in a scriptable message that exposes addresses as
 * ';'-separated strings, along with the body, priority, attachments, inline visuals, custom
 * headers and an optional certificate signature. Constructors either start an empty UTF-8 message,
 * wrap an existing IMail, or parse EML text given directly or read from a file; the last two then
 * copy attachments, visuals, body and encoding out of the parsed mail. Addresses, subject, date,
 * message id and priority live in the wrapped IMail, while the body, attachment lists, headers and
 * signing settings are kept in this object's fields. The internal Message property merges both
 * into a freshly built IMail on every read, and RawEmail renders that result. RaisePostEvent
 * reports a send result to subscribers once and then drops them.
 */
namespace Valdera.Kernel.Web.Mail
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Mail;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using Limilabs.Client.SMTP;
    using Limilabs.Mail;
    using Limilabs.Mail.Headers;
    using Limilabs.Mail.MIME;
    using MailAddress = Limilabs.Mail.Headers.MailAddress;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;

    /// <summary>
    /// Dispose only clears the post-send handler and the wrapped mail; reading an address, subject
    /// or Message after Dispose dereferences the null mail.
    /// </summary>
    public sealed class UbiMailMessage : UbiScriptable, IDisposable
    {
        /// <summary>
        /// Source of the address lists, subject, date, priority and message id; FillFromMessage and
        /// the unsigned branch of SignWith replace it with a new object.
        /// </summary>
        private IMail _emailMessage;
        /// <summary>
        /// When non-null, every rebuild in Message signs the new mail with this certificate, using
        /// the two options below.
        /// </summary>
        private X509Certificate2 _certificat = null;
        public UbiList<UbiMailAttachment> Attachments { get; }
        /// <summary>
        /// Inline parts, such as images referenced from HTML; AlternateViews returns this same
        /// list, not a copy.
        /// </summary>
        public UbiList<UbiMailAttachment> Visuals { get; }
        public UbiList<UbiMailAttachment> AlternateViews => Visuals;

        //  Sign option
        private X509IncludeOption _optionSignature = X509IncludeOption.WholeChain;
        /// <summary>
        /// Defaults match the one-argument SignWith overload: whole chain included, detached
        /// signature.
        /// </summary>
        private bool _detachedSignature = true;

        /// <summary>
        /// Non-greedy, so each tag is removed separately: "&lt;b&gt;x&lt;/b&gt;" becomes "x". '.'
        /// does not match '\n' here, so a tag broken across lines is left in place.
        /// </summary>
        private static readonly Regex _htmlRegex = new Regex("<.*?>", RegexOptions.Compiled);
        private Encoding _encoding;
        private string _body;
        /// <summary>
        /// Starts empty so BodyText falls back to stripping Body; only parsed or wrapped messages
        /// fill it.
        /// </summary>
        private string _text = "";

        /// <summary>
        /// Prefers the plain-text part. Only when that is empty and an HTML part exists does it
        /// decode HTML entities first and then strip the tags.
        /// </summary>
        private static string GetBodyText(IMail message)
        {
            if (string.IsNullOrEmpty(message.Text) && !string.IsNullOrEmpty(message.Html))
                return StripHTMLBody(HttpUtility.HtmlDecode(message.Html));
            return message.Text;
        }
        /// <summary>
        /// Returns the HTML part unless it is empty or identical to the text part, so a message
        /// with both parts keeps its markup as Body.
        /// </summary>
        private static string GetBody(IMail message)
        {
            if (!string.IsNullOrEmpty(message.Html) && message.Html != message.Text)
                return message.Html;
            return message.Text;
        }

        /// <summary>
        /// Appends to dest without clearing it; the same address objects end up in both lists.
        /// </summary>
        private static void CopyAddresses(IList<MailAddress> dest, IList<MailAddress> src)
        {
            foreach (MailAddress mailAddress in src)
                dest.Add(mailAddress);
        }
        private static void CopyMailBox(IList<MailBox> dest, IList<MailBox> src)
        {
            foreach (MailBox mailAddress in src)
                dest.Add(mailAddress);
        }

        /// <summary>
        /// Looks for the exact lowercase-compared text "&lt;body&gt;", so a tag with attributes
        /// such as &lt;body class="a"&gt; is not found and the input comes back unchanged, tags
        /// included. Example:
        /// "&lt;html&gt;&lt;body&gt;&lt;p&gt;Hi&lt;/p&gt;&lt;/body&gt;&lt;/html&gt;" finds
        /// "&lt;body&gt;" at 6, so the start is 12; "&lt;/body&gt;" is at 21, so the length is 9,
        /// giving "&lt;p&gt;Hi&lt;/p&gt;" and then "Hi".
        /// </summary>
        private static string StripHTMLBody(string inputString)
        {
            //  On supprime tout ce qui apparait avant le <body>
            int iPos = inputString.ToLower().IndexOf("<body>");
            if (iPos != -1)
                iPos += 6;
            else
                return inputString;

            // On supprime tout ce qui apparait après le </body>
            int iPos2 = inputString.ToLower().IndexOf("</body>");

            //  On obtient la longeur de la chaine de corps de texte à analyser 
            int iLength = iPos2 - iPos;
            // If "</body>" is missing, iPos2 is -1 and the length is negative, so the whole input,
            // head included, goes to tag removal. inputString must be non-null.
            string g = iLength > 0 ? inputString.Substring(iPos, iLength) : inputString;
            g = _htmlRegex.Replace(g, string.Empty);
            return g;
        }

        /// <summary>
        /// The setter pushes the encoding into whichever body parts the wrapped mail already has.
        /// Message applies it again to each rebuilt mail, because parts created there do not
        /// inherit it.
        /// </summary>
        public Encoding BodyEncoding
        {
            get { return _encoding; }
            set
            {
                _encoding = value;
                if (_emailMessage.TextData != null)
                    _emailMessage.TextData.Encoding = value;
                if (_emailMessage.HtmlData != null)
                    _emailMessage.HtmlData.Encoding = value;
            }
        }

        /// <summary>
        /// A missing priority reads as Normal. NonUrgent maps to Low, Normal to Normal, and any
        /// other MIME value to High. The setter writes Urgent for High and for any value that is
        /// neither Low nor Normal.
        /// </summary>
        public MailPriority Priority
        {
            get
            {
                if (_emailMessage.Priority == null)
                    return MailPriority.Normal;
                if (_emailMessage.Priority == MimePriority.NonUrgent)
                    return MailPriority.Low;
                else if (_emailMessage.Priority == MimePriority.Normal)
                    return MailPriority.Normal;
                else
                    return MailPriority.High;
            }
            set
            {
                if (value == MailPriority.Low)
                    _emailMessage.Priority = MimePriority.NonUrgent;
                else if (value == MailPriority.Normal)
                    _emailMessage.Priority = MimePriority.Normal;
                else
                    _emailMessage.Priority = MimePriority.Urgent;
            }
        }

        /// <summary>
        /// Starts as plain text, since HtmlEncoding defaults to false, with UTF-8 body encoding.
        /// </summary>
        public UbiMailMessage()
        {
            var builder = new MailBuilder();
            _emailMessage = builder.Create();
            Attachments = new UbiList<UbiMailAttachment>();
            Visuals = new UbiList<UbiMailAttachment>();
            _encoding = Encoding.UTF8;
        }

        /// <summary>
        /// Encoding and HtmlEncoding come from the mail's HTML part, or else its text part. If it
        /// has neither, _encoding stays null and Message leaves the rebuilt parts' encoding alone.
        /// </summary>
        public UbiMailMessage(IMail email)
        {
            _emailMessage = email;
            Attachments = new UbiList<UbiMailAttachment>();
            Visuals = new UbiList<UbiMailAttachment>();
            GetFromISimpleMessage(_emailMessage);
        }

        /// <summary>
        /// email is raw EML text, or a file path when file is true; encoding is used only to decode
        /// the file's bytes.
        /// </summary>
        public UbiMailMessage(string email, bool file, Encoding encoding)
        {
            Attachments = new UbiList<UbiMailAttachment>();
            Visuals = new UbiList<UbiMailAttachment>();
            FillFromMessage(email, file, encoding);
        }

        /// <summary>
        /// A null argument leaves that field as it is, while an empty string clears it. Assignments
        /// run in order From, To, Cc, so if To throws, the new From has already been stored. With
        /// maySendException false, the failure is logged as a warning and reported as false.
        /// </summary>
        public bool SetAddr(string from, string to, string cc, bool maySendException)
        {
            try
            {
                if (from != null)
                    From = from;
                if (to != null)
                    To = to;
                if (cc != null)
                    Cc = cc;
            }
            catch (Exception e)
            {
                if (maySendException)
                    throw new UbiException(e, "Invalid Email Adresss :" +
                        "  From:" + from + "  To:" + to + "  Cc:" + cc);
                else
                {
                    UbiLog.Warning("INVALID_EMAIL", "invalid email adresse: :" +
                        "  From:" + from + "  To:" + to + "  Cc:" + cc);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// From holds mailboxes, so the getter joins them with ';' in stored order without removing
        /// duplicates. To, Cc and Bcc go through the case-insensitive de-duplicating GetAdresses.
        /// </summary>
        public string From
        {
            get { return GetAdresses(_emailMessage.From); }
            set { SetAdresses(_emailMessage.From, value); }
        }
        public string To
        {
            get { return GetAdresses(_emailMessage.To); }
            set { SetAdresses(_emailMessage.To, value); }
        }
        public string Cc
        {
            get { return GetAdresses(_emailMessage.Cc); }
            set { SetAdresses(_emailMessage.Cc, value); }
        }
        public string Bcc
        {
            get { return GetAdresses(_emailMessage.Bcc); }
            set { SetAdresses(_emailMessage.Bcc, value); }
        }
        /// <summary>
        /// Each pair is added as a custom header every time Message builds a mail; it is not stored
        /// in the wrapped IMail.
        /// </summary>
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();
        /// <summary>
        /// Stored with CRLF line breaks. Message writes it into the HTML part when HtmlEncoding is
        /// true, otherwise into the text part.
        /// </summary>
        public string Body
        {
            get
            {
                return _body;
            }
            set { _body = UbiString.ConvertNewlines(value, "\r\n"); }
        }
        public DateTime? Date
        {
            get { return _emailMessage.Date; }
            set { _emailMessage.Date = value; }
        }

        /// <summary>
        /// When no separate text was parsed, tags are stripped from Body on each read; for example,
        /// a Body of "&lt;body&gt;A&lt;br&gt;B&lt;/body&gt;" yields "AB".
        /// </summary>
        public string BodyText
        {
            get
            {
                if (string.IsNullOrEmpty(_text))
                    return StripHTMLBody(Body);
                return _text;
            }
        }
        public string MessageId
        {
            get { return _emailMessage.MessageID; }
            set { _emailMessage.MessageID = value; }
        }
        public string ReplyTo
        {
            get
            {
                return GetAdresses(_emailMessage.ReplyTo);
            }
            set
            {
                SetAdresses(_emailMessage.ReplyTo, value);
            }
        }

        private void RemoveHeader(string headerName)
        {
        }

        private void AddHeader(string headerName, string headerValue)
        {
        }

        public void SetDeliverAndReceptConfirmationAddress(string mailAdr)
        {
            RemoveHeader("Return-Receipt-To");
            RemoveHeader("Disposition-Notification-To");
            AddHeader("Return-Receipt-To", mailAdr);
        }

        public void SetReceptConfirmationAddress(string mailAdr)
        {
            RemoveHeader("Return-Receipt-To");
            RemoveHeader("Disposition-Notification-To");
            AddHeader("Disposition-Notification-To", mailAdr);
        }

        /// <summary>
        /// Reads the explicit Sender or, failing that, the first From mailbox, and returns only its
        /// address; it is null when both are absent. The setter uses the string as both address and
        /// display name.
        /// </summary>
        public string Sender
        {
            get
            {
                MailBox sender = null;
                if (_emailMessage.Sender == null && _emailMessage.From.Count == 0)
                    return null;
                sender = _emailMessage.Sender != null ?
                    new MailBox(_emailMessage.Sender.Address, _emailMessage.Sender.Name) :
                    new MailBox(_emailMessage.From[0].Address, _emailMessage.From[0].Name);
                return sender.Address;
            }
            set { _emailMessage.Sender = new MailBox(value, value); }
        }

        public string Subject
        {
            get { return _emailMessage.Subject; }
            set { _emailMessage.Subject = value; }
        }
        public string NotificationTo
        {
            get
            {
                return GetAdresses(_emailMessage.NotificationTo);
            }
            set
            {
                SetAdresses(_emailMessage.NotificationTo, value);
            }
        }

        /// <summary>
        /// Rendered from a freshly built Message on every read, so it reflects the current Body,
        /// attachments and headers, and it is signed if a certificate has been set.
        /// </summary>
        public string RawEmail
        {
            get
            {
                return Message.RenderEml();
            }
        }

        /// <summary>
        /// Chooses which body part Body is written to. Parsing sets it from whether an HTML part
        /// was present.
        /// </summary>
        public bool HtmlEncoding { get; set; }

        private void ActivateHtmlTextFormat()
        {
            BodyEncoding = Encoding.UTF8;
            HtmlEncoding = true;
        }

        private void ActivatePlainTextFormat()
        {
            BodyEncoding = Encoding.UTF8;
            HtmlEncoding = false;
        }

        /// <summary>
        /// Visuals that carry parsed MIME data are forced to inline disposition when Message is
        /// built.
        /// </summary>
        public void AddVisual(UbiMailAttachment attachment)
        {
            Visuals.Add(attachment);
        }

        public void AddAttachment(UbiMailAttachment attachment)
        {
            Attachments.Add(attachment);
        }
        #region Email body preprocessing fonctions
        /// <summary>
        /// One-line summary for logs; the body is passed through Truncate with a limit of 10.
        /// </summary>
        public override string ToString()
        {
            string txt = "<message from=" + From + " to=" + To + " cc=" + Cc;
            if (Bcc != null)
                txt += " bcc=" + Bcc;
            txt += " subject=" + Subject + " body=" + Body.Truncate(10, true) + ">";
            return txt;
        }

        public event PostEventHandler PostEventHandler;

        /// <summary>
        /// Maps the library's send status onto UbiMailSendMessageStatus. An unmatched status leaves
        /// args.status at its default. The handler is cleared after firing, so each subscription is
        /// notified for at most one send.
        /// </summary>
        internal void RaisePostEvent(UbiMailSender ubiMailSender, SendMessageResult resultSendEmail)
        {
            if (PostEventHandler != null)
            {
                UbiMailPostEventHandlerArgs args = new UbiMailPostEventHandlerArgs();
                args.sender = ubiMailSender;
                switch (resultSendEmail.Status)
                {
                    case SendMessageStatus.Success:
                        args.status = UbiMailSendMessageStatus.Succes;
                        break;
                    case SendMessageStatus.PartialSuccess:
                        args.status = UbiMailSendMessageStatus.PartialSucess;
                        break;
                    case SendMessageStatus.Failure:
                        args.status = UbiMailSendMessageStatus.Failure;
                        break;
                    default:
                        break;
                }
                PostEventHandler(this, args);
                PostEventHandler = null;
            }
        }


        /// <summary>
        /// Builds a new IMail on every read and never changes the wrapped one. It copies address
        /// lists, date, importance, reply and id fields, priority, sender and subject, then adds
        /// the body, attachments, visuals and custom headers. Signing must be configured on the
        /// builder before Create is called.
        /// </summary>
        internal IMail Message
        {
            get
            {
                var builder = new MailBuilder();
                CopyAddresses(builder.Bcc, _emailMessage.Bcc);
                CopyAddresses(builder.Cc, _emailMessage.Cc);
                CopyAddresses(builder.To, _emailMessage.To);
                CopyAddresses(builder.ReplyTo, _emailMessage.ReplyTo);
                CopyMailBox(builder.From, _emailMessage.From);
                CopyMailBox(builder.NotificationTo, _emailMessage.NotificationTo);
                builder.Date = DateTime.Now;
                builder.Importance = _emailMessage.Importance;
                builder.InReplyTo = _emailMessage.InReplyTo;
                builder.MessageID = _emailMessage.MessageID;
                builder.Priority = _emailMessage.Priority;

                if (_emailMessage.Sender != null)
                    builder.Sender = _emailMessage.Sender;
                builder.Subject = _emailMessage.Subject;

                builder.Date = _emailMessage.Date;

                if (HtmlEncoding)
                    builder.Html = Body;
                else
                    builder.Text = Body;
      

                // An attachment that came from a parsed message reuses its MIME part; otherwise
                // its raw Data is added and the builder creates the part.
                lock (Attachments)
                {
                    if (Attachments != null)
                    {
                        foreach (UbiMailAttachment attachment in Attachments)
                        {
                            if (attachment.MimeData != null)
                                builder.AddAttachment(attachment.MimeData);
                            else
                                builder.AddAttachment(attachment.Data);
                        }
                    }
                }
                lock (Visuals)
                {
                    if (Visuals != null)
                    {
                        foreach (UbiMailAttachment attachment in Visuals)
                        {
                            if (attachment.MimeData != null)
                            {
                                // This changes the disposition on the attachment's own MIME
                                // object, so the change persists in the Visuals list.
                                attachment.MimeData.ContentDisposition.Value = MimeDisposition.Inline;
                                builder.AddVisual(attachment.MimeData);
                            }
                            else
                            {
                                builder.AddVisual(attachment.Data);
                            }
                        }
                    }
                }

                lock (Headers)
                {
                    if (Headers != null)
                    {
                        foreach (string name in Headers.Keys)
                            builder.AddCustomHeader(name, Headers[name]);
                    }
                }

                if (_certificat != null)
                {
                    SignatureConfiguration config = new SignatureConfiguration(_certificat);
                    config.IncludeOption = _optionSignature;
                    config.DetachedSignature = _detachedSignature;
                    builder.SignWith(config);
                }
                IMail msg = builder.Create();
                // Encoding can only be set once Create has produced the parts; a null BodyEncoding
                // keeps whatever the builder chose.
                if (msg.TextData != null && BodyEncoding != null)
                    msg.TextData.Encoding = BodyEncoding;
                if (msg.HtmlData != null && BodyEncoding != null)
                    msg.HtmlData.Encoding = BodyEncoding;
                return msg;
            }
        }

        /// <summary>
        /// Clears the list first, so null or empty input leaves it empty. Entries are split on ';',
        /// trimmed, and compared case-sensitively for duplicates, each stored with the address as
        /// its name. Example: "a@x; b@x;a@x" stores a@x and b@x. The MailBox overload below follows
        /// the same steps.
        /// </summary>
        private void SetAdresses(IList<MailAddress> listmail, string value)
        {
            listmail.Clear();
            if (!string.IsNullOrEmpty(value))
            {
                string[] tokens = value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> mailsAlreadyInList = new List<string>();
                for (int i = 0; i < tokens.Length; i++)
                    if (!string.IsNullOrEmpty(tokens[i]))
                    {
                        string mailCurrent = tokens[i];
                        mailCurrent = mailCurrent.Trim();
                        if (!mailsAlreadyInList.Contains(mailCurrent))
                        {
                            listmail.Add(new MailBox(mailCurrent, mailCurrent));
                            mailsAlreadyInList.Add(mailCurrent);
                        }
                    }
                mailsAlreadyInList.Clear();
            }
        }

        private void SetAdresses(IList<MailBox> listbox, string value)
        {
            listbox.Clear();
            if (!string.IsNullOrEmpty(value))
            {
                string[] tokens = value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> mailsAlreadyInList = new List<string>();
                for (int i = 0; i < tokens.Length; i++)
                    if (!string.IsNullOrEmpty(tokens[i]))
                    {
                        string mailCurrent = tokens[i];
                        mailCurrent = mailCurrent.Trim();
                        if (!mailsAlreadyInList.Contains(mailCurrent))
                        {
                            listbox.Add(new MailBox(mailCurrent, mailCurrent));
                            mailsAlreadyInList.Add(mailCurrent);
                        }
                    }
                mailsAlreadyInList.Clear();
            }
        }

        /// <summary>
        /// Expands every address, including groups, into its mailboxes through GetMailboxes, keeps
        /// the first spelling of each address case-insensitively, and joins the results with ';'. A
        /// null or empty list gives "".
        /// </summary>
        public static string GetAdresses(IList<MailAddress> list)
        {
            string txtAdr = string.Empty;

            if (list != null)
            {
                Dictionary<string, string> dico = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                foreach (MailAddress Ladress in list)
                {
                    foreach (MailBox box in Ladress.GetMailboxes())
                    {
                        if (!dico.ContainsKey(box.Address))
                        {
                            dico.Add(box.Address, box.Address);
                        }
                    }
                }
                if (dico.Count > 0)
                {
                    foreach (string adresse in dico.Keys)
                    {
                        if (txtAdr == string.Empty)
                        {
                            txtAdr = adresse;
                        }
                        else
                        {
                            txtAdr = txtAdr + ";" + adresse;
                        }
                    }
                }
            }
            return txtAdr;
        }
        /// <summary>
        /// Joins with ';' and then removes the trailing separator; "a@x", "b@x" becomes "a@x;b@x".
        /// Unlike the public overload, it keeps duplicates.
        /// </summary>
        private string GetAdresses(IList<MailBox> mailboxList)
        {
            if (mailboxList == null)
                return "";
            if (mailboxList.Count < 1)
                return "";
            string ret = "";
            foreach (MailBox mailbox in mailboxList)
            {
                ret += mailbox.Address + ";";
            }
            if (!string.IsNullOrEmpty(ret))
                ret = ret.Remove(ret.Length - 1);
            return ret;
        }
        /// <summary>
        /// Stores the certificate and options first, so every later Message build also signs. An
        /// already signed wrapped mail is re-signed in place. Otherwise a new signed mail is built
        /// from the current addresses, body, subject and attachments, and it replaces the wrapped
        /// mail. An ArgumentNullException is rethrown with the certificate in the text; other
        /// exceptions keep only their message.
        /// </summary>
        public void SignWith(X509Certificate2 x509Certificat2, X509IncludeOption option, bool detached)
        {
            try
            {
                _certificat = x509Certificat2;
                _optionSignature = option;
                _detachedSignature = detached;
                String subject = "email_";
                if (_emailMessage.IsSigned)
                    _emailMessage.ReSignWith(x509Certificat2);
                else
                {
                    // Creation du builder
                    var builder = new MailBuilder();
                    builder.CreateFromEml(RawEmail);
                    SetAdresses(builder.From, From);
                    SetAdresses(builder.To, To);
                    if (!string.IsNullOrEmpty(Cc))
                        SetAdresses(builder.Cc, Cc);
                    if (!string.IsNullOrEmpty(Bcc))
                        SetAdresses(builder.Bcc, Bcc);
                    if (HtmlEncoding)
                        builder.Html = Body;
                    else
                        builder.Text = Body;

                    subject = Subject;
                    builder.Subject = subject;
                    lock (Attachments)
                    {
                        foreach (UbiMailAttachment attachment in Attachments)
                            builder.AddAttachment(attachment.MimeData);
                    }
                    // Creation de la signature
                    SignatureConfiguration config = new SignatureConfiguration(x509Certificat2);
                    config.IncludeOption = option;
                    config.DetachedSignature = detached;
                    builder.SignWith(config);
                    _emailMessage = builder.Create();
                }
            }
            catch (ArgumentNullException e)
            {
                throw new UbiException(e, "Valeur du certificat incorrect : " + x509Certificat2);
            }
            catch (Exception e)
            {
                throw new UbiException(e.Message);
            }
        }
        /// <summary>
        /// Signs with the whole certificate chain included and a detached signature.
        /// </summary>
        public void SignWith(X509Certificate2 x509Certificat2)
        {
            SignWith(x509Certificat2, X509IncludeOption.WholeChain, true);
        }

        #endregion

        #region construction
        /// <summary>
        /// Stream.Read may return fewer bytes than asked, so it loops until the array is full; a
        /// stream that ends early throws with the count still missing.
        /// </summary>
        internal static void ReadWholeArray(Stream stream, byte[] data)
        {
            int offset = 0;
            int remains = data.Length;
            while (remains > 0)
            {
                int read = stream.Read(data, offset, remains);
                if (read <= 0)
                    throw new EndOfStreamException
                        (String.Format("End of stream reached with {0} bytes left to read", remains));
                remains -= read;
                offset += read;
            }
        }

        /// <summary>
        /// Copies in 32 KiB chunks into memory until Read returns 0, then returns all the bytes
        /// read.
        /// </summary>
        internal static byte[] ReadFully(Stream stream)
        {
            byte[] buffer = new byte[32768];
            using (MemoryStream ms = new MemoryStream())
            {
                while (true)
                {
                    int read = stream.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                        return ms.ToArray();
                    ms.Write(buffer, 0, read);
                }
            }
        }

        /// <summary>
        /// For a file, reads exactly the file's length in bytes and decodes them with the given
        /// encoding before parsing; otherwise the string itself is parsed as EML.
        /// </summary>
        private void FillFromMessage(string message, bool file, Encoding encoding)
        {
            string msg = message;
            if (file)
            {
                byte[] msgArray = null;
                using (FileStream fs = File.Open(message, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    msgArray = new byte[fs.Length];
                    ReadWholeArray(fs, msgArray);
                }
                msg = encoding.GetString(msgArray);
            }
            MailBuilder mb = new MailBuilder();
            _emailMessage = mb.CreateFromEml(msg);
            GetFromISimpleMessage(_emailMessage);
        }
        /// <summary>
        /// Appends to Attachments and Visuals without clearing them. Attachments and encoding are
        /// read from the _emailMessage field and the body from the parameter; both callers pass
        /// that same object. When both parts exist, the HTML part decides the encoding and
        /// HtmlEncoding.
        /// </summary>
        private void GetFromISimpleMessage(IMail iSimpleMailMessage)
        {
            if (_emailMessage.Attachments != null)
                for (int i = 0; i < _emailMessage.Attachments.Count; i++)
                    Attachments.Add(new UbiMailAttachment(_emailMessage.Attachments[i]));
            if (_emailMessage.Visuals != null)
                for (int i = 0; i < _emailMessage.Visuals.Count; i++)
                    Visuals.Add(new UbiMailAttachment(_emailMessage.Visuals[i]));

            _body = GetBody(iSimpleMailMessage);
            _text = GetBodyText(iSimpleMailMessage);
            if (_emailMessage.HtmlData != null)
            {
                _encoding = _emailMessage.HtmlData.Encoding;
                HtmlEncoding = true;
            }
            else if (_emailMessage.TextData != null)
            {
                _encoding = _emailMessage.TextData.Encoding;
                HtmlEncoding = false;
            }
        }

        public void Dispose()
        {
            if (PostEventHandler != null)
            {
                PostEventHandler = null;
            }
            _emailMessage = null;
        }

        #endregion
    }

    /// <summary>
    /// Carries the sender that ran the send and the mapped send status to PostEventHandler
    /// subscribers.
    /// </summary>
    public class UbiMailPostEventHandlerArgs : EventArgs
    {
        public UbiMailSender sender;
        public UbiMailSendMessageStatus status;
    }
}
