/*
 * Builds a modal window at run time showing the message and the exception's text, and returns the
 * result of whichever button closed it; the caller decides what Abort or Ignore means.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valdera.Desktop.Forms
{
	/// <summary>
	/// Error box for an unexpected exception: the message and the exception's details, with Abort
	/// (quit the program) and Ignore (carry on).
	/// </summary>
	public static class UbiErrorDialog
	{
		public static DialogResult ShowException(Exception e, string message)
		{
			using (Form form = new Form())
			{
				form.Text = UbiFormsStrings.CaptionError;
				form.Size = new Size(520, 360);
				form.StartPosition = FormStartPosition.CenterScreen;
				TextBox details = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = (message + Environment.NewLine + e).Replace("\n", Environment.NewLine) };
				FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
				Button ignore = new Button { Text = "Ignorer", DialogResult = DialogResult.Ignore };
				Button abort = new Button { Text = "Quitter", DialogResult = DialogResult.Abort };
				// With right-to-left flow, the first control added (Ignorer) sits at the right
				// edge.
				buttons.Controls.AddRange(new Control[] { ignore, abort });
				form.Controls.Add(details);
				form.Controls.Add(buttons);
				form.AcceptButton = ignore;
				// Enter and Escape both give Ignore, so Abort comes only from clicking Quitter.
				// The using block disposes the form once ShowDialog returns.
				form.CancelButton = ignore;
				return form.ShowDialog();
			}
		}
	}
}
