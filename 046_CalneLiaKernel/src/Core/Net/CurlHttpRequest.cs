using System;
using System.IO;
using System.Net;
using System.Text;

namespace CalneLia.Kernel.Core.Net
{
    /// <summary>
    /// Plain HTTP calls of the scripts, with the collaborator's name and password.
    /// </summary>
    public static class CurlHttpRequest
    {
        /// <summary>
        /// The body of the answer to a GET; with bypassProxy the call goes straight to the server.
        /// </summary>
        public static string _GetFrom_user_password_bypassProxy_(string url, string user, string password, bool bypassProxy)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            if (bypassProxy)
                request.Proxy = null;
            if (user != null)
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
