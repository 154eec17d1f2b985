/*
 * Holds process-wide static settings for the payroll declaration desktop: the brand and
 * declaration type, read lazily from app settings; values read from SctConfiguration on each
 * access; a bit set of feature rights; and stored preferences. SetOptions is the main entry point.
 * It parses a tag string, resets _options to Toutes and adjusts bits, product, version and
 * migration fields, then pushes years and dates into DADSUVersion and DSNVersion, which the
 * Autorise_* and Est* properties read afterwards. Preferences go through
 * _SaveUpdateGlobalPreference, which creates or updates an IPreference inside a
 * UbiTransactionScope, and GetPreferenceObjValue turns the stored XML back into an object. All of
 * this state is static, shared by every caller with no locking, and several cached values keep
 * whatever they first computed.
 */
using log4net;
using Sage.Common.Tools.Configuration;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.SageUpdate;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.MutualisationAgent;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System;
using System.Configuration;
using System.IO;
using System.Xml;

namespace AlteTra.Desktop.Main
{
    public static class PaieSettings
    {
        /// <summary>
        /// Cut-off compared with DateTime.Now in SetOptions: the SaveAED.txt marker and the config
        /// reads for AnneeDADSU and DSNEasy take effect only while the current time is earlier than
        /// this value.
        /// </summary>
        internal static DateTime DateMaxTests = new DateTime(2024, 11, 30);

        #region public props

        // default values and keys for config file...
        private const string Key_Marque = "Paie.Marque";
        private const string Value_Marque_Ciel = "Ciel";
        private const string Value_Marque_PME = "PME";
        private const string Value_Marque_PE = "PE";

        private const string Key_Declaration = "Paie.Declaration";
        private const string Value_Declaration_DADSU = "DADSU";
        private const string Value_Declaration_DSIJ = "DSIJ";
        private const string Value_Declaration_Toutes = "Toutes";

        /// <summary>
        /// Keys read through SctConfiguration or ConfigurationManager.AppSettings; each property
        /// below passes its own default for when the key is missing.
        /// </summary>
        private const string Key_PourNPE = "Paie.NPE";

        private const string Key_TopCount = "DS.TopCount";
        private const string Key_ImportINS = "DS.ImportINS";

        private const string Key_PathAidePaie = "PathAideRubriquePaie";

        private const string Key_TransfertXMLSizeBloc = "TransfertXML.SizeBloc";

        private const string Key_DatePASDebut = "DS.DSNPASDebut";
        private const string Key_DateFinCTEnCours = "DS.DateFinCT2025";
        private const string Key_DateDebutFusionAA = "DS.DateDebutFusionAA";
        private const string Key_GarderValeurZeroAccessible = "DS.ParametresCalculGarderValeurZero";
        private const string Key_ModeMaintenance = "DS.ModeMaintenance";

        /// <summary>
        /// GetTopCount uses 500 when the database is SQL Server and 100 otherwise; a DS.TopCount
        /// entry in the configuration overrides both.
        /// </summary>
        private const int DefaultCBaseValue_TopCount = 500;
        private const int DefaultSQLValue_TopCount = 100;


        // Valeurs associees donnee par service Marque par service decoupePhysique.
        //==========================================================================
        private static string _nomPaieMajuscules;

        private static string _nomPaieMinuscules;
        private static TypeDeclaration? _declaration = null;

        /// <summary>
        /// Read from configuration on every access rather than cached, so a change in configuration
        /// shows up on the next read.
        /// </summary>
        internal static bool PourNPE => SctConfiguration.GetBooleanValue(Key_PourNPE, false);

        public static int TransfertXMLSizeBloc => SctConfiguration.GetIntValue(Key_TransfertXMLSizeBloc, 1024);

        /// <summary>
        /// Non-nullable overload: it passes a non-null default to the nullable overload, so .Value
        /// always has a date.
        /// </summary>
        private static DateTime GetDateFromConfig(string key, DateTime dateDefaut)
        {
            return GetDateFromConfig(key, (DateTime?)dateDefaut).Value;
        }

        /// <summary>
        /// Returns the configured date when the key exists and DateTime.TryParse accepts it under
        /// the current culture; a missing key or unparsable text falls back to dateDefaut.
        /// </summary>
        private static DateTime? GetDateFromConfig(string key, DateTime? dateDefaut)
        {
            string value = SctConfiguration.GetStringValue(key, null);
            if (value != null && DateTime.TryParse(value, out DateTime res))
            {
                return res;
            }

            return dateDefaut;
        }

        const string _valueNormeDSN2026 = "CT2026";

        const string _valueNormeDSN2025 = "CT2025";
        const string _valueNormeDSN2024 = "CT2024";
        const string _valueNormeDSN2023 = "CT2023";
        const string _valueNormeDSN2022 = "CT2022";
        const string _valueNormeDSN2021 = "CT2021";
        const string _valueNormeDSN2020 = "CT2020";
        const string _valueNormeDSN2019 = "CT2019";
        const string _valueNormeDSN2018 = "CT2018";
        const string _valueNormeDSN2017 = "CT2017";

        public static bool Autorise_DeblocageReseau { get; set; } = false;

        /// <summary>
        /// Pushed into DSNVersion.DateDebutPAS by SetInfosConfig.
        /// </summary>
        public static DateTime DateDemarragePAS => GetDateFromConfig(Key_DatePASDebut, new DateTime(2019, 1, 1));

