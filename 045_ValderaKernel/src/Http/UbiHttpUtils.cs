/*
 * Parses URL query strings into a table of string arrays, builds and caches web proxies, and
 * downloads a URL to a file. ParseQueryString splits on '&' and decodes each key and value through
 * ParseName, which handles '+', '%XX' and '%uXXXX' escapes. ReplaceEntities turns '&#...;'
 * entities into chars, but only on the internal forPost path. The two settings-driven GetWebProxy
 * overloads share one cached proxy under one lock, so the first one called decides the proxy for
 * both. DownloadFile does not use that cached proxy; it asks the system for the proxy of the
 * target URL.
 */
using System;
using System.Net;
using System.IO;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Http;


using HttpWebRequest = System.Net.HttpWebRequest;
using WebProxy = System.Net.WebProxy;
using ICredentials = System.Net.ICredentials;

namespace Valdera.Kernel.Http {
    public static class UbiHttpUtils
    {
        /// <summary>
        /// Guards the lazy fill of _proxy in GetWebProxy() and GetWebProxy(UbiApplicationSettings).
        /// </summary>
        private static readonly UbiLock _proxyInitLock = new UbiLock();
        /// <summary>
        /// Once set, this is returned by both cached overloads, whichever built it, even if the
        /// other would read different settings.
        /// </summary>
        private static IWebProxy _proxy;

        //
        // helpers
        //

        /// <summary>
        /// Parse a query string into its key-value pairs. 
        /// </summary>
        /// <returns>A <see cref="UbiHashtable"/> mapping each key to its array of values.</returns>
        public static UbiHashtable ParseQueryString(string s)
        {
            // Passes forPost false, so '&#...;' entities stay as plain text in the result.
            return ParseQueryString(s, false);
        }

        /// <summary>
        /// Scans for '&amp;#', copies the text between matches, and replaces each '&amp;#...;' with
        /// the char cast from UbiInteger.Parse of the text between '&amp;#' and ';'; in
        /// 'a&amp;#65;b' the five chars '&amp;#65;' become one char.
        /// </summary>
        static string ReplaceEntities(string s)
        {
            int pos = 0;
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            int start;
            while ((start = s.IndexOf("&#", pos)) >= 0) {
                if (start > pos)
                    result.Append(s.Substring(pos, start - pos));
                pos = s.IndexOf(';', start);
                // IndexOf gives -1 when no ';' follows, which fails this test; a ';' cannot sit at
                // start because s[start] is '&'.
                if (pos > start) {
                    // If the parse throws, the raw '&#...;' text is kept and scanning resumes
                    // after the ';'.
                    try {
                        char c = (char)Core.UbiInteger.Parse(s.Substring(start + 2, pos - start - 2));
                        result.Append(c);
                        pos++;
                    }
                    catch (Exception) { result.Append(s.Substring(start, pos + 1 - start)); pos++; }
                } else {
                    // An unterminated '&#' ends the scan, and the tail from that '&#' onward is
                    // copied unchanged.
                    pos = start;
                    break;
                }
            }
            result.Append(s.Substring(pos));
            return result.ToString();
        }

