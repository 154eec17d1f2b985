/*
 * Declares the HTML engine mode enum and an internal browser contract: load a URL, report a
 * version and raise key events.
 */
using System;

namespace Valdera.Desktop.Web
{
    #region Enums

    public enum UbiHtmlComponentMode
    {
        None,
        IE,
        Chromium
    }

    #endregion

    internal interface IUbiHtmlBaseComponent
    {        
        void LoadUrl(string url);

        string Version { get;}
        
        event UbiHtmlWidgetComponent.KeyEventHandler KeyEvent;
    }
}
