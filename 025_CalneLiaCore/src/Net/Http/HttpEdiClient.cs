using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Text;
using CalneLia.Core.Log;
using CalneLia.Core.Services;

namespace CalneLia.Core.Net.Http
{
    /// <summary>
    /// Connection settings (credentials, proxy, token source, version) are fixed at construction;
    /// AuthorizationHeader, the two throw flags and the certificate callback can be changed later
    /// and are read fresh by each request.
    /// </summary>
    public sealed class HttpEdiClient : IHttpClient
    {
        /// <summary>
        /// Can be null with the parameterless and login-only constructors; LogDebug then does
        /// nothing.
        /// </summary>
        private readonly ILogger logger;
        /// <summary>
        /// Set only by the constructor taking a token manager; read when AuthorizationHeader is
        /// empty by the methods that fall back to a bearer token.
        /// </summary>
        private IEdiTokenManager TokenManager { get; }
        /// <summary>
        /// Sent as the User-Agent, when non-empty, by the same methods that use the token fallback.
        /// </summary>
        private string Version { get; }

        public HttpEdiClient()
        {
            // ServicePointManager is process-wide, so this turns off the "Expect: 100-continue"
            // handshake for every HttpWebRequest in the process, not just this client; POST bodies
            // are then sent without waiting for an interim reply.
            ServicePointManager.Expect100Continue = false;
            UseProxy = false;
        }

        public HttpEdiClient(ILogger logger, IEdiTokenManager tokenManager, string version)
        {
            ServicePointManager.Expect100Continue = false;
            UseProxy = false;
            this.logger = logger;
            TokenManager = tokenManager;
            Version = version;
        }

        public HttpEdiClient(ILogger logger)
        {
            ServicePointManager.Expect100Continue = false;
            UseProxy = false;
            this.logger = logger;
        }

        /// <summary>
        /// Chains to the logger-only constructor, so the process-wide setting and UseProxy=false
        /// are applied first.
        /// </summary>
        public HttpEdiClient(ILogger logger, string login, string password) : this(logger)
        {
            Login = login;
            Password = password;
        }

        public HttpEdiClient(string login, string password) : this()
        {
            Login = login;
            Password = password;
        }

        /// <summary>
        /// Chains through the login constructor and the parameterless one before the proxy values
        /// are stored.
        /// </summary>
        public HttpEdiClient(string login, string password, string proxyUrl, string proxyLogin, string proxyPassword) : this(login, password)
        {
            ProxyUrl = proxyUrl;
            ProxyLogin = proxyLogin;
            ProxyPassword = proxyPassword;
            // The proxy is used only when both URL and login are non-empty; for example a proxy
            // URL with an empty login leaves UseProxy false, so requests use the system default
            // proxy instead.
            UseProxy = !string.IsNullOrEmpty(ProxyUrl) && !string.IsNullOrEmpty(ProxyLogin);
        }

        public bool UseProxy { get; }
        public string ProxyUrl { get; }
        public string ProxyLogin { get; }
        public string ProxyPassword { get; }

        public string Login { get; }
        public string Password { get; }

        /// <summary>
        /// When non-empty it is sent verbatim as the Authorization header and takes precedence over
        /// any token from TokenManager.
        /// </summary>
        public string AuthorizationHeader { get; set; }
        /// <summary>
        /// Read by HandleException and Unauthorized: when set, a 401 result is thrown as
        /// AuthorizationException instead of being returned.
        /// </summary>
        public bool ThrowAuthorizationException { get; set; }
        /// <summary>
        /// Read by HandleException: when set, any caught exception is rethrown and no failed
        /// HttpResult is built.
        /// </summary>
        public bool ThrowException { get; set; }

        /// <summary>
        /// When set, it is added to each request's own validation callback, so it applies per
        /// request rather than process-wide.
        /// </summary>
        public RemoteCertificateValidationCallback CertificateValidationCallback { get; private set; }

        public void SetCertificateValidationCallback(RemoteCertificateValidationCallback certificateValidationCallback)
        {
            CertificateValidationCallback = certificateValidationCallback;
        }

