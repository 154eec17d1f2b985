/*
 * Defines the abstract base for every node of a declaration tree. Each node pairs an entry of the
 * cahier technique (SxxBase), from which it reads its number, name, limits and flags, with its
 * place under a parent group. Each node owns a single ordered list of children, and only the
 * Parent setter should change it. The filtered views (data only, groups only, present in a message
 * for an action, in error, to send, flattened) are rebuilt from that list on every call, most of
 * them inside a Dadsu.BeginRecherche/EndRecherche bracket. Recursive searches find descendant
 * groups and data items by number, by key values or by stored value, and convert values to dates,
 * decimals and integers. Partial loading lets the root group numbered S30.G01.00 load its content,
 * freeze each node's order and later detach flagged data items, while GetHierarchie/GetPosition
 * build hexadecimal position strings from those orders.
 */
namespace AlteTra.CalculsDADSU.Donnees
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using AlteTra.CalculsDADSU.Cahier;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.CalculsDADSU.Main.DSN;

    /// <summary>
    /// Serializable, so every instance field is serialized with the node, including the references
    /// to the owning document, the parent and the child list; any field added here must be of a
    /// serializable type or be marked NonSerialized.
    /// </summary>
    [Serializable]
    public abstract class RubriqueBase
    {
        /// <summary>
        /// Owning document; almost every query below goes through it (message being evaluated,
        /// search brackets, labels, partial-load switches), so it must not be null.
        /// </summary>
        private readonly DADSUBase _dadsu;
        /// <summary>
        /// The same document seen as a DSN declaration; it is null when the document is not a
        /// DSNBase, and the Dsn property then also returns null.
        /// </summary>
        private readonly DSNBase _dsn;
        /// <summary>
        /// Cached type tests of this node: the data cache is non-null only for RubriqueDonnee
        /// instances and the group cache only for RubriqueGroupe instances; the methods below
        /// branch on them instead of casting again.
        /// </summary>
        private readonly RubriqueDonnee _thisAsRubriqueDonnee;
        private readonly RubriqueGroupe _thisAsRubriqueGroupe;
        public int NumeroLigneFichierEnvoi;
        private int? numeroDansFlux;

        /// <summary>
        /// Error attached to this node, written by derived classes and exposed through Erreur;
        /// ClearErreurs resets it to null across a whole subtree.
        /// </summary>
        protected RubriqueErreur rubriqueErreur;

        /// <summary>
        /// Builds a node bound to a cahier entry and attaches it under parent, which may be null
        /// for a root.
        /// </summary>
        internal RubriqueBase(DADSUBase dadsu, RubriqueGroupe parent, SxxBase rubriqueCahierTechnique)
        {
            // The document, the type caches and the cahier entry must all be set before Parent is
            // assigned. The Parent setter branches on the type caches, and for groups it reads the
            // entry's Numero and key rubrics through the document to index multi-instance
            // sub-groups.
            _dadsu = dadsu;
            _dsn = dadsu as DSNBase;
            _thisAsRubriqueDonnee = this as RubriqueDonnee;
            _thisAsRubriqueGroupe = this as RubriqueGroupe;
            RubriqueCahierTechnique = rubriqueCahierTechnique;
            Parent = parent;
            // Only groups that have a parent get a partial-load flag here; data items receive
            // theirs later through SetChargementPartiel, and a parentless group keeps false.
            if ((_thisAsRubriqueGroupe != null) && (Parent != null))
            {
                // The root group numbered S30.G01.00 starts the partially loaded region when the
                // document allows partial loading. Every group created beneath it inherits true
                // from its parent, so the flag spreads down as the tree is built from the top.
                if (_estGroupeRacineChargementPartiel)
                {
                    _enChargementPartiel = true;
                }
                else
                {
                    _enChargementPartiel = Parent._enChargementPartiel;
                }
            }
        }

        public abstract SourceDADSU_Cahier Source
        {
            get;
        }

        /// <summary>
        /// Error and warning counts come from derived classes; the display strings, the error-only
        /// filters and the unload rules below read NbErreurs on every call.
        /// </summary>
        public abstract int NbErreurs
        {
            get;
        }

        public abstract int NbAvertissements
        {
            get;
        }

        public abstract string MessageErreur
        {
            get;
        }

        public abstract string MessageErreurRtf
        {
            get;
        }

        public abstract string CodeErreur
        {
            get;
        }

        public abstract string TypeErreur
        {
            get;
        }

        internal abstract bool Validation(List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU_Cahier message);

        #region Properties

        /// <summary>
        /// Virtual so that a derived node can answer with another document; the members below use
        /// this property rather than the field, so they follow such an override.
        /// </summary>
        public virtual DADSUBase Dadsu
        {
            get { return _dadsu; }
        }

        public virtual DSNBase Dsn
        {
            get { return _dsn; }
        }

        /// <summary>
        /// Set only in the constructor; the pass-through properties that follow read it on each
        /// call, so nothing about the entry is cached on the node.
        /// </summary>
        public SxxBase RubriqueCahierTechnique { get; private set; }

        public int? NumeroDansFlux
        {
            get { return numeroDansFlux; }
            set { numeroDansFlux = value; }
        }

        /// <summary>
        /// Groups ask the document for a label: a non-empty label gives "Nom : label". For an empty
        /// label, and for every data item, the result is just Nom.
        /// </summary>
        public string Label
        {
            get
            {
                if (_thisAsRubriqueGroupe != null)
                {
                    string label = Dadsu.GetLabelGroupe(_thisAsRubriqueGroupe);
                    if (!string.IsNullOrEmpty(label))
                    {
                        return string.Format("{0} : {1}", Nom, label);
                    }
                }
                return Nom;
            }
        }

        public string NumeroEtLabel
        {
            get
            {
                // Joins number and label, e.g. Numero "A" and Label "B" give "A - B".
                return string.Format("{0} - {1}", Numero, Label);
            }
        }

        public string NumeroEtLabelEtNbErreurs
        {
            get
            {
                // Appends the error count with French singular or plural: 1 gives "(1 erreur)" and
                // 3 gives "(3 erreurs)"; a zero or negative count adds nothing. NbErreurs is read
                // up to three times, so a derived implementation that recomputes it pays that cost
                // on each read.
                if (NbErreurs == 1)
                {
                    return string.Format("{0} - {1} ({2} erreur)", Numero, Label, NbErreurs);
                }
                else if (NbErreurs > 1)
                {
                    return string.Format("{0} - {1} ({2} erreurs)", Numero, Label, NbErreurs);
                }
                return string.Format("{0} - {1}", Numero, Label);
            }
        }

        /// <summary>
        /// Number of the cahier entry; it is also the key used by every search by number below, by
        /// the help lookups and by SortEnfantsByNumero.
        /// </summary>
        public string Numero
        {
            get
            {
                return RubriqueCahierTechnique.Numero;
            }
        }

        public string NumeroAffiche
        {
            get
            {
                return RubriqueCahierTechnique.NumeroAffiche;
            }
        }

        public string Nom
        {
            get
            {
                return RubriqueCahierTechnique.Nom;
            }
        }

        public string LibelleCourt
        {
            get
            {
                return RubriqueCahierTechnique.LibelleCourt;
            }
        }

        public int LongueurMin
        {
            get
            {
                return RubriqueCahierTechnique.LongueurMin;
            }
        }

        public int LongueurMax
        {
            get
            {
                return RubriqueCahierTechnique.LongueurMax;
            }
        }

        public string ExpressionReguliere
        {
            get
            {
                return RubriqueCahierTechnique.ExpressionReguliere;
            }
        }

        /// <summary>
        /// Resolves in this order: the user's choice if set, then the entry's second nullable flag,
        /// then, for groups only, true when any child present in the current message is visible (a
        /// recursive check through EnfantsMessageEnCoursEvaluation). Otherwise the result is false.
        /// </summary>
        public bool VisibleResume
        {
            get
            {
                if (RubriqueCahierTechnique.VisibleResumeUser != null)
                {
                    return RubriqueCahierTechnique.VisibleResumeUser.Value;
                }
                if (RubriqueCahierTechnique.VisibleResumeSage != null)
                {
                    return RubriqueCahierTechnique.VisibleResumeSage.Value;
                }
                if (_thisAsRubriqueGroupe != null)
                {
                    foreach (RubriqueBase enfant in EnfantsMessageEnCoursEvaluation)
                    {
                        if (enfant.VisibleResume)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            set
            {
                // Stores the user choice only when it differs from the entry's second flag;
                // assigning that same value resets the user choice to null, so later reads fall
                // through to the flag. When that flag is null, any assigned value differs from it
                // and is stored.
                if (value != RubriqueCahierTechnique.VisibleResumeSage)
                {
                    RubriqueCahierTechnique.VisibleResumeUser = value;
                }
                else
                {
                    RubriqueCahierTechnique.VisibleResumeUser = null;
                }
            }
        }

        public int? NbDecimales
        {
            get
            {
                return RubriqueCahierTechnique.NbDecimales;
            }
        }

        public SxxBase.ExpressionMontantEnum ExpressionMontant
        {
            get
            {
                // While the document evaluates the AttestationEmployeur message, amounts are
                // always shown without expression, whatever the entry says.
                if (Dadsu.MessageEnCoursEvaluation == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    return SxxBase.ExpressionMontantEnum.Sans;
                }
                return RubriqueCahierTechnique.ExpressionMontant;
            }
        }

        /// <summary>
        /// Asks the cahier entry whether numeroEnfant is one of its direct children;
        /// _findGroupesDescendants uses the answer to stop descending.
        /// </summary>
        public bool EstParentDirect(string numeroEnfant)
        {
            return RubriqueCahierTechnique.EstParentDirect(numeroEnfant);
        }

        public virtual bool LectureSeule
        {
            get
            {
                return RubriqueCahierTechnique.LectureSeule;
            }
        }

        public bool GroupeFerme
        {
            get
            {
                return RubriqueCahierTechnique.GroupeFerme;
            }
        }

        /// <summary>
        /// Employee code, names and period are computed by the document from this node on each
        /// access; nothing is stored on the node.
        /// </summary>
        public string CodeSalarie
        {
            get
            {
                return Dadsu.GetCodeSalarieFromRubrique(this);
            }
        }

        public string NomSalarie
        {
            get
            {
                return Dadsu.GetNomSalarieFromRubrique(this);
            }
        }

        public string PrenomSalarie
        {
            get
            {
                return Dadsu.GetPrenomSalarieFromRubrique(this);
            }
        }

        public string Periode
        {
            get
            {
                return Dadsu.GetPeriodeFromRubrique(this);
            }
        }

        public RubriqueErreur Erreur
        {
            get
            {
                return rubriqueErreur;
            }
        }

        private void _clearErreur()
        {
            rubriqueErreur = null;
        }

        /// <summary>
        /// Clears errors depth-first: each child's subtree is cleared before the child itself, for
        /// every node in the given list.
        /// </summary>
        public static void ClearErreurs(ListeRubriquesBases rubriques)
        {
            foreach (RubriqueBase rub in rubriques)
            {
                ClearErreurs(rub._enfantsStructure);
                rub._clearErreur();
            }
        }

        /// <summary>
        /// Looks up the help stream by Numero alone, without the version key used by GetTexteAide.
        /// </summary>
        public Stream TexteAide()
        {
            return DADSUBase.GetTexteRubrique(Numero);
        }

        public string GetTexteAide(bool dadsu)
        {
            // For a DADSU lookup the key is the document's Version. Otherwise the document must be
            // a DSNBase and the key is its VersionDSN, with "PASRAU" appended when EstPASRAU is
            // true, e.g. a version rendered as "V" becomes "VPASRAU".
            if (dadsu)
            {
                return DADSUBase.GetTexteAideRubrique(Dadsu.Version.ToString(), Numero, dadsu);
            }
            else
            {
                return DADSUBase.GetTexteAideRubrique((Dadsu as DSNBase).EstPASRAU ? (Dadsu as DSNBase).VersionDSN.ToString() + "PASRAU" : (Dadsu as DSNBase).VersionDSN.ToString(), Numero, dadsu);
            }
        }

        /// <summary>
        /// Builds the same version key as GetTexteAide, but fetches the title instead of the text.
        /// </summary>
        public string GetTitreAide(bool dadsu)
        {
            if (dadsu)
            {
                return DADSUBase.GetTitreAideRubrique(Dadsu.Version.ToString(), Numero, dadsu);
            }
            else
            {
                return DADSUBase.GetTitreAideRubrique((Dadsu as DSNBase).EstPASRAU ? (Dadsu as DSNBase).VersionDSN.ToString() + "PASRAU" : (Dadsu as DSNBase).VersionDSN.ToString(), Numero, dadsu);
            }
        }

        public string GetTexteErreur()
        {
            return MessageErreur;
        }

        /// <summary>
        /// No error title is provided; callers always get null.
        /// </summary>
        public string GetTitreErreur()
        {
            return null;
        }

        /// <summary>
        /// Asks the cahier entry whether this node is mandatory for the current message under the
        /// display/read action. BeginRecherche and EndRecherche always come in pairs: the finally
        /// block runs EndRecherche even when the check throws, and every bracketed property below
        /// repeats this pattern.
        /// </summary>
        public bool EstObligatoireMessageEnCoursEvaluation()
        {
            Dadsu.BeginRecherche();
            try
            {
                return RubriqueCahierTechnique.EstObligatoire(this, Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.AffichageOuLecture);
            }
            finally
            {
                Dadsu.EndRecherche();
            }
        }

        /// <summary>
        /// The cahier entry decides membership from the message, an optional filter list and an
        /// action; every filtered child list in this class is built by calling this on each child.
        /// </summary>
        public bool EstDansMessage(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            return RubriqueCahierTechnique.EstDansMessage(this, message, rubriquesFiltrees, action);
        }

        internal bool EstDansMessageEnCoursEvaluation()
        {
            return EstDansMessage(Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.AffichageOuLecture);
        }

        /// <summary>
        /// A node is excluded only when the document shows errors alone and the node has none;
        /// every other case passes.
        /// </summary>
        private bool _estDansFiltres()
        {
            if (Dadsu.ErreursSeules && NbErreurs <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Emptiness is also judged by the cahier entry for the current message, inside a search
        /// bracket; FindSameLevelGroup relies on it to skip empty siblings.
        /// </summary>
        public bool EstVide
        {
            get
            {
                Dadsu.BeginRecherche();
                try
                {
                    return RubriqueCahierTechnique.EstVide(this, Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.AffichageOuLecture);
                }
                finally
                {
                    Dadsu.EndRecherche();
                }
            }
        }

        /// <summary>
        /// Backing field for Parent; changing it anywhere other than the setter would skip the
        /// child-list bookkeeping.
        /// </summary>
        private RubriqueGroupe _parent;

        /// <summary>
        /// Keeps both parents consistent when a node moves. Detaching from a different, non-null
        /// parent removes the node from that parent's structure list, from any display lists
        /// already created and, for groups, from the multi-instance index; the document then drops
        /// it from its search and parent tables. Attaching appends the node to the end of the new
        /// parent's structure list and indexes groups, but fills no display list. Assigning the
        /// current parent again only rewrites the field.
        /// </summary>
        public RubriqueGroupe Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                if ((_parent != value) && (_parent != null))
                {
                    _parent._enfantsStructure.Remove(this);
                    if (_parent._enfantsAffichage != null)
                    {
                        _parent._enfantsAffichage.Remove(this);
                    }
                    if (_thisAsRubriqueGroupe != null)
                    {
                        _parent._removeSousGroupeMultiple(_thisAsRubriqueGroupe);
                        if (_parent._groupesEnfantsAffichage != null)
                        {
                            _parent._groupesEnfantsAffichage.Remove(_thisAsRubriqueGroupe);
                        }
                    }
                    else
                    {
                        if (_parent._donneesEnfantsAffichage != null)
                        {
                            _parent._donneesEnfantsAffichage.Remove(_thisAsRubriqueDonnee);
                        }
                    }
                    Dadsu.RemoveRubriqueFromRecherche(this);
                    Dadsu.RemoveRubriqueFromParent(this);
                }
                if ((_parent != value) && (value != null))
                {
                    value._enfantsStructure.Add(this);
                    if (_thisAsRubriqueGroupe != null)
                    {
                        value._addSousGroupeMultiple(_thisAsRubriqueGroupe);
                    }
                }
                _parent = value;
            }
        }

        /// <summary>
        /// Moves an existing child to indexEnfant in the structure list, or does nothing when it is
        /// already there. The index is checked against the list after removal: with children
        /// [A,B,C], moving C to 0 gives [C,A,B], while moving A to 5 finds only 2 items and
        /// appends, giving [B,C,A].
        /// </summary>
        public void SetEnfantIndex(RubriqueBase enfant, int indexEnfant)
        {
            if (_enfantsStructure.IndexOf(enfant) != indexEnfant)
            {
                _enfantsStructure.Remove(enfant);
                if (_enfantsStructure.Count >= indexEnfant)
                {
                    _enfantsStructure.Insert(indexEnfant, enfant);
                }
                else
                {
                    _enfantsStructure.Add(enfant);
                }
            }
        }

        /// <summary>
        /// Moves a child group to indexEnfant in the full structure list, which also holds data
        /// items. indexEnfant must lie between 0 and the count after removal, since Insert throws
        /// outside that range.
        /// </summary>
        public void SetGroupeEnfantIndex(RubriqueGroupe enfant, int indexGroupe, int indexEnfant)
        {
            _enfantsStructure.Remove(enfant);
            _enfantsStructure.Insert(indexEnfant, enfant);
        }

        /// <summary>
        /// Attaches enfant to this group, which appends it, and then moves it to the structure
        /// position of before, so it lands just ahead of before. It must be called on a group, and
        /// before must already be one of its children.
        /// </summary>
        public void InsertGroupeEnfantBefore(RubriqueGroupe enfant, RubriqueGroupe before)
        {
            enfant.Parent = _thisAsRubriqueGroupe;
            SetGroupeEnfantIndex(enfant, _groupesEnfantsStructure.IndexOf(before), _enfantsStructure.IndexOf(before));
        }

        /// <summary>
        /// Finds where groupeEnfant belongs by walking the cahier children in order up to its own
        /// number. For each earlier number, a data node adds one; a group adds the count of
        /// matching descendant groups found by FindGroupesDescendants. The total becomes the
        /// insertion index: with cahier order G1, G2, G3 and existing instances G1, G1, G2, a new
        /// G3 goes to index 3.
        /// </summary>
        public void SetGroupeEnfantInplace(RubriqueGroupe groupeEnfant, MessageDADSU_Cahier message, SxxBase.Action action)
        {
            int GroupeEnfant = 0, j = 0;

            // On place les groupes dans le même ordre de Numero que dans le cahier technique
            foreach (SxxBase rubriqueCahierTechnique in RubriqueCahierTechnique.Enfants)
            {
                if (rubriqueCahierTechnique.Numero == groupeEnfant.Numero)
                {
                    break;
                }
                if (_thisAsRubriqueDonnee != null)
                {
                    if (_findDonneesEnfantsDirects(rubriqueCahierTechnique.Numero, message, null, action) != null)
                        j += 1;
                }
                else
                {
                    j += FindGroupesDescendants(rubriqueCahierTechnique.Numero, message, null, action).Count;
                }
            }
            SetGroupeEnfantIndex(groupeEnfant, GroupeEnfant, j);
        }

        /// <summary>
        /// Indexes, under their Numero and in attach order, only the child groups whose cahier
        /// entry has key rubrics for this document; the dictionary is created on first use.
        /// </summary>
        private void _addSousGroupeMultiple(RubriqueGroupe groupeEnfant)
        {
            if (((SxxGroupe)groupeEnfant.RubriqueCahierTechnique).GetRubriquesCle(Dadsu).Count > 0)
            {
                if (_sousGroupesMultiples == null)
                {
                    _sousGroupesMultiples = new Dictionary<string, ListeRubriquesGroupes>();
                }
                ListeRubriquesGroupes enfants;
                if (!_sousGroupesMultiples.TryGetValue(groupeEnfant.Numero, out enfants))
                {
                    enfants = new ListeRubriquesGroupes();
                    _sousGroupesMultiples.Add(groupeEnfant.Numero, enfants);
                }
                enfants.Add(groupeEnfant);
            }
        }

        /// <summary>
        /// Undoes the add with the same key-rubric test; a missing dictionary or number is ignored,
        /// and per-number lists left empty stay in place.
        /// </summary>
        private void _removeSousGroupeMultiple(RubriqueGroupe groupeEnfant)
        {
            if (((SxxGroupe)groupeEnfant.RubriqueCahierTechnique).GetRubriquesCle(Dadsu).Count > 0)
            {
                if (_sousGroupesMultiples == null)
                {
                    return;
                }
                ListeRubriquesGroupes enfants;
                if (!_sousGroupesMultiples.TryGetValue(groupeEnfant.Numero, out enfants))
                {
                    return;
                }
                enfants.Remove(groupeEnfant);
            }
        }

        /// <summary>
        /// Returns the 0-based rank of groupeEnfant among indexed siblings with the same number,
        /// e.g. 1 for the second one attached. It returns -1 when the group's AjoutSuppression is
        /// false, when nothing is indexed or when the group is not in the index.
        /// </summary>
        protected int GetIndiceSousGroupeMultiple(RubriqueGroupe groupeEnfant)
        {
            if (groupeEnfant.AjoutSuppression)
            {
                if (_sousGroupesMultiples == null)
                {
                    return -1;
                }
                ListeRubriquesGroupes enfants;
                if (!_sousGroupesMultiples.TryGetValue(groupeEnfant.Numero, out enfants))
                {
                    return -1;
                }
                return enfants.IndexOf(groupeEnfant);
            }
            return -1;
        }

        /// <summary>
        /// Per-number lists of keyed child groups, kept up to date only by the Parent setter
        /// through the two helpers above; null until the first keyed group is attached.
        /// </summary>
        private Dictionary<string, ListeRubriquesGroupes> _sousGroupesMultiples;

        /// <summary>
        /// The one list that owns this node's children in order, with data items and groups mixed;
        /// every other child view in this class is derived from it or kept beside it.
        /// </summary>
        private readonly ListeRubriquesBases _enfantsStructureValue = new ListeRubriquesBases();

        private ListeRubriquesBases _enfantsStructure
        {
            get { return _enfantsStructureValue; }
        }

        /// <summary>
        /// Children present in the message being evaluated, for display/read. It is computed afresh
        /// on each access inside a search bracket and returned as a new list, so editing the result
        /// does not change the tree.
        /// </summary>
        public ListeRubriquesBases EnfantsMessageEnCoursEvaluation
        {
            get
            {
                Dadsu.BeginRecherche();
                try
                {
                    return _getEnfantsMessageEnCoursEvaluation();
                }
                finally
                {
                    Dadsu.EndRecherche();
                }
            }
        }

        /// <summary>
        /// Same filter with the control action, keeping only the children whose NbErreurs is
        /// positive.
        /// </summary>
        public ListeRubriquesBases EnfantsMessageEnCoursEvaluationEnErreur
        {
            get
            {
                Dadsu.BeginRecherche();
                try
                {
                    return _getEnfantsMessageEnCoursEvaluationEnErreur();
                }
                finally
                {
                    Dadsu.EndRecherche();
                }
            }
        }

        /// <summary>
        /// Returns the live structure list, not a copy: adding or removing through it bypasses the
        /// Parent setter with its index and document bookkeeping.
        /// </summary>
        public ListeRubriquesBases EnfantsDuplicationOuSauvegarde
        {
            get
            {
                return _enfantsStructure;
            }
        }

        #endregion

        #region chargement partiel
        /// <summary>
        /// _enChargementPartiel marks nodes that an unload may detach; _loaded records whether the
        /// root group's content is currently loaded; _deleted blocks loading when set.
        /// </summary>
        private bool _enChargementPartiel;
        private bool _loaded;
        private bool _deleted;

        public bool Deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }

        // il faut ne pas utiliser RubriqueCahierTechnique.EstGroupeRacineChargementPartiel pour que le code
        // soit compatible si le nouveau cahier technique n'est pas pris en compte.
        private bool _estGroupeRacineChargementPartiel
        {
            get
            {
                // True only for a group numbered S30.G01.00 while the document allows partial
                // loading; the constructor and both the load and unload entry points depend on
                // this test.
                return Dadsu.ChargementPartielAutorise && (_thisAsRubriqueGroupe != null) && _thisAsRubriqueGroupe.Numero == "S30.G01.00";
            }
        }

        /// <summary>
        /// <para>Permet de définir sur des rubriques appartenant à un groupe enfant déchargeable si le groupe passé en paramètre appartient bien 
        /// à une structure déchargeable ou non. Il s'agit des groupes et sous groupes de niveau supérieur à S20.G01.00/S21.G01.00 (supérieur ou inférieur selon la déclaration)
        /// </para> 
        /// <para> 
        /// Pour le DSN, cette méthode permet de définir sur des rubriques appartenant à un groupe enfant déchargeable si le groupe passé en paramètre appartient bien 
        /// à une structure déchargeable ou non. IL s'agit des groupes et sous groupes de niveau supérieur à S30.G01.00/S41.G01.00 en APERCU 
        /// et S55.G01.00/S52.G01.00 en DEFINITIF (supérieur ou inférieur selon la déclaration)
        /// </para>
        /// </summary>
        protected virtual void LoadSalarie() { }

        /// <summary>
        /// Valide que le groupe passé en paramètre appartient à une structure déchargeable. Il s'agit de tout groupe enfant
        /// de S20.G01.00/S21.G01.00 (supérieur ou inférieur selon la déclaration) et en DSN de tout groupe enfant de S30.G01.00/S41.G01.00 en APERCU
        /// et S55.G01.00/S52.G01.00 en DEFINITIF (supérieur ou inférieur selon la déclaration).
        /// </summary>
        /// <returns>Renvoie true si le chargment est activé et exécuté</returns>
        public virtual bool LoadChargementPartiel()
        {
            // Loading requires, in this order, partial loading active on the document, this node
            // being the root group and the node not being deleted; a failed check returns false
            // without touching _loaded.
            if (!Dadsu.ChargementPartielActive)
            {
                return false;
            }
            if (!_estGroupeRacineChargementPartiel)
            {
                return false;
            }
            if (Deleted)
            {
                return false;
            }
            // Content is loaded only once; repeated calls while loaded skip the work but still
            // return true.
            if (!_loaded)
            {
                try
                {
                    // Validations are switched off while the derived LoadSalarie fills the group
                    // and the hierarchy is frozen from the current positions. The finally block
                    // sets validations back to true even when loading throws, whatever their
                    // earlier value.
                    Dadsu.DoValidations = false;
                    LoadSalarie();
                    FigeHierarchie(_thisAsRubriqueGroupe, true);
                }
                finally
                {
                    Dadsu.DoValidations = true;
                }
            }
            _loaded = true;
            return _loaded;
        }

        /// <summary>
        /// Detaches partially loaded content below groupe; a group implementing
        /// IRubriqueGroupeNature can ask through ForceUnLoad for all its children to be processed
        /// regardless of their flags.
        /// </summary>
        private static void _unloadChargementPartiel(RubriqueGroupe groupe, bool garderErreurs)
        {
            bool forceUnload = false;
            IRubriqueGroupeNature nature = groupe as IRubriqueGroupeNature;
            if (nature != null)
            {
                forceUnload = nature.ForceUnLoad();
            }
            // Walks the children backwards because detaching a data item removes it from this same
            // list; going forward, the element that slides into the freed slot would be skipped.
            for (int i = groupe._enfantsStructure.Count - 1; i >= 0; i--)
            {
                RubriqueBase rub = groupe._enfantsStructure[i];
                // A flagged or forced child is processed only when errors are not kept or the
                // child has none. Child groups are never detached themselves: the call recurses
                // into them, and only data items leave the tree through the Parent setter, so the
                // group shells stay in place.
                if (forceUnload || rub._enChargementPartiel)
                {
                    if (!garderErreurs || rub.NbErreurs == 0)
                    {
                        if (rub._thisAsRubriqueGroupe != null)
                        {
                            _unloadChargementPartiel(rub._thisAsRubriqueGroupe, garderErreurs);
                        }
                        else
                        {
                            rub.Parent = null;
                        }
                    }
                }
            }
        }

        // Cette méthode remplit de manière récursive les indices ordreLu des enfants déchargeables du groupe passer en paramètre
        public static void FigeHierarchie(RubriqueGroupe groupe, bool recalcul)
        {
            // Does nothing unless partial loading is active. Otherwise it freezes the order of
            // every descendant depth-first through the instance overload, each parent before its
            // own children; groupe itself is not frozen by this call.
            if (!groupe.Dadsu.ChargementPartielActive)
            {
                return;
            }
            foreach (RubriqueBase enfant in groupe.EnfantsChargementPartiel)
            {
                enfant.FigeHierarchie(recalcul);
                RubriqueGroupe rubGrp = enfant as RubriqueGroupe;
                if (rubGrp != null)
                {
                    FigeHierarchie(rubGrp, recalcul);
                }
            }
        }

        /// <summary>
        /// Unloads only from the root group and only while partial loading is active. The order of
        /// every descendant is recomputed and frozen first, while all nodes are still in place, so
        /// positions reported afterwards stay those of the full tree. Removal happens only when the
        /// group was loaded and, if errors are kept, the group itself has none; _loaded is reset
        /// whenever the guards pass.
        /// </summary>
        public virtual void UnloadChargementPartiel(bool garderErreurs, bool garderGroupes)
        {
            if (!Dadsu.ChargementPartielActive)
            {
                return;
            }
            if (!_estGroupeRacineChargementPartiel)
            {
                return;
            }
            FigeHierarchie(_thisAsRubriqueGroupe, true);
            if (_loaded)
            {
                if (!garderErreurs || (NbErreurs == 0))
                {
                    _unloadChargementPartiel(_thisAsRubriqueGroupe, garderErreurs);
                }
            }
            _loaded = false;
        }

        /// <summary>
        /// Same live list as the structure; the static FigeHierarchie walks it.
        /// </summary>
        public ListeRubriquesBases EnfantsChargementPartiel
        {
            get
            {
                return _enfantsStructure;
            }
        }

        /// <summary>
        /// Sorts children by Numero with string.CompareTo, a culture-sensitive comparison; this
        /// reorders the structure list and therefore every unfrozen GetOrdre value and position.
        /// </summary>
        public void SortEnfantsByNumero()
        {
            _enfantsStructure.Sort((RubriqueBase item1, RubriqueBase item2) => item1.Numero.CompareTo(item2.Numero));
        }

        /// <summary>
        /// Lets a node join its parent's partial-load region. Entries flagged GarderValeurZero
        /// return false and keep their current flag. When the parent is absent or not partially
        /// loaded, the current flag is returned unchanged.
        /// </summary>
        public bool SetChargementPartiel()
        {
            if (Parent != null && Parent._enChargementPartiel)
            {
                // Dans le calcul des rubriques manquantes il est important de se souvenir des groupes vides non autorisés
                if (RubriqueCahierTechnique.GarderValeurZero)
                {
                    return false;
                }
                _enChargementPartiel = true;
            }
            return _enChargementPartiel;
        }

        /// <summary>
        /// Only data items can leave the partial-load region; for groups this does nothing.
        /// </summary>
        protected void UnsetChargementPartiel()
        {
            if (_thisAsRubriqueDonnee != null)
            {
                _enChargementPartiel = false;
            }
        }

        #endregion

        #region Rubriques Données

        /// <summary>
        /// Data-only view rebuilt from the structure list on every access, in structure order;
        /// GetOrdreDonnees and each data search pay this cost on every call.
        /// </summary>
        private ListeRubriquesDonnees _donneesEnfantsStructure
        {
            get
            {
                ListeRubriquesDonnees donnees = new ListeRubriquesDonnees();
                foreach (RubriqueBase rub in _enfantsStructure)
                {
                    if (rub._thisAsRubriqueDonnee != null)
                    {
                        donnees.Add(rub._thisAsRubriqueDonnee);
                    }
                }
                return donnees;
            }
        }

        /// <summary>
        /// Direct data children present in the current message for display/read, computed inside a
        /// search bracket.
        /// </summary>
        public ListeRubriquesDonnees DonneesEnfantsMessageEnCoursEvaluation
        {
            get
            {
                Dadsu.BeginRecherche();
                try
                {
                    return _getDonneesEnfantsMessageEnCoursEvaluation();
                }
                finally
                {
                    Dadsu.EndRecherche();
                }
            }
        }

        /// <summary>
        /// Control action, keeping only the data children with errors.
        /// </summary>
        public ListeRubriquesDonnees DonneesEnfantsMessageEnCoursEvaluationEnErreur
        {
            get
            {
                Dadsu.BeginRecherche();
                try
                {
                    return _getDonneesEnfantsMessageEnCoursEvaluationEnErreur();
                }
                finally
                {
                    Dadsu.EndRecherche();
                }
            }
        }

        /// <summary>
        /// Direct data children that the current message would send, using the send action.
        /// </summary>
        public ListeRubriquesDonnees DonneesEnfantsMessageEnCoursEvaluationAEnvoyer
        {
            get
            {
                Dadsu.BeginRecherche();
                try
                {
                    return _getDonneesEnfantsMessageEnCoursEvaluationAEnvoyer();
                }
                finally
                {
                    Dadsu.EndRecherche();
                }
            }
        }

        /// <summary>
        /// Every direct data child, unfiltered, as a fresh list.
        /// </summary>
        public ListeRubriquesDonnees DonneesEnfantsDuplicationOuSauvegarde
        {
            get
            {
                return _donneesEnfantsStructure;
            }
        }

        /// <summary>
        /// Display lists are separate from the structure and created empty on first access through
        /// their getters. The Parent setter removes a detached node from them when they exist but
        /// never adds to them.
        /// </summary>
        private ListeRubriquesBases _enfantsAffichage;

        public ListeRubriquesBases EnfantsAffichage
        {
            get
            {
                if (_enfantsAffichage == null)
                {
                    _enfantsAffichage = new ListeRubriquesBases();
                }
                return _enfantsAffichage;
            }
        }

        private ListeRubriquesBases _groupesEnfantsAffichage;

        public ListeRubriquesBases GroupesEnfantsAffichage
        {
            get
            {
                if (_groupesEnfantsAffichage == null)
                {
                    _groupesEnfantsAffichage = new ListeRubriquesBases();
                }
                return _groupesEnfantsAffichage;
            }
        }

        private ListeRubriquesDonnees _donneesEnfantsAffichage;

        public ListeRubriquesDonnees DonneesEnfantsAffichage
        {
            get
            {
                if (_donneesEnfantsAffichage == null)
                {
                    _donneesEnfantsAffichage = new ListeRubriquesDonnees();
                }
                return _donneesEnfantsAffichage;
            }
        }

        private bool _estObligatoireAffichage;

        public bool EstObligatoireAffichage
        {
            get
            {
                return _estObligatoireAffichage;
            }
            set
            {
                _estObligatoireAffichage = value;
            }
        }

        #endregion

        #region Rubriques Groupes

        /// <summary>
        /// Group-only view rebuilt from the structure list on each access; data children are left
        /// out, so indices here differ from structure indices.
        /// </summary>
        private ListeRubriquesGroupes _groupesEnfantsStructure
        {
            get
            {
                ListeRubriquesGroupes donnees = new ListeRubriquesGroupes();
                foreach (RubriqueBase rub in _enfantsStructure)
                {
                    if (rub._thisAsRubriqueGroupe != null)
                    {
                        donnees.Add(rub._thisAsRubriqueGroupe);
                    }
                }
                return donnees;
            }
        }

        /// <summary>
        /// These three properties mirror the data versions above for child groups: display/read,
        /// control with errors only, and send, each inside a search bracket.
        /// </summary>
        public ListeRubriquesGroupes GroupesEnfantsMessageEnCoursEvaluation
        {
            get
            {
                Dadsu.BeginRecherche();
                try
                {
                    return _getGroupesEnfantsMessageEnCoursEvaluation();
                }
                finally
                {
                    Dadsu.EndRecherche();
                }
            }
        }

        public ListeRubriquesGroupes GroupesEnfantsMessageEnCoursEvaluationEnErreur
        {
            get
            {
                Dadsu.BeginRecherche();
                try
                {
                    return _getGroupesEnfantsMessageEnCoursEvaluationEnErreur();
                }
                finally
                {
                    Dadsu.EndRecherche();
                }
            }
        }

        public ListeRubriquesGroupes GroupesEnfantsMessageEnCoursEvaluationAEnvoyer
        {
            get
            {
                Dadsu.BeginRecherche();
                try
                {
                    return _getGroupesEnfantsMessageEnCoursEvaluationAEnvoyer();
                }
                finally
                {
                    Dadsu.EndRecherche();
                }
            }
        }

        /// <summary>
        /// Every direct child group, unfiltered, as a fresh list.
        /// </summary>
        public ListeRubriquesGroupes GroupesEnfantsDuplicationOuSauvegarde
        {
            get
            {
                return _groupesEnfantsStructure;
            }
        }

        #endregion

        #region Suppressions

        /// <summary>
        /// Hook for derived nodes; it does nothing here.
        /// </summary>
        public virtual void StockeSuppression() { }

        /// <summary>
        /// Calls StockeSuppression on groupe, then on each child in structure order, descending
        /// into child groups; the dadsu argument is only passed along.
        /// </summary>
        public static void StockeGroupesSupprimes(RubriqueGroupe groupe, DADSUBase dadsu)
        {
            groupe.StockeSuppression();
            foreach (RubriqueBase rub in groupe._enfantsStructure)
            {
                rub.StockeSuppression();
                RubriqueGroupe rubGrp = rub as RubriqueGroupe;
                if (rubGrp != null)
                {
                    StockeGroupesSupprimes(rubGrp, dadsu);
                }
            }
        }

        /// <summary>
        /// Detaches groupe and its child groups, deepest first. The sub-group list is copied before
        /// the loop because each recursive call detaches a child from the list being read. Data
        /// items are not detached one by one; they stay under their detached group.
        /// </summary>
        public static void DeleteGroupe(RubriqueGroupe groupe)
        {
            ListeRubriquesGroupes list = new ListeRubriquesGroupes();
            list.AddRange(groupe._groupesEnfantsStructure);

            foreach (RubriqueGroupe rub in list)
            {
                DeleteGroupe(rub);
            }
            groupe.Parent = null;
        }

        #endregion

        #region méthodes privées ClearListeRubriques

        /// <summary>
        /// Tears down a list of nodes, iterating over a snapshot because detaching removes entries
        /// from the parent's list, possibly the very list passed in. Each node's subtree is cleared
        /// first, then the node is detached and its children list emptied. Finally the given list
        /// is cleared in case it was not a parent's structure list.
        /// </summary>
        public static void ClearListeRubriques(ListeRubriquesBases rubriques)
        {
            ListeRubriquesBases list = new ListeRubriquesBases();
            list.AddRange(rubriques);
            foreach (RubriqueBase rub in list)
            {
                ClearListeRubriques(rub._enfantsStructure);
                rub.Parent = null;
                rub._enfantsStructure.Clear();
            }
            rubriques.Clear();
        }

        #endregion

        #region méthodes privées DéchargeRubrique

        /// <summary>
        /// Restores a data item's initial value. When the parent implements IRubriqueGroupeNature
        /// and reports this item as its nature rubric, the item is left untouched, so the group
        /// keeps its nature.
        /// </summary>
        private void _reinitialiserDonnee()
        {
            IRubriqueGroupeNature rubNature = Parent as IRubriqueGroupeNature;
            if (rubNature != null && rubNature.RubriqueNature == this)
            {
                return;
            }
            _thisAsRubriqueDonnee.Valeur = _thisAsRubriqueDonnee.ValeurInitiale;
        }

        /// <summary>
        /// By default returns a copy of the structure list, so children can be reset even if
        /// resetting changes the tree; overrides may supply another list, or null to reset no
        /// child.
        /// </summary>
        protected virtual void ReinitialiserGroupe(ref List<RubriqueBase> enfants)
        {
            enfants = new List<RubriqueBase>(_thisAsRubriqueGroupe._enfantsStructure);
        }

        /// <summary>
        /// The default accepts every source; overrides decide, from the requested source and this
        /// node's Source, whether the reset applies.
        /// </summary>
        protected virtual bool SourceAReinitialiser(SourceDADSU_Cahier sourceDemandee, SourceDADSU_Cahier sourceAReinitialiser)
        {
            return true;
        }

        /// <summary>
        /// Resets this node for the given source and skips it entirely when SourceAReinitialiser
        /// refuses. A group resets the entries of the list from ReinitialiserGroupe front to back,
        /// removing each one after its reset; a child's own refusal skips only that child's
        /// subtree.
        /// </summary>
        public void Reinitialiser(SourceDADSU_Cahier source)
        {
            if (!SourceAReinitialiser(source, Source))
            {
                return;
            }
            if (_thisAsRubriqueDonnee != null)
            {
                _reinitialiserDonnee();
            }
            else if (_thisAsRubriqueGroupe != null)
            {
                List<RubriqueBase> enfants = null;
                ReinitialiserGroupe(ref enfants);
                while (enfants != null && enfants.Count > 0)
                {
                    RubriqueBase enfant = enfants[0];
                    enfant.Reinitialiser(source);
                    enfants.Remove(enfant);
                }
            }
        }

        #endregion

        #region Updatation

        /// <summary>
        /// Updates one data item inside a keyed group. The cahier entry of numeroRubrique2update
        /// gives the number of the group holding it. Among the current message's descendant groups
        /// with that number, the method keeps those whose key item equals
        /// valeurRubriqueDonneeCleEnum. Exactly one match updates and returns true; no match,
        /// several matches or an unknown number return false without changes.
        /// </summary>
        public bool UpdateRubrique(string numeroRubrique2update, Object value2update, string numeroRubriqueDonneeCleEnum, string valeurRubriqueDonneeCleEnum)
        {
            SxxBase RubCahTech = Dadsu.ListeRubriquesCahierTechnique.FindByNumero(numeroRubrique2update);
            if (RubCahTech == null)
            {
                return false;
            }
            List<RubriqueGroupe> groupes = FindGroupesDescendantsContenantValeur(RubCahTech.Parent.Numero,
                numeroRubriqueDonneeCleEnum, valeurRubriqueDonneeCleEnum, Dadsu.MessageEnCoursEvaluation,
                SxxBase.InitRubriquesFiltrees(this), SxxBase.Action.AffichageOuLecture);
            if (groupes.Count == 1)
            {
                groupes[0].UpdateRubrique(numeroRubrique2update, value2update);
                return true;
            }
            else if (groupes.Count > 1)
            {
                // Erreur
                return false;
            }
            return false;
        }

        /// <summary>
        /// Updates the first data item with that number found depth-first in the current message,
        /// direct children before any sub-group; returns false when none exists.
        /// </summary>
        public bool UpdateRubrique(string numero, object valeur)
        {
            RubriqueDonnee donnee = _findDonneeDescendant
                (numero, Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.AffichageOuLecture);
            if (donnee != null)
            {
                donnee.Update(valeur);
                return true;
            }
            return false;
        }

        #endregion

        #region méthodes privées d'interrogation de la hiérarchie

        /// <summary>
        /// Display/read view of the direct children for the message being evaluated.
        /// </summary>
        private ListeRubriquesBases _getEnfantsMessageEnCoursEvaluation()
        {
            return GetEnfantsPourMessageEtAction(Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.AffichageOuLecture);
        }

        /// <summary>
        /// Uses the control action rather than display/read, then keeps the children whose
        /// NbErreurs is positive.
        /// </summary>
        private ListeRubriquesBases _getEnfantsMessageEnCoursEvaluationEnErreur()
        {
            ListeRubriquesBases listeEnfantsEnErreur = new ListeRubriquesBases();
            ListeRubriquesBases ListeEnfants = GetEnfantsPourMessageEtAction(Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.Controle);
            foreach (RubriqueBase rub in ListeEnfants)
            {
                if (rub.NbErreurs > 0)
                {
                    listeEnfantsEnErreur.Add(rub);
                }
            }
            return listeEnfantsEnErreur;
        }
        /// <summary>
        /// Filters the direct children in structure order with EstDansMessage; rubriquesFiltrees
        /// and action are passed on unchanged.
        /// </summary>
        public ListeRubriquesBases GetEnfantsPourMessageEtAction(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            ListeRubriquesBases enfantsTrouves = new ListeRubriquesBases();

            foreach (RubriqueBase enfant in _enfantsStructure)
            {
                if (enfant.EstDansMessage(message, rubriquesFiltrees, action))
                {
                    enfantsTrouves.Add(enfant);
                }
            }
            return enfantsTrouves;
        }

        // Ne pas changer le nom de cette méthode car elle est utilisée par CalculsDadsu.Excel v1.7.*
        internal ListeRubriquesBases GetEnfantsPourMessageEtAction_APlat(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            // Flattens the tree pre-order: each kept child is followed by its own kept
            // descendants, and a child group that fails the filter hides its whole subtree.
            ListeRubriquesBases enfantsTrouves = new ListeRubriquesBases();

            foreach (RubriqueBase enfant in _enfantsStructure)
            {
                if (enfant.EstDansMessage(message, rubriquesFiltrees, action))
                {
                    enfantsTrouves.Add(enfant);
                    RubriqueGroupe groupeEnfant = enfant as RubriqueGroupe;
                    if (groupeEnfant != null)
                    {
                        enfantsTrouves.AddRange
                            (groupeEnfant.GetEnfantsPourMessageEtAction_APlat(message, rubriquesFiltrees, action));
                    }
                }
            }
            return enfantsTrouves;
        }

        /// <summary>
        /// The private wrappers below fix the message to the one being evaluated and choose the
        /// action: display/read, control followed by the error filter, or send.
        /// </summary>
        private ListeRubriquesDonnees _getDonneesEnfantsMessageEnCoursEvaluation()
        {
            return GetDonneesEnfantsPourMessageEtAction(null, Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.AffichageOuLecture);
        }

        private ListeRubriquesDonnees _getDonneesEnfantsMessageEnCoursEvaluationEnErreur()
        {
            ListeRubriquesDonnees listeDonneesEnfantsEnErreur = new ListeRubriquesDonnees();
            ListeRubriquesDonnees ListeDonneesEnfants = GetDonneesEnfantsPourMessageEtAction(null, Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.Controle);
            foreach (RubriqueDonnee rub in ListeDonneesEnfants)
            {
                if (rub.NbErreurs > 0)
                {
                    listeDonneesEnfantsEnErreur.Add(rub);
                }
            }
            return listeDonneesEnfantsEnErreur;
        }

        private ListeRubriquesDonnees _getDonneesEnfantsMessageEnCoursEvaluationAEnvoyer()
        {
            return GetDonneesEnfantsPourMessageEtAction(null, Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.Envoi);
        }

        /// <summary>
        /// A null or empty number matches every data child; otherwise only children with exactly
        /// that Numero are considered, and the message filter then applies.
        /// </summary>
        internal ListeRubriquesDonnees GetDonneesEnfantsPourMessageEtAction(string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            ListeRubriquesDonnees enfantsTrouves = new ListeRubriquesDonnees();

            foreach (RubriqueDonnee enfant in _donneesEnfantsStructure)
            {
                if (string.IsNullOrEmpty(numeroDonneeCherchee) || (enfant.Numero == numeroDonneeCherchee))
                {
                    if (enfant.EstDansMessage(message, rubriquesFiltrees, action))
                    {
                        enfantsTrouves.Add(enfant);
                    }
                }
            }
            return enfantsTrouves;
        }

        private ListeRubriquesGroupes _getGroupesEnfantsMessageEnCoursEvaluation()
        {
            return GetGroupesEnfantsPourMessageEtAction(null, Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.AffichageOuLecture);
        }

        private ListeRubriquesGroupes _getGroupesEnfantsMessageEnCoursEvaluationEnErreur()
        {
            ListeRubriquesGroupes listeGroupesEnfantsEnErreur = new ListeRubriquesGroupes();
            ListeRubriquesGroupes ListeGroupesEnfants = GetGroupesEnfantsPourMessageEtAction(null, Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.Controle);
            foreach (RubriqueGroupe rub in ListeGroupesEnfants)
            {
                if (rub.NbErreurs > 0)
                {
                    listeGroupesEnfantsEnErreur.Add(rub);
                }
            }
            return listeGroupesEnfantsEnErreur;
        }

        private ListeRubriquesGroupes _getGroupesEnfantsMessageEnCoursEvaluationAEnvoyer()
        {
            return GetGroupesEnfantsPourMessageEtAction(null, Dadsu.MessageEnCoursEvaluation, null, SxxBase.Action.Envoi);
        }

        /// <summary>
        /// Same selection as for data children, applied to the child groups.
        /// </summary>
        internal ListeRubriquesGroupes GetGroupesEnfantsPourMessageEtAction(string numeroGroupeCherche, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            ListeRubriquesGroupes enfantsTrouves = new ListeRubriquesGroupes();

            foreach (RubriqueGroupe enfant in _groupesEnfantsStructure)
            {
                if (string.IsNullOrEmpty(numeroGroupeCherche) || (enfant.Numero == numeroGroupeCherche))
                {
                    if (enfant.EstDansMessage(message, rubriquesFiltrees, action))
                    {
                        enfantsTrouves.Add(enfant);
                    }
                }
            }
            return enfantsTrouves;
        }

        // Ne pas changer le nom de cette méthode car elle est utilisée par CalculsDadsu.Excel v1.7.*
        internal ListeRubriquesBases GetEnfantsPourSauvegarde_APlat()
        {
            // Pre-order flattening of every descendant with no message filter, e.g. children
            // [G1[D1], D2] give G1, D1, D2.
            ListeRubriquesBases enfantsTrouves = new ListeRubriquesBases();

            foreach (RubriqueBase enfant in _enfantsStructure)
            {
                enfantsTrouves.Add(enfant);
                RubriqueGroupe groupeEnfant = enfant as RubriqueGroupe;
                if (groupeEnfant != null)
                {
                    enfantsTrouves.AddRange(groupeEnfant.GetEnfantsPourSauvegarde_APlat());
                }
            }

            return enfantsTrouves;
        }

        /// <summary>
        /// Direct child groups with that number, filtered by the message.
        /// </summary>
        private List<RubriqueGroupe> _findGroupesEnfantsDirects(string numeroGroupeCherche, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            List<RubriqueGroupe> enfantsTrouves = GetGroupesEnfantsPourMessageEtAction(numeroGroupeCherche, message, rubriquesFiltrees, action);

            return enfantsTrouves;
        }

        /// <summary>
        /// Searches level by level along each branch. If this group has direct children with the
        /// number, or the cahier says it is their direct parent, it returns what it found here,
        /// possibly nothing, and stops. Otherwise it asks each filtered child group and
        /// concatenates their results in structure order, so asking G for B, where G holds A1 and
        /// A2 each containing B instances, returns the B instances of A1 and then those of A2.
        /// </summary>
        private List<RubriqueGroupe> _findGroupesDescendants(string numeroGroupeCherche, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            List<RubriqueGroupe> groupesEnfants = _findGroupesEnfantsDirects(numeroGroupeCherche, message, rubriquesFiltrees, action);
            if (groupesEnfants.Count > 0 || EstParentDirect(numeroGroupeCherche))
            {
                return groupesEnfants;
            }
            foreach (RubriqueGroupe grp in GetGroupesEnfantsPourMessageEtAction(null, message, rubriquesFiltrees, action))
            {
                List<RubriqueGroupe> associeArbresEnfants = grp._findGroupesDescendants(numeroGroupeCherche, message, rubriquesFiltrees, action);
                if (associeArbresEnfants.Count > 0)
                {
                    groupesEnfants.AddRange(associeArbresEnfants);
                }
            }
            return groupesEnfants;
        }

        /// <summary>
        /// Keeps the groups numbered numeroGroupeCherche that contain, at any depth, a sub-group
        /// numbered numeroSousGroupeCherche.
        /// </summary>
        private List<RubriqueGroupe> _findGroupesDescendantsContenantSousGroupe
            (
            string numeroGroupeCherche,
            string numeroSousGroupeCherche,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action
            )
        {
            List<RubriqueGroupe> groupesTrouves = new List<RubriqueGroupe>();
            List<RubriqueGroupe> groupesEnfants = FindGroupesDescendants(numeroGroupeCherche, message, rubriquesFiltrees, action);
            foreach (RubriqueGroupe groupe in groupesEnfants)
            {
                if (groupe.ExistsGroupeDescendant(numeroSousGroupeCherche, message, rubriquesFiltrees, action))
                {
                    groupesTrouves.Add(groupe);
                }
            }
            return groupesTrouves;
        }

        /// <summary>
        /// For each candidate group it reads the first data item with the number found depth-first,
        /// and skips groups that lack it. When rubriqueDonneePresente is false, a group matches if
        /// the value is null or empty. When it is true, the value must be non-empty and, if valeurs
        /// is given, equal to one of them exactly.
        /// </summary>
        private List<RubriqueGroupe> _findGroupesDescendantsCompareValeurs
            (string numeroGroupeCherche, string numeroDonneeCherchee, bool rubriqueDonneePresente, string[] valeurs,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            List<RubriqueGroupe> groupesTrouves = new List<RubriqueGroupe>();
            List<RubriqueGroupe> groupesEnfants = FindGroupesDescendants(numeroGroupeCherche, message, rubriquesFiltrees, action);
            foreach (RubriqueGroupe groupe in groupesEnfants)
            {
                RubriqueDonnee rubriqueTrouvee = groupe.FindDonneeDescendant(numeroDonneeCherchee, message, rubriquesFiltrees, action);
                if (rubriqueTrouvee != null)
                {
                    string dummy = rubriqueTrouvee.Valeur;
                    if ((!rubriqueDonneePresente) && (string.IsNullOrEmpty(dummy)))
                    {
                        groupesTrouves.Add(groupe);
                        // This break leaves the loop over groups, so in the empty-value mode at
                        // most the first matching group is returned.
                        break;
                    }
                    else if (rubriqueDonneePresente && (!string.IsNullOrEmpty(dummy)))
                    {
                        if (valeurs != null)
                        {
                            foreach (string valeurPossible in valeurs)
                            {
                                if (dummy == valeurPossible)
                                {
                                    groupesTrouves.Add(groupe);
                                    // Here the break leaves only the loop over valeurs, so the
                                    // search continues and every group matching a listed value is
                                    // collected.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            groupesTrouves.Add(groupe);
                            // This break leaves the loop over groups: when valeurs is null, only
                            // the first group with a non-empty value is returned.
                            break;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            return groupesTrouves;
        }

        /// <summary>
        /// A group matches when, for every key in primaryKeysValues, the first descendant data item
        /// with that number exists and its value equals the expected one; null and empty are
        /// treated as equal on both sides. An empty dictionary matches every group. E.g. {K: "A"}
        /// keeps the groups whose K is "A" and drops any group without a K item, even when the
        /// expected value is empty.
        /// </summary>
        private List<RubriqueGroupe> _findGroupesDescendantsContenantCles(string numeroGroupeCherche, Dictionary<string, string> primaryKeysValues, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            List<RubriqueGroupe> groupesTrouves = new List<RubriqueGroupe>();
            List<RubriqueGroupe> groupesEnfants = FindGroupesDescendants(numeroGroupeCherche, message, rubriquesFiltrees, action);

            foreach (RubriqueGroupe group in groupesEnfants)
            {
                bool clesCorrespondent = true;
                foreach (string key in primaryKeysValues.Keys)
                {
                    string cle = primaryKeysValues[key];
                    if (string.IsNullOrEmpty(cle))
                    {
                        cle = string.Empty;
                    }
                    RubriqueDonnee rub = group.FindDonneeDescendant(key, message, rubriquesFiltrees, action);
                    string valeurGroupe = string.Empty;
                    if (rub != null)
                    {
                        valeurGroupe = rub.Valeur;
                        if (string.IsNullOrEmpty(valeurGroupe))
                        {
                            valeurGroupe = string.Empty;
                        }
                    }
                    // string.Compare without options is both culture-sensitive and case-sensitive.
                    if (rub == null || string.Compare(cle, valeurGroupe) != 0)
                    {
                        clesCorrespondent = false;
                        break;
                    }
                }
                if (clesCorrespondent)
                {
                    groupesTrouves.Add(group);
                }
            }

            return groupesTrouves;
        }

        private bool _existsGroupeEnfantDirect(string numeroGroupeCherche, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            return GetGroupesEnfantsPourMessageEtAction(numeroGroupeCherche, message, rubriquesFiltrees, action).Count > 0;
        }

        /// <summary>
        /// Returns true as soon as a direct child group, or any deeper filtered group, carries the
        /// number; unlike _findGroupesDescendants it keeps descending past the cahier's direct
        /// parent.
        /// </summary>
        private bool _existsGroupeDescendant(string numeroGroupeCherche, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_existsGroupeEnfantDirect(numeroGroupeCherche, message, rubriquesFiltrees, action))
            {
                return true;
            }
            foreach (RubriqueGroupe grp in GetGroupesEnfantsPourMessageEtAction(null, message, rubriquesFiltrees, action))
            {
                if (grp._existsGroupeDescendant(numeroGroupeCherche, message, rubriquesFiltrees, action))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same matching rules as _findGroupesDescendantsCompareValeurs, but answers true
        /// at the first matching group instead of collecting groups.
        /// </summary>
        private bool _existsGroupeDescendantCompareValeurs
            (string numeroGroupeCherche, string numeroDonneeCherchee, bool rubriqueDonneePresente, string[] valeurs,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            List<RubriqueGroupe> groupesEnfants = FindGroupesDescendants(numeroGroupeCherche, message, rubriquesFiltrees, action);
            foreach (RubriqueGroupe groupe in groupesEnfants)
            {
                RubriqueDonnee rubriqueTrouvee = groupe.FindDonneeDescendant(numeroDonneeCherchee, message, rubriquesFiltrees, action);
                if (rubriqueTrouvee != null)
                {
                    string dummy = rubriqueTrouvee.Valeur;
                    if ((!rubriqueDonneePresente) && (string.IsNullOrEmpty(dummy)))
                    {
                        return true;
                    }
                    else if (rubriqueDonneePresente && (!string.IsNullOrEmpty(dummy)))
                    {
                        if (valeurs != null)
                        {
                            foreach (string valeurPossible in valeurs)
                            {
                                if (dummy == valeurPossible)
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks only at direct child groups, without the message filter, and returns the first
        /// with that number or null; data items always get null.
        /// </summary>
        internal RubriqueGroupe FindGroupeDescendant(string numeroGroupeCherche)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _thisAsRubriqueGroupe._groupesEnfantsStructure
                    .Find(x => x.Numero == numeroGroupeCherche);
            }
            return null;
        }

        /// <summary>
        /// Entry points like this one return an empty list or false for data items, which have no
        /// child groups, and otherwise delegate to the private search.
        /// </summary>
        internal List<RubriqueGroupe> FindGroupesDescendants(string numeroGroupeCherche,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _findGroupesDescendants(numeroGroupeCherche, message, rubriquesFiltrees, action);
            }
            return new List<RubriqueGroupe>();
        }

        internal bool ExistsGroupeDescendant(string numeroGroupeCherche,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _existsGroupeDescendant(numeroGroupeCherche, message, rubriquesFiltrees, action);
            }
            return false;
        }

        /// <summary>
        /// Starts from the parent, so this node itself never matches; the closest ancestor with the
        /// number wins, and the result is null when no ancestor has it.
        /// </summary>
        public RubriqueGroupe FindAncetre(string numeroGroupe)
        {
            RubriqueGroupe parent = Parent;
            while (parent != null)
            {
                if (parent.Numero == numeroGroupe)
                {
                    return parent;
                }
                parent = parent.Parent;
            }
            return null;
        }

        /// <summary>
        /// Finds the other non-empty siblings of group that share its number and, if typeCode is
        /// given, its nature code, and whose direct data child rubricToTest has a non-empty value.
        /// The lists come from the unfiltered structure, not from the current message. A null group
        /// gives null; otherwise group must have a parent.
        /// </summary>
        public List<RubriqueGroupe> FindSameLevelGroup(RubriqueGroupe group, string rubricToTest, string typeCode)
        {
            if (group != null)
            {
                List<RubriqueGroupe> groups = new List<RubriqueGroupe>();
                foreach (RubriqueGroupe grp in group.Parent.GroupesEnfantsDuplicationOuSauvegarde.FindAll(grp => grp.Numero == group.Numero && !grp.EstVide))
                {
                    if (grp != group)
                    {
                        if (typeCode == null || typeCode == grp.CodeNature)
                        {
                            RubriqueDonnee rub = grp.DonneesEnfantsDuplicationOuSauvegarde.Find(donnee => donnee.Numero == rubricToTest);
                            string valueRub = "";
                            if (rub != null)
                                valueRub = rub.Valeur;
                            if (!string.IsNullOrEmpty(valueRub))
                            {
                                groups.Add(grp);
                            }
                        }
                    }
                }
                return groups;
            }
            return null;
        }

        /// <summary>
        /// When the filter list is null, one is built from this node before the key search.
        /// </summary>
        public List<RubriqueGroupe> FindGroupesDescendantsContenantCles(string numeroRubriqueGroupe,
            Dictionary<string, string> primaryKeysValues, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                if (rubriquesFiltrees == null)
                {
                    rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(this);
                }
                return _findGroupesDescendantsContenantCles(numeroRubriqueGroupe, primaryKeysValues, message, rubriquesFiltrees, action);
            }
            return new List<RubriqueGroupe>();
        }

        private List<RubriqueDonnee> _findDonneesEnfantsDirects(string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            List<RubriqueDonnee> enfantsTrouves = GetDonneesEnfantsPourMessageEtAction(numeroDonneeCherchee, message, rubriquesFiltrees, action);

            return enfantsTrouves;
        }

        /// <summary>
        /// Depth-first search for one data item: the first direct match wins. Otherwise each
        /// filtered child group is searched in structure order and the first hit is returned, or
        /// null if there is none.
        /// </summary>
        private RubriqueDonnee _findDonneeDescendant(string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            List<RubriqueDonnee> donneesEnfants = _findDonneesEnfantsDirects(numeroDonneeCherchee, message, rubriquesFiltrees, action);

            if (donneesEnfants != null && donneesEnfants.Count > 0)
            {
                return donneesEnfants[0];
            }

            foreach (RubriqueGroupe grp in GetGroupesEnfantsPourMessageEtAction(null, message, rubriquesFiltrees, action))
            {
                RubriqueDonnee donneeArbre = grp._findDonneeDescendant(numeroDonneeCherchee, message, rubriquesFiltrees, action);
                if (donneeArbre != null)
                {
                    return donneeArbre;
                }
            }

            return null;
        }

        internal RubriqueDonnee FindDonneeDescendant(string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _findDonneeDescendant(numeroDonneeCherchee, message, rubriquesFiltrees, action);
            }
            return null;
        }

        /// <summary>
        /// Searches the parent's subtree, so the result can be this node itself or an item nested
        /// inside a sibling group; a root gets null.
        /// </summary>
        internal RubriqueDonnee FindDonneeSoeur(string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            return Parent?.FindDonneeDescendant(numeroDonneeCherchee, message, rubriquesFiltrees, action);
        }

        /// <summary>
        /// Finds items with this data item's number in the other instances of its parent group. It
        /// climbs to the nearest ancestor numbered numeroGroupeAncetre, collects the groups beneath
        /// it numbered like the parent, and takes the first such item from each, skipping this
        /// node. Groups, roots and nodes without such an ancestor get an empty list.
        /// </summary>
        internal List<RubriqueDonnee> FindDonneesCousines(string numeroGroupeAncetre,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            List<RubriqueDonnee> result = new List<RubriqueDonnee>();
            if (Parent == null)
            {
                return result;
            }
            if (this._thisAsRubriqueDonnee == null)
            {
                return result;
            }
            RubriqueGroupe ancetre = FindAncetre(numeroGroupeAncetre);
            if (ancetre == null)
            {
                return result;
            }
            List<RubriqueGroupe> rubs = ancetre._findGroupesDescendants(Parent.Numero, message, rubriquesFiltrees, action);
            foreach (RubriqueGroupe rub in rubs)
            {
                RubriqueDonnee rubriqueTrouvee = rub._findDonneeDescendant(this.Numero, message, rubriquesFiltrees, action);
                if (rubriqueTrouvee != null && rubriqueTrouvee != this)
                {
                    result.Add(rubriqueTrouvee);
                }
            }
            return result;
        }

        internal string FindValeurDonneeDescendant_AsString(string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            // Null when no descendant carries the number.
            return FindDonneeDescendant(numeroDonneeCherchee, message, rubriquesFiltrees, action)?.Valeur;
        }

        /// <summary>
        /// DADSUDateHelper does the conversion; a missing item reaches it as a null value.
        /// </summary>
        internal DateTime? FindValeurDonneeDescendant_AsDateTime(string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            string valeur = FindValeurDonneeDescendant_AsString(numeroDonneeCherchee, message, rubriquesFiltrees, action);
            return DADSUDateHelper.StringToNullableDateTime(valeur);
        }

        internal decimal? FindValeurDonneeDescendant_AsDecimal(string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            // An empty or missing value gives null before any parsing.
            string valeur = FindValeurDonneeDescendant_AsString(numeroDonneeCherchee, message, rubriquesFiltrees, action);
            if (!string.IsNullOrEmpty(valeur))
            {
                return DADSUDecimalHelper.StringToNullableDecimal(valeur);
            }
            return null;
        }

        internal Int32? FindValeurDonneeDescendant_AsInt32(string numeroDonneeCherchee,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            // Int32.TryParse with the current culture: "12" gives 12, while text that does not
            // parse, e.g. "1.5", gives null instead of throwing.
            string valeur = FindValeurDonneeDescendant_AsString(numeroDonneeCherchee, message, rubriquesFiltrees, action);
            if (!string.IsNullOrEmpty(valeur))
            {
                Int32 integer;
                if (Int32.TryParse
                    (valeur,
                     out integer))
                {
                    return integer;
                }
            }
            return null;
        }

        /// <summary>
        /// The out item is set to null first, so it is null whenever no sibling item is found; when
        /// an item is found, its value, possibly null itself, is returned.
        /// </summary>
        internal string FindValeurDonneeSoeur_AsString(string numeroDonneeCherchee, out RubriqueDonnee rubriqueTrouvee,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            rubriqueTrouvee = null;
            RubriqueGroupe parent = Parent;
            if (parent != null)
            {
                rubriqueTrouvee = FindDonneeSoeur(numeroDonneeCherchee, message, rubriquesFiltrees, action);
                if (rubriqueTrouvee != null)
                {
                    return rubriqueTrouvee.Valeur;
                }
            }
            return null;
        }

        internal string FindValeurDonneeSoeur_AsString(string numeroDonneeCherchee,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            RubriqueDonnee rubriqueTrouvee = null;
            return FindValeurDonneeSoeur_AsString(numeroDonneeCherchee, out rubriqueTrouvee, message, rubriquesFiltrees, action);
        }

        /// <summary>
        /// The date, decimal and integer variants below follow the same conversion rules as the
        /// descendant versions, applied to the parent's subtree.
        /// </summary>
        internal DateTime? FindValeurDonneeSoeur_AsDateTime(string numeroDonneeCherchee,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            string valeur = FindValeurDonneeSoeur_AsString(numeroDonneeCherchee, message, rubriquesFiltrees, action);
            return DADSUDateHelper.StringToNullableDateTime(valeur);
        }

        internal DateTime? FindValeurDonneeSoeur_AsDateTime(string numeroDonneeCherchee, out RubriqueDonnee rubriqueTrouvee,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            string valeur = FindValeurDonneeSoeur_AsString(numeroDonneeCherchee, out rubriqueTrouvee, message, rubriquesFiltrees, action);
            return DADSUDateHelper.StringToNullableDateTime(valeur);
        }

        internal decimal? FindValeurDonneeSoeur_AsDecimal(string numeroDonneeCherchee,
             MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            string valeur = FindValeurDonneeSoeur_AsString(numeroDonneeCherchee, message, rubriquesFiltrees, action);
            if (!string.IsNullOrEmpty(valeur))
            {
                return DADSUDecimalHelper.StringToNullableDecimal(valeur);
            }
            return null;
        }

        internal Int32? FindValeurDonneeSoeur_AsInt32(string numeroDonneeCherchee,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            string valeur = FindValeurDonneeSoeur_AsString(numeroDonneeCherchee, message, rubriquesFiltrees, action);
            if (!string.IsNullOrEmpty(valeur))
            {
                Int32 integer;
                if (Int32.TryParse
                    (valeur,
                     out integer))
                {
                    return integer;
                }
            }
            return null;
        }

        /// <summary>
        /// Wraps the value comparison with rubriqueDonneePresente fixed to true. This method
        /// requires one exact value, the next accepts any non-empty value, and the third accepts
        /// any of several values, where a null array also means any non-empty value. Data items
        /// always get false.
        /// </summary>
        internal bool ExistsGroupeDescendantContenantValeur(string numeroRubriqueGroupe, string numeroRubriqueDonnee,
            string valeur, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _existsGroupeDescendantCompareValeurs(numeroRubriqueGroupe, numeroRubriqueDonnee, true, new string[] { valeur }, message, rubriquesFiltrees, action);
            }
            return false;
        }

        internal bool ExistsGroupeDescendantContenantValeurPresente(string numeroRubriqueGroupe, string numeroRubriqueDonnee,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _existsGroupeDescendantCompareValeurs(numeroRubriqueGroupe, numeroRubriqueDonnee, true, null, message, rubriquesFiltrees, action);
            }
            return false;
        }

        internal bool ExistsGroupeDescendantContenantValeurs(string numeroRubriqueGroupe, string numeroRubriqueDonnee,
            string[] valeurs, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _existsGroupeDescendantCompareValeurs(numeroRubriqueGroupe, numeroRubriqueDonnee, true, valeurs, message, rubriquesFiltrees, action);
            }
            return false;
        }

        internal List<RubriqueGroupe> FindGroupesDescendantsContenantSousGroupe(string numeroRubriqueGroupe,
            string numeroRubriqueSousGroupe, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _findGroupesDescendantsContenantSousGroupe(numeroRubriqueGroupe, numeroRubriqueSousGroupe,
                                                                  message, rubriquesFiltrees, action);
            }
            return new List<RubriqueGroupe>();
        }

        /// <summary>
        /// These list versions use the collecting search, so when values are given every matching
        /// group is returned; data items get an empty list.
        /// </summary>
        internal List<RubriqueGroupe> FindGroupesDescendantsContenantValeur(string numeroRubriqueGroupe,
            string numeroRubriqueDonnee, string valeur, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _findGroupesDescendantsCompareValeurs(numeroRubriqueGroupe, numeroRubriqueDonnee, true, new string[] { valeur }, message, rubriquesFiltrees, action);
            }
            return new List<RubriqueGroupe>();
        }

        internal List<RubriqueGroupe> FindGroupesDescendantsContenantValeurs(string numeroRubriqueGroupe,
            string numeroRubriqueDonnee, string[] valeurs, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (_thisAsRubriqueGroupe != null)
            {
                return _findGroupesDescendantsCompareValeurs(numeroRubriqueGroupe, numeroRubriqueDonnee, true, valeurs, message, rubriquesFiltrees, action);
            }
            return new List<RubriqueGroupe>();
        }

        /// <summary>
        /// Overwrites any earlier value under the same name by removing it and then adding; the
        /// dictionary is created on first store.
        /// </summary>
        private void _stockeValeur(string nom, string valeur)
        {
            if (_valeursParNom == null)
            {
                _valeursParNom = new Dictionary<string, string>();
            }
            _valeursParNom.Remove(nom);
            _valeursParNom.Add(nom, valeur);
        }

        /// <summary>
        /// Remembers a data item's current value under its number; ForceValeur stores any name and
        /// value pair the same way.
        /// </summary>
        public void MemoriseValeur(RubriqueDonnee rubrique)
        {
            _stockeValeur(rubrique.Numero, rubrique.Valeur);
        }

        public void ForceValeur(string nom, string valeur)
        {
            _stockeValeur(nom, valeur);
        }

        /// <summary>
        /// Returns null when nothing was ever stored, when the name is unknown, or when null itself
        /// was stored.
        /// </summary>
        public string GetValeurMemorise(string nom)
        {
            if (_valeursParNom == null)
            {
                return null;
            }
            string valeur = null;
            _valeursParNom.TryGetValue(nom, out valeur);
            return valeur;
        }

        private Dictionary<string, string> _valeursParNom;

        #endregion

        #region Gestion de l'ordre des rubriques

        /// <summary>
        /// _hierarchieFigee tells whether GetOrdre may report _ordre; _ordreLu is the order read
        /// from the incoming message, 0 until set; _ordre is the frozen order, null until first
        /// frozen.
        /// </summary>
        bool _hierarchieFigee = false;
        int _ordreLu;
        int? _ordre;

        // Il faut figer la hierarchie des rubriques à l'initialisation du chargement partiel. 
        // La méthode SortEnfantsByNumero n'est pas appelé en DSN donc l'ordre par défaut des
        // rubriques dans leurs groupes est garanti.
        // ATTENTION : Il faut figer la hiérarchie depuis la racine. Des problèmes peuvent apparaître si on fige depuis un groupe non racine
        public void FigeHierarchie(bool recalcul)
        {
            // Si on veut recalculer cela revient à dégeler la hierarchie. On réinitialise donc la variable _hierarchieFigee
            if (recalcul)
            {
                // Unfreezing first makes GetOrdre fall back to the live index in the parent, so
                // the frozen value becomes the node's current 1-based position.
                _hierarchieFigee = false;
                _ordre = GetOrdre();
            }
            else
            {
                // Si l'ordre n'avait pas été lu on reprend l'ordre lu dans le flux
                if (!_ordre.HasValue)
                    _ordre = _ordreLu;
            }
            // Both branches end frozen, but GetOrdre reports the frozen order only while the
            // document's partial loading is active.
            _hierarchieFigee = true;
        }

        /// <summary>
        /// Concatenates, from the root down, each ancestor's order as at least three uppercase hex
        /// digits; a root gives an empty string. E.g. a child of a root (order 1) gives "001", and
        /// a node under the tenth child of that root gives "00100A".
        /// </summary>
        public virtual string GetHierarchie()
        {
            if (Parent == null)
            {
                return "";
            }
            else
            {
                return Parent.GetHierarchie() + Parent.GetOrdre().ToString("X3");
            }
        }

        public int OrdreLu
        {
            get { return _ordreLu; }
        }

        /// <summary>
        /// Records the order read from the message. For a data item whose parent has no positive
        /// order yet, the parent's order is taken from the last three hex digits of the hierarchy
        /// read, e.g. "00100A" gives 10. This requires a parent and, when a hierarchy is given, at
        /// least three characters in it.
        /// </summary>
        protected void SetOrdreLu(int ordre, string hierachie)
        {
            _ordreLu = ordre;
            // L'ordre des données est toujours 1 sauf cas tordus. On recalcul donc l'ordre de leur parent à partir de la hiérarchie lue dans le message.
            if (_thisAsRubriqueDonnee != null && Parent._ordreLu < 1 && !string.IsNullOrEmpty(hierachie))
            {
                string ParentOrdre = hierachie.Substring(hierachie.Length - 3, 3);
                Parent._ordreLu = int.Parse(ParentOrdre, System.Globalization.NumberStyles.HexNumber);
            }
        }

        /// <summary>
        /// Calcul de l'odre d'un groupe. Dans le cas du chargement partiel on retourne l'ordre enregistré lors du chargement 
        /// afin d'avoir la meme hierarchie de groupes que dans le message.
        /// </summary>
        public int GetOrdre()
        {
            // The frozen value is used only with partial loading active, the hierarchy frozen and
            // a value present. Otherwise the order is live: 1 for a root, else the 1-based index
            // in the parent's full structure list (data items included), or 0 if the node is
            // missing from that list.
            if (Dadsu.ChargementPartielActive && _hierarchieFigee && _ordre.HasValue)
            {
                return _ordre.Value;
            }

            if (Parent == null)
            {
                return 1;
            }
            else
            {
                return Parent._enfantsStructure.IndexOf(this) + 1;
            }
        }

        /// <summary>
        /// Counts the position among data siblings only, e.g. with children D1, G1, D2 this gives
        /// D2 order 2, whereas GetOrdre gives 3; this order is never frozen.
        /// </summary>
        public int GetOrdreDonnees()
        {
            if (Parent == null)
            {
                return 1;
            }
            else
            {
                return Parent._donneesEnfantsStructure.IndexOf(_thisAsRubriqueDonnee) + 1;
            }
        }

        /// <summary>
        /// Full position: the ancestors' hierarchy followed by this node's own order, e.g. the
        /// third child of a root gives "001" + "003" = "001003".
        /// </summary>
        public string GetPosition()
        {
            return GetHierarchie() + GetOrdre().ToString("X3");
        }

        #endregion
    }
}
