/*
 * Maps request URLs to handlers kept in one table keyed by lower-cased name. A Handler registers
 * itself in that table from its constructor, and AddHandler does the same for an existing handler;
 * a duplicate key throws in both. FindHandler takes the name from the URL, and ProcessRequest runs
 * the handler. Factory keeps one static servlet shared by all Factory subclasses and creates it
 * lazily through NewServlet.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Http;
using Valdera.Kernel.IO;
using System.Runtime.CompilerServices;
using Valdera.Kernel.Globalization;

namespace Valdera.Kernel.Http
{
    public class UbiServlet
    {
        protected UbiServlet()
        {
        }

        public static string LocalFolder => SbfHttpConfigContainer.LocalFolder;

        public static string VirtualDirectory => SbfHttpConfigContainer.VirtualDirectory;

        public static string WebServerName => SbfHttpConfigContainer.WebServerName;

        public static string WebServerIp => SbfHttpConfigContainer.WebServerIp;

        public static bool IsTestServer => SbfHttpConfigContainer.IsTestServer;

        /// <summary>
        /// Makes the table read-only through SetReadOnly; call it after every handler has been
        /// constructed or added, since both paths write to _handlers.
        /// </summary>
        protected void EndHandlerRegistration()
        {
            _handlers.SetReadOnly();
        }

        public virtual void ProcessRequest(Handler handler, UbiHttpContext context)
        {
            handler.Process(context);
        }

        /// <summary>
        /// Find a handler relative to the url
        /// </summary>
        internal Handler FindHandler(string url)
        {
            // The key is the text between the last '/' before the first '.asp' or '.shtml' and
            // that suffix: '/App/Service.asp?x' gives 'service'. A '.aspx' URL also matches
            // '.asp'.
            url = url.ToLower();
            int pos = url.IndexOf(".asp");
            if (pos < 0)
                pos = url.IndexOf(".shtml");
            if (pos < 0)
                throw new UbiException("Bad URL: no asp suffix");

            int start = url.LastIndexOf("/", pos);
            string key = url.Substring(start + 1, pos - start - 1);
            Handler handler = (Handler)_handlers[key];
            if(handler == null) throw new UbiException("No servlet handler for key = '" + key + "' URL = '" + url + "'");
            return handler;
        }


        public void AddHandler(string key, Handler handler)
        {
            // Keys are compared lower-cased, so 'Foo' and 'foo' conflict.
            if (_handlers[key.ToLower()] != null)
            {
                throw new UbiException("Warning : conflicting handlers for : " + key);
            }
            _handlers[key.ToLower()] = handler;
            UbiLog.Debug("AddHandler(" + key + ") " + handler);
        }


        public virtual void Destroy()
        {
        }


        public abstract class Handler : UbiObject
        {
            /// <summary>
            /// servlet must be a UbiServlet or the cast throws; registration happens here, so
            /// constructing a handler is enough to make FindHandler see it.
            /// </summary>
            public Handler(object servlet, string key)
            {
                this.Servlet = (UbiServlet) servlet;
               if(Servlet._handlers[key.ToLower()] != null)
               {
                    throw new UbiException("Warning : conflicting handlers for : " + key);
               }
               Servlet._handlers[key.ToLower()] = this;
               
               
            }
            public UbiServlet Servlet { get; }

            public abstract void Process(UbiHttpContext context);
        }

        public virtual string GetSgxMasterKey(string siteName) { return ""; }
        public virtual void OnSessionEnd(string sessionKey) { }

        public abstract class Factory
        {
            /// <summary>
            /// Returns null until GetAndAllocServlet has run once.
            /// </summary>
            public static UbiServlet GetServlet()
            {
                return _servlet;
            }

            protected Factory() { }

            [MethodImpl(MethodImplOptions.Synchronized)]
            public UbiServlet GetAndAllocServlet()
            {
                // The first call creates the servlet; later calls on any Factory return that same
                // instance.
                if (_servlet == null)
                {
                    _servlet = NewServlet();
                }
                return _servlet;
            }

            #region implementation
            // PROTECTED METHODS
            protected abstract UbiServlet NewServlet();

            // FIELDS

            private static UbiServlet _servlet = null;

            #endregion
        }

        #region implementation

        readonly UbiHashtable _handlers = new UbiHashtable();
        #endregion
    }
}
