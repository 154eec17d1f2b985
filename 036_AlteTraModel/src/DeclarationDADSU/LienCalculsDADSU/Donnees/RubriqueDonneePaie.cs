// Type: AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueDonneePaie


using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Script;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    /// <summary>
    /// Resolves, formats and stores the value of one data field in a payroll-linked declaration.
    /// GetValeur tries its sources in a fixed order: technical specification, computed value,
    /// stored cache, import, nature code, previous declaration, payroll object, declaration data,
    /// then sum. Each source that yields a value records it in OrigineValeur. Load copies the
    /// read-back state from the DADSURubriqueCached passed to the constructor, runs LoadValeur and
    /// then drops that cache; Save builds a new cache entry only when the field must be written,
    /// and otherwise queues its id for deletion. Static helpers apply the Fillon/CICE block rules
    /// by version, read dated payroll history, merge activity periods and evaluate formula scripts.
    /// </summary>
    [Serializable]
    public class RubriqueDonneePaie : RubriqueDonnee
    {
        /// <summary>
        /// Cache entry for this field. Load reads it and then sets it to null. Save replaces it
        /// only when the field must be persisted, and SetGroupeCached writes through it, so that
        /// method needs a cache entry to exist.
        /// </summary>
        private DADSURubriqueCached _rubriqueCached;
        private Type _dataSourceType;
        /// <summary>
        /// Copied from the cache entry at construction because Load later clears that entry.
        /// DebutPeriode and FinPeriode fall back to these bounds only for the two fiscal CICE
        /// fields, and only when the declaration has no activity period.
        /// </summary>
        private UbiDate DebutPeriodeStockee;
        private UbiDate FinPeriodeStockee;
        /// <summary>
        /// Set by Load whenever a cache entry exists, except on RubriqueDonneeRubriqueNature
        /// instances. In creation mode an initialised field copies its cached values instead of
        /// resolving them again.
        /// </summary>
        private bool _initialisee;
        /// <summary>
        /// When true, LoadValeur normalises numeric values through DecimalStringToString for summed
        /// or zero-forced fields, instead of only replacing commas with dots.
        /// </summary>
        private bool _recreee;

        /// <summary>
        /// Parent must be a RubriqueGroupePaie, because the direct cast throws for any other group
        /// type.
        /// </summary>
        public DADSUPaie DadsuPaie => ((RubriqueGroupePaie)Parent).DadsuPaie;

        internal DADSURubriqueCached RubriqueCached
        {
            get => _rubriqueCached;
            set => _rubriqueCached = value;
        }

        public string CodeRubriquePaie => ((RubriqueGroupePaie)Parent).CodeRubriquePaie;

        /// <summary>
        /// The base returns no calculation filter; subclasses override it.
        /// </summary>
        public virtual string FiltresPourCalcul => null;

        /// <summary>
        /// The prefix test ignores case. The exact field numbers compared in the rules below are
        /// matched with ordinary, case-sensitive equality.
        /// </summary>
        private static bool EstRubriqueBlocFillonCice(string numeroRubrique) => numeroRubrique.StartsWith("S40.G30.40", StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Decides whether a field of the Fillon/CICE block is forbidden for a given beneficiary
        /// kind. With Aucun or Indetermine, every field of the block is forbidden. Below version 4,
        /// a Cice beneficiary keeps only .001 and Fillon loses nothing. From version 4 on, Cice
        /// keeps only .005 and .006, and Fillon loses exactly those two. Example: version 5,
        /// Fillon, "S40.G30.40.005" gives true, while "S40.G30.40.001" gives false. Fields outside
        /// the block always give false.
        /// </summary>
        private static bool RubriqueInterditeBlocFillonCice(
          string numeroRubrique,
          RubriqueGroupePaie.BeneficieFillonCiceEnum beneficieFillonCice,
          VersionDADSU_Cahier version)
        {
            if (RubriqueDonneePaie.EstRubriqueBlocFillonCice(numeroRubrique))
            {
                if (beneficieFillonCice == RubriqueGroupePaie.BeneficieFillonCiceEnum.Aucun || beneficieFillonCice == RubriqueGroupePaie.BeneficieFillonCiceEnum.Indetermine)
                    return true;
                if ((int)version < 4)
                {
                    if (beneficieFillonCice == RubriqueGroupePaie.BeneficieFillonCiceEnum.Cice && numeroRubrique != "S40.G30.40.001")
                        return true;
                }
                else
                {
                    if (beneficieFillonCice == RubriqueGroupePaie.BeneficieFillonCiceEnum.Cice && numeroRubrique != "S40.G30.40.005" && numeroRubrique != "S40.G30.40.006")
                        return true;
                    if (beneficieFillonCice == RubriqueGroupePaie.BeneficieFillonCiceEnum.Fillon && (numeroRubrique == "S40.G30.40.005" || numeroRubrique == "S40.G30.40.006"))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies only below version 4, where field .001 is split into two calculation codes. Each
        /// split code is forbidden unless the beneficiary matches its suffix. Example:
        /// "S40.G30.40.001_SMIC_CICE" with a Fillon beneficiary gives true. Every other code gives
        /// false.
        /// </summary>
        private static bool CodeCalculDADSUInterditBlocFillonCice(
          string numeroRubrique,
          string codeCalculDADSU,
          RubriqueGroupePaie.BeneficieFillonCiceEnum beneficieFillonCice,
          VersionDADSU_Cahier version)
        {
            if ((int)version < 4 && RubriqueDonneePaie.EstRubriqueBlocFillonCice(numeroRubrique))
            {
                if (codeCalculDADSU == "S40.G30.40.001_SMIC_FILLON")
                    return beneficieFillonCice != RubriqueGroupePaie.BeneficieFillonCiceEnum.Fillon;
                if (codeCalculDADSU == "S40.G30.40.001_SMIC_CICE")
                    return beneficieFillonCice != RubriqueGroupePaie.BeneficieFillonCiceEnum.Cice;
            }
            return false;
        }

        /// <summary>
        /// Filtering is based on the employee's last activity period that counts for Fillon/CICE.
        /// When the employee has no such period, nothing is filtered and the result is false.
        /// </summary>
        private static bool FiltreBlocFillonCiceEdition(
          string numeroRubrique,
          string codeCalculDADSU,
          FSalarie salarie,
          VersionDADSU_Cahier version)
        {
            if (RubriqueDonneePaie.EstRubriqueBlocFillonCice(numeroRubrique))
            {
                FSalariePeriodeActivite periodeActivitePourFillonCice = salarie.DernierePeriodeActivitePourFillonCICE;
                if (periodeActivitePourFillonCice != null)
                {
                    RubriqueGroupePaie enCours = periodeActivitePourFillonCice.GroupeSmicFillonCICE as RubriqueGroupePaie;
                    // A group that is not a RubriqueGroupePaie, including a missing one, counts as
                    // Indetermine. RubriqueInterditeBlocFillonCice then forbids every field of the
                    // block.
                    RubriqueGroupePaie.BeneficieFillonCiceEnum beneficieFillonCice = enCours != null ? enCours.BeneficieFillonCice : RubriqueGroupePaie.BeneficieFillonCiceEnum.Indetermine;
                    if (RubriqueDonneePaie.CodeCalculDADSUInterditBlocFillonCice(numeroRubrique, codeCalculDADSU, beneficieFillonCice, version))
                        return true;
                    if (RubriqueDonneePaie.RubriqueInterditeBlocFillonCice(numeroRubrique, beneficieFillonCice, version))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the parent group's beneficiary and the declaration version. When this is true,
        /// CodeCalculDADSU returns null and GetValeurSomme returns zero instead of null.
        /// </summary>
        public bool ForceValeurZeroBlocFillonCice() => RubriqueDonneePaie.RubriqueInterditeBlocFillonCice(this.Numero, (this.Parent as RubriqueGroupePaie).BeneficieFillonCice, this.Dadsu.Version);

        /// <summary>
        /// Keeps the code (returns false) when there is no employee or no last activity period. The
        /// code is mapped back to its field number first, so that the split .001 codes are tested
        /// as members of the block.
        /// </summary>
        public static bool FiltreCodeCalculDADSUEdition(
          string codeCalculDADSU,
          FSalarie salarie,
          VersionDADSU_Cahier version)
        {
            if (salarie == null || salarie.DernierePeriodeActivite == null)
                return false;
            string numeroRubriqueAssocieeByCodeCalculDads = RubriqueDonneePaie.GetNumeroRubriqueAssocieeByCodeCalculDADSU(codeCalculDADSU);
            return RubriqueDonneePaie.FiltreBlocFillonCiceEdition(numeroRubriqueAssocieeByCodeCalculDads, codeCalculDADSU, salarie, version);
        }

        /// <summary>
        /// Reverses the pre-version-4 split. Example: "S40.G30.40.001_SMIC_FILLON" gives
        /// "S40.G30.40.001". Any other code is returned unchanged, so an ordinary field number maps
        /// to itself.
        /// </summary>
        public static string GetNumeroRubriqueAssocieeByCodeCalculDADSU(
          string codeCalculDADSU)
        {
            return codeCalculDADSU == "S40.G30.40.001_SMIC_FILLON" || codeCalculDADSU == "S40.G30.40.001_SMIC_CICE" ? "S40.G30.40.001" : codeCalculDADSU;
        }

        /// <summary>
        /// Returns a new list that is never empty. Below version 4, .001 expands into its two split
        /// codes. In every other case the list holds the number itself.
        /// </summary>
        public static List<string> GetCodesCalculsDADSUAssociesByNumeroRubrique(
          string numeroRubrique,
          VersionDADSU_Cahier version)
        {
            List<string> calculsDadsuAssociesByNumeroRubrique = new List<string>();
            if ((int)version < 4 && numeroRubrique == "S40.G30.40.001")
            {
                calculsDadsuAssociesByNumeroRubrique.Add("S40.G30.40.001_SMIC_FILLON");
                calculsDadsuAssociesByNumeroRubrique.Add("S40.G30.40.001_SMIC_CICE");
            }
            else
                calculsDadsuAssociesByNumeroRubrique.Add(numeroRubrique);
            return calculsDadsuAssociesByNumeroRubrique;
        }

        /// <summary>
        /// Returns null for a field forbidden by the Fillon/CICE rules. Below version 4, .001
        /// becomes the split code that matches the parent's beneficiary. Any other case returns the
        /// plain field number.
        /// </summary>
        public string CodeCalculDADSU
        {
            get
            {
                if (this.ForceValeurZeroBlocFillonCice())
                    return null;
                if ((int)this.Dadsu.Version < 4 && this.Numero == "S40.G30.40.001")
                {
                    if ((this.Parent as RubriqueGroupePaie).BeneficieFillonCice == RubriqueGroupePaie.BeneficieFillonCiceEnum.Fillon)
                        return "S40.G30.40.001_SMIC_FILLON";
                    if ((this.Parent as RubriqueGroupePaie).BeneficieFillonCice == RubriqueGroupePaie.BeneficieFillonCiceEnum.Cice)
                        return "S40.G30.40.001_SMIC_CICE";
                }
                return this.Numero;
            }
        }

        /// <summary>
        /// Captures the stored period bounds now, because Load clears _rubriqueCached later. With a
        /// null cache entry the bounds stay null, and the period properties then use the parent's
        /// dates.
        /// </summary>
        public RubriqueDonneePaie(
          RubriqueGroupe parent,
          SxxBase rubriqueCahierTechnique,
          DADSURubriqueCached rubriqueCached)
          : base(parent, rubriqueCahierTechnique)
        {
            this._rubriqueCached = rubriqueCached;
            if (rubriqueCached == null)
                return;
            this.DebutPeriodeStockee = rubriqueCached.DebutPeriode;
            this.FinPeriodeStockee = rubriqueCached.FinPeriode;
        }

        public Type DataSourceType
        {
            get => this._dataSourceType;
            protected set => this._dataSourceType = value;
        }

        /// <summary>
        /// Each value source sets this only when it produces a value, so it names the source that
        /// supplied the final value. LoadValeur can also copy it from the cache. EstSomme and
        /// EstDeclarationPrecedente read it.
        /// </summary>
        public OrigineValeurDADSU OrigineValeur { get; private set; }

        public override bool EstSomme => this.OrigineValeur == OrigineValeurDADSU.Somme;

        public bool EstDeclarationPrecedente => this.OrigineValeur == OrigineValeurDADSU.DADSUPrecedente;

        public bool EstNumerique => this.Nature == TypeNature.Numerique;

        /// <summary>
        /// Asks the declaration for the payroll object that matches this field's source, the
        /// parent's object id and this field's period. For the fiscal CICE fields that period is
        /// the fiscal span.
        /// </summary>
        public IPaieTransactable GetCurrentObjetPaie() => (this.Dadsu as DADSUPaie).CurrentObjetPaie(this.Source, this._idObjetPaie, this.DebutPeriode, this.FinPeriode);

        public ISalarie GetCurrentSalarie() => this.GetSalarieFromObjetPaie(this.GetCurrentObjetPaie());

        public IEtablissement GetCurrentEtablissement() => RubriqueDonneePaie.GetEtablissementFromObjetPaie(this.GetCurrentObjetPaie());

        internal ISalarie GetSalarieFromObjetPaie(IPaieTransactable objetPaie) => RubriqueDonneePaie.GetSalarieFromObjetPaie(this.DadsuPaie, objetPaie);

        /// <summary>
        /// Tests the object types in order. A direct employee is returned as is. For the four
        /// declaration-side employee types, the declaration's current employee is preferred, and
        /// navigation from the object back to its employee is the fallback; the contract period
        /// type goes through its activity period. Any other object, such as an establishment, gives
        /// null, and callers use that null to switch to establishment handling.
        /// </summary>
        internal static ISalarie GetSalarieFromObjetPaie(
          DADSUPaie dadsuPaie,
          IPaieTransactable objetPaie)
        {
            if (objetPaie is ISalarie salarie)
                return salarie;
            if (objetPaie is IDADSUSalariePeriodeActivite salariePeriodeActivite)
            {
                ISalarie salarieFromDadsu = dadsuPaie.GetSalarie();
                if (salarieFromDadsu == null)
                    salarieFromDadsu = salariePeriodeActivite.DADSUSalarie.SalarieDADSU.Salarie;
                return salarieFromDadsu;
            }
            if (objetPaie is IDADSUSalariePeriodeInactivite salariePeriodeInactivite)
            {
                ISalarie salarieFromDadsu = dadsuPaie.GetSalarie();
                if (salarieFromDadsu == null)
                    salarieFromDadsu = salariePeriodeInactivite.DADSUSalarie.SalarieDADSU.Salarie;
                return salarieFromDadsu;
            }
            if (objetPaie is IDADSUSalarieContratOrganisme salarieContratOrganisme)
            {
                ISalarie salarieFromDadsu = dadsuPaie.GetSalarie();
                if (salarieFromDadsu == null)
                    salarieFromDadsu = salarieContratOrganisme.DADSUSalarie.SalarieDADSU.Salarie;
                return salarieFromDadsu;
            }
            if (!(objetPaie is IDADSUSalarieContratOrganismePeriode salarieContratOrganismePeriode))
                return null;
            ISalarie salariePeriode = dadsuPaie.GetSalarie();
            if (salariePeriode == null)
                salariePeriode = salarieContratOrganismePeriode.DADSUSalariePeriodeActivite.DADSUSalarie.SalarieDADSU.Salarie;
            return salariePeriode;
        }

        internal static IEtablissement GetEtablissementFromObjetPaie(
          IPaieTransactable objetPaie)
        {
            // Gives null for any object that is not an establishment.
            return objetPaie as IEtablissement;
        }

        /// <summary>
        /// Only fields whose source is the contract period carry a contract id. Fields with other
        /// sources return null.
        /// </summary>
        public string GetCurrentIDContrat() => this.Source == SourceDADSU_Cahier.SalarieContratPeriode ? this.GetIdContrat(this.GetCurrentObjetPaie()) : null;

        private string GetIdContrat(IPaieTransactable objetPaie) => RubriqueDonneePaie.GetIdContrat(this.Parent, objetPaie);

        internal static string GetIdContrat(
          RubriqueGroupe parent,
          IPaieTransactable objetPaie)
        {
            // Requires both an RubriqueGroupePaie parent and a contract organisation period
            // object. Anything else returns null.
            return parent is RubriqueGroupePaie && objetPaie is IDADSUSalarieContratOrganismePeriode contratOrganismePeriode ? contratOrganismePeriode.DADSUSalarieContratOrganisme.SalarieContratExterne.IDContrat : null;
        }

        /// <summary>
        /// The first source GetValeur tries, and only for SxxDonnee definitions. An empty string is
        /// returned as is, not as null. Because GetValeur chains the next sources with null checks,
        /// an empty value here stops every later source and becomes the result.
        /// </summary>
        private string GetValeurCahierTechnique()
        {
            if (!(this.RubriqueCahierTechnique is SxxDonnee rubriqueCahierTechnique))
                return null;
            string valeur = rubriqueCahierTechnique.ValeurCahierTechnique();
            if (!string.IsNullOrEmpty(valeur))
                this.OrigineValeur = OrigineValeurDADSU.CahierTechnique;
            return valeur;
        }

        private string GetValeurCalculee()
        {
            // Only SxxDonnee definitions can compute a value. The field itself is passed so that
            // the definition can compute from its context.
            if (!(this.RubriqueCahierTechnique is SxxDonnee rubriqueCahierTechnique))
                return null;
            string valeurCalculee = rubriqueCahierTechnique.ValeurCalculee(this);
            if (!string.IsNullOrEmpty(valeurCalculee))
                this.OrigineValeur = OrigineValeurDADSU.Calculee;
            return valeurCalculee;
        }

        /// <summary>
        /// Any non-null stored value counts, including an empty string, and marks the origin as
        /// Stockee.
        /// </summary>
        private string GetValeurDADSUStockee(DADSURubriqueCached rubriqueCached)
        {
            if (rubriqueCached == null || rubriqueCached.Valeur == null)
                return null;
            this.OrigineValeur = OrigineValeurDADSU.Stockee;
            return rubriqueCached.Valeur;
        }

        private bool SetValeurDADSUStockee() => true;

        /// <summary>
        /// Reads the named property at the given date, searching the supplied history collection. A
        /// null from the lookup falls back to valeurActuelle, so a value that is null in the
        /// history cannot be told apart from one that was not found.
        /// </summary>
        private static object GetFromPaieAtDate(
          IPaieTransactable paieTransactable,
          IEnumerable historiques,
          string nomPropriete,
          UbiDate dateDemandee,
          object valeurActuelle)
        {
            return paieTransactable.GetValeurAtDate(nomPropriete, dateDemandee, historiques) ?? valeurActuelle;
        }

        /// <summary>
        /// Overload with no history collection: null is passed for it.
        /// </summary>
        public static object GetFromPaieAtDate(
          IPaieTransactable paieTransactable,
          string nomPropriete,
          UbiDate dateDemandee,
          object valeurActuelle)
        {
            return RubriqueDonneePaie.GetFromPaieAtDate(paieTransactable, null, nomPropriete, dateDemandee, valeurActuelle);
        }

        public static object GetFromPaieAtDateAvecHistoriques(
          IPaieTransactable paieTransactable,
          IEnumerable historiques,
          string nomPropriete,
          UbiDate dateDemandee,
          object valeurActuelle)
        {
            return RubriqueDonneePaie.GetFromPaieAtDate(paieTransactable, historiques, nomPropriete, dateDemandee, valeurActuelle);
        }

        /// <summary>
        /// Reads employee properties at a date using the declaration's history collection for the
        /// current employee. The two methods below do the same for the post and the post
        /// parameters.
        /// </summary>
        protected object GetFromPaieAtDateSalarie(
          AlteTra.Model.Salaries.ISalarie salarie,
          string nomPropriete,
          UbiDate dateDemandee,
          object valeurActuelle)
        {
            return RubriqueDonneePaie.GetFromPaieAtDate(salarie, DadsuPaie.HistoriquesSalarieEnCours, nomPropriete, dateDemandee, valeurActuelle);
        }

        protected object GetFromPaieAtDateSalariePoste(
          ISalariePoste salariePoste,
          string nomPropriete,
          UbiDate dateDemandee,
          object valeurActuelle)
        {
            return RubriqueDonneePaie.GetFromPaieAtDate(salariePoste, DadsuPaie.HistoriquesSalariePosteEnCours, nomPropriete, dateDemandee, valeurActuelle);
        }

        protected object GetFromPaieAtDateSalariePosteParametres(
          ISalariePosteParametres salariePosteParametres,
          string nomPropriete,
          UbiDate dateDemandee,
          object valeurActuelle)
        {
            return RubriqueDonneePaie.GetFromPaieAtDate(salariePosteParametres, DadsuPaie.HistoriquesSalariePosteParametresEnCours, nomPropriete, dateDemandee, valeurActuelle);
        }

        public static object GetFromPaieAtDateSalariePosteParametresAvecHistoriques(
          ISalariePosteParametres salariePosteParametres,
          IEnumerable historiques,
          string nomPropriete,
          UbiDate dateDemandee,
          object valeurActuelle)
        {
            return RubriqueDonneePaie.GetFromPaieAtDate(salariePosteParametres, historiques, nomPropriete, dateDemandee, valeurActuelle);
        }

        /// <summary>
        /// The date is the end of validity of the value. The result is the success flag returned by
        /// the payroll object.
        /// </summary>
        protected static bool SetPaieAtDate(
          IPaieTransactable paieTransactable,
          string nomPropriete,
          UbiDate dateFinValidite,
          object valeur)
        {
            return paieTransactable.SetValeurAtDate(nomPropriete, dateFinValidite, valeur);
        }

        /// <summary>
        /// Loads the raw payroll value through the definition and converts it according to the
        /// declared payroll type: a date goes through the date helper, an enum through
        /// EnumToString, a decimal through the nullable formatter and a long through the Int64
        /// formatter. Any other type is cast to string. This implementation leaves valeurFinale
        /// false. Overrides can set it, which makes GetValeur return their answer without trying
        /// the later sources.
        /// </summary>
        protected virtual string GetFromPaie(
          IPaieTransactable objetPaie,
          out bool valeurFinale)
        {
            valeurFinale = false;
            if (!(this.RubriqueCahierTechnique is ISxxDonneePaie rubriqueCahierTechnique))
                return null;
            string fromPaie = null;
            object objectFromPaie = rubriqueCahierTechnique.LoadObjectFromPaie(this);
            if (objectFromPaie != null)
            {
                Type valeurPaie = rubriqueCahierTechnique.TypeValeurPaie;
                if (valeurPaie == typeof(UbiDate))
                    fromPaie = DADSUPaieDateHelper.UbiDateToString((UbiDate)objectFromPaie);
                else if (valeurPaie == typeof(UbiString))
                    fromPaie = (string)objectFromPaie;
                else if (typeof(Enum).IsAssignableFrom(valeurPaie))
                    fromPaie = PaieUbiquisHelper.EnumToString((Enum)objectFromPaie);
                else if (valeurPaie == typeof(Decimal))
                    fromPaie = this.NullableDecimalToString((Decimal?)objectFromPaie);
                else if (valeurPaie == typeof(long))
                    fromPaie = this.NullableInt64ToString(new long?((long)objectFromPaie));
                else
                    fromPaie = (string)objectFromPaie;
            }
            return fromPaie;
        }

        /// <summary>
        /// Translates the payroll code into the declaration code through the associated table, when
        /// there is one. A final answer marks the origin DonneePaie even when it is null.
        /// </summary>
        private string GetValeurPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            string fromPaie = this.GetFromPaie(objetPaie, out valeurFinale);
            if (this.TableAssociee != null)
                fromPaie = this.TableAssociee.CodePaieToCode(fromPaie);
            if (valeurFinale || !string.IsNullOrEmpty(fromPaie))
                this.OrigineValeur = OrigineValeurDADSU.DonneePaie;
            return fromPaie;
        }

        /// <summary>
        /// Mirror of GetFromPaie. A date string that fails validation returns false without saving,
        /// while null passes through to clear the date. Enums are converted from their string form.
        /// Decimal and long values are handed over as the string itself. Any other payroll type
        /// returns false.
        /// </summary>
        protected virtual bool SetToPaie(IPaieTransactable objetPaie, string value)
        {
            if (!(this.RubriqueCahierTechnique is ISxxDonneePaie rubriqueCahierTechnique))
                return false;
            Type valeurPaie = rubriqueCahierTechnique.TypeValeurPaie;
            if (valeurPaie == typeof(UbiDate))
                return (value == null || DADSUDateHelper.IsDateStringValid(value)) && rubriqueCahierTechnique.SaveObjectToPaie(this, DADSUPaieDateHelper.StringToUbiDate(value));
            if (valeurPaie == typeof(UbiString))
                return rubriqueCahierTechnique.SaveObjectToPaie(this, value);
            // Like the reading side, this branch accepts any enum type.
            if (typeof(Enum).IsAssignableFrom(valeurPaie))
                return rubriqueCahierTechnique.SaveObjectToPaie(this, PaieUbiquisHelper.StringToEnum(valeurPaie, value));
            if (valeurPaie == typeof(Decimal))
                return rubriqueCahierTechnique.SaveObjectToPaie(this, value);
            return valeurPaie == typeof(long) && rubriqueCahierTechnique.SaveObjectToPaie(this, value);
        }

        private bool SetValeurPaie(IPaieTransactable objetPaie)
        {
            // Translates the declaration code back into the payroll code before writing, which
            // reverses the translation done in GetValeurPaie.
            string valeur = this.Valeur;
            if (this.TableAssociee != null)
                valeur = this.TableAssociee.CodeToCodePaie(valeur);
            return this.SetToPaie(objetPaie, valeur);
        }

        /// <summary>
        /// Returns null when the employee has no declaration record. Otherwise it reads the value
        /// at the period end and can replace it. Example: version 6, message Complete, a period
        /// from 1 to 31 December whose years match the declaration's start and end, and a read
        /// value of "02" give "05". The same inputs with version 7, or with a November period, keep
        /// "02".
        /// </summary>
        public static string GetDecalagePaiePeriode(
          AlteTra.Model.Salaries.ISalarie salarie,
          ISalarieDADSU salarieDadsu,
          IPaieMainManager mainManager,
          UbiDate debutPeriode,
          UbiDate finPeriode,
          MessageDADSU message,
          UbiDate dateDebutDeclaration,
          UbiDate dateFinDeclaration,
          List<DADSUPaieHelper.ValeurDADSU> valeursDejaLues,
          VersionDADSU_Cahier versionDadsu)
        {
            if (salarieDadsu == null)
                return null;
            string decalagePaieAtDate = DADSUPaie_Old.GetDecalagePaieAtDate(salarie, salarieDadsu, mainManager, finPeriode, valeursDejaLues);
            if ((int)versionDadsu <= 6 && (message == MessageDADSU.Complete || message == MessageDADSU.TDS) && (debutPeriode.Month == 12 && finPeriode.Month == 12 && (debutPeriode.Year == dateDebutDeclaration.Year && finPeriode.Year == dateFinDeclaration.Year) && (decalagePaieAtDate == "02" || decalagePaieAtDate == "03")))
                decalagePaieAtDate = "05";
            return decalagePaieAtDate;
        }

        /// <summary>
        /// With an activity period, the period's end date is the reference date. Without one, the
        /// field's own FinPeriode is used.
        /// </summary>
        protected string GetFromDonneeDADSUFixe(
          AlteTra.Model.Salaries.ISalarie objetPaie,
          IDADSUSalariePeriodeActivite periodeActivite,
          string numero,
          bool rubriqueEnCours)
        {
            if (periodeActivite == null)
                return this.GetValeurDonneeDADSU(objetPaie, numero, rubriqueEnCours);
            return this.GetValeurDonneeDADSU(objetPaie, numero, rubriqueEnCours, periodeActivite.DateFin);
        }

        /// <summary>
        /// rubriqueEnCours defaults to true, so the value is formatted with this field's definition
        /// and the origin is set to DonneeDADSU.
        /// </summary>
        protected string GetFromDonneeDADSUFixe(
          IPaieTransactable objetPaie,
          string numero,
          bool rubriqueEnCours = true)
        {
            return this.GetValeurDonneeDADSU(objetPaie, numero, rubriqueEnCours);
        }

        private string GetValeurDonneeDADSU(
          IPaieTransactable objetPaie,
          string numero,
          bool rubriqueEnCours)
        {
            return this.GetValeurDonneeDADSU(objetPaie, numero, rubriqueEnCours, this.FinPeriode);
        }

        protected string GetFromDonneeDADSUFixe(
          IPaieTransactable objetPaie,
          string numero,
          bool rubriqueEnCours,
          UbiDate dateReference)
        {
            return this.GetValeurDonneeDADSU(objetPaie, numero, rubriqueEnCours, dateReference);
        }

        private string GetValeurDonneeDADSU(
          IPaieTransactable objetPaie,
          string numero,
          bool rubriqueEnCours,
          UbiDate dateReference)
        {
            return RubriqueDonneePaie.GetValeurDonneeDADSU(this.DadsuPaie, objetPaie, numero, rubriqueEnCours, dateReference, this);
        }

        /// <summary>
        /// Uses the employee branch when the object resolves to an employee. The lookup itself
        /// reads the declaration's current employee record at dateReference, using the values in
        /// progress. An empty result is retried once with the employee's establishment. The retry
        /// takes the establishment branch as long as that object is none of the employee types.
        /// Establishment objects are looked up in their own establishment record and value set.
        /// </summary>
        internal static string GetValeurDonneeDADSU(
          DADSUPaie dadsuPaie,
          IPaieTransactable objetPaie,
          string numero,
          bool rubriqueEnCours,
          UbiDate dateReference,
          RubriqueDonneePaie rubrique)
        {
            string str = null;
            AlteTra.Model.Salaries.ISalarie salarieFromObjetPaie = RubriqueDonneePaie.GetSalarieFromObjetPaie(dadsuPaie, objetPaie);
            if (salarieFromObjetPaie != null)
            {
                ISalarieDADSU salarieDadsu = dadsuPaie.GetSalarieDADSU();
                DADSUPaieHelper.ValeurDADSU dadsuRubrique = dadsuPaie.MainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDadsu, numero, dateReference, dadsuPaie.ValeursDADSUEnCours);
                if (dadsuRubrique != null)
                    str = dadsuRubrique.Valeur;
                if (string.IsNullOrEmpty(str))
                {
                    IEtablissement salarieEtablissement = dadsuPaie.GetSalarieEtablissement();
                    if (salarieEtablissement != null)
                        str = RubriqueDonneePaie.GetValeurDonneeDADSU(dadsuPaie, salarieEtablissement, numero, rubriqueEnCours, dateReference, rubrique);
                }
            }
            else
            {
                IEtablissement etablissementFromObjetPaie = RubriqueDonneePaie.GetEtablissementFromObjetPaie(objetPaie);
                if (etablissementFromObjetPaie != null)
                {
                    IEtablissementDADSU etablissementDadsu = dadsuPaie.GetEtablissementDADSU(etablissementFromObjetPaie);
                    DADSUPaieHelper.ValeurDADSU dadsuRubrique = dadsuPaie.MainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(etablissementDadsu, numero, dateReference, dadsuPaie.GetValeursDADSUEtablissement(etablissementDadsu));
                    if (dadsuRubrique != null)
                        str = dadsuRubrique.Valeur;
                }
            }
            // A null rubrique returns the raw string. For the field in progress, the value is
            // formatted with this field's definition and marked as DonneeDADSU. For any other
            // number, the value is formatted with the definition found by that number and
            // OrigineValeur is left unchanged.
            if (!string.IsNullOrEmpty(str) && rubrique != null)
            {
                if (rubriqueEnCours)
                {
                    str = rubrique.FormatValue(str);
                    rubrique.OrigineValeur = OrigineValeurDADSU.DonneeDADSU;
                }
                else
                {
                    SxxBase donnee = dadsuPaie.ListeRubriquesCahierTechnique.FindDonneeByNumero(numero);
                    str = rubrique.FormatValue(str, donnee);
                }
            }
            return str;
        }

        protected void SetToDonneeDADSUFixe(IPaieTransactable objetPaie, string numero) => this.SetValeurDonneeDADSU(objetPaie, numero, true);

        private bool SetValeurDonneeDADSU(IPaieTransactable objetPaie, string numero, bool withCreate) => false;

        /// <summary>
        /// Merges activity periods into continuous spans. A period extends the current span when it
        /// starts the day after the span ends and does not start and end on the same day. Otherwise
        /// the span is closed and a new one begins. Example: 01/01–31/03, 01/04–30/06 and
        /// 01/07–01/07 give 01/01–30/06 and 01/07–01/07. The first source is the employee's
        /// periods, whose dates are parsed from strings and taken in their stored order.
        /// </summary>
        public static List<Periode> GetPeriodesCouvrentPeriodesActivites(
          DADSUPaie dadsuPaie,
          IDADSU dadsu,
          ISalariePoste salariePoste)
        {
            List<Periode> periodeList = new List<Periode>();
            Periode periode = null;
            if (dadsuPaie != null && salariePoste != null)
            {
                FSalarie salarieByCode = dadsuPaie.GetSalarieByCode(salariePoste.CodeSalarie);
                if (salarieByCode != null)
                {
                    foreach (FSalariePeriodeActivite periodeActivite in salarieByCode.PeriodesActivite)
                    {
                        UbiDate dateDebut = new UbiDate(DADSUDateHelper.StringToDateTime(periodeActivite.DateDebut));
                        UbiDate dateFin = new UbiDate(DADSUDateHelper.StringToDateTime(periodeActivite.DateFin));
                        if (periode != null)
                        {
                            if (dateDebut == periode.FinPeriode.AddDays(1) && dateDebut != dateFin)
                                periode.FinPeriode = dateFin;
                            else
                            {
                                periodeList.Add(periode);
                                periode = null;
                            }
                        }
                        if (periode == null)
                            periode = new Periode()
                            {
                                DebutPeriode = dateDebut,
                                FinPeriode = dateFin
                            };
                    }
                    if (periode != null)
                        periodeList.Add(periode);
                }
            }
            // This fallback runs only when the first source produced no span. It uses the
            // declaration's stored activity periods sorted by start date and applies the same
            // merge rule.
            if (periodeList.Count == 0 && dadsu != null && salariePoste != null)
            {
                AlteTra.Model.Salaries.ISalarie salarie = salariePoste.Salarie;
                ISalarieDADSU salarieDadsu = salarie.SalarieDADSU;
                IDADSUSalarie dadsuSalarie = dadsu.GetFromDADSUSalaries(salarieDadsu.InstanceId);
                if (dadsuSalarie != null)
                {
                    foreach (IDADSUSalariePeriodeActivite salariePeriodeActivite in dadsuSalarie.DADSUSalariePeriodesActivite.SortedBy(CstDADSUSalariePeriodeActivite.DateDebut))
                    {
                        if (periode != null)
                        {
                            if (salariePeriodeActivite.DateDebut == periode.FinPeriode.AddDays(1) && salariePeriodeActivite.DateDebut != salariePeriodeActivite.DateFin)
                                periode.FinPeriode = salariePeriodeActivite.DateFin;
                            else
                            {
                                periodeList.Add(periode);
                                periode = null;
                            }
                        }
                        if (periode == null)
                            periode = new Periode()
                            {
                                DebutPeriode = salariePeriodeActivite.DateDebut,
                                FinPeriode = salariePeriodeActivite.DateFin
                            };
                    }
                    if (periode != null)
                        periodeList.Add(periode);
                }
            }
            return periodeList;
        }

        /// <summary>
        /// Field S48.G55.00.017 is treated as a RubriqueDonneeSalarie and yields null when its
        /// rupture reason matches EstMotifRupturePap. Otherwise the sum covers the field's period
        /// and the group's nature and unit codes. When there is no sum, a field forced to zero by
        /// the Fillon/CICE rules gives the zero string and any other field gives null.
        /// </summary>
        private string GetValeurSomme(IPaieTransactable objetPaie)
        {
            if (this.Numero == "S48.G55.00.017" && (this as RubriqueDonneeSalarie).EstMotifRupturePap())
                return null;
            Decimal? valeurSomme = DADSUPaieHelper.GetValeurSomme(this.DadsuPaie, objetPaie, this, this.DebutPeriode, this.FinPeriode, this.GetCodesNatureUniteGroupe());
            if (valeurSomme.HasValue)
            {
                this.OrigineValeur = OrigineValeurDADSU.Somme;
                return this.DecimalToString(valeurSomme.Value);
            }
            return !this.ForceValeurZeroBlocFillonCice() ? null : this.DecimalToString(Decimal.Zero);
        }

        /// <summary>
        /// The employee must first pass the establishment rule for this number. Then the employee
        /// must have a declaration record that the declaration says must be declared. A missing
        /// employee or record gives false.
        /// </summary>
        public static bool EstSalarieInclusPourCalculeValeurEtablissement(
          string numero,
          ISalariePoste salariePoste,
          IDADSU dadsu)
        {
            bool estInclus = RubriqueDonneeEtablissement.EstSalarieInclus(numero, salariePoste);
            if (estInclus)
            {
                estInclus = false;
                AlteTra.Model.Salaries.ISalarie salarie = salariePoste.Salarie;
                if (salarie != null)
                {
                    ISalarieDADSU salarieDadsu = salarie.SalarieDADSU;
                    if (salarieDadsu != null && DADSUPaie_Old.SalarieEstADeclarer(dadsu.GetFromDADSUSalaries(salarieDadsu.InstanceId), dadsu))
                        estInclus = true;
                }
            }
            return estInclus;
        }

        /// <summary>
        /// Adds the leading "=" the script engine expects. Example: "A+B" becomes "=A+B". For " =A"
        /// the trimmed test finds the sign, so the script is kept unchanged with its space. The
        /// code argument is a label built by the caller.
        /// </summary>
        private static string EvalueValeurAsString(
          string script,
          PaieEvaluationContext evaluationContext,
          string code)
        {
            if (!script.Trim().StartsWith("="))
                script = "=" + script;
            return ScriptEngineHelper.EvalueScriptAsString(script, ScriptEngineHelper.TypeScriptEnum.Dadsu, code, evaluationContext);
        }

        private static Decimal EvalueValeurAsDecimal(
          string script,
          PaieEvaluationContext evaluationContext,
          string code)
        {
            if (!script.Trim().StartsWith("="))
                script = "=" + script;
            return ScriptEngineHelper.EvalueScriptAsDecimal(script, ScriptEngineHelper.TypeScriptEnum.Dadsu, code, evaluationContext);
        }

        /// <summary>
        /// Only calculations of type Formule with a non-empty formula are evaluated; anything else
        /// gives null. For an employee, the evaluation context is the employee, replaced by a valid
        /// bulletin in the period when one exists. The last valid bulletin enumerated wins. Without
        /// an employee, the establishment is the context, and with neither the result is null.
        /// </summary>
        private static object GetValeurScript(
          ICalculDADSU calculDADSU,
          DADSUPaie dadsuPaie,
          IPaieTransactable objetPaie,
          UbiDate dateDebut,
          UbiDate dateFin,
          bool asDecimal)
        {
            if (calculDADSU == null || calculDADSU.TypeCalcul != TypeCalculDonnee.Formule || string.IsNullOrEmpty(calculDADSU.Formule))
                return null;
            AlteTra.Model.Salaries.ISalarie salarieFromObjetPaie = RubriqueDonneePaie.GetSalarieFromObjetPaie(dadsuPaie, objetPaie);
            if (salarieFromObjetPaie != null)
            {
                IPaieTransactable paieTransactableEvaluation = salarieFromObjetPaie;
                foreach (IBulletin bulletin in salarieFromObjetPaie.SalariePoste.Bulletins.SuchThat(CstBulletin.ScriptDansPeriode(RechercheDate.ValiditeBulletin, dateDebut, dateFin)))
                {
                    if (bulletin.EstValide())
                        paieTransactableEvaluation = bulletin;
                }
                DADSUEvaluationContext evaluationContext = new DADSUEvaluationContext(paieTransactableEvaluation, dateDebut, dateFin, false);
                return asDecimal ? RubriqueDonneePaie.EvalueValeurAsDecimal(calculDADSU.Formule, evaluationContext, "Salarie = " + salarieFromObjetPaie.Code + "; Numero = " + calculDADSU.Code) : RubriqueDonneePaie.EvalueValeurAsString(calculDADSU.Formule, evaluationContext, "Salarie = " + salarieFromObjetPaie.Code + "; Numero = " + calculDADSU.Code);
            }
            IEtablissement etablissementFromObjetPaie = RubriqueDonneePaie.GetEtablissementFromObjetPaie(objetPaie);
            if (etablissementFromObjetPaie == null)
                return null;
            DADSUEvaluationContext evaluationContext1 = new DADSUEvaluationContext(etablissementFromObjetPaie, dateDebut, dateFin, false);
            return asDecimal ? RubriqueDonneePaie.EvalueValeurAsDecimal(calculDADSU.Formule, evaluationContext1, "Etablissement = " + etablissementFromObjetPaie.Code + "; Numero = " + calculDADSU.Code) : RubriqueDonneePaie.EvalueValeurAsString(calculDADSU.Formule, evaluationContext1, "Etablissement = " + etablissementFromObjetPaie.Code + "; Numero = " + calculDADSU.Code);
        }

        private string GetValeurScriptAsString(IPaieTransactable objetPaie)
        {
            ICalculDADSU calculDadsuByRubrique = this.DadsuPaie.GetCalculDADSUByRubrique(this);
            // A script result that is not a string becomes null through the as cast.
            return RubriqueDonneePaie.GetValeurScript(calculDadsuByRubrique, this.DadsuPaie, objetPaie, this.DebutPeriode, this.FinPeriode, false) as string;
        }

        /// <summary>
        /// A missing formula or context gives zero, so it cannot be told apart from a formula that
        /// evaluates to zero.
        /// </summary>
        internal static Decimal GetValeurScriptAsDecimal(
          ICalculDADSU calculDADSU,
          DADSUPaie dadsuPaie,
          IPaieTransactable objetPaie,
          UbiDate dateDebut,
          UbiDate dateFin)
        {
            object valeurScript = RubriqueDonneePaie.GetValeurScript(calculDADSU, dadsuPaie, objetPaie, dateDebut, dateFin, true);
            return valeurScript != null ? (Decimal)valeurScript : Decimal.Zero;
        }

        /// <summary>
        /// infoTrouvee marks a hit even when the returned value is null. GetValeur then returns at
        /// once, and the later sources are not tried.
        /// </summary>
        private string GetValeurDADSUPrecedente(out bool infoTrouvee)
        {
            string decalagePrecedente = this.DadsuPaie.GetValeurDADSUPrecedente(this, this.Source, out infoTrouvee);
            if (infoTrouvee)
                this.OrigineValeur = OrigineValeurDADSU.DADSUPrecedente;
            return decalagePrecedente;
        }

        /// <summary>
        /// Both hooks return null in this class. GetValeur calls only the nature code hook, so for
        /// a base field it falls through to the later sources.
        /// </summary>
        protected virtual string GetValeurCodeNature() => null;

        protected virtual string GetValeurCodeUnite() => null;

        /// <summary>
        /// Resolves a value by trying its sources in order; every source after the first runs only
        /// while the value is still null. The stored value is skipped in the Valeur and
        /// ValeurNonStockee modes. The "??" marker returned by the nature code still lets the later
        /// sources run, but if none of them finds anything, "??" is restored as the result.
        /// Example: the nature code gives "??", and the previous declaration, payroll, declaration
        /// data and sum all give null, so the result is "??".
        /// </summary>
        private string GetValeur(DADSURubriqueCached dadsuRubrique)
        {
            string valeur = this.GetValeurCahierTechnique() ?? this.GetValeurCalculee();
            if (this.Dadsu.Mode != DADSUMode.Valeur && this.Dadsu.Mode != DADSUMode.ValeurNonStockee && valeur == null)
                valeur = this.GetValeurDADSUStockee(dadsuRubrique);
            if (valeur == null && this.DadsuPaie.EnImport)
            {
                bool valeurImportFinale = false;
                // The import sets valeurImportFinale when its answer is final. The answer is then returned as
                // is, with null included, and skips nature code, previous declaration, payroll and
                // sum.
                valeur = this.DadsuPaie.DadsuPaieImport.GetValeur(this, (this.Parent as RubriqueGroupePaie).GroupeV01Xnn, ref valeurImportFinale);
                if (valeurImportFinale)
                    return valeur;
            }
            if (valeur == null)
                valeur = this.GetValeurCodeNature();
            // Keeps the nature code result so that a "??" marker can be restored after the later
            // sources fail.
            string str = valeur;
            if (valeur == null || valeur == "??")
            {
                // The previous declaration is never consulted during an import.
                if (!this.DadsuPaie.EnImport)
                {
                    valeur = this.GetValeurDADSUPrecedente(out bool infoTrouvee);
                    if (infoTrouvee)
                        return valeur;
                }
                if (valeur == null)
                {
                    // The current payroll object is resolved once and shared by the payroll,
                    // declaration data and sum sources that follow.
                    IPaieTransactable objetPaie = this.GetCurrentObjetPaie();
                    if (valeur == null)
                    {
                        valeur = this.GetValeurPaie(objetPaie, out bool valeurFinale);
                        if (valeurFinale)
                            return valeur;
                    }
                    if (valeur == null)
                        valeur = this.GetValeurDonneeDADSU(objetPaie, this.Numero, true);
                    if (valeur == null)
                        valeur = this.GetValeurSomme(objetPaie);
                }
                if (valeur == null && str == "??")
                    valeur = str;
            }
            return valeur;
        }

        /// <summary>
        /// After the main load, only numeric fields are normalised. For a recreated field that is
        /// forced to zero or has a Somme calculation, the three working values are reformatted
        /// through DecimalStringToString, and the origin becomes Somme only when a calculation
        /// exists. Otherwise all six working and read values have their commas replaced by dots,
        /// for example "12,50" becomes "12.50".
        /// </summary>
        private void LoadValeur(DADSURubriqueCached dadsuRubrique, bool forceRelecture)
        {
            this.LoadValeur(true, dadsuRubrique, forceRelecture);
            if (!this.EstNumerique)
                return;
            if (this.Recreee)
            {
                ICalculDADSU calculDadsuByRubrique = this.DadsuPaie.GetCalculDADSUByRubrique(this);
                if (this.ForceValeurZeroBlocFillonCice() || calculDadsuByRubrique != null && calculDadsuByRubrique.TypeCalcul == TypeCalculDonnee.Somme)
                {
                    if (calculDadsuByRubrique != null)
                        this.OrigineValeur = OrigineValeurDADSU.Somme;
                    this.Valeur = this.DecimalStringToString(this.Valeur);
                    this.ValeurInitiale = this.DecimalStringToString(this.ValeurInitiale);
                    this.ValeurEnvoyee = this.DecimalStringToString(this.ValeurEnvoyee);
                }
            }
            else
            {
                // The value to save is read through its getter and written back through its
                // setter, not through Valeur.
                if (this.GetValeurPourSauvegarde() != null)
                    this.SetValeurPourSauvegarde(this.GetValeurPourSauvegarde().Replace(',', '.'));
                if (this.ValeurInitiale != null)
                    this.ValeurInitiale = this.ValeurInitiale.Replace(',', '.');
                if (this.ValeurEnvoyee != null)
                    this.ValeurEnvoyee = this.ValeurEnvoyee.Replace(',', '.');
                if (this.ValeurLue != null)
                    this.ValeurLue = this.ValeurLue.Replace(',', '.');
                if (this.ValeurInitialeLue != null)
                    this.ValeurInitialeLue = this.ValeurInitialeLue.Replace(',', '.');
                if (this.ValeurEnvoyeeLue != null)
                    this.ValeurEnvoyeeLue = this.ValeurEnvoyeeLue.Replace(',', '.');
            }
        }

        /// <summary>
        /// These three S10 fields are resolved again on every load, even in creation mode once they
        /// are initialised.
        /// </summary>
        private bool RelectureSystematique() => this.Numero == "S10.G01.00.005" || this.Numero == "S10.G01.00.006" || this.Numero == "S10.G01.00.007";

        /// <summary>
        /// In read-only mode without a forced reread, values come only from the cache entry and
        /// nothing is resolved. Valeur then takes the stored value, or the initial value when no
        /// stored value exists, if the stored declaration has EnvoiNonStocke; otherwise it takes
        /// the value that was sent. With a null cache entry nothing is set.
        /// </summary>
        private void LoadValeur(
          bool calledByLoadMethod,
          DADSURubriqueCached dadsuRubrique,
          bool forceRelecture)
        {
            bool valeurRelueStockee = false;
            if (this.ChargementLectureSeule && !forceRelecture)
            {
                if (dadsuRubrique != null)
                {
                    this.OrigineValeur = dadsuRubrique.OrigineValeur;
                    this.ValeurInitiale = dadsuRubrique.ValeurInitiale;
                    if (this.DadsuPaie.DADSUStockee.EnvoiNonStocke)
                        this.Valeur = dadsuRubrique.Valeur == null ? dadsuRubrique.ValeurInitiale : dadsuRubrique.Valeur;
                    else
                        this.Valeur = dadsuRubrique.ValeurEnvoyee;
                }
            }
            else
            {
                // The non-short-circuit | still makes forceRelecture win on its own. Example: in
                // Creation mode, an initialised field outside the systematic list with no forced
                // reread copies its origin and values from the cache instead of calling GetValeur.
                if ((this.Dadsu.Mode != DADSUMode.Creation || !this.Initialisee || this.RelectureSystematique()) | forceRelecture)
                {
                    this.ValeurInitiale = this.GetValeur(dadsuRubrique);
                    // valeurRelueStockee marks a freshly resolved value that will be stored. Only such a value,
                    // in an initial creation message, goes through the creation-time adjustment.
                    valeurRelueStockee = this.Dadsu.Mode != DADSUMode.ValeurNonStockee;
                }
                else if (dadsuRubrique != null)
                {
                    this.OrigineValeur = dadsuRubrique.OrigineValeur;
                    this.ValeurInitiale = dadsuRubrique.ValeurInitiale;
                    this.ValeurEnvoyee = dadsuRubrique.ValeurEnvoyee;
                }
                // Valeur first takes the cached edited value. When there is nothing to save, it
                // falls back to the initial value, and after a fresh resolution in an initial
                // Creation message it goes through the creation-time adjustment.
                if (calledByLoadMethod)
                {
                    if (dadsuRubrique != null)
                        this.Valeur = dadsuRubrique.Valeur;
                    if (this.GetValeurPourSauvegarde() == null)
                        this.Valeur = this.ValeurInitiale;
                    if (valeurRelueStockee && this.DadsuPaie.MessageInitial == MessageDADSU_Cahier.Creation)
                        this.Valeur = RubriqueDonneeSalarie.GetValeurAEDModifieeEnCreation(this.DadsuPaie, this.DadsuPaie.DADSUStockee, this.Numero, this.Valeur, this.ValeurInitiale);
                }
            }
        }

        private void SetValeur() => this.SetValeurDADSUStockee();

        protected void SaveValeur()
        {
            switch (this.Dadsu.Mode)
            {
                case DADSUMode.Valeur:
                case DADSUMode.ValeurNonStockee:
                case DADSUMode.Creation:
                    this.SetValeur();
                    break;
            }
        }

        /// <summary>
        /// The fiscal CICE fields start at the fiscal start of the first activity period, then at
        /// the stored bound. Every other field, and these two when both are missing, uses the
        /// parent group's start. The declaration must be a DADSUPaie for the cast.
        /// </summary>
        public UbiDate DebutPeriode
        {
            get
            {
                if (this.IsRubriqueCICEFiscale())
                {
                    IDADSUSalariePeriodeActivite premierePeriodeActivite = ((DADSUPaie)this.Dadsu).GetPremierePeriodeActivite();
                    if (premierePeriodeActivite != null)
                        return premierePeriodeActivite.DateDebutFiscal;
                    if (DebutPeriodeStockee != null)
                        return this.DebutPeriodeStockee;
                }
                return UbiDate.FromNullableDateTime(this.Parent.DebutPeriode);
            }
        }

        /// <summary>
        /// Mirror of DebutPeriode: the fiscal CICE fields end at the fiscal end of the last
        /// activity period, then at the stored bound, and otherwise at the parent's end.
        /// </summary>
        public UbiDate FinPeriode
        {
            get
            {
                if (this.IsRubriqueCICEFiscale())
                {
                    IDADSUSalariePeriodeActivite dernierePeriodeActivite = ((DADSUPaie)this.Dadsu).GetDernierePeriodeActivite();
                    if (dernierePeriodeActivite != null)
                        return dernierePeriodeActivite.DateFinFiscal;
                    if (FinPeriodeStockee != null)
                        return this.FinPeriodeStockee;
                }
                return UbiDate.FromNullableDateTime(this.Parent.FinPeriode);
            }
        }

        private bool IsRubriqueCICEFiscale() => this.Numero == "S40.G30.40.005" || this.Numero == "S40.G30.40.006";

        /// <summary>
        /// The parent's payroll object id, passed to CurrentObjetPaie to find the object this field
        /// reads from.
        /// </summary>
        private Guid? _idObjetPaie => ((RubriqueGroupePaie)this.Parent).IdObjetPaie;

        /// <summary>
        /// Only a field with a persisted id is queued for deletion. A field without an id was never
        /// stored, so there is nothing to delete.
        /// </summary>
        public override void StockeSuppression()
        {
            if (!this.InstanceId.HasValue)
                return;
            this.Dadsu.RubriquesSupprimees.Add(this.InstanceId.Value);
        }

        public IDADSU DadsuStockee => ((RubriqueGroupePaie)this.Parent).DadsuStockee;

        /// <summary>
        /// Reloads with a forced re-resolution outside read-only mode. If the value had not been
        /// edited, meaning it equalled the initial value before the reload, Valeur is reset to the
        /// newly resolved initial value. An edited value keeps what Load set.
        /// </summary>
        public void ForceReload()
        {
            bool valeurModifiee = this.Valeur != this.ValeurInitiale;
            this.Load(false, true);
            if (valeurModifiee)
                return;
            this.Valeur = this.ValeurInitiale;
        }

        public void Load(bool lectureSeule) => this.Load(lectureSeule, false);

        /// <summary>
        /// The read-only flag is set first because LoadValeur reads it. A cache entry supplies the
        /// read-back state and the id. Without one, an uninitialised field has that state cleared,
        /// with order -1. The cache entry is dropped at the end, so a later Load resolves without
        /// it; the period bounds survive because the constructor copied them.
        /// </summary>
        private void Load(bool lectureSeule, bool forceRelecture)
        {
            this.ChargementLectureSeule = lectureSeule;
            if (this._rubriqueCached != null)
            {
                this.InstanceId = this._rubriqueCached.InstanceId;
                this.ValeurLue = this._rubriqueCached.ValeurLue;
                this.ValeurInitialeLue = this._rubriqueCached.ValeurInitialeLue;
                this.ValeurEnvoyeeLue = this._rubriqueCached.ValeurEnvoyeeLue;
                this.CleLue = this._rubriqueCached.CleLue;
                this.HierarchieLue = this._rubriqueCached.HierarchieLue;
                this.SetOrdreLu(this._rubriqueCached.OrdreLu, this._rubriqueCached.HierarchieLue);
                this.IdParentLu = this._rubriqueCached.IdParentLu;
                this.DebutPeriodeLue = this._rubriqueCached.DebutPeriodeLue;
                this.FinPeriodeLue = this._rubriqueCached.FinPeriodeLue;
                this._initialisee = this as RubriqueDonneeRubriqueNature == null;
            }
            else if (!this.Initialisee)
            {
                this.InstanceId = new Guid?();
                this.ValeurLue = null;
                this.ValeurInitialeLue = null;
                this.ValeurEnvoyeeLue = null;
                this.CleLue = null;
                this.HierarchieLue = null;
                this.SetOrdreLu(-1, null);
                this.IdParentLu = new Guid?();
                this.DebutPeriodeLue = null;
                this.FinPeriodeLue = null;
            }
            this.LoadValeur(this._rubriqueCached, forceRelecture);
            this._rubriqueCached = null;
        }

        /// <summary>
        /// Maps the root of the field's source to its segment prefix, with TotalDADSU mapped to
        /// "S90". Any other source gives null.
        /// </summary>
        public string GetRacineGroupe()
        {
            switch (DADSUBase.GetSourceRacine(this.Source))
            {
                case SourceDADSU_Cahier.S10G01XXA001:
                    return "S10";
                case SourceDADSU_Cahier.S20G01XXA002:
                    return "S20";
                case SourceDADSU_Cahier.S30G01XXA003:
                    return "S30";
                case SourceDADSU_Cahier.S70G05XXA007:
                    return "S70";
                case SourceDADSU_Cahier.S80G01XXA006:
                    return "S80";
                case SourceDADSU_Cahier.TotalDADSU:
                    return "S90";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the first group number under each root. KeepDADSUGroupe compares it with the
        /// parent's number.
        /// </summary>
        private string GetGroupeSource()
        {
            switch (DADSUBase.GetSourceRacine(this.Source))
            {
                case SourceDADSU_Cahier.S10G01XXA001:
                    return "S10.G01.00";
                case SourceDADSU_Cahier.S20G01XXA002:
                    return "S20.G01.00";
                case SourceDADSU_Cahier.S30G01XXA003:
                    return "S30.G01.00";
                case SourceDADSU_Cahier.S70G05XXA007:
                    return "S70.G05.00";
                case SourceDADSU_Cahier.S80G01XXA006:
                    return "S80.G01.00";
                case SourceDADSU_Cahier.TotalDADSU:
                    return "S90.G01.00";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Emitter, declaration and total roots use fixed keys. Employee, fee-paying establishment
        /// and establishment roots use the found entity's code or NIC, and give null when the
        /// entity is not found.
        /// </summary>
        private string GetCleGroupe()
        {
            switch (DADSUBase.GetSourceRacine(this.Source))
            {
                case SourceDADSU_Cahier.S10G01XXA001:
                    return "Emetteur";
                case SourceDADSU_Cahier.S20G01XXA002:
                    return "Declaration";
                case SourceDADSU_Cahier.S30G01XXA003:
                    FSalarie fsalarie = this.Dadsu.FindSalarie(this);
                    return fsalarie == null ? null : fsalarie.Code;
                case SourceDADSU_Cahier.S70G05XXA007:
                    FEtablissementVersantHonoraires versantHonoraires = this.Dadsu.FindEtablissementVersantHonoraires(this);
                    return versantHonoraires == null ? null : versantHonoraires.Nic;
                case SourceDADSU_Cahier.S80G01XXA006:
                    FEtablissement etablissement = this.Dadsu.FindEtablissement(this);
                    return etablissement == null ? null : etablissement.Nic;
                case SourceDADSU_Cahier.TotalDADSU:
                    return "Total";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Uses the non-short-circuit &amp;. The result is true only for the first data field of
        /// the root's first group, for example ordre 1 under parent "S10.G01.00", so that the group
        /// itself stays stored.
        /// </summary>
        private bool KeepDADSUGroupe(bool premiereRubriqueDonneeGroupe) => this.GetGroupeSource() == this.Parent.Numero & premiereRubriqueDonneeGroupe;

        /// <summary>
        /// Finds the group cache entry by root and key, or creates and adds one, and links it to
        /// this field's cache entry. The field must already have a cache entry, so this runs after
        /// a Save that kept one.
        /// </summary>
        public void SetGroupeCached(ListDADSUGroupesCached dadsuGroupesCached)
        {
            string racineGroupe = this.GetRacineGroupe();
            string cleGroupe = this.GetCleGroupe();
            DADSUGroupeCached cached = dadsuGroupesCached.FindByNumeroEtCle(racineGroupe, cleGroupe);
            if (cached == null)
            {
                cached = new DADSUGroupeCached();
                cached.Numero = racineGroupe;
                cached.Cle = cleGroupe;
                dadsuGroupesCached.Add(cached);
            }
            this._rubriqueCached.DadsuGroupeCached = cached;
        }

        /// <summary>
        /// An empty field that is not the first of its group is not stored, and if it had been
        /// persisted before, its id is queued for deletion. Any other field gets a new cache entry.
        /// The entry is kept only when it is modified, when it holds the first field of its source
        /// group, or in ValeurNonStockee mode; otherwise it is dropped. The second argument of the
        /// modification test is true when the declaration is not a DADSUPaie.
        /// </summary>
        public void Save()
        {
            this.SaveValeur();
            bool premiereRubriqueDonneeGroupe = this.GetOrdreDonnees() == 1;
            if (!premiereRubriqueDonneeGroupe && DADSURubriqueCached.EstRubriqueVide(this))
            {
                if (!this.InstanceId.HasValue)
                    return;
                this.Dadsu.RubriquesSupprimees.Add(this.InstanceId.Value);
            }
            else
            {
                this._rubriqueCached = new DADSURubriqueCached(this);
                if (DADSURubriqueCached.EstRubriqueModifiee(this._rubriqueCached, !(this.Dadsu is DADSUPaie)) || this.KeepDADSUGroupe(premiereRubriqueDonneeGroupe) || this.Dadsu.Mode == DADSUMode.ValeurNonStockee)
                    return;
                this._rubriqueCached = null;
            }
        }

        /// <summary>
        /// Drops any pending cache entry so that nothing from this field is written.
        /// </summary>
        public void Vide() => this._rubriqueCached = null;

        /// <summary>
        /// Null when there is no parent; otherwise the payroll group's persisted id.
        /// </summary>
        public Guid? IdParent => this.Parent == null ? new Guid?() : (this.Parent as RubriqueGroupePaie).InstanceId;

        public Guid? InstanceId { get; private set; }

        /// <summary>
        /// The read-back properties below are set only by Load, either from the cache entry or
        /// cleared to empty values.
        /// </summary>
        public string ValeurLue { get; private set; }

        public string ValeurInitialeLue { get; private set; }

        public string ValeurEnvoyeeLue { get; private set; }

        public string CleLue { get; private set; }

        public string HierarchieLue { get; private set; }

        public bool Initialisee
        {
            get => this._initialisee;
            set => this._initialisee = value;
        }

        public bool Recreee
        {
            get => this._recreee;
            set => this._recreee = value;
        }

        public Guid? IdParentLu { get; private set; }

        public UbiDate DebutPeriodeLue { get; private set; }

        public UbiDate FinPeriodeLue { get; private set; }

        /// <summary>
        /// Returns null whenever the field belongs to a DADSUPaie; the base hierarchy is used only
        /// when DadsuPaie is null.
        /// </summary>
        public override string GetHierarchie() => this.DadsuPaie != null ? null : base.GetHierarchie();
    }
}
