namespace Valdera.Kernel.Web.Mail
{
    using System;
    using System.Threading;
    using Limilabs.Client.SMTP;
    using Sage.Common.Tools.Configuration;
    using Valdera.Kernel.Core;

    /// <summary>
    /// Sends mails through the SMTP server set by Mail.Smtp.Server (and .Port, .User, .Password,
    /// .UseSsl) in the program's settings, then raises the message's PostEventHandler.
    /// </summary>
    public sealed class UbiMailSender
    {
        public static readonly UbiMailSender Instance = new UbiMailSender();

        private UbiMailSender()
        {
        }

        public string ServerName { get; set; } = SctConfiguration.GetStringValue("Mail.Smtp.Server", "127.0.0.1");
        public int ServerPort { get; set; } = SctConfiguration.GetIntValue("Mail.Smtp.Port", 25);
        public string UserName { get; set; } = SctConfiguration.GetStringValue("Mail.Smtp.User", null);
        public string UserPassword { get; set; } = SctConfiguration.GetStringValue("Mail.Smtp.Password", null);
        public bool UseSsl { get; set; } = SctConfiguration.GetBooleanValue("Mail.Smtp.UseSsl", false);

        /// <summary>
        /// Sends the message; with async the sending runs on a pool thread and a failure is
        /// logged instead of thrown.
        /// </summary>
        public void Send(UbiMailMessage message, bool async)
        {
            if (!async)
            {
                DoSend(message);
                return;
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    DoSend(message);
                }
                catch (Exception e)
                {
                    UbiLog.Exception(e);
                }
            });
        }

        private void DoSend(UbiMailMessage message)
        {
            using (Smtp smtp = new Smtp())
            {
                smtp.Connect(ServerName, ServerPort, UseSsl);
                if (!string.IsNullOrEmpty(UserName))
                    smtp.UseBestLogin(UserName, UserPassword);
                SendMessageResult result = smtp.SendMessage(message.Message);
                smtp.Close();
                message.RaisePostEvent(this, result);
            }
        }
    }
}