        public HttpResult CallService(string url, string service, string method, string inputFile, string outputFile, string attachmentFile)
        {
            // Text makes FormatUrl point an "indexXml.asp" URL back to "index.asp".
            return CallService(url, service, method, inputFile, outputFile, attachmentFile, MimeType.Text);
        }

        public HttpResult CallService(string url, string service, string method, string inputFile, string outputFile, string attachmentFile, MimeType mimeType)
        {
            // Service and method are joined with an underscore into the query string; for example
            // service "ORD" and method "Send" give "?service=ORD_Send".
            string urlService = FormatUrl(url, mimeType) + "?service=" + service + "_" + method;
            Stream requestStream = null;
            StreamReader streamReader = null;
            HttpWebResponse httpWebResponse = null;

            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(urlService));
                httpWebRequest.Method = "POST";
                httpWebRequest.Proxy = GetWebProxy(url);
                httpWebRequest.Credentials = GetCredentials(Login, Password);
                if (CertificateValidationCallback != null)
                {
                    httpWebRequest.ServerCertificateValidationCallback += CertificateValidationCallback;
                }

                if (!string.IsNullOrEmpty(AuthorizationHeader))
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }

                // Boundary already begins with "--", so it is written as the delimiter line as is
                // and the header declares the boundary without those two dashes.
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + Boundary.Substring(2);
                // Headers must all be set before this call, because opening the request stream
                // commits them.
                requestStream = httpWebRequest.GetRequestStream();

                StringBuilder s = new StringBuilder();
                s.Append(Boundary);
                s.AppendLine();

                // The filename parameter carries inputFile exactly as passed, including any
                // directory part.
                s.AppendFormat("Content-Disposition: attachment; name=\"FILE1\"; filename=\"{0}\"", inputFile);
                s.AppendLine();
                s.Append("Content-Type: text/plain");

                s.AppendLine();
                s.AppendLine();

                // The input is read as text and re-encoded as UTF-8 along with the part headers in
                // a single write.
                s.Append(File.ReadAllText(inputFile));
                s.AppendLine();
                // Without an attachment this delimiter closes the body, so it takes the trailing "--".
                s.Append(string.IsNullOrEmpty(attachmentFile) ? Boundary + "--" : Boundary);

                byte[] bArr = Encoding.UTF8.GetBytes(s.ToString());
                requestStream.Write(bArr, 0, bArr.Length);

                // The attachment part is written in three pieces so its raw bytes go to the stream
                // unchanged, between UTF-8 header text and the closing delimiter.
                if (!string.IsNullOrEmpty(attachmentFile))
                {
                    s = new StringBuilder();
                    s.AppendLine();
                    s.AppendFormat("Content-Disposition: attachment; name=\"FILE2\"; filename=\"{0}\"", attachmentFile);

                    s.AppendLine();

                    s.Append("Content-Transfer-Encoding: binary");
                    s.AppendLine();

                    s.Append("Content-Type: application/gzip");
                    s.AppendLine();
                    s.AppendLine();

                    bArr = Encoding.UTF8.GetBytes(s.ToString());
                    requestStream.Write(bArr, 0, bArr.Length);

                    // The whole attachment is loaded into memory before it is written.
                    bArr = File.ReadAllBytes(attachmentFile);
                    requestStream.Write(bArr, 0, bArr.Length);

                    s = new StringBuilder();
                    s.AppendLine();
                    s.Append(Boundary + "--");

                    bArr = Encoding.UTF8.GetBytes(s.ToString());
                    requestStream.Write(bArr, 0, bArr.Length);
                }

                // Closing the request stream completes the body; GetResponse would otherwise wait
                // on an unfinished upload.
                requestStream.Close();

                // A non-success status makes GetResponse throw a WebException, which
                // HandleException turns into a result carrying the server's status and error body.
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                // The request-stream variable is reused for the response stream so the finally
                // block closes it; it is not passed through GetResponseStream, so compressed
                // responses are not decoded here.
                requestStream = httpWebResponse.GetResponseStream();
                streamReader = new StreamReader(requestStream);

                string sResult = streamReader.ReadToEnd();
                // The body is both written to outputFile, replacing any existing file, and
                // returned in Result.
                File.WriteAllText(outputFile, sResult);

