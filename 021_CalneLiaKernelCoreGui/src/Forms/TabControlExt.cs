/*
 * Extends the tab control with renderer-driven owner drawing, hot tracking and a custom scroller
 * strip. When a tab renderer is available, OnPaint calls DrawControl. DrawControl raises
 * RenderBackground and then RenderItem for each tab, and falls back to the renderer whenever a
 * handler leaves Handled false. WndProc watches for the native up-down child being created, hides
 * it through NativeUpDown and puts a TabScroller in its place. The scroller's buttons call back
 * into ScrollLeft, ScrollRight, CloseTab and ShowDropDown, which drive native scrolling with
 * WM_HSCROLL and keep the arrow buttons' enabled state in step.
 */
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.InteropServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
	[ToolboxBitmap(typeof(TabControl))]
	public class TabControlExt : TabControl, ITabControl, IRendererControl
	{
		private NativeUpDown upDown						= null;
		private TabScroller scroller					= null;
		private System.ComponentModel.Container components = null;
		private ITabControlRenderer renderer			= null;
		private RenderType renderType					= RenderType.Manager;
		private const int nMargin = 0;
		private WContextMenu dropDownPopupMenu			= null;

		private const int TCM_HITTEST = 0x130D;
		private const int TCM_ADJUSTRECT = 0x1328;

		public TabControlExt()
		{
			this.InitializeComponent();

			this.HideTabs = false;

			// The renderer comes from the shared RendererManager; if it is not an
			// ITabControlRenderer, renderer stays null and the control keeps the stock drawing.
			renderer = RendererManager.Renderer as ITabControlRenderer;

			if (null != renderer)
			{
				this.DrawMode = TabDrawMode.OwnerDrawFixed;

				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				this.SetStyle(ControlStyles.DoubleBuffer, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

				// renderType already holds Manager, so this setter returns early; the explicit Add
				// on the next line is what registers the control.
				this.RenderType = RenderType.Manager;
				RendererManager.Controls.Add(this);
				renderer.InitTabControl(this);
			}
		}

		#region Properties

		public IRenderer Renderer
		{
			get { return this.renderer; }
			set { SetRenderer(value); }
		}

		public RenderType RenderType
		{
			get { return this.renderType; }
			set { SetRenderType(value); }
		}

		public BorderStyle BorderStyle { get; set; }

		public Color TabPanelBackColor { get; set; }

		public bool HideTabs { get; set; }

		#endregion

		#region Private Methods

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != upDown)
					upDown.ReleaseHandle();

				if (null != scroller)
					scroller.Dispose();

				if (null != components)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);

			// Runs after base disposal and regardless of the disposing flag, so a control that had
			// a renderer is taken off the manager's list even when called with disposing false.
			if (null != renderer)
				RendererManager.Controls.RemoveIfPresent(this);
		}

		/// <summary>
		/// Keeps the arrow buttons matching the selection: the first tab disables left, the last
		/// disables right, and anything between enables both. With a single tab, index 0 takes the
		/// first branch, so right stays enabled. Nothing happens until an up-down child has been
		/// captured.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (null != upDown)
			{
				if (0 == this.SelectedIndex)
				{
					scroller.LeftScroller.Enabled = false;
					scroller.RightScroller.Enabled = true;
				}
				else if (this.SelectedIndex == this.TabCount - 1)
				{
					scroller.LeftScroller.Enabled = true;
					scroller.RightScroller.Enabled = false;
				}
				else
				{
					scroller.LeftScroller.Enabled = true;
					scroller.RightScroller.Enabled = true;
				}
			}

			base.OnSelectedIndexChanged(e);
		}

		private void SetRenderer(IRenderer renderer)
		{
			this.renderer = renderer as ITabControlRenderer;
			Invalidate();
		}

		private void SetRenderType(RenderType renderType)
		{
			if (this.renderType == renderType)
				return;

			this.renderType = renderType;

			// Switching to Manager registers the control with the RendererManager; any other type
			// unregisters it.
			if (RenderType.Manager == this.renderType)
				RendererManager.Controls.AddIfAbsent(this);
			else
				RendererManager.Controls.RemoveIfPresent(this);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (null != renderer)
				this.DrawControl(e.Graphics);
		}
		#endregion

		#region Internal Methods

		internal void DrawControl(Graphics g)
		{
			if (this.IsDisposed || !this.Visible)
				return;

			Rectangle rectClient = this.ClientRectangle;
			Rectangle rectDisplay = this.DisplayRectangle;

			Region clip = g.Clip;

			// The clip spans the display rectangle horizontally but the full client height, so the
			// tab strip is included while the area beside the pages is excluded.
			Rectangle rectClip = new Rectangle(rectDisplay.Left, rectClient.Top, rectDisplay.Width, rectClient.Height);
			g.SetClip(rectClip);

			TabRenderEventArgs e = this.CreateRenderEventArgs(g, rectClip);

			this.OnRenderBackground(e);

			if (!e.Handled)
			{
				e.RenderBackground();
			}

			for (int i = 0; i < this.TabCount; i++)
			{
				this.DrawTab(g, this.TabPages[i], i);
			}

			// Restores the caller's clip so painting after this call is unaffected.
			g.Clip = clip;
		}

		internal void DrawTab(Graphics g, TabPage tabPage, int nIndex)
		{
			Rectangle rectBounds = this.GetTabRect(nIndex);

			TabItemRenderEventArgs e = this.CreateItemRenderEventArgs(g, rectBounds, tabPage, nIndex);

			this.OnRenderItem(e);

			if (!e.Handled)
			{
				e.RenderItem();
			}
		}

		#endregion

		#region Rendering support

		public event EventHandler<TabRenderEventArgs> RenderBackground;
		public event EventHandler<TabItemRenderEventArgs> RenderItem;

		protected virtual void OnRenderItem(TabItemRenderEventArgs e)
		{
			if (null != RenderItem)
				RenderItem(this, e);
		}

		protected virtual void OnRenderBackground(TabRenderEventArgs e)
		{
			if (null != RenderBackground)
				RenderBackground(this, e);
		}

		private TabItemRenderEventArgs CreateItemRenderEventArgs(Graphics g, Rectangle bounds, TabPage tabPage, int index)
		{
			TabItemRenderEventArgs e = new TabItemRenderEventArgs(g, bounds, this.renderer);

			e.TabPage = tabPage;
			e.Index = index;
			e.Text = tabPage.Text;
			// Hot and selected flags are computed per tab here, so handlers and the renderer need
			// no access to the control's private state.
			e.HotTracked = this.HotTabIndex == index;
			e.Selected = this.SelectedIndex == index;

			return e;
		}

		private TabRenderEventArgs CreateRenderEventArgs(Graphics g, Rectangle bounds)
		{
			TabRenderEventArgs e = new TabRenderEventArgs(g, bounds, this.renderer);

			e.TabControl = this;
			e.BackColor = this.BackColor;

			return e;
		}

		bool ITabControl.HotTrack
		{
			get	{ return this.HotTrack; }
			set	{ this.HotTrack = value; }
		}

		Size ITabControl.ItemSize
		{
			get	{ return this.ItemSize; }
			set	{ this.ItemSize = value; }
		}

		#endregion

		#region Mouse Hot Tracking support

		private int hotTabIndex = -1;

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var hittestInfo = new TCHITTESTINFO(e.X, e.Y);
			// TCM_HITTEST returns the index of the tab under the point, or -1 over no tab;
			// HotTabIndex repaints only when that value changes, so moving within one tab causes
			// no redraw.
			HotTabIndex = User32.SendMessage(Handle, TCM_HITTEST, IntPtr.Zero, ref hittestInfo);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			HotTabIndex = -1;
		}

		private int HotTabIndex
		{
			get
			{
				return this.hotTabIndex;
			}

			set
			{
				if (this.hotTabIndex != value)
				{
					this.hotTabIndex = value;
					this.Invalidate();
				}
			}
		}
		#endregion
		#region MDI tabs scrolling algorithm

		protected override void OnResize(EventArgs e)
		{
			try
			{
				if (false == this.Multiline)
				{
					if (null != upDown)
					{
						Rectangle displayRect = this.DisplayRectangle;

						if (this.Alignment == TabAlignment.Top)
						{
							// For top tabs the scroller sits 8 pixels above the display area,
							// clamped at 0. For example, a display top of 24 and a scroller height
							// of 20 give 24-20-8 = -4, so y becomes 0. In both alignments it sits
							// 4 pixels from the right edge.
							int locationY = displayRect.Top - scroller.Height - 8;
							scroller.Location = new Point(this.Width - scroller.Width - 4,
								locationY > 0 ? locationY : 0);
						}
						else
						{
							scroller.Location = new Point(this.Width - scroller.Width - 4,
								displayRect.Bottom + 8);
						}

						InvalidateAndUpdate();
					}
				}
			}
			catch (IndexOutOfRangeException)
			{
				;
			}
			finally
			{
				base.OnResize(e);
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == TCM_ADJUSTRECT)
			{
				// With HideTabs set, the message is answered without the default adjustment, so
				// the rectangle passed in comes back unchanged.
				if (HideTabs)
				{
					m.Result = (IntPtr)1;
					return;
				}

				// Otherwise the rectangle is replaced by the control's bounds in parent
				// coordinates, widened by Margin, and written back into the caller's buffer; the
				// base handler below still processes that rewritten rectangle.
				RECT rect = (RECT)m.GetLParam(typeof(RECT));

				rect.Left = this.Left - this.Margin.Left;
				rect.Right = this.Right + this.Margin.Right;
				rect.Top = this.Top - this.Margin.Top;
				rect.Bottom = this.Bottom + this.Margin.Bottom;

				Marshal.StructureToPtr(rect, m.LParam, true);
			}
			else if (m.Msg == (int)WMessages.WM_PARENTNOTIFY)
			{
				// The low word of wParam names the child event; only a child creation triggers the
				// search for the up-down window.
				int nValue = m.WParam.ToInt32() & 0xFFFF;

				if (WMessages.WM_CREATE == (WMessages)nValue)
				{
					IntPtr ptr = this.FindUpDownControl();

					if (IntPtr.Zero != ptr)
					{
						// A new up-down replaces any earlier one. The old handle is released and
						// the old scroller disposed, then a fresh TabScroller is built, reparented
						// to this window, given its initial arrow states and positioned through
						// OnResize.
						if (null != upDown)
							upDown.ReleaseHandle();

						upDown = new NativeUpDown(ptr);

						if (null != scroller)
						{
							scroller.Dispose();
							scroller = null;
						}

						scroller = new TabScroller(this);

						if (User32.GetParent(scroller.Handle) != m.HWnd)
							User32.SetParent(scroller.Handle, m.HWnd);

						if (0 == this.SelectedIndex)
							scroller.LeftScroller.Enabled = false;
						else if (this.SelectedIndex == this.TabCount - 1)
							scroller.RightScroller.Enabled = false;

						this.OnResize(EventArgs.Empty);
					}
				}
			}
			else if (m.Msg == (int)WMessages.WM_PAINT)
			{
				// On each paint the scroller is shown only when the summed tab widths reach past
				// its left edge. For example, three 80-pixel tabs total 240, so a scroller at x
				// 300 is hidden while one at x 200 stays visible. Zero or one tab hides it.
				if (null != upDown && false == Multiline)
				{
					if (this.TabCount > 1)
					{
						int width = 0;

						for (int i = 0; i < this.TabCount; i++)
							width += GetTabRect(i).Width;

						if (width <= scroller.Left)
							scroller.Visible = false;
						else
							scroller.Visible = true;
					}
					else if (this.TabCount <= 1)
						scroller.Visible = false;
				}
			}
			base.WndProc(ref m);
		}

		private IntPtr FindUpDownControl()
		{
			return User32.FindWindowEx(this.Handle, IntPtr.Zero, NativeUpDown.WindowName, "\0");
		}

		/// <summary>
		/// Finds the first tab not scrolled off to the left by walking tab rectangles until one has
		/// a non-negative left edge; for example, lefts of -150, -70 and 10 give 2.
		/// </summary>
		private int ScrollPosition()
		{
			int position = -1;
			Rectangle rectB;

			do
			{
				rectB = GetTabRect(position + 1);
				++position;
			}
			while (rectB.Left < 0 && position < TabCount);

			return position;
		}

		internal void ScrollRight()
		{
			if (TabCount <= 1)
				return;

			// If the last tab already ends left of the scroller, nothing is hidden to the right,
			// so only the right button is disabled.
			if (GetTabRect(TabCount - 1).Right <= scroller.Left)
			{
				scroller.RightScroller.Enabled = false;
				return;
			}

			if (!scroller.LeftScroller.Enabled)
				scroller.LeftScroller.Enabled = true;

			// The target first-visible tab goes into the high word of wParam, and the low words 4
			// (SB_THUMBPOSITION) and 8 (SB_ENDSCROLL) are sent as a pair. With tab 2 first
			// visible, mPos is 3 * 65536 = 196608, giving wParams of 196612 and 196616.
			int mPos = Math.Max(0, (ScrollPosition() + 1) * 65536);

			User32.SendMessage(Handle, (uint)WMessages.WM_HSCROLL, (IntPtr)(mPos | 4), IntPtr.Zero);
			User32.SendMessage(Handle, (uint)WMessages.WM_HSCROLL, (IntPtr)(mPos | 8), IntPtr.Zero);

			// Checked again after scrolling so the right button turns off as soon as the last tab
			// fits.
			if (GetTabRect(TabCount - 1).Right <= scroller.Left)
				scroller.RightScroller.Enabled = false;

			InvalidateAndUpdate();
		}

		internal void ScrollLeft()
		{
			if (TabCount <= 1)
				return;

			if (!scroller.RightScroller.Enabled)
				scroller.RightScroller.Enabled = true;

			// The position moves back one tab and is clamped at 0; reaching 0 means the first tab
			// will show, so the left button is disabled. For example, tab 1 first visible gives 0.
			int mPos = Math.Max(0, (ScrollPosition() - 1) * 65536);
			if (mPos == 0)
				scroller.LeftScroller.Enabled = false;

			User32.SendMessage(Handle, (uint)WMessages.WM_HSCROLL, (IntPtr)(mPos | 4), IntPtr.Zero);
			User32.SendMessage(Handle, (uint)WMessages.WM_HSCROLL, (IntPtr)(mPos | 8), IntPtr.Zero);

			InvalidateAndUpdate();
		}

		private void InvalidateAndUpdate()
		{
			this.Invalidate();
			this.Update();
		}

		#endregion

		internal void CloseTab()
		{
			if (null != SelectedTab)
			{
				TabPage page = SelectedTab;
				// The form is read from Tag before the page is removed; the form is closed first,
				// and the page goes only if the form actually closed.
				Form form = page.Tag as Form;
                if (null != form)
				{
					form.Close();
					if (!form.IsDisposed)
						return;
				}
				TabPages.Remove(page);
			}
		}

		/// <summary>
		/// Acts as a toggle: a visible menu is hidden and nothing else happens. Otherwise the items
		/// are rebuilt and the menu is placed beside the scroller. It goes below the scroller for
		/// top or bottom tabs and to its right for side tabs, and mirrored layouts are shifted by
		/// the button size.
		/// </summary>
		internal void ShowDropDown(Point location, Size size)
		{
			if (null == dropDownPopupMenu)
				InitDropDownPopupMenu();

			if (dropDownPopupMenu.Visible)
			{
				dropDownPopupMenu.Hide();
				return;
			}

			FillItemsDropDownPopupMenu();

			if (TabAlignment.Left == Alignment || TabAlignment.Right == Alignment)
			{
				location.X = scroller.Location.X + scroller.Size.Width;

				if (this.IsMirrored)
					location.Y += size.Height;
			}
			else
			{
				location.Y = location.Y + scroller.Size.Height;

				if (this.IsMirrored)
					location.X += size.Width;
			}
			// For top tabs the menu moves left by its own width, so its right edge lines up with
			// the computed point.
			if (this.Alignment == TabAlignment.Top)
				location = new Point(location.X - dropDownPopupMenu.Width, location.Y);

			dropDownPopupMenu.Show(this, location);
			dropDownPopupMenu.Capture = false;
		}

		private void InitDropDownPopupMenu()
		{
			// Created on first use, taking the control's ImageList as it is at that moment.
			dropDownPopupMenu = new WContextMenu();
			dropDownPopupMenu.ImageList = this.ImageList;
		}

		private void FillItemsDropDownPopupMenu()
		{
			// Items are rebuilt on every opening so the list matches the current pages; each item
			// carries its page in Tag for OnMenuItemClick.
			dropDownPopupMenu.ClearItems();

			foreach (TabPage page in TabPages)
			{
				WMenuBarItem item = dropDownPopupMenu.AddMenuItem(page.Text);

				item.Enabled = page.Enabled;
				item.Tag = page;
				item.ImageIndex = page.ImageIndex;
				item.Click += new EventHandler(OnMenuItemClick);
			}
		}

		private void OnMenuItemClick(object sender, EventArgs e)
		{
			WMenuBarItem item = sender as WMenuBarItem;

			if (null != item)
			{
				// Items whose Tag is not a TabPage are ignored.
				TabPage page = item.Tag as TabPage;

				if (null != page)
					SelectedTab = page;
			}
		}
	}
}
