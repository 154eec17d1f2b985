using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Dialog;
using CalneLia.Kernel.Core.Gui.ErrorProviderExt;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Forms.Grid;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.InteropServices;
using CalneLia.Kernel.Core.Gui.Renderer.Sage;

namespace CalneLia.Kernel.Core.Gui.Renderer.Armonye
{
	/// <summary>
	/// Renderer class for Armonye theme
	/// </summary>
	public class ArmonyeRenderer : SageRendererEx, IButtonExRenderer, IGridRenderer,
		IErrorProviderExRenderer, IIconButtonTextBoxRenderer, IMessageDialogRenderer,
		ISplitLabelMenuItemRenderer, IStatusBarExRenderer, ITabControlRenderer,
		IMenuBarRenderer, IListBoxExRenderer, IWindowExRenderer, ILabelExRenderer, IComboRenderer
	{
		#region Constants
		/// <summary>
		/// The default font family used by Armonye renderer.
		/// </summary>
		public const string fontFamily = "Segoe UI";
		private readonly string bodyFontFamily;
		private readonly string headerFontFamily;
		
		/// <summary>
		/// The height of the table titles
		/// </summary>
		private readonly int tableHeadersHeight = 27;

		/// <summary>
		/// The height of the table filters
		/// </summary>
		private readonly int tableFiltersHeight = 18;

		/// <summary>
		/// The height of the table rows
		/// </summary>
		private readonly int tableRowsHeight = 18;

		/// <summary>
		/// The caption label font size
		/// </summary>
		public const int CaptionLabelFontSize = 13;

		/// <summary>
		/// The caption label height
		/// </summary>
		public const int CaptionLabelHeight = 26;
		
		/// <summary>
		/// The caption label corner radius
		/// </summary>
		public const int CaptionCornerRadius = 4;

		/// <summary>
		/// The footer label height
		/// </summary>
		public const int FooterLabelHeight = 0;

		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ArmonyeRenderer"/> class.
		/// </summary>
		/// <param name="colorTable">The armonye color table.</param>
		public ArmonyeRenderer(ArmonyeColorTable colorTable) : base(colorTable)
		{
			bodyFontFamily = fontFamily;
			headerFontFamily = fontFamily;
		}
		#endregion

		#region SageRender Members

		/// <summary>
		/// Gets the name of the font family to use when displaying body texts.
		/// </summary>
		/// <value>The name of the body font family.</value>
		public override string BodyFontFamily
		{
			get
			{
				return this.bodyFontFamily;
			}
		}

		/// <summary>
		/// Gets the name of the font family used for displaying headers.
		/// </summary>
		/// <value>The name of the header font family.</value>
		public override string HeaderFontFamily
		{
			get
			{
				return this.headerFontFamily;
			}
		}

		/// <summary>
		/// Gets the height of the table headers.
		/// </summary>
		/// <value>The height of the table headers.</value>
		public override int TableHeadersHeight
		{
			get
			{
				return this.tableHeadersHeight;
			}
		}

		/// <summary>
		/// Gets the height of the table filters.
		/// </summary>
		/// <value>The height of the table filters.</value>
		public override int TableFiltersHeight
		{
			get
			{
				return this.tableFiltersHeight;
			}
		}

		/// <summary>
		/// Gets the height of the table rows.
		/// </summary>
		/// <value>The height of the table rows.</value>
		public override int TableRowsHeight
		{
			get
			{
				return this.tableRowsHeight;
			}
		}

		#endregion

		#region ButtonEx Render

		/// <summary>
		/// Initializes the specified <see cref="ButtonEx"/> control.
		/// </summary>
		/// <param name="button">The <see cref="ButtonEx"/>.</param>
		public override void InitButton(ButtonEx button)
		{
			//button ex control
			button.Width = 80;
			button.Height = 35;
			button.TextAlign = ContentAlignment.MiddleCenter;
			button.TextImageRelation = TextImageRelation.ImageBeforeText;
			// The pixel unit keeps the text at the same pixel height on any DPI, matching the
			// fixed 80 by 35 pixel button size.
			button.Font = FontHelper.Instance.GetFontFromResources(this.BodyFontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Draws the <see cref="ButtonEx"/> background.
		/// </summary>
		/// <param name="e">Specifies the data used when drawing the background.</param>
		public override void DrawButtonExBackground(Forms.ButtonExRenderEventArgs e)
		{
			//fill the whole client area
			using (Brush backBrush = new SolidBrush(this.GetBackColor(e.Type, e.State)))
			{
				e.Graphics.FillRectangle(backBrush, e.ClientRectangle);
			}

			//draw a rectangle accord to the button type
			using (Pen borderPen = new Pen(this.GetBorderColor(e.Type, e.State), 1.0f))
			{
				// GDI+ DrawRectangle covers width+1 by height+1 pixels, so the size is reduced by
				// one to keep the right and bottom edges inside the client area.
				var theRect = new Rectangle(e.ClientRectangle.Left, e.ClientRectangle.Top, e.ClientRectangle.Width - 1, e.ClientRectangle.Height - 1);
				e.Graphics.DrawRectangle(borderPen, theRect);
			}


			if (e.Focused)
			{
				using (Pen dottedPen = new Pen(this.GetDottedBorderColor(e.Type), 1.0f) { DashStyle = DashStyle.DashDot })
				{
					// The focus rectangle is drawn inside the border: 2 pixels smaller, then inset
					// 2 more on each side and shifted 1 pixel. On an 80 by 35 button this gives a
					// rectangle at (3,3) sized 74 by 29, which stays clear of the 1 pixel border.
					Rectangle focusRect = new Rectangle(
						e.ClientRectangle.Left,
						e.ClientRectangle.Top,
						e.ClientRectangle.Width - 2,
						e.ClientRectangle.Height - 2);

					focusRect.Inflate(-2, -2);
					focusRect.Offset(1, 1);

					e.Graphics.DrawRectangle(dottedPen, focusRect);
				}
			}
		}

		/// <summary>
		/// Draws the <see cref="ButtonEx"/> button.
		/// </summary>
		/// <param name="e">Specifies the data used when drawing the button.</param>
		public override void DrawButtonEx(Forms.ButtonExRenderEventArgs e)
		{
			var rect = e.ClientRectangle;
			int left = rect.Left;
			int MARGIN = 8;

			// When the image comes before the text, the image gets a slot of its width plus an 8
			// pixel margin. The text rectangle below still starts at the left edge, so any offset
			// for the text has to come from the string format alignment.
			if (e.Image != null && e.TextImageRelation == TextImageRelation.ImageBeforeText)
			{
				//Draw image
				var imageRect = new Rectangle(left, rect.Top, e.Image.Width + MARGIN, rect.Height);
				DrawImageCore(e.Graphics, imageRect, e.Image, DrawItemState.Default);
			}
			else if (e.Image != null && e.TextImageRelation == TextImageRelation.Overlay)
			{
				DrawImageCore(e.Graphics, rect, e.Image, DrawItemState.Default);
			}

			// Because left is rect.Left, the width is the client width minus the client's left
			// offset. For a client rectangle starting at 0 this is the full width.
			var textRect = new Rectangle(left, rect.Top, rect.Width - left, rect.Height);

			// The hotkey prefix is set on the StringFormat returned by GetStringFormat, so any
			// other caller sharing that instance may see this setting.
			StringFormat sf = GetStringFormat(e.TextAlign);
			sf.HotkeyPrefix = e.ShowKeyboardCues ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.Hide;

			// When the event carries no font, the same 12 pixel body font that InitButton sets is
			// used.
			Font f = e.TextFont ?? FontHelper.Instance.GetFontFromResources(BodyFontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);

			using (Brush textBrush = new SolidBrush(GetForeColor(e.Type, e.State)))
				e.Graphics.DrawString(e.Text, f, textBrush, textRect, sf);
		}

		#endregion

		#region ErrorProvider Render

		/// <summary>
		/// Initializes the specified <see cref="ErrorProviderEx"/> component.
		/// </summary>
		/// <param name="errorProvider">The <see cref="ErrorProviderEx"/>.</param>
		public override void InitErrorProvider(ErrorProviderEx errorProvider)
		{
			// The icon is created from an HICON made by GetHicon. Icon.FromHandle does not take
			// ownership of that handle.
			errorProvider.Icon = Icon.FromHandle(ArmonyeResources.error_16.GetHicon());
			errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
		}

		#endregion

		#region Grid Render

		/// <summary>
		/// Called when the grid is instanciated.
		/// </summary>
		/// <param name="theGrid">the grid</param>
		public override void OnInit(GridExt theGrid)
		{
			//header
			theGrid.RowHeadersVisible = false;
			// Visual styles for the headers are turned off. Without this the header colours set
			// below would be ignored in favour of the system theme.
			theGrid.EnableHeadersVisualStyles = false;
			theGrid.RowTemplate.Height = this.TableRowsHeight;
			theGrid.RowTemplate.MinimumHeight = this.TableRowsHeight;
			theGrid.ColumnHeadersDefaultCellStyle.BackColor = this.SageColorTable.TableHeaderBackColor;
			theGrid.ColumnHeadersDefaultCellStyle.ForeColor = this.SageColorTable.TableHeaderForeColor;
			theGrid.ColumnHeadersDefaultCellStyle.Font = FontHelper.Instance.GetFontFromResources(HeaderFontFamily, CaptionLabelFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
			// Header resizing is disabled so that the fixed header height set next stays in
			// effect.
			theGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			theGrid.ColumnHeadersHeight = this.TableHeadersHeight;
			// The selection colours are set equal to the normal header colours so that selecting a
			// cell does not recolour the column header.
			theGrid.ColumnHeadersDefaultCellStyle.SelectionBackColor = theGrid.ColumnHeadersDefaultCellStyle.BackColor;
			theGrid.ColumnHeadersDefaultCellStyle.SelectionForeColor = theGrid.ColumnHeadersDefaultCellStyle.ForeColor;

			// rows
			theGrid.RowsDefaultCellStyle.ForeColor = this.SageColorTable.TableForeColor;
			// The default row colour is the odd-row colour, and even rows get theirs through the
			// alternating style. Row index 0 is the first, so it counts as an "odd" row here.
			theGrid.RowsDefaultCellStyle.BackColor = this.SageColorTable.TableOddRowBack;
			theGrid.RowsDefaultCellStyle.SelectionBackColor = this.SageColorTable.TableSelectedRowBack;
			theGrid.RowsDefaultCellStyle.SelectionForeColor = theGrid.RowsDefaultCellStyle.ForeColor;
			theGrid.RowsDefaultCellStyle.Font = FontHelper.Instance.GetFontFromResources(BodyFontFamily, 9.75f, FontStyle.Regular, GraphicsUnit.Point);
			theGrid.GridColor = this.SageColorTable.TableGridColor;
			theGrid.AlternatingRowsDefaultCellStyle.BackColor = this.SageColorTable.TableEvenRowBack;

			//border
			theGrid.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
			theGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
		}

		/// <summary>
		/// Called when a cell is displayed.
		/// </summary>
		/// <param name="e">event parameters</param>
		/// <param name="theGrid">the grid</param>
		public override void OnCellPainting(DataGridViewCellPaintingEventArgs e, GridExt theGrid)
		{
			// not a header
			if (e.RowIndex != -1)
			{
				// custom selection color
				e.CellStyle.SelectionBackColor = this.SageColorTable.TableSelectedRowBack;

				// custom border style
				if (e.RowIndex == theGrid.RowCount - 1)
				{
					// last row
					e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
				}

			}
		}
		#endregion

		#region IIconButtonTextBox Render

		/// <summary>
		/// Initializes the specified icon button text box.
		/// </summary>
		/// <param name="textBox">The <see cref="IconButtonTextBox"/></param>
		public void InitIconButtonTextBox(IconButtonTextBox textBox)
		{
			//text box
			//button ok
			textBox.Button.Width = 20;
			textBox.Button.TabStop = false;
			textBox.Button.FlatStyle = FlatStyle.Flat;
			textBox.Button.UseVisualStyleBackColor = false;
			textBox.Button.TextImageRelation = TextImageRelation.Overlay;
			textBox.Button.Text = string.Empty;
		}

		/// <summary>
		/// Initializes the specified search file text box.
		/// </summary>
		/// <param name="textBox">The <see cref="SearchFileTextBox"/></param>
		public void InitSearchFileTextBox(SearchFileTextBox textBox)
		{
			//text box
			//button ok
			textBox.Button.Width = 20;
			textBox.Button.TabStop = false;
			textBox.Button.FlatStyle = FlatStyle.Flat;
			textBox.Button.UseVisualStyleBackColor = false;
			textBox.Button.TextImageRelation = TextImageRelation.Overlay;
			textBox.Button.Text = "...";
		}
		#endregion


		#region WaitDialog Render

		/// <summary>
		/// Initializes the specified <see cref="WaitDialog"/> form.
		/// </summary>
		/// <param name="dialog">The <see cref="WaitDialog"/> form.</param>
		public override void InitWaitDialog(WaitDialog dialog)
		{
			// A new Font is created on every call and handed to the dialog, which then uses it for
			// its text. Unlike the grid and label fonts, these dialog fonts come from the family
			// name directly rather than from FontHelper.
			var dialogFont = new Font(BodyFontFamily, 9.75f, FontStyle.Regular);
			dialog.SetFont(dialogFont);

			//set dialog forecolor and background colors
			dialog.SetMessageColors(this.SageColorTable.DialogBack, this.SageColorTable.DialogText);
			
			//set the back color of the dialog
			dialog.SetBackColor(this.SageColorTable.DialogBack);
		}

		#endregion

		#region MessageDialog Render

		/// <summary>
		/// Initializes the specified <see cref="MessageDialog"/> form.
		/// </summary>
		/// <param name="dialog">The <see cref="MessageDialog"/> form.</param>
		public override void InitMessageDialog(global::CalneLia.Kernel.Gui.Dialog.MessageDialog dialog)
		{
			Font dialogFont = new Font(this.BodyFontFamily, 9.75f, FontStyle.Regular);
			dialog.SetFont(dialogFont);

			//set dialog forecolor and background colors
			dialog.SetMessageColors(this.SageColorTable.DialogBack, this.SageColorTable.DialogText);

			//set the back color of the dialog
			dialog.SetBackColor(this.SageColorTable.DialogBack);
		}

		/// <summary>
		/// Initializes specified <see cref="ChoiceDialog"/> form.
		/// </summary>
		/// <param name="dialog">The <see cref="ChoiceDialog"/> form.</param>
		public override void InitChoiceDialog(global::CalneLia.Kernel.Gui.Dialog.ChoiceDialog dialog)
		{
			dialog.Image = ArmonyeResources.informations;
		}

		/// <summary>
		/// Initializes specified <see cref="RequestDialog"/> form.
		/// </summary>
		/// <param name="dialog">The <see cref="RequestDialog"/> form.</param>
		public override void InitRequestDialog(global::CalneLia.Kernel.Gui.Dialog.RequestDialog dialog)
		{
			Font dialogFont = new Font(BodyFontFamily, 9.75f, FontStyle.Regular);
			dialog.SetFont(dialogFont);

			//set dialog forecolor and background colors
			dialog.SetMessageColors(this.SageColorTable.DialogBack, this.SageColorTable.DialogText);

			//set the back color of the dialog
			dialog.SetBackColor(this.SageColorTable.DialogBack);
			dialog.Image = ArmonyeResources.question;
		}

		/// <summary>
		/// Gets the messageBox icon image.
		/// </summary>
		/// <param name="icon">The messageBox icon.</param>
		/// <returns>The image of the icon</returns>
		public override Image GetMessageBoxIconImage(MessageBoxIcon icon, int expectedSize = 32)
		{
			// Any icon value not listed, including None, shows the information image. The
			// expectedSize argument is not used, so the same image is returned for every requested
			// size.
			switch (icon)
			{
				case MessageBoxIcon.Error:
					return ArmonyeResources.error;
				case MessageBoxIcon.Question:
					return ArmonyeResources.question;
				case MessageBoxIcon.Warning:
					return ArmonyeResources.warning;
				case MessageBoxIcon.Information:
					return ArmonyeResources.informations;
				default:
					return ArmonyeResources.informations;
			}
		}
		#endregion
		#region SplitLabelMenuItem Render

		/// <summary>
		/// Initializes the specified <see cref="SplitLabelMenuItem"/> control.
		/// </summary>
		/// <param name="label">The <see cref="SplitLabelMenuItem"/>.</param>
		public void InitSplitLabelMenuItem(SplitLabelMenuItem label)
		{
			label.Font = FontHelper.Instance.GetFontFromResources(this.BodyFontFamily, CaptionLabelFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
		}
		#endregion

		#region StatusBarEx Render

		/// <summary>
		/// Initializes the specified <see cref="StatusBarEx"/> control
		/// </summary>
		/// <param name="statusBar">The <see cref="StatusBarEx"/></param>
		public void InitStatusBar(StatusBarEx statusBar)
		{
			// Only a WStatusBar gets the logo, the separator and the paint hook. Any other
			// StatusBarEx is left unchanged.
			WStatusBar sb = statusBar as WStatusBar;
			if (sb != null)
			{
				//Logo
				sb.AddImage(SageResources.statusSageLogo);
				//add a separator
				WToolBarSeparator separator = new WToolBarSeparator();
				sb.Items.Add(separator);
				//paint border
				sb.Paint += this.WstatusBar_Paint;
			}
		}

		/// <summary>
		/// Label styling is reapplied on every paint, so labels added to the bar after
		/// initialisation get the same borderless look and, when they show an image only, an
		/// unscaled image with a 10 pixel margin.
		/// </summary>
		private void WstatusBar_Paint(object sender, PaintEventArgs e)
		{
			WStatusBar wstatusBar = sender as WStatusBar;
			if (wstatusBar != null)
			{
				foreach (WStatusBarLabel label in from object item in wstatusBar.Items
												  let label = item as WStatusBarLabel
												  where label != null
												  select label)
				{
					label.BorderSides = ToolStripStatusLabelBorderSides.None;

					if (label.Image != null && label.DisplayStyle == ToolStripItemDisplayStyle.Image)
					{
						label.ImageScaling = ToolStripItemImageScaling.None;
						label.Margin = new Padding(10);
					}
				}
			}
		}
		#endregion

		#region TabControl Renderer

		/// <summary>
		/// Initializes specified <see cref="ITabControl"/> control.
		/// </summary>
		/// <param name="tabControl">The <see cref="ITabControl"/> interface.</param>
		public override void InitTabControl(ITabControl tabControl)
		{
			tabControl.HotTrack = true;
			// A width of 0 leaves each tab sized by its content, while the height is fixed at 30
			// pixels. The border lines in the tab drawing methods are placed at y = 30 to match
			// this height.
			tabControl.ItemSize = new Size(0, 30);
			tabControl.BackColor = this.SageColorTable.TabBackColor;
			tabControl.TabPanelBackColor = this.SageColorTable.TabBackColor;
			tabControl.BorderStyle = BorderStyle.None;
		}

		/// <summary>
		/// Draws the <see cref="TabRenderEventArgs"/> background.
		/// </summary>
		/// <param name="e"><see cref="TabRenderEventArgs"/> containing the arguments used for drawing operation.</param>
		public override void DrawTabBackground(TabRenderEventArgs e)
		{
			//paint tab panel background
			using (Brush backBrush = new SolidBrush(this.SageColorTable.TabBackColor))
			{
				e.Graphics.FillRectangle(backBrush, e.ClipRectangle);
			}
			//paint border
			using (Pen borderLine = new Pen(this.SageColorTable.TabItemSelectedBorderColor, 4.0f))
			{
				// A 4 pixel line centred on y = 30 runs along the bottom of the 30 pixel tab strip
				// and joins the strip to the panel.
				e.Graphics.DrawLine(borderLine, 0, 30, e.ClipRectangle.Right - 1, 30);
			}
		}

		/// <summary>
		/// Draws the <see cref="TabItemRenderEventArgs"/> background.
		/// </summary>
		/// <param name="e">Specifies the data used when drawing a tab item background.</param>
		public override void DrawTabItemBackground(TabItemRenderEventArgs e)
		{
			// fill background
			Rectangle r = e.ClipRectangle;
			using (Brush backBrush = new SolidBrush(e.Selected ? this.SageColorTable.TabItemSelectedBackColor : this.SageColorTable.TabItemBackColor))
			{
				e.Graphics.FillRectangle(backBrush, r);
			}

			//draw borders
			using (Brush borderBrush = new SolidBrush(e.Selected || e.HotTracked ? this.SageColorTable.TabItemSelectedBorderColor : this.SageColorTable.TabItemBorderColor))
			{
				Rectangle ltBorderRect = new Rectangle(r.Left, r.Top, 1, r.Height);
				e.Graphics.FillRectangle(borderBrush, ltBorderRect);
				Rectangle lbBorderRect = new Rectangle(r.Right - 1, r.Top, 1, r.Height);
				e.Graphics.FillRectangle(borderBrush, lbBorderRect);
			}

			// The top accent is 2 pixels high on the selected tab and 1 pixel high on a
			// hot-tracked tab.
			if (e.Selected || e.HotTracked)
			{
				using (Brush borderBrush = new SolidBrush(e.Selected ? this.SageColorTable.TabItemSelectedTopBorderColor : this.SageColorTable.TabItemSelectedBorderColor))
				{
					var rr = new Rectangle(r.Left, r.Top, r.Width, e.Selected ? 2 : 1);
					e.Graphics.FillRectangle(borderBrush, rr);
				}
			}

			//paint tab panel border
			if (!e.Selected)
			{
				using (Pen borderLine = new Pen(this.SageColorTable.TabItemSelectedBorderColor, 4.0f))
				{
					e.Graphics.DrawLine(borderLine, r.Left, 30, r.Right, 30);
				}
			}
		}
		#endregion

		#region Menu Render

		/// <summary>
		/// Gets the color of foreground of the specified toolstrip item.
		/// </summary>
		/// <param name="toolStrip">The owning toolstrip.</param>
		/// <param name="selected"><see langword="true"/> if the item should be drawn highlighted.</param>
		/// <returns>The color of the specified item.</returns>
		protected override Color GetItemTextColor(ToolStrip toolStrip, bool selected)
		{
			// Drop-down menus use the selected text colour when highlighted. On the menu bar's
			// normal background the two colours are swapped, because the highlight there has a
			// different background.
			if (toolStrip is ToolStripDropDownMenu)
			{
				return selected ? this.SageColorTable.ToolStripSelectedTextColor : this.SageColorTable.ToolStripTextColor;
			}
			if (toolStrip.BackColor == this.SageColorTable.ToolStripBackColor)
			{
				return selected ? this.SageColorTable.ToolStripTextColor : this.SageColorTable.ToolStripSelectedTextColor;
			}
			return this.SageColorTable.ToolStripTextColor;
		}

		/// <summary>
		/// Renders the background of the tool strip label.
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemRenderEventArgs"/>The event contains the display data</param>
		protected override void OnRenderToolStripStatusLabelBackground(ToolStripItemRenderEventArgs e)
		{
			// The base background is drawn first and then fully covered, so only the menu and
			// toolbar colour shows.
			base.OnRenderToolStripStatusLabelBackground(e);

			//paint tool strip background
			Rectangle rc = e.Item.Bounds;
			Graphics g = e.Graphics;

			Brush b = new SolidBrush(this.SageColorTable.MenuAndToolBarBackground);
			g.FillRectangle(b, rc);
		}

		/// <summary>
		/// Renders the background of a <see cref="System.Windows.Forms.ToolStripMenuItem"/>
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemRenderEventArgs"/>The event contains the display data</param>
		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			// Top-level items get a full rectangle when selected. While pressed, the item has a
			// box open at the bottom, so it visually joins the drop-down that opens beneath it.
			// Drop-down items get an inset highlight.
			if (!e.Item.IsOnDropDown)
			{
				if (e.Item.Pressed)
				{
					RenderMenuItemPressed(e);
				}
				else if (e.Item.Selected)
				{
					RenderMenuItemSelected(e);
				}
			}
			else if (e.Item.Selected)
			{
				RenderMenuItemOnDropDownSelected(e);
			}
		}

		/// <summary>
		/// Raises the render item check event
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemImageRenderEventArgs"/>The event contains the display data</param>
		protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
		{
			Rectangle r = e.ImageRectangle;
			e.Graphics.FillRectangle(new SolidBrush(this.SageColorTable.ToolStripItemCheckBackColor), r);
			// The border is drawn one pixel outside the image rectangle, and the tick path is
			// later built from this enlarged rectangle.
			r.Inflate(1, 1);
			using (Pen borderPen = new Pen(new SolidBrush(this.SageColorTable.MenuIconSelectedBorder)))
			{
				e.Graphics.DrawRectangle(borderPen, r);
			}

			using (new UseAntiAlias(e.Graphics))
			{
				if (e.Image != null)
				{
					// The tick is drawn only for a ToolStripMenuItem that is fully Checked.
					// Indeterminate and non-menu items keep only the box.
					var checkState = CheckState.Unchecked;
					
					if (e.Item is ToolStripMenuItem)
					{
						checkState = ((ToolStripMenuItem)e.Item).CheckState;
					}
					if (checkState != CheckState.Checked)
					{
						return;
					}
					using (GraphicsPath tickPath = this.CreateTickPath(r))
					using (Pen borderPen = new Pen(new SolidBrush(Color.Black)))
					{
						e.Graphics.DrawPath(borderPen, tickPath);
					}
				}
			}
		}

		/// <summary>
		/// Creates the tick path.
		/// </summary>
		/// <param name="rect">The rectange for drawing.</param>
		/// <returns>A GraphicsPath</returns>
		private GraphicsPath CreateTickPath(Rectangle rect)
		{
			// The tick is a two-segment check mark centred in the rectangle. It goes down 4
			// pixels, then up 9 pixels over a 7 pixel horizontal span.
			int centerX = rect.X + rect.Width / 2;
			int centerY = rect.Y + rect.Height / 2;
			GraphicsPath path = new GraphicsPath();
			path.AddLine(centerX - 4, centerY, centerX - 2, centerY + 4);
			path.AddLine(centerX - 2, centerY + 4, centerX + 3, centerY - 5);
			return path;
		}

		private void RenderMenuItemOnDropDownSelected(ToolStripItemRenderEventArgs e)
		{
			// The highlight is inset 2 pixels on each side, so selected drop-down items do not
			// touch the menu edges.
			var r = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
			e.Graphics.FillRectangle(new SolidBrush(this.SageColorTable.MenuSelectedBackground), r);
			e.Graphics.DrawRectangle(new Pen(new SolidBrush(this.SageColorTable.MenuIconSelectedBorder)), r);
		}

		private void RenderMenuItemSelected(ToolStripItemRenderEventArgs e)
		{
			var r = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);
			e.Graphics.FillRectangle(new SolidBrush(this.SageColorTable.ToolStripSelectedColor), r);
			e.Graphics.DrawRectangle(new Pen(new SolidBrush(this.SageColorTable.MenuIconSelectedBorder)), r);
		}

		private void RenderMenuItemPressed(ToolStripItemRenderEventArgs e)
		{
			Rectangle r = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);
			e.Graphics.FillRectangle(new SolidBrush(this.SageColorTable.ToolStripSelectedColor), r);
			e.Graphics.DrawLines(new Pen(this.SageColorTable.MenuIconSelectedBorder), new[] {
				new Point(r.Left, r.Bottom),
				new Point(r.Left, r.Top),
				new Point(r.Right, r.Top),
				new Point(r.Right, r.Bottom)
			});
		}

		/// <summary>
		/// Initializes the specified <see cref="MenuBar"/> control.
		/// </summary>
		/// <param name="menuBar">The <see cref="MenuBar"/></param>
		public void InitMenuBar(MenuBar menuBar)
		{
			menuBar.BackColor = this.SageColorTable.ToolStripBackColor;
		}

		/// <summary>
		/// Raises the render button background event
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemRenderEventArgs"/>The event contains the display data</param>
		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			// The `as` cast gives null for items that are not a ToolStripButton, and Checked would
			// then throw. Selected is tested first, so that case can only be reached by an
			// unselected non-button item.
			if (e.Item.Selected || (e.Item as ToolStripButton).Checked)
			{
				Point p = Point.Empty;
				using (GraphicsPath path = ExtendedGraphics.GetRoundedRect(new Rectangle(p, e.Item.Bounds.Size), 5))
				{
					using (Brush brush = new SolidBrush(this.SageColorTable.IconSelectedBackground))
					{
						e.Graphics.FillPath(brush, path);
					}
				}
				// The outline uses a one pixel smaller size than the fill, so the right and bottom
				// edges of the pen stay inside the item.
				Size size = e.Item.Bounds.Size;
				size.Width--;
				size.Height--;
				using (GraphicsPath path = ExtendedGraphics.GetRoundedRect(new Rectangle(Point.Empty, size), 5))
				{
					using (Pen borderPen = new Pen(this.SageColorTable.MenuIconSelectedBorder))
					{
						e.Graphics.DrawPath(borderPen, path);
					}
				}
			}
		}

		/// <summary>
		/// Deactivates the specified <see cref="MenuBar"/> control.
		/// </summary>
		/// <param name="menuBar">The <see cref="MenuBar"/></param>
		public void DeactivateMenuBar(MenuBar menuBar)
		{
			menuBar.BackColor = this.SageColorTable.ToolStripInactiveBackColor;
		}
		#endregion

		#region ListBoxEx Render

		/// <summary>
		///  Paints the background of the <see cref="ListBoxEx"/> item.
		/// </summary>
		/// <param name="e">Specifies the data used when painting the item background.</param>
		/// <returns>A value indicating whether the caller should try to paint the specific part.</returns>
		protected override bool PaintListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// When an item is selected it uses the selected colour, even if it is also hot. The
			// item's own back colour is used only when it is neither selected, hot nor rolled
			// over.
			if (e.Selected || e.HotTracked || e.RolledOver)
			{
				using (Region backRegion = ExtendedGraphics.GetRoundedRegion(e.ClipRectangle)) 
				using (var backBrush = new SolidBrush(e.Selected ? this.SageColorTable.ListBoxItemSelectedBackColor : this.SageColorTable.ListBoxItemHotBackColor))
				{
					e.Graphics.FillRegion(backBrush, backRegion);
				}
			}
			else if (e.BackColor != Color.Empty)
			{
				using (Region backRegion = ExtendedGraphics.GetRoundedRegion(e.ClipRectangle)) 
				using (var backBrush = new SolidBrush(e.BackColor))
				{
					e.Graphics.FillRegion(backBrush, backRegion);
				}
			}
			// The tag colour is a 14 pixel wide rounded strip inset 2 pixels from the left, top
			// and bottom. For a 20 pixel item it is 16 pixels high.
			if (e.TagColor != Color.Empty)
			{
				var theRect = new RectangleF(new PointF(e.ClipRectangle.Left + 2F, e.ClipRectangle.Top + 2F), new SizeF(14.0f, e.ClipRectangle.Height - 4.0f));
				using (GraphicsPath tagColorPath = ExtendedGraphics.GetRoundedRect(theRect, 4, RoundedCorner.All)) 
				using (var tagColorBrush = new SolidBrush(e.TagColor))
				{
					e.Graphics.FillPath(tagColorBrush, tagColorPath);
				}
			}
			// Returning true tells the caller to go on painting the other parts of the item.
			return true;
		}
		#endregion

