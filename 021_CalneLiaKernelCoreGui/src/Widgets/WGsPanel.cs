/*
 * Hosts a native drawing engine from gsdll.dll inside a focusable WinForms panel and exposes its
 * commands, paging, display state and scroll values. OpenGs passes the engine the process handle,
 * starts a background thread that calls gs_thread_loop every 50 ms, and opens the native window on
 * this panel's handle and its parent's. CloseGs stops that thread and closes the window. While the
 * engine is open, window messages reach it by two routes: this panel's own messages go to
 * WndImgChildProc in WndProc, and after the five-argument OpenGs the parent's messages go to
 * WndImgProc through the application message filter. The panel also raises VScroll for scroll-bar
 * line and page actions, and raises ToolTipTextNeeded once the mouse has rested for one second.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.InteropServices;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Implements IMessageFilter so that, once registered, it sees messages for the whole
    /// application and can pass the parent window's messages to the engine.
    /// </summary>
    public class WGsPanel : WGraphics, IMessageFilter
    {
        
        /// <summary>
        /// Packs the horizontal scroll limits into a Point, with X as the minimum and Y as the
        /// maximum. For a range of 0 to 500 it returns (0, 500). Both values are read from the
        /// native side on every call.
        /// </summary>
        public Point HorizontalScrollRange
        {
            get
            {
                return new Point(HorizontalScrollMin, HorizontalScrollMax);
            }
        }

        
        /// <summary>
        /// Uses the same packing as HorizontalScrollRange for the vertical limits: X holds the
        /// minimum and Y the maximum.
        /// </summary>
        public Point VerticalScrollRange
        {
            get
            {
                return new Point(VerticalScrollMin, VerticalScrollMax);
            }
        }

        
        /// <summary>
        /// ResizeRedraw repaints the whole panel on every size change. Selectable together with
        /// TabStop lets the panel take keyboard focus, including by tabbing.
        /// </summary>
        public WGsPanel()
        {
            
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        
        public WGsPanel(Control parent)
            : this()
        {
            
            this.Parent = parent;
        }

        
        public WGsPanel(Control parent, string name)
            : this(parent)
        {
            
            Name = name;
        }

        
        /// <summary>
        /// None of the offsets and scroll values below are cached; each getter calls into
        /// gsdll.dll.
        /// </summary>
        public int OffsetX
        {
            get
            {
                return gs_offsetX();
            }
        }

        
        public int OffsetY
        {
            get
            {
                return gs_offsetY();
            }
        }

        
        public int HorizontalPosition
        {
            get
            {
                return gs_get_horizontal_position();
            }

            set
            {
                
                // The value is not checked here against HorizontalScrollMin or
                // HorizontalScrollMax.
                gs_set_horizontal_position(value);
            }
        }

        
        public int HorizontalScrollMin
        {
            get
            {
                return gs_get_horizontal_scroll_min();
            }
        }

        
        public int HorizontalScrollMax
        {
            get
            {
                return gs_get_horizontal_scroll_max();
            }
        }

        
        public int VerticalPosition
        {
            get
            {
                return gs_get_vertical_position();
            }

            set
            {
                
                gs_set_vertical_position(value);
            }
        }

        
        public int VerticalScrollMin
        {
            get
            {
                return gs_get_vertical_scroll_min();
            }
        }

        
        public int VerticalScrollMax
        {
            get
            {
                return gs_get_vertical_scroll_max();
            }
        }

        
        /// <summary>
        /// Raised from WndProc when the hover timer fires. A handler fills ToolTipText, and null or
        /// empty text shows no tooltip.
        /// </summary>
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;

        
        /// <summary>
        /// Raised after a WM_VSCROLL has gone through base processing, with lineUp, lineDown,
        /// pageUp or pageDown as its type.
        /// </summary>
        public event VScrollEventHandler VScroll;

        
        /// <summary>
        /// Every import below targets gsdll.dll with the Cdecl calling convention, so each
        /// signature must match its native export.
        /// </summary>
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gswin_set_handle_instance(IntPtr handle);

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gswin_set_graphicproc(IntPtr f);

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gswin_set_windowproc(IntPtr f);

        
        /// <summary>
        /// Runs one pass of the engine's work; ThreadLoopGs calls it repeatedly on a background
        /// thread.
        /// </summary>
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gs_thread_loop();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gswin_open(int x, int y, double ratio, string name, string impName, IntPtr childHandle, IntPtr handle);

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gswin_close();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_exec(string s);

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_next_char();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_offsetX();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_offsetY();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_get_horizontal_position();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gs_set_horizontal_position(int x);

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_get_horizontal_scroll_min();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_get_horizontal_scroll_max();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_get_vertical_position();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gs_set_vertical_position(int y);

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_get_vertical_scroll_min();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_get_vertical_scroll_max();

        
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gs_nextpage();

        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gs_process();

        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int get_gs_etat_affichage();

        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gs_reset_etat_affichage();

        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int gsdll_getstate();

        /// <summary>
        /// Internal so that window messages can be forwarded to the engine: WndImgProc receives the
        /// parent's messages and WndImgChildProc receives this panel's.
        /// </summary>
        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int WndImgProc(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam);

        [DllImport("gsdll.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int WndImgChildProc(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Background thread running ThreadLoopGs. It is null after CloseGs and is not set by the
        /// static OpenGs.
        /// </summary>
        private Thread t;

        /// <summary>
        /// Last mouse position seen by OnMouseMove, used to ignore move messages that leave the
        /// position unchanged.
        /// </summary>
        private Point oldPt = Point.Empty;

        /// <summary>
        /// Created for the first tooltip that has text and reused after that.
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        /// Static variant for a caller that supplies its own window. The same handle is passed as
        /// both the child and the parent handle, no pump thread is started and no message filter is
        /// added.
        /// </summary>
        public static void OpenGs(int width, int height, double scale, string name, string impName, IntPtr handle)
        {
            
            gswin_set_handle_instance(Process.GetCurrentProcess().Handle);
            gswin_open(width, height, scale, name, impName, handle, handle);
        }

        /// <summary>
        /// Opens the engine on this panel with no impName. Reading Handle creates the window if it
        /// does not exist yet, and Parent must be set or Parent.Handle throws. The pump thread is
        /// started before gswin_open, so the loop is already running when the window opens.
        /// </summary>
        public void OpenGs(int width, int height, double scale, string name)
        {
            gswin_set_handle_instance(Process.GetCurrentProcess().Handle);
            if (t != null)
            {
                t.Abort();
            }

            t = new Thread(ThreadLoopGs) { IsBackground = true };
            t.Start();
            gswin_open(width, height, scale, name, null, Handle, Parent.Handle);
        }

        /// <summary>
        /// Works like the four-argument overload, but also passes impName and registers this panel
        /// as a message filter. Removing the filter first keeps it from being registered twice when
        /// OpenGs is called again.
        /// </summary>
        public void OpenGs(int width, int height, double scale, string name, string impName)
        {
            gswin_set_handle_instance(Process.GetCurrentProcess().Handle);
            if (t != null)
            {
                t.Abort();
            }

            t = new Thread(ThreadLoopGs) { IsBackground = true };
            t.Start();
            gswin_open(width, height, scale, name, impName, Handle, Parent.Handle);
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Join waits for the aborted thread to end before gswin_close, so the loop is not inside
        /// gs_thread_loop while the engine closes.
        /// </summary>
        public void CloseGs()
        {
            if (t != null)
            {
                t.Abort();
                t.Join();
            }

            t = null;
            gswin_close();
            Application.RemoveMessageFilter(this);
        }

        
        /// <summary>
        /// The int returned by gs_exec is not passed back to the caller.
        /// </summary>
        public void ExecGs(string cmd)
        {
            gs_exec(cmd);
        }

        public void NextPage()
        {
            
            gs_nextpage();
        }

        /// <summary>
        /// True only when the native display state is exactly 1; every other value, including other
        /// nonzero ones, gives false.
        /// </summary>
        public bool IsValidDisplayState()
        {
            
            return get_gs_etat_affichage() == 1;
        }

        public void ResetDisplayState()
        {
            
            gs_reset_etat_affichage();
        }

        public int GetStateGs()
        {
            
            return gsdll_getstate();
        }

        /// <summary>
        /// Reads characters from the engine until gs_next_char returns 0 and hands each one to the
        /// stream object's NextPut_ method by reflection. The Type array selects the overload that
        /// takes an int. The final 0 is not forwarded.
        /// </summary>
        public void ReadPipeOn(object stream)
        {
            int c;
            while ((c = NextCharGs()) != 0)
            {
                
                ReflectionHelper.InvokeMethod(stream, "NextPut_", new object[] { c }, new Type[] { typeof(int) });
            }
        }

        public int NextCharGs()
        {
            return gs_next_char();
        }

        /// <summary>
        /// Never returns on its own; it ends only when the thread is aborted or, because it is a
        /// background thread, when the process exits. The 50 ms sleep spaces out the calls to
        /// gs_thread_loop.
        /// </summary>
        public static void ThreadLoopGs()
        {
            while (true)
            {
                gs_thread_loop();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Timer 22 is the hover timer started in OnMouseMove. It is killed when it arrives, so it
        /// fires once per rest, and the cursor position, converted to client coordinates, is sent
        /// out in ToolTipTextNeeded. When a handler supplies text, any tooltip already shown is
        /// hidden and the new one is shown at the event's Location for the duration from
        /// WManager.Default. The message is then not passed to base.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Win32.WM_TIMER)
            {
                if ((int)m.WParam == 22)
                {
                    Win32.KillTimer(Handle, 22);
                    var ev = new ToolTipTextNeededEventArgs(PointToClient(Cursor.Position));
                    OnToolTipTextNeeded(ev);
                    if (!string.IsNullOrEmpty(ev.ToolTipText))
                    {
                        
                        if (toolTip == null)
                        {
                            toolTip = new ToolTip();
                        }

                        toolTip.Hide(this);
                        
                        toolTip.Show(ev.ToolTipText, this, ev.Location, WManager.Default.ToolTipDuration);
                        return;
                    }
                }
            }
            else
            {
                // Each non-timer message reaches the engine's child procedure before base.WndProc
                // handles it.
                WndImgChildProc(m.HWnd, m.Msg, m.WParam, m.LParam);
                base.WndProc(ref m);
                if (m.Msg == Win32.WM_VSCROLL)
                {
                    WmVScroll(ref m);
                }
            }
        }

        /// <summary>
        /// Maps the low word of wParam to an action name: 0 is lineUp, 1 is lineDown, 2 is pageUp
        /// and 3 is pageDown. Any other value leaves type null, and no event is raised.
        /// </summary>
        private void WmVScroll(ref Message m)
        {
            string type = null;
            switch (Win32.LoWord((int)m.WParam))
            {
                case 3:
                    type = "pageDown";
                    break;
                case 2:
                    type = "pageUp";
                    break;
                case 1:
                    type = "lineDown";
                    break;
                case 0:
                    type = "lineUp";
                    break;
            }

            if (!string.IsNullOrEmpty(type))
            {
                
                OnVScroll(new VScrollEventArgs(type));
            }
        }

        /// <summary>
        /// Only moves with no button pressed and a real change of position restart the hover timer.
        /// SetTimer with the same id 22 replaces the running timer, so the tooltip request fires
        /// only after the pointer has stayed still for 1000 ms. A visible tooltip is hidden as soon
        /// as the pointer moves.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.None && IsHandleCreated && e.Location != oldPt)
            {
                _ = Win32.SetTimer(Handle, 22, 1000, IntPtr.Zero);
                
                oldPt = e.Location;
                if (toolTip != null)
                {
                    toolTip.Hide(this);
                }
            }
        }

        /// <summary>
        /// Forwards messages addressed to the parent window to the engine's WndImgProc. Returning
        /// false lets every message, forwarded or not, go on to its normal target.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            
            if (Parent != null && m.HWnd == Parent.Handle)
            {
                WndImgProc(m.HWnd, m.Msg, m.WParam, m.LParam);
            }

            return false;
        }

        
        protected virtual void OnToolTipTextNeeded(ToolTipTextNeededEventArgs e)
        {
            if (ToolTipTextNeeded != null)
            {
                ToolTipTextNeeded(this, e);
            }
        }

        protected virtual void OnVScroll(VScrollEventArgs e)
        {
            if (VScroll != null)
            {
                VScroll(this, e);
            }
        }
    }

    /// <summary>
    /// Carries the hover point to ToolTipTextNeeded handlers and carries their answer back; WndProc
    /// shows a tooltip only when ToolTipText is non-empty.
    /// </summary>
    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public Point Location
        {
            get;
            private set;
        }

        public string ToolTipText
        {
            get;
            set;
        }

        /// <summary>
        /// With this constructor Location stays Point.Empty, because its setter is private.
        /// </summary>
        public ToolTipTextNeededEventArgs()
        {
        }

        public ToolTipTextNeededEventArgs(Point location)
        {
            Location = location;
        }
    }

    /// <summary>
    /// Type holds one of the four names produced by WmVScroll.
    /// </summary>
    public class VScrollEventArgs : EventArgs
    {
        public string Type
        {
            get; set;
        }

        public VScrollEventArgs(string type)
        {
            Type = type;
        }
    }
}
