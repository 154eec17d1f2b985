namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// Présente des méthodes pratiques pour convertir des valeurs décimales en String et vice-versa
	/// </summary>
	public static class DADSUDecimalHelper
    {
		/// <summary>
		/// Convertit un decimal en String
		/// </summary>
        /// <param name="decimalValue">valeur</param>
		/// <returns>une représentation du decimal en String</returns>
		public static string DecimalToString(decimal decimalValue)
		{
			return DecimalToString(decimalValue, 0);
		}
        
		/// <summary>
		/// Convertit un decimal en String
		/// </summary>
        /// <param name="decimalValue">valeur</param>
        /// <param name="nbDecimales">nbDecimales</param>
		/// <returns>une représentation du decimal en String</returns>
		public static string DecimalToString(this decimal decimalValue, int nbDecimales)
		{
			// With nbDecimales 0 or less the amount is rounded but printed with the current
			// culture's default format, not the declaration culture.
			decimal modifiedDecimalValue = AlteTra.Outils.PaieOutils.ArrondiDecimales(decimalValue, nbDecimales);
			// Builds a pattern with exactly nbDecimales zeros: 2 gives "0.00", so 12.5 prints as
			// 12.50 with the declaration culture's separator.
			if (nbDecimales > 0)
				return modifiedDecimalValue.ToString("0.".PadRight(nbDecimales + 2, '0'), CultureInfoHelper.DadsuCultureInfo);
			else
				return modifiedDecimalValue.ToString();
		}
        
		/// <summary>
		/// Convertit un decimal nullable en String
		/// </summary>
        /// <param name="decimalValue">valeur</param>
		/// <returns>une représentation du decimal nullable en String</returns>
		public static string NullableDecimalToString(decimal? decimalValue)
		{
			// Null in, null out; any value is printed with no decimals.
			return NullableDecimalToString(decimalValue, 0);
		}
        
		/// <summary>
		/// Convertit un decimal en String
		/// </summary>
        /// <param name="decimalValue">valeur</param>
        /// <param name="nbDecimales">nbDecimales</param>
		/// <returns>une représentation du decimal en String</returns>
		public static string NullableDecimalToString(this decimal? decimalValue, int nbDecimales)
		{
			if (decimalValue.HasValue == false)
				return null;
			else
				return DecimalToString(decimalValue.Value, nbDecimales);
		}
        
		/// <summary>
		/// Convertit un String en decimal nullable
		/// </summary>
        /// <param name="decimalString">valeur</param>
		/// <returns>une représentation du String en decimal nullable</returns>
		public static decimal? StringToNullableDecimal(this string decimalString)
		{
			// The declaration culture is tried first so its separator takes priority; the current
			// culture is only a fallback for text typed locally.
			decimal result;

			// 1) Essai de conversion en Dadsu
			if (decimal.TryParse(decimalString, System.Globalization.NumberStyles.Number, CultureInfoHelper.DadsuCultureInfo, out result))
				return result;

			// 2) Essai de conversion avec la culture courante
			if (decimal.TryParse(decimalString, out result))
				return result;

			// 3) impossible de convertir alors renvoi un null
			return null;
		}
        
		/// <summary>
		/// Convertit un String en decimal
		/// </summary>
        /// <param name="decimalString">valeur</param>
		/// <returns>une représentation du String en decimal</returns>
		public static decimal StringToDecimal(this string decimalString)
		{
			// Unparsable, null or empty text yields 0, so a bad value cannot be told apart from a
			// real zero here.
			decimal? result = StringToNullableDecimal(decimalString);
            
			if (result.HasValue)
				return result.Value;
			else
				return 0;
		}


		/// <summary>
		/// Convertit une valeur numérique en format DADSU (avec virgule comme séparateur de décimales) vers le format local avec le séparateur des décimales correspondant à la culture courante
		/// </summary>
        /// <param name="value">La chaîne à convertir</param>
		/// <returns>chaine convertie</returns>
		public static string ConvertDADSUFormatToLocalFormat(string value)
		{
			// Null when the text parses in neither culture; otherwise the value is reprinted with
			// the current culture's default format.
			decimal? dValue = StringToNullableDecimal(value);
			if (dValue.HasValue == false)
				return null;
			else
				return dValue.Value.ToString();
		}
	}
}
