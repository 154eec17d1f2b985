using Valdera.Kernel.Core;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Journal des événements de facturation : une ligne par message.
	/// </summary>
	public static class PaieLogFacturation
	{
		public static void Add(string message)
		{
			UbiLog.DataLog(nameof(PaieLogFacturation), message);
		}
	}
}
