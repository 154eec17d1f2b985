using Valdera.Kernel.Core;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Journal de la reprise des dossiers Ciel : une ligne par message.
	/// </summary>
	public static class PaieLogRepriseCiel
	{
		public static void Add(string message)
		{
			UbiLog.DataLog(nameof(PaieLogRepriseCiel), message);
		}
	}
}
