namespace CalneLia.Kernel.Core.CoalaType;

using CalneLia.Kernel.Core.IO;

/// <summary>
/// Dates of the language written from their int value.
/// </summary>
public static class CoalaDateExtensions
{
	/// <summary>
	/// Writes the date as dd/mm/yyyy on the stream.
	/// </summary>
	public static void PrintJourMoisAnnee(this int coalaDate, CoalaStream stream)
	{
		stream.NextPutAll_(CoalaDateTime.PrintJourMoisAnnee(coalaDate));
	}
}
