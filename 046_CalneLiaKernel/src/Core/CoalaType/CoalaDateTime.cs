namespace CalneLia.Kernel.Core.CoalaType;

using System;
using CalneLia.Kernel.Core.IO;

/// <summary>
/// Dates and times of the Coala language: a date is the number of days since 1 January 1901
/// (day 0), a time the number of minutes since midnight, and int.MinValue stands for "no value".
/// </summary>
public class CoalaDateTime
{
	private static readonly DateTime Origin = new DateTime(1901, 1, 1);
	private static readonly DateTime SecondsOrigin = new DateTime(1970, 1, 1);

	private readonly DateTime value;

	public CoalaDateTime(DateTime value)
	{
		this.value = value;
	}

	public static CoalaDateTime Now()
	{
		return new CoalaDateTime(DateTime.Now);
	}

	/// <summary>
	/// Seconds since 1 January 1970.
	/// </summary>
	public int AsSeconds()
	{
		return (int)(value - SecondsOrigin).TotalSeconds;
	}

	public static int Aujourdhui()
	{
		return DateHelper.Aujourdhui();
	}

	public static int Date2CoalaDate(DateTime date)
	{
		return (int)(date.Date - Origin).TotalDays;
	}

	public static DateTime CoalaDate2Date(int coalaDate)
	{
		return Origin.AddDays(coalaDate);
	}

	/// <summary>
	/// Writes the date as dd/mm/yyyy on the stream.
	/// </summary>
	public static void PrintJourMoisAnnee_jour_(CoalaStream stream, int coalaDate)
	{
		stream.NextPutAll_(CoalaDate2Date(coalaDate).ToString("dd/MM/yyyy"));
	}

	/// <summary>
	/// The time as hh:mm.
	/// </summary>
	public static string PrintHeureMinute(int minutes)
	{
		return (minutes / 60).ToString("00") + ":" + (minutes % 60).ToString("00");
	}

	public static void PrintHeureMinute(int minutes, CoalaStream stream)
	{
		stream.NextPutAll_(PrintHeureMinute(minutes));
	}
}
