/*
 * Holds a MIME type and subtype pair from Limilabs mail headers.
 */
using Limilabs.Mail.Headers;

namespace Valdera.Kernel.Web.Mail
{
    public class MimeFormat
    {
        public MimeType MimeType;
        public MimeSubtype MimeSubtype;
    }
}
