/*
 * Represents one occurrence of a group in a declaration tree and ties it to its SxxGroupe
 * definition (RubriqueCahierTechnique), to which most rules are delegated. The constructor stores
 * the period bounds first, then either attaches the group to a given fiche or asks the definition
 * to create one. Validation compares how many times each child group occurs with that child
 * definition's cardinality and gathers every mismatch into one error. When the definition reports
 * an enumerated group, the storage key is built as nature|unite|complementary key and parsed back
 * by splitting on '|'; ClesNatureUniteComplementaire holds the same three parts. Key and group-by
 * rubriques, held in lazily created lists, feed the display title and the emptiness test used for
 * adding and removing groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Cahier;
using Valdera.Kernel.Core.Helper;
using AlteTra.Outils;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Donnees
{
    [Serializable]
    public class RubriqueGroupe : RubriqueBase
    {
        /// <summary>
        /// Optional start of the period this occurrence covers; it is set in the constructor before
        /// the fiche is attached.
        /// </summary>
        private DateTime? _debutPeriode;
        public DateTime? DebutPeriode
        {
            get
            {
                return _debutPeriode;
            }
            set
            {
                _debutPeriode = value;
            }
        }
        private DateTime? _finPeriode;
        public DateTime? FinPeriode
        {
            get
            {
                return _finPeriode;
            }
            set
            {
                _finPeriode = value;
            }
        }

        /// <summary>
        /// Holds the three parts of a group storage key (nature, unite, complementary key),
        /// whichever way they were supplied. Read them through the static getters, which return
        /// null when given a null instance.
        /// </summary>
        public class ClesNatureUniteComplementaire
        {
            public string CleComplementaire { get { return _cleComplementaire; } }
            /// <summary>
            /// The nature and unite parts stay null when the key they came from lacks them, because
            /// the parsing helper writes only the parts it finds.
            /// </summary>
            private readonly string _nature;
            private readonly string _unite;
            private readonly string _cleComplementaire;

            public ClesNatureUniteComplementaire(string nature, string unite, string cleComplementaire)
            {
                this._nature = nature;
                this._unite = unite;
                this._cleComplementaire = cleComplementaire;
            }

            /// <summary>
            /// Fills only nature and unite from the concatenated key; anything after a second '|'
            /// is dropped, so the complementary key comes only from the second argument.
            /// </summary>
            public ClesNatureUniteComplementaire(string natureUniteConcatenee, string cleComplementaire)
            {
                RubriqueGroupe.GetNatureUniteFromCle(natureUniteConcatenee, ref _nature, ref _unite);
                this._cleComplementaire = cleComplementaire;
            }
            /// <summary>
            /// For an enumerated group the stored key is split into all three parts; otherwise the
            /// whole stored key becomes the complementary key and nature and unite stay null.
            /// </summary>
            public ClesNatureUniteComplementaire(SxxGroupe noeud, DADSUBase dadsu, string cleCompleteGroupeStockage)
            {
                if (noeud.EstGroupeAvecEnumere(dadsu))
                {
                    _deconcateneNatureUniteCleComplementaire(cleCompleteGroupeStockage, ref _nature, ref _unite, ref _cleComplementaire);
                }
                else
                {
                    _cleComplementaire = cleCompleteGroupeStockage;
                }
            }
            /// <summary>
            /// Mirror of the third constructor, so that a key parsed there and rebuilt here uses
            /// the same layout for the same group definition.
            /// </summary>
            public string ToCleCompleteGroupeStockage(SxxGroupe noeud, DADSUBase dadsu)
            {
                if (noeud.EstGroupeAvecEnumere(dadsu))
                {
                    return _concateneNatureUniteCleComplementaire(this._nature, this._unite, this._cleComplementaire);
                }

                return _cleComplementaire;
            }
            /// <summary>
            /// Returns null rather than an empty instance when both inputs are null or empty, so
            /// callers can treat "no key" as null.
            /// </summary>
            public static ClesNatureUniteComplementaire GetNew(string natureUniteConcatenee, string cleComplementaire)
            {
                if (string.IsNullOrEmpty(natureUniteConcatenee) && string.IsNullOrEmpty(cleComplementaire))
                {
                    return null;
                }
                else
                {
                    return new ClesNatureUniteComplementaire(natureUniteConcatenee, cleComplementaire);
                }
            }
            public static string GetNature(ClesNatureUniteComplementaire cles)
            {
                if (cles == null)
                {
                    return null;
                }
                else
                {
                    return cles._nature;
                }
            }
            public static string GetUnite(ClesNatureUniteComplementaire cles)
            {
                if (cles == null)
                {
                    return null;
                }
                else
                {
                    return cles._unite;
                }
            }
            public static string GetCleComplementaire(ClesNatureUniteComplementaire cles)
            {
                if (cles == null)
                {
                    return null;
                }
                else
                {
                    return cles._cleComplementaire;
                }
            }
        }

        /// <summary>
        /// Passes a null fiche, so the definition creates the fiche itself.
        /// </summary>
        public RubriqueGroupe(DADSUBase dadsu, RubriqueGroupe parent, SxxBase rubriqueCahierTechnique
            , DateTime? debutPeriode, DateTime? finPeriode)
            : this(dadsu, parent, rubriqueCahierTechnique, debutPeriode, finPeriode, null)
        {
        }
        /// <summary>
        /// rubriqueCahierTechnique must be an SxxGroupe when no fiche is given, because the cast
        /// result is used directly to call CreationFiche.
        /// </summary>
        public RubriqueGroupe(DADSUBase dadsu, RubriqueGroupe parent, SxxBase rubriqueCahierTechnique
            , DateTime? debutPeriode, DateTime? finPeriode, FAncetre fiche)
            : base(dadsu, parent, rubriqueCahierTechnique)
        {
            DebutPeriode = debutPeriode;
            FinPeriode = finPeriode;

            // The periods are already set at this point, so the fiche receives a group whose
            // DebutPeriode and FinPeriode are filled in.
            if (fiche != null)
            {
                fiche.SetGroupe(this);
            }
            else
            {
                (rubriqueCahierTechnique as SxxGroupe).CreationFiche(dadsu, this);
            }
        }

        /// <summary>
        /// The source comes from the group definition; this property relies on
        /// RubriqueCahierTechnique being an SxxGroupe.
        /// </summary>
        public override SourceDADSU_Cahier Source
        {
            get
            {
                return (RubriqueCahierTechnique as SxxGroupe).Source;
            }
        }

        /// <summary>
        /// Counts only the errors of the children listed in
        /// EnfantsMessageEnCoursEvaluationEnErreur; the group's own Erreur is not added. With no
        /// such children the total is 0.
        /// </summary>
        public override int NbErreurs
        {
            get
            {
                int c = 0;
                foreach (RubriqueBase o in EnfantsMessageEnCoursEvaluationEnErreur)
                {
                    c += o.NbErreurs;
                }
                return c;
            }
        }
        public override int NbAvertissements
        {
            get
            {
                int c = 0;
                foreach (RubriqueBase o in EnfantsMessageEnCoursEvaluationEnErreur)
                {
                    c += o.NbAvertissements;
                }
                return c;
            }
        }

        public override string CodeErreur
        {
            get
            {
                if (Erreur == null)
                {
                    return null;
                }
                else
                {
                    return Erreur.CodeErreur;
                }
            }
        }
        public override string MessageErreur
        {
            get
            {
                return Erreur != null ? Erreur.MessageErreur : null;
            }
        }
        public override string MessageErreurRtf
        {
            get
            {
                if (Erreur == null)
                {
                    return null;
                }
                else
                {
                    return Erreur.MessageErreurRtf;
                }
            }
        }
        /// <summary>
        /// A group never reports an error type of its own.
        /// </summary>
        public override string TypeErreur
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Validation is delegated to the group definition, which may set rubriqueErreur on this
        /// group.
        /// </summary>
        internal override bool Validation(List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU_Cahier message)
        {
            return (RubriqueCahierTechnique as SxxGroupe).Validation(null, ref rubriqueErreur, controlesGeneriques, gravites, this, message);
        }

        /// <summary>
        /// Checks each child group definition against the occurrence counts in
        /// groupesEnfantsCompteur, keyed by child group number. Each failing child adds its own
        /// sentence with no separator, and any failure sets rubriqueErreur with the cardinality
        /// error code and returns false.
        /// </summary>
        internal bool ValidationCardinaliteGroupesEnfants(MessageDADSU_Cahier message, ListeRubriquesBases rubriquesFiltrees, Dictionary<string, int> groupesEnfantsCompteur)
        {
            StringBuilder erreurCardinalite = new StringBuilder();

            foreach (SxxGroupe groupeEnfant in RubriqueCahierTechnique.GroupesEnfants)
            {
                SxxCardinalite card = groupeEnfant.GetCardinaliteAvecCodePopulation(Dadsu, this,
                    message, rubriquesFiltrees, SxxGroupe.Action.Controle);

                int valeurCourante = 0;
                // A child number missing from the dictionary leaves valeurCourante at 0 and is
                // reported as absent.
                groupesEnfantsCompteur.TryGetValue(groupeEnfant.Numero, out valeurCourante);

                // A cardinality breach is reported only when the S40_G10_00_009_001 helper also
                // returns true for this child group.
                if (!card.IsValid(valeurCourante)
                    && S40_G10_00_009_001.GroupeAutoriseSalarieEntreDecembreAvecDecalagePaie(Dadsu, this, groupeEnfant))
                {
                    erreurCardinalite.Append("Le groupe " + groupeEnfant.Numero);

                    // Zero or a negative count reads as "absent"; a positive count reads as
                    // "présent N fois".
                    if (valeurCourante <= 0)
                    {
                        erreurCardinalite.Append(" est absent");
                    }
                    else
                    {
                        erreurCardinalite.Append(string.Format(" est présent {0} fois", valeurCourante));
                    }

                    if (card.IsForbidden())
                    {
                        erreurCardinalite.Append(string.Format(" alors qu'il doit être absent"));
                    }
                    else
                    {
                        erreurCardinalite.Append(" alors qu'il doit être présent");

                        // Example: count 0, minimum 1, maximum 3 gives "Le groupe X est absent
                        // alors qu'il doit être présent entre 1 et 3 fois." With a minimum of 0
                        // and no maximum, no range is appended.
                        if ((card.CardinaliteMin > 0) && card.CardinaliteMax.HasValue)
                        {
                            erreurCardinalite.Append(string.Format(" entre {0} et {1} fois", card.CardinaliteMin, card.CardinaliteMax));
                        }
                        else if (card.CardinaliteMin > 0)
                        {
                            erreurCardinalite.Append(string.Format(" au moins {0} fois", card.CardinaliteMin));
                        }
                        else if (card.CardinaliteMax.HasValue)
                        {
                            erreurCardinalite.Append(string.Format(" au plus {0} fois", card.CardinaliteMax));
                        }

                    }
                    erreurCardinalite.Append(".");
                }
            }

            // An empty builder means every child was within its cardinality or was excused, and
            // any earlier rubriqueErreur is left untouched.
            if (erreurCardinalite.Length > 0)
            {
                rubriqueErreur = new RubriqueErreur(this, null, DADSUMessages.CodeErreurCardinalite, erreurCardinalite.ToString());
                return false;
            }
            return true;
        }




        /// <summary>
        /// A subclass that implements IRubriqueGroupeNature supplies the code itself. Otherwise a
        /// code is read only when the group has key rubriques and a nature rubrique is set, and
        /// null is returned in every other case.
        /// </summary>
        public virtual string CodeNature
        {
            get
            {
                IRubriqueGroupeNature groupeNature = this as IRubriqueGroupeNature;
                if (groupeNature != null)
                {
                    return groupeNature.CodeNature;
                }
                else if (AjoutSuppression && RubriqueNature != null)
                {
                    return RubriqueNature.GetCodeNatureRubrique();
                }
                return null;
            }
        }
        /// <summary>
        /// Same rules as CodeNature, but applied to the unite rubrique.
        /// </summary>
        public virtual string CodeUnite
        {
            get
            {
                IRubriqueGroupeNature groupeNature = this as IRubriqueGroupeNature;
                if (groupeNature != null)
                {
                    return groupeNature.CodeUnite;
                }
                else if (AjoutSuppression && RubriqueUnite != null)
                {
                    return RubriqueUnite.GetCodeUniteRubrique();
                }
                return null;
            }
        }
        /// <summary>
        /// Base groups have no complementary key; subclasses can override this.
        /// </summary>
        public virtual string CleComplementaire { get { return null; } }
        /// <summary>
        /// Builds the same key layout as ClesNatureUniteComplementaire.ToCleCompleteGroupeStockage,
        /// but from this group's current nature, unite and complementary key.
        /// </summary>
        public string GetCleCompleteGroupeStockage()
        {
            if ((RubriqueCahierTechnique as SxxGroupe).EstGroupeAvecEnumere(Dadsu))
            {
                return _concateneNatureUniteCleComplementaire(CodeNature, CodeUnite, CleComplementaire);
            }
            else
            {
                return CleComplementaire;
            }
        }
        /// <summary>
        /// Passes no complementary key, so the result is null, the nature alone, or the joined
        /// nature and unite.
        /// </summary>
        public string GetCodesNatureUnite()
        {
            return _concateneNatureUniteCleComplementaire(CodeNature, CodeUnite, null);
        }

        /// <summary>
        /// Only the first two parts are returned; the complementary part is parsed and then
        /// discarded.
        /// </summary>
        public static void GetNatureUniteFromCle(string cleCompleteGroupeStockage, ref string nature, ref string unite)
        {
            string cleComplementaire = null;
            _deconcateneNatureUniteCleComplementaire(cleCompleteGroupeStockage, ref nature, ref unite, ref cleComplementaire);
        }
        public static string GetNatureFromCle(string cleCompleteGroupeStockage)
        {
            string nature = null;
            string unite = null;
            GetNatureUniteFromCle(cleCompleteGroupeStockage, ref nature, ref unite);
            return nature;
        }
        public static string GetUniteFromCle(string cleCompleteGroupeStockage)
        {
            string nature = null;
            string unite = null;
            GetNatureUniteFromCle(cleCompleteGroupeStockage, ref nature, ref unite);
            return unite;
        }
        public static string GetCleComplementaireFromCle(string cleCompleteGroupeStockage)
        {
            string nature = null;
            string unite = null;
            string cleComplementaire = null;
            _deconcateneNatureUniteCleComplementaire(cleCompleteGroupeStockage, ref nature, ref unite, ref cleComplementaire);
            return cleComplementaire;
        }
        /// <summary>
        /// Splits on '|': the first part is the nature, the second the unite, and everything after
        /// the second '|' is the complementary key, which can still contain '|'. Example: "A|B|C|D"
        /// gives nature "A", unite "B" and complementary key "C|D". A null or empty key, or missing
        /// parts, leaves the ref arguments as they were.
        /// </summary>
        private static void _deconcateneNatureUniteCleComplementaire(string cleCompleteGroupeStockage, ref string nature, ref string unite, ref string cleComplementaire)
        {
            if (!string.IsNullOrEmpty(cleCompleteGroupeStockage))
            {
                string[] cles = cleCompleteGroupeStockage.Split('|');
                if (cles.Length > 0)
                {
                    nature = cles[0];
                    if (cles.Length > 1)
                    {
                        unite = cles[1];
                    }
                    // The complementary key is cut from the original string rather than taken from
                    // cles[2], so that separators inside it are kept.
                    if (cles.Length > 2)
                    {
                        cleComplementaire = cleCompleteGroupeStockage;
                        cleComplementaire = cleComplementaire.Remove(0, cleComplementaire.IndexOf('|') + 1);
                        cleComplementaire = cleComplementaire.Remove(0, cleComplementaire.IndexOf('|') + 1);
                    }
                }
            }
        }
        /// <summary>
        /// All three parts empty gives null; a nature alone gives the nature with no separator, so
        /// "N" parses back to nature "N" with no unite. Any other mix is joined with '|' through
        /// PaieOutils.UnSplit.
        /// </summary>
        private static string _concateneNatureUniteCleComplementaire(string nature, string unite, string cleComplementaire)
        {
            string cleCompleteGroupeStockage;
            if (string.IsNullOrEmpty(nature) && string.IsNullOrEmpty(unite) && string.IsNullOrEmpty(cleComplementaire))
            {
                cleCompleteGroupeStockage = null;
            }
            else if (string.IsNullOrEmpty(unite) && string.IsNullOrEmpty(cleComplementaire))
            {
                cleCompleteGroupeStockage = nature;
            }
            else
            {
                cleCompleteGroupeStockage = PaieOutils.UnSplit(new string[] { nature, unite, cleComplementaire }, '|');
            }
            return cleCompleteGroupeStockage;
        }
        /// <summary>
        /// With no unite the nature is returned unchanged; otherwise both parts are joined with
        /// '|'.
        /// </summary>
        public static string ConcateneNatureUnite(string nature, string unite)
        {
            if (string.IsNullOrEmpty(unite))
            {
                return nature;
            }
            else
            {
                return PaieOutils.UnSplit(new string[] { nature, unite }, '|');
            }
        }

        /// <summary>
        /// Read from the group definition; this relies on RubriqueCahierTechnique being an
        /// SxxGroupe.
        /// </summary>
        public bool EstGroupePeriodique { get { return (this.RubriqueCahierTechnique as SxxGroupe).EstGroupePeriodique; } }
        internal void RemplitCodesPopulation(List<string> codesPopulation, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxGroupe.Action action)
        {
            (RubriqueCahierTechnique as SxxGroupe).RemplitCodesPopulation(this, codesPopulation, message, rubriquesFiltrees, action);
        }



        /// <summary>
        /// Backing list for RubriquesCle, created on first access.
        /// </summary>
        private List<RubriqueDonnee> _rubriquesCle;
        /// <summary>
        /// With no key rubriques the result is null. A non-empty group-by title is used when there
        /// is one; otherwise the text is "&lt;title&gt; n°&lt;Indice + 1&gt; : " followed by the
        /// non-empty key values joined with ", ". Example: a key title "Contrat", index 1 and
        /// values "01" and "A" give "Contrat n°2 : 01, A".
        /// </summary>
        public string ClesEtLibelles
        {
            get
            {
                if (this.RubriquesCle.Count == 0)
                {
                    return null;
                }
                string titreGroupByValeur = this.TitreGroupByValeur;
                if (!string.IsNullOrEmpty(titreGroupByValeur))
                {
                    return titreGroupByValeur;
                }

                String result = null;
                // Indice is zero-based, so 1 is added for display; a group without a parent has
                // Indice -1 and shows "n°0".
                string prefixeCle = string.Format("{0} n°{1}", _prefixeCle, Indice + 1);
                if (!string.IsNullOrEmpty(prefixeCle))
                {
                    result = prefixeCle + " : ";
                }
                for (int i = 0; i < RubriquesCle.Count; i++)
                {
                    RubriqueDonnee cle = RubriquesCle[i];
                    string valeur = cle.ValeurEtLibelle;
                    if (!string.IsNullOrEmpty(valeur))
                    {
                        if (i == 0)
                        {
                            result += valeur;
                        }
                        else
                        {
                            result = result + ", " + valeur;
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// The key title comes from the group definition, and only when key rubriques exist.
        /// </summary>
        private string _prefixeCle
        {
            get
            {
                if (this.RubriquesCle.Count == 0)
                {
                    return null;
                }
                else
                {
                    return (RubriqueCahierTechnique as SxxGroupe).GetTitreRubriquesCle(Dadsu);
                }
            }
        }
        /// <summary>
        /// Created empty on first access, so callers never get null and can add to it directly.
        /// </summary>
        public List<RubriqueDonnee> RubriquesCle
        {
            get
            {
                if (_rubriquesCle == null)
                {
                    _rubriquesCle = new List<RubriqueDonnee>();
                }
                return _rubriquesCle;
            }
        }
        /// <summary>
        /// Checks the rubrique number against the key numbers declared by the definition for this
        /// declaration, not against the RubriquesCle list.
        /// </summary>
        internal bool EstNumeroRubriqueCle(string numero)
        {
            return (RubriqueCahierTechnique as SxxGroupe).GetRubriquesCle(Dadsu).IndexOf(numero) >= 0;
        }

        /// <summary>
        /// Adding and removing groups is enabled exactly when the group has at least one key
        /// rubrique.
        /// </summary>
        public bool AjoutSuppression { get { return this.RubriquesCle.Count > 0; } }
        public bool AjoutSuppressionTableau { get { return (RubriqueCahierTechnique as SxxGroupe).AffichageTableau; } }

        /// <summary>
        /// Backing list for RubriquesGroupBy, created on first access.
        /// </summary>
        private List<RubriqueDonnee> _rubriquesGroupBy;
        public List<RubriqueDonnee> RubriquesGroupBy
        {
            get
            {
                if (_rubriquesGroupBy == null)
                {
                    _rubriquesGroupBy = new List<RubriqueDonnee>();
                }
                return _rubriquesGroupBy;
            }
        }
        public bool EstNumeroRubriqueGroupBy(string numero)
        {
            return (RubriqueCahierTechnique as SxxGroupe).GetRubriquesGroupBy(Dadsu).Contains(numero);
        }
        public string TitreGroupByFormat
        {
            get
            {
                return (RubriqueCahierTechnique as SxxGroupe).GetTitreRubriquesGroupBy(Dadsu);
            }
        }

        /// <summary>
        /// Index i beyond the group-by list, or a null edition value, gives an empty string, so the
        /// title format never receives null.
        /// </summary>
        private string _getValeurColonneGroupBy(int i)
        {
            if (i >= RubriquesGroupBy.Count)
            {
                return string.Empty;
            }
            else
            {
                string result = RubriquesGroupBy[i].ValeurEdition;
                if (result == null)
                {
                    return string.Empty;
                }
                else
                {
                    return result;
                }
            }
        }
        /// <summary>
        /// Fills the definition's format with the first ten group-by values, with missing ones
        /// replaced by empty strings, so the format can use placeholders {0} to {9}. It returns
        /// null when there is no format or no group-by rubrique.
        /// </summary>
        public string TitreGroupByValeur
        {
            get
            {
                String result = null;
                if (!string.IsNullOrEmpty(TitreGroupByFormat)
                    && RubriquesGroupBy.Count > 0
                    )
                {
                    return string.Format(
                        TitreGroupByFormat
                        , _getValeurColonneGroupBy(0)
                        , _getValeurColonneGroupBy(1)
                        , _getValeurColonneGroupBy(2)
                        , _getValeurColonneGroupBy(3)
                        , _getValeurColonneGroupBy(4)
                        , _getValeurColonneGroupBy(5)
                        , _getValeurColonneGroupBy(6)
                        , _getValeurColonneGroupBy(7)
                        , _getValeurColonneGroupBy(8)
                        , _getValeurColonneGroupBy(9)
                        );
                }
                else
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// The switch value comes from the group definition for this declaration.
        /// </summary>
        public string GroupBySwitch
        {
            get
            {
                return (RubriqueCahierTechnique as SxxGroupe).GetGroupBySwitch(Dadsu);
            }
        }

        public bool EstNumeroRubriqueInclureLibelleTable(string numero)
        {
            return (RubriqueCahierTechnique as SxxGroupe).GetRubriquesInclureLibelleTable(Dadsu).Contains(numero);
        }

        /// <summary>
        /// Records the group as deleted with StockeGroupesSupprimes first, and only then removes it
        /// with DeleteGroupe.
        /// </summary>
        public void Delete()
        {
            RubriqueBase.StockeGroupesSupprimes(this, Dadsu);
            RubriqueBase.DeleteGroupe(this);
        }

        /// <summary>
        /// Zero-based position among the parent's repeated sub-groups, or -1 for a group with no
        /// parent.
        /// </summary>
        public int Indice
        {
            get
            {
                if (Parent == null)
                {
                    return -1;
                }
                else
                {
                    return Parent.GetIndiceSousGroupeMultiple(this);
                }
            }
        }

        /// <summary>
        /// Compares the number with the nature rubrique number declared by the definition.
        /// </summary>
        internal bool EstNumeroRubriqueNature(string numero)
        {
            return numero == (RubriqueCahierTechnique as SxxGroupe).RubriqueNature;
        }
        private RubriqueDonnee _rubriqueNature;
        public virtual RubriqueDonnee RubriqueNature
        {
            get { return _rubriqueNature; }
            set { _rubriqueNature = value; }
        }
        internal bool EstNumeroRubriqueUnite(string numero)
        {
            return numero == (RubriqueCahierTechnique as SxxGroupe).RubriqueUnite;
        }
        private RubriqueDonnee _rubriqueUnite;
        public virtual RubriqueDonnee RubriqueUnite
        {
            get { return _rubriqueUnite; }
            set { _rubriqueUnite = value; }
        }
        /// <summary>
        /// True when a nature rubrique is set and the definition has exactly one child; such a
        /// group is never treated as empty.
        /// </summary>
        public bool ForceAjoutSuppressionNonVide
        {
            get
            {
                if (RubriqueNature != null)
                {
                    if (RubriqueCahierTechnique.Enfants.Count == 1)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        /// <summary>
        /// True only when a nature rubrique is set, the group is not forced non-empty, and every
        /// child data rubrique is a key, is listed as non-significant, or has an empty value.
        /// Example: one child with value "12" that is neither a key nor non-significant makes the
        /// result false.
        /// </summary>
        public virtual bool AjoutSuppressionVide
        {
            get
            {
                if (RubriqueNature == null)
                {
                    return false;
                }

                if (ForceAjoutSuppressionNonVide)
                {
                    return false;
                }

                // The first child that carries a significant value stops the loop.
                foreach (RubriqueDonnee rubriqueEnfant in DonneesEnfantsDuplicationOuSauvegarde)
                {
                    if (!RubriquesCle.Contains(rubriqueEnfant) 
                        && !(RubriqueCahierTechnique as SxxGroupe).RubriquesNonSignificatives.Contains(rubriqueEnfant.Numero)
                        && !string.IsNullOrEmpty(rubriqueEnfant.Valeur))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Whether the group can repeat is decided by the definition for this declaration.
        /// </summary>
        public bool EstMultiple
        {
            get
            {
                return (RubriqueCahierTechnique as SxxGroupe).EstMultiple(Dadsu);
            }
        }

        /// <summary>
        /// Delegates to the definition and passes this group as the context for the cardinality.
        /// </summary>
        public SxxCardinalite GetCardinaliteAvecCodePopulation(MessageDADSU_Cahier message, TypeDeclarationDADSU_Cahier typeDeclaration, List<RubriqueBase> rubriquesFiltrees, SxxGroupe.Action action)
        {
            return (RubriqueCahierTechnique as SxxGroupe).GetCardinaliteAvecCodePopulation(this, message, typeDeclaration, rubriquesFiltrees, action);
        }

        /// <summary>
        /// Base groups are never forbidden; subclasses can override this.
        /// </summary>
        public virtual bool GroupeEstInterdit()
        {
            return false;
        }


    }

    /// <summary>
    /// Serializable typed list of groups; it adds nothing to ListeRubriques&lt;RubriqueGroupe&gt;.
    /// </summary>
    [Serializable]
    public class ListeRubriquesGroupes : ListeRubriques<RubriqueGroupe>
    {

    }
}
