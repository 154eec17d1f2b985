/*
 * Wraps HttpWebRequest to send GET, POST, PUT and DELETE calls, multipart file uploads and whole
 * or resumed file downloads, and packs each outcome into an HttpResult. Most request methods build
 * their request the same way: FormatUrl adds a scheme, GetWebProxy and GetCredentials pick the
 * proxy and credentials from the constructor values, and the certificate callback and
 * AuthorizationHeader are attached when set. GetResponseStream unpacks gzip or deflate bodies
 * where a method reads through it. Exceptions caught in the request methods go to HandleException,
 * which either rethrows them or turns them into a failed result, and most methods then log the URL
 * and status code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using CalneLia.Core.Log;

namespace CalneLia.Core.Net.Http
{
    /// <summary>
    /// Holds only configuration from the constructors and settable properties. Each call creates
    /// its own HttpWebRequest, so nothing carries from one request to the next except the
    /// process-wide ServicePointManager and default-proxy settings changed here.
    /// </summary>
    public sealed class HttpClient : IHttpClient
    {
        /// <summary>
        /// Null when the instance is built without a logger, in which case LogDebug writes nothing.
        /// </summary>
        private readonly ILogger logger;
        /// <summary>
        /// Opens each multipart part; with "--" appended it closes the body.
        /// </summary>
        private const string Boundary = "--AaB03x";
        /// <summary>
        /// Expect100Continue is a process-wide ServicePointManager setting, so building any
        /// instance turns it off for every later request in the process, and POST bodies are then
        /// sent without waiting for a 100 Continue reply.
        /// </summary>
        public HttpClient()
        {
            ServicePointManager.Expect100Continue = false;
            this.UseProxy = false;
        }

        public HttpClient(ILogger logger)
        {
            ServicePointManager.Expect100Continue = false;
            this.UseProxy = false;
            this.logger = logger;
        }

        public HttpClient(ILogger logger, string login, string password) : this(logger)
        {
            this.Login = login;
            this.Password = password;
        }

        /// <summary>
        /// Login and Password are only used when both are non-empty; see GetCredentials.
        /// </summary>
        public HttpClient(string login, string password) : this()
        {
            this.Login = login;
            this.Password = password;
        }

        /// <summary>
        /// UseProxy becomes true only when both proxyUrl and proxyLogin are non-empty. For example,
        /// a proxy URL with an empty login leaves UseProxy false, so the proxy values are ignored
        /// and WebRequest.DefaultWebProxy is used instead.
        /// </summary>
        public HttpClient(string login, string password, string proxyUrl, string proxyLogin, string proxyPassword) : this(login,password)
        {
            this.ProxyUrl = proxyUrl;
            this.ProxyLogin = proxyLogin;
            this.ProxyPassword = proxyPassword;

            this.UseProxy = !string.IsNullOrEmpty(this.ProxyUrl) && !string.IsNullOrEmpty(this.ProxyLogin);
        }
        public bool UseProxy { get; }

        public string ProxyUrl { get; }

        public string ProxyLogin { get; }

        public string ProxyPassword { get; }

        public string Login { get; }

        public string Password { get; }

        /// <summary>
        /// When non-empty, sent as the raw Authorization header value on the requests these methods
        /// build (GetFileSize excepted), in addition to any Credentials.
        /// </summary>
        public string AuthorizationHeader { get; set; }

        /// <summary>
        /// When true, a final 401 from HandleException or Unauthorized is thrown as
        /// AuthorizationException instead of being returned.
        /// </summary>
        public bool ThrowAuthorizationException { get; set; }
        /// <summary>
        /// When true, HandleException rethrows the caught exception, so request methods throw
        /// rather than return a failed HttpResult; this is checked before the 401 rule.
        /// </summary>
        public bool ThrowException { get; set; }

        /// <summary>
        /// Added to the request's ServerCertificateValidationCallback in CallService,
        /// PostDataFile(url, inputFile), SendRequest and both GetDataFile variants; null adds
        /// nothing.
        /// </summary>
        public RemoteCertificateValidationCallback CertificateValidationCallback { get; private set; }
        public void SetCertificateValidationCallback(RemoteCertificateValidationCallback certificateValidationCallback)
        {
            CertificateValidationCallback = certificateValidationCallback;
        }

        /// <summary>
        /// Defaults to MimeType.Text, which makes FormatUrl point an "indexXml.asp" URL at
        /// "index.asp".
        /// </summary>
        public HttpResult CallService(string url, string service, string method, string inputFile, string outputFile, string attachmentFile)
        {
            return CallService(url, service, method, inputFile, outputFile, attachmentFile, MimeType.Text);
        }
        /// <summary>
        /// Uploads inputFile, and attachmentFile when given, as a multipart POST, reads the whole
        /// reply as text, writes it to outputFile and also returns it in Result. The service
        /// selector goes into the query string: service "S" and method "M" give "?service=S_M",
        /// appended after FormatUrl has set the scheme and page name.
        /// </summary>
        public HttpResult CallService(
            string url, string service, string method, string inputFile, string outputFile, string attachmentFile, MimeType mimeType)
        {
            string callUrl = FormatUrl(url, mimeType) + "?service=" + service + "_" + method;
            // Reused: it first holds the request body stream and later the response stream, so the
            // finally block closes whichever one it holds on exit.
            Stream requestStream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(callUrl));
                request.Method = "POST";
                request.Proxy = GetWebProxy(url);
                request.Credentials = GetCredentials(this.Login, this.Password);
                if (this.CertificateValidationCallback != null)
                {
                    request.ServerCertificateValidationCallback += this.CertificateValidationCallback;
                }

                if (!string.IsNullOrEmpty(this.AuthorizationHeader))
                {
                    request.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }

                // Every part starts and ends with the Boundary string exactly as it is written
                // here, so the header declares the boundary without its leading "--".
                request.ContentType = "multipart/form-data; boundary=" + Boundary.Substring(2);
                requestStream = request.GetRequestStream();
                StringBuilder sb = new StringBuilder();

                // write the header as separate UTF-8 encoded sequence of bytes 
                sb.Append(Boundary);
                sb.AppendLine();
                // filename carries the inputFile argument exactly as passed, including any
                // directory part.
                sb.AppendFormat("Content-Disposition: attachment; name=\"FILE1\"; filename=\"{0}\"",inputFile);
                sb.AppendLine();
                sb.Append("Content-Type: text/plain");
                sb.AppendLine();
                sb.AppendLine();
                // The input file is decoded as text and re-encoded as UTF-8 with the part headers,
                // so the bytes sent can differ from the file's bytes when the file is not UTF-8.
                sb.Append(File.ReadAllText(inputFile));
                sb.AppendLine();
                // Without an attachment this part is the last one, so the closing delimiter
                // (Boundary plus "--") ends the body; otherwise a plain Boundary opens the second
                // part.
                sb.Append(string.IsNullOrEmpty(attachmentFile) ? Boundary + "--" : Boundary);
                byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());

                // write the data to our request
                requestStream.Write(bytes, 0, bytes.Length);

                // write the attachmentFile file data to our request
                if (!string.IsNullOrEmpty(attachmentFile))
                {
                    sb = new StringBuilder();
                    // Starts with a line break because the preceding Boundary was written without
                    // one.
                    sb.AppendLine();
                    sb.AppendFormat("Content-Disposition: attachment; name=\"FILE2\"; filename=\"{0}\"",attachmentFile);
                    sb.AppendLine();
                    sb.Append("Content-Transfer-Encoding: binary");
                    sb.AppendLine();
                    // Only the declared type differs from PostDataFile, which says
                    // application/zip; in both methods the file bytes are sent exactly as read.
                    sb.Append("Content-Type: application/gzip");
                    sb.AppendLine();
                    sb.AppendLine();

                    // send the header
                    bytes = Encoding.UTF8.GetBytes(sb.ToString());
                    requestStream.Write(bytes, 0, bytes.Length);

                    // send the data
                    byte[] buffer = File.ReadAllBytes(attachmentFile);
                    // The attachment has been read whole into memory and is written unchanged; a
                    // line break and the closing delimiter then end the body.
                    requestStream.Write(buffer, 0, buffer.Length);

                    sb = new StringBuilder();
                    sb.AppendLine();
                    sb.Append(Boundary + "--");

                    // End boundary
                    bytes = Encoding.UTF8.GetBytes(sb.ToString());
                    requestStream.Write(bytes, 0, bytes.Length);
                }

                // Close the request stream
                requestStream.Close();

                // retrieve the response
                response = (HttpWebResponse)request.GetResponse();

                // get the stream back
                requestStream = response.GetResponseStream();

                // get stream reader
                sr = new StreamReader(requestStream);

                // put the responses into a string
                string sHTML = sr.ReadToEnd();

                // write the response (HTML) to a file
                File.WriteAllText(outputFile, sHTML);

                // Result holds the same text that was just saved to outputFile; this reply is read
                // without decompression.
                return new HttpResult { Result = sHTML, StatusCode = (int)response.StatusCode, Status = HttpResultStatus.Success };
            }
            catch (Exception ex)
            {
                // Missing files, connection errors and HTTP error statuses all land here and
                // become a failed HttpResult, unless ThrowException or the 401 rule makes
                // HandleException throw.
                return HandleException(ex);
            }
            finally
            {
                // Closes the reader, then the stream requestStream holds at exit, then the
                // response; each can still be null when the failure came earlier.
                if (sr != null)
                {
                    sr.Close();
                }
                if (requestStream != null)
                {
                    requestStream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }
        /// <summary>
        /// Sends the same multipart body as CallService to the formatted URL, with the attachment
        /// declared as application/zip. When the reply has a positive Content-Length, its body is
        /// saved raw to outputFile. Result holds the outputFile path rather than the content.
        /// </summary>
        public HttpResult PostDataFile(string url, string inputFile, string attachmentFile, string outputFile)
        {
            HttpResult result;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                request.Method = "POST";
                request.Proxy = this.GetWebProxy(url);
                request.Credentials = GetCredentials(this.Login, this.Password);
                if (!string.IsNullOrEmpty(this.AuthorizationHeader))
                {
                    request.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }

                request.ContentType = "multipart/form-data; boundary=" + Boundary.Substring(2);
                Stream requestStream = request.GetRequestStream();
                StringBuilder sb = new StringBuilder();

                // write the header as separate UTF-8 encoded sequence of bytes 
                sb.Append(Boundary);
                sb.AppendLine();
                sb.AppendFormat("Content-Disposition: attachment; name=\"FILE1\"; filename=\"{0}\"", inputFile);
                sb.AppendLine();
                sb.Append("Content-Type: text/plain");
                sb.AppendLine();
                sb.AppendLine();
                sb.Append(File.ReadAllText(inputFile));
                sb.AppendLine();
                // As in CallService, the closing delimiter goes here only when no attachment part
                // follows.
                sb.Append(string.IsNullOrEmpty(attachmentFile) ? Boundary + "--" : Boundary);
                byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());

                // write the data to our request
                requestStream.Write(bytes, 0, bytes.Length);

                // write the attachment file data to our request
                if (!string.IsNullOrEmpty(attachmentFile))
                {
                    sb = new StringBuilder();
                    sb.AppendLine();
                    sb.AppendFormat("Content-Disposition: attachment; name=\"FILE2\"; filename=\"{0}\"", attachmentFile);
                    sb.AppendLine();
                    sb.Append("Content-Transfer-Encoding: binary");
                    sb.AppendLine();
                    sb.Append("Content-Type: application/zip");
                    sb.AppendLine();
                    sb.AppendLine();

                    // send the header
                    bytes = Encoding.UTF8.GetBytes(sb.ToString());
                    requestStream.Write(bytes, 0, bytes.Length);

                    // send the data
                    byte[] buffer = File.ReadAllBytes(attachmentFile);
                    requestStream.Write(buffer, 0, buffer.Length);

                    sb = new StringBuilder();
                    sb.AppendLine();
                    sb.Append(Boundary + "--");

                    // End boundary
                    bytes = Encoding.UTF8.GetBytes(sb.ToString());
                    requestStream.Write(bytes, 0, bytes.Length);
                }

                // Close the request stream
                requestStream.Close();

                // retrieve the response
                result = new HttpResult { Result = outputFile };
                // Result and its Status are set apart: the object is created before GetResponse,
                // and Status is set only once the whole body has been written.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    result.StatusCode = (int)response.StatusCode;

                    // A reply without a Content-Length header reports -1 and an empty one reports
                    // 0; both leave outputFile untouched while success is still reported.
                    if (response.ContentLength > 0)
                    {
                        // get the stream
                        using (requestStream = response.GetResponseStream())
                        {
                            // write the data to file
                            using (FileStream fileStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
                            {
                                int readCount;
                                // Copies in 1024-byte chunks straight from the response stream, so
                                // the bytes are saved exactly as received, with no decompression.
                                byte[] buffer = new byte[1024];
                                while ((readCount = requestStream.Read(buffer, 0, 1024)) > 0)
                                {
                                    fileStream.Write(buffer, 0, readCount);
                                }
                            }
                        }
                    }
                }

                // Reached only after the response has been fully handled; Result still holds the
                // outputFile path.
                result.Status = HttpResultStatus.Success;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            // Logged after both success and failure, as long as nothing was rethrown; on failure
            // StatusCode is the HTTP error code or 500.
            LogDebug(string.Format("PostDataFile\t{0}\t{1}", url, result.StatusCode));

            return result;
        }

        /// <summary>
        /// Streams the file's raw bytes as the body under an application/x-www-form-urlencoded
        /// label, with no encoding applied. The decompressed reply text goes in Result, and Result
        /// stays null when the reply has no positive Content-Length.
        /// </summary>
        public HttpResult PostDataFile(string url, string inputFile)
        {
            HttpResult result;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                request.Method = "POST";
                request.Proxy = this.GetWebProxy(url);
                request.Credentials = GetCredentials(this.Login, this.Password);
                if (CertificateValidationCallback != null)
                {
                    request.ServerCertificateValidationCallback += CertificateValidationCallback;
                }
                if (!string.IsNullOrEmpty(this.AuthorizationHeader))
                {
                    request.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }

                request.ContentType = "application/x-www-form-urlencoded";

                using (Stream requestStream = request.GetRequestStream())
                {
                    using (FileStream fileStream = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
                    {
                        int readCount;
                        byte[] buffer = new byte[1024];
                        // Copies in 1024-byte chunks, so the input file is never held in memory
                        // whole.
                        while ((readCount = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            requestStream.Write(buffer, 0, readCount);
                        }
                        fileStream.Close();
                    }
                    requestStream.Close();
                }

                // Status is set before the response is read; if GetResponse or reading fails, the
                // catch block replaces this whole object.
                result = new HttpResult { Status = HttpResultStatus.Success };
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    result.StatusCode = (int)response.StatusCode;

                    // Tested on the raw header value, so a compressed body still counts by its
                    // compressed length, while a reply without Content-Length (-1) leaves Result
                    // null.
                    if (response.ContentLength > 0)
                    {
                        // get the stream
                        using (Stream requestStream = this.GetResponseStream(response))
                        {
                            // get stream reader
                            StreamReader sr = new StreamReader(requestStream);

                            // put the responses into a string
                            result.Result = sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            LogDebug(string.Format("PostDataFile\t{0}\t{1}", url, result.StatusCode));

            return result;
        }

        /// <summary>
        /// Sends a HEAD request and returns the Content-Length header as an int, or 0 when the
        /// header is missing or will not parse, for example a size above int.MaxValue. It uses
        /// plain WebRequest defaults, so this client's proxy, credentials, headers and certificate
        /// callback are not applied, and exceptions are not caught.
        /// </summary>
        public int GetFileSize(string url)
        {
            var webRequest = WebRequest.Create(url??"");
            webRequest.Method = "HEAD";

            using (var webResponse = webRequest.GetResponse())
            {
               if (int.TryParse(webResponse.Headers.Get("Content-Length"), out int contentLength))
                {
                    return contentLength;
                }
            }

            return 0;
        }

        /// <summary>
        /// Resumes a download: it asks for the bytes from sizeToStart to the end and appends a 206
        /// reply to outputFile. For a 600-byte file with 400 bytes already on disk, sizeToStart 400
        /// requests bytes 400 to 599. Result holds outputFile.
        /// </summary>
        public HttpResult GetDataFile(string url, string outputFile, long sizeToStart) 
        {
            HttpResult result;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                request.Method = HttpMethod.GET.ToString();
                request.Proxy = GetWebProxy(url);
                request.Credentials = GetCredentials(this.Login, this.Password);
                if (this.CertificateValidationCallback != null)
                {
                    request.ServerCertificateValidationCallback += this.CertificateValidationCallback;
                }
                if (!string.IsNullOrEmpty(this.AuthorizationHeader))
                {
                    request.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }
                // The offset must equal the number of bytes already in outputFile, or the appended
                // file will not match the remote one.
                request.AddRange(sizeToStart);

                result = new HttpResult();
                result.Result = outputFile;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                   result.StatusCode = (int)response.StatusCode;

                    switch (result.StatusCode)
                    {
                        // A 200 means the server ignored the range, so the partial file is deleted
                        // and the whole file is downloaded again with a fresh request; a failed
                        // second download is returned as the result.
                        case ((int)HttpStatusCode.OK):
                            {
                                File.Delete(outputFile);
                                HttpResult fullResult = GetDataFile(url, outputFile);
                                if (fullResult.Status != HttpResultStatus.Success)
                                {
                                    return fullResult;
                                }
                                // When the full download succeeds, the original result is kept,
                                // with StatusCode 200 and Result outputFile.
                                break;
                            }
                        case ((int)HttpStatusCode.PartialContent):
                            // Without a positive Content-Length nothing is appended, but success
                            // is still reported.
                            if (response.ContentLength > 0)
                            {
                                // get the stream
                                using (Stream stream = GetResponseStream(response))
                                {
                                    // Append mode creates outputFile if it does not exist yet and
                                    // otherwise writes after its current end. The body goes
                                    // through GetResponseStream, so a compressed reply is stored
                                    // decompressed.
                                    using (FileStream fileStream = new FileStream(outputFile, FileMode.Append, FileAccess.Write))
                                    {
                                        int readCount;
                                        byte[] buffer = new byte[1024];
                                        while ((readCount = stream.Read(buffer, 0, 1024)) > 0)
                                        {
                                            fileStream.Write(buffer, 0, readCount);
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }

                // Also reached for statuses other than 200 and 206 that GetResponse does not throw
                // on; those write nothing.
                result.Status = HttpResultStatus.Success;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            LogDebug(string.Format("GetDataFile\t{0} {1}", url, result.StatusCode));

            return result;
        }

        /// <summary>
        /// Passes withContentLength true, so a reply needs a positive Content-Length before
        /// anything is written.
        /// </summary>
        public HttpResult GetDataFile(string url, string outputFile)
        {
            return GetDataFile(url, outputFile, true);
        }

        /// <summary>
        /// Downloads the whole reply into outputFile, replacing any earlier content, and returns
        /// the response Content-Type in Result. With withContentLength false, replies without a
        /// Content-Length header are written too; with true, only replies whose length is above 0
        /// are. A 204 reply never creates or truncates the file.
        /// </summary>
        public HttpResult GetDataFile(string url, string outputFile, bool withContentLength)
        {
            HttpResult result;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                request.Method = HttpMethod.GET.ToString();
                request.Proxy = GetWebProxy(url);
                request.Credentials = GetCredentials(this.Login, this.Password);
                if (this.CertificateValidationCallback != null)
                {
                    request.ServerCertificateValidationCallback += this.CertificateValidationCallback;
                }
                if (!string.IsNullOrEmpty(this.AuthorizationHeader))
                {
                    request.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }
                result = new HttpResult();
                result.Result = outputFile;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    result.StatusCode = (int)response.StatusCode;
                    // Replaces the outputFile value set just above, so a successful call reports
                    // the content type; after a failure HandleException supplies Result instead.
                    result.Result = response.ContentType;
                    // Example: a 200 reply without Content-Length has ContentLength -1, so with
                    // withContentLength true the test fails and no file is written, while with
                    // false the file is written.
                    if ((result.StatusCode != (int)HttpStatusCode.NoContent) && (!withContentLength || response.ContentLength > 0))
                    {
                        // get the stream
                        using (Stream stream = this.GetResponseStream(response))
                        {
                            // write the data to file
                            using (FileStream fileStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
                            {
                                int readCount;
                                byte[] buffer = new byte[1024];
                                while ((readCount = stream.Read(buffer, 0, 1024)) > 0)
                                {
                                    fileStream.Write(buffer, 0, readCount);
                                }
                            }
                        }
                    }
                }

                result.Status = HttpResultStatus.Success;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            LogDebug(string.Format("GetDataFile\t{0}\t{1}", url, result.StatusCode));

            return result;
        }

        /// <summary>
        /// GET through SendRequest with no body and an application/json content type.
        /// </summary>
        public HttpResult GetData(string url)
        {
            return SendRequest(url, HttpMethod.GET);
        }
        /// <summary>
        /// Uses a text/plain content type; the extra headers go through SendRequest, including its
        /// special handling of Accept.
        /// </summary>
        public HttpResult GetData(string url, Dictionary<string, string> headers)
        {
            return SendRequest(url, HttpMethod.GET, null, MimeType.Text, headers);
        }

        /// <summary>
        /// DELETE with no body and an application/json content type.
        /// </summary>
        public HttpResult DeleteData(string url)
        {
            return SendRequest(url, HttpMethod.DELETE);
        }

        /// <summary>
        /// Shortcut for calls without a body; the JSON content type is still set on the request.
        /// </summary>
        public HttpResult SendRequest(string url, HttpMethod method)
        {
            return SendRequest(url, method, null, MimeType.Json, null);
        }


        public HttpResult PostData(string url, string data, MimeType type)
        {
            return PostData(url, data, type, null);
        }

        /// <summary>
        /// The string is sent as UTF-8 bytes; a null string makes GetBytes throw here, outside
        /// SendRequest's error handling.
        /// </summary>
        public HttpResult PostData(string url, string data, MimeType type, Dictionary<string, string> headers)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            return SendRequest(url, HttpMethod.POST, bytes, type, headers);
        }

        public HttpResult PostData(string url, byte[] data, MimeType type)
        {
            return PostData(url, data, type, null);
        }

        public HttpResult PostData(string url, byte[] data, MimeType type, Dictionary<string, string> headers)
        {
            return SendRequest(url, HttpMethod.POST, data, type, headers);
        }

        public HttpResult PutData(string url, string data, MimeType type)
        {
            return PutData(url, data, type, null);
        }

        /// <summary>
        /// Same UTF-8 conversion as the string PostData, with PUT as the method.
        /// </summary>
        public HttpResult PutData(string url, string data, MimeType type, Dictionary<string, string> headers)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            return SendRequest(url, HttpMethod.PUT, bytes, type, headers);
        }

        public HttpResult PutData(string url, byte[] data, MimeType type)
        {
            return PutData(url, data, type, null);
        }

        public HttpResult PutData(string url, byte[] data, MimeType type, Dictionary<string, string> headers)
        {
            return SendRequest(url, HttpMethod.PUT, data, type, headers);
        }

        /// <summary>
        /// Core of the GET, POST, PUT and DELETE helpers. It builds the request with the shared
        /// settings plus any extra headers, writes data as the body when given, and returns the
        /// whole reply text, decompressed when needed, with the status code and response headers. A
        /// null data sends no body and leaves ContentLength unset.
        /// </summary>
        public HttpResult SendRequest(string url, HttpMethod method, byte[] data, MimeType type, Dictionary<string, string> headers = null)
        {
            HttpResult result;
            Stream stream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                request.Method = method.ToString();
                request.Proxy = this.GetWebProxy(url);
                request.Credentials = GetCredentials(this.Login,this.Password);
                if (this.CertificateValidationCallback != null)
                {
                    request.ServerCertificateValidationCallback += this.CertificateValidationCallback;
                }
                if (!string.IsNullOrEmpty(this.AuthorizationHeader))
                {
                    request.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }

                if (headers != null)
                {
                    // Accept can only be set on HttpWebRequest through its Accept property. Other
                    // restricted names passed here make Headers.Add throw, and that exception is
                    // handled like any other request failure.
                    foreach (var h in headers.ToList())
                    {
                        if(h.Key == "Accept")
                        {
                            request.Accept = h.Value;
                        }
                        else
                        {
                            request.Headers.Add(h.Key, h.Value);
                        }                        
                    }
                }

                // Set for every method, GET and DELETE included; a MimeType with no mapping gives
                // null.
                request.ContentType = this.GetContentType(type);

                if (data != null)
                {
                    // ContentLength must be set before GetRequestStream is called; an empty array
                    // sends a zero-length body.
                    request.ContentLength = data.Length;
                    stream = request.GetRequestStream();
                    stream.Write(data, 0, data.Length);
                    stream.Close();

                }

                // An HTTP error status makes GetResponse throw a WebException, which
                // HandleException turns into a result that carries the error body.
                response = (HttpWebResponse)request.GetResponse();
                stream = this.GetResponseStream(response);
                sr = new StreamReader(stream);
                string sHTML = sr.ReadToEnd();
                // Only this method fills Headers; the other request methods leave it null.
                result = new HttpResult { Result = sHTML, StatusCode = (int)response.StatusCode, Status = HttpResultStatus.Success, Headers = response.Headers };
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            finally
            {
                // Closes the reader, the stream and the response in that order, skipping any that
                // were never created because an earlier step failed.
                if (sr != null)
                {
                    sr.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }

            LogDebug(string.Format("SendRequest\t{0}\t{1}\t{2}", method.ToString(),url, result.StatusCode));

            return result;
        }

        /// <summary>
        /// Wraps the response stream in a GZipStream or DeflateStream when Content-Encoding names
        /// gzip or deflate, so callers read plain bytes; any other encoding passes through
        /// unchanged. Disposing the returned wrapper also disposes the response stream beneath it.
        /// </summary>
        private Stream GetResponseStream(HttpWebResponse response)
        {
            Stream stream = response.GetResponseStream();
            if (response.ContentEncoding.ToLower().Contains("gzip"))
            {
                stream = new GZipStream(stream, CompressionMode.Decompress);
            }
            else if (response.ContentEncoding.ToLower().Contains("deflate"))
            {
                stream = new DeflateStream(stream, CompressionMode.Decompress);
            }

            return stream;
        }

        private string FormatUrl(string url)
        {
            if (!url.StartsWith("http://") && !url.StartsWith("https://"))
            {
                return "http://" + url;
            }
            return url;
        }

        private string FormatUrl(string url, MimeType mimeType)
        {
            string result = url;

            if (!result.StartsWith("http://") && !result.StartsWith("https://"))
            {
                return "http://" + result;
            }

            switch (mimeType)
            {
                case MimeType.Xml:
                    result = result.Replace("index.asp", "indexXml.asp");
                    break;
                case MimeType.Text:
                    result = result.Replace("indexXml.asp", "index.asp");
                    break;
            }

            return result;
        }

        /// <summary>
        /// Maps each MimeType to its Content-Type header value; any value not listed gives null.
        /// </summary>
        private string GetContentType(MimeType type)
        {
            switch (type)
            {
                case MimeType.Text:
                    return "text/plain";
                case MimeType.Xml:
                    return "application/xml";
                case MimeType.Json:
                    return "application/json";
                case MimeType.FormUrlencoded:
                    return "application/x-www-form-urlencoded";
                case MimeType.OctetStream:
                    return "application/octet-stream";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Picks the proxy in three ways. With useProxy and a proxy URL, it builds an explicit
        /// WebProxy with credentials from proxyLogin. With useProxy and no proxy URL, it uses the
        /// system proxy read from a request to url, with default network credentials. Without
        /// useProxy, it uses WebRequest.DefaultWebProxy with those same default credentials.
        /// </summary>
        private IWebProxy GetWebProxy(string url, bool useProxy, string urlProxy, string proxyLogin, string proxyPwd)
        {
            if (useProxy)
            {
                if (!string.IsNullOrEmpty(urlProxy))
                {
                    string login = proxyLogin;
                    string pwd = proxyPwd;
                    string domain = null;
                    var webProxy = new WebProxy(urlProxy);
                    if (login.Length > 0)
                    {
                        if (login.Contains(@"\"))
                        {
                            int index = login.IndexOf(@"\");
                            domain = login.Substring(0, index);
                            login = login.Substring(index + 1);
                        }
                        if (!string.IsNullOrEmpty(domain))
                        {
                            webProxy.Credentials = new NetworkCredential(login, pwd, domain);
                        }
                        else
                        {
                            webProxy.Credentials = new NetworkCredential(login, pwd);
                        }
                    }
                    else
                    {
                        webProxy.Credentials = CredentialCache.DefaultCredentials;
                    }
                    // Local addresses also go through the proxy.
                    webProxy.BypassProxyOnLocal = false;
                    return webProxy;
                }
                else
                {
                    // This request is created only to read its default proxy and is never sent.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                    return request.Proxy;

                }
            }
            else
            {
                // DefaultWebProxy is shared by the whole process, so this assignment changes its
                // credentials for every request that uses it.
                var result = WebRequest.DefaultWebProxy;
                result.Credentials = CredentialCache.DefaultNetworkCredentials;
                return result;
            }
        }

        private IWebProxy GetWebProxy(string url)
        {
            return GetWebProxy(url, this.UseProxy, this.ProxyUrl, this.ProxyLogin, this.ProxyPassword);
        }

        /// <summary>
        /// Uses the given login only when both login and password are non-empty; a login with an
        /// empty password, for example, falls back to the default credentials.
        /// </summary>
        private ICredentials GetCredentials(string login, string password)
        {
            if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password))
            {
                return new NetworkCredential(login, password);
            }
            return CredentialCache.DefaultCredentials;
        }

        /// <summary>
        /// Turns an exception into a failed HttpResult with StatusCode 500, keeping the inner
        /// exception when there is one. For an HTTP error reply, the real status code and body
        /// replace those defaults: a 404 with an empty body gives StatusCode 404 and the status
        /// description as Result. ThrowException rethrows before any of this happens, and a final
        /// 401 is thrown as AuthorizationException when ThrowAuthorizationException is set.
        /// </summary>
        private HttpResult HandleException(Exception ex)
        {
            if (this.ThrowException)
            {
                throw ex;
            }

            HttpResult result = new HttpResult { Exception = ex.InnerException == null ? ex : ex.InnerException, Status = HttpResultStatus.Failed, StatusCode = 500 };

            if (ex is WebException)
            {
                WebException we = (WebException)ex;

                // ProtocolError marks a reply that arrived with an HTTP error code; timeouts,
                // name-resolution and connection failures keep StatusCode 500 and a null Result.
                if (we.Status == WebExceptionStatus.ProtocolError)
                {
                    WebResponse webResponse = we.Response;
                    if (webResponse is HttpWebResponse)
                    {
                        HttpWebResponse wr = (HttpWebResponse)webResponse;

                        // The error body is read from the raw stream, with no decompression.
                        using (var stream = wr.GetResponseStream())
                        {
                            using (StreamReader sr = new StreamReader(stream))
                            {
                                string httpResult = sr.ReadToEnd();

                                result.StatusCode = (int)wr.StatusCode;
                                // Falls back to the status description when the error body is
                                // empty.
                                result.Result = string.IsNullOrEmpty(httpResult) ? wr.StatusDescription : httpResult;
                            }
                        }
                    }
                }
            }

            // Tested on the final status code, so only a real 401 reply triggers it, never the 500
            // default.
            if (ThrowAuthorizationException && result.StatusCode == 401)
            {
                throw new AuthorizationException(result);
            }

            return result;
        }

        /// <summary>
        /// Builds a 401 failure without any network call and applies the same
        /// ThrowAuthorizationException rule as HandleException; Exception stays null.
        /// </summary>
        public HttpResult Unauthorized(string message)
        {
            HttpResult result = new HttpResult { Result = message, Status = HttpResultStatus.Failed, StatusCode = 401 };

            if (ThrowAuthorizationException)
            {
                throw new AuthorizationException(result);
            }

            return result;
        }

        private void LogDebug(string message)
        {
            this.logger?.Debug(message);
        }

    }

    /// <summary>
    /// Outcome of a call. StatusCode is the HTTP code, or 500 for a failure with no reply. Result
    /// depends on the method: reply text from SendRequest, CallService and PostDataFile(url,
    /// inputFile); the output path from the multipart PostDataFile and the ranged GetDataFile; the
    /// content type from the other GetDataFile overloads; or the error body after a failure.
    /// </summary>
    public sealed class HttpResult
    {
        /// <summary>
        /// Builds three shared instances that differ only in Status; their properties are settable,
        /// so a change made through one reference is seen by every user of it.
        /// </summary>
        static HttpResult()
        {
            None = new HttpResult();
            None.Status = HttpResultStatus.None;

            Success = new HttpResult();
            Success.Status = HttpResultStatus.Success;

            Failed = new HttpResult();
            Failed.Status = HttpResultStatus.Failed;
        }

        public static HttpResult None { get; private set; }
        public static HttpResult Success { get; private set; }
        public static HttpResult Failed { get; private set; }

        public HttpResultStatus Status { get; set; }
        public int StatusCode { get; set; }
        public string Result { get; set; }
        /// <summary>
        /// Set only by HandleException; holds the inner exception when the caught one has one.
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Filled only by SendRequest, from the response headers.
        /// </summary>
        public WebHeaderCollection Headers { get; set; }
    }
}
