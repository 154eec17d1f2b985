/*
 * Holds pairs of string constants that name connected applications, grouped by connector family.
 * Each Key constant equals its display name in lower case, with spaces kept. The class holds no
 * state, so an instance offers nothing beyond the static constants.
 */
namespace CalneLia.Core.CloudConnector
{
    public class ConnectorApps
    {
        public ConnectorApps()
        {
        }

        #region watchdocs
        public const string Beeye = "Beeye";
        public const string BeeyeKey = "beeye";
        public const string Emasphere = "Emasphere";
        public const string EmasphereKey = "emasphere";
        public const string Waibi = "Waibi Dashboard";
        public const string WaibiKey = "waibi dashboard";
        public const string EInvoicing = "Automatisation Facture Electronique";
        public const string EInvoicingKey = "automatisation facture electronique";
        public const string Sesha = "Sesha";
        public const string SeshaKey = "sesha";
        #endregion watchdocs

        #region autofeed
        public const string AutoEntry = "AutoEntry";
        public const string AutoEntryKey = "autoentry";
        #endregion autofeed

        #region AlteTra
        public const string AlteTra = "AlteTra";
        public const string AlteTraKey = "altetra";
        #endregion AlteTra
    }
}
