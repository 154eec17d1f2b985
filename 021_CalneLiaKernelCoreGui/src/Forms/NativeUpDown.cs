/*
 * Attaches to an existing native up-down window and keeps it hidden. After the default handling of
 * each message, it releases its handle on destroy. On every non-client paint it clears the
 * window's visible style bit if that bit is set, and reports the paint as handled. TabControlExt
 * wraps its own up-down child this way so that a TabScroller can stand in for it.
 */
using CalneLia.Kernel.InteropServices;
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
	/// <summary>
	/// Helper class for MDI children tab scroller
	/// </summary>
	internal class NativeUpDown : NativeWindow
	{
		public const string WindowName = "msctls_updown32";

		private const int WS_VISIBLE = 0x10000000;

		#region Ctors & Dtors

		public NativeUpDown(IntPtr hwnd)
		{
			this.AssignHandle(hwnd);
		}

		~NativeUpDown()
		{
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Overrides

		[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);

			int nMessage = m.Msg;

			switch (nMessage)
			{
				case (int)WMessages.WM_DESTROY:
				case (int)WMessages.WM_NCDESTROY:
				{
					ReleaseHandle();

					break;
				}

				case (int)WMessages.WM_NCPAINT:
				{
					int nWindowStyle = User32.GetWindowLong(m.HWnd, (int)WindowLongIndexFlags.GWL_STYLE);

					if ((nWindowStyle & WS_VISIBLE) == WS_VISIBLE)
					{
						User32.SetWindowPos(m.HWnd, new IntPtr(0), 0, 0, 0, 0, (int)SPInfo.SWP_NOACTIVATE | (int)SPInfo.SWP_NOREDRAW | (int)SPInfo.SWP_NOMOVE | (int)SPInfo.SWP_NOSIZE);
						User32.SetWindowLong(m.HWnd, (int)WindowLongIndexFlags.GWL_STYLE, nWindowStyle & (~WS_VISIBLE));
					}

					m.Result = (IntPtr)1;

					break;
				}
			}
		}

		#endregion
	}
}
