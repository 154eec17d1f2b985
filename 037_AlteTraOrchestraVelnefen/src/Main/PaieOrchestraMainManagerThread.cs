/*
 * Declares a static entry point, RunAllThreads, that returns at once without doing any work.
 */
using System.Data.SqlClient;

namespace AlteTra.Orchestra.Velnefen.Main
{
	public class PaieOrchestraMainManagerThread
	{
		public static void RunAllThreads()
		{
		}
	}
}
