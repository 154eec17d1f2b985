/*
 * Extends DrawItemEventArgs with settable Font, ForeColor, BackColor and Text, a Handled flag, and
 * optional Renderer and ListBox references. When Renderer is set, DrawItem, DrawBackground and
 * DrawFocusRectangle turn these values into a ListBoxExItemRenderEventArgs and paint through the
 * renderer. Without a renderer, DrawItem does nothing and the other two fall back to the base
 * drawing.
 */
#region

using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

#endregion

namespace CalneLia.Kernel.Core.Gui.Forms {
    public class ListBoxExDrawItemEventArgs : DrawItemEventArgs {
        // Custom Properties:
        public ListBoxExDrawItemEventArgs(Graphics graphics, Font font, Rectangle rectangle, int index, DrawItemState state)
            : base(graphics, font, rectangle, index, state) {
            Handled = false;
            // The settable Font, ForeColor and BackColor hide the read-only base members, so each
            // one starts from the constructor values.
            Font = font;
            // Copies the colors chosen by the base class into the new properties.
            ForeColor = base.ForeColor;
            BackColor = base.BackColor;
        }

        public ListBoxExDrawItemEventArgs(Graphics graphics, Font font, Rectangle rectangle, int index, DrawItemState state, Color foreColor, Color backColor)
            : base(graphics, font, rectangle, index, state, foreColor, backColor) {
            Handled = false;
            Font = font;
            ForeColor = foreColor;
            BackColor = backColor;
        }


        public bool Handled {
            get; set;
        }

        public IListBoxExRenderer Renderer {
            get; set;
        }

        public ListBoxEx ListBox {
            get; set;
        }

        public string Text {
            get; set;
        }

        public Font Font {
            get; set;
        }

        public Color ForeColor {
            get; set;
        }

        public Color BackColor {
            get; set;
        }

        // Overrides:
        public virtual void DrawItem() {
            if(this.Renderer != null) {
                // The background is drawn before the item so the text lands on top of it.
                ListBoxExItemRenderEventArgs args = CreateRenderEventArgs();
                this.Renderer.DrawListBoxExItemBackground(args);
                this.Renderer.DrawListBoxExItem(args);
            }
        }

        public override void DrawBackground() {
            if(this.Renderer != null)
                this.Renderer.DrawListBoxExItemBackground(CreateRenderEventArgs());
            else
                base.DrawBackground();
        }

        /// <summary>
        /// Draws a focus rectangle in the item colors whenever a renderer is set.
        /// </summary>
        public override void DrawFocusRectangle() {
            if(this.Renderer != null) {
                // Drawn only when State has Focus and lacks NoFocusRect, using this class's
                // ForeColor and BackColor.
                if((State & DrawItemState.Focus) == DrawItemState.Focus && (State & DrawItemState.NoFocusRect) != DrawItemState.NoFocusRect)
                    ControlPaint.DrawFocusRectangle(Graphics, Bounds, ForeColor, BackColor);
            }
            else
                base.DrawFocusRectangle();
        }

        private ListBoxExItemRenderEventArgs CreateRenderEventArgs() {
            // ListBox must be set before any renderer path runs: HotTracked reads
            // ListBox.HotTrackedItemIndex, and a null Text falls back to the list's own text for
            // an in-range index.
            ListBoxExItemRenderEventArgs args = new ListBoxExItemRenderEventArgs(Graphics, Bounds, Renderer);

            args.ListBox = ListBox;
            args.Index = Index;
            if(Text != null) {
                args.Text = Text;
            }
            else {
                if(args.Index >= 0 && args.Index < ListBox.Items.Count)
                    args.Text = ListBox.GetItemText(ListBox.Items[args.Index]);
            }
            args.TextFont = Font;
            args.TextColor = ForeColor;
            args.BackColor = BackColor;
            // Selected comes from the State flags here, unlike ListBoxEx, which compares with
            // LastSelectedIndex; RolledOver is left false.
            args.Selected = ((State & DrawItemState.Selected) > 0);
            args.HotTracked = Index == ListBox.HotTrackedItemIndex;
            return args;
        }
    }
}
