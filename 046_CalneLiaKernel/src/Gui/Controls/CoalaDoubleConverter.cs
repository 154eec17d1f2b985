/*
 * Shows a double as text with six decimals, a comma decimal separator and space grouping, and
 * reads such text back into a double, with one shared static format serving both directions.
 */
using System;
using System.Globalization;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Gui.Controls
{
	public sealed class CoalaDoubleConverter
	{
		private static readonly NumberFormatInfo tauxFormat = CoalaDoubleConverter.InitTauxFormat();
		
		private static NumberFormatInfo InitTauxFormat()
		{
			return new NumberFormatInfo
			{
				NumberDecimalDigits = 6,
				NumberDecimalSeparator = ",",
				NumberGroupSeparator = " ",
				NumberNegativePattern = 1
			};
		}
		
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is double))
			{
				return value;
			}
			double valeur = (double)value;
			// NaN and the CoalaDouble.Nil marker both display as an empty cell.
			if (double.IsNaN(valeur) || valeur == CoalaDouble.Nil)
			{
				return string.Empty;
			}
			// For example, -1234.5 becomes "-1 234,500000".
			return valeur.ToString("n", CoalaDoubleConverter.tauxFormat);
		}
		
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			double result = double.NaN;
			if (value is string)
			{
				string text = value as string;
				if (text != null)
				{
					// A typed period is accepted as the decimal separator.
					text = text.Replace(".", ",");
					if (!double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CoalaDoubleConverter.tauxFormat, out result))
					{
						return double.NaN;
					}
				}
			}
			// Input that is not a string, including null, and text that fails to parse both give
			// NaN.
			return result;
		}
	}
}
