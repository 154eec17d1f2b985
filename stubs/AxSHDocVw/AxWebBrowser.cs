// Stands in for the Internet Explorer ActiveX control wrapper (AxSHDocVw.AxWebBrowser, made by
// AxImp from SHDocVw), which needs Internet Explorer on Windows: a plain control that keeps the
// address it is sent to and raises the navigation events; it has no HTML engine, so Document stays
// null.
using System;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object pDisp;
        public object uRL;
        public object flags;
        public object targetFrameName;
        public object postData;
        public object headers;
        public bool cancel;

        public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, object flags, object targetFrameName, object postData, object headers, bool cancel)
        {
            this.pDisp = pDisp; this.uRL = uRL; this.flags = flags; this.targetFrameName = targetFrameName;
            this.postData = postData; this.headers = headers; this.cancel = cancel;
        }
    }
    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);

    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public object pDisp;
        public object uRL;
        public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }
    }
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp;
        public object uRL;
        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }
    }
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class DWebBrowserEvents2_NavigateErrorEvent
    {
        public object pDisp;
        public object uRL;
        public object frame;
        public object statusCode;
        public bool cancel;
        public DWebBrowserEvents2_NavigateErrorEvent(object pDisp, object uRL, object frame, object statusCode, bool cancel)
        {
            this.pDisp = pDisp; this.uRL = uRL; this.frame = frame; this.statusCode = statusCode; this.cancel = cancel;
        }
    }
    public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);

    public class AxWebBrowser : Control, System.ComponentModel.ISupportInitialize
    {
        public string LocationURL { get; private set; } = "";
        public object Document { get { return null; } }
        public AxHost.State OcxState { get; set; }
        public int HWND { get { return Handle.ToInt32(); } }
        /// <summary>
        /// Only stored here: it changes no drag-and-drop behaviour, unlike the real control.
        /// </summary>
        public bool RegisterAsDropTarget { get; set; }

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
        /// <summary>
        /// Never raised by this stub, since nothing is fetched and no navigation can fail.
        /// </summary>
        public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;

        /// <summary>The ActiveX object; none here.</summary>
        public object GetOcx() { return null; }

        /// <summary>Goes to the address unless BeforeNavigate2 cancels: NavigateComplete2, then DocumentComplete.</summary>
        public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            // All events fire synchronously before Navigate returns, and nothing is fetched. The
            // real control loads the page asynchronously and raises them later as the load
            // progresses.
            DWebBrowserEvents2_BeforeNavigate2Event before = new DWebBrowserEvents2_BeforeNavigate2Event(null, url, flags, targetFrameName, postData, headers, false);
            BeforeNavigate2?.Invoke(this, before);
            if (before.cancel) return;
            LocationURL = url;
            NavigateComplete2?.Invoke(this, new DWebBrowserEvents2_NavigateComplete2Event(null, url));
            DocumentComplete?.Invoke(this, new DWebBrowserEvents2_DocumentCompleteEvent(null, url));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
