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

	/// <summary>
	/// Writes the date as dd/mm/yy on the stream.
	/// </summary>
	public static void PrintJourMoisAn(int coalaDate, CoalaStream stream)
	{
		stream.NextPutAll_(CoalaDate2Date(coalaDate).ToString("dd/MM/yy"));
	}

	/// <summary>
	/// The date as dd/mm/yyyy.
	/// </summary>
	public static string PrintJourMoisAnnee(int coalaDate)
	{
		return CoalaDate2Date(coalaDate).ToString("dd/MM/yyyy");
	}

	/// <summary>
	/// Writes a time given in seconds since midnight as hh:mm:ss.
	/// </summary>
	public static void PrintHeureMinuteSeconde(int secondes, CoalaStream stream)
	{
		stream.NextPutAll_(GarnirChaineAvecHeureMinuteSeconde_heure_("hh:mm:ss", secondes));
	}

	/// <summary>
	/// The format with hh, mm and ss replaced by the hours, minutes and seconds of a time given in
	/// seconds since midnight.
	/// </summary>
	public static string GarnirChaineAvecHeureMinuteSeconde_heure_(string format, int secondes)
	{
		return format.Replace("hh", (secondes / 3600).ToString("00"))
			.Replace("mm", (secondes / 60 % 60).ToString("00"))
			.Replace("ss", (secondes % 60).ToString("00"));
	}

	/// <summary>
	/// The last day of the month of the date.
	/// </summary>
	public static int DernierJourDuMois_(int coalaDate)
	{
		DateTime d = CoalaDate2Date(coalaDate);
		return Date2CoalaDate(new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month)));
	}

	/// <summary>
	/// The date moved by a number of months, kept in the month when its day is past the end.
	/// </summary>
	public static int DecalerNbMois(int coalaDate, int nbMois)
	{
		return Date2CoalaDate(CoalaDate2Date(coalaDate).AddMonths(nbMois));
	}

	/// <summary>
	/// Puts the day, month and year of the date in tab[0], tab[1] and tab[2].
	/// </summary>
	public static void JourMoisAnneeDans(int coalaDate, int[] tab)
	{
		DateTime date = CoalaDate2Date(coalaDate);
		tab[0] = date.Day;
		tab[1] = date.Month;
		tab[2] = date.Year;
	}

	public static int FromDayMonthYear(int jour, int mois, int annee)
	{
		return Date2CoalaDate(new DateTime(annee, mois, jour));
	}

	public static int Annee(int coalaDate)
	{
		return CoalaDate2Date(coalaDate).Year;
	}

	public static int Mois_(int coalaDate)
	{
		return CoalaDate2Date(coalaDate).Month;
	}

	public static int Jour_(int coalaDate)
	{
		return CoalaDate2Date(coalaDate).Day;
	}

	/// <summary>
	/// The last day of the quarter of the date.
	/// </summary>
	public static int DernierJourDuTrimestre_(int coalaDate)
	{
		DateTime d = CoalaDate2Date(coalaDate);
		int mois = (d.Month - 1) / 3 * 3 + 3;
		return Date2CoalaDate(new DateTime(d.Year, mois, DateTime.DaysInMonth(d.Year, mois)));
	}

	/// <summary>
	/// The date written in a format where AAAA, MM and JJ stand for the year, month and day.
	/// </summary>
	public static string PrintStringFormat(int coalaDate, string format)
	{
		DateTime d = CoalaDate2Date(coalaDate);
		return format.Replace("AAAA", d.Year.ToString("0000")).Replace("MM", d.Month.ToString("00")).Replace("JJ", d.Day.ToString("00"));
	}
}
