/*
 * The overloads turn recipients and attachments into sequences and call Send. Send builds a
 * MailMessage, lets SmtpClient write it as an .eml file into a fresh temporary folder instead of
 * sending it, then opens that file with its associated program.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// Hands a new message to the user's mail program: the message, with its attachments, is
    /// written as an .eml draft in the temporary folder, then opened.
    /// </summary>
    public static class MapiMailMessage
    {
        public static void SendMailWithMapiMailMessage(string email, string subject, string body, FileInfo attachment)
        {
            Send(new List<string> { email }, subject, body, new[] { attachment.FullName });
        }

        public static void SendMailWithMapiMailMessage(string email, string subject, string body, ArrayList attachments)
        {
            // Each ArrayList element must be a string path; Cast throws InvalidCastException on
            // any other element once Send enumerates the list.
            Send(new List<string> { email }, subject, body, attachments.Cast<string>());
        }

        public static void SendMailWithMapiMailMessage(List<string> emails, string subject, string body, ArrayList attachments)
        {
            Send(emails, subject, body, attachments.Cast<string>());
        }

        private static void Send(List<string> emails, string subject, string body, IEnumerable<string> attachments)
        {
            // The Guid in N format gives each call its own empty folder, so the search at the end
            // finds only this message's file.
            string folder = Path.Combine(ConfigurerCoala.configurerCoalaClass._GetTemp(), "mail-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (MailMessage message = new MailMessage { From = new MailAddress("coala@localhost"), Subject = subject, Body = body })
            {
                // X-Unsent set to 1 marks the saved message as a draft, so a mail program opens it
                // for editing rather than as a received mail.
                message.Headers.Add("X-Unsent", "1");
                foreach (string email in emails)
                    message.To.Add(email);
                foreach (string file in attachments)
                    message.Attachments.Add(new Attachment(file));
                // SpecifiedPickupDirectory makes Send write the message file into the folder; no
                // SMTP server is contacted.
                using (SmtpClient drafts = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = folder })
                    drafts.Send(message);
            }
            // Single throws unless the folder holds exactly one .eml file.
            Process.Start(Directory.GetFiles(folder, "*.eml").Single());
        }
    }
}
