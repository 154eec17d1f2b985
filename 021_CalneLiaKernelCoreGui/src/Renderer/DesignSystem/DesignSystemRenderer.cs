/*
 * Builds on the Armonye renderer to draw with the design-system palette. It supplies the
 * design-system color converter and picks button foreground colors from the Sage color table. It
 * also chooses message box and request dialog icons from the design-system resources and changes
 * how disabled but selected menu items are painted. The converter is created once in the
 * constructor and returned by SageColorConverter for the renderer's lifetime.
 */
using System.Drawing;
using CalneLia.Kernel.Core.Gui.Forms;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Dialog;
using CalneLia.Kernel.Core.Gui.Renderer.Armonye;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.Kernel.Core.Gui.Renderer.DesignSystem
{
    public class DesignSystemRenderer : ArmonyeRenderer, IButtonExRenderer, IMenuBarRenderer
    {
        private readonly DesignSystemColorConverter colorConverter;

        protected override Color GetForeColor(ButtonType type, ButtonState state)
        {
            // Disabled is checked before the button type, so a disabled button of any type gets
            // the same disabled fore color.
            if (state == ButtonState.Disabled)
            {
                return this.SageColorTable.ButtonExDisabledForeColor;
            }

            switch (type)
            {
                case ButtonType.Primary:
                    return state == ButtonState.Hover || state == ButtonState.Pressed ? this.SageColorTable.ButtonExPrimaryHoverForeColor : this.SageColorTable.ButtonExPrimaryForeColor;
                case ButtonType.Secondary:
                    return state == ButtonState.Hover || state == ButtonState.Pressed ? this.SageColorTable.ButtonExSecondaryHoverForeColor : this.SageColorTable.ButtonExSecondaryForeColor;
                case ButtonType.Accent:
                    return state == ButtonState.Hover || state == ButtonState.Pressed ? this.SageColorTable.ButtonExAccentHoverForeColor : this.SageColorTable.ButtonExAccentForeColor;
                // Hover and Pressed share the hover color; types without their own case fall back
                // to the generic ButtonEx colors.
                default:
                    return state == ButtonState.Hover || state == ButtonState.Pressed ? this.SageColorTable.ButtonExHoverForeColor : this.SageColorTable.ButtonExForeColor;
            }
        }

        public override Image GetMessageBoxIconImage(MessageBoxIcon icon, int expectedSize = 32)
        {
            // Only 16 and 24 have dedicated image sizes; 32 and any other value, such as 48, get
            // the full-size images.
            if (expectedSize == 16)
            {
                // MessageBoxIcon.Error and Stop share Hand's value and Warning shares
                // Exclamation's, so they match those cases too; Asterisk, Information and None
                // fall to the information image.
                switch (icon)
                {
                    case MessageBoxIcon.Hand:
                        return DesignSystemResources.negative_16;
                    case MessageBoxIcon.Question:
                        return DesignSystemResources.question_16;
                    case MessageBoxIcon.Exclamation:
                        return DesignSystemResources.caution_16;
                    default:
                        return DesignSystemResources.information_16;
                }
            }
            else if (expectedSize == 24)
            {
                switch (icon)
                {
                    case MessageBoxIcon.Hand:
                        return DesignSystemResources.negative_24;
                    case MessageBoxIcon.Question:
                        return DesignSystemResources.question_24;
                    case MessageBoxIcon.Exclamation:
                        return DesignSystemResources.caution_24;
                    default:
                        return DesignSystemResources.information_24;
                }
            }
            else
            {
                switch (icon)
                {
                    case MessageBoxIcon.Hand:
                        return DesignSystemResources.negative;
                    case MessageBoxIcon.Question:
                        return DesignSystemResources.question;
                    case MessageBoxIcon.Exclamation:
                        return DesignSystemResources.caution;
                    default:
                        return DesignSystemResources.information;
                }
            }
        }

        public override void InitRequestDialog(RequestDialog dialog)
        {
            // The base setup runs first so that the question image assigned next is the one the
            // dialog keeps.
            base.InitRequestDialog(dialog);
            dialog.Image = DesignSystemResources.question;
        }

        public DesignSystemRenderer(DesignSystemColorTable colorTable) : base(colorTable)
        {
            colorConverter = new DesignSystemColorConverter();
        }

        public override IColorConverter SageColorConverter => colorConverter;

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // A disabled item that is selected gets only an outline in MenuSelectedBackground
            // instead of the base fill; enabled or unselected items use the base painting.
            if (!e.Item.Enabled && e.Item.Selected)
            {
                // Inset 2 pixels on each side, with height minus 1 because DrawRectangle covers
                // width+1 by height+1 pixels. A 100x22 item gives (2, 0, 96, 21), outlining x 2 to
                // 98 and y 0 to 21.
                var rect = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
                var pen = new Pen(new SolidBrush(SageColorTable.MenuSelectedBackground));
                e.Graphics.DrawRectangle(pen, rect);
            }
            else
            {
                base.OnRenderMenuItemBackground(e);
            }
        }
    }
}
