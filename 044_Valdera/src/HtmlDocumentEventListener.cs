/*
 * Declares IDispatch-based COM interfaces; for the two that carry DispId attributes, the number on
 * each method, not its name, is what an incoming dispatch call is matched against.
 */
using System;
using System.Runtime.InteropServices;
using mshtml;

#region Interfaces used for event handaling

[Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B"),
 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IHtmlDocumentEvents2
{
    [DispId(1037)]
    void SelectionChange(IHTMLEventObj e);        
}

[Guid("eab22ac2-30c1-11cf-a7eb-0000c05bae0b"),
 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IWebBrowserEvents
{
    [DispId(100)]
    void RaiseBeforeNavigate(
        string url, int flags, string targetFrameName,
        ref object postData, string headers, ref bool cancel);

    [DispId(101)]
    void RaiseNavigateComplete(string url);
}

[Guid("CED48A59-F923-43E7-BBF0-96952F455236"),
 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBrowserHost
{
    void Run();
    void Stop();
}
#endregion
