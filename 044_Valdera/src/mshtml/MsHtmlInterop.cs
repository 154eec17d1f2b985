/*
 * Gives managed code the native layouts and vtable shapes it needs to host the HTML document
 * engine. The structs mirror native records field for field, and each interface is matched to its
 * native counterpart by GUID. Native calls reach interface methods by slot position, not by name,
 * so the order of declared methods is part of the contract, while parameter names are free.
 * Methods return void and surface failing HRESULTs as exceptions, unless they are marked
 * PreserveSig.
 */
using System;
using System.Runtime.InteropServices;

namespace MsHtmlInterop
{
    // The OLE, URL moniker and document host interfaces the HTML component implements or calls,
    // declared here with their Windows identifiers. Interfaces the component implements list their
    // methods in vtable order; those it only passes along are declared empty.

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagPOINT { public int x; public int y; }

    /// <summary>
    /// Sequential layout with 4-byte packing keeps these structs byte-compatible with their native
    /// versions, so they pass by value or by ref without custom marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagRECT { public int left; public int top; public int right; public int bottom; }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _POINTL { public int x; public int y; }

    /// <summary>
    /// Used for the window-handle parameters of IDocHostShowUI.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _RemotableHandle { public int fContext; public int u; }

    /// <summary>
    /// Mirrors a Windows message record. hwnd is an IntPtr, so it follows the process's pointer
    /// width, and the trailing tagPOINT is laid out inline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagMSG
    {
        public IntPtr hwnd;
        public uint message;
        public uint wParam;
        public int lParam;
        public uint time;
        public tagPOINT pt;
    }

    /// <summary>
    /// The two string fields are raw native pointers, so the marshaller neither converts nor
    /// allocates them; whoever writes them must supply native memory itself.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _DOCHOSTUIINFO
    {
        public uint cbSize;
        public uint dwFlags;
        public uint dwDoubleClick;
        public IntPtr pchHostCss;
        public IntPtr pchHostNS;
    }

