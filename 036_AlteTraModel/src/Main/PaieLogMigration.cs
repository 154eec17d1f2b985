using Valdera.Kernel.Core;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Journal des migrations de données des dossiers : une ligne par message.
	/// </summary>
	public static class PaieLogMigration
	{
		public static void Add(string message)
		{
			UbiLog.DataLog(nameof(PaieLogMigration), message);
		}
	}
}