		#region WindowExt Render

		public override void InitWindow(Form form)
		{
			var windowEx = form as WindowEx;
			if (windowEx != null)
			{
				// The SkinningForm is not kept in a field here. Whatever keeps it alive has to
				// come from the WindowEx it is attached to.
				new SkinningForm(windowEx, this);
			}
		}

		/// <summary>
		/// Draws the <see cref="WindowEx"/> form, this includes the border of the form and the caption..
		/// </summary>
		/// <param name="paintData">The paint data.</param>
		public override void DrawWindowExt(WindowExtRenderEventArgs paintData)
		{
			Form form = paintData.Form;
			if (form == null)
			{
				return;
			}
			// When the window is in either state, the matching caption button shows the restore
			// glyph (column 3) instead of its normal one.
			bool isMaximized = form.WindowState == FormWindowState.Maximized;
			bool isMinimized = form.WindowState == FormWindowState.Minimized;
			// the frameRect is the rect we need to fill with border color
			Rectangle frameRect = paintData.Bounds;
			frameRect.Location = Point.Empty;

			// calculate the caption rect
			Rectangle captionRect = frameRect;
			// The caption strip covers the top border plus the caption height and spans the full
			// width of the window, borders included.
			captionRect.Height = paintData.Borders.Height + paintData.CaptionHeight;

			// the rect available for the caption text
			Rectangle titleRect = captionRect;

			// calculate the text rect
			Rectangle textRect = captionRect;
			// The text and icon area leaves out the side borders and the top border, so the icon
			// is positioned inside the frame.
			textRect.Inflate(-paintData.Borders.Width, 0);
			textRect.Y += paintData.Borders.Height;
			textRect.Height -= paintData.Borders.Height;
			bool activated = paintData.Active;

			// paint the border
			paintData.Graphics.FillRectangle(new SolidBrush(activated ? this.SageColorTable.WindowFrameActiveBack : this.SageColorTable.WindowFrameInactiveBack), captionRect);

			// icon
			if (paintData.HasMenu && form.ShowIcon && form.Icon != null)
			{
				// Here textRect is reused to hold the icon bounds. It is vertically centred in the
				// full caption strip, including the top border, not only in the area left after
				// the border.
				textRect.Size = paintData.IconSize;
				using (Icon icon = new Icon(form.Icon, paintData.IconSize))
				{
					textRect.Y = captionRect.Y + (captionRect.Height - textRect.Height) / 2;
					paintData.Graphics.DrawIcon(icon, textRect);
				}

				// Adjust title and text rectangle to make space for the icon
				titleRect.Width -= textRect.Width;
				titleRect.X = textRect.Right;
				textRect.Width = textRect.Width - textRect.Right;
			}

			// paint the caption button
			foreach (var caption in paintData.CaptionButtons)
			{
				if (caption.Visible)
				{
					Color color = GetCaptionButtonBackgroundColor(caption, paintData.Active);
					paintData.Graphics.FillRectangle(new SolidBrush(color), caption.Bounds);

					// draw the caption image
					int rectPosition;
					switch (caption.HitTest)
					{
						case NativeMethods.HTMINBUTTON:
							rectPosition = isMinimized ? 3 : 1;
							break;
						case NativeMethods.HTMAXBUTTON:
							rectPosition = isMaximized ? 3 : 2;
							break;
						case NativeMethods.HTCLOSE:
							rectPosition = 0;
							break;
						default:
							rectPosition = 0;
							break;
					}
					// The caption-button sheet is read as a 4 by 4 grid. The column is picked by
					// rectPosition: 0 for close, 1 for minimise, 2 for maximise, 3 for the restore
					// glyph shown when the window is already maximised or minimised. For example,
					// a 64 by 64 sheet gives 16 by 16 cells, so maximise on a maximised window
					// reads from x = 48.
					Size s = ArmonyeResources.window_frame_buttons.Size;
					// the width of a button in the image
					float captionWidth = s.Width / 4.0f;
					// the height of a button in the image
					float captionHeight = s.Height / 4.0f;
					// the x-pos of the button in the image
					float imageX = captionWidth * rectPosition;
					// the y-pos in the image, this depends on the state of the button
					float imageY = 0.0f;
					// The row is picked by state. A disabled button moves down two rows and an
					// inactive window moves down one more, so a disabled button on an inactive
					// window reads row 3. With 16 pixel cells that is y = 48.
					if (!caption.Enabled)
					{
						imageY += captionHeight * 2.0f;
					}
					if (!activated)
					{
						imageY += captionHeight;
					}
					var captionRectImage = new RectangleF(imageX, imageY, captionWidth, captionHeight);

					// calculate the dest rect in the window
					float xpos = (caption.Bounds.Width - captionWidth) / 2.0f;
					float ypos = (caption.Bounds.Height - captionHeight) / 2.0f;
					xpos += caption.Bounds.Location.X;
					ypos += caption.Bounds.Location.Y;
					var drawRect = new RectangleF(xpos, ypos, captionWidth, captionHeight);

					// draw the image
					paintData.Graphics.DrawImage(ArmonyeResources.window_frame_buttons, drawRect, captionRectImage, GraphicsUnit.Pixel);

					// Adjust title rectangle sizes to make space for the caption buttons
					titleRect.Width = titleRect.Width - caption.Bounds.Width;
				}
			}

			// When the icon and the buttons use up the whole width, titleRect has zero or negative
			// width and no title is drawn. With an empty text nothing is drawn either.
			if (!string.IsNullOrEmpty(paintData.Text) && !titleRect.IsEmpty)
			{
				// draw the text
				var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping;
				flags |= TextFormatFlags.HorizontalCenter;
				var font = FontHelper.Instance.GetFontFromResources(this.HeaderFontFamily, 15, FontStyle.Regular, GraphicsUnit.Pixel);
				TextRenderer.DrawText(paintData.Graphics, paintData.Text, font, titleRect, paintData.Active ? this.SageColorTable.WindowFrameActiveText : this.SageColorTable.WindowFrameInactiveText, flags);
			}

			// Only exclude the frame part that we really draw

			Region clip = paintData.Graphics.Clip;
			clip.Exclude(captionRect);
			paintData.Graphics.Clip = clip;

			paintData.Graphics.FillRectangle(new SolidBrush(activated ? this.SageColorTable.WindowFrameActiveBack : this.SageColorTable.WindowFrameInactiveBack), frameRect);
			paintData.Graphics.ResetClip();
		}

