/*
 * Supplies the Office 2003-style drawing and setup used by the extended list box, group box,
 * panel, label, split container, grid, combo and list view controls. Each public Draw method first
 * runs a protected virtual OnRender method that paints the default look, and then raises the
 * matching event, so handlers paint on top of the default. Subclasses can replace the default by
 * overriding the OnRender method. Colours come from Office2003ColorTable, and the event args' own
 * colours are used where the table entry is Color.Empty. Disabled icons and images go through the
 * shared DisabledBlendAttributes, which each constructor builds the same way. The Init methods set
 * fixed sizes and fonts on controls and do not draw.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using CalneLia.Kernel.Core.Gui.Forms.Grid;
	using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;
	using CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo;
	using CalneLia.Kernel.Core.Gui.Widgets;



	// ----------------------------------------
	public class Office2003RendererEx : Office2003Renderer,
		IListBoxExRenderer,
		IGroupBoxExRenderer,
		IPanelExRenderer,
		ILabelExRenderer,
		ISplitContainerExRenderer,
		IGridRenderer,
		IComboRenderer,
		IListViewRenderer
	{
		/// <summary>
		/// Spacing in pixels between the grip dots that DrawGripInternal places on each side of the
		/// splitter centre.
		/// </summary>
		protected int gripPadding = 4;



		// ----------------------------------------
		public Office2003RendererEx() :
			base()
		{
			// The first three rows mix red, green and blue with the same weights into every output
			// channel, which turns the colour to gray using the common 0.30/0.59/0.11 luminance
			// weights.
			var disabled = new ColorMatrix(
				new float[][]
				{
					new float[] { 0.30f, 0.30f,  0.30f, 0, 0 },
					new float[] { 0.59f, 0.59f,  0.59f, 0, 0 },
					new float[] { 0.11f, 0.11f,  0.11f, 0, 0 },
					new float[] { 0, 0, 0, 1, 0 },
					new float[] { 0, 0, 0, 0, 1 },
					new float[] { 0, 0, 0, 0, 0 },
				});
			// Scales alpha to 30%, so disabled images come out faded as well as gray.
			disabled.Matrix33 = 0.3f;

			// Every disabled draw of an icon or image in this class reuses this instance.
			DisabledBlendAttributes = new ImageAttributes();
			DisabledBlendAttributes.SetColorMatrix(disabled);
		}



		// ----------------------------------------
		public Office2003RendererEx(Office2003ColorTable colorTable) :
			base(colorTable)
		{
			// Same gray, faded matrix as the parameterless constructor, so the disabled look does
			// not depend on which constructor was used.
			var disabled = new ColorMatrix(
				new float[][]
				{
					new float[] { 0.30f, 0.30f,  0.30f, 0, 0 },
					new float[] { 0.59f, 0.59f,  0.59f, 0, 0 },
					new float[] { 0.11f, 0.11f,  0.11f, 0, 0 },
					new float[] { 0, 0, 0, 1, 0 },
					new float[] { 0, 0, 0, 0, 1 },
					new float[] { 0, 0, 0, 0, 0 },
				});
			disabled.Matrix33 = 0.3f;

			DisabledBlendAttributes = new ImageAttributes();
			DisabledBlendAttributes.SetColorMatrix(disabled);
		}



		// ----------------------------------------
		public Office2003RendererEx(Office2003ColorScheme colorScheme) :
			base(colorScheme)
		{
			// Same gray, faded matrix as the other constructors.
			var disabled = new ColorMatrix(
				new float[][]
				{
					new float[] { 0.30f, 0.30f,  0.30f, 0, 0 },
					new float[] { 0.59f, 0.59f,  0.59f, 0, 0 },
					new float[] { 0.11f, 0.11f,  0.11f, 0, 0 },
					new float[] { 0, 0, 0, 1, 0 },
					new float[] { 0, 0, 0, 0, 1 },
					new float[] { 0, 0, 0, 0, 0 },
				});
			disabled.Matrix33 = 0.3f;
			DisabledBlendAttributes = new ImageAttributes();
			DisabledBlendAttributes.SetColorMatrix(disabled);
		}



		// ----------------------------------------	
		public ImageAttributes DisabledBlendAttributes { get; private set; }

		
		
		#region GroupBoxEx

		// ----------------------------------------
		public void InitGroupBox(GroupBoxExp groupBox)
		{

		}



		// ----------------------------------------
		public void DrawGroupBoxExBackground(GroupBoxExRenderEventArgs e)
		{
			// The default painting runs before the event, so subscribers draw over it and also see
			// any e.BackColor the default step has changed.
			OnRenderGroupBoxExBackground(e);

			if (RenderGroupBoxExBackground != null)
			{
				RenderGroupBoxExBackground(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderGroupBoxExBackground(GroupBoxExRenderEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Rectangle TheRect = e.ClipRectangle;

			using (GraphicsPath path = ExtendedGraphics.GetRoundedRect(TheRect, 4))
			{

				// A non-empty table colour replaces e.BackColor on the shared args. Event handlers
				// that run after this step see the table colour, not the control's own.
				if (Office2003ColorTable.GroupBoxExBackground != Color.Empty)
				{
					e.BackColor = Office2003ColorTable.GroupBoxExBackground;
				}

				using (SolidBrush brushFill = new SolidBrush(e.BackColor))
				{
					graphics.FillPath(brushFill, path);
				}
			}
		}



		// ----------------------------------------
		public void DrawGroupBoxExBorder(GroupBoxExRenderEventArgs e)
		{
			// The default border is drawn first and subscribers draw after it.
			OnRenderGroupBoxExBorder(e);

			if (RenderGroupBoxExBorder != null)
			{
				RenderGroupBoxExBorder(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderGroupBoxExBorder(GroupBoxExRenderEventArgs e)
		{
			var TheGraphics = e.Graphics;
			Rectangle TheRect = e.ClipRectangle;

			// Shrinks the rectangle by one pixel so that the right and bottom edges of the pen
			// outline stay inside the clip area. GDI+ draws a w by h path across w+1 pixels.
			TheRect.Width -= 1;
			TheRect.Height -= 1;

			using (GraphicsPath path = ExtendedGraphics.GetRoundedRect(TheRect, 4))
			{
				// Falls back to the control's border colour only when the table leaves
				// GroupBoxExBorder empty.
				Color color = Office2003ColorTable.GroupBoxExBorder != Color.Empty ? Office2003ColorTable.GroupBoxExBorder : e.BorderColor;

				// A focused group box always gets a red outline, whatever colour the table or the
				// args give.
				if ((e.State & DrawItemState.Focus) != 0)
				{
					color = System.Drawing.Color.Red;
				}

				using (Pen pen = new Pen(color))
				{
					TheGraphics.DrawPath(pen, path);
				}
			}
		}



		// ----------------------------------------
		public void DrawGroupBoxExHeader(GroupBoxExRenderEventArgs e)
		{
			OnRenderGroupBoxExHeader(e);

			if (RenderGroupBoxExHeader != null)
			{
				RenderGroupBoxExHeader(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderGroupBoxExHeader(GroupBoxExRenderEventArgs e)
		{

			Graphics TheGraphics = e.Graphics;
			// A header with zero width or height gets no background, border or content.
			if (e.HeaderRectangle.Width == 0 || e.HeaderRectangle.Height == 0)
			{
				return;
			}

			Rectangle bounds = e.HeaderRectangle;

			bounds.Width -= 1;
			bounds.Height -= 1;

			using (GraphicsPath path = ExtendedGraphics.GetRoundedRect(bounds, 4))
			{
				Color startColor = Office2003ColorTable.GroupBoxExGradientBegin != System.Drawing.Color.Empty ? Office2003ColorTable.GroupBoxExGradientBegin : e.GradientBackColorBegin;
				Color endColor = Office2003ColorTable.GroupBoxExGradientEnd != System.Drawing.Color.Empty ? Office2003ColorTable.GroupBoxExGradientEnd : e.GradientBackColorEnd;
				// The gradient runs left to right, and table colours take priority over the args'
				// gradient colours.
				using (Brush brush = new LinearGradientBrush(bounds, startColor, endColor, LinearGradientMode.Horizontal))
				{
					TheGraphics.FillPath(brush, path);
				}

				Color color = Office2003ColorTable.GroupBoxExBorder != System.Drawing.Color.Empty ? Office2003ColorTable.GroupBoxExBorder : e.BorderColor;

				if ((e.State & DrawItemState.Focus) != 0)
				{
					color = System.Drawing.Color.Red;
				}

				using (Pen pen = new Pen(color))
				{
					TheGraphics.DrawPath(pen, path);
				}
			}

			// n is the running left edge of the header parts. Each part that is present adds its
			// width, so the text starts after whatever came before it.
			int n;
			n = 5;

			if (e.Checkable)
			{
				// The check box gets a 20-pixel slot. Its rectangle is stored back into
				// e.CheckRectangle so the caller can hit-test clicks against the exact spot drawn.
				Rectangle checkRectangle = new Rectangle(n, bounds.Top, 20, bounds.Height);
				DrawCheckBox(TheGraphics, checkRectangle, e.State);
				e.CheckRectangle = checkRectangle;

				n += checkRectangle.Width;

				Rectangle separatorRectangle = new Rectangle(n, bounds.Top, 4, bounds.Height);
				DrawSeparator(TheGraphics, separatorRectangle, false, e.BorderColor);

				n += separatorRectangle.Width;
			}

			if (e.Icon != null)
			{
				// Example: a checkable header with an icon lays out as 5 (margin) + 20 (check) + 4
				// (separator) + 20 (icon) + 4 (separator), so the text starts at n = 53.
				Rectangle iconRectangle = new Rectangle(n, bounds.Top, 20, bounds.Height);
				DrawIconCore(TheGraphics, iconRectangle, e.Icon, e.State);

				n += iconRectangle.Width;

				Rectangle separatorRectangle = new Rectangle(n, bounds.Top, 4, bounds.Height);
				DrawSeparator(TheGraphics, separatorRectangle, false, e.BorderColor);

				n += separatorRectangle.Width;
			}

			// Keeps 29 pixels free on the right for the collapse separator (4) and state image
			// (20) plus a 5-pixel margin. With a 200-wide header and n = 53, the text is 200 - 53
			// - 29 = 118 pixels wide.
			Rectangle textRectangle = new Rectangle(n, 0, bounds.Width - n - 29, bounds.Height);
			DrawText(TheGraphics, textRectangle, e.Text, e.TextFont, e.TextColor, e.TextFormat, e.State);

			if (e.CanCollapse)
			{
				// The collapse area starts 29 pixels from the right edge and matches the space the
				// text rectangle left free.
				Rectangle rect = new Rectangle(bounds.Width - 29, bounds.Top, 4, bounds.Height);
				DrawSeparator(TheGraphics, rect, false, e.BorderColor);

				if (e.StateImage != null)
				{
					Rectangle imageRectangle = new Rectangle(bounds.Width - 25, bounds.Top, 20, bounds.Height);
					DrawImageCore(TheGraphics, imageRectangle, e.StateImage, e.State);
				}
			}
		}



		// ----------------------------------------
		#region Render

		public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExBackground;
		public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExBorder;
		public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExHeader;

		#endregion

		// ----------------------------------------
		private void DrawSeparator(Graphics graphics, Rectangle bounds, bool vertical, Color color)
		{
			using (Pen pen = new Pen(color))
			{
				if (vertical)
				{
					graphics.DrawLine(pen, bounds.Left + 4, bounds.Top + 1, bounds.Right - 5, bounds.Top + 1);
					graphics.DrawLine(SystemPens.ControlLightLight, bounds.Left + 5, bounds.Top + 2, bounds.Right - 4, bounds.Top + 2);
					return;
				}
				graphics.DrawLine(pen, bounds.Left + 1, bounds.Top + 4, bounds.Left + 1, bounds.Bottom - 5);
				graphics.DrawLine(SystemPens.ControlLightLight, bounds.Left + 2, bounds.Top + 5, bounds.Left + 2, bounds.Bottom - 4);
			}
		}



		// ----------------------------------------
		private void DrawSeparator(Graphics graphics, Rectangle bounds, bool vertical, Pen pen)
		{
			if (vertical)
			{
				graphics.DrawLine(pen, bounds.Left + 4, bounds.Top + 1, bounds.Right - 5, bounds.Top + 1);
				graphics.DrawLine(SystemPens.ControlLightLight, bounds.Left + 5, bounds.Top + 2, bounds.Right - 4, bounds.Top + 2);
				return;
			}
			graphics.DrawLine(pen, bounds.Left + 1, bounds.Top + 4, bounds.Left + 1, bounds.Bottom - 5);
			graphics.DrawLine(SystemPens.ControlLightLight, bounds.Left + 2, bounds.Top + 5, bounds.Left + 2, bounds.Bottom - 4);
		}



		// ----------------------------------------
		private void DrawIconCore(Graphics graphics, Rectangle bounds, Icon icon, DrawItemState state)
		{
			// Centres the icon in bounds. An icon bigger than bounds gives a negative offset and
			// spills past the left or top edge.
			var x = (bounds.Width - icon.Width) / 2;
			var y = (bounds.Height - icon.Height) / 2;

			x += bounds.Location.X;
			y += bounds.Location.Y;

			// Disabled icons are turned into a bitmap so they can be drawn through
			// DisabledBlendAttributes, and the bitmap is disposed right after. Enabled icons are
			// drawn directly at the centred point.
			if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
			{
				var bitmap = Bitmap.FromHicon(icon.Handle);
				graphics.DrawImage(bitmap, bounds, 0, 0, bounds.Width, bounds.Height, GraphicsUnit.Pixel, DisabledBlendAttributes);
				bitmap.Dispose();
			}
			else
			{
				graphics.DrawIcon(icon, x, y);
			}
		}



		// ----------------------------------------
		private void DrawImageCore(Graphics graphics, Rectangle bounds, Image image, DrawItemState state)
		{
			// Example: a 16x16 image in a 20x14 slot gets x = 2 and y = -1, so it is centred and
			// overlaps one pixel above the slot.
			var x = (bounds.Width - image.Width) / 2;
			var y = (bounds.Height - image.Height) / 2;

			x += bounds.Location.X;
			y += bounds.Location.Y;

			// A disabled image is drawn at its own size at the centred point through the gray,
			// faded attributes. Otherwise it is drawn unscaled at the same point.
			if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
			{
				graphics.DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, DisabledBlendAttributes);
			}
			else
			{
				graphics.DrawImage(image, x, y);
			}
		}


		// ----------------------------------------
		private void DrawImageCore(Graphics graphics, Rectangle bounds, ImageList imageList, int imageIndex, DrawItemState state)
		{
			// The disabled case fetches the image, draws it centred through the image overload and
			// disposes what it fetched. The enabled case lets the ImageList draw at the top-left
			// corner of bounds without centring.
			if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
			{
				using (Image image = imageList.Images[imageIndex])
				{
					DrawImageCore(graphics, bounds, image, state);
				}
			}
			else
			{
				imageList.Draw(graphics, bounds.X, bounds.Y, imageIndex);
			}
		}


		// ----------------------------------------
		private void DrawText(Graphics graphics, Rectangle bounds, string text, Font font, Color color, TextFormatFlags textFormat, DrawItemState state)
		{
			// Disabled wins over Selected. A disabled and selected item is drawn in ControlDark,
			// and the caller's colour is used only when neither flag is set.
			if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
			{
				TextRenderer.DrawText(graphics, text, font, bounds, SystemColors.ControlDark, textFormat);
			}
			else if ((state & DrawItemState.Selected) == DrawItemState.Selected)
			{
				TextRenderer.DrawText(graphics, text, font, bounds, SystemColors.HighlightText, textFormat);
			}
			else
			{
				TextRenderer.DrawText(graphics, text, font, bounds, color, textFormat);
			}
		}


		// ----------------------------------------
		private void DrawCheckBox(Graphics graphics, Rectangle bounds, DrawItemState state)
		{
			// The glyph size is always measured for the checked state and is also used to centre
			// the unchecked glyph, so both states sit in the same spot.
			Size glyphSize = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);

			var x = (bounds.Width - glyphSize.Width) / 2;
			var y = (bounds.Height - glyphSize.Height) / 2;

			x += bounds.Location.X;
			y += bounds.Location.Y;

			// Only the Checked flag is looked at. Disabled or hot states still draw the normal
			// glyph.
			if ((state & DrawItemState.Checked) == DrawItemState.Checked)
			{
				CheckBoxRenderer.DrawCheckBox(graphics, new Point(x, y), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
			}
			else
			{
				CheckBoxRenderer.DrawCheckBox(graphics, new Point(x, y), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
			}
		}

		#endregion

		#region ListBoxEx

		// ----------------------------------------
		public void DrawListBoxExBackground(ListBoxExRenderEventArgs e)
		{
			// Default background first, then subscribers.
			OnRenderListBoxExBackground(e);

			if (RenderListBoxExBackground != null)
			{
				RenderListBoxExBackground(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderListBoxExBackground(ListBoxExRenderEventArgs e)
		{
			PaintListBoxExBackground(e);
		}



		// ----------------------------------------
		public void DrawListBoxExBorder(ListBoxExRenderEventArgs e)
		{
			// The default border is empty, so only event subscribers draw a list box border.
			OnRenderListBoxExBorder(e);

			if (RenderListBoxExBorder != null)
			{
				RenderListBoxExBorder(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderListBoxExBorder(ListBoxExRenderEventArgs e)
		{
		}



		// ----------------------------------------
		public void DrawListBoxExItem(ListBoxExItemRenderEventArgs e)
		{
			OnRenderListBoxExItem(e);

			if (RenderListBoxExItem != null)
			{
				RenderListBoxExItem(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderListBoxExItem(ListBoxExItemRenderEventArgs e)
		{
			// Index -1 means there is no item to paint, so nothing is drawn. Subscribers are still
			// raised by DrawListBoxExItem.
			if (e.Index == -1)
			{
				return;
			}

			PaintListBoxExItemText(e);
		}



		// ----------------------------------------
		public void DrawListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
		{
			OnRenderListBoxExItemBackground(e);

			if (RenderListBoxExItemBackground != null)
			{
				RenderListBoxExItemBackground(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
		{
			// Same guard for the item background: no item, no default fill.
			if (e.Index == -1)
			{
				return;
			}

			PaintListBoxExItemBackground(e);
		}



		// ----------------------------------------
		#region Render

		public event EventHandler<ListBoxExRenderEventArgs> RenderListBoxExBackground;
		public event EventHandler<ListBoxExRenderEventArgs> RenderListBoxExBorder;
		public event EventHandler<ListBoxExItemRenderEventArgs> RenderListBoxExItem;
		public event EventHandler<ListBoxExItemRenderEventArgs> RenderListBoxExItemBackground;

		#endregion

		// ----------------------------------------
		private bool PaintListBoxExBackground(ListBoxExRenderEventArgs e)
		{
			// The list box background uses the tool strip panel colours as a forward-diagonal
			// gradient over the whole clip rectangle.
			Color beginColor = Office2003ColorTable.ToolStripPanelGradientBegin;
			Color endColor = Office2003ColorTable.ToolStripPanelGradientEnd;

			using (LinearGradientBrush brush = GetDiagonalBrush(e.ClipRectangle, beginColor, endColor))
			{
				e.Graphics.FillRectangle(brush, e.ClipRectangle);
			}

			return true;
		}



		// ----------------------------------------
		private bool PaintListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
		{
			bool painted = false;
			Color beginColor;
			Color endColor;

			// Four cases: selected and hot, hot only, selected only, or neither. Neither uses
			// e.BackColor, and when that is empty too nothing is painted and false is returned.
			if (e.Selected || e.HotTracked)
			{
				if (e.HotTracked && e.Selected)
				{
					// Selected and hot at once uses the selected gradient reversed (end colour on
					// top), which sets it apart from plain selection.
					beginColor = Office2003ColorTable.MenuItemSelectedGradientEnd;
					endColor = Office2003ColorTable.MenuItemSelectedGradientBegin;
				}
				else
				{
					// Hot only uses the pressed-menu gradient, and selected only uses the
					// selected-menu gradient.
					beginColor = e.HotTracked ? Office2003ColorTable.MenuItemPressedGradientBegin : Office2003ColorTable.MenuItemSelectedGradientBegin;
					endColor = e.HotTracked ? Office2003ColorTable.MenuItemPressedGradientEnd : Office2003ColorTable.MenuItemSelectedGradientEnd;
				}
				// LinearGradientBrush cannot be built on a zero-size rectangle, so both dimensions
				// are checked first. painted is still set true when the clip is empty.
				if (e.ClipRectangle.Width > 0)
				{
					if (e.ClipRectangle.Height > 0)
					{
						using (LinearGradientBrush brush = GetVerticalBrush(e.ClipRectangle, beginColor, endColor))
						{
							e.Graphics.FillRectangle(brush, e.ClipRectangle);
						}
						Rectangle l;
						l = e.ClipRectangle;
						// The outline rectangle is one pixel smaller because DrawRectangle covers
						// width+1 by height+1 pixels. This keeps the border inside the item.
						l.Width -= 1;
						l.Height -= 1;
						using (Pen pen = new Pen(e.HotTracked ? Office2003ColorTable.ButtonPressedBorder : Office2003ColorTable.ButtonSelectedBorder, 1))
						{
							e.Graphics.DrawRectangle(pen, l);
						}
					}
				}
				painted = true;
			}
			else if (e.BackColor != System.Drawing.Color.Empty)
			{
				// Unselected items with a back colour get a vertical gradient from a colour 20
				// units lighter down to the back colour itself, with no border.
				beginColor = IncreaseBrightness(e.BackColor, 20);
				endColor = e.BackColor;

				if (e.ClipRectangle.Height > 0)
				{
					if (e.ClipRectangle.Width > 0)
					{
						using (LinearGradientBrush brush = GetVerticalBrush(e.ClipRectangle, beginColor, endColor))
						{
							e.Graphics.FillRectangle(brush, e.ClipRectangle);
						}
					}
				}
				painted = true;
			}

			return painted;
		}



		// ----------------------------------------
		private bool PaintListBoxExItemText(ListBoxExItemRenderEventArgs e)
		{
			bool painted = true;
			Color textColor;

			// An empty TextColor falls back to the system window text colour.
			if (e.TextColor != System.Drawing.Color.Empty)
			{
				textColor = e.TextColor;
			}
			else
			{
				textColor = SystemColors.WindowText;
			}

			// Text is left-aligned, vertically centred, on one line, and cut with an ellipsis when
			// it is wider than the item.
			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Near;
			strFormat.LineAlignment = StringAlignment.Center;
			strFormat.Trimming = StringTrimming.EllipsisCharacter;
			strFormat.FormatFlags = StringFormatFlags.NoWrap;
			e.Graphics.DrawString(e.Text, e.TextFont, new SolidBrush(textColor), e.ClipRectangle, strFormat);

			return painted;
		}

		#endregion

		#region ListBox

		// ----------------------------------------
		public void InitListBox(System.Windows.Forms.ListBox listBox)
		{
			// Fixed at 16 pixels whatever the font size.
			listBox.ItemHeight = 16;
		}

		#endregion

		#region PanelEx

		// ----------------------------------------
		public void DrawPanelExBackground(PanelExRenderEventArgs e)
		{
			OnRenderPanelExBackground(e);

			if (RenderPanelExBackground != null)
			{
				RenderPanelExBackground(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderPanelExBackground(PanelExRenderEventArgs e)
		{
			// Panels get the default tool strip panel colours as a forward-diagonal gradient over
			// their bounds.
			PaintDiagonalBackground(e.Graphics, e.Bounds);
		}



		// ----------------------------------------
		#region Render

		public event EventHandler<PanelExRenderEventArgs> RenderPanelExBackground;

		#endregion

		#endregion

		#region LabelEx

		// ----------------------------------------
		public void InitLabel(LabelEx label)
		{
		}



		// ----------------------------------------
		public void InitTitleLabel(LabelEx label)
		{
			// Title labels share the header label setup.
			InitHeaderLabel(label);
		}



		// ----------------------------------------
		public void InitHeaderLabel(LabelEx label)
		{
			// Header text is centred both ways and uses a font from GuiHelper.CreateFont with
			// Arial at size 12.
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Font = GuiHelper.CreateFont("Arial", 12, true, false);
		}



		// ----------------------------------------
		public void InitFooterLabel(LabelEx label)
		{
		}



		// ----------------------------------------
		public void DrawLabelExBackground(LabelExRenderEventArgs e, LabelEx label)
		{
			// Draws the header gradient top to bottom. Unlike the other Draw methods this one
			// raises no event and has no virtual step to override.
			Color beginColor = Office2003ColorTable.HeaderGradientBegin;
			Color endColor = Office2003ColorTable.HeaderGradientEnd;
			PaintVerticalBackground(e.Graphics, e.Bounds, beginColor, endColor);
		}

		#endregion

		#region SplitContainer

		// ----------------------------------------
		public void DrawSplitterBackground(SplitContainerExRenderEventArgs e)
		{
			OnRenderSplitterBackground(e);

			if (RenderSplitterBackground != null)
			{
				RenderSplitterBackground(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderSplitterBackground(SplitContainerExRenderEventArgs e)
		{
			// A vertical splitter bar gets a horizontal gradient and a horizontal bar a vertical
			// one. In both cases the gradient runs from the light or End colour to the dark or
			// Begin colour, and hot tracking swaps in the hot colours.
			if (e.Orientation == Orientation.Vertical)
			{
				// Zero-size splitters are skipped because a gradient brush needs a non-empty
				// rectangle.
				if (e.SplitterRectangle.Width > 0 && e.SplitterRectangle.Height > 0)
				{
					Color endColor = e.HotTrack ? Office2003ColorTable.HotColorLight : Office2003ColorTable.GroupBarSplitterEnd;
					Color beginColor = e.HotTrack ? Office2003ColorTable.HotColorDark : Office2003ColorTable.GroupBarSplitterBegin;
					// The end-named colour is passed as the starting colour, so the light colour
					// sits on the left.
					using (Brush brush4 = GetHorizontalBrush(e.SplitterRectangle, endColor, beginColor))
					{
						e.Graphics.FillRectangle(brush4, e.SplitterRectangle);
					}
				}
			}
			else if (e.SplitterRectangle.Height > 0 && e.SplitterRectangle.Width > 0)
			{
				Color beginColor2 = e.HotTrack ? Office2003ColorTable.HotColorLight : Office2003ColorTable.GroupBarSplitterEnd;
				Color endColor2 = e.HotTrack ? Office2003ColorTable.HotColorDark : Office2003ColorTable.GroupBarSplitterBegin;
				using (Brush brush8 = GetVerticalBrush(e.SplitterRectangle, beginColor2, endColor2))
				{
					e.Graphics.FillRectangle(brush8, e.SplitterRectangle);
				}
			}
		}



		// ----------------------------------------
		public void DrawSplitter(SplitContainerExRenderEventArgs e)
		{
			// Draws the grip dots after the background, and subscribers draw after that.
			OnRenderSplitter(e);

			if (RenderSplitter != null)
			{
				RenderSplitter(this, e);
			}
		}



		// ----------------------------------------
		protected virtual void OnRenderSplitter(SplitContainerExRenderEventArgs e)
		{
			// The thumbnail is always drawn in its non-hot form here.
			DrawThumbnail(e.Graphics, e.Bounds, e.ThumbnailSize, e.Orientation);
		}



		// ----------------------------------------
		public void InitSplitContainer(System.Windows.Forms.SplitContainer container)
		{
			// Fixed at 4 pixels.
			container.SplitterWidth = 4;
		}



		// ----------------------------------------
		#region Render

		public event EventHandler<SplitContainerExRenderEventArgs> RenderSplitterBackground;
		public event EventHandler<SplitContainerExRenderEventArgs> RenderSplitter;

		#endregion

		#endregion

		#region Grid

		// ----------------------------------------
		void IGridRenderer.OnInit(GridExt theGrid)
		{
			// Row headers are hidden, rows are 18 pixels high at minimum and by default, and
			// column headers are fixed at 22 pixels with user resizing turned off.
			theGrid.RowHeadersVisible = false;

			theGrid.RowTemplate.Height = 18;
			theGrid.RowTemplate.MinimumHeight = 18;

			theGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			theGrid.ColumnHeadersHeight = 22;
		}



		// ----------------------------------------
		void IGridRenderer.OnInitHeaderCellRow(DataGridViewRow row)
		{
		}



		// ----------------------------------------
		void IGridRenderer.OnInitHeaderCellStyle(DataGridViewCellStyle cellStyle)
		{
		}



		// ----------------------------------------
		void IGridRenderer.OnCellPainting(DataGridViewCellPaintingEventArgs e, GridExt theGrid)
		{
		}



		// ----------------------------------------
		void IGridRenderer.OnInitFilterCellStyle(GridExt theGrid)
		{
		}

		#endregion

		#region Private

		// ----------------------------------------
		private bool PaintVerticalBackground(System.Drawing.Graphics graphics, Rectangle bounds)
		{
			Color beginColor = Office2003ColorTable.ToolStripPanelGradientBegin;
			Color endColor = Office2003ColorTable.ToolStripPanelGradientEnd;

			// Uses the tool strip panel gradient as the default colours.
			return PaintVerticalBackground(graphics, bounds, beginColor, endColor);
		}



		// ----------------------------------------
		private bool PaintVerticalBackground(System.Drawing.Graphics graphics, Rectangle bounds, Color beginColor, Color endColor)
		{
			// Returns false without drawing when ExtendedGraphics rejects the rectangle. A valid
			// but zero-size rectangle still returns true, with nothing painted.
			if (!ExtendedGraphics.IsValidRectangle(bounds))
			{
				return false;
			}

			if (bounds.Height > 0 && bounds.Width > 0)
			{
				using (LinearGradientBrush brush = GetVerticalBrush(bounds, beginColor, endColor))
				{
					graphics.FillRectangle(brush, bounds);
				}
			}

			return true;
		}



		// ----------------------------------------
		private bool PaintDiagonalBackground(System.Drawing.Graphics graphics, Rectangle bounds)
		{
			Color beginColor = Office2003ColorTable.ToolStripPanelGradientBegin;
			Color endColor = Office2003ColorTable.ToolStripPanelGradientEnd;

			// Uses the tool strip panel gradient as the default colours.
			return PaintDiagonalBackground(graphics, bounds, beginColor, endColor);
		}



		// ----------------------------------------
		private bool PaintDiagonalBackground(System.Drawing.Graphics graphics, Rectangle bounds, Color beginColor, Color endColor)
		{
			// Returns false without drawing when ExtendedGraphics rejects the rectangle. Otherwise
			// it always fills and returns true.
			if (!ExtendedGraphics.IsValidRectangle(bounds))
			{
				return false;
			}

			using (LinearGradientBrush brush = GetDiagonalBrush(bounds, beginColor, endColor))
			{
				graphics.FillRectangle(brush, bounds);
			}

			return true;
		}



		// ----------------------------------------
		private Color IncreaseBrightness(Color color1, int level)
		{
			// Adds level to each channel and clamps the result at 255. Example: (250, 100, 0) with
			// level 20 becomes (255, 120, 20). Alpha is not carried over, so the result is always
			// opaque.
			byte rr = color1.R;
			int gg = color1.G;
			int bb = color1.B;

			int red = rr + level;
			int green = gg + level;
			int blue = bb + level;

			if (red > 255)
				red = 255;

			if (green > 255)
				green = 255;

			if (blue > 255)
				blue = 255;

			// The clamping above keeps these conversions in byte range for non-negative levels.
			byte r = System.Convert.ToByte(red);
			byte g = System.Convert.ToByte(green);
			byte b = System.Convert.ToByte(blue);

			return Color.FromArgb(r, g, b);
		}



		// ----------------------------------------
		private LinearGradientBrush GetHorizontalBrush(Rectangle rc, Color cl1, Color cl2)
		{
			return new LinearGradientBrush(rc, cl1, cl2, LinearGradientMode.Horizontal);
		}



		// ----------------------------------------
		private LinearGradientBrush GetVerticalBrush(Rectangle rc, Color cl1, Color cl2)
		{
			return new LinearGradientBrush(rc, cl1, cl2, LinearGradientMode.Vertical);
		}



		// ----------------------------------------
		private LinearGradientBrush GetDiagonalBrush(Rectangle rc, Color cl1, Color cl2)
		{
			return new LinearGradientBrush(rc, cl1, cl2, LinearGradientMode.ForwardDiagonal);
		}



		// ----------------------------------------
		private void DrawHotThumbnail(Graphics g, Rectangle bounds, Size size, Orientation orientation)
		{
			// Hot variant of the thumbnail. DrawSplitter draws only the non-hot variant.
			BasicDrawThumbnail(g, bounds, size, orientation, true);
		}



		// ----------------------------------------
		private void DrawThumbnail(Graphics g, Rectangle bounds, Size size, Orientation orientation)
		{
			BasicDrawThumbnail(g, bounds, size, orientation, false);
		}


		// ----------------------------------------
		private void BasicDrawThumbnail(Graphics g, Rectangle bounds, Size size, Orientation orientation, bool hot)
		{
			// Nothing is drawn for a rectangle ExtendedGraphics rejects or for an empty thumbnail
			// size. Beyond that check, the size plays no part in the drawing.
			if (ExtendedGraphics.IsValidRectangle(bounds) && size != Size.Empty)
			{
				Point ptGrip;

				ptGrip = new Point();

				Point ptCenter = ExtendedGraphics.GetCenter(bounds);

				if (orientation == Orientation.Vertical)
				{
					new Rectangle(ptCenter.X - (size.Width / 2), ptCenter.Y - (size.Height / 2), size.Width, size.Height);
					// For a vertical splitter the dots go in a column along Y through the centre.
					// Otherwise they go in a row along X.
					ptGrip.Y = ptCenter.Y - 1;
					ptGrip.X = ptCenter.X;
				}
				else
				{
					new Rectangle(ptCenter.X - (size.Height / 2), ptCenter.Y - (size.Width / 2), size.Height, size.Width);
					ptGrip.X = ptCenter.X - 1;
					ptGrip.Y = ptCenter.Y;
				}



				// DrawGripInternal sets the stacking coordinate again for each dot from ptCenter,
				// so only the cross-axis coordinate of ptGrip carries through.
				DrawGripInternal(g, ptCenter, ptGrip, orientation);
			}
		}



		// ----------------------------------------
		private void DrawGripInternal(Graphics g, Point ptCenter, Point ptGrip, Orientation orientation)
		{
			// Draws one dot at the centre and a pair for each i from 1 to 4, at plus and minus
			// gripPadding*i. With the default padding of 4 that makes 9 dots at offsets 0, ±4, ±8,
			// ±12 and ±16.
			for (int i = 0; i < 5; i++)
			{
				if (orientation == Orientation.Vertical)
				{
					ptGrip.Y = ptCenter.Y + (this.gripPadding * i);
				}
				else
				{
					ptGrip.X = ptCenter.X + (this.gripPadding * i);
				}



				DrawGrip(g, ptGrip, false);

				// i = 0 is the centre dot, so the mirrored dot is skipped to avoid drawing it
				// twice.
				if (i > 0)
				{
					if (orientation == Orientation.Vertical)
					{
						ptGrip.Y = ptCenter.Y - (this.gripPadding * i);
					}
					else
					{
						ptGrip.X = ptCenter.X - (this.gripPadding * i);
					}

					DrawGrip(g, ptGrip, false);
				}
			}
		}



		// ----------------------------------------
		private void DrawGrip(Graphics g, Point ptArea, bool hot)
		{
			// Each dot is a 2x2 dark square with a 2x2 light square offset by one pixel to the
			// lower right. The light one is painted first so the dark square sits on top, which
			// gives an embossed look.
			Rectangle rcGripBox = new Rectangle(ptArea.X, ptArea.Y, 2, 2);
			Rectangle rcGripHilight = new Rectangle(ptArea.X + 1, ptArea.Y + 1, 2, 2);

			// With hot set to true both brushes are null and nothing is drawn. Every caller in
			// this class passes false.
			Brush brushGrip = !hot ? new SolidBrush(SystemColors.ControlLight) : null;
			Brush brushGripBox = !hot ? new SolidBrush(SystemColors.ControlDark) : null;

			// Turns off antialiasing so the 2-pixel squares stay sharp. The setting stays on the
			// caller's Graphics after this method returns.
			g.SmoothingMode = SmoothingMode.None;

			if (brushGrip != null && brushGripBox != null)
			{
				g.FillRectangle(brushGrip, rcGripHilight);
				brushGrip.Dispose();
			}

			if (brushGripBox != null)
			{
				g.FillRectangle(brushGripBox, rcGripBox);
				brushGripBox.Dispose();
			}

		}

		#endregion

		// ----------------------------------------
		#region IComboRenderer

		// ----------------------------------------
		void IComboRenderer.SetComboCaptionStyle(WCombo combo)
		{

		}



		// ----------------------------------------
		void IComboRenderer.onPaintComboBoxItem(object sender, PaintEventArgs args)
		{
		}



		// ----------------------------------------
		void IComboRenderer.DrawItem(object sender, DrawItemEventArgs e)
		{
		}



		// ----------------------------------------
		IWDropDownList IComboRenderer.CreateDropDown()
		{
			// Builds a fresh WCombo for the drop-down with normal draw mode.
			WCombo combo;

			combo = new WCombo();
			combo.DrawMode = DrawMode.Normal;

			// Removing the handler before adding it keeps it from being attached twice.
			combo.DrawItem -= combo.Combo_OnDrawItem_DropDownList;
			combo.DrawItem += combo.Combo_OnDrawItem_DropDownList;

			return combo;
		}

		#endregion

		#region IListViewRenderer Members

		void IListViewRenderer.OnInit(WListView theListView)
		{
		}

		#endregion

	}
}
