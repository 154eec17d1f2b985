/*
 * Declares the DOM, selection and editing interfaces the HTML component reaches through COM
 * interop, each tied to its native interface by the GUID in its attribute.
 */
using System;
using System.Runtime.InteropServices;

namespace mshtml
{
    // The document object model interfaces of Internet Explorer that the HTML component uses, with
    // their Windows identifiers. The dispatch interfaces declare only the members the component
    // reads, called by name; the editing interfaces list their methods in vtable order.

    [ComImport, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLElement
    {
        /// <summary>
        /// Returned as a bare IDispatch object, so callers read the child collection by late
        /// binding.
        /// </summary>
        object children { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    [ComImport, Guid("3050F673-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLElement3
    {
        string contentEditable { set; get; }
    }

    /// <summary>
    /// Dispatch interfaces resolve members by name at call time, so their members may be listed in
    /// any order and may cover only part of the native interface.
    /// </summary>
    [ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDocument2
    {
        IHTMLElement body { get; }
        IHTMLSelectionObject selection { get; }
        string readyState { get; }
        bool expando { set; get; }
        object Script { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    /// <summary>
    /// Has no members, so an event object can only be passed along through this type, not read.
    /// </summary>
    [ComImport, Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLEventObj
    {
    }

    [ComImport, Guid("3050F29C-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLControlRange
    {
        int length { get; }
        IHTMLElement item(int index);
    }

    [ComImport, Guid("3050F427-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IElementBehaviorSite
    {
    }

    /// <summary>
    /// These four methods must stay in this order because native callers reach them by vtable slot.
    /// They return void, so a normal return reports success and a thrown exception becomes a
    /// failure HRESULT.
    /// </summary>
    [ComImport, Guid("3050F662-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHTMLEditDesigner
    {
        void PreHandleEvent(int inEvtDispID, IHTMLEventObj pIEventObj);
        void PostHandleEvent(int inEvtDispID, IHTMLEventObj pIEventObj);
        void TranslateAccelerator(int inEvtDispID, IHTMLEventObj pIEventObj);
        void PostEditorEventNotify(int inEvtDispID, IHTMLEventObj pIEventObj);
    }

    [ComImport, Guid("3050F663-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHTMLEditServices
    {
        void AddDesigner(IHTMLEditDesigner pIDesigner);
        void RemoveDesigner(IHTMLEditDesigner pIDesigner);
    }

    [ComImport, Guid("3050F6A0-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHTMLEditHost
    {
        void SnapRect(IHTMLElement p1, ref tagRECT p2, _ELEMENT_CORNER p3);
    }
}