        /// <summary>
        /// Builds a table from each key to an array of all its values in input order; forPost also
        /// runs ReplaceEntities on each decoded value.
        /// </summary>
        static UbiHashtable ParseQueryString(string s, bool forPost)
        {
           
            string[] values = null;
            UbiHashtable q = new UbiHashtable();
            // A null string gives an empty table, not an exception.
            if (s == null) return q;
           


            // One builder serves every ParseName call; each call clears it first and returns a
            // string before the next call reuses it.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            UbiTokenizer en = new UbiTokenizer(s, "&");
            while (en.MoveNext()) {
                string itemName = en.CurrentToken;

                int i = itemName.IndexOf('=');
                // Items with no '=' are skipped; the key ends at the first '=', so 'a=b=c' maps a
                // to 'b=c'.
                if (i != -1) {
                    String key = ParseName(itemName.Substring(0, i), sb);
                    String value = ParseName(itemName.Substring(i + 1, itemName.Length - i - 1), sb);

                    if (forPost)
                        value = ReplaceEntities(value);
                    // A value that decodes to a single NUL char, as from 'x=%00', is stored as an
                    // empty string.
                    if (value.Length == 1 && value[0] == '\0')
                        value = "";  
                    
                    // Add value to the list of values

                    string[] valueArr = (string[]) q[key];
                    // For a repeated key the array grows by one through a full copy: 'a=1&a=2'
                    // stores ['1'] and then ['1','2'].
                    if (valueArr != null) {
                        values = new string[valueArr.Length + 1];
                        for (int j = 0; j < valueArr.Length; j++) { values[j] = valueArr[j]; }
                        values[valueArr.Length] = value;
                    }
                    else {
                        values = new string[1];
                        values[0] = value;
                    }
                    q[key] = values;


                }
            }
            return q;
        }
        /// <summary>
        /// Decodes '+' to a space and percent escapes to chars, and copies every other char as is.
        /// </summary>
        static string ParseName(string s, System.Text.StringBuilder sb)
        {
            sb.Length = 0;
            int len = s.Length;
            char ch;
            char val;
            for (int i = 0; i < len; i++) {
                ch = s[i];
                if (ch != '%') {
                    if (ch == '+') {
                        sb.Append(' ');
                        continue;
                    }
                } else { 
                    try {
                        // A '%u' escape needs five chars after the '%', hence i <= len - 6: in the
                        // six-char '%u0041', i is 0, '0041' is parsed as hex and i moves to 5.
                        if (i <= len - 6 && s[i + 1] == 'u') {
                            val = (char) Core.UbiInteger.ParseHex(s.Substring(i + 2, 4));
                            i += 5;
                        } else if (i <= len - 3) {
                            val = (char) Core.UbiInteger.ParseHex(s.Substring(i + 1, 2));
                            i+= 2;
                        } else {
                            // A '%' with fewer than two chars after it is kept as a literal '%'.
                            val = '%'; 
                        }
                        sb.Append(val);
                    }
                    catch (Exception) {
                        // i was not advanced before the throw, so only the '%' is emitted and the
                        // chars after it are copied one by one.
                        UbiLog.Exception(new UbiException("bad % escape: " + s));
                        sb.Append(ch);
                    }
                    continue;
                }
                sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Creates a request only to read the system proxy for this URL, puts default network
        /// credentials on it when one exists, and returns it, which may be null.
        /// </summary>
        public static IWebProxy GetWebProxy(string urlToAccess)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(urlToAccess);
            if (httpWebRequest.Proxy != null)
            {
                httpWebRequest.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            }
            return httpWebRequest.Proxy;
        }
        /// <summary>
        /// With useProxy and a proxy URL, proxyLogin must be non-null because its Length is read.
        /// An empty login falls back to default credentials. With useProxy but no proxy URL, the
        /// system proxy for url is used. Without useProxy, the result is
        /// WebRequest.DefaultWebProxy.
        /// </summary>
        public static IWebProxy GetWebProxy(string url, bool useProxy, string urlProxy, string proxyLogin, string proxyPwd)
        {
            if (useProxy)
            {
                if (!string.IsNullOrEmpty(urlProxy))
                {
                    string login = proxyLogin;
                    string pwd = proxyPwd;
                    return new WebProxy(urlProxy)
                    {
                        Credentials = (login.Length > 0) ? new NetworkCredential(login, pwd) : CredentialCache.DefaultCredentials,
                        BypassProxyOnLocal = false
                    };
                }
                else
                {
                    return GetWebProxy(url);
                }
            }
            return WebRequest.DefaultWebProxy;
        }
        public static IWebProxy GetWebProxy()
        {
            lock(_proxyInitLock)
            {
                if (_proxy == null)
                {
                    // Built only on the first call, from SbfHttpConfigContainer settings.
                    _proxy = GetWebProxy(
                        SbfHttpConfigContainer.UseProxy,
                        SbfHttpConfigContainer.UrlProxy,
                        SbfHttpConfigContainer.LoginProxy,
                        SbfHttpConfigContainer.PwdProxy);
                }
                return _proxy;
            }
        }

        public static IWebProxy GetWebProxy(UbiApplicationSettings app)
        {
            lock (_proxyInitLock)
            {
                if (_proxy == null)
                {
                    bool useProxy = app.GetBooleanValue("UseProxy", false);
                    string urlProxy = app.GetStringValue("ProxyUrl", "");
                    string loginProxy = app.GetStringValue("ProxyLogin", "");
                    string pwdProxy = app.GetStringValue("ProxyPwd", "");
                    // A password with the '{crypt}' prefix is decoded after the prefix is
                    // stripped; any other value is used as is.
                    if (pwdProxy.StartsWith("{crypt}"))
                        pwdProxy = UbiString.PasswordDecode(pwdProxy.Substring("{crypt}".Length));
                    _proxy = GetWebProxy(useProxy, urlProxy, loginProxy, pwdProxy);
                }
                return _proxy;
            }
        }

        /// <summary>
        /// Unlike the five-argument overload, an empty proxyUrl goes straight to
        /// WebRequest.DefaultWebProxy and never to the per-URL system proxy.
        /// </summary>
        private static IWebProxy GetWebProxy(bool useProxy, string proxyUrl, string proxyLogin, string proxyPassword)
        {
            if (useProxy && proxyUrl.Length > 0)
            {
                var webProxy = new WebProxy(proxyUrl);
                webProxy.Credentials = ((proxyLogin.Length > 0) ? new NetworkCredential(proxyLogin, proxyPassword) : CredentialCache.DefaultCredentials);
                webProxy.BypassProxyOnLocal = false;
                // The log shows the login or '<EMPTY>' and reports the password only as '<hidden>'
                // or '<EMPTY>'.
                UbiLog.Debug("Http Proxy :" + proxyUrl + ":login=" + (string.IsNullOrEmpty(proxyLogin) ? "<EMPTY>" : proxyLogin) + " - password=" + (string.IsNullOrEmpty(proxyPassword) ? "<EMPTY>" : "<hidden>"));
                return webProxy;
            }
            return WebRequest.DefaultWebProxy;
        }

        /// <summary>
        /// Chunk size in bytes for copying a download to disk.
        /// </summary>
        const int BUFF_SIZE = 100000;
        

        public static void DownloadFile(string uri, string outputPath)
        {
            DownloadFile(new Uri(uri), outputPath);
        }

        public static void DownloadFile(Uri uri, string outputPath)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
            httpWebRequest.Proxy = GetWebProxy(uri.AbsoluteUri);
            using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
            {
                using (Stream stream = httpWebResponse.GetResponseStream())
                {
                    // FileMode.Create creates or truncates the file, and it is opened only after
                    // GetResponse returns, so a failed request leaves an existing file as it was.
                    using (FileStream fileStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
                    {
                        byte[] buffer = new byte[BUFF_SIZE];
                        int length = buffer.Length;
                        int bytesRead;
                        // Read returns 0 only at the end of the stream; each pass writes just
                        // bytesRead bytes, since a read may fill less than the buffer.
                        while ((bytesRead = stream.Read(buffer, 0, length)) > 0)
                        {
                            fileStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
            }
        }
    }
}
