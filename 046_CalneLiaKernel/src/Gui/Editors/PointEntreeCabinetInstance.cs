/*
 * Holds the global entry-point instance and a lock-protected queue of UI notifications that any
 * thread may add to. ExecuteNotifications drains the queue, drops notifications similar to one
 * already kept, and posts the rest to the entry point's window thread.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Sage.Expert.Kernel.Import.Compta;

namespace CalneLia.Kernel.Gui.Editors
{
	public static class PointEntreeCabinetInstance
	{
		// Unique instance of the main point of entry.
		public static PointEntreeCabinet LePointEntreeCabinet = null;

        public static PointEntreeCabinet LePointDEntree = null;

        private static readonly List<CoalaUINotification> notifications
			= new List<CoalaUINotification>();

		public static void AddNotification(CoalaUINotification notif)
		{
			lock (notifications) { notifications.Add(notif); }
		}

		public static void ExecuteNotifications()
		{
			// Without a live window the queue is left untouched, so queued notifications wait for
			// a later call.
			if (LePointEntreeCabinet == null ||
				LePointEntreeCabinet.Window == null ||
				LePointEntreeCabinet.Window.IsDisposed)
			{
				return;
			}

			var cleanedNotifications = new List<CoalaUINotification>();

			lock (notifications)
			{
				foreach (CoalaUINotification notif in notifications)
				{
					// The first of any similar notifications wins: with A, A2 and B queued and A2
					// similar to A, only A and B are posted, in that order.
					if (!cleanedNotifications.Exists(n => n.IsSimilarTo(notif)))
					{
						cleanedNotifications.Add(notif);
					}
				}

				notifications.Clear();
			}

			foreach (CoalaUINotification notif in cleanedNotifications)
			{
				// BeginInvoke queues each Execute on the window's UI thread and returns at once,
				// so the notifications run after the lock has been released.
				LePointEntreeCabinet.Window.BeginInvoke(new MethodInvoker(notif.Execute));
			}
		}
	}
}