    /// <summary>
    /// These interfaces are declared without members, so managed code can only receive and forward
    /// them as typed references.
    /// </summary>
    [ComImport, Guid("0000000C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStream { }

    [ComImport, Guid("0000000F-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMoniker { }

    [ComImport, Guid("0000000E-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBindCtx { }

    [ComImport, Guid("00000100-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumUnknown { }

    [ComImport, Guid("00000101-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumString { }

    [ComImport, Guid("0000010E-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataObject { }

    [ComImport, Guid("00000117-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceActiveObject { }

    [ComImport, Guid("00000116-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceFrame { }

    [ComImport, Guid("00000115-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceUIWindow { }

    [ComImport, Guid("B722BCC6-4E68-101B-A2BC-00AA00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleDocumentView { }

    [ComImport, Guid("79EAC9ED-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityMgrSite { }

    [ComImport, Guid("0000011A-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IParseDisplayName
    {
        void ParseDisplayName(IBindCtx pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, out IMoniker ppmkOut);
    }

    /// <summary>
    /// In .NET, COM interop interfaces do not inherit vtable slots from their base.
    /// ParseDisplayName is therefore declared again with new, so it takes the first slot ahead of
    /// EnumObjects and LockContainer.
    /// </summary>
    [ComImport, Guid("0000011B-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleContainer : IParseDisplayName
    {
        new void ParseDisplayName(IBindCtx pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, out IMoniker ppmkOut);
        void EnumObjects(uint grfFlags, out IEnumUnknown ppenum);
        void LockContainer(int fLock);
    }

    /// <summary>
    /// Lists all six methods in vtable order, and an implementation must keep every slot, even for
    /// methods that do nothing.
    /// </summary>
    [ComImport, Guid("00000118-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleClientSite
    {
        void SaveObject();
        void GetMoniker(uint dwAssign, uint dwWhichMoniker, out IMoniker ppmk);
        void GetContainer(out IOleContainer ppContainer);
        void ShowObject();
        void OnShowWindow(int fShow);
        void RequestNewObjectLayout();
    }

    /// <summary>
    /// Only SetClientSite is declared; it is the first slot after IUnknown, so it can be called
    /// without the rest of the interface.
    /// </summary>
    [ComImport, Guid("00000112-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleObject
    {
        void SetClientSite(IOleClientSite pClientSite);
    }

    [ComImport, Guid("B722BCC7-4E68-101B-A2BC-00AA00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleDocumentSite
    {
        void ActivateMe(IOleDocumentView view);
    }

    [ComImport, Guid("7FD52380-4E07-101B-AE2D-08002B2EC713"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPersistStreamInit
    {
        void GetClassID(out Guid pClassID);
        /// <summary>
        /// PreserveSig hands back the raw HRESULT, so the caller can tell 0 (dirty) from 1 (clean).
        /// Without it, both success codes would vanish into a void return.
        /// </summary>
        [PreserveSig] int IsDirty();
        void Load(IStream pstm);
        void Save(IStream pstm, int fClearDirty);
        void GetSizeMax(out long pCbSize);
        void InitNew();
    }

    [ComImport, Guid("B722BCCB-4E68-101B-A2BC-00AA00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleCommandTarget
    {
        /// <summary>
        /// The command array and text block stay as IntPtr, so the code on either side reads and
        /// writes that native memory itself. The ref object parameters marshal as VARIANTs.
        /// </summary>
        void QueryStatus(ref Guid pguidCmdGroup, uint cCmds, IntPtr prgCmds, IntPtr pCmdText);
        void Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt, ref object pvaIn, ref object pvaOut);
    }

    /// <summary>
    /// Inside this namespace the name IServiceProvider means this COM interface, not
    /// System.IServiceProvider. Its single method fills the first slot after IUnknown, so the
    /// native QueryService call lands on it whatever it is named.
    /// </summary>
    [ComImport, Guid("6D5140C1-7436-11CE-8034-00AA006009FA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IServiceProvider
    {
        void RemoteQueryService(ref Guid guidService, ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvObject);
    }

    [ComImport, Guid("00000122-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDropTarget
    {
        /// <summary>
        /// Parameters follow the native order: the data object, the key state, the cursor point by
        /// value, and the drop effect, which is read and written through the ref.
        /// </summary>
        void DragEnter(IDataObject p1, uint p2, _POINTL p3, ref uint p4);
        void DragOver(uint p1, _POINTL p2, ref uint p3);
        void DragLeave();
        void Drop(IDataObject p1, uint p2, _POINTL p3, ref uint p4);
    }

    [ComImport, Guid("C4D244B0-D43E-11CF-893B-00AA00BDCE1A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocHostShowUI
    {
        /// <summary>
        /// The answer goes back to the engine through result. ComAliasName only records the native
        /// type name and does not change marshalling.
        /// </summary>
        void ShowMessage([In][ComAliasName("MsHtmlInterop.wireHWND")] ref _RemotableHandle hwnd, [In][MarshalAs(UnmanagedType.BStr)] string message,
            [In][MarshalAs(UnmanagedType.BStr)] string caption, [In] uint dwType, [In][MarshalAs(UnmanagedType.BStr)] string helpFile,
            [In] uint helpContext, [Out] out int result);
        void ShowHelp([In][ComAliasName("MsHtmlInterop.wireHWND")] ref _RemotableHandle hwnd, [In][MarshalAs(UnmanagedType.BStr)] string helpFile,
            [In] uint command, [In] uint data, [In] tagPOINT mouse, [In][MarshalAs(UnmanagedType.IUnknown)] object hit);
    }

    /// <summary>
    /// All fifteen methods appear in vtable order. Since they return void, an implementation
    /// reports success by returning and a failure HRESULT only by throwing.
    /// </summary>
    [ComImport, Guid("BD3F23C0-D43E-11CF-893B-00AA00BDCE1A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocHostUIHandler
    {
        void ShowContextMenu(uint dwContext, ref tagPOINT pPoint, [MarshalAs(UnmanagedType.IUnknown)] object pCommandTarget, [MarshalAs(UnmanagedType.IDispatch)] object HTMLTagElement);
        void GetHostInfo(ref _DOCHOSTUIINFO theHostUIInfo);
        void ShowUI(uint dwID, IOleInPlaceActiveObject pActiveObject, IOleCommandTarget pCommandTarget, IOleInPlaceFrame pFrame, IOleInPlaceUIWindow pDoc);
        void HideUI();
        void UpdateUI();
        void EnableModeless(int fEnable);
        void OnDocWindowActivate(int fActivate);
        void OnFrameWindowActivate(int fActivate);
        void ResizeBorder(ref tagRECT prcBorder, IOleInPlaceUIWindow pUIWindow, int fFrameWindow);
        void TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID);
        void GetOptionKeyPath([MarshalAs(UnmanagedType.LPWStr)] out string pchKey, uint dw);
        void GetDropTarget(IDropTarget pDropTarget, out IDropTarget ppDropTarget);
        /// <summary>
        /// The object returned here reaches the document as an IDispatch, which lets script in the
        /// page call into it.
        /// </summary>
        void GetExternal([MarshalAs(UnmanagedType.IDispatch)] out object ppDispatch);
        /// <summary>
        /// pchURLIn is passed as a reference to the first UTF-16 unit of the native string, and
        /// pchURLOut as a raw pointer, so both are handled as native memory.
        /// </summary>
        void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr pchURLOut);
        void FilterDataObject(IDataObject pDO, out IDataObject ppDORet);
    }

    /// <summary>
    /// The eight methods keep vtable order. Byte buffers are passed as a reference to their first
    /// byte, with their size carried in a neighbouring uint.
    /// </summary>
    [ComImport, Guid("79EAC9EE-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityManager
    {
        void SetSecuritySite(IInternetSecurityMgrSite pSite);
        void GetSecuritySite(out IInternetSecurityMgrSite ppSite);
        void MapUrlToZone([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, out uint pdwZone, uint dwFlags);
        void GetSecurityId([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, out byte pbSecurityId, ref uint pcbSecurityId, uint dwReserved);
        void ProcessUrlAction([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, uint dwAction, out byte pPolicy, uint cbPolicy, ref byte pContext, uint cbContext, uint dwFlags, uint dwReserved);
        void QueryCustomPolicy([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, ref Guid guidKey, IntPtr ppPolicy, out uint pcbPolicy, ref byte pContext, uint cbContext, uint dwReserved);
        void SetZoneMapping(uint dwZone, [MarshalAs(UnmanagedType.LPWStr)] string lpszPattern, uint dwFlags);
        void GetZoneMappings(uint dwZone, out IEnumString ppenumString, uint dwFlags);
    }
}