		private Color GetCaptionButtonBackgroundColor(WindowExtCaptionButonRenderEventArgs data, bool activated)
		{
			Color color;
			if (data.Hovered)
			{
				color = activated ? this.SageColorTable.WindowFrameHotButton : this.SageColorTable.WindowFrameInactiveHotButton;
			}
			else
			if (data.Pressed)
			{
				// Hover takes priority over pressed. A pressed button keeps its hover colour while
				// the pointer stays over it, and only a pressed, non-hovered button gets the
				// highlight colour. The close button gets its own highlight.
				color = (data.HitTest == NativeMethods.HTCLOSE) ? this.SageColorTable.WindowFrameHiLightCloseButton : this.SageColorTable.WindowFrameHiLightButton;
			}
			else
			{
				color = activated ? this.SageColorTable.WindowFrameActiveBack : this.SageColorTable.WindowFrameInactiveBack;
			}
			return color;
		}

		/// <summary>
		/// Sets the window region.
		/// </summary>
		/// <param name="form">The form.</param>
		/// <param name="size">The size.</param>
		public override void OnSetWindowRegion(Form form, Size size)
		{
			if (form == null)
			{
				return;
			}
			// A plain rectangular region the size of the window is set, so the window has no
			// rounded or trimmed corners. After Region.FromHrgn copies the GDI region into the
			// managed Region, the native handle is released.
			IntPtr ptW = Gdi32.CreateRectRgn(0, 0, size.Width, size.Height);
			Region r = Region.FromHrgn(ptW);
			form.Region = r;
			r.ReleaseHrgn(ptW);
		}
		#endregion
		#region LabelEx Render

