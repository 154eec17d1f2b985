/*
 * Runs a minimal HTTP server on a background thread, handling one connection at a time: it reads
 * the request line and headers, sends GET, POST and PUT to their handlers, lets an optional
 * IUbiWebServerNotify hook see the query and body arguments and decide whether a file from
 * WebRootPath is also served, and then writes the response. The response body builds up in a fixed
 * 3 MB buffer through SendFile and SendString, while SendOk or SendError write the headers
 * straight to the stream. Per-request state lives in instance fields that are reset at the top of
 * each loop pass. Set Port and WebRootPath before calling Run.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.Web;

namespace Valdera.Desktop.Web
{
    public class UbiWebServer
    {
        private const string serverID = "ValderaWebServer";

        /// <summary>
        /// Header names mapped to values for the current request, filled by _getCommand;
        /// StringDictionary lowercases its keys, so the lookup of "content-length" also finds
        /// "Content-Length".
        /// </summary>
        private StringDictionary _parameters;
        /// <summary>
        /// Body variables of the latest POST, cleared before each body is parsed and handed to
        /// OnPost.
        /// </summary>
        private NameValueCollection _postVars;
        private NameValueCollection _getArgs;
        /// <summary>
        /// Body of the current response, reallocated for every request and filled from
        /// _responseOffset onward; a body must fit in MAX_RESPONSE_LENGTH bytes, or the copy throws
        /// and the request falls into the error path.
        /// </summary>
        private byte[] _responseBuffer;
        private int _responseOffset;
        /// <summary>
        /// Set by SendError so that the SendOk call ending every handler doesn't write a second
        /// status line.
        /// </summary>
        private bool _errorSent;
        /// <summary>
        /// Holds the bytes of one request line; it is reused for every line, so a line may be at
        /// most 64 KB.
        /// </summary>
        private readonly byte[] _lineBuffer;

//Server variables.
        private Socket _serverSock;
        /// <summary>
        /// Created with ownsSocket true, so closing this stream also closes the accepted
        /// connection.
        /// </summary>
        private NetworkStream _ns;
        private Thread _runningThread;
        private IUbiWebServerNotify _webServerNotify;
        /// <summary>
        /// Holds the whole header line, name included; the loop resets it to UTF-8 HTML before each
        /// accept.
        /// </summary>
        private string _contentType = "Content-Type: text/html; charset=utf-8";
        private readonly string _defaultPageName = "index.html";
        private const int MAX_RESPONSE_LENGTH = 3145728; // =3Mb

        /// <summary>
        /// Starts the listener, on port 0 unless Port is set (which lets the OS pick a port), and
        /// blocks on Enter, because the worker is a background thread and would otherwise end with
        /// the process.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            var server = new UbiWebServer();
            server.Run();
            Console.WriteLine("-- hit enter to exit --");
            Console.ReadLine();
        }

        public string WebRootPath { get; set; } = String.Empty;


        public UbiWebServer()
        {
            _lineBuffer = new byte[64 * 1024];
        }


        protected string HostName { get; private set; }

        protected IPAddress CurrentAddress { get; private set; }

        public int Port { get; set; }

        public bool Running { get; private set; }

        public IUbiWebServerNotify WebServerNotify
        {
            set { _webServerNotify = value; }
        }

        /// <summary>
        /// Aborts any earlier worker before starting a new one; the worker loops while
        /// _runningThread is not null, so this new reference keeps it alive.
        /// </summary>
        public void Run()
        {
            _runningThread?.Abort();
            _runningThread = new Thread(_runThread) { IsBackground = true };
            _runningThread.Start();
        }

        /// <summary>
        /// Closing the listening socket first makes a blocked Accept in the worker fail; setting
        /// _runningThread to null also ends the worker's loop condition.
        /// </summary>
        public void Stop()
        {
            if (_runningThread != null)
                try
                {
                    _serverSock?.Close();
                    _runningThread.Abort();
                }
                finally
                {
                    _runningThread = null;
                }
        }

        private void _runThread()
        {
            try
            {
                string currentCommand = "";
                _parameters = new StringDictionary();
                _postVars = new NameValueCollection();
                _serverSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                var lep = new IPEndPoint(IPAddress.Any, Port);
                _serverSock.Bind(lep);
                Running = true;
                UbiLog.Log(UbiLog.SeverityEnum.Info, "Web Server started", "Web Server started port " + Port);
                // The inner catch turns a failed request into an error page sent with status 200;
                // the outer catch only logs, for the case where sending that page fails too, so
                // the loop keeps accepting.
                while (_runningThread != null)
                {
                    try
                    {
                        try
                        {
                            // reinit local vars
                            currentCommand = "";
                            // Reset for each request (new body buffer, zero offset, no error flag,
                            // HTML type) so nothing from the previous response reaches this one.
                            _responseBuffer = new byte[MAX_RESPONSE_LENGTH];
                            _responseOffset = 0;
                            _errorSent = false;
                            SetHtmlContentType();
                            _acceptConnection();
                            currentCommand = _getCommand();
                            // Methods are matched by prefix; any other method, such as HEAD, gets
                            // no reply, and the stream is just flushed and closed.
                            if (currentCommand.StartsWith("GET"))
                                _doGet(_commandArg(currentCommand));
                            else if (currentCommand.StartsWith("POST"))
                                _doPost(_commandArg(currentCommand));
                            else if (currentCommand.StartsWith("PUT")) _doPut(_commandArg(currentCommand));
                            _ns.Flush();
                            _ns.Close();
                        }
                        catch (Exception exception)
                        {
                            UbiLog.Exception(new UbiException(exception, "can't process commande : " + currentCommand));
                            // The error page is appended after whatever the failed request had
                            // already buffered, and SendOk stays silent if SendError already ran.
                            _doResponse(exception);
                            SendOk();
                        }
                    }
                    catch (Exception exception)
                    {
                        UbiLog.Exception(new UbiException(exception, "can't process commande : " + currentCommand));
                    }
                }
            }
            catch (Exception ex)
            {
                // Setup failures such as Bind on a port already in use end up here and stop the
                // worker.
                UbiLog.Exception(ex);
            }
            finally
            {
                _serverSock.Close();
                Running = false;
                UbiLog.Log(UbiLog.SeverityEnum.Info, "Web Server stop", "Web Server stop");
            }
        }


        /// <summary>
        /// Walks the parsed tree recursively and writes into the _postVars field: xfdf, fields and
        /// group descend into their first child without visiting their own later siblings,
        /// non-element nodes are skipped, and every other element adds one key and its InnerText
        /// before the walk moves on to the next sibling.
        /// </summary>
        private void _parseXmlParms(XmlNode node, NameValueCollection postVars)
        {
            if (node == null) return;
            if (node.Name.Equals("xfdf"))
            {
                _parseXmlParms(node.FirstChild, postVars);
                return;
            }
            if (node.Name.Equals("fields"))
            {
                _parseXmlParms(node.FirstChild, postVars);
                return;
            }
            if (node.Name.Equals("group"))
            {
                _parseXmlParms(node.FirstChild, postVars);
                return;
            }

            if (!(node is XmlElement))
            {
                _parseXmlParms(node.NextSibling, postVars);
                return;
            }

            if (node.Name.Equals("field"))
            {
                var node1 = (XmlElement)node;
                // GetAttribute returns an empty string when the attribute is missing, so the key
                // falls back to the name attribute; <field name="a" xfdf:original="b">1</field>
                // stores b=1.
                var originalName = node1.GetAttribute("xfdf:original");
                if (string.IsNullOrEmpty(originalName))
                    originalName = node1.Attributes["name"].Value;
                _postVars[originalName] = node1.InnerText;
            }
            else
            {
                // Other elements use their tag name as the key, so <amount>5</amount> stores
                // amount=5; a later element with the same name overwrites the earlier one.
                var e = (XmlElement)node;
                _postVars[e.Name] = e.InnerText;
            }
            _parseXmlParms(node.NextSibling, postVars);
        }

        /// <summary>
        /// Reads exactly Content-Length bytes of body as UTF-8 and gives the raw text, together
        /// with the query arguments, to OnPut; the hook's return value decides whether a file
        /// matching the request path is also served.
        /// </summary>
        private void _doPut(string argument)
        {
            // A request without Content-Length passes null here; int.Parse then throws and the
            // worker loop answers with the error page.
            int iLen = int.Parse(_parameters["content-length"]);
            // IE BUG FIX: Wait to make sure the last packet is sent
            UbiCore.Sleep(1000);
            StringBuilder sb = new StringBuilder();
            _getArgs = _urlArgs(argument);
            try
            {
                //we read the stream chunck by chunck, it's slow, that's why we allow to read more than the tcp/ip limit (64k).
                //Indeed, on the same physical computer tcp/ip frames can be much bigger than 64k.
                const int maxBufferSize = 65535;
                byte[] readBuffer = new byte[maxBufferSize];
                int lengthRead = 0;
                while (lengthRead < iLen)
                {
                    // Asks for no more than the bytes still owed, capped at 65535 per read; for a
                    // length of 100000 it asks for 65535 and then 34465.
                    int readSize = (iLen - lengthRead) > maxBufferSize ? maxBufferSize : (iLen - lengthRead);
                    int n = _ns.Read(readBuffer, 0, readSize);

                    // A closed connection ends the loop early and leaves a shorter body.
                    if (n <= 0)
                        break;

                    string stringPacket = Encoding.UTF8.GetString(readBuffer, 0, n);
                    sb.Append(stringPacket);
                    lengthRead += n;
                }
            }
            catch (Exception ex)
            {
                UbiLog.Exception(new UbiException(ex, "error while reading args:"));
            }
            string arguments = sb.ToString();
            bool doResponse = true;
            if (_webServerNotify != null)
                doResponse = _webServerNotify.OnPut(_getArgs, arguments);
            if (doResponse)
                _doResponse(argument);
            // If _doResponse sent a 404, SendOk returns at once, so the client gets only the error
            // headers.
            SendOk();
        }

        private void _doGet(string argument)
        {
            bool doResponse = true;
            _getArgs = _urlArgs(argument);
            // The test runs over the whole argument, query and protocol included, so
            // "/x.html?f=a.pdf" is also sent as PDF; for .asp paths the hook may return false to
            // skip serving a file and buffer its own output instead.
            if (argument.IndexOf(".asp") >= 0)
            {
                if (_webServerNotify != null)
                    doResponse = _webServerNotify.OnGet(_getArgs);
            }
            else if (argument.IndexOf(".pdf") >= 0)
                SetPdfContentType();
            if (doResponse)
                _doResponse(argument);
            SendOk();
        }

        private void _doPost(string argument)
        {
            int iLen = int.Parse(_parameters["content-length"]);
            // IE BUG FIX: Wait to make sure the last packet is sent
            UbiCore.Sleep(1000);
            StringBuilder sb = new StringBuilder();
            string arguments = null;

            _getArgs = _urlArgs(argument);
            try
            {
                //we read the stream chunck by chunck, it's slow, that's why we allow to read more than the tcp/ip limit (64k).
                //Indeed, on the same physical computer tcp/ip frames can be much bigger than 64k.
                const int maxBufferSize = 65535;
                byte[] readBuffer = new byte[maxBufferSize];
                int lengthRead = 0;
                while (lengthRead < iLen)
                {
                    int readSize = (iLen - lengthRead) > maxBufferSize ? maxBufferSize : (iLen - lengthRead);
                    int n = _ns.Read(readBuffer, 0, readSize);

                    if (n <= 0)
                        break;

                    string stringPacket = Encoding.UTF8.GetString(readBuffer, 0, n);
                    sb.Append(stringPacket);
                    lengthRead += n;
                }
            }
            catch (Exception ex)
            {
                UbiLog.Exception(new UbiException(ex, "error while reading args:"));
            }
            _postVars.Clear();
            arguments = sb.ToString();
            // A body containing "<fields" is parsed as XML; any other body is read as url-encoded
            // name=value pairs.
            if (arguments.IndexOf("<fields") >= 0)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, LoadXml fetches no external DTDs or entities.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(arguments);
                    _parseXmlParms(xmlDoc.DocumentElement, _postVars);
                }
                catch (Exception ex)
                {
                    // Malformed XML leaves _postVars empty or partly filled, and OnPost is still
                    // called.
                    UbiLog.Exception(new UbiException(ex, "error decoding XML result:"));
                }
            }
            else
            {
                int iStartPos = 0;
                while (iStartPos < arguments.Length)
                {
                    // Splits on '&' and then on the first '='; "a=1&b=x%20y" gives a=1 and b="x
                    // y", and only the values are decoded. A pair with no '=' makes Substring
                    // throw, so the request ends in the error page.
                    int iEndPos = arguments.IndexOf("&", iStartPos);
                    if (iEndPos < 0) iEndPos = arguments.Length;
                    string pair = arguments.Substring(iStartPos, iEndPos - iStartPos);
                    int iEqPos = pair.IndexOf("=");
                    string attrName = pair.Substring(0, iEqPos);
                    string value = HttpUtility.UrlDecode(pair.Substring(iEqPos + 1));
                    _postVars[attrName] = value;
                    iStartPos = iEndPos + 1;
                }
            }
            bool doResponse = true;
            if (_webServerNotify != null)
                doResponse = _webServerNotify.OnPost(_getArgs, _postVars);

            if (doResponse)
                _doResponse(argument);
            SendOk();
        }

        private Socket _acceptConnection()
        {
            // Listen is called before every Accept with a backlog of 1, so at most one further
            // connection waits while a request is handled.
            _serverSock.Listen(1);
            Socket connection = _serverSock.Accept();
            _ns = new NetworkStream(connection, FileAccess.ReadWrite, true);
            var remoteEndPoint = (IPEndPoint)connection.RemoteEndPoint;
            CurrentAddress = remoteEndPoint.Address;
            try
            {
                // Reverse DNS lookup for each connection; when the lookup fails, the textual IP
                // address stands in as the host name.
                HostName = Dns.GetHostByAddress(CurrentAddress).HostName;
            }
            catch (SocketException)
            {
                HostName = CurrentAddress.ToString();
            }
            return connection;
        }

        /// <summary>
        /// Maps the request path to a file: GetUrl decodes it, the leading slash is dropped, and an
        /// empty path becomes index.html, so "GET / HTTP/1.1" serves WebRootPath/index.html.
        /// </summary>
        private void _doResponse(string argument)
        {
            string url = GetUrl(argument);
            if (url.StartsWith("/")) url = url.Substring(1);
            // no page specified
            if (url.Length == 0) url = _defaultPageName;
            string path = Path.Combine(WebRootPath, url);
            // A path that resolves outside the root, such as "/../x.txt", or that names no
            // existing file gets a 404 with an empty body.
            if (_isUnderRoot(WebRootPath, path) && File.Exists(path))
                SendFile(path);
            else
                SendError(404, "File Not Found");
        }

        /// <summary>
        /// GetFullPath resolves ".." segments before the prefix test, and the added trailing
        /// separator stops a root of "/www" from matching "/www2/file"; an empty root means the
        /// current directory, and case is ignored.
        /// </summary>
        private static bool _isUnderRoot(string root, string path)
        {
            string rootFull = Path.GetFullPath(string.IsNullOrEmpty(root) ? "." : root);
            if (!rootFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                rootFull += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(rootFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The text goes through SendString and is ASCII-encoded, so non-ASCII characters in the
        /// exception text arrive as '?'.
        /// </summary>
        private void _doResponse(Exception ex)
        {
            SendString("<html>");
            SendString("<body>");
            SendString("<p>");
            SendString("an error occured");
            SendString("</p>");
            SendString("<pre>");
            SendString("Error:" + ex);
            SendString("</pre>");
            SendString("</body>");
            SendString("</html>");
        }

        /// <summary>
        /// Reads lines until the first empty one, which ends the headers, or until the stream ends.
        /// The first line is returned as the request line, and each later "Name: value" line is
        /// stored unless that name is already present; lines with no colon or a leading colon are
        /// ignored.
        /// </summary>
        private string _getCommand()
        {
            _parameters.Clear();
            string res = "";
            bool firstLine = true;
            try
            {
                for (string l = ""; (l = _readLine()) != null && l.Length > 0;)
                {
                    if (firstLine)
                    {
                        res = l;
                        firstLine = false;
                    }
                    else
                    {
                        int iColon = l.IndexOf(":");
                        if (iColon > 0)
                        {
                            string varName = l.Substring(0, iColon).Trim();
                            if (!_parameters.ContainsKey(varName))
                                _parameters.Add(l.Substring(0, iColon).Trim(), l.Substring(iColon + 1).Trim());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw new UbiException(exception, "can't decode Command");
            }
            return res;
        }

        /// <summary>
        /// Ends a line at LF, at CRLF or at the end of the stream, and never returns null. A CR
        /// followed by a byte other than LF is dropped and that byte is kept. A line longer than
        /// the buffer throws, and _getCommand wraps the exception.
        /// </summary>
        private string _readLine()
        {
            int iLen = 0;
            while (true)
            {
                int i = _ns.ReadByte();
                if ((i < 0) || (i == '\n')) break;
                if (i == '\r')
                {
                    i = _ns.ReadByte();
                    if (i == '\n') break;
                }
                _lineBuffer[iLen] = (byte)i;
                iLen++;
            }
            return Encoding.UTF8.GetString(_lineBuffer, 0, iLen);
        }

        /// <summary>
        /// Returns everything after the method word, so "GET /a.html?x=1 HTTP/1.1" gives
        /// "/a.html?x=1 HTTP/1.1"; the protocol stays attached until GetUrl and _urlArgs cut it
        /// off.
        /// </summary>
        private string _commandArg(string command)
        {
            int pos = 0;
            // skip white space
            while (pos < command.Length && char.IsWhiteSpace(command, pos)) pos++;
            // skip GET POST
            while (pos < command.Length && !char.IsWhiteSpace(command, pos)) pos++;
            if (pos >= command.Length) return string.Empty;
            else return command.Substring(pos).Trim();
        }

        /// <summary>
        /// Keeps characters up to the first '?' or whitespace and decodes only afterwards; the
        /// example above yields "/a.html", and an encoded %3F therefore stays part of the path.
        /// </summary>
        private string GetUrl(string argument)
        {
            var ret = new StringBuilder();
            foreach (var c in argument)
                if (c == '?' || char.IsWhiteSpace(c))
                {
                   break;
                }
                else
                {
                    ret.Append(c);
                }
            return HttpUtility.UrlDecode(ret.ToString());
        }

        /// <summary>
        /// The cut starts one character before "HTTP/" so the space goes too: "/a?x=1&amp;y
        /// HTTP/1.1" gives x=1 and y=y, because a bare name maps to itself. With no '?', the index
        /// is -1 and the path itself becomes an argument, as "/a.html"="/a.html".
        /// </summary>
        private NameValueCollection _urlArgs(string command)
        {
            int iStartArg = command.IndexOf("?");
            string args = command.Substring(iStartArg + 1);
            int iStartHTTP = args.IndexOf("HTTP/");
            if (iStartHTTP >= 0) args = args.Substring(0, iStartHTTP - 1);
            string[] vars = args.Split('&');
            NameValueCollection nv = new NameValueCollection();
            foreach (string varName in vars)
            {
                int iValPos = varName.IndexOf("=");
                string attrName = varName;
                string value = varName;
                if (iValPos >= 0)
                {
                    attrName = varName.Substring(0, iValPos);
                    value = varName.Substring(iValPos + 1);
                }
                nv[HttpUtility.UrlDecode(attrName)] = HttpUtility.UrlDecode(value);
            }
            return nv;
        }

        /// <summary>
        /// Copies the whole file into the response buffer in 1 MB reads; nothing reaches the socket
        /// until SendOk, and a file too large for the space left makes the copy throw inside the
        /// wrapped catch.
        /// </summary>
        public void SendFile(string path)
        {
            if (!File.Exists(path))
                throw new UbiException("missing file: sendfile " + path);

            const int bufferfullsize = (1024 * 1024); // the 'normal' max amount of data to read from the disk
            var bigbuf = new byte[bufferfullsize]; // don't keep this in an instance variable, it wastes memory
            try
            {
                int n;
                var fs = File.OpenRead(path);
                while ((n = fs.Read(bigbuf, 0, bufferfullsize)) > 0)
                {
                    Array.Copy(bigbuf, 0, _responseBuffer, _responseOffset, n);
                    _responseOffset += n;
                }
                fs.Close();
            }
            catch (Exception e)
            {
                throw new UbiException(e, "can't send the file " + path);
            }
        }

        /// <summary>
        /// Appends to the buffered body, so the text goes out only with SendOk's Content-length.
        /// </summary>
        public void SendString(string msg)
        {
            var strsend = Encoding.ASCII.GetBytes(msg);
            strsend.CopyTo(_responseBuffer, _responseOffset);
            _responseOffset += strsend.Length;
        }
        /// <summary>
        /// Writes straight to the stream, which is why the headers reach the client before the
        /// buffered body.
        /// </summary>
        public void SendStringUnbuffered(string msg)
        {
            var strsend = Encoding.ASCII.GetBytes(msg);
            try
            {
                SendBuffer(strsend, strsend.Length);
            }
            catch (Exception e)
            {
                throw new UbiException(e, "can't send response");
            }


        }

        public void SendBuffer(byte[] buff, int buffLength)
        {
            _ns.Write(buff, 0, buffLength);
        }

        /// <summary>
        /// Writes a full header block with an empty body, using local time in the default format
        /// for Date; the buffered body is never sent for this request, because SendOk then returns
        /// at once.
        /// </summary>
        private void SendError(int errno, string errString)
        {
            SendStringUnbuffered(string.Format("HTTP/1.1 {0} {1}\r\n", errno, errString));
            SendStringUnbuffered(string.Format("Date:{0}\r\n", DateTime.Now));
            SendStringUnbuffered(string.Format("Server:{0}\r\n", serverID));
            SendStringUnbuffered("Content-Type: text/html; charset=utf-8\r\n");
            SendStringUnbuffered("Connection: close\r\n");
            SendStringUnbuffered("Content-length: 0\r\n");
            SendStringUnbuffered("\r\n");
            _errorSent = true;
        }

        /// <summary>
        /// Content-length is the number of buffered body bytes, so a 2048-byte file gives
        /// "Content-length: 2048", and the headers match the bytes written after them.
        /// </summary>
        public void SendOk()
        {
            if (_errorSent) return;
            SendStringUnbuffered("HTTP/1.1 200 OK\r\n");
            SendStringUnbuffered(string.Format("Date:{0}\r\n", DateTime.Now));
            SendStringUnbuffered(string.Format("Server:{0}\r\n", serverID));
            SendStringUnbuffered(_contentType + "\r\n");
            SendStringUnbuffered("Content-length: " + _responseOffset + "\r\n");
            SendStringUnbuffered("\r\n");
            try
            {
                SendBuffer(_responseBuffer, _responseOffset);
            }
            catch (Exception ex)
            {
                throw new UbiException(ex, "can't send response");
            }
        }

        /// <summary>
        /// The chosen type applies only to the next SendOk; these setters are public, so code
        /// outside the class can switch the type before a request is answered.
        /// </summary>
        public void SetHtmlContentType()
        {
            _contentType = "Content-Type: text/html; charset=utf-8";
        }

        public void SetHtmlContentTypeIso()
        {
            _contentType = "Content-Type: text/html; charset=iso-8859-1";
        }

        public void SetPdfContentType()
        {
            _contentType = "Content-Type: application/pdf";
        }

    }
}
