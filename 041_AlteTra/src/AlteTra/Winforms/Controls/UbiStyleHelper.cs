/*
 * Gives enabled bound controls that are marked mandatory the shared mandatory back colour, except
 * check boxes and radio buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Winforms.Binding;
using _grid = Janus.Windows.GridEX;

namespace AlteTra.Winforms.Controls
{
    public static class UbiStyleHelper
    {
        /// <summary>
        /// Static and shared by all forms, so a change applies to every later call.
        /// </summary>
        public static Color MandatoryBackColor =  Color.FromArgb(255, 255, 204);
        public static Color MandatoryForeColor =  Color.FromArgb(0, 0, 0);

        #region méthode SetMandatoryStyle
        internal static void SetMandatoryStyle(Control? control)
        {
            if (!(control is IBoundControl boundControl)) return;
            if (control is UbiCheckBox) return;
            if (control is UbiRadioButton) return;
            if (!control.Enabled) return;
            if (boundControl.IsMandatory) control.BackColor = MandatoryBackColor;
        }
        #endregion
    }
}
