namespace CalneLia.Kernel
{
    /// <summary>
    /// The localisation of the site: its country code and its currency, as kept in the site's
    /// coala.ini.
    /// </summary>
    public class LocalisationInfo
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string CurrencySymbol { get; set; }
        public string CurrencyCode { get; set; }
        public string CurrencyName { get; set; }
        public int CurrencyDecimalDigits { get; set; }
        public double TauxEuro { get; set; }
        public string Date1Euro { get; set; }
        public string Date2Euro { get; set; }
        public int EcrituresNegatives { get; set; }
        public int FixedAssetsDayNumber { get; set; }
    }
}
