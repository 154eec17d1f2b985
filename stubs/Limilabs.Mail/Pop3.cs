// Stands in for Limilabs Mail.dll (Limilabs.Client.POP3), which can't be had: a POP3 client
// (RFC 1939) over TCP, with TLS when asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;

namespace Limilabs.Client.POP3
{
    public enum Pop3ResponseStatus
    {
        Success,
        Failure
    }

    public class Pop3Response
    {
        public Pop3Response(Pop3ResponseStatus status, string message)
        {
            Status = status;
            Message = message;
        }

        public Pop3ResponseStatus Status { get; private set; }

        /// <summary>
        /// The text after +OK or -ERR.
        /// </summary>
        public string Message { get; private set; }
    }

    public class Pop3MultiLineResponse : Pop3Response
    {
        /// <summary>
        /// On success, the message is the lines of the answer, joined by CRLF.
        /// </summary>
        public Pop3MultiLineResponse(Pop3ResponseStatus status, string message) : base(status, message)
        {
        }
    }

    public class AccountStats
    {
        public AccountStats(int messageCount, long mailboxSize)
        {
            MessageCount = messageCount;
            MailboxSize = mailboxSize;
        }

        public int MessageCount { get; private set; }
        public long MailboxSize { get; private set; }
    }

    public class Pop3 : IDisposable
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private TcpClient _tcp;
        private Stream _stream;
        private readonly byte[] _buffer = new byte[8192];
        private int _bufferPos;
        private int _bufferLen;

        public ClientSSLConfiguration SSLConfiguration { get; } = new ClientSSLConfiguration();

        public void Connect(string host)
        {
            Connect(host, 110, false);
        }

        public void Connect(string host, int port)
        {
            Connect(host, port, false);
        }

        public void ConnectSSL(string host)
        {
            Connect(host, 995, true);
        }

        public void Connect(string host, int port, bool useSSL)
        {
            _tcp = new TcpClient(host, port);
            _stream = _tcp.GetStream();
            if (useSSL)
            {
                var ssl = new SslStream(_stream, false, SSLConfiguration.Validate);
                ssl.AuthenticateAsClient(host);
                _stream = ssl;
            }
            Check(ReadResponse());
        }

        public void Login(string user, string password)
        {
            Check(SendCommand("USER " + user));
            Check(SendCommand("PASS " + password));
        }

        public AccountStats GetAccountStat()
        {
            string[] parts = Check(SendCommand("STAT")).Message.Split(' ');
            return new AccountStats(int.Parse(parts[0]), long.Parse(parts[1]));
        }

        public Pop3Response SendCommand(string command)
        {
            WriteLine(command);
            return ReadResponse();
        }

        public Pop3MultiLineResponse SendMultiLineCommand(string command)
        {
            WriteLine(command);
            Pop3Response first = ReadResponse();
            if (first.Status == Pop3ResponseStatus.Failure)
                return new Pop3MultiLineResponse(first.Status, first.Message);
            var lines = new List<string>();
            for (string line = ReadLine(); line != "."; line = ReadLine())
                lines.Add(line.StartsWith(".") ? line.Substring(1) : line);
            return new Pop3MultiLineResponse(Pop3ResponseStatus.Success, string.Join("\r\n", lines));
        }

        /// <summary>
        /// The message as EML text (one char per byte).
        /// </summary>
        public string GetMessageByNumber(long number)
        {
            // Mail.dll returns the message as a byte array. Here it is a string, read line by line
            // as Latin-1, with the leading dot of dot-stuffed lines removed and every line ending
            // rebuilt as CRLF, the last one included.
            return GetData("RETR " + number);
        }

        public string GetHeadersByNumber(long number)
        {
            // As with RETR, Mail.dll returns these headers as a byte array, and this stub returns
            // them as a Latin-1 string.
            return GetData("TOP " + number + " 0");
        }

        /// <summary>
        /// The unique ids of the messages of the mailbox.
        /// </summary>
        public List<string> GetAll()
        {
            var uids = new List<string>();
            foreach (string line in GetData("UIDL").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                uids.Add(line.Split(' ')[1]);
            return uids;
        }

        public string GetMessageByUID(string uid)
        {
            return GetMessageByNumber(GetNumber(uid));
        }

        public void DeleteMessageByNumber(long number)
        {
            Check(SendCommand("DELE " + number));
        }

        public void DeleteMessageByUID(string uid)
        {
            DeleteMessageByNumber(GetNumber(uid));
        }

        /// <summary>
        /// Ends the session; the messages marked as deleted are deleted only when expunge is true.
        /// </summary>
        public void Close(bool expunge)
        {
            if (!expunge)
                SendCommand("RSET");
            SendCommand("QUIT");
            Dispose();
        }

        public void Close()
        {
            Close(true);
        }

        public void Dispose()
        {
            _stream?.Dispose();
            _tcp?.Close();
        }

        private long GetNumber(string uid)
        {
            foreach (string line in GetData("UIDL").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split(' ');
                if (parts[1] == uid)
                    return long.Parse(parts[0]);
            }
            throw new ServerException("No message has the unique id " + uid);
        }

        private string GetData(string command)
        {
            return Check(SendMultiLineCommand(command)).Message + "\r\n";
        }

        private static T Check<T>(T response) where T : Pop3Response
        {
            if (response.Status == Pop3ResponseStatus.Failure)
                throw new ServerException(response.Message);
            return response;
        }

        private Pop3Response ReadResponse()
        {
            string line = ReadLine();
            bool ok = line.StartsWith("+OK");
            int start = ok ? 3 : line.StartsWith("-ERR") ? 4 : 0;
            return new Pop3Response(ok ? Pop3ResponseStatus.Success : Pop3ResponseStatus.Failure, line.Substring(start).Trim());
        }

        private void WriteLine(string line)
        {
            byte[] bytes = Latin1.GetBytes(line + "\r\n");
            _stream.Write(bytes, 0, bytes.Length);
            _stream.Flush();
        }

        private string ReadLine()
        {
            var line = new MemoryStream();
            while (true)
            {
                if (_bufferPos == _bufferLen)
                {
                    _bufferLen = _stream.Read(_buffer, 0, _buffer.Length);
                    _bufferPos = 0;
                    if (_bufferLen <= 0)
                        throw new ServerException("Connection closed by the server");
                }
                byte b = _buffer[_bufferPos++];
                if (b == '\n')
                    break;
                line.WriteByte(b);
            }
            string text = Latin1.GetString(line.ToArray());
            return text.EndsWith("\r") ? text.Substring(0, text.Length - 1) : text;
        }
    }
}