		/// <summary>
		/// Initializes the specified <see cref="LabelEx"/> control.
		/// </summary>
		/// <param name="label">The <see cref="LabelEx"/>.</param>
		public void InitLabel(LabelEx label)
		{
			label.SetForeColor(this.SageColorConverter.ConvertColor(label.ForeColor, this.SageColorTable.LabelForeColor));

			//label font
			label.Font = FontHelper.Instance.GetFontFromResources(this.BodyFontFamily, CaptionLabelFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Initializes the title <see cref="LabelEx"/> control.
		/// </summary>
		/// <param name="label">The <see cref="LabelEx"/>.</param>
		public void InitTitleLabel(LabelEx label)
		{
			// the header attribute is not force here and has to be setted by user after import the custom control
			label.Padding = new Padding(15, 5, 15, 5);
			label.ForeColor = this.SageColorTable.HeaderLabelForeColor;
			label.BackColor = this.SageColorTable.HeaderLabelBackColor;
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.RoundedCorner = RoundedCorner.None;

			//title font
			label.Font = FontHelper.Instance.GetFontFromResources(this.HeaderFontFamily, CaptionLabelFontSize, FontStyle.Bold, GraphicsUnit.Pixel);

		}

		/// <summary>
		/// Initializes the caption <see cref="LabelEx"/> control.
		/// </summary>
		/// <param name="label">The <see cref="LabelEx"/>.</param>
		public void InitHeaderLabel(LabelEx label)
		{
			// the header attribute is not force here and has to be setted by user after import the custom control

			label.Height = CaptionLabelHeight;
			label.Padding = new Padding(15, 5, 15, 5);
			label.ForeColor = this.SageColorTable.HeaderLabelForeColor;
			label.BackColor = this.SageColorTable.HeaderLabelBackColor;
			label.TextAlign = ContentAlignment.MiddleLeft;

			//caption font
			label.Font = FontHelper.Instance.GetFontFromResources(this.HeaderFontFamily, CaptionLabelFontSize, FontStyle.Regular, GraphicsUnit.Pixel);

			label.RoundedCorner = RoundedCorner.None;
			label.AutoEllipsis = true;
		}

		/// <summary>
		/// Initializes the footer <see cref="LabelEx"/> control.
		/// </summary>
		/// <param name="label">The <see cref="LabelEx"/>.</param>
		public void InitFooterLabel(LabelEx label)
		{
			// the footer attribute is not force here and has to be setted by user after import the custom control

			label.Height = FooterLabelHeight;
			label.BackColor = this.SageColorTable.BottomBorderColor;
			label.RoundedCorner = RoundedCorner.None;
		}

		/// <summary>
		/// Draws the header only.
		/// </summary>
		/// <param name="e">The <see cref="LabelExRenderEventArgs"/> argument.</param>
		/// <param name="label">The <see cref="LabelEx"/>.</param>
		public void DrawLabelExBackground(LabelExRenderEventArgs e, LabelEx label)
		{
			// A label without rounded corners is left for its default background painting.
			if (e.RoundedCorner != RoundedCorner.None)
			{
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				using (GraphicsPath path = ExtendedGraphics.GetRoundedRect(e.Bounds, CaptionCornerRadius, e.RoundedCorner))
				{
					using (Brush brush = new SolidBrush(label.BackColor))
					{
						e.Graphics.FillPath(brush, path);
					}
				}
			}
		}

		/// <summary>
		/// Handles a change of the fore color of a <see cref="LabelEx"/>.
		/// </summary>
		/// <param name="sender">The <see cref="LabelEx"/> which raised the event.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void OnLabelForeColorChanged(object sender, EventArgs e)
		{
			LabelEx label = sender as LabelEx;
			// Header and footer labels keep their own colours. Only ordinary labels have their
			// fore colour mapped through the colour converter.
			if (label != null && !label.IsHeader && !label.IsFooter)
			{
				label.SetForeColor(this.SageColorConverter.ConvertColor(label.ForeColor, this.SageColorTable.LabelForeColor));
			}
		}
		#endregion

		#region Combo Render

		void IComboRenderer.SetComboCaptionStyle(WCombo combo)
		{
			// Only combos marked as captions are restyled, using the table header colour so that
			// they match the grid headers.
			if (combo.IsCaption)
			{
				combo.BackColor = this.SageColorTable.TableHeaderBackColor;
				combo.FlatStyle = FlatStyle.Flat;
				combo.ForeColor = Color.White;
			}
		}

		public void onPaintComboBoxItem(object sender, PaintEventArgs args)
		{
			WCombo combo = sender as WCombo;

			paintBackGround(combo, args);

			object theValue = combo.Tag;

			using (Brush aBrush = new SolidBrush(Color.White))
			{
				string theText = theValue != null ? theValue.ToString() : string.Empty;
				string selectedItemValue = combo.SelectedItem != null ? combo.SelectedItem.ToString() : theText;
				args.Graphics.DrawString(selectedItemValue, combo.Font, aBrush, combo.ClientRectangle);
			}
		}

		public void paintBackGround(WCombo sender, PaintEventArgs args)
		{
			using (Pen aPen = new Pen(this.SageColorTable.TableHeaderBackColor, 1))
			{
				// The outline uses the combo's Bounds, which are in parent coordinates, while it
				// is drawn with the graphics the event hands in.
				args.Graphics.DrawRectangle(aPen, sender.Bounds);
			}
		}

		public void DrawItem(Object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			WCombo cb = sender as WCombo;
			// Only indices inside the item list are drawn. The
			// selected item is drawn in green and all others in white.
			if (e.Index >= 0 && e.Index < ((ComboBox)sender).Items.Count)
			{
				string itemText = ((ComboBox)sender).Items[e.Index].ToString();

				Brush itemColor;

				if (cb.SelectedIndex == e.Index)
				{
					itemColor = Brushes.Green;
				}
				else
				{
					itemColor = Brushes.White;
				}
				e.Graphics.DrawString(itemText, (sender as Control).Font, itemColor, e.Bounds.X, e.Bounds.Y);
			}
		}

		public IWDropDownList CreateDropDown()
		{
			return new WSplitLabel { RoundedCorner = RoundedCorner.None };
		}
		#endregion
	}
}
