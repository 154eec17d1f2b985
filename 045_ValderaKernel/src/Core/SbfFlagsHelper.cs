/*
 * Collects SbfFlags instances in registration order and writes each one as an info log line; the
 * static constructor makes SbfFrameworkFlags register its flags before any use.
 */
using System.Collections.Generic;


namespace Valdera.Kernel.Core
{
	public static class SbfFlagsHelper
	{
		private static readonly List<SbfFlags> _flagsList = new List<SbfFlags>();

		static SbfFlagsHelper()
		{
			SbfFrameworkFlags.Init();
		}

		public static void AddFlags(SbfFlags flags)
		{
			_flagsList.Add(flags);
		}

		public static void LogFlags()
		{
			foreach (SbfFlags sbfFlags in _flagsList)
			{
				UbiLog.Info("FLAGS", sbfFlags.Id + ":" + sbfFlags.Value + " ==> " + sbfFlags.Label);
			}
		}
	}

	
}
