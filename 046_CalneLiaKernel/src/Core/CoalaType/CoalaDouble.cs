namespace CalneLia.Kernel.Core.CoalaType;

using System;
using System.Globalization;

/// <summary>
/// Real numbers of the Coala language. Nil (the smallest double) stands for "no value"; money is
/// printed with two decimals and a space between thousands, as in French.
/// </summary>
public static class CoalaDouble
{
	public const double Nil = double.MinValue;

	/// <summary>
	/// Amounts closer than this are equal.
	/// </summary>
	public const double MoneyEpsilon = 0.005;

	private static readonly NumberFormatInfo FrenchFormat = CreateFrenchFormat();

	/// <summary>
	/// Euros to francs at the fixed legal rate.
	/// </summary>
	public const double TauxEuroFranc = 6.55957;

	/// <summary>
	/// Converts an amount between two currencies named as CoalaCurrency names (euros, francs,
	/// poleuros); the same currency, or two names of the euro, give the amount unchanged.
	/// </summary>
	public static double Convertir(double montant, string devise, string deviseCible)
	{
		string code = CodeDevise(devise), codeCible = CodeDevise(deviseCible);
		if (code == codeCible)
			return montant;
		if (code == CoalaCurrency.Euro.Code && codeCible == CoalaCurrency.Franc.Code)
			return montant * TauxEuroFranc;
		if (code == CoalaCurrency.Franc.Code && codeCible == CoalaCurrency.Euro.Code)
			return montant / TauxEuroFranc;
		throw new ArgumentException("No conversion from " + devise + " to " + deviseCible);
	}

	private static string CodeDevise(string devise)
	{
		if (devise == CoalaCurrency.Franc.Name || devise == CoalaCurrency.Franc.Code)
			return CoalaCurrency.Franc.Code;
		if (devise == CoalaCurrency.Euro.Name || devise == CoalaCurrency.Poleuro.Name || devise == CoalaCurrency.Euro.Code)
			return CoalaCurrency.Euro.Code;
		return devise;
	}

	public static bool IsNil(double value)
	{
		return value == Nil;
	}

	public static bool Equal(double a, double b)
	{
		return Math.Abs(a - b) < 1e-9;
	}

	public static string PrintMoney(double value)
	{
		return value.ToString("#,##0.00", FrenchFormat);
	}

	public static string PrintReel(double value)
	{
		return value.ToString("0.##########", FrenchFormat);
	}

	/// <summary>
	/// The printed form of the language for a real number.
	/// </summary>
	public static string PrintString(double value)
	{
		return PrintReel(value);
	}

	/// <summary>
	/// The nearest integer, halves away from zero.
	/// </summary>
	public static int Rounded(double value)
	{
		return (int)Math.Round(value, MidpointRounding.AwayFromZero);
	}

	/// <summary>
	/// Writes the amount: format 2 in francs, with no decimals; otherwise as money.
	/// </summary>
	public static void PrintMoneyOn_format_(double value, CalneLia.Kernel.Core.IO.CoalaStream stream, int format)
	{
		stream.NextPutAll_(format == 2 ? value.ToString("#,##0", FrenchFormat) : PrintMoney(value));
	}

	/// <summary>
	/// Writes the number with a dot as decimal separator.
	/// </summary>
	public static void DotPrintOn_(double value, CalneLia.Kernel.Core.IO.CoalaStream stream)
	{
		stream.NextPutAll_(value.ToString("0.##########", CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// The number of a text with a dot or a comma as decimal separator; Nil when it is none.
	/// </summary>
	public static double Parse(string text)
	{
		double d;
		if (text != null && double.TryParse(text.Replace(" ", string.Empty).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
			return d;
		return Nil;
	}

	private static NumberFormatInfo CreateFrenchFormat()
	{
		var format = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
		format.NumberDecimalSeparator = ",";
		format.NumberGroupSeparator = " ";
		return format;
	}
}
