namespace CalneLia.Core.Constants
{
    /// <summary>
    /// Liste des codes JD répertoriés et utilisés dans les traitements comptables automatisés
    /// </summary>
    public class JournalCodes
    {
        /// <summary>
        /// AN : Journal des à-nouveaux
        /// </summary>
        public const string An = "AN";

        /// <summary>
        /// AD : Journal des A-nouveaux Douteux
        /// </summary>
        public const string Ad = "AD";
    }
}
