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

	private static NumberFormatInfo CreateFrenchFormat()
	{
		var format = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
		format.NumberDecimalSeparator = ",";
		format.NumberGroupSeparator = " ";
		return format;
	}
}
