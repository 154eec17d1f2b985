/*
 * Serves one XML request per call: the body must have a ServiceRequest root whose locale and
 * timeZone attributes are applied to the current thread before the subclass authenticates it. Each
 * child element is then turned into a UbiServiceOperation by the factory registered under its tag
 * name. The handler chosen by that factory and the version attribute processes it, and its result
 * is appended to a ServiceResponse document. Any exception stops the loop and appends an Exception
 * element after the results so far. The response is written in both cases.
 */
using System;
using Valdera.Kernel.Http;
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.Globalization;

namespace Valdera.Kernel.Http
{
    /// <summary>
    /// Handles web services &lt;ServiceRequest&gt; requests
    /// </summary>
    public abstract class UbiServiceHttpHandlerBase : UbiServlet.Handler
    {
        /// <summary>
        /// Authenticate call represented by the reqDocElt
        /// end must throw if not authentified
        /// </summary>
        /// <param name="reqDocElt"></param>
        protected abstract void Authenticate(XmlElement reqDocElt);

        /// <summary>
        /// State values handed to SetAuthenticateState and TrySetAuthenticateState, numbered 0 to
        /// 3.
        /// </summary>
        public enum ServiceKeyState : int { Unknow = 0, InProgress, ResultOk, ResultError };

        protected abstract void SetAuthenticateState(XmlElement reqDocElt, UbiServiceHttpHandlerBase.ServiceKeyState state);
        protected abstract void TrySetAuthenticateState(XmlElement reqDocElt, UbiServiceHttpHandlerBase.ServiceKeyState state);
        
        /// <summary>
        /// The base Handler constructor registers this instance under the key 'service', so a
        /// second instance on the same servlet throws.
        /// </summary>
        public UbiServiceHttpHandlerBase(UbiServlet servlet) : base(servlet, "service")
        {
        }

        static void SetLocale(XmlElement elt)
        {
            // GetAttribute gives an empty string for a missing attribute, and UbiLocale.Parse also
            // receives DefaultLocale as its fallback.
            string locale = elt.GetAttribute("locale");
            UbiLocale l = UbiLocale.Parse(locale, UbiLocale.DefaultLocale);
            UbiCurrentThread.Locale = l;

            //manage Timezone
            string timezone = elt.GetAttribute("timeZone");
            // A missing timeZone leaves the thread's timezone as it was.
            if (!string.IsNullOrEmpty(timezone))
            {
                 DateTime.UbiTimeZone tzone = DateTime.UbiTimeZone.GetTimeZone(timezone);
                 UbiCurrentThread.TimeZone = tzone;
            }

        }


        public override void Process(UbiHttpContext context)
        {
            XmlDocument respDoc = new XmlDocument();
            XmlElement respDocElt = respDoc.CreateElement("ServiceResponse");
            respDoc.AppendChild(respDocElt);
            XmlDocument reqDoc = null;
            XmlElement reqDocElt  = null;

            try
            {
                reqDoc  = context.ReadXmlDocument();
                reqDocElt = reqDoc.DocumentElement;

                // The root name check ignores case, so 'servicerequest' also passes.
                if (!reqDocElt.Name.Equals("ServiceRequest", StringComparison.InvariantCultureIgnoreCase))
                    throw new UbiException("invalid request tag: " + reqDocElt.Name);

                SetLocale(reqDocElt);

                //--------------AUTHENTICATE
                Authenticate(reqDocElt);
                //--------------


                string version = reqDocElt.GetAttribute("version");
                // A missing version means '1'; with the operation's factory it selects the
                // handler.
                if (string.IsNullOrEmpty(version)) version = "1";

                // Every child must be an element, because a comment or text node makes the foreach
                // cast throw. Children run in document order, and one failure skips all the
                // children after it.
                foreach (XmlElement reqElt in reqDocElt.ChildNodes)
                {
                    UbiBaseObject.Factory factory = UbiBaseObject.LookupLocalFactory(reqElt.Name);
                    if (factory == null)
                        throw new UbiException("cannot process <" + reqElt.Name + " ...> : request not registered");

                    UbiServiceOperation request = factory.CreateFromXmlElement(null, null, reqElt) as UbiServiceOperation;
                    if (request == null)
                        throw new UbiException("request value does not extend UbiServiceOperation ");

                    UbiServiceHandler handler = UbiServiceHandler.LookupHandler((UbiServiceOperation.Factory)request.GetFactory(), version);
                    if (handler == null)
                        throw new UbiException("no service handler for " + reqElt.Name + "/" + version);


                    var result = handler.Process(request);
                    
                    XmlElement respElt = result.ToXmlElement(respDoc);
                    respDocElt.AppendChild(respElt);
                }

                // Success is reported through TrySetAuthenticateState, while errors go through
                // SetAuthenticateState.
                TrySetAuthenticateState(reqDocElt,ServiceKeyState.ResultOk);
                
            }
            catch (Exception ex)
            {

                UbiLog.Exception(ex);
                XmlElement exceltElt = respDoc.CreateElement("Exception");
                exceltElt.SetAttribute("message", UbiException.GetMessage(ex) ?? "");
                exceltElt.SetAttribute("traceback", UbiException.GetFullStackTrace(ex));
                respDocElt.AppendChild(exceltElt);

                // reqDocElt is null only when reading the XML failed, so no state is set then; a
                // wrong root tag or a failed Authenticate still records ResultError.
                if (reqDocElt != null)
                    SetAuthenticateState(reqDocElt, ServiceKeyState.ResultError);
            }

            try
            {
                // A write failure is only logged and does not propagate.
                context.WriteXmlDocument(respDoc);
            }
            catch (Exception ex)
            {
                UbiLog.Exception(ex);
            }

        }
    }
}
