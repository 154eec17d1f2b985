/*
 * Declares the operations callers need on a window. These include opening it plainly, as a dialog
 * or maximised, destroying it, and querying or changing its state. There are Get/Set pairs for
 * title, icon, visibility, topmost, bounds, location and name, plus access to the native handle.
 */
using System;
using System.Collections;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// A window known to WManager: one of the application (WWindow) or of another process
    /// (WExternalWindow).
    /// </summary>
    public interface IWindow
    {
        /// <summary>
        /// An untyped key-value store attached to the window for callers' own data.
        /// </summary>
        Hashtable Properties { get; }
        WManager Manager { get; }
        bool IsDisposed { get; }
        void Open();
        void OpenDialog();
        void OpenMaximized();
        void Destroy();
        bool IsClosed();
        bool IsMaximized();
        bool IsMinimized();
        void Maximize();
        void Minimize();
        void Restore();
        void RestoreSize();
        void BringToFront();
        void Invalidate();
        /// <summary>
        /// Each size setter has both a Size and a Point overload, and the Point overload's
        /// parameter is also named size.
        /// </summary>
        void SetSize(Size size);
        void SetSize(Point size);
        void SetClientSize(Size size);
        void SetClientSize(Point size);
        void SetMinimumSize(Size size);
        void SetMinimumSize(Point size);
        void SetMaximumSize(Size size);
        void SetMaximumSize(Point size);
        string GetTitle();
        void SetTitle(string title);
        Icon GetIcon();
        void SetIcon(Icon icon);
        bool GetVisible();
        void SetVisible(bool visible);
        bool GetTopMost();
        void SetTopMost(bool topMost);
        Rectangle GetBounds();
        void SetBounds(Rectangle bounds);
        Point GetLocation();
        void SetLocation(Point location);
        string GetName();
        void SetName(string name);
        IntPtr GetHandle();
    }
}
