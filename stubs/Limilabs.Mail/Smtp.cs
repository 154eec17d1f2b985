// Stands in for Limilabs Mail.dll (Limilabs.Client.SMTP), which can't be had: sends the message
// as rendered (signature included) with MailKit's SMTP client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Limilabs.Mail;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace Limilabs.Client.SMTP
{
    public enum SendMessageStatus
    {
        Success,
        PartialSuccess,
        Failure
    }

    public class SendMessageResult
    {
        public SendMessageResult(SendMessageStatus status, List<string> rejectedRecipients)
        {
            Status = status;
            RejectedRecipients = rejectedRecipients;
        }

        public SendMessageStatus Status { get; private set; }
        public List<string> RejectedRecipients { get; private set; }
    }

    public class Smtp : IDisposable
    {
        private readonly Client _client = new Client();

        public ClientSSLConfiguration SSLConfiguration { get; } = new ClientSSLConfiguration();

        public void Connect(string host)
        {
            Connect(host, 25, false);
        }

        public void Connect(string host, int port)
        {
            Connect(host, port, false);
        }

        public void ConnectSSL(string host)
        {
            Connect(host, 465, true);
        }

        /// <summary>
        /// Without useSSL, TLS is started when the server offers it.
        /// </summary>
        public void Connect(string host, int port, bool useSSL)
        {
            _client.ServerCertificateValidationCallback = SSLConfiguration.Validate;
            // Mail.dll's Connect leaves the connection plain until StartTLS is called. This stub
            // has no StartTLS; instead MailKit upgrades to TLS at once whenever the server offers
            // STARTTLS.
            _client.Connect(host, port, useSSL ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTlsWhenAvailable);
        }

        /// <summary>
        /// Logs in with the best mechanism the server offers.
        /// </summary>
        public void UseBestLogin(string user, string password)
        {
            _client.Authenticate(user, password);
        }

        /// <summary>
        /// PartialSuccess when the server refused some recipients, Failure when it refused all.
        /// </summary>
        public SendMessageResult SendMessage(IMail mail)
        {
            MimeMessage message = MimeMessage.Load(new MemoryStream(Encoding.GetEncoding(28591).GetBytes(mail.RenderEml())));
            _client.Rejected.Clear();
            try
            {
                _client.Send(message);
            }
            catch (ServerException)
            {
                return new SendMessageResult(SendMessageStatus.Failure, new List<string>(_client.Rejected));
            }
            return new SendMessageResult(_client.Rejected.Count == 0 ? SendMessageStatus.Success : SendMessageStatus.PartialSuccess, new List<string>(_client.Rejected));
        }

        public void Close()
        {
            _client.Disconnect(true);
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        private sealed class Client : SmtpClient
        {
            public readonly List<string> Rejected = new List<string>();

            protected override void OnRecipientNotAccepted(MimeMessage message, MailboxAddress mailbox, SmtpResponse response)
            {
                Rejected.Add(mailbox.Address);
            }

            protected override void OnNoRecipientsAccepted(MimeMessage message)
            {
                throw new ServerException("No recipient was accepted");
            }
        }
    }
}
