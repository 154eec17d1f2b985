/*
 * Keeps a site's localisation settings in the "Configuration" section of the coala.ini file under
 * the site's local\bin folder. The root directory is either given to the constructor or taken from
 * ConfigurerCoala, and the ini path is fixed once from it. SetLocalisationInfo and
 * GetLocalisationInfo each open the file through a new CoalaFilename and map LocalisationInfo
 * properties to ini keys one by one. No file content is cached between calls, so a read after a
 * write sees what was written.
 */
using System.IO;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.DataLayer.Impl
{
    public class CoalaConfigurationDataAccess
    {
        #region Variable definition

        // Membres privés de la class CoalaConfigurationDataAccess.
        private const string iniFileName      = "coala.ini";

        /// <summary>
        /// Every key read or written by this class lives in this single ini section.
        /// </summary>
        private const string configSectionName = "Configuration";

        // Position de l'INI
        private readonly string iniFile;

        // Repertoire Racine
        private readonly string rootDirectory;

        #endregion

        #region Constructor

        /// <summary>
        /// CoalaConfigurationDataAccess constructor
        /// <para></para>
        /// Initializes a new instance of the CoalaConfigurationDataAccess.
        /// </summary>
        public CoalaConfigurationDataAccess()
        {
            rootDirectory = ConfigurerCoala.configurerCoalaClass._RepertoireSite();
            iniFile = Path.Combine(rootDirectory, "local\\bin", iniFileName);
        }

        /// <summary>
        /// CoalaConfigurationDataAccess constructor
        /// <para></para>
        /// Initializes a new instance of the CoalaConfigurationDataAccess with root directory.
        /// </summary>
        /// <param name="rootDir">root directory.</param>
        public CoalaConfigurationDataAccess(string rootDir)
        {
            rootDirectory = rootDir;
            iniFile = Path.Combine(rootDirectory, "local\\bin", iniFileName);
        }

        #endregion

        /// <summary>
        /// Returns the root the ini path was built from, as given or as supplied by
        /// ConfigurerCoala.
        /// </summary>
        public string GetRootDirectory()
        {
            return rootDirectory;
        }

        /// <summary>
        /// Sets the localisation info.
        /// </summary>
        /// <param name="loc">The localisation info.</param>
        public virtual void SetLocalisationInfo(LocalisationInfo loc)
        {
            // Writes each key in turn. Values come from ToString and so follow the current
            // culture, which GetLocalisationInfo's Convert calls also use when parsing.
            CoalaFilename coala = new CoalaFilename(iniFile);

            coala.WriteKey_section_value_("DEVISE",configSectionName, loc.CurrencySymbol);
            coala.WriteKey_section_value_("CODE_PAYS", configSectionName, loc.Code);
            coala.WriteKey_section_value_("CODE_DEVISE", configSectionName, loc.CurrencyCode);
            coala.WriteKey_section_value_("LIBELLE_DEVISE", configSectionName, loc.CurrencyName);
            coala.WriteKey_section_value_("PRECISIONMONNAIE", configSectionName, loc.CurrencyDecimalDigits.ToString());
            // The euro rate and both euro dates are kept only for country code "NC". For "FR",
            // TAUXEURO, DATE1EURO and DATE2EURO are all written as empty strings.
            coala.WriteKey_section_value_("TAUXEURO", configSectionName, loc.Code == "NC" ? loc.TauxEuro.ToString() : string.Empty);
            // A null date is written as an empty string rather than passed to ToString.
            coala.WriteKey_section_value_("DATE1EURO", configSectionName, loc.Code == "NC" ? (loc.Date1Euro != null ? loc.Date1Euro.ToString() : string.Empty) : string.Empty);
            coala.WriteKey_section_value_("DATE2EURO", configSectionName, loc.Code == "NC" ? (loc.Date2Euro != null ? loc.Date2Euro.ToString() : string.Empty) : string.Empty);
            // Only the value 1 is stored. For 0 or any other value the key is written empty.
            coala.WriteKey_section_value_("ECRITURESNEGATIVES", configSectionName, loc.EcrituresNegatives == 1 ? loc.EcrituresNegatives.ToString() : string.Empty);
            // This key is always reset to "0", whatever the LocalisationInfo holds, so
            // FixedAssetsDayNumber reads back as 0 after any call to this method.
            coala.WriteKey_section_value_("NBJOURAMO", configSectionName, "0");
        }

        /// <summary>
        /// Gets the localisation info.
        /// </summary>
        public virtual LocalisationInfo GetLocalisationInfo()
        {
            CoalaFilename coala = new CoalaFilename(iniFile);

            // Each missing key falls back to a default: the euro currency's symbol, code and
            // digits, "Euro", country "FR", and "0" for the rate, the negative-entries flag and
            // the day count. The numeric values go through Convert, so text that is not a number
            // makes this method throw.
            return new LocalisationInfo
            {
                CurrencySymbol = coala.ReadKey_section_default_("DEVISE", configSectionName, CoalaCurrency.Euro.Symbol),
                CurrencyCode = coala.ReadKey_section_default_("CODE_DEVISE", configSectionName, CoalaCurrency.Euro.Code),
                CurrencyName = coala.ReadKey_section_default_("LIBELLE_DEVISE", configSectionName, "Euro"),
                CurrencyDecimalDigits = System.Convert.ToInt32(coala.ReadKey_section_default_("PRECISIONMONNAIE", configSectionName, CoalaCurrency.Euro.DecimalDigits.ToString())),
                Code = coala.ReadKey_section_default_("CODE_PAYS", configSectionName, "FR"),
                TauxEuro = System.Convert.ToDouble(coala.ReadKey_section_default_("TAUXEURO", configSectionName, "0")),
                Date1Euro = coala.ReadKey_section_default_("DATE1EURO", configSectionName, string.Empty),
                Date2Euro = coala.ReadKey_section_default_("DATE2EURO", configSectionName, string.Empty),
                EcrituresNegatives = System.Convert.ToInt32(coala.ReadKey_section_default_("ECRITURESNEGATIVES", configSectionName, "0")),
                FixedAssetsDayNumber = System.Convert.ToInt32(coala.ReadKey_section_default_("NBJOURAMO", configSectionName, "0"))
            };
        }
    }

}
