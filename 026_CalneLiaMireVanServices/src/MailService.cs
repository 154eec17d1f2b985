/*
 * Wraps MapiMailMessage.SendMailWithMapiMailMessage in three SendMail overloads, turning one or
 * several recipients and one or several attachment paths into the FileInfo or ArrayList forms that
 * call takes.
 */
using System.Collections;
using System.Collections.Generic;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services
{
    public class MailService
    {
        public MailService()
        {
        }

        public void SendMail(string email, string subject, string body, string attachment)
        {
            // FileInfo's constructor throws on a null or empty path, before any mail is attempted.
            MapiMailMessage.SendMailWithMapiMailMessage(email, subject, body, new System.IO.FileInfo(attachment));
        }

        public void SendMail(string email, string subject, string body, List<string> attachments)
        {
            // new ArrayList copies the list's entries and throws if attachments is null.
            MapiMailMessage.SendMailWithMapiMailMessage(email, subject, body, new ArrayList(attachments));
        }

        public void SendMail(List<string> emails, string subject, string body, List<string> attachments)
        {
            MapiMailMessage.SendMailWithMapiMailMessage(emails, subject, body, new ArrayList(attachments));
        }
    }
}
