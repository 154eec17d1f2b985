/*
 * Declares IUnknown-based COM interop interfaces for MSHTML element behaviors, edit hosts,
 * painters and service lookup, each bound to its native interface by its Guid attribute. With
 * InterfaceIsIUnknown, calls go through the vtable, so the order in which methods are declared
 * must match the native layout, and reordering or inserting a method sends calls to the wrong
 * slot. Methods without PreserveSig turn a failing HRESULT into a managed exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;

namespace Valdera.Desktop.Web.OleLink
{
    #region IElementBehavior
    [ComImport]
    [Guid("3050F429-98B5-11CF-BB82-00AA00BDCE0B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IElementBehaviorFactory
    {
        IElementBehavior FindBehavior(
        [In, MarshalAs(UnmanagedType.BStr)] string name,
        [In, MarshalAs(UnmanagedType.BStr)] string url,
        [In, MarshalAs(UnmanagedType.Interface)] IElementBehaviorSite pSite);
    }

    [ComImport]
    [Guid("3050F425-98B5-11CF-BB82-00AA00BDCE0B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IElementBehavior
    {
        void Init(
        [In, MarshalAs(UnmanagedType.Interface)] IElementBehaviorSite pSite);

        /// <summary>
        /// pVar is an out parameter, so a C# implementation must assign it even when the event
        /// carries no value.
        /// </summary>
        void Notify(
        [In] int evt,
        out object pVar);

        void Detach();
    }
    #endregion
    #region IHtmlEditHost
    [ComImport]
    [Guid("3050f6a0-98b5-11cf-bb82-00aa00bdce0b")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHTMLEditHost
    {
        void SnapRect(
        [In, MarshalAs(UnmanagedType.Interface)] IHTMLElement p1,
        [In, Out] ref tagRECT p2,
        [In] _ELEMENT_CORNER p3);
    }

    [ComImport]
    [Guid("3050f848-98b5-11cf-bb82-00aa00bdce0d")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHTMLEditHost2
    {
        int PreDrag();

        int SnapRect(
        [In, MarshalAs(UnmanagedType.Interface)] IHTMLElement p1,
        [In, Out] ref tagRECT p2,
        [In] _ELEMENT_CORNER p3);

    }
    #endregion
    #region IHtmlPainter
    [ComImport]
    [Guid("3050f6a6-98b5-11cf-bb82-00aa00bdce0b")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHTMLPainter
    {
        void Draw(
        [In] tagRECT rcBounds,
        [In] tagRECT rcUpdate,
        [In] int lDrawFlags,
        [In] IntPtr hdc,
        [In] IntPtr pvDrawObject);

        void OnResize(
        [In, ComAliasName("mshtml.tagSIZE")] tagSIZE size);

        void GetPainterInfo(
        [ComAliasName("mshtml._HTML_PAINTER_INFO")] ref _HTML_PAINTER_INFO pInfo);

        void HitTestPoint(
        [In] tagPOINT pt,
        out int pbHit,
        out int plPartID);
    }


    /// <summary>
    /// Shares its name with System.IServiceProvider, and code in this namespace that uses the bare
    /// name gets this COM version.
    /// </summary>
    [Guid("6d5140c1-7436-11ce-8034-00aa006009fa"), ComImport, ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IServiceProvider
    {
        /// <summary>
        /// PreserveSig keeps the raw HRESULT as the int result, so a failed lookup returns a code
        /// instead of throwing, and the caller must check it before using ppserviceinterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppserviceinterface);
    }
    #endregion
}