        /// <summary>
        /// Récupère le param serveur de configuration qui indique si le calcul
        /// de rémunération qui est à 0 lors de l'affectation d'un bulletin
        /// doit être garder ou non afin de la rendre visible dans l'interface
        /// de saisie de paiement.
        /// </summary>
        public static bool ParametragesCalculGarderValeurZeroAccessible
        {
            // The comparison ignores case because of ToUpper, so "yes" or "Yes" gives true, while
            // "true" or "1" gives false; when the key is absent, the default "NO" applies.
            get
            {
                return SctConfiguration.GetStringValue(Key_GarderValeurZeroAccessible, "NO").ToUpper() == "YES";
            }
        }

        public static bool ModeMaintenance => SctConfiguration.GetBooleanValue(Key_ModeMaintenance, false);

        public static DateTime DateFinCTEnCours => DSNPaieHelper.GetDateFinCT(Key_DateFinCTEnCours);

        /// <summary>
        /// Cached on first read from the Marque in effect at that moment, so SetMarque has to run
        /// before the first read for the brand to be reflected; a later change to Marque does not
        /// refresh it.
        /// </summary>
        internal static string NomPaieMajuscules
        {
            get
            {
                if (_nomPaieMajuscules == null)
                {
                    _nomPaieMajuscules = Marque == TypeMarque.Ciel ? "Paye" : "Paie";
                }

                return _nomPaieMajuscules;
            }
        }

        internal static string NomPaieMinuscules
        {
            get
            {
                if (_nomPaieMinuscules == null)
                {
                    _nomPaieMinuscules = Marque == TypeMarque.Ciel ? "paye" : "paie";
                }

                return _nomPaieMinuscules;
            }
        }

        /// <summary>
        /// Lazy brand: the first get reads app settings through _getMarque and stores the result in
        /// _marque; the setter (used by SetMarque) overrides that cache for all later reads.
        /// </summary>
        internal static TypeMarque Marque
        {
            get => _marque ?? (_marque = _getMarque()).Value;
            set => _marque = value;
        }

        /// <summary>
        /// Any brand other than TypeMarque.Ciel yields the PME value, so the PE brand set through
        /// SetMarque also reports the PME text.
        /// </summary>
        internal static string NomMarque => Marque == TypeMarque.Ciel ? Value_Marque_Ciel : Value_Marque_PME;

        /// <summary>
        /// Case-sensitive exact match: only the literal Ciel value selects TypeMarque.Ciel; a
        /// missing key (null), a different case or any other text gives StandardPME.
        /// </summary>
        private static TypeMarque _getMarque()
        {
            return ConfigurationManager.AppSettings.Get(Key_Marque) != Value_Marque_Ciel
                ? TypeMarque.StandardPME
                : TypeMarque.Ciel;
        }

        /// <summary>
        /// Set marque from param marque
        /// </summary>
        /// <param name="marque">string val to set to marque value</param>
        public static void SetMarque(string marque)
        {
            // Matching ignores case here, unlike _getMarque. A null argument would throw at
            // ToUpperInvariant. "pe", "PME" and unknown text all end as StandardPME.
            string upper = marque.ToUpperInvariant();
            if (upper == Value_Marque_Ciel.ToUpperInvariant())
            {
                Marque = TypeMarque.Ciel;
            }
            else if (upper == Value_Marque_PE.ToUpperInvariant())
            {
                Marque = TypeMarque.StandardPME; // PE 2008 Marque = I7 !
            }
            else
            {
                Marque = TypeMarque.StandardPME;
            }
        }

        internal static string NomLogiciel => Marque == TypeMarque.Ciel ? "Ciel Déclaratif" : "Sage Déclaratif";

        internal static string MessageAbandonCotisationVersement => Marque == TypeMarque.Ciel ? "Veuillez retrouver la préparation des versements dans le menu Etats - Préparation versements" : "Veuillez retrouver la préparation des versements dans le menu Imprimer - Préparation versements";

        // PE 2016 - Texte générique version Desktop et web config CanalxServer pour bien comprendre que c'est le service back office.
        internal static string NomService => "Sage_PaieOrchestra";

        /// <summary>
        /// Computed once from app settings and cached in _declaration for the rest of the process;
        /// this class has no setter for it.
        /// </summary>
        internal static TypeDeclaration Declaration
        {
            get
            {
                if (_declaration == null)
                {
                    _declaration = _getDeclaration();
                }

                return _declaration.Value;
            }
        }

        #endregion public props

        #region marque privées

        private static TypeMarque? _marque = null;

        /// <summary>
        /// Exact, case-sensitive match on the configured value; a missing key or any value other
        /// than the DADSU or DSIJ constants falls through to Toutes (both flag bits).
        /// </summary>
        private static TypeDeclaration _getDeclaration()
        {
            if (ConfigurationManager.AppSettings.Get(Key_Declaration) == Value_Declaration_DADSU)
            {
                return TypeDeclaration.DADSU;
            }
            else if (ConfigurationManager.AppSettings.Get(Key_Declaration) == Value_Declaration_DSIJ)
            {
                return TypeDeclaration.DSIJ;
            }
            if (ConfigurationManager.AppSettings.Get(Key_Declaration) == Value_Declaration_Toutes)
            {
                return TypeDeclaration.Toutes;
            }
            return TypeDeclaration.Toutes;
        }

        #endregion marque privées

        #region CRM

        /// <summary>
        /// Company and CrmId have private setters and are filled only by the COMPANY and CRMID tags
        /// in SetOptions.
        /// </summary>
        public static string Company { get; private set; }
        public static string SchemaName { get; set; }
        public static string CrmId { get; private set; }

