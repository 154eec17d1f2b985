/*
 * Connects to a POP3 server through the Limilabs Pop3 client and exposes it three ways: raw
 * protocol commands whose replies are prefixed with "+OK" or "-ERR", typed retrieval that parses
 * messages as ISO-8859-1 into UbiMailMessage, and a background fetcher that passes each
 * not-yet-seen message to a registered handler. DoConnect must succeed before any other call,
 * because every operation except Quit checks the _connected flag. The fetcher thread uses this
 * object's single client and its handler field.
 */
using Limilabs.Client;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Web.Mail
{
    using System.Collections.Generic;
    using Limilabs.Client.POP3;

    public class UbiMailPOP3
    {
        #region commandes_imap
        private Pop3 _popClient;
        /// <summary>
        /// When null, each fetcher pass does nothing.
        /// </summary>
        private HandleUbiMail _ubiMailHandler;
        #endregion

        public string ServerName { get; set; }
        public int ServerPort { get; set; } = 110;
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public bool UseSsl { get; set; }
        public bool SslCheckCertificate { get; set; } = true;
        /// <summary>
        /// Set true only after connect, login and an account-status query all succeed; Quit sets it
        /// back to false.
        /// </summary>
        private bool _connected;

        public void SetMailHandler(HandleUbiMail handleMail)
        {
            _ubiMailHandler = handleMail;
        }
        /// <summary>
        /// Ask how many mails are available on server
        /// </summary>
        public long MailCount
        {
            get
            {
                if (!_connected)
                    throw new UbiException("you must be connected to perform this operations");
                // Queries the server on every read rather than caching the count.
                return _popClient.GetAccountStat().MessageCount;
            }
        }

        /// <summary>
        /// With -1 the fetcher polls again right away, with no pause between passes.
        /// </summary>
        public void StartFetchThread()
        {
            StartFetchThread(-1);
        }

        /// <summary>
        /// delay is in seconds. Each call starts another thread with its own set of already handled
        /// UIDs.
        /// </summary>
        public void StartFetchThread(int delay)
        {
            new UbiMailPop3Fetcher(this, delay).Start();
        }

        #region connection
        public void DoConnect()
        {
            DoConnect(ServerName, ServerPort, UserName, UserPassword, UseSsl);
        }
        public void DoConnect(string pop3host, int port, string user, string pwd)
        {
            DoConnect(pop3host, port, user, pwd, false);
        }

        /// <summary>
        /// Port choice: SSL on 995 uses the library's SSL connect with its default port, SSL on any
        /// other port connects with SSL to that port, plain 110 uses the default connect, and any
        /// other port is used as given. The account-status call after login makes a session that
        /// accepts commands the last step before the flag is set.
        /// </summary>
        public void DoConnect(string pop3host, int port, string user, string pwd, bool ssl)
        {
            // Cleared first so that a failure in connect or login leaves the object marked as
            // disconnected.
            _connected = false;
            _popClient = new Pop3();
            if (ssl && !SslCheckCertificate)
                _popClient.SSLConfiguration.ServerCertificateValidate += SSLConfigurationServerCertificateValidate;
            if (ssl && port == 995)
                _popClient.ConnectSSL(pop3host);
            else if (ssl && port != 995)
                _popClient.Connect(pop3host, port, true);
            else if (port == 110)
                _popClient.Connect(pop3host);
            else
                _popClient.Connect(pop3host, port);
            
            _popClient.Login(user, pwd);
            _popClient.GetAccountStat();
            _connected = true;
        }

        // This method accepts all server certificates 
        private static void SSLConfigurationServerCertificateValidate(object sender, ServerCertificateValidateEventArgs e)
        {
            e.IsValid = true;
        }
        #endregion

        /// <summary>
        /// Sends a multi-line command and returns "+OK\r\n" or "-ERR\r\n" followed by the server
        /// text. Any exception, including the not-connected check, comes back as "-ERR\r\n" plus
        /// the exception text instead of being thrown.
        /// </summary>
        public string GetCommandBlock(string command)
        {
            try
            {
                if (!_connected)
                    throw new UbiException("you must be connected to perform this operations");
                Pop3MultiLineResponse response = _popClient.SendMultiLineCommand(command);
                string res = response.Message;
                if (response.Status == Pop3ResponseStatus.Success)
                    res = "+OK\r\n" + res;
                else
                    res = "-ERR\r\n" + res;
                return res;
            }
            catch (System.Exception e)
            {
                return "-ERR\r\n" + e;
            }
        }

        /// <summary>
        /// Single-line form of GetCommandBlock with the same reply prefixes and error handling.
        /// </summary>
        public string SendCommand(string command)
        {
            try
            {
                if (!_connected)
                    throw new UbiException("you must be connected to perform this operations");
                Pop3Response response = _popClient.SendCommand(command);
                string res = response.Message;
                if (response.Status == Pop3ResponseStatus.Success)
                    res = "+OK\r\n" + res;
                else
                    res = "-ERR\r\n" + res;
                return res;
            }
            catch (System.Exception e)
            {
                return "-ERR\r\n " + e;
            }
        }

        public string GetStat()
        {
            return SendCommand("STAT");
        }

        public string GetList()
        {
            return GetCommandBlock("LIST");
        }

        public string GetList(int num)
        {
            return SendCommand("LIST " + num);
        }
        public string Retr(int num)
        {
            return GetCommandBlock("RETR " + num);
        }
        public string Delete(int num)
        {
            return SendCommand("DELE " + num);
        }
        /// <summary>
        /// Unlike the int overload, this calls the client directly and throws instead of returning
        /// an error string.
        /// </summary>
        public void Delete(long num)
        {
            if (!_connected)
                throw new UbiException("you must be connected to perform this operations");
            _popClient.DeleteMessageByNumber(num);
        }

        public string GetNoop()
        {
            return SendCommand("NOOP");
        }

        public string Rset()
        {
            return SendCommand("RSET");
        }

        /// <summary>
        /// Returns "-ERR no connection" only if DoConnect never created a client. The flag is
        /// cleared before closing, so even a failed close leaves the object disconnected; the
        /// failure is reported as "-ERR\r\n" plus its message.
        /// </summary>
        public string Quit()
        {
            if (_popClient == null)
                return "-ERR no connection";
            _connected = false;
            string res = "+OK";
            try
            {
                if (UseSsl && !SslCheckCertificate)
                    _popClient.SSLConfiguration.ServerCertificateValidate -= SSLConfigurationServerCertificateValidate;

                _popClient.Close(true);
            }
            catch (System.Exception e)
            {
                res = "-ERR\r\n" + e.Message;
            }
            return res;
        }

        /// <summary>
        /// Sends "TOP msg lines"; for example, GetTop(3, 10) sends "TOP 3 10".
        /// </summary>
        public string GetTop(int num_mess, int num_strok)
        {
            return GetCommandBlock("TOP " + num_mess + " " + num_strok);
        }

        public string GetTop(int num)
        {
            return GetCommandBlock("TOP " + num);
        }

        public string GetUidl(int num)
        {
            return SendCommand("UIDL " + num);
        }

        public string GetUidl()
        {
            return GetCommandBlock("UIDL");
        }

        /// <summary>
        /// A ServerException is wrapped in UbiException; the not-connected UbiException passes
        /// through unchanged.
        /// </summary>
        public UbiMailMessage GetMail(long num)
        {
            try
            {
                if (!_connected)
                    throw new UbiException("you must be connected to perform this operations");
                string s = _popClient.GetMessageByNumber(num);
                UbiMailMessage msg = new UbiMailMessage(s, false, UbiCore.EncodingIso88591);
                return msg;
            }
            catch (Limilabs.Client.ServerException e)
            {
                throw new UbiException(e, e.Message);
            }
        }
        public UbiMailMessage GetMailHeader(long num)
        {
            try
            {
                if (!_connected)
                    throw new UbiException("you must be connected to perform this operations");
                string s = _popClient.GetHeadersByNumber(num);
                UbiMailMessage msg = new UbiMailMessage(s, false, UbiCore.EncodingIso88591);
                return msg;
            }
            catch (Limilabs.Client.ServerException e)
            {
                throw new UbiException(e, e.Message);
            }
        }

        /// <summary>
        /// The fetcher treats each returned string as a message UID.
        /// </summary>
        public List<string> GetAll()
        {
            try
            {
                if (!_connected)
                    throw new UbiException("you must be connected to perform this operations");
                return _popClient.GetAll();
            }
            catch (Limilabs.Client.ServerException e)
            {
                throw new UbiException(e, e.Message);
            }
        }

        public UbiMailMessage GetMessageByUID(string uid)
        {
            try
            {
                if (!_connected)
                    throw new UbiException("you must be connected to perform this operations");
                string s = _popClient.GetMessageByUID(uid);
                UbiMailMessage msg = new UbiMailMessage(s, false, UbiCore.EncodingIso88591);
                return msg;
            }
            catch (Limilabs.Client.ServerException e)
            {
                throw new UbiException(e, e.Message);
            }
        }

        public void DeleteMessageByUID(string uid)
        {
            try
            {
                if (!_connected)
                    throw new UbiException("you must be connected to perform this operations");
                _popClient.DeleteMessageByUID(uid);
            }
            catch (Limilabs.Client.ServerException e)
            {
                throw new UbiException(e, e.Message);
            }
        }
        public delegate void HandleUbiMail(UbiMailMessage mailMessage);
        /// <summary>
        /// Remembers handled UIDs in memory only, so a message left on the server is passed to the
        /// handler once per fetcher, and again by any new fetcher.
        /// </summary>
        private class UbiMailPop3Fetcher : UbiThread
        {
            private readonly UbiMailPOP3 _mailPop3;
            private readonly int _delay;
            private readonly HashSet<string> _handledUids = new HashSet<string>();

            public UbiMailPop3Fetcher(UbiMailPOP3 mailPop3, int delay) :
                base("Pop3Fetcher")
            {
                _mailPop3 = mailPop3;
                _delay = delay;
            }

            /// <summary>
            /// Runs passes until a stop is requested. The stop flag is checked only between passes,
            /// so a pause of _delay seconds can delay shutdown.
            /// </summary>
            public override void Run()
            {
                while (!IsStopRequested)
                {
                    Fetch();
                    if (_delay != -1)
                        UbiCore.Sleep(_delay * 1000L);
                }
            }

            /// <summary>
            /// HashSet.Add returns false for a UID already seen, and those messages are skipped.
            /// Exceptions from listing or retrieving messages propagate out of Fetch.
            /// </summary>
            private void Fetch()
            {
                if (_mailPop3._ubiMailHandler != null)
                {
                    foreach (string uid in _mailPop3.GetAll())
                    {
                        if (!_handledUids.Add(uid))
                            continue;
                        UbiMailMessage mailMessage = _mailPop3.GetMessageByUID(uid);
                        _mailPop3._ubiMailHandler(mailMessage);
                    }
                }
            }
        }
    }
}
