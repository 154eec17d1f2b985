namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Classe d'aide pour les Adresse
    /// </summary>
    public static class DADSUAdresseHelper
    {
        /// <summary>
        /// Indique si le pays donné est la France
        /// </summary>
        /// <param name="codePays">code pays</param>
        /// <returns>boolean</returns>
        public static bool EstCodePaysFrance(string codePays)
	    {
		    // Null or empty counts as France, as do the listed overseas codes and "MC". Comparison
		    // is exact, so lower-case codes do not match.
		    return codePays == "FR"
		        || codePays == "GP"
		        || codePays == "BL"
		        || codePays == "MF"
		        || codePays == "MQ"
		        || codePays == "GF"
		        || codePays == "RE"
		        || codePays == "PM"
		        || codePays == "YT"
		        || codePays == "WF"
		        || codePays == "PF"
		        || codePays == "NC"
		        || codePays == "MC"
		        || string.IsNullOrEmpty(codePays);
	    }

        /// <summary>
        /// Indique si le pays donné fait partie de l'union européenne
        /// </summary>
        /// <param name="codePays">code pays</param>
        /// <returns>boolean</returns>
		public static bool EstCodePaysUnionEuropeenne(string codePays)
	    {
		    // Null or empty also counts as EU here, consistent with the France test. Comparison is
		    // exact and case-sensitive.
		    return codePays == "FR"       
		        || codePays == "DE"
		        || codePays == "AT"
		        || codePays == "BE"
		        || codePays == "DK"
		        || codePays == "ES"
		        || codePays == "FI"
		        || codePays == "GR"
		        || codePays == "IE"
		        || codePays == "IT"
		        || codePays == "LU"
		        || codePays == "NL"
		        || codePays == "PT"
		        || codePays == "SE"
		        || codePays == "CY"
		        || codePays == "EE"
		        || codePays == "HU"
		        || codePays == "LV"
		        || codePays == "LT"
		        || codePays == "MT"
		        || codePays == "PL"
		        || codePays == "SK"
		        || codePays == "SI"
		        || codePays == "CZ"
		        || codePays == "BG"
		        || codePays == "RO"
		        || codePays == "HR"
		        || string.IsNullOrEmpty(codePays);
	    }

        /// <summary>
        /// Indique si le pays donné est RessortissantEEE
        /// </summary>
        /// <param name="codePays">code pays</param>
        /// <returns>boolean</returns>
		public static bool EstCodePaysRessortissantEEE(string codePays)
	    {
		    // Only these three codes; null or empty returns false, unlike the two tests above, and
		    // EU members are not included.
		    return codePays == "IS"
		        || codePays == "LI"
		        || codePays == "NO";
	    }
    }
}