        #endregion CRM

        #region Preferences

        public static string GetCommonStringPreference(string label)
        {
            IPreference preference = null;
            return preference?.Value;
        }

        public static void SetCommonStringPreference(string label, string val)
        {
            // With a null key, _SaveUpdateGlobalPreference skips the lookup and creates a new
            // preference, storing val through ToString with ClassType "System.String".
            _SaveUpdateGlobalPreference(null, label, TypePreference.Commun, "", val, null);
        }

        public static UbiList<IPreference> GetPreferences(TypePreference typeEnumPreference, string subType)
        {
            return PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.
                    GetPreferencesByType(typeEnumPreference, subType);
        }

        /// <summary>
        /// Get preferences for paiedesktop
        /// </summary>
        /// <param name="typeEnumPreference">The preference type enum</param>
        /// <returns></returns>
        public static UbiList<IPreference> GetPreferences(TypePreference typeEnumPreference)
        {
            // Builds a filter string on the quoted enum name, for example TypeEnum="Grille" for
            // TypePreference.Grille, and orders the results by TypeEnum then SubType.
            return PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.
                    GetPreferences("TypeEnum=" + UbiString.Quote(typeEnumPreference.ToString()), null, "+TypeEnum,+SubType");
        }

        /// <summary>
        /// Looks the preference up by key and decodes it; an unknown key reaches the overload below
        /// as null and yields null.
        /// </summary>
        public static UbiSerializableObject GetPreferenceObjValue(string key)
        {
            return GetPreferenceObjValue(_GetGlobalPreference(key));
        }

