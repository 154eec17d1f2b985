using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Valdera.Kernel.Globalization
{
    [GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    [DebuggerNonUserCode]
    public class UbiGlobalizationStringsBase
    {
        private static ResourceManager _resourceManager;

        private static CultureInfo _resourceCulture;

        public UbiGlobalizationStringsBase()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    ResourceManager manager = new ResourceManager("Valdera.Kernel.Globalization.UbiGlobalizationStringsBase", typeof(UbiGlobalizationStringsBase).Assembly);
                    _resourceManager = manager;
                }
                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }

        internal static string CountryAD => ResourceManager.GetString("CountryAD", _resourceCulture);

        internal static string CountryAE => ResourceManager.GetString("CountryAE", _resourceCulture);

        internal static string CountryAF => ResourceManager.GetString("CountryAF", _resourceCulture);

        internal static string CountryAG => ResourceManager.GetString("CountryAG", _resourceCulture);

        internal static string CountryAI => ResourceManager.GetString("CountryAI", _resourceCulture);

        internal static string CountryAL => ResourceManager.GetString("CountryAL", _resourceCulture);

        internal static string CountryAM => ResourceManager.GetString("CountryAM", _resourceCulture);

        internal static string CountryAN => ResourceManager.GetString("CountryAN", _resourceCulture);

        internal static string CountryAO => ResourceManager.GetString("CountryAO", _resourceCulture);

        internal static string CountryAR => ResourceManager.GetString("CountryAR", _resourceCulture);

        internal static string CountryAT => ResourceManager.GetString("CountryAT", _resourceCulture);

        internal static string CountryAU => ResourceManager.GetString("CountryAU", _resourceCulture);

        internal static string CountryAW => ResourceManager.GetString("CountryAW", _resourceCulture);

        internal static string CountryAZ => ResourceManager.GetString("CountryAZ", _resourceCulture);

        internal static string CountryBA => ResourceManager.GetString("CountryBA", _resourceCulture);

        internal static string CountryBB => ResourceManager.GetString("CountryBB", _resourceCulture);

        internal static string CountryBD => ResourceManager.GetString("CountryBD", _resourceCulture);

        internal static string CountryBE => ResourceManager.GetString("CountryBE", _resourceCulture);

        internal static string CountryBF => ResourceManager.GetString("CountryBF", _resourceCulture);

        internal static string CountryBG => ResourceManager.GetString("CountryBG", _resourceCulture);

        internal static string CountryBH => ResourceManager.GetString("CountryBH", _resourceCulture);

        internal static string CountryBI => ResourceManager.GetString("CountryBI", _resourceCulture);

        internal static string CountryBJ => ResourceManager.GetString("CountryBJ", _resourceCulture);

        internal static string CountryBM => ResourceManager.GetString("CountryBM", _resourceCulture);

        internal static string CountryBN => ResourceManager.GetString("CountryBN", _resourceCulture);

        internal static string CountryBO => ResourceManager.GetString("CountryBO", _resourceCulture);

        internal static string CountryBR => ResourceManager.GetString("CountryBR", _resourceCulture);

        internal static string CountryBS => ResourceManager.GetString("CountryBS", _resourceCulture);

        internal static string CountryBT => ResourceManager.GetString("CountryBT", _resourceCulture);

        internal static string CountryBW => ResourceManager.GetString("CountryBW", _resourceCulture);

        internal static string CountryBY => ResourceManager.GetString("CountryBY", _resourceCulture);

        internal static string CountryBZ => ResourceManager.GetString("CountryBZ", _resourceCulture);

        internal static string CountryCA => ResourceManager.GetString("CountryCA", _resourceCulture);

        internal static string CountryCD => ResourceManager.GetString("CountryCD", _resourceCulture);

        internal static string CountryCF => ResourceManager.GetString("CountryCF", _resourceCulture);

        internal static string CountryCG => ResourceManager.GetString("CountryCG", _resourceCulture);

        internal static string CountryCH => ResourceManager.GetString("CountryCH", _resourceCulture);

        internal static string CountryCI => ResourceManager.GetString("CountryCI", _resourceCulture);

        internal static string CountryCL => ResourceManager.GetString("CountryCL", _resourceCulture);

        internal static string CountryCM => ResourceManager.GetString("CountryCM", _resourceCulture);

        internal static string CountryCN => ResourceManager.GetString("CountryCN", _resourceCulture);

        internal static string CountryCO => ResourceManager.GetString("CountryCO", _resourceCulture);

        internal static string CountryCR => ResourceManager.GetString("CountryCR", _resourceCulture);

        internal static string CountryCU => ResourceManager.GetString("CountryCU", _resourceCulture);

        internal static string CountryCV => ResourceManager.GetString("CountryCV", _resourceCulture);

        internal static string CountryCW => ResourceManager.GetString("CountryCW", _resourceCulture);

        internal static string CountryCY => ResourceManager.GetString("CountryCY", _resourceCulture);

        internal static string CountryCZ => ResourceManager.GetString("CountryCZ", _resourceCulture);

        internal static string CountryDE => ResourceManager.GetString("CountryDE", _resourceCulture);

        internal static string CountryDJ => ResourceManager.GetString("CountryDJ", _resourceCulture);

        internal static string CountryDK => ResourceManager.GetString("CountryDK", _resourceCulture);

        internal static string CountryDM => ResourceManager.GetString("CountryDM", _resourceCulture);

        internal static string CountryDO => ResourceManager.GetString("CountryDO", _resourceCulture);

        internal static string CountryDZ => ResourceManager.GetString("CountryDZ", _resourceCulture);

        internal static string CountryEC => ResourceManager.GetString("CountryEC", _resourceCulture);

        internal static string CountryEE => ResourceManager.GetString("CountryEE", _resourceCulture);

        internal static string CountryEG => ResourceManager.GetString("CountryEG", _resourceCulture);

        internal static string CountryER => ResourceManager.GetString("CountryER", _resourceCulture);

        internal static string CountryES => ResourceManager.GetString("CountryES", _resourceCulture);

        internal static string CountryET => ResourceManager.GetString("CountryET", _resourceCulture);

        internal static string CountryFI => ResourceManager.GetString("CountryFI", _resourceCulture);

        internal static string CountryFJ => ResourceManager.GetString("CountryFJ", _resourceCulture);

        internal static string CountryFK => ResourceManager.GetString("CountryFK", _resourceCulture);

        internal static string CountryFM => ResourceManager.GetString("CountryFM", _resourceCulture);

        internal static string CountryFO => ResourceManager.GetString("CountryFO", _resourceCulture);

        internal static string CountryFR => ResourceManager.GetString("CountryFR", _resourceCulture);

        internal static string CountryGA => ResourceManager.GetString("CountryGA", _resourceCulture);

        internal static string CountryGB => ResourceManager.GetString("CountryGB", _resourceCulture);

        internal static string CountryGD => ResourceManager.GetString("CountryGD", _resourceCulture);

        internal static string CountryGE => ResourceManager.GetString("CountryGE", _resourceCulture);

        internal static string CountryGH => ResourceManager.GetString("CountryGH", _resourceCulture);

        internal static string CountryGI => ResourceManager.GetString("CountryGI", _resourceCulture);

        internal static string CountryGL => ResourceManager.GetString("CountryGL", _resourceCulture);

        internal static string CountryGM => ResourceManager.GetString("CountryGM", _resourceCulture);

        internal static string CountryGN => ResourceManager.GetString("CountryGN", _resourceCulture);

        internal static string CountryGQ => ResourceManager.GetString("CountryGQ", _resourceCulture);

        internal static string CountryGR => ResourceManager.GetString("CountryGR", _resourceCulture);

        internal static string CountryGT => ResourceManager.GetString("CountryGT", _resourceCulture);

        internal static string CountryGY => ResourceManager.GetString("CountryGY", _resourceCulture);

        internal static string CountryHK => ResourceManager.GetString("CountryHK", _resourceCulture);

        internal static string CountryHN => ResourceManager.GetString("CountryHN", _resourceCulture);

        internal static string CountryHR => ResourceManager.GetString("CountryHR", _resourceCulture);

        internal static string CountryHT => ResourceManager.GetString("CountryHT", _resourceCulture);

        internal static string CountryHU => ResourceManager.GetString("CountryHU", _resourceCulture);

        internal static string CountryID => ResourceManager.GetString("CountryID", _resourceCulture);

        internal static string CountryIE => ResourceManager.GetString("CountryIE", _resourceCulture);

        internal static string CountryIL => ResourceManager.GetString("CountryIL", _resourceCulture);

        internal static string CountryIN => ResourceManager.GetString("CountryIN", _resourceCulture);

        internal static string CountryIO => ResourceManager.GetString("CountryIO", _resourceCulture);

        internal static string CountryIQ => ResourceManager.GetString("CountryIQ", _resourceCulture);

        internal static string CountryIR => ResourceManager.GetString("CountryIR", _resourceCulture);

        internal static string CountryIS => ResourceManager.GetString("CountryIS", _resourceCulture);

        internal static string CountryIT => ResourceManager.GetString("CountryIT", _resourceCulture);

        internal static string CountryJM => ResourceManager.GetString("CountryJM", _resourceCulture);

        internal static string CountryJO => ResourceManager.GetString("CountryJO", _resourceCulture);

        internal static string CountryJP => ResourceManager.GetString("CountryJP", _resourceCulture);

        internal static string CountryKE => ResourceManager.GetString("CountryKE", _resourceCulture);

        internal static string CountryKG => ResourceManager.GetString("CountryKG", _resourceCulture);

        internal static string CountryKH => ResourceManager.GetString("CountryKH", _resourceCulture);

        internal static string CountryKI => ResourceManager.GetString("CountryKI", _resourceCulture);

        internal static string CountryKM => ResourceManager.GetString("CountryKM", _resourceCulture);

        internal static string CountryKN => ResourceManager.GetString("CountryKN", _resourceCulture);

        internal static string CountryKP => ResourceManager.GetString("CountryKP", _resourceCulture);

        internal static string CountryKR => ResourceManager.GetString("CountryKR", _resourceCulture);

        internal static string CountryKW => ResourceManager.GetString("CountryKW", _resourceCulture);

        internal static string CountryKY => ResourceManager.GetString("CountryKY", _resourceCulture);

        internal static string CountryKZ => ResourceManager.GetString("CountryKZ", _resourceCulture);

        internal static string CountryLA => ResourceManager.GetString("CountryLA", _resourceCulture);

        internal static string CountryLB => ResourceManager.GetString("CountryLB", _resourceCulture);

        internal static string CountryLC => ResourceManager.GetString("CountryLC", _resourceCulture);

        internal static string CountryLI => ResourceManager.GetString("CountryLI", _resourceCulture);

        internal static string CountryLK => ResourceManager.GetString("CountryLK", _resourceCulture);

        internal static string CountryLR => ResourceManager.GetString("CountryLR", _resourceCulture);

        internal static string CountryLS => ResourceManager.GetString("CountryLS", _resourceCulture);

        internal static string CountryLT => ResourceManager.GetString("CountryLT", _resourceCulture);

        internal static string CountryLU => ResourceManager.GetString("CountryLU", _resourceCulture);

        internal static string CountryLV => ResourceManager.GetString("CountryLV", _resourceCulture);

        internal static string CountryLY => ResourceManager.GetString("CountryLY", _resourceCulture);

        internal static string CountryMA => ResourceManager.GetString("CountryMA", _resourceCulture);

        internal static string CountryMC => ResourceManager.GetString("CountryMC", _resourceCulture);

        internal static string CountryMD => ResourceManager.GetString("CountryMD", _resourceCulture);

        internal static string CountryMG => ResourceManager.GetString("CountryMG", _resourceCulture);

        internal static string CountryMH => ResourceManager.GetString("CountryMH", _resourceCulture);

        internal static string CountryMK => ResourceManager.GetString("CountryMK", _resourceCulture);

        internal static string CountryML => ResourceManager.GetString("CountryML", _resourceCulture);

        internal static string CountryMM => ResourceManager.GetString("CountryMM", _resourceCulture);

        internal static string CountryMN => ResourceManager.GetString("CountryMN", _resourceCulture);

        internal static string CountryMO => ResourceManager.GetString("CountryMO", _resourceCulture);

        internal static string CountryMP => ResourceManager.GetString("CountryMP", _resourceCulture);

        internal static string CountryMR => ResourceManager.GetString("CountryMR", _resourceCulture);

        internal static string CountryMS => ResourceManager.GetString("CountryMS", _resourceCulture);

        internal static string CountryMT => ResourceManager.GetString("CountryMT", _resourceCulture);

        internal static string CountryMU => ResourceManager.GetString("CountryMU", _resourceCulture);

        internal static string CountryMV => ResourceManager.GetString("CountryMV", _resourceCulture);

        internal static string CountryMW => ResourceManager.GetString("CountryMW", _resourceCulture);

        internal static string CountryMX => ResourceManager.GetString("CountryMX", _resourceCulture);

        internal static string CountryMY => ResourceManager.GetString("CountryMY", _resourceCulture);

        internal static string CountryMZ => ResourceManager.GetString("CountryMZ", _resourceCulture);

        internal static string CountryNA => ResourceManager.GetString("CountryNA", _resourceCulture);

        internal static string CountryNC => ResourceManager.GetString("CountryNC", _resourceCulture);

        internal static string CountryNE => ResourceManager.GetString("CountryNE", _resourceCulture);

        internal static string CountryNG => ResourceManager.GetString("CountryNG", _resourceCulture);

        internal static string CountryNI => ResourceManager.GetString("CountryNI", _resourceCulture);

        internal static string CountryNL => ResourceManager.GetString("CountryNL", _resourceCulture);

        internal static string CountryNO => ResourceManager.GetString("CountryNO", _resourceCulture);

        internal static string CountryNP => ResourceManager.GetString("CountryNP", _resourceCulture);

        internal static string CountryNR => ResourceManager.GetString("CountryNR", _resourceCulture);

        internal static string CountryNZ => ResourceManager.GetString("CountryNZ", _resourceCulture);

        internal static string CountryOM => ResourceManager.GetString("CountryOM", _resourceCulture);

        internal static string CountryPA => ResourceManager.GetString("CountryPA", _resourceCulture);

        internal static string CountryPE => ResourceManager.GetString("CountryPE", _resourceCulture);

        internal static string CountryPF => ResourceManager.GetString("CountryPF", _resourceCulture);

        internal static string CountryPG => ResourceManager.GetString("CountryPG", _resourceCulture);

        internal static string CountryPH => ResourceManager.GetString("CountryPH", _resourceCulture);

        internal static string CountryPK => ResourceManager.GetString("CountryPK", _resourceCulture);

        internal static string CountryPL => ResourceManager.GetString("CountryPL", _resourceCulture);

        internal static string CountryPM => ResourceManager.GetString("CountryPM", _resourceCulture);

        internal static string CountryPN => ResourceManager.GetString("CountryPN", _resourceCulture);

        internal static string CountryPT => ResourceManager.GetString("CountryPT", _resourceCulture);

        internal static string CountryPW => ResourceManager.GetString("CountryPW", _resourceCulture);

        internal static string CountryPY => ResourceManager.GetString("CountryPY", _resourceCulture);

        internal static string CountryQA => ResourceManager.GetString("CountryQA", _resourceCulture);

        internal static string CountryRO => ResourceManager.GetString("CountryRO", _resourceCulture);

        internal static string CountryRU => ResourceManager.GetString("CountryRU", _resourceCulture);

        internal static string CountryRW => ResourceManager.GetString("CountryRW", _resourceCulture);

        internal static string CountrySA => ResourceManager.GetString("CountrySA", _resourceCulture);

        internal static string CountrySB => ResourceManager.GetString("CountrySB", _resourceCulture);

        internal static string CountrySC => ResourceManager.GetString("CountrySC", _resourceCulture);

        internal static string CountrySD => ResourceManager.GetString("CountrySD", _resourceCulture);

        internal static string CountrySE => ResourceManager.GetString("CountrySE", _resourceCulture);

        internal static string CountrySG => ResourceManager.GetString("CountrySG", _resourceCulture);

        internal static string CountrySH => ResourceManager.GetString("CountrySH", _resourceCulture);

        internal static string CountrySI => ResourceManager.GetString("CountrySI", _resourceCulture);

        internal static string CountrySK => ResourceManager.GetString("CountrySK", _resourceCulture);

        internal static string CountrySL => ResourceManager.GetString("CountrySL", _resourceCulture);

        internal static string CountrySM => ResourceManager.GetString("CountrySM", _resourceCulture);

        internal static string CountrySN => ResourceManager.GetString("CountrySN", _resourceCulture);

        internal static string CountrySO => ResourceManager.GetString("CountrySO", _resourceCulture);

        internal static string CountrySR => ResourceManager.GetString("CountrySR", _resourceCulture);

        internal static string CountryST => ResourceManager.GetString("CountryST", _resourceCulture);

        internal static string CountrySV => ResourceManager.GetString("CountrySV", _resourceCulture);

        internal static string CountrySY => ResourceManager.GetString("CountrySY", _resourceCulture);

        internal static string CountrySZ => ResourceManager.GetString("CountrySZ", _resourceCulture);

        internal static string CountryTC => ResourceManager.GetString("CountryTC", _resourceCulture);

        internal static string CountryTD => ResourceManager.GetString("CountryTD", _resourceCulture);

        internal static string CountryTG => ResourceManager.GetString("CountryTG", _resourceCulture);

        internal static string CountryTH => ResourceManager.GetString("CountryTH", _resourceCulture);

        internal static string CountryTJ => ResourceManager.GetString("CountryTJ", _resourceCulture);

        internal static string CountryTM => ResourceManager.GetString("CountryTM", _resourceCulture);

        internal static string CountryTN => ResourceManager.GetString("CountryTN", _resourceCulture);

        internal static string CountryTO => ResourceManager.GetString("CountryTO", _resourceCulture);

        internal static string CountryTR => ResourceManager.GetString("CountryTR", _resourceCulture);

        internal static string CountryTT => ResourceManager.GetString("CountryTT", _resourceCulture);

        internal static string CountryTV => ResourceManager.GetString("CountryTV", _resourceCulture);

        internal static string CountryTW => ResourceManager.GetString("CountryTW", _resourceCulture);

        internal static string CountryTZ => ResourceManager.GetString("CountryTZ", _resourceCulture);

        internal static string CountryUA => ResourceManager.GetString("CountryUA", _resourceCulture);

        internal static string CountryUG => ResourceManager.GetString("CountryUG", _resourceCulture);

        internal static string CountryUS => ResourceManager.GetString("CountryUS", _resourceCulture);

        internal static string CountryUY => ResourceManager.GetString("CountryUY", _resourceCulture);

        internal static string CountryUZ => ResourceManager.GetString("CountryUZ", _resourceCulture);

        internal static string CountryVA => ResourceManager.GetString("CountryVA", _resourceCulture);

        internal static string CountryVC => ResourceManager.GetString("CountryVC", _resourceCulture);

        internal static string CountryVE => ResourceManager.GetString("CountryVE", _resourceCulture);

        internal static string CountryVG => ResourceManager.GetString("CountryVG", _resourceCulture);

        internal static string CountryVN => ResourceManager.GetString("CountryVN", _resourceCulture);

        internal static string CountryVU => ResourceManager.GetString("CountryVU", _resourceCulture);

        internal static string CountryWF => ResourceManager.GetString("CountryWF", _resourceCulture);

        internal static string CountryWS => ResourceManager.GetString("CountryWS", _resourceCulture);

        internal static string CountryXA => ResourceManager.GetString("CountryXA", _resourceCulture);

        internal static string CountryXC => ResourceManager.GetString("CountryXC", _resourceCulture);

        internal static string CountryXO => ResourceManager.GetString("CountryXO", _resourceCulture);

        internal static string CountryXP => ResourceManager.GetString("CountryXP", _resourceCulture);

        internal static string CountryXR => ResourceManager.GetString("CountryXR", _resourceCulture);

        internal static string CountryXZ => ResourceManager.GetString("CountryXZ", _resourceCulture);

        internal static string CountryYE => ResourceManager.GetString("CountryYE", _resourceCulture);

        internal static string CountryYT => ResourceManager.GetString("CountryYT", _resourceCulture);

        internal static string CountryYU => ResourceManager.GetString("CountryYU", _resourceCulture);

        internal static string CountryZA => ResourceManager.GetString("CountryZA", _resourceCulture);

        internal static string CountryZM => ResourceManager.GetString("CountryZM", _resourceCulture);

        internal static string LanguageAA => ResourceManager.GetString("LanguageAA", _resourceCulture);

        internal static string LanguageAB => ResourceManager.GetString("LanguageAB", _resourceCulture);

        internal static string LanguageAF => ResourceManager.GetString("LanguageAF", _resourceCulture);

        internal static string LanguageAM => ResourceManager.GetString("LanguageAM", _resourceCulture);

        internal static string LanguageAR => ResourceManager.GetString("LanguageAR", _resourceCulture);

        internal static string LanguageAS => ResourceManager.GetString("LanguageAS", _resourceCulture);

        internal static string LanguageAY => ResourceManager.GetString("LanguageAY", _resourceCulture);

        internal static string LanguageAZ => ResourceManager.GetString("LanguageAZ", _resourceCulture);

        internal static string LanguageBA => ResourceManager.GetString("LanguageBA", _resourceCulture);

        internal static string LanguageBE => ResourceManager.GetString("LanguageBE", _resourceCulture);

        internal static string LanguageBG => ResourceManager.GetString("LanguageBG", _resourceCulture);

        internal static string LanguageBH => ResourceManager.GetString("LanguageBH", _resourceCulture);

        internal static string LanguageBI => ResourceManager.GetString("LanguageBI", _resourceCulture);

        internal static string LanguageBN => ResourceManager.GetString("LanguageBN", _resourceCulture);

        internal static string LanguageBO => ResourceManager.GetString("LanguageBO", _resourceCulture);

        internal static string LanguageBR => ResourceManager.GetString("LanguageBR", _resourceCulture);

        internal static string LanguageCA => ResourceManager.GetString("LanguageCA", _resourceCulture);

        internal static string LanguageCO => ResourceManager.GetString("LanguageCO", _resourceCulture);

        internal static string LanguageCS => ResourceManager.GetString("LanguageCS", _resourceCulture);

        internal static string LanguageCY => ResourceManager.GetString("LanguageCY", _resourceCulture);

        internal static string LanguageDA => ResourceManager.GetString("LanguageDA", _resourceCulture);

        internal static string LanguageDE => ResourceManager.GetString("LanguageDE", _resourceCulture);

        internal static string LanguageDZ => ResourceManager.GetString("LanguageDZ", _resourceCulture);

        internal static string LanguageEL => ResourceManager.GetString("LanguageEL", _resourceCulture);

        internal static string LanguageEN => ResourceManager.GetString("LanguageEN", _resourceCulture);

        internal static string LanguageEO => ResourceManager.GetString("LanguageEO", _resourceCulture);

        internal static string LanguageES => ResourceManager.GetString("LanguageES", _resourceCulture);

        internal static string LanguageET => ResourceManager.GetString("LanguageET", _resourceCulture);

        internal static string LanguageEU => ResourceManager.GetString("LanguageEU", _resourceCulture);

        internal static string LanguageFA => ResourceManager.GetString("LanguageFA", _resourceCulture);

        internal static string LanguageFI => ResourceManager.GetString("LanguageFI", _resourceCulture);

        internal static string LanguageFJ => ResourceManager.GetString("LanguageFJ", _resourceCulture);

        internal static string LanguageFO => ResourceManager.GetString("LanguageFO", _resourceCulture);

        internal static string LanguageFR => ResourceManager.GetString("LanguageFR", _resourceCulture);

        internal static string LanguageFY => ResourceManager.GetString("LanguageFY", _resourceCulture);

        internal static string LanguageGA => ResourceManager.GetString("LanguageGA", _resourceCulture);

        internal static string LanguageGD => ResourceManager.GetString("LanguageGD", _resourceCulture);

        internal static string LanguageGL => ResourceManager.GetString("LanguageGL", _resourceCulture);

        internal static string LanguageGN => ResourceManager.GetString("LanguageGN", _resourceCulture);

        internal static string LanguageGU => ResourceManager.GetString("LanguageGU", _resourceCulture);

        internal static string LanguageGV => ResourceManager.GetString("LanguageGV", _resourceCulture);

        internal static string LanguageHA => ResourceManager.GetString("LanguageHA", _resourceCulture);

        internal static string LanguageHE => ResourceManager.GetString("LanguageHE", _resourceCulture);

        internal static string LanguageHI => ResourceManager.GetString("LanguageHI", _resourceCulture);

        internal static string LanguageHR => ResourceManager.GetString("LanguageHR", _resourceCulture);

        internal static string LanguageHU => ResourceManager.GetString("LanguageHU", _resourceCulture);

        internal static string LanguageHY => ResourceManager.GetString("LanguageHY", _resourceCulture);

        internal static string LanguageIA => ResourceManager.GetString("LanguageIA", _resourceCulture);

        internal static string LanguageID => ResourceManager.GetString("LanguageID", _resourceCulture);

        internal static string LanguageIE => ResourceManager.GetString("LanguageIE", _resourceCulture);

        internal static string LanguageIK => ResourceManager.GetString("LanguageIK", _resourceCulture);

        internal static string LanguageIS => ResourceManager.GetString("LanguageIS", _resourceCulture);

        internal static string LanguageIT => ResourceManager.GetString("LanguageIT", _resourceCulture);

        internal static string LanguageIU => ResourceManager.GetString("LanguageIU", _resourceCulture);

        internal static string LanguageJA => ResourceManager.GetString("LanguageJA", _resourceCulture);

        internal static string LanguageJW => ResourceManager.GetString("LanguageJW", _resourceCulture);

        internal static string LanguageKA => ResourceManager.GetString("LanguageKA", _resourceCulture);

        internal static string LanguageKK => ResourceManager.GetString("LanguageKK", _resourceCulture);

        internal static string LanguageKL => ResourceManager.GetString("LanguageKL", _resourceCulture);

        internal static string LanguageKM => ResourceManager.GetString("LanguageKM", _resourceCulture);

        internal static string LanguageKN => ResourceManager.GetString("LanguageKN", _resourceCulture);

        internal static string LanguageKO => ResourceManager.GetString("LanguageKO", _resourceCulture);

        internal static string LanguageKS => ResourceManager.GetString("LanguageKS", _resourceCulture);

        internal static string LanguageKU => ResourceManager.GetString("LanguageKU", _resourceCulture);

        internal static string LanguageKY => ResourceManager.GetString("LanguageKY", _resourceCulture);

        internal static string LanguageLA => ResourceManager.GetString("LanguageLA", _resourceCulture);

        internal static string LanguageLB => ResourceManager.GetString("LanguageLB", _resourceCulture);

        internal static string LanguageLN => ResourceManager.GetString("LanguageLN", _resourceCulture);

        internal static string LanguageLO => ResourceManager.GetString("LanguageLO", _resourceCulture);

        internal static string LanguageLT => ResourceManager.GetString("LanguageLT", _resourceCulture);

        internal static string LanguageLV => ResourceManager.GetString("LanguageLV", _resourceCulture);

        internal static string LanguageMG => ResourceManager.GetString("LanguageMG", _resourceCulture);

        internal static string LanguageMI => ResourceManager.GetString("LanguageMI", _resourceCulture);

        internal static string LanguageMK => ResourceManager.GetString("LanguageMK", _resourceCulture);

        internal static string LanguageML => ResourceManager.GetString("LanguageML", _resourceCulture);

        internal static string LanguageMN => ResourceManager.GetString("LanguageMN", _resourceCulture);

        internal static string LanguageMO => ResourceManager.GetString("LanguageMO", _resourceCulture);

        internal static string LanguageMR => ResourceManager.GetString("LanguageMR", _resourceCulture);

        internal static string LanguageMS => ResourceManager.GetString("LanguageMS", _resourceCulture);

        internal static string LanguageMT => ResourceManager.GetString("LanguageMT", _resourceCulture);

        internal static string LanguageMY => ResourceManager.GetString("LanguageMY", _resourceCulture);

        internal static string LanguageNA => ResourceManager.GetString("LanguageNA", _resourceCulture);

        internal static string LanguageNE => ResourceManager.GetString("LanguageNE", _resourceCulture);

        internal static string LanguageNL => ResourceManager.GetString("LanguageNL", _resourceCulture);

        internal static string LanguageNO => ResourceManager.GetString("LanguageNO", _resourceCulture);

        internal static string LanguageOC => ResourceManager.GetString("LanguageOC", _resourceCulture);

        internal static string LanguageOM => ResourceManager.GetString("LanguageOM", _resourceCulture);

        internal static string LanguageOR => ResourceManager.GetString("LanguageOR", _resourceCulture);

        internal static string LanguagePA => ResourceManager.GetString("LanguagePA", _resourceCulture);

        internal static string LanguagePL => ResourceManager.GetString("LanguagePL", _resourceCulture);

        internal static string LanguagePS => ResourceManager.GetString("LanguagePS", _resourceCulture);

        internal static string LanguagePT => ResourceManager.GetString("LanguagePT", _resourceCulture);

        internal static string LanguageQU => ResourceManager.GetString("LanguageQU", _resourceCulture);

        internal static string LanguageRM => ResourceManager.GetString("LanguageRM", _resourceCulture);

        internal static string LanguageRN => ResourceManager.GetString("LanguageRN", _resourceCulture);

        internal static string LanguageRO => ResourceManager.GetString("LanguageRO", _resourceCulture);

        internal static string LanguageRU => ResourceManager.GetString("LanguageRU", _resourceCulture);

        internal static string LanguageRW => ResourceManager.GetString("LanguageRW", _resourceCulture);

        internal static string LanguageSA => ResourceManager.GetString("LanguageSA", _resourceCulture);

        internal static string LanguageSD => ResourceManager.GetString("LanguageSD", _resourceCulture);

        internal static string LanguageSE => ResourceManager.GetString("LanguageSE", _resourceCulture);

        internal static string LanguageSG => ResourceManager.GetString("LanguageSG", _resourceCulture);

        internal static string LanguageSH => ResourceManager.GetString("LanguageSH", _resourceCulture);

        internal static string LanguageSI => ResourceManager.GetString("LanguageSI", _resourceCulture);

        internal static string LanguageSK => ResourceManager.GetString("LanguageSK", _resourceCulture);

        internal static string LanguageSL => ResourceManager.GetString("LanguageSL", _resourceCulture);

        internal static string LanguageSM => ResourceManager.GetString("LanguageSM", _resourceCulture);

        internal static string LanguageSN => ResourceManager.GetString("LanguageSN", _resourceCulture);

        internal static string LanguageSO => ResourceManager.GetString("LanguageSO", _resourceCulture);

        internal static string LanguageSQ => ResourceManager.GetString("LanguageSQ", _resourceCulture);

        internal static string LanguageSR => ResourceManager.GetString("LanguageSR", _resourceCulture);

        internal static string LanguageSS => ResourceManager.GetString("LanguageSS", _resourceCulture);

        internal static string LanguageST => ResourceManager.GetString("LanguageST", _resourceCulture);

        internal static string LanguageSU => ResourceManager.GetString("LanguageSU", _resourceCulture);

        internal static string LanguageSV => ResourceManager.GetString("LanguageSV", _resourceCulture);

        internal static string LanguageSW => ResourceManager.GetString("LanguageSW", _resourceCulture);

        internal static string LanguageTA => ResourceManager.GetString("LanguageTA", _resourceCulture);

        internal static string LanguageTE => ResourceManager.GetString("LanguageTE", _resourceCulture);

        internal static string LanguageTG => ResourceManager.GetString("LanguageTG", _resourceCulture);

        internal static string LanguageTH => ResourceManager.GetString("LanguageTH", _resourceCulture);

        internal static string LanguageTI => ResourceManager.GetString("LanguageTI", _resourceCulture);

        internal static string LanguageTK => ResourceManager.GetString("LanguageTK", _resourceCulture);

        internal static string LanguageTL => ResourceManager.GetString("LanguageTL", _resourceCulture);

        internal static string LanguageTN => ResourceManager.GetString("LanguageTN", _resourceCulture);

        internal static string LanguageTO => ResourceManager.GetString("LanguageTO", _resourceCulture);

        internal static string LanguageTR => ResourceManager.GetString("LanguageTR", _resourceCulture);

        internal static string LanguageTS => ResourceManager.GetString("LanguageTS", _resourceCulture);

        internal static string LanguageTT => ResourceManager.GetString("LanguageTT", _resourceCulture);

        internal static string LanguageTW => ResourceManager.GetString("LanguageTW", _resourceCulture);

        internal static string LanguageUG => ResourceManager.GetString("LanguageUG", _resourceCulture);

        internal static string LanguageUK => ResourceManager.GetString("LanguageUK", _resourceCulture);

        internal static string LanguageUR => ResourceManager.GetString("LanguageUR", _resourceCulture);

        internal static string LanguageUZ => ResourceManager.GetString("LanguageUZ", _resourceCulture);

        internal static string LanguageVI => ResourceManager.GetString("LanguageVI", _resourceCulture);

        internal static string LanguageVO => ResourceManager.GetString("LanguageVO", _resourceCulture);

        internal static string LanguageWO => ResourceManager.GetString("LanguageWO", _resourceCulture);

        internal static string LanguageXH => ResourceManager.GetString("LanguageXH", _resourceCulture);

        internal static string LanguageYI => ResourceManager.GetString("LanguageYI", _resourceCulture);

        internal static string LanguageYO => ResourceManager.GetString("LanguageYO", _resourceCulture);

        internal static string LanguageZA => ResourceManager.GetString("LanguageZA", _resourceCulture);

        internal static string LanguageZH => ResourceManager.GetString("LanguageZH", _resourceCulture);
        
        public static string LanguageZU
        {
            get
            {
                return ResourceManager.GetString("LanguageZU", _resourceCulture);
            }
        }
    }
}
