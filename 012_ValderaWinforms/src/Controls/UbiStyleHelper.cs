/*
 * Gives enabled, mandatory bound controls a pale yellow background (RGB 255, 255, 204).
 */
using System.Drawing;
using Valdera.Winforms.Binding;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.Windows.Forms;
using Valdera.Winforms.Controls;

namespace Valdera.Winforms.Controls
{
	public static class UbiStyleHelper
	{
		public static Color MandatoryBackColor = Color.FromArgb(255, 255, 204);

		internal static void SetMandatoryStyle(Control control)
		{
			IBoundControl bControl = control as IBoundControl;
			if (bControl == null)
			{
				return;
			}
			// Check boxes and radio buttons are skipped, and nothing here resets BackColor when a
			// control is not mandatory.
			if (control is UbiCheckBox)
			{
				return;
			}
			if (control is UbiRadioButton)
			{
				return;
			}
			if (!control.Enabled)
			{
				return;
			}
			if (bControl.IsMandatory)
			{
				control.BackColor = MandatoryBackColor;
			}
		}
	}
}
