/*
 * A GroupBox that paints itself through a pluggable renderer and steps through an ordered set of
 * expand states, each with its own height. The allowed states come from the ExpandStates value,
 * whose name is split on underscores into a list. A header click, Space when the box is not
 * checkable, or setting Expanded to false moves to the next entry, wrapping round. SetState
 * resizes the control after ExpandStateChanging handlers have had the chance to cancel or change
 * the height. The header check box is hit-tested with the rectangle the renderer reports during
 * OnPaint. The renderer comes from RendererManager when it supplies an IGroupBoxExRenderer;
 * otherwise a default GroupBoxExRenderer is created at first paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
	public class GroupBoxExp : GroupBox, IExpandableControl, IRendererControl
	{
		// Private fields
		private IContainer components;
		/// <summary>
		/// Built-in state images loaded from resources; OnPaint falls back on entries 0 and 1 when
		/// no collapsed or expanded image is set.
		/// </summary>
		private ImageList imageList1;
		private Boolean checkable;
		private Boolean isChecked;
		private ExpandState currentState;
		/// <summary>
		/// Position of currentState within stateList, which GoToNextState advances from, so it
		/// stays between 0 and stateList.Count − 1.
		/// </summary>
		private int currentStateIndex;
		private ExpandStates states;
		/// <summary>
		/// Ordered states parsed by ComputeStateList; it is null only before that first runs, which
		/// CanCollapse, SetState and GoToNextState check.
		/// </summary>
		private List<ExpandState> stateList;
		private int headerHeight;
		/// <summary>
		/// Top strip of the control, rebuilt from Width and headerHeight; used for click
		/// hit-testing and to repaint only the header.
		/// </summary>
		private Rectangle headerRect;
		/// <summary>
		/// Check-box area reported by the renderer at the last paint; it is an empty rectangle
		/// before the first paint.
		/// </summary>
		private Rectangle checkRect;
		private Font headerFont;
		private Color headerForeColor;
		private Color borderColor;
		private Color headerBackColor;
		private System.Drawing.Icon icon;
		private Image intermediateStateImage;
		private Image collapsedStateImage;
		private Image expandedStateImage;
		private Cursor cursor;
		private IGroupBoxExRenderer renderer;
		private RenderType renderType;

		public GroupBoxExp()
		{
			// UserPaint, AllPaintingInWmPaint and DoubleBuffer hand all drawing to OnPaint without
			// flicker. Selectable together with TabStop lets the box take focus and receive Space.
			SetStyle(ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw
				| ControlStyles.Selectable
				| ControlStyles.SupportsTransparentBackColor
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer, true);
			TabStop = true;
			// Written through base, so the overriding setter's repaint is skipped;
			// SupportsTransparentBackColor above is what permits a transparent value.
			base.BackColor = Color.Transparent;
			// Must run before any paint, because OnPaint reads imageList1 for fallback state
			// images.
			InitializeComponent();

			this.headerHeight = 20;
			this.IntermediateHeight = 50;
			this.ExpandedHeight = 100;
			this.cursor = Cursor;
			this.headerFont = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
			this.headerForeColor = Color.FromArgb(48,72,110);
			this.borderColor = Color.FromArgb(183,202,234);
			this.headerBackColor = Color.FromArgb(195,214,255);
			this.checkable = false;
			this.isChecked = false;

			// The shared renderer is used only when it implements IGroupBoxExRenderer, and then
			// the box is registered in RendererManager.Controls with RenderType Manager; otherwise
			// the field stays null until EnsureRendererNotNull fills it at paint.
			this.renderer = RendererManager.Renderer as IGroupBoxExRenderer;
			if (this.renderer != null) {
				this.renderType = RenderType.Manager;
				RendererManager.Controls.Add(this);
                renderer.InitGroupBox(this);
			}

			// Order matters: SetState ignores states not in the list, so ComputeStateList must run
			// first. SetState(Expanded) then raises both events and sets Height to ExpandedHeight,
			// which is 100 here.
			ComputeHeaderHeight();
			states = ExpandStates.Collapsed_Expanded;
			ComputeStateList();
			SetState(ExpandState.Expanded);
		}

		#region Events
		public event ExpandStateChangingEventHandler ExpandStateChanging;
		protected virtual void OnExpandStateChanging(ExpandStateChangingEventArgs e)
		{
			if (ExpandStateChanging != null) ExpandStateChanging(this, e);
		}

		public event EventHandler ExpandStateChanged;
		protected virtual void OnExpandStateChanged(EventArgs e)
		{
			if (ExpandStateChanged != null) ExpandStateChanged(this, e);
		}

		public event EventHandler CheckedChanged;
		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if (CheckedChanged != null) CheckedChanged(this, e);
		}
		#endregion

		#region Public properties
		[Description("Obtient ou défini la couleur du fond du groupe")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "239, 243, 255")]
		public override Color BackColor
		{
			get { return base.BackColor; }
			// Children are repainted too, and the new color also becomes the right-hand end of the
			// header gradient.
			set
			{
				if (this.BackColor == value) return;

				base.BackColor = value;
				Invalidate(true);
			}
		}

		[Description("Obtient ou défini la couleur du texte de l'entête")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "48, 72, 110")]
		public Color HeaderForeColor
		{
			get { return this.headerForeColor; }
			set
			{
				this.headerForeColor = value;
				// Only the header uses this color, so only headerRect is invalidated.
				Invalidate(this.headerRect, false);
			}
		}

		[Description("Obtient ou défini la police du texte de l'entête")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font), "Trebuchet MS; 9,75pt; style=Bold")]
		public Font HeaderFont
		{
			get { return headerFont; }
			set
			{
				// A null font falls back to the control's own Font; headerRect is then refreshed
				// and the whole control repainted.
				if (value != null)
					headerFont = value;
				else
					headerFont = base.Font;

				ComputeHeaderHeight();
				Invalidate();
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public FlatStyle FlatStyle { get { return FlatStyle.Standard; } }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Image BackgroundImage { get { return null; } }

		[Description("Obtient ou défini la couleur de la bordure du contrôle")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "183, 202, 234")]
		public Color BorderColor
		{
			get { return this.borderColor; }
			set
			{
				this.borderColor = value;
				Invalidate();
			}
		}

		[Description("Obtient ou défini la couleur du fond de l'entête")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "195, 214, 255")]
		public Color HeaderBackColor
		{
			get { return this.headerBackColor; }
			set
			{
				this.headerBackColor = value;
				Invalidate(this.headerRect, false);
			}
		}

		[Description("Obtient ou défini l'icône qui sera affichée dans l'entête")]
		[Category("Appearance")]
		public System.Drawing.Icon Icon
		{
			get { return this.icon; }
			set
			{
				this.icon = value;
				Invalidate(headerRect, false);
			}
		}

		public Image IntermediateStateImage
		{
			get { return this.intermediateStateImage; }
			set
			{
				this.intermediateStateImage = value;
				Invalidate(headerRect, false);
			}
		}

		public Image CollapsedStateImage
		{
			get { return this.collapsedStateImage; }
			set
			{
				this.collapsedStateImage = value;
				Invalidate(headerRect, false);
			}
		}

		public Image ExpandedStateImage
		{
			get { return this.expandedStateImage; }
			set
			{
				this.expandedStateImage = value;
				Invalidate(headerRect, false);
			}
		}
		
		public override Rectangle DisplayRectangle
		{
			// The client area starts just below the header. With Width 200, Height 100 and a
			// 20-pixel header, this gives (1, 21, 198, 72).
			get { return new Rectangle(1, headerHeight + 1, Width - 2, Height - headerHeight - 8); }
		}

		public Rectangle HeaderRectangle { get { return this.headerRect; } }

		[DefaultValue(20)]
		public int HeaderHeight
		{
			get { return this.headerHeight; }
			set
			{
				// The header height is also the Collapsed height and the smallest Height SetState
				// will set.
				this.headerHeight = value;
				ComputeHeaderHeight();
			}
		}

		[DefaultValue(50)]
		public int IntermediateHeight { get; set; }

		[DefaultValue(100)]
		public int ExpandedHeight { get; set; }

		[DefaultValue(false)]
		public Boolean Checkable
		{
			get { return this.checkable; }
			set
			{
				if (this.checkable == value) return;

				this.checkable = value;
				Invalidate(this.headerRect, false);
			}
		}

		[DefaultValue(false)]
		public Boolean Checked
		{
			get { return this.isChecked; }
			set
			{
				if (this.isChecked == value) return;

				this.isChecked = value;
				OnCheckedChanged(EventArgs.Empty);
				Invalidate(this.headerRect, false);
			}
		}

		public Boolean CanCollapse
		{
			get
			{
				// A box with a single state, or with no list parsed yet, cannot collapse.
				if (stateList == null) return false;
				return this.stateList.Contains(ExpandState.Collapsed) || this.stateList.Contains(ExpandState.Intermediate);
			}
			set
			{
				// False narrows the list to Expanded alone. True restores Collapsed_Expanded
				// unless Collapsed is already listed, in which case it returns early without a
				// repaint.
				if (!value) this.ExpandStates = ExpandStates.Expanded;
				else
				{
					if (this.stateList != null && this.stateList.Contains(ExpandState.Collapsed)) return;
					this.ExpandStates = ExpandStates.Collapsed_Expanded;
				}
				Invalidate(this.headerRect, false);
			}
		}

		[DefaultValue(true)]
		public Boolean Expanded
		{
			get { return ExpandState == ExpandState.Expanded; }
			set
			{
				if (this.Expanded == value) return;

				// Expanding jumps straight to Expanded, while collapsing only steps to the next
				// listed state. For Collapsed_Expanded that step wraps to Collapsed; with a single
				// state nothing changes.
				if (value) SetState(ExpandState.Expanded);
				else GoToNextState();

			}
		}

		[DefaultValue(typeof(ExpandState), "Expanded")]
		public ExpandState ExpandState
		{
			get { return currentState; }
			set
			{
				// SetState ignores states missing from the current list, so an assigned value may
				// not take effect.
				if (this.currentState == value) return;
				SetState(value);
			}
		}

		[DefaultValue(typeof(ExpandStates), "Collapsed_Expanded")]
		public ExpandStates ExpandStates
		{
			get { return this.states; }
			set
			{
				if (this.states == value) return;
				this.states = value;
				// Rebuilding keeps the current state if the new list contains it. Otherwise the
				// first listed state is taken without events or resizing.
				ComputeStateList();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IRenderer Renderer
		{
			get { return this.renderer; }
			set { SetRenderer(value); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RenderType RenderType
		{
			get { return this.renderType; }
			set { SetRenderType(value); }
		}
		#endregion

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (this.components != null)) this.components.Dispose();

		    base.Dispose(disposing);
            
			// Unregisters from RendererManager on every call, whatever disposing is.
			RendererManager.Controls.RemoveIfPresent(this);
		}

		// Mouse events
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
            
			// The hand cursor marks a clickable header only when there is another state to move
			// to.
			if (this.CanCollapse)
			{
				if (headerRect.Contains(PointToClient(Control.MousePosition)))
				{
					this.cursor = Cursor;
					Cursor = Cursors.Hand;
				}
				else
				{
					Cursor = Cursors.Default;
				}
			}
			else
			{
				Cursor = Cursors.Default;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
            
			if (e.Button == MouseButtons.Left)
			{
				Focus();
                
				Point mousePos = this.PointToClient(Control.MousePosition);

				// The check box lies inside the header, so it is tested first; a click on it
				// toggles Checked and leaves the expand state alone.
				if (this.checkRect.Contains(mousePos))
					ToggleChecked();
				else if (this.headerRect.Contains(mousePos))
					GoToNextState();

				Focus();
			}
		}

		// Keyboard events
		protected override Boolean IsInputKey(Keys keyData)
		{
			// Claiming the arrow keys as input keys keeps them from moving focus away from the
			// box.
			Keys keyCode = keyData & Keys.KeyCode;

			if (keyCode == Keys.Left || keyCode == Keys.Right || keyCode == Keys.Up || keyCode == Keys.Down)
                return true;

			return base.IsInputKey(keyData);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			// On a checkable box, Space only toggles the check, so there the expand state changes
			// only by mouse or code.
			if (e.KeyData == Keys.Space)
			{
				if (this.Checkable)
					ToggleChecked();
				else
					GoToNextState();

				e.Handled = true;
			}
			base.OnKeyUp(e);
		}

		// Painting
		protected override void OnPaint(PaintEventArgs e)
		{
            // A renderer cleared by SetRenderer, or never found, is replaced here by a default
            // one.
            EnsureRendererNotNull();

			Graphics graphics = e.Graphics;
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;

			// State
			DrawItemState state = DrawItemState.Default;
			// Disabled replaces Default rather than being added to it. Selected is never set, so
			// the renderer picks between the disabled and normal text colors.
			if (!Enabled) state = DrawItemState.Disabled;
			if (Checked) state |= DrawItemState.Checked;
			if (Focused) state |= DrawItemState.Focus;

			// Rectangle
			Rectangle bounds = ClientRectangle;
			// Rebuilt on every paint so the header follows the current Width.
			headerRect = new Rectangle(0, 0, Width, headerHeight);

			GroupBoxExRenderEventArgs args = new GroupBoxExRenderEventArgs(graphics, bounds);
			args.HeaderRectangle = headerRect;
			args.BackColor = BackColor;
			args.BorderColor = BorderColor;
			args.GradientBackColorBegin = HeaderBackColor;
			args.GradientBackColorEnd = BackColor;
			args.Checkable = Checkable;
			args.Checked = Checked;
			args.Text = Text;
			args.TextColor = HeaderForeColor;
			args.TextFont = HeaderFont;
			args.TextFormat = TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis;
			args.Icon = Icon;
			args.State = state;
			args.CanCollapse = CanCollapse;
			args.ExpandState = currentState;

			switch (currentState)
			{
				// Expanded falls back to built-in image 1 and Collapsed to image 0. Intermediate
				// has no fallback, so without IntermediateStateImage the renderer draws only the
				// separator.
				case ExpandState.Expanded: args.StateImage = this.expandedStateImage ?? this.imageList1.Images[1]; break;
				case ExpandState.Collapsed: args.StateImage = this.collapsedStateImage ?? this.imageList1.Images[0]; break;
				default: args.StateImage = (this.intermediateStateImage ?? null); break;
			}

			// Render background
			if (this.currentState != ExpandState.Collapsed)
			{
				// A collapsed box skips the body fill and border and shows only its header.
				renderer.DrawGroupBoxExBackground(args);
				renderer.DrawGroupBoxExBorder(args);
			}

			// Render header
			renderer.DrawGroupBoxExHeader(args);
			// Read back after the renderer lays out the header, so the next click is tested
			// against where the check box was actually drawn.
			this.checkRect = args.CheckRectangle;
			args.Dispose();
		}

        protected override void OnSystemColorsChanged(EventArgs e)
        {
            base.OnSystemColorsChanged(e);
        }

        /// <summary>
        /// Repaints so the Focus flag in the draw state matches the new focus.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

        // Private methods
        private void EnsureRendererNotNull()
        {
            if (this.renderer == null)
                this.renderer = new GroupBoxExRenderer();
        }

        /// <summary>
        /// Refreshes headerRect from the current Width and headerHeight.
        /// </summary>
        private int ComputeHeaderHeight()
		{
			headerRect = new Rectangle(0, 0, Width, headerHeight);
			return headerHeight;
		}

		private void ComputeStateList()
		{
			stateList = new List<ExpandState>();

			// For example, Collapsed_Expanded gives ["Collapsed", "Expanded"], and each part is
			// parsed as an ExpandState. A part that names no ExpandState makes Enum.Parse throw.
			String[] list = states.ToString().Split('_');
			foreach (String state in list)
				stateList.Add((ExpandState)Enum.Parse(typeof(ExpandState), state));

			if (stateList.Contains(currentState))
			{
				currentStateIndex = stateList.IndexOf(currentState);
				return;
			}
			
			this.currentStateIndex = 0;
			this.currentState = stateList[currentStateIndex];
		}
       
		// Public methods
		public void Expand()
		{
			Expanded = true;
		}

		public void Collapse()
		{
			Expanded = false;
		}

		public void Toggle()
		{
			Expanded = !Expanded;
		}

		/// <summary>
		/// Only direct child controls that implement IExpandableControl are asked; this box's own
		/// state is left as it is.
		/// </summary>
		public void ExpandAll()
		{
			foreach (Control control in Controls)
				if (control is IExpandableControl) (control as IExpandableControl).ExpandAll();
		}

		public void CollapseAll()
		{
			foreach (Control control in Controls)
				if (control is IExpandableControl) (control as IExpandableControl).CollapseAll();
		}
        
		public void SetState(ExpandState state)
		{
			SetState(state, true);
		}

		/// <summary>
		/// With raiseEvents false, only the state and index change; Height is left untouched.
		/// </summary>
		public void SetState(ExpandState state, Boolean raiseEvents)
		{
			if ((this.stateList == null) || !this.stateList.Contains(state)) return;

			Int32 height;

			// State height
			if (state == ExpandState.Collapsed)
				height = this.headerHeight;
			else if (state == ExpandState.Intermediate)
				height = IntermediateHeight;
			else height = ExpandedHeight;


			// Raise Changing event
			if (raiseEvents)
			{
				// Handlers may cancel the change or replace the proposed height, for example
				// asking for 60 instead of IntermediateHeight.
				var e = new ExpandStateChangingEventArgs(state, height);
				OnExpandStateChanging(e);
				if (e.Cancel) return;

				// Heights below the header are raised to it: a requested 10 with a 20-pixel header
				// gives Height 20.
				if (e.Height < headerHeight)
					Height = headerHeight;
				else
					Height = e.Height;
			}

			// Set state
			this.currentState = state;
			// The search starts after the current index so that repeated entries advance. With
			// [Collapsed, Expanded] at index 1, moving to Collapsed finds nothing from index 2,
			// gets −1, and falls back to index 0. Since the index is at most Count − 1, the start
			// index never exceeds Count.
			this.currentStateIndex = this.stateList.IndexOf(currentState, this.currentStateIndex + 1);
			if (this.currentStateIndex < 0)
				this.currentStateIndex = this.stateList.IndexOf(currentState);

			// Raise Changed event
			if (raiseEvents)
				OnExpandStateChanged(EventArgs.Empty);
		}

		private void GoToNextState()
		{
			// With fewer than two states there is nowhere to move.
			if ((this.stateList == null) || (this.stateList.Count <= 1)) return;

			// Wraps past the end: at index 1 of a two-entry list, the next index is 2, which
			// becomes 0.
			var index = this.currentStateIndex + 1;
			if (index == this.stateList.Count)
				index = 0;

			var state = this.stateList[index];
			SetState(state);
		}

		private void ToggleChecked()
		{
			Checked = !Checked;
		}
        
		// IRendererControl
		private void SetRenderer(IRenderer renderer)
		{
			// A renderer that does not implement IGroupBoxExRenderer leaves the field null, and
			// OnPaint then creates a default one.
			this.renderer = renderer as IGroupBoxExRenderer;
			Invalidate();
		}

		private void SetRenderType(RenderType renderType)
		{
			if (this.renderType == renderType) return;

			this.renderType = renderType;
			// Manager boxes are kept in RendererManager.Controls, and any other type takes the box
			// out again.
			if (this.renderType == RenderType.Manager)
				RendererManager.Controls.AddIfAbsent(this);
			else RendererManager.Controls.RemoveIfPresent(this);
		}

		public Image GetInternalImage(int index)
		{
			// Out-of-range indexes return null instead of throwing.
			return ((index >= 0) && (index < imageList1.Images.Count)) ? imageList1.Images[index] : null;
		}

		/// <summary>
		/// Loads the state images from the resource stream, with magenta treated as transparent.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupBoxExp));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.ResumeLayout(false);
		}
	}
}
