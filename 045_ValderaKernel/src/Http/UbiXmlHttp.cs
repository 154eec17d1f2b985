/*
 * Sends HTTP requests and returns their responses as text or as a parsed XmlDocument. The HTML
 * methods send a GET when post is null and otherwise a form-encoded ASCII POST, with a 30-second
 * timeout. They decode the reply as UTF-8 or ASCII depending on its charset. RequestXml posts a
 * UTF-8 XmlDocument, or sends a GET when doc is null. Without an explicit proxy, every method here
 * uses the cached proxy from UbiHttpUtils.GetWebProxy().
 */
using System;
using Valdera.Kernel.Core;
using System.Net;
using System.IO;
using System.Xml;
using System.Text;
using System.Security.Cryptography.X509Certificates;

namespace Valdera.Kernel.Http {
    public static class UbiXmlHttp {

        #region public
        public static string RequestHtml(string url, string post)
        {
            HttpWebRequest req = (HttpWebRequest) WebRequest.Create(url);
            req.Method = post == null ? "GET" : "POST";
            req.Timeout = 30000; // 30 sec
            req.Proxy = UbiHttpUtils.GetWebProxy();

            if (post != null)
            { // POST
                req.ContentType = "application/x-www-form-urlencoded";
                // ContentLength counts chars, which matches the bytes sent because ASCII writes
                // one byte per char, with non-ASCII chars replaced by '?'.
                req.ContentLength = post.Length;
                using (TextWriter w = new StreamWriter(req.GetRequestStream(), Encoding.ASCII))
                {
                    w.Write(post);
                }
            }
            using (HttpWebResponse nwResp = (HttpWebResponse)req.GetResponse())
            {
                string cs = nwResp.CharacterSet;
                // 'UTF-8' starts with 'utf' and has '8' at index 4, so it decodes as UTF-8;
                // 'utf-16' and 'ISO-8859-1' both fall to ASCII.
                Encoding encoding = cs.StartsWith("utf", StringComparison.InvariantCultureIgnoreCase) && cs.IndexOf("8") > 0 ? Encoding.UTF8 : Encoding.ASCII;
                using (TextReader r = new StreamReader(nwResp.GetResponseStream(),encoding)) {
                    return r.ReadToEnd();
                }
            }
        }

        public static string RequestHtmlWithX509DerFile(string url, string post, string CertificatName,int timeoutMillis)
        {
            var cert = X509Certificate.CreateFromCertFile(CertificatName);
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Proxy = UbiHttpUtils.GetWebProxy();
            // The certificate loaded from the file is placed first among the client certificates
            // offered to the server.
            req.ClientCertificates.Insert(0, cert);
            req.Method = post == null ? "GET" : "POST";
            req.Timeout = 30000; // 30 sec

            if (post != null)
            { // POST
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = post.Length;
                using (TextWriter w = new StreamWriter(req.GetRequestStream(), Encoding.ASCII))
                {
                    w.Write(post);
                }
            }
            using (HttpWebResponse nwResp = (HttpWebResponse)req.GetResponse())
            {
                string cs = nwResp.CharacterSet;
                Encoding encoding = cs.StartsWith("utf", StringComparison.InvariantCultureIgnoreCase) && cs.IndexOf("8") > 0 ? Encoding.UTF8 : Encoding.ASCII;
                using (TextReader r = new StreamReader(nwResp.GetResponseStream(), encoding))
                {
                    return r.ReadToEnd();
                }
            }
        }

        public static XmlDocument RequestXml(string url, XmlDocument doc)
        {
            // A timeout of -1 fails the >= 0 test below, so the request keeps HttpWebRequest's
            // default timeout.
            return RequestXml(url,doc,-1);
        }

    
        public static XmlDocument RequestXml(string url, XmlDocument doc, int timeoutMillis)
        {
            // A null proxy makes the request use the shared cached proxy.
            return RequestXml(url, doc, timeoutMillis, null);
        }

        public static XmlDocument RequestXml(string url, XmlDocument doc, int timeoutMillis, IWebProxy proxy)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = doc == null ? "GET" : "POST";

            if(proxy != null)
            {
                req.Proxy = proxy;
            } else
            {
                req.Proxy = UbiHttpUtils.GetWebProxy();
            }
            
            if(timeoutMillis >= 0)
            {
                req.Timeout = timeoutMillis;
            }

            if (doc != null)
            { // POST
                req.ContentType = "text/xml; charset=UTF-8";
                using (XmlTextWriter w = new XmlTextWriter(req.GetRequestStream(), Encoding.UTF8))
                {
                    doc.Save(w);
                }
            }
            using (HttpWebResponse nwResp = (HttpWebResponse)req.GetResponse())
            {
                XmlDocument respDoc = new XmlDocument();
                using (XmlTextReader r = new XmlTextReader(nwResp.GetResponseStream()))
                {
                    // A response that carries a DOCTYPE makes Load throw an XmlException instead
                    // of processing the DTD.
                    r.DtdProcessing = DtdProcessing.Prohibit;
                    respDoc.Load(r);
                    return respDoc;
                }
            }
        }

        #endregion
    }
}