                return new HttpResult { Result = sResult, StatusCode = (int)httpWebResponse.StatusCode, Status = HttpResultStatus.Success };
            }
            catch (Exception ex)
            {
                return HandleException(ex);
            }
            finally
            {
                // Each resource is null-checked because the try block may fail before it was
                // created; closing the reader also closes the stream it wraps.
                if (streamReader != null)
                {
                    streamReader.Close();
                }

                if (requestStream != null)
                {
                    requestStream.Close();
                }

                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }
        }

        /// <summary>
        /// CallService writes it as the delimiter line and declares it without its leading "--";
        /// PostDataFile declares it as is, and its form writes "--" before it.
        /// </summary>
        private const string Boundary = "--AaB03x";

        /// <summary>
        /// Builds a multipart form with MultipartFormDataContent, serializes it to bytes and writes
        /// them to the request, then streams the response body into outputFile; Result holds the
        /// output path, not the response content.
        /// </summary>
        public HttpResult PostDataFile(string url, string inputFile, string attachmentFile, string outputFile)
        {
            HttpResult sResult;
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                httpWebRequest.Method = "POST";
                httpWebRequest.Proxy = GetWebProxy(url);
                httpWebRequest.Credentials = GetCredentials(Login, Password);

                if (!string.IsNullOrEmpty(AuthorizationHeader))
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }
                else
                {
                    // The async token call runs on the thread pool and is blocked on through
                    // Result, so this synchronous method can use it; a failure arrives wrapped in
                    // AggregateException, and HandleException then records its inner exception.
                    var getAccessTokenTask = System.Threading.Tasks.Task.Run(async () => await TokenManager.GetAccessTokenAsync().ConfigureAwait(false));
                    var token = getAccessTokenTask.Result;
                    if (string.IsNullOrEmpty(token))
                    {
                        LogDebug("Token null\t" + token);
                        // No request is sent and Status is not set here; this early return also
                        // skips the debug log at the end of the method.
                        return new HttpResult { StatusCode = 403, Result = "Récupération du jeton impossible." };
                    }
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);
                }

                if (!string.IsNullOrEmpty(Version))
                {
                    httpWebRequest.UserAgent = Version;
                }

                // Unlike CallService the boundary is declared as is, because
                // MultipartFormDataContent writes "--" before it, so each delimiter on the wire
                // reads "----AaB03x".
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + Boundary;


                using (var multipartFormDataContent = new MultipartFormDataContent(Boundary))
                {
                    // The part is always named "request.xml", whatever inputFile is called.
                    var contentItem = new StringContent(File.ReadAllText(inputFile), Encoding.UTF8, "text/plain");
                    contentItem.Headers.Remove("Content-Disposition");
                    // Because a Content-Disposition header is already present, Add keeps this
                    // hand-written value instead of building its own.
                    contentItem.Headers.TryAddWithoutValidation("Content-Disposition", "form-data; name=\"File1\"; filename=\"request.xml\"");
                    multipartFormDataContent.Add(contentItem, "File1", "request.xml");

                    // A null, empty or whitespace-only path sends the form with the request part
                    // only.
                    if (!string.IsNullOrWhiteSpace(attachmentFile))
                    {
                        // FullName resolves a relative path against the current directory.
                        var byteArray = File.ReadAllBytes(new FileInfo(attachmentFile).FullName);
                        if (byteArray != null)
                        {
                            var attachmentContent = new ByteArrayContent(byteArray, 0, byteArray.Length);
                            attachmentContent.Headers.ContentLength = byteArray.Length;
                            // The attachment is declared as application/zip, whereas CallService
                            // declares its attachment as application/gzip.
                            attachmentContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/zip");
                            attachmentContent.Headers.Remove("Content-Disposition");
                            attachmentContent.Headers.TryAddWithoutValidation("Content-Disposition", "form-data; name=\"File2\"; filename=\"attachment.zip\"");
                            multipartFormDataContent.Add(attachmentContent, "File2", "attachment.zip");
                        }
                    }

                    // The boundary is put back unquoted and after a semicolon, matching the header set
                    // on the request at line 230, which is the one actually sent since the form is
                    // serialized to bytes.
                    multipartFormDataContent.Headers.Remove("Content-Type");
                    multipartFormDataContent.Headers.TryAddWithoutValidation("Content-Type", "multipart/form-data; boundary=" + Boundary);

                    // The whole form is serialized in memory, blocking on the async call the same
                    // way as the token fetch.
                    var content = System.Threading.Tasks.Task.Run(async () => await multipartFormDataContent.ReadAsByteArrayAsync().ConfigureAwait(false)).Result;
                    // The request stream is opened only after every header, including the token
                    // and User-Agent, has been set.
                    var requestStream = httpWebRequest.GetRequestStream();
                    requestStream.Write(content, 0, content.Length);
                    requestStream.Close();

                    // Result is set to the output path before the response arrives; a failure
                    // replaces the whole result in the catch block.
                    sResult = new HttpResult { Result = outputFile };

                    using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        // The status code is recorded before the body is copied, so it is known
                        // even if writing the file then fails.
                        sResult.StatusCode = (int)httpWebResponse.StatusCode;

                        // The raw response stream is copied without decompression, unlike methods
                        // that go through GetResponseStream.
                        using (requestStream = httpWebResponse.GetResponseStream())
                        {
                            // FileMode.Create truncates any existing file, so the response
                            // replaces it entirely.
                            using (var fs = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
                            {
                                int readBytes;
                                var buffer = new byte[1024];
                                while ((readBytes = requestStream.Read(buffer, 0, 1024)) > 0)
                                {
                                    fs.Write(buffer, 0, readBytes);
                                }
                            }
                        }
                    }
                }

                // Success is set only after the response has been fully written to disk.
                sResult.Status = HttpResultStatus.Success;
            }
            catch (Exception ex)
            {
                sResult = HandleException(ex);
            }

            // Logged for both success and caught failures.
            LogDebug($"PostDataFile\t{url}\t{sResult.StatusCode}");

            return sResult;
        }

        /// <summary>
        /// Streams inputFile unchanged as the request body and returns the response text; it never
        /// uses TokenManager or Version, so authorization comes only from credentials or
        /// AuthorizationHeader.
        /// </summary>
        public HttpResult PostDataFile(string url, string inputFile)
        {
            HttpResult sResult = null;
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                httpWebRequest.Method = "POST";
                httpWebRequest.Proxy = GetWebProxy(url);
                httpWebRequest.Credentials = GetCredentials(Login, Password);
                if (CertificateValidationCallback != null)
                {
                    httpWebRequest.ServerCertificateValidationCallback += CertificateValidationCallback;
                }

                if (!string.IsNullOrEmpty(AuthorizationHeader))
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }

                // The content type is form-urlencoded, but the file bytes are sent exactly as
                // stored, so the file must already hold encoded form data.
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    using (FileStream fs = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[1024];
                        int readBytes = 0;

                        // The file is copied in 1024-byte chunks, so large inputs are not loaded
                        // into memory.
                        while ((readBytes = fs.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            requestStream.Write(buffer, 0, readBytes);
                        }
                        fs.Close();
                    }

                    requestStream.Close();
                }

                // Success is set before the response is read; if GetResponse throws, the catch
                // block replaces this result.
                sResult = new HttpResult { Status = HttpResultStatus.Success };
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    sResult.StatusCode = (int)httpWebResponse.StatusCode;
                    // ContentLength is -1 when the server sends no length (for example a chunked
                    // reply), in which case the body is not read and Result stays null.
                    if (httpWebResponse.ContentLength > 0)
                    {
                        // GetResponseStream decodes gzip or deflate bodies before they are read as
                        // text.
                        using (Stream requestStream = GetResponseStream(httpWebResponse))
                        {
                            StreamReader streamReader = new StreamReader(requestStream);
                            sResult.Result = streamReader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                sResult = HandleException(ex);
            }

            LogDebug($"PostDataFile\t{url}\t{sResult.StatusCode}");

            return sResult;
        }

        /// <summary>
        /// Sends a HEAD request and returns the Content-Length, or 0 when it is missing or does not
        /// parse as an int, such as a size above int.MaxValue. It uses default request settings,
        /// none of this instance's proxy, credentials or authorization, and lets exceptions reach
        /// the caller.
        /// </summary>
        public int GetFileSize(string url)
        {
            WebRequest request = WebRequest.Create(url ?? "");
            request.Method = "HEAD";
            using (WebResponse response = request.GetResponse())
            {
                if (int.TryParse(response.Headers.Get("Content-Length"), out int contentLength))
                {
                    return contentLength;
                }
            }
            return 0;
        }

        /// <summary>
        /// Resumes a download by asking for bytes from sizeToStart onward and appending them to
        /// outputFile; it uses AuthorizationHeader but not the token fallback, unless it restarts
        /// through the full download.
        /// </summary>
        public HttpResult GetDataFile(string url, string outputFile, long sizeToStart)
        {
            HttpResult sResult;
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                httpWebRequest.Method = HttpMethod.GET.ToString();
                httpWebRequest.Proxy = GetWebProxy(url);
                httpWebRequest.Credentials = GetCredentials(Login, Password);
                if (CertificateValidationCallback != null)
                {
                    httpWebRequest.ServerCertificateValidationCallback += CertificateValidationCallback;
                }

                if (!string.IsNullOrEmpty(AuthorizationHeader))
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }

                // Sends a Range header from that offset to the end; for example 1000 gives
                // "bytes=1000-", while a negative value asks for that many final bytes.
                httpWebRequest.AddRange(sizeToStart);

                sResult = new HttpResult { Result = outputFile };

                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    sResult.StatusCode = (int)httpWebResponse.StatusCode;

                    // Any other status that does not throw leaves the file untouched and still
                    // reports Success.
                    switch (sResult.StatusCode)
                    {
                        case 206:
                            // An unknown length (-1) skips writing even though the server answered
                            // 206.
                            if (httpWebResponse.ContentLength > 0)
                            {
                                using (var requestStream = GetResponseStream(httpWebResponse))
                                {
                                    // Append adds the new bytes after those already on disk, which
                                    // assumes the file holds exactly sizeToStart bytes.
                                    using (var fs = new FileStream(outputFile, FileMode.Append, FileAccess.Write))
                                    {
                                        int readBytes;
                                        var buffer = new byte[1024];
                                        while ((readBytes = requestStream.Read(buffer, 0, 1024)) > 0)
                                        {
                                            fs.Write(buffer, 0, readBytes);
                                        }
                                    }
                                }
                            }
                            break;

                        case 200:
                            // On 200 the partial file is discarded and the whole file is fetched
                            // again through the two-argument overload, which needs a token or
                            // AuthorizationHeader; when that inner call does not succeed with 200,
                            // its result is returned instead of this one.
                            File.Delete(outputFile);
                            var fullResult = GetDataFile(url, outputFile);
                            if (fullResult.Status != HttpResultStatus.Success || fullResult.StatusCode != 200)
                            {
                                return fullResult;
                            }
                            break;
                    }
                }
                // Reached after 206, after a successful full download on 200, or after any other
                // non-throwing status.
                sResult.Status = HttpResultStatus.Success;
            }
            catch (Exception ex)
            {
                sResult = HandleException(ex);
            }

            LogDebug($"GetDataFile\t{url} {sResult.StatusCode}");

            return sResult;
        }

        public HttpResult GetDataFile(string url, string outputFile)
        {
            // Defaults to requiring a positive Content-Length before anything is written.
            return GetDataFile(url, outputFile, true);
        }

        /// <summary>
        /// Downloads the whole resource into outputFile, authorizing with AuthorizationHeader or
        /// else a bearer token from TokenManager; Result ends up holding the response content type,
        /// not the file path.
        /// </summary>
        public HttpResult GetDataFile(string url, string outputFile, bool withContentLength)
        {
            HttpResult httpResult;
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                httpWebRequest.Method = HttpMethod.GET.ToString();
                httpWebRequest.Proxy = GetWebProxy(url);
                httpWebRequest.Credentials = GetCredentials(Login, Password);
                if (CertificateValidationCallback != null)
                {
                    httpWebRequest.ServerCertificateValidationCallback += CertificateValidationCallback;
                }

                if (!string.IsNullOrEmpty(AuthorizationHeader))
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }
                else
                {
                    // Same blocking pattern as in PostDataFile.
                    var getAccessTokenTask = System.Threading.Tasks.Task.Run(async () => await TokenManager.GetAccessTokenAsync());
                    var token = getAccessTokenTask.Result;
                    if (string.IsNullOrEmpty(token))
                    {
                        LogDebug("Token null\t" + token);
                        return new HttpResult { StatusCode = 403, Result = "Récupération du jeton impossible." };
                    }
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);
                }

                if (!string.IsNullOrEmpty(Version))
                {
                    httpWebRequest.UserAgent = Version;
                }

                httpResult = new HttpResult();
                httpResult.Result = outputFile;

                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    httpResult.StatusCode = (int)httpWebResponse.StatusCode;
                    // This overwrites the output path set above; for example a PDF reply leaves
                    // Result as "application/pdf".
                    httpResult.Result = httpWebResponse.ContentType;

                    // Le ContentLenght est = à -1  => fonctionnement normal
                    if (httpResult.StatusCode != 204 && (withContentLength ? httpWebResponse.ContentLength > 0 : true))
                    {

                        using (var requestStream = GetResponseStream(httpWebResponse))
                        {
                            // Create truncates any earlier file, so a full download replaces a
                            // partial one.
                            using (var fs = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
                            {
                                int readBytes;
                                var buffer = new byte[1024];
                                while ((readBytes = requestStream.Read(buffer, 0, 1024)) > 0)
                                {
                                    fs.Write(buffer, 0, readBytes);
                                }
                            }
                        }
                    }
                }
                // Success is set even when the body was skipped, so callers must check StatusCode
                // or the file to know whether anything was written.
                httpResult.Status = HttpResultStatus.Success;
            }
            catch (Exception ex)
            {
                httpResult = HandleException(ex);
            }

            LogDebug($"GetDataFile\t{url}\t{httpResult.StatusCode}");

            return httpResult;
        }

        public HttpResult GetData(string url)
        {
            // Goes through the two-argument SendRequest, so the request declares a JSON content
            // type even though no body is sent.
            return SendRequest(url, HttpMethod.GET);
        }

        public HttpResult GetData(string url, Dictionary<string, string> headers)
        {
            // With headers the declared content type is text/plain instead of JSON.
            return SendRequest(url, HttpMethod.GET, null, MimeType.Text, headers);
        }

        public HttpResult DeleteData(string url)
        {
            // Declares a JSON content type and sends no body.
            return SendRequest(url, HttpMethod.DELETE);
        }

        public HttpResult SendRequest(string url, HttpMethod method)
        {
            // No body and no extra headers; only the verb and JSON content type are set.
            return SendRequest(url, method, null, MimeType.Json, null);
        }

        /// <summary>
        ///     Envoi les données
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="type"></param>
        public HttpResult PostData(string url, string data, MimeType type)
        {
            return PostData(url, data, type, null);
        }

        /// <summary>
        ///     Envoi les données
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="type"></param>
        /// <param name="headers"></param>
        public HttpResult PostData(string url, string data, MimeType type, Dictionary<string, string> headers)
        {
            // The string is encoded as UTF-8 without a byte-order mark; a null data string throws
            // here, before SendRequest's error handling is reached.
            var postArr = Encoding.UTF8.GetBytes(data);

            return SendRequest(url, HttpMethod.POST, postArr, type, headers);
        }

        /// <summary>
        ///     Envoi les données
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="type"></param>
        public HttpResult PostData(string url, byte[] data, MimeType type)
        {
            return PostData(url, data, type, null);
        }

        /// <summary>
        ///     Envoi les données
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="type"></param>
        /// <param name="headers"></param>
        public HttpResult PostData(string url, byte[] data, MimeType type, Dictionary<string, string> headers)
        {
            return SendRequest(url, HttpMethod.POST, data, type, headers);
        }

        public HttpResult PutData(string url, string data, MimeType type)
        {
            return PutData(url, data, type, null);
        }

        public HttpResult PutData(string url, string data, MimeType type, Dictionary<string, string> headers)
        {
            // Same UTF-8 encoding as PostData, with the PUT verb.
            var byteArray = Encoding.UTF8.GetBytes(data);

            return SendRequest(url, HttpMethod.PUT, byteArray, type, headers);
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
        ///     Envoi les données
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        /// <param name="data"></param>
        /// <param name="type"></param>
        /// <param name="headers"></param>
        public HttpResult SendRequest(string url, HttpMethod method, byte[] data, MimeType type, Dictionary<string, string> headers = null)
        {
            HttpResult httpResult;
            Stream requestStream = null;
            Stream responseStream = null;
            StreamReader streamReader = null;
            HttpWebResponse httpWebResponse = null;

            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                httpWebRequest.Method = method.ToString();
                httpWebRequest.Proxy = GetWebProxy(url);
                httpWebRequest.Credentials = GetCredentials(Login, Password);
                if (CertificateValidationCallback != null)
                {
                    httpWebRequest.ServerCertificateValidationCallback += CertificateValidationCallback;
                }

                if (!string.IsNullOrEmpty(AuthorizationHeader))
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, AuthorizationHeader);
                }

                if (headers != null)
                {
                    foreach (var header in headers)
                    {
                        // Accept is a restricted header on HttpWebRequest that Headers.Add
                        // rejects, so it has to go through the Accept property.
                        if (header.Key == "Accept")
                        {
                            httpWebRequest.Accept = header.Value;
                        }
                        else
                        {
                            httpWebRequest.Headers.Add(header.Key, header.Value);
                        }
                    }
                }

                // The content type is declared even when no body is sent; a MimeType
                // GetContentType does not list gives null and no header.
                httpWebRequest.ContentType = GetContentType(type);
                if (data != null)
                {
                    // ContentLength has to be set before GetRequestStream, since opening the
                    // stream commits the headers.
                    httpWebRequest.ContentLength = data.Length;

                    requestStream = httpWebRequest.GetRequestStream();
                    requestStream.Write(data, 0, data.Length);
                    requestStream.Close();
                }

                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                // Wrapped for gzip or deflate when the response declares it, so Result is always
                // decoded text.
                responseStream = GetResponseStream(httpWebResponse);
                streamReader = new StreamReader(responseStream);

                string sResult = streamReader.ReadToEnd();

                httpResult = new HttpResult { Result = sResult, StatusCode = (int)httpWebResponse.StatusCode, Status = HttpResultStatus.Success };
            }
            catch (Exception ex)
            {
                httpResult = HandleException(ex);
            }
            finally
            {
                // Closed in reader, request, response-stream, response order; each check covers a
                // failure before that object existed.
                if (streamReader != null)
                {
                    streamReader.Close();
                }

                if (requestStream != null)
                {
                    requestStream.Close();
                }

                if (responseStream != null)
                {
                    responseStream.Close();
                }

                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }

            // Logged for both success and caught failures, with the verb, the URL as passed and
            // the status code.
            LogDebug($"SendRequest\t{method.ToString()}\t{url}\t{httpResult.StatusCode}");

            return httpResult;
        }

        /// <summary>
        /// Wraps the body in a decompressing stream chosen from Content-Encoding, checked
        /// case-insensitively, with gzip taking precedence over deflate; any other encoding returns
        /// the raw stream.
        /// </summary>
        private Stream GetResponseStream(HttpWebResponse response)
        {
            Stream result = response.GetResponseStream();
            if (response.ContentEncoding.ToLower().Contains("gzip"))
            {
                result = new GZipStream(result, CompressionMode.Decompress);
            }
            else if (response.ContentEncoding.ToLower().Contains("deflate"))
            {
                result = new DeflateStream(result, CompressionMode.Decompress);
            }

            return result;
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
                result = "http://" + result;
            }
            else
            {
                // Encapsule l'appel XML par défaut
                switch (mimeType)
                {
                    case MimeType.Xml:
                        result = result.Replace("index.asp", "indexXml.asp");
                        break;

                    case MimeType.Text:
                        result = result.Replace("indexXml.asp", "index.asp");
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Maps each listed MimeType to its media type; any other value gives null, which leaves
        /// the request's content type unset.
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
            }

            return null;
        }

        /// <summary>
        /// With useProxy and a proxy URL, builds a WebProxy authenticated with the given login;
        /// without useProxy, returns the system default proxy using the current user's network
        /// credentials.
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

                    WebProxy wpItem = new WebProxy(urlProxy);
                    // Through the one-argument overload the login is non-empty here, because
                    // UseProxy is true only when ProxyLogin is non-empty.
                    if (login.Length > 0)
                    {
                        // Récupére le domaine dans le login.
                        if (login.Contains(@"\"))
                        {
                            int indexSeparator = login.IndexOf(@"\");
                            domain = login.Substring(0, indexSeparator);
                            login = login.Substring(indexSeparator + 1);
                        }

                        if (!string.IsNullOrEmpty(domain))
                        {
                            wpItem.Credentials = new NetworkCredential(login, pwd, domain);
                        }
                        else
                        {
                            wpItem.Credentials = new NetworkCredential(login, pwd);
                        }
                    }
                    else
                    {
                        wpItem.Credentials = CredentialCache.DefaultCredentials;
                    }

                    // Local addresses also go through the proxy.
                    wpItem.BypassProxyOnLocal = false;

                    return wpItem;
                }
                else
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                    httpWebRequest.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;

                    return httpWebRequest.Proxy;
                }
            }
            else
            {
                // This sets credentials on the shared default proxy object, so they apply wherever
                // that object is used.
                var wp = WebRequest.DefaultWebProxy;

                wp.Credentials = CredentialCache.DefaultNetworkCredentials;

                return wp;
            }
        }

        private IWebProxy GetWebProxy(string url)
        {
            return GetWebProxy(url, UseProxy, ProxyUrl, ProxyLogin, ProxyPassword);
        }

        private ICredentials GetCredentials(string login, string password)
        {
            // Both values must be non-empty; otherwise the credentials of the identity running the
            // process are used.
            return !string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password) ? new NetworkCredential(login, password) : CredentialCache.DefaultCredentials;
        }

        /// <summary>
        /// Turns a caught exception into a failed result with status 500, unless ThrowException
        /// asks for a rethrow. For an HTTP error response it uses the real status and the response
        /// body; for example a 404 with an empty body gives StatusCode 404 and Result "Not Found".
        /// </summary>
        private HttpResult HandleException(Exception ex)
        {
            if (ThrowException)
            {
                throw ex;
            }
            // The inner exception is kept when present, so an AggregateException from a blocked
            // async call records the underlying cause; network errors such as timeouts stay at 500
            // with no Result.
            var result = new HttpResult { Exception = ex.InnerException ?? ex, Status = HttpResultStatus.Failed, StatusCode = 500 };

            if (ex is WebException exception)
            {
                if (exception.Status == WebExceptionStatus.ProtocolError)
                {
                    WebResponse webResponse = exception.Response;
                    if (webResponse is HttpWebResponse response)
                    {
                        using (Stream errorResponseStream = response.GetResponseStream())
                        {
                            using (var sr = new StreamReader(errorResponseStream))
                            {
                                var errorMessage = sr.ReadToEnd();
                                result.StatusCode = (int)response.StatusCode;
                                result.Result = string.IsNullOrEmpty(errorMessage) ? response.StatusDescription : errorMessage;
                            }
                        }
                    }
                }
            }
            // The 401 check runs after the status has been taken from the response, so only a real
            // 401 reply throws.
            if (ThrowAuthorizationException)
            {
                if (result.StatusCode == 401)
                {
                    throw new AuthorizationException(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a failed 401 result without sending any request, obeying
        /// ThrowAuthorizationException the same way HandleException does.
        /// </summary>
        public HttpResult Unauthorized(string message)
        {
            var result = new HttpResult { Result = message, Status = HttpResultStatus.Failed, StatusCode = 401 };
            if (ThrowAuthorizationException)
            {
                throw new AuthorizationException(result);
            }

            return result;
        }

        private void LogDebug(string message)
        {
            // Messages are dropped when no logger was supplied.
            logger?.Debug(message);
        }
    }

    /// <summary>
    /// Thrown only when ThrowAuthorizationException is set; callers catch it to get the failed 401
    /// HttpResult from Result.
    /// </summary>
    public class AuthorizationException : Exception
    {
        public AuthorizationException(HttpResult result)
        {
            Result = result;
        }

        public HttpResult Result { get; }
    }
}
