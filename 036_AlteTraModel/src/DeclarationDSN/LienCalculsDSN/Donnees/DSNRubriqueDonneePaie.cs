/*
 * A declaration field (rubrique) tied to payroll data: it loads its value, records where that
 * value came from in _origineValeur, and writes itself back to a stored DSN record. Load or
 * ForceReload goes through _load, which takes the saved state from the one-shot cached record and
 * then clears that record. The _loadValeur overloads then either copy the saved values or
 * recompute the initial value with _getValeur. _getValeur tries a fixed chain of sources in order:
 * the technical spec, a calculated value, the stored value, nature and unit, the previous
 * declaration, a script, payroll data, fixed DADSU data and payroll sums. Each source that
 * supplies a value stamps its own origin. SauveDSNRubrique and the static helpers create, update
 * or delete the matching IDSNRubrique through the main manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Script;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    [Serializable]
    public class DSNRubriqueDonneePaie : RubriqueDonnee
    {
        /// <summary>
        /// Filled lazily by DsnParent. It stays null, and the cast is retried on each call, when
        /// Parent is not a DSNRubriqueGroupePaie.
        /// </summary>
        private DSNRubriqueGroupePaie _dsnParent;
        /// <summary>
        /// Saved state handed in by the constructor. _load reads it once and then sets it to null,
        /// so a later reload computes the value instead of reusing it.
        /// </summary>
        private DSNRubriqueCached _rubriqueCached;
        private Type _dataSourceType;
        private OrigineValeurDADSU _origineValeur;
        /// <summary>
        /// Set by _load when a cached record exists, except for the nature and unit subclasses. It
        /// is persisted by SauveDSNRubrique, and in Reprise mode it decides whether the initial
        /// value is recomputed.
        /// </summary>
        private bool _initialisee;
        /// <summary>
        /// When set, _loadValeur re-tags a numeric field as a sum and reformats its values,
        /// provided _canRecreeValeurRubriqueNumerique allows it.
        /// </summary>
        private bool _recreee;

        public DSNRubriqueGroupePaie DsnParent
        {
            // The ?? assignment caches the cast result, so later reads skip the cast once a
            // matching parent has been found.
            get { return _dsnParent ?? (_dsnParent = Parent as DSNRubriqueGroupePaie); }
        }

        public DSNPaie DsnPaie
        {
            // Throws if DsnParent is null, since no null check is made here; the same holds for
            // CodeRubriquePaie and DsnStockee below.
            get { return DsnParent.DsnPaie; }
        }

        internal DSNRubriqueCached RubriqueCached
        {
            get { return _rubriqueCached; }
            set { _rubriqueCached = value; }
        }

        public string CodeRubriquePaie
        {
            get { return DsnParent.CodeRubriquePaie; }
        }

        public bool EstDeclarationPrecedente
        {
            get { return OrigineValeur == OrigineValeurDADSU.DADSUPrecedente; }
        }

        public UbiDate PeriodeRegularisation { get; set; }
        public RubriquesPeriodesRegularisationSaisies RubriquesPeriodesRegularisation { get; set; }

        /// <summary>
        /// Valeur zéro saisie non vide
        /// </summary>
        public override bool ForceMontantZeroNonVide
        {
            // A zero counts as non-empty either when it was flagged during loading or sum
            // calculation (ForceValeurZeroNonVide) or when the base class says so.
            get { return ForceValeurZeroNonVide || base.ForceMontantZeroNonVide; }
        }

        /// <summary>
        /// Valeur zéro saisie significative
        /// </summary>
        public override bool ValeurSaisieZeroSignificative
        {
            get
            {
                return
                    // Valeur de compléments AT-MP, il faut que la cas complexe n°6 soit envoyée
                    (Numero == "S21.G00.81.003" && Valeur != ValeurInitiale && !string.IsNullOrEmpty(Valeur) && "0;0.0;0.00".Contains(Valeur)) ||

                    // Pourcentage détermination AT/MP (86)	S21.G00.44.002	Si la cause est :
                    // - Rechute (001),
                    // - Aggravation (003),
                    // - Révision (007),
                    // - Révision (013),
                    // La zéro non vide est requise
                    // On envoie donc la rubrique vide qui est fournie par les rubriques-mères.
                    (Numero == "S21.G00.44.002" && (Parent?.CleComplementaire == "001"
                        || Parent?.CleComplementaire == "003"
                        || Parent?.CleComplementaire == "007"
                        || Parent?.CleComplementaire == "013"));
            }
        }

        /// <summary>
        /// Filtres pour les sommes avec filtre sur la rubrique parente
        /// </summary>
        public virtual string FiltresPourCalcul
        {
            get
            {
                string retour = DSNDucsHelper.GetFiltreCodeInsee(this);
                // An empty filter is turned into null, so that GetValeurSomme passes "no filter"
                // rather than an empty one to DSNPaieHelper.GetValeurSomme.
                return !string.IsNullOrEmpty(retour) ? retour : null;
            }
        }

        /// <summary>
        /// _getValeurPaie resets this to true before each GetFromPaie call. An override that sets
        /// it to false keeps its result from being converted through TableAssociee.CodePaieToCode.
        /// </summary>
        protected bool ProcessCodePaie { get; set; } = true;

        public DSNRubriqueDonneePaie(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique)
        {
            _rubriqueCached = rubriqueCached;
            PeriodeRegularisation = periodeRegularisation;
            RubriquesPeriodesRegularisation = rubriquesPeriodesRegularisation;
        }

        /// <summary>
        /// Signature for functions that produce a field value from a declaration at a given
        /// reference date.
        /// </summary>
        public delegate string GetValeurRubriqueDonneePaieAtDate(DSNPaie dsnPaie, UbiDate dateReference);

        /// <summary>
        /// Source de donnée de la rubrique
        /// </summary>
        public Type DataSourceType
        {
            get { return _dataSourceType; }
            protected set { _dataSourceType = value; }
        }

        public OrigineValeurDADSU OrigineValeur
        {
            get { return _origineValeur; }
            set { _origineValeur = value; }
        }

        public override bool EstSomme
        {
            // Only a value last supplied by GetValeurSomme, or re-tagged during a numeric reload,
            // counts as a sum. EstVide then uses numeric rather than string tests.
            get { return _origineValeur == OrigineValeurDADSU.Somme; }
        }

        public bool EstNumerique
        {
            get { return Nature == TypeNature.TypeNatureIsNum; }
        }

        public override bool LectureSeule
        {
            get
            {
                if (base.LectureSeule)
                {
                    return true;
                }

                // In GenerePaie status the parent group's nature and unit fields are generated, so
                // they become read-only. Other fields stay editable unless the base class forbids
                // it.
                if (DsnParent?.StatutGroupe == StatutGroupeDSN.GenerePaie)
                {
                    if (DsnParent?.RubriqueNature == this || DsnParent?.RubriqueUnite == this)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public Guid? InstanceId { get; private set; }

        /// <summary>
        /// Valeur lue en base à l'ouverture du dossier
        /// Peut être null si la rubrique n'a pas été lue en base
        /// </summary>
        public string ValeurLue { get; private set; }

        /// <summary>
        /// Valeur initiale lue en base à l'ouverture du dossier
        /// Peut être null si la rubrique n'a pas été lue en base
        /// </summary>
        public string ValeurInitialeLue { get; private set; }

        public bool Initialisee
        {
            get { return _initialisee; }
            set { _initialisee = value; }
        }

        public bool Recreee
        {
            get { return _recreee; }
            set { _recreee = value; }
        }

        public Guid? IdParentLu { get; private set; }

        public UbiDate DebutPeriodeLue { get; private set; }

        public UbiDate FinPeriodeLue { get; private set; }

        public Guid? IdParent
        {
            get
            {
                // IdParent comes from the live parent group, while IdParentLu is the value read
                // from storage.
                return DsnParent != null ? DsnParent.InstanceId : null;
            }
        }

        public IDSNAncetre DsnStockee
        {
            get { return DsnParent.DsnStockee; }
        }

        public UbiDate DebutPeriode
        {
            get
            {
                // Parent.DebutPeriode is nullable and is converted by
                // UbiDate.FromNullableDateTime. The sum, script and DADSU lookups use these dates
                // as their calculation window.
                return UbiDate.FromNullableDateTime(Parent.DebutPeriode);
            }
        }

        public UbiDate FinPeriode
        {
            get
            {
                return UbiDate.FromNullableDateTime(Parent.FinPeriode);
            }
        }

        private Guid _idGroupeParent
        {
            get
            {
                // Returns Guid.Empty when there is no parent or the parent has not been saved yet.
                // The result is used only when a new stored record is created.
                if (DsnParent != null)
                {
                    if (DsnParent.InstanceId.HasValue)
                        return DsnParent.InstanceId.Value;
                }
                return Guid.Empty;
            }
        }

        private Guid? _idObjetPaie
        {
            get
            {
                // Throws if DsnParent is null. GetCurrentObjetPaie uses this identifier to locate
                // the payroll object.
                return DsnParent.IdObjetPaie;
            }
        }

        public void ForceReload()
        {
            // Records whether the user had left the value untouched. After the forced
            // recalculation such a value is realigned to the new ValeurInitiale, while an edited
            // value is kept.
            bool equal = Valeur == ValeurInitiale;
            // forceRelecture true bypasses both the read-only shortcut and the Reprise-mode skip
            // in _loadValeur, so ValeurInitiale is always recomputed.
            _load(false, true);
            if (equal)
                Valeur = ValeurInitiale;
        }

        /// <summary>
        /// En lecture seule ne pas laisser la possibilité de modifier la valeur de la rubrique
        /// </summary>
        public void Load(bool lectureSeule)
        {
            _load(lectureSeule, false);
        }

        private void _load(bool lectureSeule, bool forceRelecture)
        {
            // Stored for _loadValeur, which in read-only mode only copies the cached values and
            // runs no source lookup.
            ChargementLectureSeule = lectureSeule;

            if (_rubriqueCached != null)
            {
                InstanceId = _rubriqueCached.InstanceId;
                ValeurLue = _rubriqueCached.ValeurLue;
                ValeurInitialeLue = _rubriqueCached.ValeurInitialeLue;
                IdParentLu = _rubriqueCached.IdParentLu;
                ForceValeurZeroNonVide = _rubriqueCached.ForceMontantZeroNonVide;
                // Nature and unit fields are never marked as initialised from the cache, so in
                // Reprise mode their initial value is still recomputed.
                _initialisee = !(this is DSNRubriqueDonneeRubriqueNature) && this as DSNRubriqueDonneeRubriqueUnite == null;
            }
            else if (!Initialisee)
            {
                // Without a cache and before initialisation, every read-back field is reset.
                // EstModifiee then treats the field as new because InstanceId is null.
                InstanceId = null;
                ValeurLue = null;
                ValeurInitialeLue = null;
                IdParentLu = null;
                DebutPeriodeLue = null;
                FinPeriodeLue = null;
                ForceValeurZeroNonVide = false;
            }

            // The cache is passed in before being cleared, so that the read-only copy, the Reprise
            // copy and the stored-value source can use it.
            _loadValeur(_rubriqueCached, forceRelecture);

            _rubriqueCached = null;
        }

        private bool _relectureSystematique()
        {
            // These three numbers are recomputed on every load, even in Reprise mode on an
            // initialised field.
            return Numero == "S10.G00.00.001"
                || Numero == "S10.G00.00.002"
                || Numero == "S10.G00.00.003";
        }

        public bool EstVide()
        {
            // For sums the field is non-empty if any of the saved, initial or sent values parses
            // to a non-zero decimal. For example, saved "0.00", initial null and sent "0" gives
            // true, unless ValeurSaisieZeroSignificative makes the saved zero count.
            if (EstSomme)
            {
                decimal? decimalValue = StringToDecimal(GetValeurPourSauvegarde());
                if (decimalValue != null && (decimalValue != 0 || ValeurSaisieZeroSignificative))
                {
                    return false;
                }

                decimal? decimalInit = StringToDecimal(ValeurInitiale);
                if (decimalInit != null && decimalInit != 0)
                {
                    return false;
                }

                decimal? decimalEnv = StringToDecimal(ValeurEnvoyee);
                if (decimalEnv != null && decimalEnv != 0)
                {
                    return false;
                }

                return true;
            }

            // For other fields, all three values must be null or empty.
            return string.IsNullOrEmpty(GetValeurPourSauvegarde()) && string.IsNullOrEmpty(ValeurInitiale) && string.IsNullOrEmpty(ValeurEnvoyee);
        }

        /// <summary>
        /// Determine si la valeur de la rubique a été modifiée par l'utilisateur
        /// </summary>
        /// <returns></returns>
        internal bool EstModifiee()
        {
            //test si la rubrique a été modifiée depuis la lecture de la rubrique en base
            string valeurLue = (ValeurLue == null ? ValeurInitialeLue : ValeurLue);
            // A field never saved (no InstanceId) always counts as modified. A null stored Valeur
            // means it matched the initial value, hence the fallback to ValeurInitialeLue. For
            // example, if both were read as "12" and Valeur is now "15", the field is modified.
            return !InstanceId.HasValue || ValeurInitiale != ValeurInitialeLue || (Valeur != valeurLue);
        }

        /// <summary>
        /// Récupère la valeur dans la DSN précédente
        /// </summary>
        /// <returns></returns>
        private string GetValeurDSNPrecedente(out bool infoTrouvee)
        {
            // A found value marks the origin as the previous declaration. _getValeur then returns
            // it at once, even if it is null.
            string valeur = DsnPaie.GetValeurDSNPrecedente(this, Source, out infoTrouvee);
            if (infoTrouvee)
                OrigineValeur = OrigineValeurDADSU.DADSUPrecedente;
            return valeur;
        }

        private string _getValeur(DSNRubriqueCached dadsuRubrique)
        {
            // Groups whose values are entered by hand get no computed initial value.
            if (DSNRubriqueGroupePaie.SaisieManuelle(DsnParent.StatutGroupe))
            {
                return null;
            }

            // Default returned when EstValeurACalculer forbids calculation without choosing
            // another value.
            string resultatSpecial = " ";
            string valeur;

            // The first three sources run before the calculation check, so even a value they found
            // is replaced by resultatSpecial when the field is not to be computed. An empty string
            // from a source is not null, so it also ends the chain.
            valeur = _getValeurCahierTechnique();
            if (valeur == null)
                valeur = _getValeurCalculee();
            // Stored values are used as a source only outside the Dsn1 and Dsn2 modes.
            if (Dadsu.Mode != DADSUMode.Dsn1 && Dadsu.Mode != DADSUMode.Dsn2 && valeur == null)
                valeur = _getValeurDADSUStockee(dadsuRubrique);
            if (!EstValeurACalculer(ref resultatSpecial, false))
                return resultatSpecial;
            if (valeur == null)
                valeur = GetValeurCodeNature();
            if (valeur == null)
                valeur = GetValeurCodeUnite();

            // The later sources all share one payroll object, resolved once from Source and the
            // parent's payroll identifier.
            if (valeur == null)
            {
                bool infoPrecedenteTrouvee;
                valeur = GetValeurDSNPrecedente(out infoPrecedenteTrouvee);
                if (infoPrecedenteTrouvee)
                    return valeur;

                IPaieTransactable objetPaie = GetCurrentObjetPaie();

                valeur = _getValeurScript(objetPaie);
                if (valeur == null)
                {
                    bool valeurFinale;
                    valeur = _getValeurPaie(objetPaie, out valeurFinale);
                    // valeurFinale lets an override return its result, even null or empty, and
                    // stop the DADSU and sum lookups.
                    if (valeurFinale)
                        return valeur;
                }
                if (valeur == null)
                    valeur = _getValeurDonneeDADSU(objetPaie, this.Numero, true);
                if (valeur == null)
                    valeur = _getValeurSomme(objetPaie);
            }

            return valeur;
        }

        public bool EstValeurACalculer(ref string valeurRetour, bool enLecture)
        {
            // Callers get " " unless a rule below sets null or "0.00". The value only matters when
            // false is returned.
            valeurRetour = " ";

            if (this.Numero == "S21.G00.62.012")
            {
                // For S21.G00.62.012 the field is computed only when the enclosing S21.G00.62
                // group memorises code "026" in S21.G00.62.002. Without that ancestor it is
                // computed, because the other checks are skipped through the else.
                RubriqueGroupe rub = this.FindAncetre("S21.G00.62");
                if (rub != null)
                {
                    return rub.GetValeurMemorise("S21.G00.62.002") == "026";
                }
            }
            else if (!enLecture)
            {
                DSNPaie dsn = this.Dsn as DSNPaie;
                if (dsn != null)
                {
                    // Fields of groups S21.G00.78 and S21.G00.81 in a PASRAU declaration are not
                    // computed from version P20V01 up to, but not including, P24V01. They are
                    // returned as null.
                    if ((this.Numero.Contains("S21.G00.78") || this.Numero.Contains("S21.G00.81")) && dsn.EstPASRAU && dsn.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P20V01 && dsn.VersionDSN < AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P24V01)
                    {
                        valeurRetour = null;
                        return false;
                    }

                    // When DeclarePAS is false the field is not computed. It becomes "0.00" in a
                    // PASRAU declaration and null otherwise.
                    if (!dsn.DsnUtils.DeclarePAS(false, this))
                    {
                        if (dsn.EstPASRAU)
                            valeurRetour = "0.00";
                        else
                            valeurRetour = null;

                        return false;
                    }

                    if(this.Numero == "S21.G00.56.015")
                    {
                        // S21.G00.56.015 is left null when the parent nature code is 01, 03 or 04.
                        if (this.Parent?.CodeNature == "01" ||
                            this.Parent?.CodeNature == "03" ||
                            this.Parent?.CodeNature == "04")
                        {
                            valeurRetour = null;
                            return false;
                        }
                    }

                    if (Numero == "S21.G00.66.003")
                    {
                        RubriqueGroupe rbBas = this.FindAncetre("S21.G00.40");

                        if(rbBas != null)
                        {
                            RubriqueDonnee repTypeBAC = rbBas.DonneesEnfantsMessageEnCoursEvaluation.Find(donnee => donnee.Numero == "S21.G00.40.002");

                            // S21.G00.66.003 is forced to "0.00" when the enclosing S21.G00.40
                            // contract has type 08, 09 or 10, as read from its S21.G00.40.002
                            // child.
                            if(repTypeBAC != null && (repTypeBAC.Valeur == "08" || repTypeBAC.Valeur == "09" || repTypeBAC.Valeur == "10"))
                            {
                                valeurRetour = "0.00";
                                return false;
                            }
                        }

                        // It is also forced to "0.00" outside the agricultural regime when the
                        // company setting DSNDeclareMontantTPT is off.
                        if (DsnPaie.DSNStockee.Regime != RegimeDeclarationDSN.Agricole
                            && !dsn.MainManager.DossierManager.Societe.DSNDeclareMontantTPT)
                        {
                            valeurRetour = "0.00";
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        private void _loadValeur(bool calledByLoadMethod, DSNRubriqueCached dsnRubrique, bool forceRelecture)
        {
            // Read-only loading copies origin and values from the cache without running any
            // source. Valeur falls back to the initial value when nothing was saved, and with no
            // cache nothing changes.
            if (ChargementLectureSeule && !forceRelecture)
            {
                if (dsnRubrique != null)
                {
                    OrigineValeur = dsnRubrique.OrigineValeur;
                    ValeurInitiale = dsnRubrique.ValeurInitiale;
                    Valeur = dsnRubrique.Valeur ?? dsnRubrique.ValeurInitiale;
                }

                return;
            }

            // Reload systématique seulement pour ce cas
            if (((Dadsu.Mode != DADSUMode.Reprise || !Initialisee || _relectureSystematique()) || forceRelecture))
            {
                ValeurInitiale = _getValeur(dsnRubrique);
            }
            else if (dsnRubrique != null)
            {
                OrigineValeur = dsnRubrique.OrigineValeur;
                ValeurInitiale = dsnRubrique.ValeurInitiale;
            }

            if (calledByLoadMethod)
            {
                // Restores the saved override. After the first load the cache is null, so an
                // edited value is kept.
                if (dsnRubrique != null)
                    Valeur = dsnRubrique.Valeur;

                // Si la valeur lue est nulle on prend la valeur initiale
                if (GetValeurPourSauvegarde() == null)
                    Valeur = ValeurInitiale;
            }
        }

        private bool _estSalaireReferencePourNonApprenti()
        {
            // True only for S21.G00.40.015 when the contract is not an apprenticeship at the
            // period end.
            if ((Numero == "S21.G00.40.015") && !DSNRubriqueDonneeContratTravail.EstContratApprentiAtDate(DsnPaie, FinPeriode))
            {
                return true;
            }
            return false;
        }

        private bool _canRecreeValeurRubriqueNumerique()
        {
            // A recreated numeric field becomes a sum only if its calculation type is Somme. From
            // version P21V01 on, the non-apprentice reference salary is also excluded.
            return ((DsnPaie.VersionDSN < AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P21V01 || !_estSalaireReferencePourNonApprenti())
                && DsnPaie.GetCalculDSN(Numero) is ICalculDSN calculDSN
                && calculDSN.TypeCalcul == TypeCalculDonnee.Somme);
        }

        private void _loadValeur(DSNRubriqueCached dsnRubrique, bool forceRelecture)
        {
            _loadValeur(true, dsnRubrique, forceRelecture);

            if (EstNumerique)
            {
                if (Recreee)
                {
                    if (_canRecreeValeurRubriqueNumerique())
                    {
                        _origineValeur = OrigineValeurDADSU.Somme;
                        // Values are reformatted through DecimalStringToString so that recreated
                        // sums use one decimal format.
                        Valeur = DecimalStringToString(Valeur);
                        ValeurInitiale = DecimalStringToString(ValeurInitiale);
                        ValeurEnvoyee = DecimalStringToString(ValeurEnvoyee);
                    }
                }
                else
                {
                    // The other numeric fields get a dot as decimal separator in all four values,
                    // for example "12,50" becomes "12.50". Comparisons in EstModifiee then stay
                    // consistent between the values.
                    if (GetValeurPourSauvegarde() != null)
                        SetValeurPourSauvegarde(GetValeurPourSauvegarde().Replace(',', '.'));

                    if (ValeurInitiale != null)
                        ValeurInitiale = ValeurInitiale.Replace(',', '.');

                    if (ValeurLue != null)
                        ValeurLue = ValeurLue.Replace(',', '.');

                    if (ValeurInitialeLue != null)
                        ValeurInitialeLue = ValeurInitialeLue.Replace(',', '.');
                }
            }
        }

        private string _getValeurCahierTechnique()
        {
            // Only SxxDonnee definitions carry a fixed value; other spec items give null so the
            // chain goes on.
            if (RubriqueCahierTechnique is SxxDonnee)
            {
                string retour = ((SxxDonnee)RubriqueCahierTechnique).ValeurCahierTechnique();
                // The origin is set only for a non-empty value, yet an empty string is still
                // returned and stops _getValeur's chain.
                if (!string.IsNullOrEmpty(retour))
                    _origineValeur = OrigineValeurDADSU.CahierTechnique;

                return retour;
            }

            return null;
        }

        private string _getValeurCalculee()
        {
            if (RubriqueCahierTechnique is SxxDonnee)
            {
                string retour = ((SxxDonnee)RubriqueCahierTechnique).ValeurCalculee(this);
                // Same rule as the spec value: origin Calculee only when non-empty.
                if (!string.IsNullOrEmpty(retour))
                    _origineValeur = OrigineValeurDADSU.Calculee;

                return retour;
            }

            return null;
        }

        private string _getValeurDADSUStockee(DSNRubriqueCached rubriqueCached)
        {
            // A null cache or a null cached value both return null and leave the origin unchanged.
            if (rubriqueCached != null && rubriqueCached.Valeur != null)
            {
                _origineValeur = OrigineValeurDADSU.Stockee;
                return rubriqueCached.Valeur;
            }

            return null;
        }

        protected virtual string GetValeurCodeNature()
        {
            // Hook for subclasses. Returning null lets _getValeur go on to the unit and the later
            // sources.
            return null;
        }

        protected virtual string GetValeurCodeUnite()
        {
            return null;
        }

        private string _evalueValeurAsString(string script, PaieEvaluationContext evaluationContext, string code)
        {
            // The script engine expects a leading "=", so "A+B" is evaluated as "=A+B". The code
            // string passed next carries the salarié or establishment code and the field number.
            if (!script.Trim().StartsWith("=")) script = "=" + script;
            return ScriptEngineHelper.EvalueScriptAsString(script, ScriptEngineHelper.TypeScriptEnum.Dadsu, code, evaluationContext);
        }

        private string _getValeurScript(IPaieTransactable objetPaie)
        {
            ICalculDSN calculDSN = DsnPaie.GetCalculDSN(Numero);
            // Only calculations of type Formule with a non-empty formula are scripted.
            if ((calculDSN == null) || (calculDSN.TypeCalcul != TypeCalculDonnee.Formule) || string.IsNullOrEmpty(calculDSN.Formule))
                return null;

            ISalarie salarie = GetSalarieFromObjetPaie(objetPaie);
            if (salarie != null)
            {
                IPaieTransactable bulletinScript = salarie;
                // Each valid bulletin whose script falls in the period replaces the context, so
                // the last valid one in iteration order wins. If none is valid, the salarié itself
                // is the context.
                foreach (IBulletin bulletin in salarie.SalariePoste.Bulletins.SuchThat(CstBulletin.ScriptDansPeriode(RechercheDate.Debut, DebutPeriode, FinPeriode)))
                {
                    if (bulletin.EstValide())
                        bulletinScript = bulletin;
                }

                DADSUEvaluationContext evaluationContext = new DADSUEvaluationContext(bulletinScript, DebutPeriode, FinPeriode, true);
                return _evalueValeurAsString(calculDSN.Formule, evaluationContext, "Salarie = " + salarie.Code + "; Numero = " + Numero);
            }

            // With no salarié, an establishment context is tried; any other payroll object gives
            // null.
            IEtablissement etablissement = GetEtablissementFromObjetPaie(objetPaie);
            if (etablissement != null)
            {
                DADSUEvaluationContext evaluationContext = new DADSUEvaluationContext(etablissement, DebutPeriode, FinPeriode, true);
                return _evalueValeurAsString(calculDSN.Formule, evaluationContext, "Etablissement = " + etablissement.Code + "; Numero = " + Numero);
            }

            return null;
        }

        private static object _getFromPaieAtDate(IPaieTransactable paieTransactable, IEnumerable historiques, string nomPropriete, UbiDate dateDemandee, object valeurActuelle)
        {
            // Looks up the property as it was at dateDemandee, using the given history list, which
            // may be null. The current value is the fallback when nothing is found at that date.
            object retour = paieTransactable.GetValeurAtDate(nomPropriete, dateDemandee, historiques);
            if (retour != null)
                return retour;

            return valeurActuelle;
        }

        public static object GetFromPaieAtDate(IPaieTransactable paieTransactable, string nomPropriete, UbiDate dateDemandee, object valeurActuelle)
        {
            return _getFromPaieAtDate(paieTransactable, null, nomPropriete, dateDemandee, valeurActuelle);
        }

        public static object GetFromPaieAtDate_AvecHistoriques(IPaieTransactable paieTransactable, IEnumerable historiques, string nomPropriete, UbiDate dateDemandee, object valeurActuelle)
        {
            return _getFromPaieAtDate(paieTransactable, historiques, nomPropriete, dateDemandee, valeurActuelle);
        }

        protected object GetFromPaieAtDate_Salarie(ISalarie salarie, string nomPropriete, UbiDate dateDemandee, object valeurActuelle)
        {
            return _getFromPaieAtDate(salarie, DsnPaie.HistoriquesSalarieEnCours, nomPropriete, dateDemandee, valeurActuelle);
        }

        internal static object GetFromPaieAtDate_SalariePoste(ISalariePoste salariePoste, UbiList<ISalariePosteHistorique> historiquesSalariePoste, string nomPropriete, UbiDate dateDemandee, object valeurActuelle)
        {
            return _getFromPaieAtDate(salariePoste, historiquesSalariePoste, nomPropriete, dateDemandee, valeurActuelle);
        }

        protected static object GetFromPaieAtDate_SalariePosteParametres(ISalariePosteParametres salariePosteParametres, UbiList<ISalariePosteParametresHistorique> historiquesSalariePosteParametres, string nomPropriete, UbiDate dateDemandee, object valeurActuelle)
        {
            return _getFromPaieAtDate(salariePosteParametres, historiquesSalariePosteParametres, nomPropriete, dateDemandee, valeurActuelle);
        }

        protected virtual string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            valeurFinale = false;
            return null;
        }

        private string _getValeurPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            ProcessCodePaie = true;
            string retour = GetFromPaie(objetPaie, out valeurFinale);

            // Payroll codes are translated into declaration codes through the associated table,
            // unless the override cleared ProcessCodePaie.
            if (ProcessCodePaie && TableAssociee != null)
                retour = TableAssociee.CodePaieToCode(retour);

            if (valeurFinale || !string.IsNullOrEmpty(retour))
            {
                // Numbers in the blocked list keep their previous origin, even though payroll data
                // supplied the value.
                if (!_rubriquesBloqueValeurSomme.Contains(Numero))
                {
                    _origineValeur = OrigineValeurDADSU.DonneePaie;
                }
            }

            return retour;
        }

        protected string GetFromDonneeDADSUFixe(IPaieTransactable objetPaie, string numero, bool rubriqueEnCours)
        {
            return _getValeurDonneeDADSU(objetPaie, numero, rubriqueEnCours);
        }

        private string _getValeurDonneeDADSU(IPaieTransactable objetPaie, string numero, bool rubriqueEnCours)
        {
            // Without an explicit date, fixed DADSU data is read as of the period end.
            return _getValeurDonneeDADSU(objetPaie, numero, rubriqueEnCours, FinPeriode);
        }

        protected string GetFromDonneeDADSUFixe(IPaieTransactable objetPaie, string numero, bool rubriqueEnCours, UbiDate dateReference)
        {
            return _getValeurDonneeDADSU(objetPaie, numero, rubriqueEnCours, dateReference);
        }

        private string _getValeurDonneeDADSU(IPaieTransactable objetPaie, string numero, bool rubriqueEnCours, UbiDate dateReference)
        {
            return GetValeurDonneeDADSU(DsnPaie, objetPaie, numero, rubriqueEnCours, dateReference, this);
        }

        protected static string GetValeurAssociationRubriqueVariableSalarie(DSNPaie dsnPaie, UbiDate dateReference, string nomDonneeDADSUFixe, DSNRubriqueDonneePaie rubrique = null)
        {
            return GetValeurAssociationRubriqueVariable(dsnPaie, dsnPaie.GetSalarie(), dateReference, nomDonneeDADSUFixe, rubrique);
        }

        protected static string GetValeurAssociationRubriqueVariableEtablissement(DSNPaie dsnPaie, UbiDate dateReference, string nomDonneeDADSUFixe, DSNRubriqueDonneePaie rubrique = null)
        {
            return GetValeurAssociationRubriqueVariable(dsnPaie, dsnPaie.GetEtablissement(), dateReference, nomDonneeDADSUFixe, rubrique);
        }

        protected static string GetValeurAssociationRubriqueVariable(DSNPaie dsnPaie, IPaieTransactable objetPaie, UbiDate dateReference, string nomDonneeDADSUFixe, DSNRubriqueDonneePaie rubrique = null)
        {
            if (nomDonneeDADSUFixe != null)
            {
                string valeur = GetValeurDonneeDADSU(dsnPaie, objetPaie, nomDonneeDADSUFixe, true, dateReference, rubrique);
                // For date fields the value is parsed with DateTime.TryParse and rewritten in the
                // format of DADSUDateHelper.NullableDateTimeToString.
                if (!string.IsNullOrEmpty(valeur) && rubrique != null && rubrique.Nature == TypeNature.TypeNatureIsDate)
                {
                    DateTime dateValeur = new DateTime();
                    DateTime.TryParse(valeur, out dateValeur);
                    valeur = DADSUDateHelper.NullableDateTimeToString(dateValeur);
                }
                return valeur;
            }
            return null;
        }

        protected static string GetValeurDonneeDADSU(DSNPaie dsnPaie, IPaieTransactable objetPaie, string numero, bool rubriqueEnCours, UbiDate dateReference, DSNRubriqueDonneePaie rubrique)
        {
            string valeur = null;
            // A contract or absence record resolves to a salarié as well, so those objects also go
            // through the salarié branch.
            ISalarie salarie = GetSalarieFromObjetPaie(dsnPaie, objetPaie);

            if (salarie != null)
            {
                ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
                List<DADSUPaieHelper.ValeurDADSU> valeursDADSU = null;

                // Optimisation charges des valeurs de rubriques DADSU des salariés : ne charger que les valeurs du salarié en cours comparé au salarié en cours demandé
                // car ce traitement passe dans ce code pour chaque rubrique et pour chaque rubrique seul le salarié en cours est demandé
                ISalarie salarieEnCours = dsnPaie.GetSalarie();
                // Reuses the declaration's preloaded value list only when the requested salarié is
                // the current one. Otherwise null is passed and the manager does its own lookup.
                if (salarieEnCours != null && salarie.InstanceId == salarieEnCours.InstanceId)
                    valeursDADSU = dsnPaie.ValeursDADSUSalarieEnCours;

                DADSUPaieHelper.ValeurDADSU valeurDADSU = dsnPaie.MainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, numero, dateReference, valeursDADSU);
                if (valeurDADSU != null)
                    valeur = valeurDADSU.Valeur;

                // Si la valeur est nulle ou vide on essaie sur l'établissement
                if (string.IsNullOrEmpty(valeur))
                {
                    IEtablissement etablissement = dsnPaie.GetEtablissement();
                    if (etablissement != null)
                        valeur = GetValeurDonneeDADSU(dsnPaie, etablissement, numero, rubriqueEnCours, dateReference, rubrique);
                }
            }
            else
            {
                IEtablissement etablissement = GetEtablissementFromObjetPaie(objetPaie);
                if (etablissement != null)
                {
                    IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;
                    List<DADSUPaieHelper.ValeurDADSU> valeursDADSU = null;

                    // Optimisation charges des valeurs de rubriques DADSU des établissements : ne charger que les valeurs de l'établissement en cours comparé à l'établissement en cours demandé
                    // car ce traitement passe dans ce code pour chaque rubrique et pour chaque rubrique seul l'établissement en cours est demandé
                    IEtablissement etablissementEnCours = dsnPaie.GetEtablissement();
                    if (etablissementEnCours != null && etablissement.InstanceId == etablissementEnCours.InstanceId)
                        valeursDADSU = dsnPaie.ValeursDADSUEtablissementCours;

                    DADSUPaieHelper.ValeurDADSU valeurDADSU = dsnPaie.MainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(etablissementDADSU, numero, dateReference, valeursDADSU);
                    if (valeurDADSU != null)
                        valeur = valeurDADSU.Valeur;
                }
            }

            if (!string.IsNullOrEmpty(valeur))
            {
                if (rubrique != null)
                {
                    // For the field being loaded, the value is formatted with the field's own
                    // definition and the origin is set to DonneeDADSU. Another number is formatted
                    // with its own spec definition and leaves the origin untouched.
                    if (rubriqueEnCours)
                    {
                        valeur = rubrique.FormatValue(valeur);
                        rubrique._origineValeur = OrigineValeurDADSU.DonneeDADSU;
                    }
                    else
                    {
                        SxxBase sxxBase = dsnPaie.ListeRubriquesCahierTechnique.FindDonneeByNumero(numero);
                        valeur = rubrique.FormatValue(valeur, sxxBase);
                    }
                }
            }
            return valeur;
        }

        private string _getValeurSomme(IPaieTransactable objetPaie)
        {
            // Blocked numbers never take a payroll sum as their value.
            if (_rubriquesBloqueValeurSomme.Contains(Numero))
            {
                return null;
            }

            decimal? valeurSomme;
            return GetValeurSomme(objetPaie, out valeurSomme);
        }

        public virtual string NatureDefautPourRubrique()
        {
            return null;
        }

        protected string GetValeurSomme(IPaieTransactable objetPaie, out decimal? valeurSomme)
        {
            string natureParent = null;
            // The grandparent's nature code is passed only when DSNPaieHelper allows it for this
            // version and number.
            if (DSNPaieHelper.NatureParentAutorise(DsnPaie.DSNVersion, Numero))
            {
                natureParent = Parent.Parent.CodeNature;
            }


            bool valeurForceNonVide = false;
            string natureDefaut = NatureDefautPourRubrique();
            // A default nature from a subclass replaces the parent's nature and unit codes as the
            // sum filter.
            valeurSomme = DSNPaieHelper.GetValeurSomme(DsnPaie, objetPaie, this, DebutPeriode, FinPeriode,
                (natureDefaut ?? Parent.GetCodesNatureUnite()), natureParent,
                FiltresPourCalcul, ref valeurForceNonVide,
                DsnPaie.GroupeCotisationIndividuelleEnCours,
                DsnPaie.GroupeNonCumulPremierAppel);

            // The helper's flag overwrites any earlier value, so each sum recalculation decides
            // the non-empty zero again.
            ForceValeurZeroNonVide = valeurForceNonVide;

            if (valeurSomme.HasValue)
            {
                // A forced non-empty zero does not tag the field as a sum, so EstSomme stays false
                // and EstVide uses string tests.
                if (!ForceValeurZeroNonVide)
                {
                    _origineValeur = OrigineValeurDADSU.Somme;
                }

                // DecimalToString gives the text form; a null sum returns null and leaves the
                // origin unchanged.
                return DecimalToString(valeurSomme.Value);
            }

            return null;
        }

        /// <summary>
        /// La rubrique consernée peut recevoir des données de régularisation DSN
        /// </summary>
        public bool EstRegularisable()
        {
            return DsnParent != null && DsnParent.EstRegularisable();
        }

        /// <summary>
        /// Récupère l'objet paie courant en fonction du source
        /// </summary>
        public IPaieTransactable GetCurrentObjetPaie()
        {
            // Throws when Dadsu is not a DSNPaie, because the as cast then gives null.
            return (Dadsu as DSNPaie).CurrentObjetPaie(Source, _idObjetPaie, DebutPeriode, FinPeriode);
        }

        /// <summary>
        /// Récupère le salarié courante en fonction du source
        /// </summary>
        public ISalarie GetCurrentSalarie()
        {
            return GetSalarieFromObjetPaie(GetCurrentObjetPaie());
        }

        /// <summary>
        /// Récupère l'établissement courant en fonction du source
        /// </summary>
        public IEtablissement GetCurrentEtablissement()
        {
            return GetEtablissementFromObjetPaie(GetCurrentObjetPaie());
        }

        internal ISalarie GetSalarieFromObjetPaie(IPaieTransactable objetPaie)
        {
            return GetSalarieFromObjetPaie(DsnPaie, objetPaie);
        }

        internal static ISalarie GetSalarieFromObjetPaie(DSNPaie dsnPaie, IPaieTransactable objetPaie)
        {
            ISalarie salarie = objetPaie as ISalarie;
            if (salarie != null)
            {
                return salarie;
            }

            ISalarieContratTravailDSN contratSalarieDSN = objetPaie as ISalarieContratTravailDSN;
            if (contratSalarieDSN != null)
            {
                // For contract and absence records, the declaration's current salarié wins over
                // the one linked to the record.
                return dsnPaie.GetSalarie() ?? contratSalarieDSN.SalarieDADSU.Salarie;
            }

            ISalarieAbsenceDADSU absenceDADSU = objetPaie as ISalarieAbsenceDADSU;
            if (absenceDADSU != null)
            {
                return dsnPaie.GetSalarie() ?? absenceDADSU.SalarieDADSU.Salarie;
            }

            return null;
        }

        internal static IEtablissement GetEtablissementFromObjetPaie(IPaieTransactable objetPaie)
        {
            IEtablissement etablissement = objetPaie as IEtablissement;
            if (etablissement != null)
            {
                return etablissement;
            }
            return null;
        }

        private string _valeurASauvegarder()
        {
            // null means "same as initial". EstModifiee and _loadValeur rely on this when they
            // fall back to initial values.
            if (Valeur == ValeurInitiale)
                return null;
            // A cleared value goes through AddChaineVide rather than being saved as a bare null,
            // which already means "unchanged".
            if (Valeur == null)
                return DADSURubriqueCached.AddChaineVide("");
            return DADSURubriqueCached.AddChaineVide(Valeur);
        }

        internal IDSNRubrique SauveDSNRubrique()
        {
            IDSNRubrique retour = null;
            // Reuses the stored record for a known InstanceId. It creates one when there is no id
            // or the lookup finds nothing.
            if (InstanceId.HasValue)
            {
                retour = DsnPaie.MainManager.DeclarationDSNManager.GetDSNRubriqueByPK(InstanceId.Value);
            }
            if (retour == null)
            {
                retour = DsnPaie.MainManager.DeclarationDSNManager.CreateDSNRubrique();

                // The declaration id comes from DSNStockee, or from DsnStockeeSignalement when
                // that is absent.
                if (DsnPaie?.DSNStockee != null)
                {
                    retour.IdDSN = DsnPaie?.DSNStockee?.InstanceId;
                }
                else if (DsnPaie?.DsnStockeeSignalement != null)
                {
                    retour.IdDSN = DsnPaie?.DsnStockeeSignalement?.InstanceId;
                }

                retour.IdGroupeParent = _idGroupeParent;
                retour.Numero = Numero;

                // Keeping the new id lets the next save update this record instead of creating
                // another one.
                InstanceId = retour.InstanceId;
            }
            // These fields are rewritten on every save, while the parent, number and declaration
            // id are set only at creation.
            retour.CodeRubriquePaie = CodeRubriquePaie;
            retour.DebutPeriode = DebutPeriode;
            retour.FinPeriode = FinPeriode;
            retour.OrigineValeur = _origineValeur;
            retour.Valeur = _valeurASauvegarder();
            retour.ValeurInitiale = ValeurInitiale;
            retour.Initialisee = _initialisee;
            // A significant entered zero is saved with the same flag as a forced non-empty zero,
            // so it is restored as ForceValeurZeroNonVide on the next load.
            retour.ForceMontantZeroNonVide = ForceValeurZeroNonVide || ValeurSaisieZeroSignificative;

            return retour;
        }

        private static void _deleteDSNRubrique(Guid? instanceId, IPaieMainManager mainManager)
        {
            // A null id or a missing record makes deletion a no-op.
            if (instanceId.HasValue)
            {
                IDSNRubrique rubrique = mainManager.DeclarationDSNManager.GetDSNRubriqueByPK(instanceId.Value);

                if (rubrique != null)
                    rubrique.Delete();
            }
        }

        internal static void DeleteDSNRubrique(DSNRubriqueCached rubriqueCached, IPaieMainManager mainManager)
        {
            _deleteDSNRubrique(rubriqueCached.InstanceId, mainManager);
        }

        internal void DeleteDSNRubrique()
        {
            _deleteDSNRubrique(InstanceId, DsnPaie.MainManager);
        }

        internal static void UpdateDSNRubriqueValeur(Guid idGroupeParent, string numeroRubrique, string valeur, IPaieMainManager mainManager)
        {
            // Only an existing record is updated, and only its initial value; nothing is created
            // when it is missing.
            IDSNRubrique rubrique = PaieQueriesHelper.GetDSNRubrique(idGroupeParent, numeroRubrique, mainManager, true);

            if (rubrique != null)
                rubrique.ValeurInitiale = valeur;
        }

        internal  static void AjouteDSNRubrique(Guid idDSN, IDSNGroupeAncetre groupeParent, string numeroRubrique, string valeur, IPaieMainManager mainManager)
        {
            // Looks for an existing field of that number under the group. A new one is created as
            // initialised, with origin DonneeDADSU and the group's period.
            IDSNRubrique rubrique = groupeParent.GetFromDSNRubriques(numeroRubrique);

            if (rubrique == null)
            {
                rubrique = mainManager.DeclarationDSNManager.CreateDSNRubrique();
                rubrique.IdDSN = idDSN;
                rubrique.IdGroupeParent = groupeParent.InstanceId;
                rubrique.Numero = numeroRubrique;
                rubrique.DebutPeriode = groupeParent.DebutPeriode;
                rubrique.FinPeriode = groupeParent.FinPeriode;
                rubrique.Initialisee = true;
                rubrique.OrigineValeur = OrigineValeurDADSU.DonneeDADSU;
            }
            // The initial value is set both on a new record and on an existing one.
            rubrique.ValeurInitiale = valeur;
        }

        public override bool GenereZero()
        {
            bool returnValue = base.GenereZero();

            // A significant entered zero is generated even when the base class would leave it out.
            if (!returnValue && ValeurSaisieZeroSignificative)
                returnValue = true;

            return returnValue;
        }
        #region Constantes

        /// <summary>
        /// Numbers excluded from the payroll-sum fallback. _getValeurPaie also keeps them from
        /// being tagged with the DonneePaie origin.
        /// </summary>
        private static readonly List<string> _rubriquesBloqueValeurSomme = new List<string>
        {
            "S21.G00.40.012",	// Hypothèse temps de travail de la convention (mensualisé uniquement)
            "S21.G00.40.013",   // Hypothèse temps de travail du salarié (mensualisé uniquement)
            "S21.G00.40.015",   // Salaire de référence (mensualisé uniquement)
            "S21.G00.41.007",	// Nombre d'heures rémunérées sur la période (champ non renseigné le mois de l’alignement progressif uniquement)
            "S21.G00.41.009",	// Montant des heures supplémentaires, heures complémentaires et majorations (champ non renseigné le mois de l’alignement progressif uniquement)
            "S21.G00.41.022",	// Taux de cotisations réduit (uniquement le mois du premier versement)
            "S21.G00.44.002",	// Pourcentage détermination AT/MP (86)
            "S21.G00.66.003",	// Montant de l’assiette de rémunération pour déterminer le versement transport additionnel (non determinable pour les individus d'Apprentissage)
        };

        #endregion
        #region Propriétés pour le fond élec. v3.4 (regroupement de données sociales DSN).

        /// <summary>
        /// Public mutable static list of five S21.G00.50 numbers, shared by all instances.
        /// </summary>
        public static List<string> RubriquesDonneesLegalPlus = new List<string>()
        {
            "S21.G00.50.005", "S21.G00.50.006", "S21.G00.50.007", "S21.G00.50.008", "S21.G00.50.009"
        };

        #endregion
    }
}
