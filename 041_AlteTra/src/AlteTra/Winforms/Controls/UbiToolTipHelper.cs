/*
 * Extension methods that set up and hide a control's tooltip, doing nothing when the ToolTip is
 * null.
 */
using System.Windows.Forms;

namespace AlteTra.Winforms.Controls
{
    public static class UbiToolTipHelper
    {
        public static void SetControlToolTip(this ToolTip toolTip, Control control, string title, string text, ToolTipIcon icon, bool isBalloon)
        {
            if (toolTip == null)
                return;
            
            // These delays are in milliseconds and belong to the ToolTip component, so they apply
            // to every control it serves, as do IsBalloon, the title and the icon.
            toolTip.InitialDelay = 500;
            toolTip.AutoPopDelay = 5000;
            toolTip.ReshowDelay = 500;
            
            toolTip.IsBalloon = isBalloon;
            toolTip.ToolTipTitle = title;
            toolTip.ToolTipIcon = icon;
            
            toolTip.SetToolTip(control, text);
        }

        public static void RemoveControlToolTip(this ToolTip toolTip, Control control)
        {
            if (toolTip == null || control == null || control.IsDisposed)
                return;

            // Only hides the visible tip; the text registered with SetToolTip stays attached.
            toolTip.Hide(control);
        }
    }
}
