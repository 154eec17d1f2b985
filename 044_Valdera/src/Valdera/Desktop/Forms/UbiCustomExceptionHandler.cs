/*
 * Handles exceptions raised on the Windows Forms UI thread once an instance exists. Each exception
 * is logged and shown in an error dialog. The application exits when the user picks Abort, or when
 * logging or the dialog itself throws.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Valdera.Kernel.Core;

namespace Valdera.Desktop.Forms
{
	public class UbiCustomExceptionHandler
	{
		/// <summary>
		/// Each instance adds its own handler, so two instances show two dialogs per exception.
		/// </summary>
		public UbiCustomExceptionHandler()
		{
			//sends all unhandled exception calls to the OnThreadException callback
			Application.ThreadException += OnThreadException;
		}

		public void OnThreadException(object sender, ThreadExceptionEventArgs t)
		{
			// Cancel is the default, so a failure before the dialog returns never matches Abort
			// below.
			DialogResult result = DialogResult.Cancel;
			try
			{
				UbiLog.Exception(t.Exception);

				result = ShowThreadExceptionDialog(t.Exception);
			}
			catch
			{
				try
				{
					MessageBox.Show("Fatal Error", "Fatal Error", MessageBoxButtons.AbortRetryIgnore,MessageBoxIcon.Stop);
				}
				finally
				{
					Application.Exit();
				}
			}

			// exits the program when the user clicks Abort.
			if (result == DialogResult.Abort)
			{
				Application.Exit();
			}
		}

		private DialogResult ShowThreadExceptionDialog(Exception e)
		{
			string errorMessage = string.Format("{0}\n\n{1}\n\n{2}\n", UbiFormsStrings.Error, e.Message, UbiFormsStrings.ErrorHelp);
			return UbiErrorDialog.ShowException(e, errorMessage);
		}
	}
}
