/*
 * Paints the tool strips and extended controls of a theme from a single SageColorTable. The table
 * goes to the ToolStripProfessionalRenderer base for tool strip colours, and is also kept in
 * SageColorTable for everything else. Button drawing maps a button type to one of four colour
 * families and its state to one of four variants, then fills, outlines, and draws the image and
 * text. Error frames are drawn by paint handlers attached to a control's parent and kept in a
 * dictionary so they can be removed. Most Init and Draw members are empty or minimal hooks that
 * themes override.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Dialog;
using CalneLia.Kernel.Core.Gui.ErrorProviderExt;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.Kernel.Core.Gui.Renderer
{
    /// <summary>
    /// Base of the Sage themes: a tool strip renderer over a SageColorTable that also paints the
    /// extended controls (buttons, grids, tabs, list boxes, windows, dialogs). Themes override the
    /// parts they draw differently.
    /// </summary>
    public class SageRendererEx : ToolStripProfessionalRenderer, IRenderer
    {
        /// <summary>
        /// Built once for the whole process and shared by every renderer instance, as the draw
        /// attributes for disabled button images.
        /// </summary>
        private static readonly ImageAttributes disabledImageAttributes = CreateDisabledImageAttributes();

        public SageRendererEx(SageColorTable colorTable)
            : base(colorTable)
        {
            SageColorTable = colorTable;
            // Gives tool strips square corners instead of the professional renderer's rounded
            // ones.
            RoundedEdges = false;
        }

        public SageColorTable SageColorTable { get; private set; }

        public virtual IColorConverter SageColorConverter
        {
            get { return null; }
        }

        public virtual string BodyFontFamily
        {
            get { return SystemFonts.DefaultFont.FontFamily.Name; }
        }

        public virtual string HeaderFontFamily
        {
            get { return SystemFonts.DefaultFont.FontFamily.Name; }
        }

        /// <summary>
        /// Heights in pixels: TableFiltersHeight sets the height of header cell rows in
        /// OnInitHeaderCellRow, and TableRowsHeight sets the item height of list boxes in
        /// InitListBox.
        /// </summary>
        public virtual int TableHeadersHeight
        {
            get { return 23; }
        }

        public virtual int TableFiltersHeight
        {
            get { return 18; }
        }

        public virtual int TableRowsHeight
        {
            get { return 18; }
        }

        #region ButtonEx

        public virtual void InitButton(ButtonEx button)
        {
        }

        public virtual void DrawButtonExBackground(ButtonExRenderEventArgs e)
        {
            // Fills first and outlines second, so the border stays on top of the fill.
            using (Brush backBrush = new SolidBrush(GetBackColor(e.Type, e.State)))
                e.Graphics.FillRectangle(backBrush, e.ClientRectangle);
            using (Pen borderPen = new Pen(GetBorderColor(e.Type, e.State)))
                e.Graphics.DrawRectangle(borderPen, e.ClientRectangle.Left, e.ClientRectangle.Top, e.ClientRectangle.Width - 1, e.ClientRectangle.Height - 1);
        }

        public virtual void DrawButtonEx(ButtonExRenderEventArgs e)
        {
            // The image is centred over the whole client area and the text is then drawn over the
            // same area, so with centred text the two overlap. Only the Disabled button state
            // greys the image.
            if (e.Image != null)
                DrawImageCore(e.Graphics, e.ClientRectangle, e.Image, e.State == ButtonState.Disabled ? DrawItemState.Disabled : DrawItemState.Default);
            using (Brush textBrush = new SolidBrush(GetForeColor(e.Type, e.State)))
                e.Graphics.DrawString(e.Text, e.TextFont ?? SystemFonts.DefaultFont, textBrush, e.ClientRectangle, GetStringFormat(e.TextAlign));
        }

        /// <summary>
        /// The colour family of a button role: primary, secondary, accent or the plain ButtonEx set.
        /// </summary>
        private static int GetFamily(ButtonType type)
        {
            // Several type names share a family; for example, Cancel returns 2 and draws with the
            // secondary colours. Any type not listed returns 0, the plain ButtonEx colours.
            switch (type)
            {
                case ButtonType.Primary:
                case ButtonType.Default:
                case ButtonType.DefaultButton:
                case ButtonType.Preferred:
                case ButtonType.OK:
                case ButtonType.Ok:
                case ButtonType.Accept:
                case ButtonType.Positive:
                    return 1;
                case ButtonType.Secondary:
                case ButtonType.Cancel:
                    return 2;
                case ButtonType.Accent:
                case ButtonType.Negative:
                case ButtonType.Warning:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Families have no pressed fore colour, so any state other than Disabled and Normal,
        /// pressed included, takes the hover fore colour.
        /// </summary>
        protected virtual Color GetForeColor(ButtonType type, ButtonState state)
        {
            SageColorTable t = SageColorTable;
            switch (GetFamily(type))
            {
                case 1: return state == ButtonState.Disabled ? t.ButtonExPrimaryDisabledForeColor : state == ButtonState.Normal ? t.ButtonExPrimaryForeColor : t.ButtonExPrimaryHoverForeColor;
                case 2: return state == ButtonState.Disabled ? t.ButtonExSecondaryDisabledForeColor : state == ButtonState.Normal ? t.ButtonExSecondaryForeColor : t.ButtonExSecondaryHoverForeColor;
                case 3: return state == ButtonState.Disabled ? t.ButtonExAccentDisabledForeColor : state == ButtonState.Normal ? t.ButtonExAccentForeColor : t.ButtonExAccentHoverForeColor;
                default: return state == ButtonState.Disabled ? t.ButtonExDisabledForeColor : state == ButtonState.Normal ? t.ButtonExForeColor : t.ButtonExHoverForeColor;
            }
        }

        /// <summary>
        /// Each family has four variants chosen by Pick; for example, an Accept button in the
        /// Pressed state gets ButtonExPrimaryPressedBackColor.
        /// </summary>
        protected virtual Color GetBackColor(ButtonType type, ButtonState state)
        {
            SageColorTable t = SageColorTable;
            switch (GetFamily(type))
            {
                case 1: return Pick(state, t.ButtonExPrimaryBackColor, t.ButtonExPrimaryHoverBackColor, t.ButtonExPrimaryPressedBackColor, t.ButtonExPrimaryDisabledBackColor);
                case 2: return Pick(state, t.ButtonExSecondaryBackColor, t.ButtonExSecondaryHoverBackColor, t.ButtonExSecondaryPressedBackColor, t.ButtonExSecondaryDisabledBackColor);
                case 3: return Pick(state, t.ButtonExAccentBackColor, t.ButtonExAccentHoverBackColor, t.ButtonExAccentPressedBackColor, t.ButtonExAccentDisabledBackColor);
                default: return Pick(state, t.ButtonExBackColor, t.ButtonExHoverBackColor, t.ButtonExPressedBackColor, t.ButtonExDisabledBackColor);
            }
        }

        protected virtual Color GetBorderColor(ButtonType type, ButtonState state)
        {
            SageColorTable t = SageColorTable;
            switch (GetFamily(type))
            {
                case 1: return Pick(state, t.ButtonExPrimaryBorderColor, t.ButtonExPrimaryHoverBorderColor, t.ButtonExPrimaryPressedBorderColor, t.ButtonExPrimaryDisabledBorderColor);
                case 2: return Pick(state, t.ButtonExSecondaryBorderColor, t.ButtonExSecondaryHoverBorderColor, t.ButtonExSecondaryPressedBorderColor, t.ButtonExSecondaryDisabledBorderColor);
                case 3: return Pick(state, t.ButtonExAccentBorderColor, t.ButtonExAccentHoverBorderColor, t.ButtonExAccentPressedBorderColor, t.ButtonExAccentDisabledBorderColor);
                default: return Pick(state, t.ButtonExBorderColor, t.ButtonExHoverBorderColor, t.ButtonExPressedBorderColor, t.ButtonExDisabledBorderColor);
            }
        }

        /// <summary>
        /// Only the primary and accent families have their own dotted colour. Secondary and plain
        /// buttons both use ButtonExSecondaryDottedBorderColor.
        /// </summary>
        protected virtual Color GetDottedBorderColor(ButtonType type)
        {
            switch (GetFamily(type))
            {
                case 1: return SageColorTable.ButtonExPrimaryDottedBorderColor;
                case 3: return SageColorTable.ButtonExAccentDottedBorderColor;
                default: return SageColorTable.ButtonExSecondaryDottedBorderColor;
            }
        }

        /// <summary>
        /// Any state not named here, Normal included, yields the normal colour.
        /// </summary>
        private static Color Pick(ButtonState state, Color normal, Color hover, Color pressed, Color disabled)
        {
            switch (state)
            {
                case ButtonState.Hover: return hover;
                case ButtonState.Pressed: return pressed;
                case ButtonState.Disabled: return disabled;
                default: return normal;
            }
        }

        /// <summary>
        /// Draws the image centred in rect, greyed when the state is disabled.
        /// </summary>
        protected void DrawImageCore(Graphics graphics, Rectangle rect, Image image, DrawItemState state)
        {
            // Centres the image by half the leftover space. A 16x16 image in a 100x30 rectangle at
            // (0,0) lands at (42,7). An image larger than the rectangle gets negative offsets and
            // spills over about equally on both sides.
            var dest = new Rectangle(rect.Left + (rect.Width - image.Width) / 2, rect.Top + (rect.Height - image.Height) / 2, image.Width, image.Height);
            // Tests the flag rather than equality, so a state that combines Disabled with other
            // flags is still greyed.
            if ((state & DrawItemState.Disabled) != 0)
                graphics.DrawImage(image, dest, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, disabledImageAttributes);
            else
                graphics.DrawImage(image, dest);
        }

        /// <summary>
        /// Uses two independent switches: the first reads the column of the alignment and the
        /// second its row. For example, MiddleRight gives Far horizontally and Center vertically.
        /// Each call returns a new StringFormat.
        /// </summary>
        protected StringFormat GetStringFormat(ContentAlignment align)
        {
            var format = new StringFormat();
            switch (align)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.MiddleLeft: case ContentAlignment.BottomLeft:
                    format.Alignment = StringAlignment.Near; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    format.Alignment = StringAlignment.Far; break;
                default:
                    format.Alignment = StringAlignment.Center; break;
            }
            switch (align)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.TopCenter: case ContentAlignment.TopRight:
                    format.LineAlignment = StringAlignment.Near; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    format.LineAlignment = StringAlignment.Far; break;
                default:
                    format.LineAlignment = StringAlignment.Center; break;
            }
            return format;
        }

        private static ImageAttributes CreateDisabledImageAttributes()
        {
            // Each of R, G and B in the output is 0.3R + 0.59G + 0.11B of the input, so the image
            // turns grey. For example, opaque pure red becomes a grey of about 77 in every
            // channel.
            var matrix = new ColorMatrix(new float[][]
            {
                new float[] { .3f, .3f, .3f, 0, 0 },
                new float[] { .59f, .59f, .59f, 0, 0 },
                new float[] { .11f, .11f, .11f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            });
            // Scales alpha to 30 percent, so an opaque pixel ends at about 77 of 255 and the
            // disabled image looks faded.
            matrix.Matrix33 = 0.3f;
            var attributes = new ImageAttributes();
            attributes.SetColorMatrix(matrix);
            return attributes;
        }

        #endregion

        #region ErrorProvider

        /// <summary>
        /// Holds one paint handler per control in error. Keeping the delegate lets
        /// ClearErrorForControl detach the exact handler that was attached.
        /// </summary>
        private readonly Dictionary<Control, PaintEventHandler> errorBorders = new Dictionary<Control, PaintEventHandler>();

        public virtual void InitErrorProvider(ErrorProviderEx errorProvider)
        {
        }

        /// <summary>
        /// Frames the control in error with ErrorBorderColor, drawn by its parent.
        /// </summary>
        public virtual void InitErrorForControl(Control control, string error)
        {
            // A second call for a control that is already framed does nothing, so handlers never
            // stack. Without a parent there is nothing to draw on and nothing is recorded, so a
            // later call can still frame the control.
            if (errorBorders.ContainsKey(control) || control.Parent == null)
                return;
            PaintEventHandler handler = (sender, e) =>
            {
                // Bounds are in parent coordinates and are read at each paint, so the frame
                // follows the control. Inflating by one puts the frame just outside: a control at
                // (10,10) sized 100x20 gives r = (9,9,102,22), outlined from (9,9) to (110,30).
                Rectangle r = control.Bounds;
                r.Inflate(1, 1);
                // The colour is read at paint time, so a changed ErrorBorderColor shows on the
                // parent's next repaint.
                using (var pen = new Pen(SageColorTable.ErrorBorderColor))
                    e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            };
            errorBorders.Add(control, handler);
            control.Parent.Paint += handler;
            // Forces a repaint so the frame appears now instead of at the parent's next paint.
            control.Parent.Invalidate();
        }

        public virtual void ClearErrorForControl(Control control)
        {
            PaintEventHandler handler;
            if (!errorBorders.TryGetValue(control, out handler))
                return;
            errorBorders.Remove(control);
            if (control.Parent != null)
            {
                // Detaches the handler and repaints the parent so the frame disappears.
                control.Parent.Paint -= handler;
                control.Parent.Invalidate();
            }
        }

        #endregion

        #region Grid

        /// <summary>
        /// The base leaves the grid unchanged in the empty hooks of this region; themes fill them
        /// in.
        /// </summary>
        public virtual void OnInit(GridExt theGrid)
        {
        }

        public virtual void OnInitHeaderCellRow(DataGridViewRow row)
        {
            // Header cell rows use the filter height, which is 18 pixels unless a theme overrides
            // TableFiltersHeight.
            row.Height = TableFiltersHeight;
        }

        public virtual void OnInitHeaderCellStyle(DataGridViewCellStyle cellStyle)
        {
            cellStyle.BackColor = SageColorTable.TableFilterBack;
        }

        public virtual void OnInitFilterCellStyle(GridExt theGrid)
        {
        }

        public virtual void OnCellPainting(DataGridViewCellPaintingEventArgs e, GridExt theGrid)
        {
        }

        #endregion

        #region Dialogs

        public virtual void InitWaitDialog(WaitDialog dialog)
        {
        }

        public virtual void InitMessageDialog(MessageDialog dialog)
        {
        }

        public virtual void InitChoiceDialog(ChoiceDialog dialog)
        {
        }

        public virtual void InitRequestDialog(RequestDialog dialog)
        {
        }

        /// <summary>
        /// Always returns one of four system icons, whatever size expectedSize asks for. Because
        /// the MessageBoxIcon names alias each other, Hand and Stop give the error icon,
        /// Exclamation gives the warning icon, and None or Asterisk give the information icon.
        /// ToBitmap creates a new bitmap on every call.
        /// </summary>
        public virtual Image GetMessageBoxIconImage(MessageBoxIcon icon, int expectedSize = 32)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Warning: return SystemIcons.Warning.ToBitmap();
                default: return SystemIcons.Information.ToBitmap();
            }
        }

        #endregion

        #region Tabs

        public virtual void InitTabControl(ITabControl tabControl)
        {
        }

        public virtual void DrawTabBackground(TabRenderEventArgs e)
        {
            using (Brush backBrush = new SolidBrush(SageColorTable.TabBackColor))
                e.Graphics.FillRectangle(backBrush, e.ClipRectangle);
        }

        public virtual void DrawTabItemBackground(TabItemRenderEventArgs e)
        {
            using (Brush backBrush = new SolidBrush(e.Selected ? SageColorTable.TabItemSelectedBackColor : SageColorTable.TabItemBackColor))
                e.Graphics.FillRectangle(backBrush, e.ClipRectangle);
        }

        /// <summary>
        /// Draws the tab caption centred in the item.
        /// </summary>
        public virtual void DrawTabItem(TabItemRenderEventArgs e)
        {
            // An explicit item text colour wins over both theme colours, with Color.Empty meaning
            // none was set. List box items rank these the other way round.
            Color color = e.TextColor != Color.Empty ? e.TextColor : e.Selected ? SageColorTable.TabItemSelectedForeColor : SageColorTable.TabItemForeColor;
            // Centres the caption both ways and cuts it with an ellipsis when it does not fit.
            TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont ?? SystemFonts.DefaultFont, e.ClipRectangle, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        #endregion

        #region Tool strips

        /// <summary>
        /// The text colour of a tool strip item.
        /// </summary>
        protected virtual Color GetItemTextColor(ToolStrip toolStrip, bool selected)
        {
            return selected ? SageColorTable.ToolStripSelectedTextColor : SageColorTable.ToolStripTextColor;
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Only enabled items are recoloured, so disabled items keep the colour the
            // professional renderer chose. A pressed item that is not selected still gets the
            // selected text colour.
            if (e.Item.Enabled)
                e.TextColor = GetItemTextColor(e.ToolStrip, e.Item.Selected || e.Item.Pressed);
            // The base call does the drawing with the colour set just above.
            base.OnRenderItemText(e);
        }

        #endregion

        #region ListBoxEx

        public virtual void InitListBox(ListBox listBox)
        {
            // Item height follows TableRowsHeight, which is 18 pixels in the base.
            listBox.ItemHeight = TableRowsHeight;
        }

        public virtual void DrawListBoxExBackground(ListBoxExRenderEventArgs e)
        {
            using (Brush brush = new SolidBrush(SageColorTable.ListBoxItemBackColor))
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
        }

        public virtual void DrawListBoxExBorder(ListBoxExRenderEventArgs e)
        {
        }

        public virtual void DrawListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
        {
            // Index -1 marks no item, for example in an empty list, and nothing is painted for it.
            if (e.Index != -1)
                PaintListBoxExItemBackground(e);
        }

        public virtual void DrawListBoxExItem(ListBoxExItemRenderEventArgs e)
        {
            if (e.Index == -1)
                return;
            // Selection outranks the item's own text colour, the reverse of DrawTabItem. An
            // unselected item without its own colour uses ListBoxItemForeColor. The text is
            // left-aligned and centred vertically.
            Color color = e.Selected ? SageColorTable.ListBoxItemSelectedForeColor : e.TextColor != Color.Empty ? e.TextColor : SageColorTable.ListBoxItemForeColor;
            TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, e.ClipRectangle, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// Fills the item background; returns whether the caller should go on painting the item.
        /// </summary>
        protected virtual bool PaintListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
        {
            // Selected beats hot-tracked, which beats the item's own back colour. When the result
            // is Color.Empty nothing is filled, and the background from DrawListBoxExBackground
            // shows through. The base always returns true.
            Color color = e.Selected ? SageColorTable.ListBoxItemSelectedBackColor : e.HotTracked ? SageColorTable.ListBoxItemHotBackColor : e.BackColor;
            if (color != Color.Empty)
                using (Brush brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, e.ClipRectangle);
            return true;
        }

        #endregion

        #region WindowEx

        /// <summary>
        /// The window hooks do nothing in the base, so windows keep their default look and region.
        /// </summary>
        public virtual void InitWindow(Form form)
        {
        }

        public virtual void DrawWindowExt(WindowExtRenderEventArgs paintData)
        {
        }

        public virtual void OnSetWindowRegion(Form form, Size size)
        {
        }

        #endregion
    }
}
