using System;
using System.IO;
using System.Net;
using System.Text;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.Net
{
    /// <summary>
    /// Plain HTTP calls of the scripts, with the collaborator's name and password (basic
    /// authentication): the properties are set, then a request is performed; the answer's status
    /// and text are kept, and the text is also written on ResponseStream when one is given.
    /// </summary>
    public class CurlHttpRequest : IHttpRequest
    {
        private string responseText;

        public int ResponseStatus { get; set; }
        public CoalaStream ResponseStream { get; set; }
        public CoalaStream UploadStream { get; set; }
        public string Method { get; set; } = "GET";
        public string User { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// In seconds; 0 keeps the default of the framework.
        /// </summary>
        public int TimeOut { get; set; }

        public bool NoProxy { get; set; }

        /// <summary>
        /// The body of the answer to a GET; with bypassProxy the call goes straight to the server.
        /// </summary>
        public static string _GetFrom_user_password_bypassProxy_(string url, string user, string password, bool bypassProxy)
        {
            return new CurlHttpRequest { Url = url, User = user, Password = password, NoProxy = bypassProxy }.Get();
        }

        public string Get()
        {
            PerformGetRequest("GET");
            return ResponseText();
        }

        public void PostString_(string str)
        {
            Send("POST", Encoding.UTF8.GetBytes(str));
        }

        public void PutString_(string str)
        {
            Send("PUT", Encoding.UTF8.GetBytes(str));
        }

        public void PerformGetRequest(string method)
        {
            Send(method, null);
        }

        /// <summary>
        /// Sends what remains of UploadStream as the body.
        /// </summary>
        public void PerformPutOrPostRequest(string method)
        {
            Send(method, UploadStream == null ? new byte[0] : Encoding.GetEncoding(1252).GetBytes(UploadStream.UpToEnd()));
        }

        public void PerformRequest(string method)
        {
            if (method == "POST" || method == "PUT")
                PerformPutOrPostRequest(method);
            else
                PerformGetRequest(method);
        }

        public void DownloadFileTo_(CoalaFilename fn)
        {
            PerformGetRequest("GET");
            File.WriteAllText(fn.AsString(), responseText, Encoding.UTF8);
        }

        public string ResponseText()
        {
            return responseText;
        }

        private void Send(string method, byte[] body)
        {
            Method = method;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = method;
            if (NoProxy)
                request.Proxy = null;
            if (TimeOut > 0)
                request.Timeout = TimeOut * 1000;
            if (User != null)
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(User + ":" + Password));
            if (body != null)
            {
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                ResponseStatus = (int)response.StatusCode;
                responseText = reader.ReadToEnd();
            }
            ResponseStream?.NextPutAll_(responseText);
        }
    }
}
