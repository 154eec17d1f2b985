/*
 * Event data whose single flag reports whether an application update was found.
 */
using System;

namespace CalneLia.Kernel.Gui.Editors
{
	public sealed class AppUpdateEventArgs : EventArgs
	{
		public bool UpdateFound { get; set; }
	}
}