        /// <summary>
        /// Decodes the stored XML into an object. The type comes from ClassType when it can be
        /// resolved, otherwise from TypeEnum for the import-model and grid types. Every other case
        /// returns null.
        /// </summary>
        public static UbiSerializableObject GetPreferenceObjValue(IPreference preference)
        {
            if (preference != null)
            {
                // Type.GetType with a name that is not assembly-qualified only searches the
                // calling assembly and the core library, so ClassType names of types from other
                // assemblies resolve to null and go to the TypeEnum fallback.
                Type prefType = Type.GetType(preference.ClassType);
                if (prefType != null)
                {
                    return (UbiSerializableObject)UbiDomain.ForType(prefType).CreateFromXmlDocument(null, preference.XmlValue);
                }
                else
                {
                    // This fallback also serves preferences saved from an XmlDocument, because
                    // _SaveUpdateGlobalPreference leaves ClassType null in that case.
                    switch (preference.TypeEnum)
                    {
                        case TypePreference.ModelImport:
                            return (UbiSerializableObject)UbiDomain.ForType(typeof(ImportModel)).CreateFromXmlDocument(
                                null, preference.XmlValue);

                        case TypePreference.Grille:
                        case TypePreference.GrilleFavorite:
                            return (UbiSerializableObject)UbiDomain.ForType(typeof(Grid)).CreateFromXmlDocument(
                                null, preference.XmlValue);

                        default:
                            break;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Update Preference
        /// </summary>
        /// <param name="instanceID">object id</param>
        /// <param name="value">preference value</param>
        public static void UpdatePreference(Guid instanceID, UbiSerializableObject value)
        {
            // Keeps the key, label, type and subtype of the stored preference and replaces only
            // its value; the save step finds the record again by that key.
            IPreference pref;
            pref = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetPreference(instanceID);
            _SaveUpdateGlobalPreference(pref.Key, pref.Label, pref.TypeEnum, pref.SubType, value, null);
        }

        /// <summary>
        ///  Creates or updates the given preference by key. If the preference was not found, will create it and save.
        /// Else, will update specified key preference based on other arguments passed.
        /// </summary>
        public static IPreference CreateOrUpdatePreference(string key, string label, TypePreference? typePreference, string subType, UbiSerializableObject value)
        {
            // Updates the preference found under key, or creates one with that key when none
            // matches or key is null or empty.
            return _SaveUpdateGlobalPreference(key, label, typePreference, subType, value, null);
        }

        public static IPreference CreatePreference(string label, TypePreference? typePreference, string subType, 
            UbiSerializableObject value)
        {
            // Passes a null key, so a new preference is always created, even when one with the
            // same label already exists.
            return _SaveUpdateGlobalPreference(null, label, typePreference, subType, value, null);
        }

        public static IPreference CreatePreference(string label, TypePreference? typePreference, string subType,
            XmlDocument serializedValue)
        {
            // The value is stored as the document's OuterXml and ClassType stays null, so reading
            // it back relies on the TypeEnum fallback in GetPreferenceObjValue.
            return _SaveUpdateGlobalPreference(null, label, typePreference, subType, null, serializedValue);
        }

        public static void DeletePreference(IPreference preference2delete)
        {
            if (preference2delete != null)
            {
                // Deletion runs in its own transaction scope and is committed immediately; a null
                // argument does nothing.
                using (UbiTransactionScope tr = new UbiTransactionScope(PaieDesktopManager.CurrentOrchestraMainManager))
                {
                    preference2delete.Delete();
                    tr.Commit(new UbiErrorContainer(), true);
                }
            }
        }

        private static IPreference _GetGlobalPreference(string key)
        {
            return PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetPreferenceByKey(key);
        }

        private static IPreference _SaveUpdateGlobalPreference(string key, string label,
            TypePreference? typePreferenceEnum, string subType, object objValue, XmlDocument serializedValue)
        {
            // At least one of the two value forms is required.
            UbiCore.Assert(objValue != null || serializedValue != null);
            // The lookup happens before the transaction opens; with an empty key no lookup is
            // made, which is how the Create* methods force a new record.
            IPreference preference = !string.IsNullOrEmpty(key) ? _GetGlobalPreference(key) : null;
            using (UbiTransactionScope tr = new UbiTransactionScope(PaieDesktopManager.CurrentOrchestraMainManager, true))
            {
                UbiErrorContainer errors = new UbiErrorContainer();
                // New and existing records take the same path from here: every field below is
                // overwritten, including Key, Label, TypeEnum and SubType.
                if (preference == null)
                {
                    preference = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.CreatePreference();
                    preference.Key = key;
                }
                else
                {
                    preference.Key = key;
                }

                preference.Label = label;
                preference.TypeEnum = typePreferenceEnum;
                preference.SubType = subType;
                // ClassType is the full type name of objValue only, and null when the value comes
                // as serializedValue; GetPreferenceObjValue reads it to pick the type to
                // deserialize.
                preference.ClassType = objValue?.GetType().FullName;
                // If both forms are passed, objValue wins and serializedValue is ignored.
                if (objValue != null)
                {
                    // Serializable objects are stored as their XML; any other object, such as a
                    // string, is stored through ToString.
                    if (objValue is UbiSerializableObject obj)
                    {
                        preference.Value = obj.ToXmlString();
                    }
                    else
                    {
                        preference.Value = objValue.ToString();
                    }
                }
                else if (serializedValue != null)
                {
                    preference.Value = serializedValue.OuterXml;
                }

                // The same preference instance is returned after the commit, whether it was
                // created or updated.
                tr.Commit(errors, true);
            }
            return preference;
        }

        #endregion Preferences

        #region Options

        private const string _cleConfigAnneeDADSU = "AnneeDADSU";
        private const string _cleConfigDSNEasy = "DSNEasy";

        /// <summary>
        /// Feature rights as bits. Each Autorise_* and Force_* property reads this field, and
        /// SetOptions resets it to Toutes before applying tags.
        /// </summary>
        private static _option _options = _option.Toutes;
        /// <summary>
        /// Product code taken from the PRODUIT tag; the EstMarqueOptions_* properties compare
        /// against it. It is separate from Marque, which comes from app settings.
        /// </summary>
        private static string _marqueOptions = null;
        private static string _versionOptions = null;
        private static string pathAideRubriquePaie = null;
        private static string _prefixeFichierDSN_Migration = null;
        private static string _repertoireFichierDSN_Migration = null;
        private static string _nombreDSN_Migration = null;

        public static string LibelleOptions = null;

        /// <summary>
        /// Bitwise OR, so adding a bit that is already set changes nothing.
        /// </summary>
        private static void _addOption(_option option)
        {
            _options |= option;
        }

        private static void _removeOption(_option option)
        {
            _options ^= option;
        }

        internal static void SetAnneeDADSULancementDirect()
        {
            // The current year serves as the default, so when the AnneeDADSU key is absent the
            // year set earlier by a SALAIRES tag is kept.
            DADSUVersion.AnneeDADSU = SctConfiguration.GetIntValue(_cleConfigAnneeDADSU, DADSUVersion.AnneeDADSU);
        }

        internal static void SetInfosConfig()
        {
            // Copies configured dates into the DSN and DADSU version holders; SetOptions calls
            // this on every non-empty options string.
            DSNVersion.DateDebutPAS = DateDemarragePAS;
            DADSUVersion.DateDebutFusionAA = GetDateFromConfig(Key_DateDebutFusionAA, new DateTime(2019, 1, 1));
        }

        internal static void SetInfosConfigurationXML()
        {
            DSNVersion.DateFinCTEnCours = DateFinCTEnCours;
        }

        internal static void SetDSNEasyLancementDirect()
        {
            // The current flag is the default and the branch only ever adds the bit, so a false
            // value in configuration cannot clear a DSNEasy flag already set by a tag.
            if (SctConfiguration.GetBooleanValue(_cleConfigDSNEasy, _options.HasFlag(_option.DSNEasy)))
            {
                _options |= _option.DSNEasy;
            }
        }

        public static string GetMarqueOptions()
        {
            return _marqueOptions;
        }

        public static void SetMarqueOptions(string value)
        {
            _marqueOptions = value;
        }

        public static string GetVersionOptions()
        {
            return _versionOptions;
        }

        public static string GetPathAideRubriquePaie()
        {
            // LE CRITERE EST MISE A "NULL" OU "" DU CHAMP PATHAIDE
            return pathAideRubriquePaie;
        }

        public static void SetPathAideRubriquePaie()
        {
            if (string.IsNullOrEmpty(pathAideRubriquePaie))
            {
                pathAideRubriquePaie = SctConfiguration.GetStringValue(Key_PathAidePaie, "");
            }
        }

        public static void SetPrefixeFichierDSN_Migration(string prefixe)
        {
            _prefixeFichierDSN_Migration = prefixe;
        }

        public static void SetRepertoireFichierDSN_Migration(string repertoire)
        {
            _repertoireFichierDSN_Migration = repertoire;
        }

        public static void SetNombreDSN_Migration(string nombreDSN)
        {
            _nombreDSN_Migration = nombreDSN;
        }

        /// <summary>
        /// Returns false and leaves every ref argument untouched when no migration directory is
        /// set; otherwise it fills the path and prefix and splits the count string between nbDSN
        /// and periodeDSN.
        /// </summary>
        public static bool GetInfosMigrationCiel(ref string pathMigration, ref string prefixeMigration, ref int nbDSN, ref string periodeDSN)
        {
            if (string.IsNullOrEmpty(_repertoireFichierDSN_Migration))
            {
                return false;
            }

            // Double quotes are stripped so a path given in quotes inside the options string can
            // be used directly.
            pathMigration = _repertoireFichierDSN_Migration.Replace("\"", "");
            prefixeMigration = _prefixeFichierDSN_Migration;

            int res = 0;
            periodeDSN = null;
            // A numeric value such as "12" sets nbDSN to 12 and leaves periodeDSN null;
            // non-numeric text goes to periodeDSN and leaves nbDSN as the caller passed it.
            if (int.TryParse(_nombreDSN_Migration, out res))
            {
                nbDSN = res;
            }
            else
            {
                periodeDSN = _nombreDSN_Migration;
            }

            return true;
        }

        public static bool AppelMigrationCiel()
        {
            // Migration runs only for the TypeMarque.Ciel brand and only when the directory,
            // prefix and count have all been set, through the matching tags or setters.
            if (Marque != TypeMarque.Ciel)
            {
                return false;
            }

            return !string.IsNullOrEmpty(_prefixeFichierDSN_Migration)
                    && !string.IsNullOrEmpty(_repertoireFichierDSN_Migration)
                    && !string.IsNullOrEmpty(_nombreDSN_Migration);
        }

        public static void SetVersionOptions(string value)
        {
            _versionOptions = value;
        }

        /// <summary>
        /// Parses the options string from the launcher into tags and applies them in order; the
        /// brand-specific year and the time-limited config reads run after the loop, so they win
        /// over the tags.
        /// </summary>
        public static void SetOptions(string options, out string optionPortailEC)
        {
            optionPortailEC = null;
            // An empty string returns before the reset, leaving _options and every other field as
            // they were; only optionPortailEC is cleared.
            if (string.IsNullOrEmpty(options))
            {
                return;
            }

            // Starts each call from the full default right set, so rights from an earlier call do
            // not carry over.
            _options = _option.Toutes;
            // Labels are matched case-sensitively and unknown labels are ignored; a label that
            // appears twice is applied twice, so fields keep the last value.
            foreach (string tag in MutualisationAgentHelper.GetTagsFromOptions(options))
            {
                if (string.IsNullOrEmpty(tag))
                {
                    continue;
                }

                // GetInfosFromTag splits each tag into a label and a value.
                MutualisationAgentHelper.GetInfosFromTag(tag, out string label, out string value);

                switch (label)
                {
                    case "PRODUIT":
                        _marqueOptions = value;
                        break;

                    case "OPTION":
                        if (!string.IsNullOrEmpty(value))
                        {
                            _setDecoupageFonctionnel(value);
                        }
                        break;

                    case "USER":
                        // Administrator rights need the exact value ADMIN; any other USER value
                        // leaves the bit off.
                        if (!string.IsNullOrEmpty(value) && value == "ADMIN")
                        {
                            _addOption(_option.Administrateur);
                        }

                        break;

                    case "SALAIRES":
                        // Only a numeric value changes AnneeDADSU. The value can still be replaced
                        // after the loop by the PME rule or by the AnneeDADSU config key.
                        if (!string.IsNullOrEmpty(value) && int.TryParse(value, out int anneeDADSU))
                        {
                            DADSUVersion.AnneeDADSU = anneeDADSU;
                        }
                        break;

                    case "KEEPFILE":
                        _addOption(_option.ForceGarderXmlImport);
                        break;

                    case "SAVE":
                        _addOption(_option.ForceEnregistrerDeclarationSurDisque);
                        break;

                    case "DSNFLUX":
                        if (!string.IsNullOrEmpty(value) && value == "ILLIMITE")
                        {
                            _addOption(_option.DSNFluxIllimite);
                        }
                        break;

                    case "DSNDEPOT":
                        // DSNDEPOT=N clears the DSNDepot bit that the reset to Toutes had set; any
                        // other value keeps it.
                        if (value == "N")
                        {
                            _removeOption(_option.DSNDepot);
                        }

                        break;

                    case "PORTAILEC":
                        optionPortailEC = value;
                        break;

                    case "VERSION":
                        _versionOptions = value;
                        break;

                    case "DSNEASY":
                        _addOption(_option.DSNEasy);
                        break;

                    case "SUIVIEDI":
                        _addOption(_option.SuiviEDI);
                        break;

                    case "LEGALPLUS":
                        _addOption(_option.LegalPlus);
                        break;

                    case "COMPANY":
                        Company = value;
                        break;

                    case "CRMID":
                        CrmId = value;
                        break;

                    case "PATH_AIDE":
                        pathAideRubriquePaie = value;
                        break;

                    case "REP_MIGRATION":
                        SetRepertoireFichierDSN_Migration(value);
                        break;

                    case "PREFIXE_MIGRATION":
                        SetPrefixeFichierDSN_Migration(value);
                        break;

                    case "NBDSN_MIGRATION":
                        SetNombreDSN_Migration(value);
                        break;

                    case "NORMEDSN":

                        // Maps each CTyyyy code to its VersionDSN (CT2017 maps to P03V01); a code
                        // outside the list leaves VersionNormeDemandee as it was.
                        if (value == _valueNormeDSN2026)
                        {
                            VersionNormeDemandee = VersionDSN.P26V01;
                        }

                        if (value == _valueNormeDSN2025)
                        {
                            VersionNormeDemandee = VersionDSN.P25V01;
                        }

                        if (value == _valueNormeDSN2024)
                        {
                            VersionNormeDemandee = VersionDSN.P24V01;
                        }

                        if (value == _valueNormeDSN2023)
                        {
                            VersionNormeDemandee = VersionDSN.P23V01;
                        }

                        if (value == _valueNormeDSN2022)
                        {
                            VersionNormeDemandee = VersionDSN.P22V01;
                        }
                        if (value == _valueNormeDSN2021)
                        {
                            VersionNormeDemandee = VersionDSN.P21V01;
                        }
                        if (value == _valueNormeDSN2020)
                        {
                            VersionNormeDemandee = VersionDSN.P20V01;
                        }
                        else if (value == _valueNormeDSN2019)
                        {
                            VersionNormeDemandee = VersionDSN.P19V01;
                        }
                        else if (value == _valueNormeDSN2018)
                        {
                            VersionNormeDemandee = VersionDSN.P18V01;
                        }
                        else if (value == _valueNormeDSN2017)
                        {
                            VersionNormeDemandee = VersionDSN.P03V01;
                        }

                        break;
                }
            }

            //PE 2008
            if (EstMarqueOptions_PME && !EstMarqueOptions_PMEi7)
            {
                //FEC DADSU SEL - Traité dans le MI 051 le 09/10/2017
                //150170 - Récupérer la valeur AED en base pour se conformer au tableau récapitulatif fonctionnel dans le dossier
                DADSUVersion.AnneeDADSU = 2017;

                //FEC  DADSU SEL - Retour pilotage Dev 06/10/2017
                //Pas de changement de processus contrairement à PE
                //AED en pro reste actif avec visa Proconnect. Même si les règles fonctionnelles sont les mêmes, ce n'est pas le cas pour le flux en raison de l'intégration visa
            }

            // If a path from SaveAED dir, turn Force Enregistrement on
            if (!Force_EnregistrerDeclarationSurDisque && DateTime.Now < DateMaxTests &&
                File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\SaveAED.txt"))
            {
                // Forces saving the declaration to disk when a SaveAED.txt file sits in the
                // application base directory, the force flag is not already on and the
                // DateMaxTests cut-off has not passed.
                _addOption(_option.ForceEnregistrerDeclarationSurDisque);
            }

            // If the date haven't been exceeded, read variable from the configs files
            if (DateTime.Now < DateMaxTests)
            {
                // Config overrides run only before DateMaxTests; after that, the values come from
                // the tags and the PME rule alone.
                SetAnneeDADSULancementDirect();

                SetDSNEasyLancementDirect();
            }

            // Runs on every non-empty options string, whatever the date.
            SetInfosConfig();
        }

        private static void _setDecoupageFonctionnel(string option)
        {
            // Called once for each OPTION tag, so several OPTION tags combine their effects on
            // _options; SAGE_DS_BASE and SAGE_DS_AVANCE also set LibelleOptions, and every other
            // code uses the default branch.
            switch (option)
            {
                // P5 Express (P5Expres)
                case "CIEL_DS":
                    _removeOption(_option.AccesGrille);
                    _removeOption(_option.AccesEditeur);
                    _removeOption(_option.ImportDADSU);
                    _removeOption(_option.DetailMontants);
                    _removeOption(_option.Reinitialiser);
                    _removeOption(_option.ImprimerControleMtPaie);
                    _removeOption(_option.ImportV08R10);
                    break;

                // P5 Gestion AutoEntrepreneur
                // P5 Gestion auto-entrepreneur (I5_GestionAutoEntreprise) sous actualisé jusqu'à 2014.
                case "CIEL_DS_AVANCE":
                    _removeOption(_option.ImportV08R10);
                    break;

                // On enlève toutes les options "avancées".
                case "SAGE_DS_BASE":
                    _removeOption(_option.AccesGrille);
                    _removeOption(_option.AccesEditeur);
                    _removeOption(_option.SupprimerDossier);
                    _removeOption(_option.EnregistrerDeclarationSurDisque);
                    _removeOption(_option.ImportDADSU);
                    _removeOption(_option.DetailMontants);
                    _removeOption(_option.Actualiser);
                    _removeOption(_option.Reinitialiser);
                    _removeOption(_option.Remplacer);
                    _removeOption(_option.ImprimerControleMtPaie);
                    _removeOption(_option.ImportV08R10);
                    _removeOption(_option.AED);
                    _removeOption(_option.ImprimerComparateurDADSU);
                    _removeOption(_option.ImprimerSyntheseDADSU);

                    // Le libellé est identique pour P5 et I5 car il ne s'affiche que pour "Gestion Globale - P4" en Opcale.
                    LibelleOptions = "Base";
                    break;

                case "SAGE_DS_AVANCE":
                    _removeOption(_option.SupprimerDossier);
                    LibelleOptions = "Avancé";
                    break;

                // DSN : non, et AED pas encore...
                case "PE_DS_DEMO":
                    _removeOption(_option.EnvoiDADSU);
                    _removeOption(_option.ImportV08R10);
                    break;

                default:
                    _removeOption(_option.ImportV08R10);
                    break;
            }
        }

        /// <summary>
        /// Toutes is DADSU + DSIJ = 3, the two flag bits together.
        /// </summary>
        [Flags]
        internal enum TypeDeclaration
        {
            DADSU = 1,
            DSIJ = 2,
            Toutes = DADSU + DSIJ,
        }

        /// <summary>
        /// Backed by long because LegalPlus uses bit 32: with an int, 1 &lt;&lt; 32 would be 1
        /// &lt;&lt; 0, since C# masks an int shift count to five bits, and would clash with
        /// Administrateur.
        /// </summary>
        [Flags]
        private enum _option : long
        {
            Administrateur = 1 << 0,
            ForceGarderXmlImport = 1 << 1,
            ForceEnregistrerDeclarationSurDisque = 1 << 2,
            AccesGrille = 1 << 3,
            AccesEditeur = 1 << 4,
            AccesCalculs = 1 << 5,
            SupprimerDossier = 1 << 6,
            EnregistrerDeclarationSurDisque = 1 << 7,
            ImportDADSU = 1 << 8,
            DetailMontants = 1 << 9,
            Actualiser = 1 << 10,
            Regenerer = 1 << 11,
            Remplacer = 1 << 12,
            Reinitialiser = 1 << 13,
            ImprimerControleMtPaie = 1 << 14,
            EnvoiDADSU = 1 << 15,
            ImportV08R10 = 1 << 16,
            AED = 1 << 17,
            ImprimerComparateurDADSU = 1 << 18,
            ImprimerSyntheseDADSU = 1 << 19,
            DSNFluxIllimite = 1 << 21,
            DSNDepot = 1 << 22,
            DSNEasy = 1 << 24,
            SuiviEDI = 1 << 28,
            /// <summary>
            /// The cast to long before shifting is what makes this bit 32 instead of wrapping.
            /// </summary>
            LegalPlus = (long) 1 << 32,
            /// <summary>
            /// The default right set. It leaves out Administrateur, the two Force bits,
            /// DSNFluxIllimite, DSNEasy, SuiviEDI and LegalPlus, so those are granted only by tags,
            /// the SaveAED.txt marker or the DSNEasy config key.
            /// </summary>
            Toutes = AccesGrille | AccesEditeur | AccesCalculs | SupprimerDossier | EnregistrerDeclarationSurDisque
                | ImportDADSU | DetailMontants | Actualiser | Regenerer | Remplacer | Reinitialiser
                | ImprimerControleMtPaie | EnvoiDADSU | AED | ImprimerComparateurDADSU | ImprimerSyntheseDADSU
                | DSNDepot
        }

        #endregion Options

        #region public functions

        #region API pour paie local

        /// <summary>
        /// True for access to administrator options
        /// </summary>
        private static bool _estAdministrateur => _options.HasFlag(_option.Administrateur);

        private static bool _toutes => (_options & _option.Toutes) != 0;

        public static bool Force_GarderXmlImport => _options.HasFlag(_option.ForceGarderXmlImport);

        public static bool Force_EnregistrerDeclarationSurDisque => _options.HasFlag(_option.ForceEnregistrerDeclarationSurDisque);

        public static bool Autorise_AccesGrille => _options.HasFlag(_option.AccesGrille);

        public static bool Autorise_AccesEditeur => _options.HasFlag(_option.AccesEditeur);

        public static bool Autorise_AccesCalculs => _options.HasFlag(_option.AccesCalculs);

        /// <summary>
        /// Administrator rights grant deletion even when SAGE_DS_BASE or SAGE_DS_AVANCE removed it.
        /// </summary>
        public static bool Autorise_SupprimerDossier => _options.HasFlag(_option.SupprimerDossier) || _estAdministrateur;

        /// <summary>
        /// The KEEPFILE-independent force bit from the SAVE tag or SaveAED.txt also grants saving
        /// when the normal right was removed.
        /// </summary>
        public static bool Autorise_EnregistrerDeclarationSurDisque => _options.HasFlag(_option.EnregistrerDeclarationSurDisque) || _options.HasFlag(_option.ForceEnregistrerDeclarationSurDisque);

        public static bool Autorise_ImportDADSU => true;

        public static bool Autorise_DetailMontants => _options.HasFlag(_option.DetailMontants);

        public static bool Autorise_Actualiser => _options.HasFlag(_option.Actualiser);

        public static bool Autorise_Regenerer => _options.HasFlag(_option.Regenerer);

        public static bool Autorise_Remplacer => _options.HasFlag(_option.Remplacer);

        public static bool Autorise_Reinitialiser => _options.HasFlag(_option.Reinitialiser);

        public static bool Autorise_ImprimerMtPaie => _options.HasFlag(_option.ImprimerControleMtPaie);

        public static bool Autorise_ImprimerComparateurDADSU => _options.HasFlag(_option.ImprimerComparateurDADSU);

        public static bool Autorise_ImprimerSyntheseDADSU => _options.HasFlag(_option.ImprimerSyntheseDADSU);

        public static bool Autorise_Envoyer => _options.HasFlag(_option.EnvoiDADSU);

        /// <summary>
        /// Always false in online mode, whatever the bit says.
        /// </summary>
        public static bool Autorise_ImportV08R10 => _options.HasFlag(_option.ImportV08R10) && !HelperSystemConfig.IsDsOnline;

        public static bool Autorise_AED => _options.HasFlag(_option.AED);

        [Obsolete("Variable static residuelle")]
        public static bool AppelCOM = false;

        /// <summary>
        /// Always true for the TypeMarque.Ciel brand, whatever the tags say.
        /// </summary>
        public static bool Autorise_DSNEasy => _options.HasFlag(_option.DSNEasy) || (Marque == TypeMarque.Ciel);

        /// <summary>
        /// Checks the file system on every access, so adding or removing GarderEspaces.txt takes
        /// effect without a restart.
        /// </summary>
        public static bool GarderBlancGeneration => File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\GarderEspaces.txt");

        public static bool Autorise_LegalPlus
        {
            get
            {
                // LegalPlus is restricted only for the PME product: any other or missing PRODUIT
                // gives true, and PME needs the LEGALPLUS tag.
                if (!EstMarqueOptions_PME)
                {
                    return true;
                }
                else
                {
                    return _options.HasFlag(_option.LegalPlus);
                }
            }
        }

        /// <summary>
        /// These are exact, case-sensitive comparisons with the PRODUIT tag; before SetOptions
        /// runs, or without that tag, they are all false.
        /// </summary>
        public static bool EstMarqueOptions_PE => _marqueOptions == Value_Marque_PE;

        public static bool EstMarqueOptions_PME => _marqueOptions == Value_Marque_PME;

        /// <summary>
        /// The I7 version code comes from the VERSION tag; SetOptions pins AnneeDADSU for PME when
        /// this is false.
        /// </summary>
        public static bool EstMarqueOptions_PMEi7 => EstMarqueOptions_PME && _versionOptions == "I7";

        public static bool EstMarqueOptions_ExpertComptable => _marqueOptions == "EC_PS";

        private static VersionDSN? ps = null;

        public static VersionDSN? VersionNormeDemandee
        {
            get => ps;
            set => ps = value;
        }

        private static bool phase3Active = false;

        public static bool Phase3Active
        {
            get => phase3Active;
            set => phase3Active = value;
        }

        public static VersionDSN PhaseActive => DSNPaieHelper.GetVersionDSNFromVersionCahier(DSNVersion.NormeDSNDefaut);

        public static bool DemandeDsnVersion
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// As with Autorise_EnregistrerDeclarationSurDisque, the force-save bit also grants
        /// depositing.
        /// </summary>
        public static bool Autorise_DSNDepot => _options.HasFlag(_option.DSNDepot) || (_options.HasFlag(_option.ForceEnregistrerDeclarationSurDisque));

        public static bool EstDSNFluxIllimite => _options.HasFlag(_option.DSNFluxIllimite);

        public static bool Autorise_SageUpdate => EstMarqueOptions_PE || EstMarqueOptions_PME;

        /// <summary>
        /// Requires the PE or PME product and a false answer from the UpdateSettings never-ask
        /// setting.
        /// </summary>
        public static bool EstSageUpdateActif => Autorise_SageUpdate && !UpdateSettings.Instance.GetAutoUpdateNeverAsk();

        /// <summary>
        /// Vérifie si la société courante est compatible avec le pilotage EDI
        /// </summary>
        /// <returns>True si la société courantes est compatible</returns>
        public static bool SuiviEDIActive => _options.HasFlag(_option.SuiviEDI);

        /// <summary>
        /// Per-process cache for PiloteAzure, filled the first time a non-null manager is passed
        /// and never reset here.
        /// </summary>
        private static bool? suiviEDIActiveSociete = null;

        public static bool PiloteAzure(IPaieMainManager mainManager)
        {
            try
            {
                // Online mode or a PiloteEDI.txt marker in the base directory gives true before
                // the cache is consulted, and this result is not cached.
                if (HelperSystemConfig.IsDsOnline || File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\PiloteEDI.txt"))
                {
                    return true;
                }

                // Once cached, the value is returned for every later call, even with a different
                // mainManager.
                if (suiviEDIActiveSociete != null)
                {
                    return suiviEDIActiveSociete.Value;
                }

                // The company flag counts only when the SUIVIEDI tag also granted SuiviEDI; with a
                // null manager the method returns false and caches nothing.
                if (mainManager != null)
                {
                    suiviEDIActiveSociete = SuiviEDIActive && mainManager.DossierManager.Societe.SuiviEDIActive;
                    return suiviEDIActiveSociete.Value;
                }

                return false;   // Le cas standard en DS externe : On utilise la valeur de PAL
            }
            catch
            {
                // Any exception, for example while reading the company from DossierManager, is
                // reported as false and leaves the cache unchanged.
                return false;
            }
        }

        public static int GetTopCount()
        {
            // The config key overrides the per-database default, so DS.TopCount=200 gives 200 on
            // either database type.
            if (PaieDesktopManager.TypeSGBD == TypeSGBD.MicrosoftSqlServer)
            {
                return SctConfiguration.GetIntValue(Key_TopCount, DefaultCBaseValue_TopCount);
            }

            return SctConfiguration.GetIntValue(Key_TopCount, DefaultSQLValue_TopCount);
        }

        /// <summary>
        /// Sets SbfCacheConfigContainer.QueryChunkSize from GetTopCount, so it depends on
        /// PaieDesktopManager.TypeSGBD being known when it runs.
        /// </summary>
        public static void InitSpecificSettings()
        {
            // Initialize TopCount
            SbfCacheConfigContainer.QueryChunkSize = GetTopCount();
        }

        public static bool AutoriseImportINS()
        {
            // Off unless the DS.ImportINS key says otherwise; read on every call.
            return SctConfiguration.GetBooleanValue(Key_ImportINS, false);
        }

        #endregion API pour paie local

        #endregion public functions
    }
}
