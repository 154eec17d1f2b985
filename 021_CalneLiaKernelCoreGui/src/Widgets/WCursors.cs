/*
 * Hands out the stock No and Hand cursors as the forbidden and drop cursors, caching each on first
 * request; the private constructor keeps the class static-only.
 */
using System;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public sealed class WCursors
    {
		private static Cursor forbidden = null;
		private static Cursor drop = null;

		private WCursors ()
		{
		}

		public static Cursor Forbidden
		{
			get
			{
				if (forbidden == null)
				{
					forbidden = Cursors.No;
				}
				return forbidden;
			}
		}

		public static Cursor Drop
		{
			get
			{
				if (drop == null)
				{
					drop = Cursors.Hand;
				}
				return drop;
			}
		}

		public static Cursor GetResourceFromName(String name)
		{
			return null;
		}
	}
}
