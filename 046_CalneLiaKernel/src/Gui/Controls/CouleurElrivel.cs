/*
 * Shows a colour value as a read-only text box whose background is that colour, with an optional
 * text colour taken from the variable's _COULEURTEXTE value. InitializeItem reads the stored
 * number into couleur and works out visibility and editability. Right-clicking opens a colour
 * chooser when the item is editable, then writes couleur back to the view as a decimal string and
 * repaints the clicked control. The number packs red in the low byte, green next and blue in bits
 * 16 to 23.
 */
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.Kernel.Gui.Controls
{
    public sealed class CouleurElrivel : ItemElrivel
    {
        public static CouleurElrivelClass couleurElrivelClass = new CouleurElrivelClass();

        /// <summary>
        /// Packed colour, red + green * 0x100 + blue * 0x10000.
        /// </summary>
        int couleur;
        int longestLabelSize;

        public override void CreateWidget()
        {
            if (!visible)
                return;

            if (widget == null)
            {
                widget = new WLabelControl<WText>();
                widget.Name = GetWidgetName();
                WLabelControl<WText> w = (WLabelControl<WText>)widget;
                w.Properties["itemElrivel"] = this;
                w.Properties["itemFocus"] = this;
                w.Label.Text = Titre();
                w.Widget.ReadOnly = true;
                w.Widget.Enter += (a, b) => { PrintFocus(); };
                w.Widget.Leave += (a, b) => { PrintFocus(); };
                w.Widget.KeyDown += (sender, e) =>
                {
                    e.Handled = view.SelectPreviousOrNext_with_(Widget, e.KeyValue) != null;
                };
                w.Widget.MouseDown += (sender, e) =>
                {
                    if (e.Button == MouseButtons.Right)
                        MenuButtonDown_with_(sender as Control, e.Location);
                };
            }

            ((WLabelControl<WText>)widget).Widget.BackColor = System.Drawing.Color.FromArgb(255, couleur & 0xFF, (couleur & 0xFF00) >> 8, (couleur & 0xFF0000) >> 16);
            // The text colour uses the same packing as the background above; int.MinValue means no
            // colour is set.
            int rgb = view.GetValueLongFor_(variable.Nom + "_COULEURTEXTE");
            if (rgb != int.MinValue)
                widget.ForeColor = Color.FromArgb(255, rgb & 0xFF, (rgb & 0xFF00) >> 8, (rgb & 0xFF0000) >> 16);

            // Registers the widget in the view's list of visible widgets.
            view.VisibleWidgets.Add(widget);
        }

        public override void Initialize()
        {
            base.Initialize();
            longestLabelSize = int.MinValue;
        }

        // *************
        //  Items

        public override ItemElrivel InitializeItem()
        {
            if (visible)
                visible = !(view.GetValueBooleanFor_(variable.Nom + "_MASQUE"));

            editable = variable.ASaisir() &&
                       (!view.ReadOnly || !variable.Invalidante());

            if (editable)
                if (variable.EstControleDynamiquement())
                    if (variable.EstGriseDynamiquement_(view.Model))
                        editable = false;

            // The stored value is parsed as a number and truncated to an int.
            couleur = (int)CoalaString.ReadStreamOn(view.GetValueFor_(variable)).ReadDouble();
            return this;
        }

        /// <summary>
        /// Color.Empty from the chooser leaves couleur unchanged. Otherwise it is repacked, so R
        /// 0x10, G 0x20, B 0x30 gives 0x302010, which is 3153936.
        /// </summary>
        public override void MenuButtonDown_with_(Control w, System.Drawing.Point pt)
        {
            if (editable)
            {
                Color cc;
                cc = CDColorChooser.cDColorChooserClass._GetColor_(System.Drawing.Color.FromArgb(255, couleur & 0xFF, (couleur & 0xFF00) >> 8, (couleur & 0xFF0000) >> 16));
                if (cc != Color.Empty)
                    couleur = cc.R + cc.G * 0x100 + cc.B * 0x10000;
            }
            // The value is written back and the control repainted after the chooser, whether or
            // not it was shown.
            view.SearchAndSetValueFor_to_(this, couleur.ToString());
            w.BackColor = System.Drawing.Color.FromArgb(255, couleur & 0xFF, (couleur & 0xFF00) >> 8, (couleur & 0xFF0000) >> 16);
            w.Select();
            w.Focus();
        }

        /// <summary>
        /// One more tab than the indent level: indent 2 gives three tab widths.
        /// </summary>
        public int TabWidth()
        {
            return (indent + 1) * TabsWidth();
        }
        public override CoalaClass ThisClass { get { return couleurElrivelClass; } }
    }


    public sealed class CouleurElrivelClass : ItemElrivelClass
    {
        public override object NewInstance()
        {
            return new CouleurElrivel();
        }
    }
}
