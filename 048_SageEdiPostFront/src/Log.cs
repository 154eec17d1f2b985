using System;
using Sage.EdiPostFront.ComModels;

namespace Sage.EdiPostFront
{
    public static class Log
    {
        public delegate void ErrorEventHandler(string message);
        public delegate void WebErrorEventHandler(System.Net.WebException e);

        /// <summary>
        /// The empty default handlers mean the event is never null, even with no subscribers.
        /// </summary>
        public static event ErrorEventHandler onError = (message) => { };
        public static event WebErrorEventHandler onWebError = (e) => { };

        public static void Error(string message, EdiPostFrontManager manager = null)
        {
            onError?.Invoke(message);
            manager?.Log_onError(message);
        }
        /// <summary>
        /// Web errors go to the web event with their response attached; everything else is reported
        /// as the full ToString text. The manager given, the session's own, records it as its last error.
        /// </summary>
        public static void Error(Exception e, EdiPostFrontManager manager = null)
        {
            var webEx = e as System.Net.WebException;
            if(webEx != null)
            {
                onWebError?.Invoke(webEx);
                manager?.Log_onWebError(webEx);
            }
            else
            {
                Error(e.ToString(), manager);
            }
        }
    }
}
