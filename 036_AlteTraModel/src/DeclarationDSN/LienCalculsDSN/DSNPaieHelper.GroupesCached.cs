/*
 * Reads and writes per-establishment DSN settings that are stored as text rubriques on the DADSU
 * establishment record, and finds or builds the cached DSN groups that a declaration keeps, keyed
 * by group number and key. Boolean settings are stored as bool.TrueString or bool.FalseString, and
 * the split of payments into fractions is packed into one 19-character string. Each getter fetches
 * its rubrique through PaieQueriesHelper. Each Update method creates the rubrique through
 * DeclarationDADSUManager when none exists yet, then overwrites its Valeur. The file also decides
 * whether an employee is left out of or forced into a declaration, and derives the fee-beneficiary
 * period from the cessation date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Salaries;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public static partial class DSNPaieHelper
    {
        #region Variables057 issues des Méthodes Complémentaires - Etablissements (communes à toutes les déclarations sociales) - Tableau "S002-Paramètres établissement DSN"

        /// <summary>
        /// Turns the mixed-establishment rubrique into a bool. Only an exact, case-sensitive match
        /// with bool.TrueString ("True") yields true. When the rubrique is absent, the company-wide
        /// DSNEntrepriseMixte flag is used instead of false.
        /// </summary>
        private static bool _getValeurEtablissementMixte(IEtablissementDADSURubrique variable, IPaieMainManager mainManager)
        {
            if (variable != null)
            {
                // Any other stored text, including "true" in lower case or an empty string, yields
                // false here; the fallback below is not used in that case.
                return variable.Valeur == bool.TrueString;
            }
            else
            {
                // Par défaut, on prend l'info de la société
                return mainManager.DossierManager.Societe.DSNEntrepriseMixte;
            }
        }

        /// <summary>
        /// Read path for the mixed flag: fetch the rubrique in read mode (pourModification false),
        /// then apply the default rule. The établissement must be non-null, because its
        /// EtablissementDADSU is read before any check.
        /// </summary>
        public static bool GetEtablissementMixte(IEtablissement etablissement, IPaieMainManager mainManager)
        {
            IEtablissementDADSURubrique variable = _getValeurDADSUEtablissementMixte(etablissement.EtablissementDADSU, mainManager, false);
            return _getValeurEtablissementMixte(variable, mainManager);
        }
        /// <summary>
        /// Writes the mixed flag in the same text form that _getValeurEtablissementMixte reads
        /// back. A null rubrique is replaced by a new one bound to idEtablissementDadsu and to the
        /// _variableEtablissementMixte number before the value is written.
        /// </summary>
        private static void UpdateEtablissementMixte(IEtablissementDADSURubrique valeurEtablissementMixte, Guid idEtablissementDadsu, bool etablissementMixte, IPaieMainManager mainManager)
        {
            if (valeurEtablissementMixte == null)
            {
                // The new rubrique is only held in the local parameter here. The caller never
                // receives it back, so whether it is kept depends on
                // CreateEtablissementDADSURubrique.
                valeurEtablissementMixte = mainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
                valeurEtablissementMixte.IdEtablissementDADSU = idEtablissementDadsu;
                valeurEtablissementMixte.Numero = _variableEtablissementMixte;
            }
            valeurEtablissementMixte.Valeur = etablissementMixte ? bool.TrueString : bool.FalseString;
        }

        /// <summary>
        /// Returns true as soon as one establishment is mixed and matches the optional DSN type
        /// filter; a null filter accepts any type. It builds a full InfoEtablissement for every
        /// establishment first, so each call reads all establishments again.
        /// </summary>
        private static bool _existeEtablissmentMixte(TypeDeclarationDSNEtablissement? typeDsnMensuelle, IPaieMainManager mainManager)
        {
            List<InfoEtablissement> infosEtablissement = GetInfosEtablissements(mainManager);

            foreach (InfoEtablissement infoEtablissement in infosEtablissement)
            {
                if (infoEtablissement.EtablissementMixte)
                {
                    // Example: with filter Normale, a mixed establishment whose TypeDsnMensuelle
                    // is a different value is skipped; with filter null the same establishment
                    // returns true.
                    if (!typeDsnMensuelle.HasValue || infoEtablissement.TypeDsnMensuelle == typeDsnMensuelle)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// True when any establishment is mixed, whatever its monthly DSN type.
        /// </summary>
        public static bool ExisteEtablissementMixte(IPaieMainManager mainManager)
        {
            return _existeEtablissmentMixte(null, mainManager);
        }

        /// <summary>
        /// True only when a mixed establishment is also declared with the Normale monthly DSN type.
        /// </summary>
        public static bool ExisteEtablissementADeclarerNormalMixte(IPaieMainManager mainManager)
        {
            return _existeEtablissmentMixte(TypeDeclarationDSNEtablissement.Normale, mainManager);
        }
        #endregion

        #region Variables059 issues des Méthodes Complémentaires - Etablissements (communes à toutes les déclarations sociales) - Tableau "S002-Paramètres établissement DSN"

        /// <summary>
        /// Returns the tax-exemption rubrique of a DADSU establishment, or null when the
        /// establishment is null or has no such rubrique. pourModification is passed through to the
        /// query unchanged.
        /// </summary>
        private static IEtablissementDADSURubrique GetValeurDADSUEtabExonerationTA(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager, bool pourModification)
        {
            IEtablissementDADSURubrique variable = null;
            if (etablissementDADSU != null)
            {
                variable = PaieQueriesHelper.GetEtablissementDADSURubrique(_variableExonerationTA, etablissementDADSU, mainManager, pourModification);
            }
            return variable;
        }

        /// <summary>
        /// Unlike the mixed flag, a missing exemption rubrique has no company-level default and
        /// simply reads as false.
        /// </summary>
        public static bool GetEtabExonerationTA(IEtablissement etablissement, IPaieMainManager mainManager)
        {
            IEtablissementDADSURubrique variable = GetValeurDADSUEtabExonerationTA(etablissement.EtablissementDADSU, mainManager, false);

            // True requires both a stored rubrique and a Valeur exactly equal to bool.TrueString.
            return ((variable != null) && (variable.Valeur == bool.TrueString));
        }

        /// <summary>
        /// Same create-if-missing then overwrite pattern as UpdateEtablissementMixte, using the
        /// _variableExonerationTA number, so GetEtabExonerationTA can read the value back.
        /// </summary>
        private static void UpdateExonerationTA(IEtablissementDADSURubrique valeurExonerationTA, Guid idEtablissementDadsu, bool exonerationTA, IPaieMainManager mainManager)
        {
            if (valeurExonerationTA == null)
            {
                valeurExonerationTA = mainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
                valeurExonerationTA.IdEtablissementDADSU = idEtablissementDadsu;
                valeurExonerationTA.Numero = _variableExonerationTA;
            }
            valeurExonerationTA.Valeur = exonerationTA ? bool.TrueString : bool.FalseString;
        }
        #endregion

        #region Variables060 issues des Méthodes Complémentaires - Etablissements (communes à toutes les déclarations sociales) - Tableau "S002-Paramètres établissement DSN"

        #region paramètre d'échéance 

        /// <summary>
        /// The general and agricultural schemes each have their own rubrique name, and both go
        /// through the shared lookup below.
        /// </summary>
        private static IEtablissementDADSURubrique _getValeurDADSUEtablissementFractionsRegimeGeneral(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager, bool pourModification)
        {
            return _getValeurDADSUEtablissementFractionsRegime(etablissementDADSU, "XDSN_EtbFractionsGeneral", mainManager, pourModification);
        }
        private static IEtablissementDADSURubrique _getValeurDADSUEtablissementFractionsRegimeAgricole(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager, bool pourModification)
        {
            return _getValeurDADSUEtablissementFractionsRegime(etablissementDADSU, "XDSN_EtbFractionsAgricole", mainManager, pourModification);
        }
        /// <summary>
        /// Common lookup for a fractions rubrique by name. A null DADSU establishment gives null
        /// without querying.
        /// </summary>
        private static IEtablissementDADSURubrique _getValeurDADSUEtablissementFractionsRegime(IEtablissementDADSU etablissementDADSU, string variableEtablissementFractions,
                                                                                                    IPaieMainManager mainManager, bool pourModification)
        {
            IEtablissementDADSURubrique variable = null;
            if (etablissementDADSU != null)
            {
                variable = PaieQueriesHelper.GetEtablissementDADSURubrique(variableEtablissementFractions, etablissementDADSU, mainManager, pourModification);
            }
            return variable;
        }
        /// <summary>
        /// Copies up to the first nine characters into the flag array in place. Any character other
        /// than '0' counts as true, and slots beyond the string's length keep their previous value.
        /// </summary>
        private static void _getNumeroFractionFromString(string fractionsString, ref bool[] _fractions)
        {
            // The bound of 9 keeps writes inside the nine-slot arrays even when a longer string is
            // passed.
            for (int i = 0; i < fractionsString.Length && i < 9; ++i)
            {
                _fractions[i] = (fractionsString[i] != '0');
            }
        }
        /// <summary>
        /// Decodes the packed fractions value. The layout is one leading digit for the number of
        /// fractions, then nine flags for the general scheme and nine for the agricultural scheme.
        /// Example: "3101010000000000000" gives nbFractions 3, general flags on slots 0, 2 and 4,
        /// and no agricultural flags. The variable must be non-null with at least one character in
        /// Valeur. typeEcheanceDeclaration is not read.
        /// </summary>
        private static void _getFractionnementFromValeurEtablissementFraction(IEtablissementDADSURubrique variable, TypeEcheanceDeclarationEtablissement typeEcheanceDeclaration, ref int nbFractions, ref bool[][] fractions)
        {
            // A null array is replaced by two nine-slot arrays, all false, so the parsing below
            // always has both rows to write into. A non-null array passed in is updated in place,
            // and its old values survive wherever the string does not overwrite them.
            if (fractions == null)
            {
                fractions = new bool[][] { new bool[] { false, false, false, false, false, false, false, false, false }, new bool[] { false, false, false, false, false, false, false, false, false } };
            }
            // Only the first character is parsed, so a count of 10 or more cannot be read back
            // from this format.
            string valeurString = variable.Valeur.Substring(0, 1);
            // A non-digit first character falls back to one fraction paid at the first slot of
            // both schemes.
            if (int.TryParse(valeurString, out nbFractions) == false)
            {
                // Par défaut 1 fraction en fin de mois
                nbFractions = 1;
                fractions[0][0] = true;
                fractions[1][0] = true;
            }
            else
            {
                // Flags are read only when the full general block is present (1 + 9 characters). A
                // value such as "2" alone sets the count and leaves the flags untouched.
                if (variable.Valeur.Length >= 10)
                {
                    // Characters 1 to 9 hold the general scheme flags.
                    string fractionsString = variable.Valeur.Substring(1, 9);
                    _getNumeroFractionFromString(fractionsString, ref fractions[0]);
                    if (variable.Valeur.Length >= 19)
                    {
                        // Characters 10 to 18 hold the agricultural scheme flags, read only when
                        // all 19 characters are present.
                        string fractionsStringRegimeAgricole = variable.Valeur.Substring(10, 9);
                        _getNumeroFractionFromString(fractionsStringRegimeAgricole, ref fractions[1]);
                    }
                }
            }
        }
        /// <summary>
        /// Encodes the count and both flag rows into the layout that
        /// _getFractionnementFromValeurEtablissementFraction reads. A null rubrique is first
        /// created under nomVariable for the given DADSU establishment. fractions must hold two
        /// rows of at least nine entries.
        /// </summary>
        private static void UpdateFractionnement(IEtablissementDADSURubrique variable, string nomVariable,
                                                    Guid idEtablissementDadsu, int nbFractions, bool[][] fractions, IPaieMainManager mainManager)
        {
            if (variable == null)
            {
                variable = mainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
                variable.IdEtablissementDADSU = idEtablissementDadsu;
                variable.Numero = nomVariable;
            }
            // The capacity of 19 matches one count digit plus 2 × 9 flags. It is only an initial
            // size, not a limit.
            var sb = new StringBuilder(19);
            // The count is written in decimal. The reader keeps only the first character, so the
            // round trip holds for counts 0 to 9.
            sb.Append(nbFractions);
            // Row 0 (general) is written before row 1 (agricultural), the same order the reader
            // expects. Example: count 2 with general slots 0 and 4 set gives
            // "2100010000000000000".
            for (int j = 0; j < 2; j++)
            {
                for (int i = 0; i < 9; i++)
                {
                    sb.Append(fractions[j][i] ? "1" : "0");
                }
            }
            // The previous value is fully replaced, so both schemes must be supplied even when
            // only one changes.
            variable.Valeur = sb.ToString();
        }
        #endregion

        /// <summary>
        /// Returns the cessation-date rubrique "XDSN_EtbCessation", or null when the DADSU
        /// establishment is null or has none.
        /// </summary>
        public static IEtablissementDADSURubrique GetValeurDADSUCessation(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager, bool pourModification)
        {
            IEtablissementDADSURubrique variable = null;
            if (etablissementDADSU != null)
            {
                variable = PaieQueriesHelper.GetEtablissementDADSURubrique("XDSN_EtbCessation", etablissementDADSU, mainManager, pourModification);
            }
            return variable;
        }
        /// <summary>
        /// Stores the cessation date as text through DADSUDateHelper.
        /// GetDateDeclarationHonorairesBeneficiaires reads it back with the matching
        /// StringToNullableDateTime.
        /// </summary>
        private static void UpdateCessation(IEtablissementDADSURubrique variable, Guid idEtablissementDadsu, DateTime? Cessation, IPaieMainManager mainManager)
        {
            if (variable == null)
            {
                variable = mainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
                variable.IdEtablissementDADSU = idEtablissementDadsu;
                variable.Numero = "XDSN_EtbCessation";
            }
            variable.Valeur = DADSUDateHelper.NullableDateTimeToString(Cessation);
        }
        #endregion

        #region Methodes pour renseigner les informations sur établissement
        /// <summary>
        /// Builds one InfoEtablissement per establishment, in the order
        /// DossierManager.GetAllEtablissements returns them. The result is the list that
        /// SetInfosEtablissements expects back.
        /// </summary>
        public static List<InfoEtablissement> GetInfosEtablissements(IPaieMainManager mainManager)
        {
            var retour = new List<InfoEtablissement>();
            foreach (IEtablissement etablissement in mainManager.DossierManager.GetAllEtablissements())
            {
                retour.Add(new DSNPaieHelper.InfoEtablissement(etablissement, mainManager));
            }
            return retour;
        }
        /// <summary>
        /// Saves edited establishment information by calling Update on each item of a list built by
        /// GetInfosEtablissements.
        /// </summary>
        public static void SetInfosEtablissements(object dataSource, IPaieMainManager mainManager)
        {
            // dataSource must be a List<InfoEtablissement>. With any other type the as cast gives
            // null and the loop throws a NullReferenceException.
            List<InfoEtablissement> infosEtablissement = dataSource as List<InfoEtablissement>;
            foreach (InfoEtablissement infoEtablissement in infosEtablissement)
            {
                infoEtablissement.Update(mainManager);
            }
        }

        #endregion

        #region Méthodes pour renseigner les informations relatives à la CVAE
        /// <summary>
        /// Sets the CVAE start and end dates on the DSN settings inside one transaction scope. A
        /// null date clears the stored date.
        /// </summary>
        public static void SetInfosCvaeDate(DateTime? debut, DateTime? fin, IPaieMainManager mainManager)
        {
            using (var tran = new Valdera.Kernel.Meta.UbiTransactionScope(mainManager))
            {

                // The CVAE settings object is created on first use, so the property assignments
                // below always have a target.
                if (mainManager.DeclarationDSNManager.ParametrageDSNCVAE == null)
                {
                    mainManager.DeclarationDSNManager.CreateParametrageDSNCVAE();
                }
                mainManager.DeclarationDSNManager.ParametrageDSNCVAE.DateDebut = debut.HasValue ? new UbiDate(debut.Value) : null;
                mainManager.DeclarationDSNManager.ParametrageDSNCVAE.DateFin = fin.HasValue ? new UbiDate(fin.Value) : null;

                // Commit is the last step inside the using block, so both dates are committed
                // together after the object has been created if needed.
                tran.Commit();
            }
        }
        #endregion

        #region Méthodes complémentaires liées aux groupesCached

        /// <summary>
        /// Fixed group number used with DSNGroupeCle.CleEnvoi to find the sending group.
        /// </summary>
        private static string _getNumeroGroupeCachedEnvoi()
        {
            return "S10.G00.00";
        }

        /// <summary>
        /// Finds the single sending group in the cache by number and key. When it is missing and
        /// withCreate is true, a new unattached instance carrying that number and key is returned;
        /// it is not inserted into groupesCached here. With withCreate false a miss returns null. A
        /// null cache skips the lookup.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedEnvoi(ListDSNGroupesCached groupesCached, bool withCreate = true)
        {
            string cleEnvoi = DSNGroupeCle.CleEnvoi;
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle(_getNumeroGroupeCachedEnvoi(), cleEnvoi);
            }

            // This creation step also runs when groupesCached is null, so callers with no cache
            // still get a fresh group by default.
            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = _getNumeroGroupeCachedEnvoi();
                dsnGroupeCached.Cle = cleEnvoi;
            }
            return dsnGroupeCached;
        }

        private static string _getNumeroGroupeCachedDeclaration()
        {
            return "S20.G00.05";
        }

        /// <summary>
        /// Same lookup-or-create pattern as the sending group, keyed by the declaration group
        /// number and DSNGroupeCle.CleDeclaration.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedDeclaration(ListDSNGroupesCached groupesCached, bool withCreate = true)
        {
            string cleDeclaration = DSNGroupeCle.CleDeclaration;
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle(_getNumeroGroupeCachedDeclaration(), cleDeclaration);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = _getNumeroGroupeCachedDeclaration();
                dsnGroupeCached.Cle = cleDeclaration;
            }
            return dsnGroupeCached;
        }

        private static string _getNumeroGroupeCachedEntreprise()
        {
            return "S21.G00.06";
        }

        /// <summary>
        /// Same lookup-or-create pattern for the company group, with the fixed key
        /// DSNGroupeCle.CleEntreprise.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedEntreprise(ListDSNGroupesCached groupesCached, bool withCreate = true)
        {
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle(_getNumeroGroupeCachedEntreprise(), DSNGroupeCle.CleEntreprise);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = _getNumeroGroupeCachedEntreprise();
                dsnGroupeCached.Cle = DSNGroupeCle.CleEntreprise;
            }
            return dsnGroupeCached;
        }

        /// <summary>
        /// This number getter is public, unlike the sending, declaration and company ones, so other
        /// code can search establishment groups by number.
        /// </summary>
        public static string GetNumeroGroupeCachedEtablissement()
        {
            return "S21.G00.11";
        }

        /// <summary>
        /// Lookup-or-create for the establishment group. Unlike the groups above, withCreate has no
        /// default and must be given.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedEtablissement(ListDSNGroupesCached groupesCached, bool withCreate)
        {
            string cleEtablissement = DSNGroupeCle.CleEtablissement;
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedEtablissement(), cleEtablissement);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = GetNumeroGroupeCachedEtablissement();
                dsnGroupeCached.Cle = cleEtablissement;
            }
            return dsnGroupeCached;
        }

        /// <summary>
        /// Decides whether an employee is left out of the declaration being built. Signalement
        /// declarations never exclude anyone. A Non or AutreFraction choice always excludes. In a
        /// later fraction only an explicit Oui keeps the employee. Example: in a later fraction an
        /// employee with no group entry is excluded, while in a first fraction the same employee is
        /// kept.
        /// </summary>
        public static bool SalarieEstExcluDeclaration(IDSNAncetre dsnStockee, IDSNGroupeSalarie dsnGroupeSalarie)
        {
            /*
               Sont systématiquement déclarés :
                    * tous les salariés pour une déclaration de signalement
            */
            if (DeclarationEstSignalement(dsnStockee))
                return false;

            /*
               Sont systématiquement non déclarés : 
                    * les salariés DEJA déclarées pour la déclaration en cours 
                    * les salariés pour lesquels l'utilisateur a choisi le code "NON"
                    * les salariés pour lesquels l'utilisateur a choisi le code "AUTRE FRACTION"
                    * les salariés qui ont été déclarés dans d'autres fractions
            */
            if (dsnGroupeSalarie != null)
            {
                // This check comes before the fraction test, so Non and AutreFraction exclude in
                // first fractions too.
                if (dsnGroupeSalarie.Declare == DeclareEnum.Non || dsnGroupeSalarie.Declare == DeclareEnum.AutreFraction)
                { 
                    return true;
                }
            }

            // A non-null DSNPremiereFraction marks this DSN as a later fraction. A stored DSN that
            // is not an IDSNMensuelle makes the cast give null and this line throw.
            if ((dsnStockee as IDSNMensuelle).DSNPremiereFraction != null)
            {
                if (dsnGroupeSalarie == null || dsnGroupeSalarie.Declare != DeclareEnum.Oui)
                { 
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether an employee must be declared regardless of other rules. A DSN whose
        /// nature is Normale never forces anyone, even a signalement or an Oui choice. For any
        /// other nature, a signalement or an explicit Oui forces the employee in.
        /// </summary>
        public static bool SalarieDeclarationForcee(DSNPaie dsnPaie, IDSNGroupeSalarie dsnGroupeSalarie)
        {
            /*
               Sont systématiquement déclarés :
                    * tous les salariés pour une déclaration de signalement
                    * les salariés pour lesquels l'utilisateur a choisi le code "OUI FORCE"
            */
            if (dsnPaie.DSNNature == NatureDSN.Normale)
                return false;

            // Reached only for non-Normale natures, because of the early return above.
            if (DeclarationEstSignalement(dsnPaie.DSNStockee))
            {
                return true;
            }
            // A null group entry is never forced outside a signalement.
            if (dsnGroupeSalarie != null && dsnGroupeSalarie.Declare == DeclareEnum.Oui)
            {
                return true;
            }
            return false;
        }

        #region Liées aux salariés

        /// <summary>
        /// Fixed group number shared by both employee lookups below.
        /// </summary>
        internal static string GetNumeroGroupeCachedSalarie()
        {
            return "S21.G00.30";
        }

        /// <summary>
        /// Common employee lookup-or-create by number and a key computed from the employee. The new
        /// instance is returned without being inserted into groupesCached.
        /// </summary>
        private static DSNGroupeCached _getDSNGroupeCachedSalarie(string cle, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedSalarie(), cle);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = GetNumeroGroupeCachedSalarie();
                dsnGroupeCached.Cle = cle;
            }
            return dsnGroupeCached;
        }


        /// <summary>
        /// Overload for payroll-computation employee records. It relies on
        /// DSNGroupeCle.CalculeCle(FDSNSalarie) producing the same key as the ISalarie overload for
        /// the same person, so both find the same cached group.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedSalarie(FDSNSalarie salarie, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            return _getDSNGroupeCachedSalarie(DSNGroupeCle.CalculeCle(salarie), groupesCached, withCreate);
        }

        /// <summary>
        /// Overload for model employees. Only the key computation differs from the one above.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedSalarie(ISalarie salarie, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            return _getDSNGroupeCachedSalarie(DSNGroupeCle.CalculeCle(salarie), groupesCached, withCreate);
        }

        /// <summary>
        /// Computes the payroll period for an employee. The end is always finPeriode. The start
        /// depends on the employee's DECALAGE_PAIE rubrique as it stands at that end date. With an
        /// offset, the year starts on 1 December of the previous year; without one, it starts on 1
        /// January of the end date's year.
        /// </summary>
        public static DeclarationsHelper.Periode SalarieDatesPeriodeSelonDecalagePaie(UbiDate debutPeriode,
                                                                    UbiDate finPeriode,
                                                                    IPaieMainManager mainManager,
                                                                    ISalarie salarieEnCours,
                                                                    List<DADSUPaieHelper.ValeurDADSU> valeursDADSUSalarieCours)
        {
            DeclarationsHelper.Periode datePeriode = new DeclarationsHelper.Periode();
            datePeriode.FinPeriode = finPeriode;
            // The rubrique is looked up at the period end, so a change of offset during the year
            // takes effect from its effective date. The values of valeursDADSUSalarieCours are
            // passed in to avoid reloading them.
            DADSUPaieHelper.ValeurDADSU valeurDecalage = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieEnCours.SalarieDADSU, "DECALAGE_PAIE", datePeriode.FinPeriode, valeursDADSUSalarieCours);
            // A missing rubrique, or the value "01", means no offset. Any other stored code means
            // payroll is offset.
            bool decalagePaie = valeurDecalage != null && string.Compare(valeurDecalage.Valeur, "01") != 0; // Sans décalage  
            if (decalagePaie)
            {
                // Example: a start in March of year N gives 1 December of N-1, while a start in
                // December of N gives 1 December of N. The offset year is therefore the one that
                // begins in the current or previous December.
                datePeriode.DebutPeriode = debutPeriode.Month < 12 ? new UbiDate(debutPeriode.Year - 1, 12, 1) : new UbiDate(debutPeriode.Year, 12, 1);
            }
            else
            {
                // Without an offset, the start comes from finPeriode and not from debutPeriode, so
                // debutPeriode is not used on this path.
                datePeriode.DebutPeriode = datePeriode.FinPeriode.BegOfYear;
            }

            return datePeriode;
        }

        /// <summary>
        /// True when the employee has no exit date or left outside the period computed by
        /// SalarieDatesPeriodeSelonDecalagePaie. An employee with no exit date therefore counts as
        /// outside the period too.
        /// </summary>
        public static bool SalarieSortiHorsPeriodePaie(UbiDate dateSortie,
                                                        UbiDate debutPeriode,
                                                        UbiDate finPeriode,
                                                        IPaieMainManager mainManager,
                                                        ISalarie salarieEnCours,
                                                        List<DADSUPaieHelper.ValeurDADSU> valeursDADSUSalarieCours)
        {
            DeclarationsHelper.Periode datePeriode = SalarieDatesPeriodeSelonDecalagePaie(debutPeriode,
                                                                        finPeriode,
                                                                        mainManager,
                                                                        salarieEnCours,
                                                                        valeursDADSUSalarieCours);
            // The null test must come first, because IsBetween is called on dateSortie.
            return (dateSortie == null || !dateSortie.IsBetween(datePeriode.DebutPeriode, datePeriode.FinPeriode));
        }

        #endregion

        #region Liées aux contrats de travail

        internal static string GetNumeroGroupeCachedSalarieContratTravail()
        {
            return "S21.G00.40";
        }

        /// <summary>
        /// Lookup-or-create by number and key for contracts. The public overload below looks
        /// contracts up by InstanceId instead.
        /// </summary>
        private static DSNGroupeCached _getDSNGroupeCachedSalarieContratTravail(string cle, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedSalarieContratTravail(), cle);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = GetNumeroGroupeCachedSalarieContratTravail();
                dsnGroupeCached.Cle = cle;
            }
            return dsnGroupeCached;
        }

        /// <summary>
        /// Contract groups are matched on the contract's InstanceId rather than on number and key.
        /// The key is still computed and stored on a new group so that it carries the same data as
        /// groups found by key.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedSalarieContratTravail(IDSNGroupeSalarieContratTravail contratTravail, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            string cle = DSNGroupeCle.CalculeCle(contratTravail);
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                // FindInstanceId does not filter on the contract group number, so the match rests
                // on InstanceId alone.
                dsnGroupeCached = groupesCached.FindInstanceId(contratTravail.InstanceId);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = GetNumeroGroupeCachedSalarieContratTravail();
                // Copying InstanceId links the new group to the contract, so a later lookup
                // through FindInstanceId can find it once it is in the cache.
                dsnGroupeCached.Cle = cle;
                dsnGroupeCached.InstanceId = contratTravail.InstanceId;
            }
            return dsnGroupeCached;
        }

        #endregion

        #region Liées aux absences

        internal static string GetNumeroGroupeCachedSalarieAbsence()
        {
            return "S21.G00.65";
        }

        private static DSNGroupeCached _getDSNGroupeCachedSalarieAbsence(string cle, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedSalarieAbsence(), cle);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = GetNumeroGroupeCachedSalarieAbsence();
                dsnGroupeCached.Cle = cle;
            }
            return dsnGroupeCached;
        }

        /// <summary>
        /// Same pattern as contracts: absences are matched on InstanceId, and a new group stores
        /// the absence's number, computed key and InstanceId.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedSalarieAbsence(IDSNGroupeSalarieAbsence absence, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            string cle = DSNGroupeCle.CalculeCle(absence);
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                // As with contracts, the lookup ignores number and key and relies only on the
                // absence's InstanceId.
                dsnGroupeCached = groupesCached.FindInstanceId(absence.InstanceId);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = GetNumeroGroupeCachedSalarieAbsence();
                dsnGroupeCached.Cle = cle;
                dsnGroupeCached.InstanceId = absence.InstanceId;
            }
            return dsnGroupeCached;
        }
        #endregion

        #region Liées aux droits supplémentaires acquis

        internal static string GetNumeroGroupeCachedDroitsSupplementairesAcquis()
        {
            return "S89.G00.67";
        }

        /// <summary>
        /// Returns the additional-rights group, which has no per-item key: both the lookup and a
        /// new group use a null Cle. At most one group is reachable this way, while
        /// GetAllDSNGroupesCachedDroitsSupplementairesAcquis below returns every group with that
        /// number.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedDroitsSupplementaires(ListDSNGroupesCached groupesCached, bool withCreate)
        {
            // The key stays null on purpose, so the lookup matches the group stored with a null
            // key.
            string cle = null;
            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedDroitsSupplementairesAcquis(), cle);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = GetNumeroGroupeCachedDroitsSupplementairesAcquis();
                dsnGroupeCached.Cle = cle;
            }
            return dsnGroupeCached;
        }

        /// <summary>
        /// Returns every group with the additional-rights number. A null cache gives an empty list,
        /// never null.
        /// </summary>
        public static ListDSNGroupesCached GetAllDSNGroupesCachedDroitsSupplementairesAcquis(ListDSNGroupesCached groupesCached)
        {
            if (groupesCached != null)
            {
                return groupesCached.FindAllByNumero(GetNumeroGroupeCachedDroitsSupplementairesAcquis());
            }
            return new ListDSNGroupesCached();
        }
        #endregion

        #region Liées aux lieux de travail

        internal static string GetNumeroGroupeCachedLieuTravail()
        {
            return "S21.G00.85";
        }

        /// <summary>
        /// Finds or creates a work-location group. The key comes from the contract's location link
        /// when one is given, otherwise from the plain work location. One of the two must be
        /// non-null for the key computation.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedLieuTravail(ISalarieContratTravailDSNLieuTravail lieuTravailContratTravail, ILieuTravail lieuTravail, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            string cle = null;
            // The contract-specific link takes priority, so the same location used by two
            // contracts can give two separate groups.
            if (lieuTravailContratTravail != null)
            {
                cle = DSNGroupeCle.CalculeCle(lieuTravailContratTravail);
            }
            else
            {
                cle = DSNGroupeCle.CalculeCle(lieuTravail);
            }          

            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedLieuTravail(), cle);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = GetNumeroGroupeCachedLieuTravail();
                dsnGroupeCached.Cle = cle;
            }
            return dsnGroupeCached;
        }

        /// <summary>
        /// Finds or creates the group for a nil declaration to a collecting body. The body's code
        /// is used directly as the key, so each code has one group under the number "S20.G00.08".
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedIdentifiantOrganismeNeant(string codeCaisse, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            string cle = codeCaisse;

            DSNGroupeCached dsnGroupeCached = null;
            if (groupesCached != null)
            {
                dsnGroupeCached = groupesCached.FindByNumeroEtCle("S20.G00.08", cle);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = "S20.G00.08";
                dsnGroupeCached.Cle = cle;
            }
            return dsnGroupeCached;
        }

        /// <summary>
        /// Returns all work-location groups. A null cache gives an empty list.
        /// </summary>
        public static ListDSNGroupesCached GetAllDSNGroupesCachedLieuTravail(ListDSNGroupesCached groupesCached)
        {
            if (groupesCached != null)
            {
                return groupesCached.FindAllByNumero(GetNumeroGroupeCachedLieuTravail());
            }
            return new ListDSNGroupesCached();
        }
        #endregion

        #region Rubrique XDSN_EtbCessation, Dates de la DSNb EtbCessation ; pareil que DADSUPaieHelper.DebutFinCessation

        /// <summary>
        /// Permet de retourner la date de déclaration des honoraires en fonction de l'établissement DADSU en prenant par défaut le 31 / 12.
        /// </summary>
        public static UbiDate GetDateDeclarationHonorairesBeneficiaires(IDSNMensuelle dsnMensuelle, IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager)
        {
            // The cessation rubrique is fetched with pourModification true, unlike the read-only
            // getters above.
            IEtablissementDADSURubrique _valeurDADSUCessation = GetValeurDADSUCessation(etablissementDADSU, mainManager, true);
            UbiDate finDeclarationHonoraire = null;
            // A rubrique with a null Valeur is treated like a missing one and falls back to the
            // year-end default.
            if (_valeurDADSUCessation != null && _valeurDADSUCessation.Valeur != null)
            {
                finDeclarationHonoraire = new UbiDate(DADSUDateHelper.StringToNullableDateTime(_valeurDADSUCessation.Valeur).Value);
            }
            else // S'il n'y a pas de date de cessation saisie il faut prendre par defaut la fin de l'année de la DSN en cours
            {
                // Default end date: 31 December of the year of the monthly DSN.
                finDeclarationHonoraire = new UbiDate(dsnMensuelle.Date.Year, 12, 31);
            }
            return finDeclarationHonoraire;
        }

        /// <summary>
        /// Permet de savoir si l'établissement a honoraires bénéficiaires,
        /// en regardant la rubrique établissement DADSU "XDSN_EtbCessation"
        /// et aussi si c'est le dernier DSN mensuelle
        /// </summary>
        public static bool GenerationHonorairesBeneficiaires(IDSNMensuelle dsnMensuelle, IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager)
        {
            // Fee-beneficiary data is generated once the DSN month reaches the end date computed
            // above, and only in a first fraction.
            UbiDate finDeclarationHonoraire = GetDateDeclarationHonorairesBeneficiaires(dsnMensuelle, etablissementDADSU, mainManager);
            // Example: with no cessation date, only the December DSN (end of month = 31 December)
            // qualifies. With a cessation in mid-June, the June DSN and every later month of the
            // year qualify, unless IdDSNPremiereFraction marks the DSN as a later fraction.
            return (dsnMensuelle.Date.EndOfMonth >= finDeclarationHonoraire && dsnMensuelle.IdDSNPremiereFraction == null);
        }
        #endregion

        /// <summary>
        /// The fee period runs from 1 January of the DSN year to the cessation date, or to 31
        /// December when no cessation date is stored. It uses the same end date as
        /// GenerationHonorairesBeneficiaires.
        /// </summary>
        public static Tuple<UbiDate, UbiDate> GetPeriodeHonorairesBeneficiaires(IDSNMensuelle dsnMensuelle, IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager)
        {
            UbiDate debutPeriode = new UbiDate(dsnMensuelle.Date.Year, 1, 1);
            UbiDate finPeriode = GetDateDeclarationHonorairesBeneficiaires(dsnMensuelle, etablissementDADSU, mainManager);
            return new Tuple<UbiDate, UbiDate>(debutPeriode, finPeriode);
        }

        internal static string GetNumeroGroupeCachedBeneficiaireHonoraires()
        {
            return "S89.G00.32";
        }


        internal static string GetNumeroGroupeCachedBeneficiaireHonoraires33()
        {
            return "S89.G00.33";
        }

        internal static string GetNumeroGroupeCachedBeneficiaireHonoraires35()
        {
            return "S89.G00.35";
        }

        internal static string GetNumeroGroupeCachedBeneficiaireHonoraires43()
        {
            return "S89.G00.43";
        }


        /// <summary>
        /// Collects the fee-beneficiary groups of the four numbers .32, .33, .35 and .43, in that
        /// order. A null cache gives an empty list.
        /// </summary>
        public static ListDSNGroupesCached GetAllDSNGroupesCachedBeneficiaireHonoraires(ListDSNGroupesCached groupesCached)
        {
            if (groupesCached != null)
            {
                // The list returned for .32 becomes the result, and the other three numbers are
                // appended to it.
                var retour = groupesCached.FindAllByNumero(GetNumeroGroupeCachedBeneficiaireHonoraires());
                retour.AddRange(groupesCached.FindAllByNumero(GetNumeroGroupeCachedBeneficiaireHonoraires33()));
                retour.AddRange(groupesCached.FindAllByNumero(GetNumeroGroupeCachedBeneficiaireHonoraires35()));
                retour.AddRange(groupesCached.FindAllByNumero(GetNumeroGroupeCachedBeneficiaireHonoraires43()));
                return retour;
            }
            return new ListDSNGroupesCached();
        }

        /// <summary>
        /// Finds or creates a beneficiary's fee group. The key combines the beneficiary and the
        /// millesime, so the same beneficiary has one group per year.
        /// </summary>
        public static DSNGroupeCached GetDSNGroupeCachedBeneficiaireHonoraire(IBeneficiaireDADSU beneficiaireDADSU, 
            int millesime, ListDSNGroupesCached allGroupesCachedBeneficiaireHonoraire, bool withCreate)
        {
            string cle = DSNGroupeCle.CalculeCle(beneficiaireDADSU, millesime);
            DSNGroupeCached dsnGroupeCached = null;
            if (allGroupesCachedBeneficiaireHonoraire != null)
            {
                // The search is restricted to the .32 number, so entries for .33, .35 or .43 in
                // the combined list never match here.
                dsnGroupeCached = allGroupesCachedBeneficiaireHonoraire.FindByNumeroEtCle(GetNumeroGroupeCachedBeneficiaireHonoraires(), cle);
            }

            if (withCreate && dsnGroupeCached == null)
            {
                dsnGroupeCached = new DSNGroupeCached();
                dsnGroupeCached.Numero = GetNumeroGroupeCachedBeneficiaireHonoraires();
                dsnGroupeCached.Cle = cle;
            }
            return dsnGroupeCached;
        }
        #endregion
    }
}
