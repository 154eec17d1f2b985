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

	public static System.DateTime CoalaDate2Date(this int coalaDate)
	{
		return CoalaDateTime.CoalaDate2Date(coalaDate);
	}

	public static int Date2CoalaDate(this System.DateTime date)
	{
		return CoalaDateTime.Date2CoalaDate(date);
	}
}
