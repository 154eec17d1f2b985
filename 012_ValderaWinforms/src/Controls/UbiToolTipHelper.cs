/*
 * Shows and hides tooltips on controls through a shared ToolTip component.
 */
using ToolTip = System.Windows.Forms.ToolTip;
using Valdera.Kernel;
using System.Windows.Forms;

namespace Valdera.Winforms.Controls
{
	public static class UbiToolTipHelper
	{
		public static void SetControlToolTip(ToolTip toolTip,
			Control control,
			string title,
			string text,
			ToolTipIcon icon,
			bool isBalloon)
		{
			if (toolTip == null)
			{
				return;
			}
			// Delays are in milliseconds: the tip appears after half a second and stays five
			// seconds. These delays, the title and the icon are set on the whole ToolTip, so every
			// control it serves shares them.
			toolTip.InitialDelay = 500;
			toolTip.AutoPopDelay = 5000;
			toolTip.ReshowDelay = 500;
			toolTip.IsBalloon = isBalloon;
			toolTip.ToolTipTitle = title;
			toolTip.ToolTipIcon = icon;
			toolTip.SetToolTip(control, text);
		}

		public static void RemoveControlToolTip(ToolTip toolTip,
			Control control)
		{
			if (toolTip == null || control == null || control.IsDisposed)
			{
				return;
			}
			toolTip.Hide(control);
		}

		internal static void SetControlToolTip(Control control)
		{
		}
	}
}
