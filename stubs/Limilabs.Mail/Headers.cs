// Stands in for Limilabs Mail.dll (Limilabs.Mail.Headers), which can't be had.
using System.Collections.Generic;

namespace Limilabs.Mail.Headers
{
    /// <summary>
    /// An address of a mail header: a mailbox.
    /// </summary>
    public abstract class MailAddress
    {
        /// <summary>
        /// Only MailBox derives from this class in this stub; Mail.dll also has MailGroup, whose
        /// GetMailboxes gives every mailbox in the group.
        /// </summary>
        public abstract IList<MailBox> GetMailboxes();
    }

    public class MailBox : MailAddress
    {
        public MailBox(string address, string name)
        {
            Address = address;
            Name = name;
        }

        public string Address { get; private set; }
        public string Name { get; private set; }

        public override IList<MailBox> GetMailboxes()
        {
            return new List<MailBox> { this };
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? Address : Name + " <" + Address + ">";
        }
    }

    public sealed class MimePriority
    {
        public static readonly MimePriority NonUrgent = new MimePriority("non-urgent");
        public static readonly MimePriority Normal = new MimePriority("normal");
        public static readonly MimePriority Urgent = new MimePriority("urgent");

        private MimePriority(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public sealed class MimeImportance
    {
        public static readonly MimeImportance Low = new MimeImportance("low");
        public static readonly MimeImportance Normal = new MimeImportance("normal");
        public static readonly MimeImportance High = new MimeImportance("high");

        private MimeImportance(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public sealed class MimeDisposition
    {
        public static readonly MimeDisposition Inline = new MimeDisposition("inline");
        public static readonly MimeDisposition Attachment = new MimeDisposition("attachment");

        private MimeDisposition(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The Content-Disposition header of a MIME part.
    /// </summary>
    public class ContentDisposition
    {
        public MimeDisposition Value { get; set; } = MimeDisposition.Attachment;
    }

    /// <summary>
    /// The type of a MIME content type (text, image, application...).
    /// </summary>
    public sealed class MimeType
    {
        public MimeType(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The subtype of a MIME content type (plain, html, pdf...).
    /// </summary>
    public sealed class MimeSubtype
    {
        public MimeSubtype(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
