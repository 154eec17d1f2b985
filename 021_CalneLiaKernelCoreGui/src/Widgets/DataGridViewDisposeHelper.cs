using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
	/// <summary>
	/// Counts how often the grid's window handle is created. When the grid is disposed, it removes
	/// the grid's own UserPreferenceChanged handler from SystemEvents once for each counted
	/// creation.
	/// </summary>
	internal sealed class DataGridViewDisposeHelper
	{
		private readonly DataGridView dgv = null;
		private int count = 0;

		public DataGridViewDisposeHelper(DataGridView dataGridView)
		{
			dgv = dataGridView;
			dgv.HandleCreated	+= new EventHandler(dgv_HandleCreated);
			dgv.HandleDestroyed	+= new EventHandler(dgv_HandleDestroyed);
			dgv.Disposed		+= new EventHandler(dgv_Disposed);
		}

		private void dgv_Disposed(object sender, EventArgs e)
		{
			try
			{
				// create a delegate for the private DataGridView.OnUserPreferenceChanged method, so we can call this event handler
				// as many times as we want to dispose the event handler "bug"
				MethodInfo dataGridMethodInfo = typeof(DataGridView).GetMethod(
					"OnUserPreferenceChanged",
					BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.IgnoreCase);
				// The delegate is bound to this grid instance, so it equals a handler the grid
				// added for itself. The -= operator can only find and remove an equal delegate.
				UserPreferenceChangedEventHandler eventHandler = (UserPreferenceChangedEventHandler)Delegate.CreateDelegate(
					typeof(UserPreferenceChangedEventHandler),
					dgv,
					dataGridMethodInfo);
				
				// count starts at zero, so a grid whose handle was never created removes nothing.
				for (int i = 0; i < count; ++i) 
				{
					SystemEvents.UserPreferenceChanged -= eventHandler;
				}
			}
			catch(MissingMethodException)
			{
				// method has different signature
			}
			catch(MemberAccessException)
			{
				// oops; Microsoft changed to internal or private, grr...
				throw;
			}
		}

		private void dgv_HandleCreated(object sender, EventArgs e)
		{
			count++;
		}

		private void dgv_HandleDestroyed(object sender, EventArgs e)
		{
		}
	}
}
