/*
 * Base class for every node of a technical-specification tree, whether a group or a data item. It
 * keeps the parent/child links and reads and writes the node's definition attributes on a
 * "Rubrique" XML element. It also reads and writes a separate set of presentation attributes. For
 * a declaration record and a message, it decides whether the record belongs in the message, is
 * mandatory, or is empty. Each of those three answers goes through a wrapper that checks, then
 * fills, a per-record cache on the record's Dadsu object, so the private worker runs once per
 * record and action. The specification type, the message list and the amount rounding mode are
 * taken from the Parent chain when not set locally.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// The casts throughout treat every node as either a SxxGroupe or a SxxDonnee. Nodes sort by
    /// Numero through CompareTo.
    /// </summary>
    [Serializable]
    public abstract class SxxBase : IComparable<SxxBase>
    {
        /// <summary>
        /// Selects the pass that asks the membership question. AffichageOuLecture skips the
        /// forbidden-group and conditional checks. Envoi also drops empty data items, and Controle
        /// and Envoi drop empty groups.
        /// </summary>
        public enum Action
        {
            AffichageOuLecture,
            Controle,
            Envoi,
            /// <summary>
            /// Alias with the same underlying value as Envoi, so both spellings compare equal in
            /// every test of this class.
            /// </summary>
            ENVOI = Envoi,
            NONE,
        }

        /// <summary>
        /// Each concrete node states the specification source it belongs to.
        /// </summary>
        public abstract Main.SourceDADSU_Cahier Source
        {
            get;
        }

        /// <summary>
        /// Implemented per subclass to check a raw value for the given message. The ref parameter
        /// lets the implementation fill or replace the error record; the two lists supply the
        /// generic controls and severities.
        /// </summary>
        internal abstract bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, List<ControleGenerique> controlesGeneriques, List<int> gravites, Donnees.RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message);

        /// <summary>
        /// Kind of specification a tree was loaded from, taken from the name of the XML element
        /// that contains the root node. It selects the code table used to parse message lists.
        /// </summary>
        protected enum TypeCahierTechniqueEnum
        {
            Inconnu,
            DADSU,
            DSN
        }

        /// <summary>
        /// Only meaningful on a root node: once a node has a parent, the property below ignores
        /// this field.
        /// </summary>
        private TypeCahierTechniqueEnum _typeCahierTechnique = TypeCahierTechniqueEnum.Inconnu;

        /// <summary>
        /// Recurses up to the root, so every node of a tree reports the root's type. A root built
        /// without an element stays Inconnu.
        /// </summary>
        protected TypeCahierTechniqueEnum TypeCahierTechnique
        {
            get
            {
                if (_parent != null)
                {
                    return _parent.TypeCahierTechnique;
                }
                return _typeCahierTechnique;
            }
        }

        /// <summary>
        /// Acts only when the node has no parent at read time, that is, only on roots, because the
        /// reading constructor assigns Parent first. The container element named DADSU or DSN gives
        /// that type; any other name gives Inconnu.
        /// </summary>
        private void _setTypeCahierTechnique(XmlElement element)
        {
            if (element != null)
            {
                if (Parent == null)
                {
                    switch (element.ParentNode.Name)
                    {
                        case "DADSU":
                            _typeCahierTechnique = TypeCahierTechniqueEnum.DADSU;
                            break;

                        case "DSN":
                            _typeCahierTechnique = TypeCahierTechniqueEnum.DSN;
                            break;

                        default:
                            _typeCahierTechnique = TypeCahierTechniqueEnum.Inconnu;
                            break;
                    }
                }
            }
        }

        private SxxGroupe _parent = null;
        public SxxGroupe Parent
        {
            get { return _parent; }
            // Keeps the three child lists of the old and new parent in step. The node is removed
            // from the old parent's Enfants and from its typed list, then appended at the end of
            // the new parent's matching lists. Reassigning the same parent leaves the lists
            // untouched, and assigning null only detaches the node.
            set
            {
                // Supprime la rubrique courante du parent.
                if (_parent != value)
                {
                    if (_parent != null)
                    {
                        _parent.Enfants.Remove(this);
                        if (this is SxxGroupe)
                        {
                            _parent.GroupesEnfants.Remove(this as SxxGroupe);
                        }
                        else
                        {
                            _parent.DonneesEnfants.Remove(this as SxxDonnee);
                        }
                    }
                }

                // Ajoute la rubrique courante aux rubriques du nouveau parent.
                if (_parent != value)
                {
                    if (value != null)
                    {
                        value.Enfants.Add(this);
                        if (this is SxxGroupe)
                        {
                            value.GroupesEnfants.Add(this as SxxGroupe);
                        }
                        else
                        {
                            value.DonneesEnfants.Add(this as SxxDonnee);
                        }
                    }
                }

                // Assigned last, so the removal above still reaches the old parent through
                // _parent.
                _parent = value;
            }
        }

        /// <summary>
        /// All children in insertion order, with groups and data mixed. GroupesEnfants and
        /// DonneesEnfants are subsets kept in step by the Parent setter. Adding to these lists
        /// directly bypasses that setter and leaves them out of step.
        /// </summary>
        private readonly List<SxxBase> _enfants = new List<SxxBase>();
        public List<SxxBase> Enfants
        {
            get { return _enfants; }
        }

        private readonly List<SxxGroupe> _groupesEnfants = new List<SxxGroupe>();
        public List<SxxGroupe> GroupesEnfants
        {
            get { return _groupesEnfants; }
        }

        private readonly List<SxxDonnee> _donneesEnfants = new List<SxxDonnee>();
        public List<SxxDonnee> DonneesEnfants
        {
            get { return _donneesEnfants; }
        }

        /// <summary>
        /// Searches by Numero, not by reference. It returns false for this node's own number and
        /// true when any direct child carries the number. Unless direct is set, it then recurses
        /// into child groups. Example: root "R" holds group "G", which holds item "I".
        /// EstParentDirect("I") on R is false, while EstParent("I") is true through G.
        /// </summary>
        private bool _estParent(String numeroEnfant, bool direct)
        {
            // Cas de l'élément courant.
            if (numeroEnfant == Numero)
            {
                // A node never counts as its own parent. This answer is returned before any child
                // is looked at.
                return false;
            }

            // Cas des éléments fils dont le n° est égal au n° recherché.
            foreach (SxxBase item in Enfants)
            {
                if (item.Numero == numeroEnfant)
                {
                    return true;
                }
            }

            // The direct form stops after the first level.
            if (direct)
            {
                return false;
            }

            // Only groups can hold descendants, so the recursion visits GroupesEnfants and never
            // the data items.
            foreach (SxxGroupe item in GroupesEnfants)
            {
                if (item.EstParent(numeroEnfant))
                {
                    return true;
                }
            }
            return false;
        }

        public bool EstParentDirect(String numeroEnfant)
        {
            return _estParent(numeroEnfant, true);
        }

        public bool EstParent(String numeroEnfant)
        {
            return _estParent(numeroEnfant, false);
        }

        /// <summary>
        /// Tests equality against this node's own list only, without looking at the parent.
        /// </summary>
        private bool _sxxEstDansMessage(Main.MessageDADSU_Cahier message)
        {
            return Messages.Exists(item => item == message);
        }

        /// <summary>
        /// Uses the nearest non-empty message list up the Parent chain. A node with its own
        /// messages answers from them alone; otherwise its parent answers. A root with no messages
        /// answers false. A child's own list therefore replaces its parent's rather than narrowing
        /// it.
        /// </summary>
        private bool _estDansMessageFixe(Main.MessageDADSU_Cahier message)
        {
            if (Messages.Count > 0)
            {
                return _sxxEstDansMessage(message);
            }
            if (Parent != null)
            {
                return Parent._estDansMessageFixe(message);
            }
            return false;
        }

        /// <summary>
        /// True means the node is left out when reading for that message, because its effective
        /// message list does not contain it.
        /// </summary>
        internal bool FiltreMessageLectureXml(AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message)
        {
            return !_estDansMessageFixe(message);
        }

        /// <summary>
        /// Returns a new list: the record first unless it is already present, followed by the
        /// earlier entries. The input list is never modified, so each recursive branch keeps its
        /// own path. Example: B with [A] gives [B, A]; B with [B, A] gives [B, A]. The workers
        /// below answer at once when the record is already on this path, which ends re-entry.
        /// </summary>
        private static List<Donnees.RubriqueBase> _makeRubriquesFiltrees(Donnees.RubriqueBase rubrique, List<Donnees.RubriqueBase> rubriquesFiltrees)
        {
            var newRubriquesFiltrees = new List<Donnees.RubriqueBase>();
            if (rubriquesFiltrees == null || !rubriquesFiltrees.Contains(rubrique))
            {
                newRubriquesFiltrees.Add(rubrique);
            }
            if (rubriquesFiltrees != null)
            {
                newRubriquesFiltrees.AddRange(rubriquesFiltrees);
            }
            return newRubriquesFiltrees;
        }

        /// <summary>
        /// Starting path that holds only the given record.
        /// </summary>
        internal static List<Donnees.RubriqueBase> InitRubriquesFiltrees(Donnees.RubriqueBase rubrique)
        {
            return _makeRubriquesFiltrees(rubrique, null);
        }

        /// <summary>
        /// Hook for subclasses. The default accepts everything. When called from _estDansMessage,
        /// rubriquesFiltrees already includes the current record.
        /// </summary>
        protected virtual bool EstDansMessageConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return true;
        }

        /// <summary>
        /// Hook for subclasses. The default accepts everything; it is consulted before any
        /// cardinality or emptiness test.
        /// </summary>
        protected virtual bool EstDansMessageFixe(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return true;
        }

        /// <summary>
        /// Decision chain where the first match wins: a zero message means no filtering; a record
        /// already on the path is in; then the inherited message list and the fixed hook must both
        /// accept. Outside display a forbidden group is out, and on Envoi an empty data item is
        /// out. A mandatory record with no cardinality, max 1 or min equal to max is in. Then a
        /// forbidden group is out, an empty group is out on Controle or Envoi, and outside display
        /// the conditional hook decides.
        /// </summary>
        private bool _estDansMessage(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action)
        {
            // Compares with the enum's zero value. Whichever member has that value bypasses every
            // rule.
            if (message == 0)
            {
                return true;
            }
            // A record already being evaluated higher up the path counts as present, so the check
            // does not loop back on itself.
            if (rubriquesFiltrees != null)
            {
                foreach (Donnees.RubriqueBase item in rubriquesFiltrees)
                {
                    if (rubrique == item)
                    {
                        return true;
                    }
                }
            }
            if (!_estDansMessageFixe(message))
            {
                return false;
            }
            // The fixed hook receives the path extended with this record and the record's
            // PourEclatement flag for this message.
            if (!EstDansMessageFixe(rubrique, message, _makeRubriquesFiltrees(rubrique, rubriquesFiltrees), action, rubrique.Dadsu.PourEclatement(message)))
            {
                return false;
            }
            var grg = (rubrique as Donnees.RubriqueGroupe);
            // Forbidden groups are still shown when displaying or reading, and excluded on every
            // other action.
            if (grg != null && action != Action.AffichageOuLecture && grg.GroupeEstInterdit())
            {
                return false;
            }
            // Only data items are tested for emptiness here. EstVide caches its answer, so later
            // calls reuse it.
            if (action == Action.Envoi && rubrique is Donnees.RubriqueDonnee && EstVide(rubrique, message, rubriquesFiltrees, action))
            {
                return false;
            }
            // Filled only when EstObligatoire computes a fresh answer for a group. A cached answer
            // or a data item leaves it null.
            SxxCardinalite cardinalite = null;
            if (EstObligatoire(rubrique, message, rubriquesFiltrees, action, out cardinalite))
            {
                // Example: a mandatory group with min 0 and max 5 falls through to the later
                // checks. With max 1, or min 2 and max 2, it is accepted at once.
                if (cardinalite == null || cardinalite.CardinaliteMax == 1 || cardinalite.CardinaliteMin == cardinalite.CardinaliteMax)
                {
                    return true;
                }
            }
            if (grg != null)
            {
                // The null test covers cached answers and data items, which carry no cardinality.
                if ((cardinalite != null) && cardinalite.IsForbidden())
                {
                    return false;
                }
                if (action == Action.Controle || action == Action.Envoi)
                {
                    if (EstVide(rubrique, message, rubriquesFiltrees, action))
                    {
                        return false;
                    }
                }
            }
            // Display and reading never apply the conditional rule, so conditional records are
            // always shown.
            if (action != Action.AffichageOuLecture)
            {
                if (!EstDansMessageConditionnel(rubrique, message, _makeRubriquesFiltrees(rubrique, rubriquesFiltrees), action, rubrique.Dadsu.PourEclatement(message)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Cached wrapper: a null from the store means not yet computed. The store is queried by
        /// record and action only, so the first answer computed for that pair is returned on later
        /// calls whatever message or path they pass.
        /// </summary>
        internal bool EstDansMessage(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action)
        {
            var value = rubrique.Dadsu.GetEstDansMessage(rubrique, action);
            if (value != null)
            {
                return (bool)value;
            }
            bool dansMessage = _estDansMessage(rubrique, message, rubriquesFiltrees, action);
            rubrique.Dadsu.SetEstDansMessage(rubrique, action, dansMessage);
            return dansMessage;
        }

        /// <summary>
        /// Hook that returns false by default, so only Usage, the group cardinality or an override
        /// can make a record mandatory.
        /// </summary>
        protected virtual bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return false;
        }

        /// <summary>
        /// Usage Obligatoire wins even for a record already on the path. Otherwise a record on the
        /// path is not mandatory, which ends recursion. For a group, the cardinality for the
        /// message, declaration type and population is returned through the ref parameter and
        /// accepted when obligatory. Last, the conditional hook decides.
        /// </summary>
        private bool _estObligatoire(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action, ref SxxCardinalite cardinalite)
        {
            if (Usage == Main.TypeUsage.Obligatoire)
            {
                return true;
            }
            if (rubriquesFiltrees != null)
            {
                foreach (Donnees.RubriqueBase item in rubriquesFiltrees)
                {
                    if (rubrique == item)
                    {
                        return false;
                    }
                }
            }
            var gp = (rubrique as Donnees.RubriqueGroupe);
            if (gp != null)
            {
                var typeCahier = rubrique.Dadsu;
                // The cardinality lookup receives the path extended with this record.
                cardinalite = gp.GetCardinaliteAvecCodePopulation(message, typeCahier.TypeDeclaration, _makeRubriquesFiltrees(rubrique, rubriquesFiltrees), action);
                if (cardinalite.IsObligatory())
                {
                    return true;
                }
            }
            return EstObligatoireConditionnel(rubrique, message, _makeRubriquesFiltrees(rubrique, rubriquesFiltrees), action, rubrique.Dadsu.PourEclatement(message));
        }

        /// <summary>
        /// Same caching pattern as EstDansMessage. cardinalite is reset before the cache lookup, so
        /// a caller only receives one when a group's answer is freshly computed.
        /// </summary>
        internal bool EstObligatoire(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action, out SxxCardinalite cardinalite)
        {
            var value = rubrique.Dadsu.GetEstObligatoire(rubrique, action);
            cardinalite = null;
            if (value != null)
            {
                return (bool)value;
            }
            bool obligatoire = _estObligatoire(rubrique, message, rubriquesFiltrees, action, ref cardinalite);
            rubrique.Dadsu.SetEstObligatoire(rubrique, action, obligatoire);
            return obligatoire;
        }

        /// <summary>
        /// Overload for callers that do not need the cardinality.
        /// </summary>
        internal bool EstObligatoire(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action)
        {
            SxxCardinalite cardinalite;
            return EstObligatoire(rubrique, message, rubriquesFiltrees, action, out cardinalite);
        }

        /// <summary>
        /// A record already on the path is not empty. A data item is formatted into its file value
        /// by the record's own specification node, then tested by this node's EstVideDonnee. A
        /// group goes to EstVideGroupe with the extended path. The casts expect this node to be a
        /// data node for a data record and a group node otherwise.
        /// </summary>
        private bool _estVide(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action)
        {
            if (rubriquesFiltrees != null)
            {
                foreach (Donnees.RubriqueBase item in rubriquesFiltrees)
                {
                    if (rubrique == item)
                    {
                        return false;
                    }
                }
            }
            var rb = (rubrique as Donnees.RubriqueDonnee);
            if (rb != null)
            {
                // Formats through rb.RubriqueCahierTechnique, the record's own node, rather than
                // through this one.
                string valeur = (rb.RubriqueCahierTechnique as SxxDonnee).ValeurPourFichier(rb.Valeur, rb, message);
                return (this as SxxDonnee).EstVideDonnee(valeur);
            }
            return (this as SxxGroupe).EstVideGroupe(rubrique as Donnees.RubriqueGroupe, message, _makeRubriquesFiltrees(rubrique, rubriquesFiltrees), action);
        }

        internal bool EstVide(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action)
        {
            string valeurLue;
            return EstVide(rubrique, message, rubriquesFiltrees, action, out valeurLue);
        }

        /// <summary>
        /// Cached wrapper. valeurLue is read back from the Dadsu store on both the cached and the
        /// fresh path, so it holds whatever file value the store keeps for the record.
        /// </summary>
        internal bool EstVide(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, List<Donnees.RubriqueBase> rubriquesFiltrees, Action action, out string valeurLue)
        {
            var value = rubrique.Dadsu.GetEstVide(rubrique, action);
            if (value != null)
            {
                rubrique.Dadsu.GetValeurFichier(rubrique, out valeurLue);
                return (bool)value;
            }
            bool estVide = _estVide(rubrique, message, rubriquesFiltrees, action);
            rubrique.Dadsu.SetEstVide(rubrique, action, estVide);
            rubrique.Dadsu.GetValeurFichier(rubrique, out valeurLue);
            return estVide;
        }

        /// <summary>
        /// Subclasses may supply the control number reported for a missing mandatory item. The
        /// default is null.
        /// </summary>
        internal virtual string NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return null; }
        }

        /// <summary>
        /// Example: Numero "A1" and Nom "X" give "A1 - X".
        /// </summary>
        public string NumeroEtNom
        {
            get { return String.Format("{0} - {1}", Numero, Nom); }
        }

        /// <summary>
        /// Same format, using LibelleCourt, which falls back to Nom.
        /// </summary>
        public string NumeroEtLibelleCourt
        {
            get { return String.Format("{0} - {1}", Numero, LibelleCourt); }
        }

        private Main.TypeOrigineRubrique _origineRubrique;
        public Main.TypeOrigineRubrique OrigineRubrique
        {
            get { return _origineRubrique; }
            set { _origineRubrique = value; }
        }

        /// <summary>
        /// A missing or unrecognised attribute maps to DADSU, so only Logiciel is stored
        /// distinctly.
        /// </summary>
        private Main.TypeOrigineRubrique _getOrigineRubriqueFromXml(XmlElement element)
        {
            string origineRubrique = element.GetAttribute("OrigineRubrique");
            if (string.IsNullOrEmpty(origineRubrique))
            {
                return Main.TypeOrigineRubrique.DADSU;
            }
            if (origineRubrique == Main.TypeOrigineRubrique.DADSU.ToString())
            {
                return Main.TypeOrigineRubrique.DADSU;
            }
            if (origineRubrique == Main.TypeOrigineRubrique.Logiciel.ToString())
            {
                return Main.TypeOrigineRubrique.Logiciel;
            }
            return Main.TypeOrigineRubrique.DADSU;
        }
        /// <summary>
        /// DADSU is the default and is left out on write. Reading it back yields DADSU again, so
        /// round trips stay stable.
        /// </summary>
        private void _setOrigineRubriqueToXml(XmlElement element)
        {
            if (OrigineRubrique != Main.TypeOrigineRubrique.DADSU)
            {
                element.SetAttribute("OrigineRubrique", OrigineRubrique.ToString());
            }
        }

        private Main.TypeProfilRubrique _profilRubrique;
        /// <summary>
        /// Type de rubrique.
        /// </summary>
        public Main.TypeProfilRubrique ProfilRubrique
        {
            get { return _profilRubrique; }
            set { _profilRubrique = value; }
        }

        /// <summary>
        /// "G" and "D" map to group and data. Any other non-empty value, and a missing attribute,
        /// both give Separateur, which is written back as "S".
        /// </summary>
        internal static Main.TypeProfilRubrique GetProfilRubriqueFromXml(XmlElement element)
        {
            string profilRubrique = element.GetAttribute("TypeRubrique");
            if (!string.IsNullOrEmpty(profilRubrique))
            {
                switch (profilRubrique)
                {
                    case "G":
                        return Main.TypeProfilRubrique.Groupe;
                    case "D":
                        return Main.TypeProfilRubrique.Donnee;
                    default:
                        return Main.TypeProfilRubrique.Separateur;
                }
            }
            return Main.TypeProfilRubrique.Separateur;
        }

        /// <summary>
        /// Inverse mapping. A profile outside these three writes no attribute.
        /// </summary>
        private void _setProfilRubriqueToXml(XmlElement element)
        {
            switch (ProfilRubrique)
            {
                case Main.TypeProfilRubrique.Groupe:
                    element.SetAttribute("TypeRubrique", "G"); break;
                case Main.TypeProfilRubrique.Donnee:
                    element.SetAttribute("TypeRubrique", "D"); break;
                case Main.TypeProfilRubrique.Separateur:
                    element.SetAttribute("TypeRubrique", "S"); break;
            }
        }

        private bool? _visibleResumeUser;
        public bool? VisibleResumeUser
        {
            get { return _visibleResumeUser; }
            set { _visibleResumeUser = value; }
        }

        /// <summary>
        /// Set from the VisibleResume presentation text only when that text names the mark being
        /// read. Otherwise the previous value stays.
        /// </summary>
        private bool? _visibleResumeSage;
        public bool? VisibleResumeSage
        {
            get { return _visibleResumeSage; }
            set { _visibleResumeSage = value; }
        }

        private string _libelleCourtXml;
        /// <summary>
        /// The presentation label when set, else Nom. Because of this fallback,
        /// WriteProprietesPresentation writes the label only when it differs from Nom.
        /// </summary>
        public string LibelleCourt
        {
            get
            {
                if (!String.IsNullOrEmpty(_libelleCourtXml))
                {
                    return _libelleCourtXml;
                }
                return Nom;
            }
        }

        /// <summary>
        /// An empty or null value restores the fallback to Nom.
        /// </summary>
        public void SetLibelleCourt(string value)
        {
            _libelleCourtXml = value;
        }

        private string _nomTable;
        public string NomTable
        {
            get { return _nomTable; }
            set { _nomTable = value; }
        }

        /// <summary>
        /// Gives an empty string when the attribute is missing, as XmlElement.GetAttribute does.
        /// </summary>
        internal static string GetNomTableFromXml(XmlElement element)
        {
            return element.GetAttribute("TableAssociee");
        }

        /// <summary>
        /// Written only for data nodes, and only when non-empty.
        /// </summary>
        private void _setNomTableToXml(XmlElement element)
        {
            if (!(this is SxxDonnee))
            {
                return;
            }
            if (!String.IsNullOrEmpty(NomTable))
            {
                element.SetAttribute("TableAssociee", NomTable);
            }
        }

        /// <summary>
        /// Messages this node is explicitly limited to. An empty list means inherit from the parent
        /// (see _estDansMessageFixe and MessagesDADSU).
        /// </summary>
        private readonly List<Main.MessageDADSU_Cahier> _messages = new List<Main.MessageDADSU_Cahier>();

        /// <summary>
        /// Two-digit code for each DADSU message, "XX" for Aucun and null for any other value.
        /// </summary>
        public static string MessageEnumToString(Main.MessageDADSU_Cahier value)
        {
            switch (value)
            {
                case Main.MessageDADSU_Cahier.Complete:
                    return "01";
                case Main.MessageDADSU_Cahier.TDS:
                    return "02";
                case Main.MessageDADSU_Cahier.CaissesCongesIntemperiesBTP:
                    return "04";
                case Main.MessageDADSU_Cahier.IRC:
                    return "07";
                case Main.MessageDADSU_Cahier.IP:
                    return "08";
                case Main.MessageDADSU_Cahier.HonorairesSeuls:
                    return "12";
                case Main.MessageDADSU_Cahier.MSA:
                    return "13";
                case Main.MessageDADSU_Cahier.AttestationEmployeur:
                    return "15";
                case Main.MessageDADSU_Cahier.Aucun:
                    return "XX";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Inverse table. Unknown codes, "XX" included, fall back to Aucun.
        /// </summary>
        public static Main.MessageDADSU_Cahier MessageStringToEnum(string value)
        {
            switch (value)
            {
                case "01":
                    return Main.MessageDADSU_Cahier.Complete;
                case "02":
                    return Main.MessageDADSU_Cahier.TDS;
                case "04":
                    return Main.MessageDADSU_Cahier.CaissesCongesIntemperiesBTP;
                case "07":
                    return Main.MessageDADSU_Cahier.IRC;
                case "08":
                    return Main.MessageDADSU_Cahier.IP;
                case "12":
                    return Main.MessageDADSU_Cahier.HonorairesSeuls;
                case "13":
                    return Main.MessageDADSU_Cahier.MSA;
                case "15":
                    return Main.MessageDADSU_Cahier.AttestationEmployeur;
                default:
                    return Main.MessageDADSU_Cahier.Aucun;
            }
        }

        /// <summary>
        /// DSN nature codes "01" to "08"; any other nature gives "XX".
        /// </summary>
        public static string NatureDSNEnumToString(NatureDSN_Cahier value)
        {
            switch (value)
            {
                case NatureDSN_Cahier.DSNMensuelle:
                    return "01";
                case NatureDSN_Cahier.FinContrat:
                    return "02";
                case NatureDSN_Cahier.Chomage:
                    return "03";
                case NatureDSN_Cahier.ArretTravail:
                    return "04";
                case NatureDSN_Cahier.RepriseSuiteArretTravail:
                    return "05";
                case NatureDSN_Cahier.RepriseHistorique:
                    return "06";
                case NatureDSN_Cahier.FinContratUnique:
                    return "07";
                case NatureDSN_Cahier.SignalAmorcage:
                    return "08";
                default:
                    return "XX";
            }
        }

        /// <summary>
        /// Unknown codes, "XX" included, give Aucun.
        /// </summary>
        public static NatureDSN_Cahier NatureDSNStringToEnum(string value)
        {
            switch (value)
            {
                case "01":
                    return NatureDSN_Cahier.DSNMensuelle;
                case "02":
                    return NatureDSN_Cahier.FinContrat;
                case "03":
                    return NatureDSN_Cahier.Chomage;
                case "04":
                    return NatureDSN_Cahier.ArretTravail;
                case "05":
                    return NatureDSN_Cahier.RepriseSuiteArretTravail;
                case "06":
                    return NatureDSN_Cahier.RepriseHistorique;
                case "07":
                    return NatureDSN_Cahier.FinContratUnique;
                case "08":
                    return NatureDSN_Cahier.SignalAmorcage;
                default:
                    return NatureDSN_Cahier.Aucun;
            }
        }

        /// <summary>
        /// The live list: edits here are seen by MessagesXml and by the membership checks, since
        /// both read the same list.
        /// </summary>
        public List<Main.MessageDADSU_Cahier> Messages
        {
            get { return _messages; }
        }

        /// <summary>
        /// Reparses the effective message string into a new list on every call, so edits to the
        /// result never reach the node.
        /// </summary>
        public List<Main.MessageDADSU_Cahier> MessagesCalcules
        {
            get
            {
                var messages = new List<Main.MessageDADSU_Cahier>();
                _setMessagesAsString(messages, MessagesDADSU);
                return messages;
            }
        }

        /// <summary>
        /// The string of the nearest node up the chain that has its own messages. A root without
        /// messages returns MessagesXml, which is null for an empty list. The string is always in
        /// DADSU codes.
        /// </summary>
        public string MessagesDADSU
        {
            get
            {
                if (Messages.Count > 0 || Parent == null)
                {
                    return MessagesXml;
                }
                return Parent.MessagesDADSU;
            }
        }

        /// <summary>
        /// The getter always formats with the DADSU table. The setter parses with the table chosen
        /// by TypeCahierTechnique.
        /// </summary>
        public string MessagesXml
        {
            get { return GetMessagesAsString(Messages, true); }
            set { _setMessagesAsString(Messages, value); }
        }

        /// <summary>
        /// Converts each message through the DADSU or DSN table, sorts the codes as strings and
        /// joins them with '|'. An empty list gives null. Example: [IP, Complete] with dadsu true
        /// gives "01|08". Sorting makes the text independent of list order, which the parent
        /// comparison in _setMessagesToXml relies on.
        /// </summary>
        public static string GetMessagesAsString(List<Main.MessageDADSU_Cahier> messages, bool dadsu)
        {
            string messageXml = null;
            var messageEnumsAsString = new List<string>();
            foreach (var messageEnum in messages)
            {
                messageEnumsAsString.Add(dadsu ? MessageEnumToString(messageEnum) : NatureDSNEnumToString((NatureDSN_Cahier)messageEnum));
            }
            messageEnumsAsString.Sort();
            foreach (var messageEnumAsString in messageEnumsAsString)
            {
                if (messageXml != null)
                {
                    messageXml += "|";
                }
                messageXml += messageEnumAsString;
            }
            return messageXml;
        }

        /// <summary>
        /// Clears the target first, so null or empty input leaves it empty. Each '|' piece is
        /// decoded with the DADSU or DSN table according to the root's type; under Inconnu nothing
        /// is added.
        /// </summary>
        private void _setMessagesAsString(List<Main.MessageDADSU_Cahier> messages, string messagesStr)
        {
            messages.Clear();
            if (!string.IsNullOrEmpty(messagesStr))
            {
                string[] messageXmls = messagesStr.Split(new[] { '|' });
                foreach (string messageXml in messageXmls)
                {
                    if (TypeCahierTechnique == TypeCahierTechniqueEnum.DADSU)
                    {
                        messages.Add(MessageStringToEnum(messageXml));
                    }
                    else if (TypeCahierTechnique == TypeCahierTechniqueEnum.DSN)
                    {
                        // DSN natures are kept in the message list by numeric value.
                        // GetMessagesAsString casts them back when dadsu is false.
                        messages.Add((Main.MessageDADSU_Cahier)NatureDSNStringToEnum(messageXml));
                    }
                }
            }
        }

        /// <summary>
        /// A missing attribute reads as empty, which clears the list.
        /// </summary>
        private void _getMessagesFromXml(XmlElement element)
        {
            string messagesXML = element.GetAttribute("Messages");
            MessagesXml = messagesXML;
        }

        private void _setMessagesToXml(XmlElement element, bool dadsu)
        {
            // Writes nothing when this node's DADSU-formatted string equals its parent's, both
            // null included. The reader then finds no attribute and the node inherits.
            if (Parent != null && MessagesXml == Parent.MessagesXml)
            {
                return;
            }
            string messageBase = GetMessagesAsString(Messages, dadsu);
            if (!string.IsNullOrEmpty(messageBase))
            {
                element.SetAttribute("Messages", messageBase);
            }
        }

        /// <summary>
        /// DSN form of the same write, exposed for callers that build DSN output.
        /// </summary>
        public void SetMessagesToXml_DSN(XmlElement element)
        {
            _setMessagesToXml(element, false);
        }

        /// <summary>
        /// Declaration type codes; any other value gives null.
        /// </summary>
        public static string TypeDeclarationEnumToString(Main.TypeDeclarationDADSU_Cahier value)
        {
            switch (value)
            {
                case Main.TypeDeclarationDADSU_Cahier.Normale:
                    return "51";
                case Main.TypeDeclarationDADSU_Cahier.Complementaire:
                    return "52";
                case Main.TypeDeclarationDADSU_Cahier.Neant:
                    return "55";
                case Main.TypeDeclarationDADSU_Cahier.AnnuleRemplace:
                    return "59";
                case Main.TypeDeclarationDADSU_Cahier.Corrective:
                    return "60";
                case Main.TypeDeclarationDADSU_Cahier.Annule:
                    return "61";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Unknown codes read back as Normale.
        /// </summary>
        public static Main.TypeDeclarationDADSU_Cahier TypeDeclarationStringToEnum(string value)
        {
            switch (value)
            {
                case "51":
                    return Main.TypeDeclarationDADSU_Cahier.Normale;
                case "52":
                    return Main.TypeDeclarationDADSU_Cahier.Complementaire;
                case "55":
                    return Main.TypeDeclarationDADSU_Cahier.Neant;
                case "59":
                    return Main.TypeDeclarationDADSU_Cahier.AnnuleRemplace;
                case "60":
                    return Main.TypeDeclarationDADSU_Cahier.Corrective;
                case "61":
                    return Main.TypeDeclarationDADSU_Cahier.Annule;
                default:
                    return Main.TypeDeclarationDADSU_Cahier.Normale;
            }
        }

        /// <summary>
        /// Periodicity codes; any other value gives null.
        /// </summary>
        public static string PeriodiciteEnumToString(Main.PeriodiciteDADSU_Cahier value)
        {
            switch (value)
            {
                case Main.PeriodiciteDADSU_Cahier.Annuelle:
                    return "A00";
                case Main.PeriodiciteDADSU_Cahier.Mensuelle:
                    return "M00";
                case Main.PeriodiciteDADSU_Cahier.Trimestrielle:
                    return "T00";
                case Main.PeriodiciteDADSU_Cahier.Semestrielle:
                    return "S00";
                case Main.PeriodiciteDADSU_Cahier.Evenementielle:
                    return "EVE";
                default:
                    return null;
            }
        }

        public static Main.PeriodiciteDADSU_Cahier PeriodiciteStringToEnum(string value)
        {
            // Only the first letter is checked for A, M, T and S, so "M03" reads as Mensuelle.
            // "EVE" must match exactly. Anything else, null included, gives Annuelle.
            if (value != null && (value[0] == 'A'))
            {
                return Main.PeriodiciteDADSU_Cahier.Annuelle;
            }
            if (value != null && (value[0] == 'M'))
            {
                return Main.PeriodiciteDADSU_Cahier.Mensuelle;
            }
            if (value != null && (value[0] == 'T'))
            {
                return Main.PeriodiciteDADSU_Cahier.Trimestrielle;
            }
            if (value != null && (value[0] == 'S'))
            {
                return Main.PeriodiciteDADSU_Cahier.Semestrielle;
            }
            if (value == "EVE")
            {
                return Main.PeriodiciteDADSU_Cahier.Evenementielle;
            }
            return Main.PeriodiciteDADSU_Cahier.Annuelle;
        }

        private string _numero;
        /// <summary>
        /// Key of the node, used by CompareTo and EstParent and written as the Numero attribute in
        /// both XML forms.
        /// </summary>
        public string Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        internal static string GetNumeroFromXml(XmlElement element)
        {
            return element.GetAttribute("Numero");
        }

        private void _setNumeroToXml(XmlElement element)
        {
            element.SetAttribute("Numero", Numero);
        }

        private string _numeroAffiche;
        /// <summary>
        /// Presentation override that falls back to Numero when empty.
        /// </summary>
        public string NumeroAffiche
        {
            get
            {
                if (string.IsNullOrEmpty(_numeroAffiche))
                {
                    return Numero;
                }
                return _numeroAffiche;
            }
        }

        private string _nom;
        public string Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }

        private string _getNomFromXml(XmlElement element)
        {
            return element.GetAttribute("Nom");
        }

        private void _setNomToXml(XmlElement element)
        {
            element.SetAttribute("Nom", Nom);
        }

        private Main.TypeUsage _usage;
        public Main.TypeUsage Usage
        {
            get { return _usage; }
            set { _usage = value; }
        }

        /// <summary>
        /// Letter codes, with "M" reading as Indetermine. Missing or unknown letters give
        /// Facultatif.
        /// </summary>
        public static Main.TypeUsage GetUsageFromString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                switch (value)
                {
                    case "O":
                        return Main.TypeUsage.Obligatoire;
                    case "C":
                        return Main.TypeUsage.Conditionnel;
                    case "F":
                        return Main.TypeUsage.Facultatif;
                    case "S":
                        return Main.TypeUsage.Supprime;
                    case "M":
                        return Main.TypeUsage.Indetermine;
                }
            }
            return Main.TypeUsage.Facultatif;
        }

        private Main.TypeUsage _getUsageFromXml(XmlElement element)
        {
            return GetUsageFromString(element.GetAttribute("Usage"));
        }

        /// <summary>
        /// Data nodes only. Indetermine has no letter here, so it writes no attribute and reads
        /// back as Facultatif.
        /// </summary>
        private void _setUsageToXml(XmlElement element)
        {
            if (!(this is SxxDonnee))
            {
                return;
            }
            switch (Usage)
            {
                case Main.TypeUsage.Obligatoire:
                    element.SetAttribute("Usage", "O"); break;
                case Main.TypeUsage.Conditionnel:
                    element.SetAttribute("Usage", "C"); break;
                case Main.TypeUsage.Facultatif:
                    element.SetAttribute("Usage", "F"); break;
                case Main.TypeUsage.Supprime:
                    element.SetAttribute("Usage", "S"); break;
            }
        }

        private Main.TypeNature _natureCahier;
        public Main.TypeNature NatureCahier
        {
            get { return _natureCahier; }
            set { _natureCahier = value; }
        }

        private Main.TypeNature? _naturePresentation;
        /// <summary>
        /// The presentation nature when one was read, otherwise the definition's nature.
        /// </summary>
        public Main.TypeNature Nature
        {
            get
            {
                if (_naturePresentation == null)
                {
                    return _natureCahier;
                }
                return (Main.TypeNature)_naturePresentation;
            }
        }

        /// <summary>
        /// Codes "X", "N", "D" and "Z". Other values give null, so callers can tell that no nature
        /// was given.
        /// </summary>
        public static Main.TypeNature? GetNatureFromString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                switch (value)
                {
                    case "X":
                        return Main.TypeNature.Chaine;
                    case "N":
                        return Main.TypeNature.Numerique;
                    case "D":
                        return Main.TypeNature.Date;
                    case "Z":
                        return Main.TypeNature.DateLibre;
                }
            }
            return null;
        }

        private Main.TypeNature? _getNatureFromXml(XmlElement element)
        {
            return GetNatureFromString(element.GetAttribute("Nature"));
        }

        /// <summary>
        /// Takes the nature as a parameter so each writer passes its own: the definition nature or
        /// the presentation override.
        /// </summary>
        private void _setNatureToXml(Main.TypeNature nature, XmlElement element)
        {
            if (!(this is SxxDonnee))
            {
                return;
            }
            switch (nature)
            {
                case Main.TypeNature.Chaine:
                    element.SetAttribute("Nature", "X"); break;
                case Main.TypeNature.Numerique:
                    element.SetAttribute("Nature", "N"); break;
                case Main.TypeNature.Date:
                    element.SetAttribute("Nature", "D"); break;
                case Main.TypeNature.DateLibre:
                    element.SetAttribute("Nature", "Z"); break;
            }
        }

        private int _longueurMin;
        public int LongueurMin
        {
            get { return _longueurMin; }
            set { _longueurMin = value; }
        }

        /// <summary>
        /// A missing attribute gives 0. A non-numeric value makes Convert.ToInt32 throw
        /// FormatException, which ends the read.
        /// </summary>
        private int _getLongueurMinFromXml(XmlElement element)
        {
            string value = element.GetAttribute("LongueurMin");
            if (!string.IsNullOrEmpty(value))
            {
                return Convert.ToInt32(value);
            }
            return 0;
        }

        /// <summary>
        /// Always written for data nodes, 0 included.
        /// </summary>
        private void _setLongueurMinToXml(XmlElement element)
        {
            if (!(this is SxxDonnee))
            {
                return;
            }
            element.SetAttribute("LongueurMin", LongueurMin.ToString());
        }

        private int _longueurMax;
        public int LongueurMax
        {
            get { return _longueurMax; }
            set { _longueurMax = value; }
        }

        private int _getLongueurMaxFromXml(XmlElement element)
        {
            // Same rule as the minimum: missing gives 0, and a non-numeric value throws.
            string value = element.GetAttribute("LongueurMax");
            if (!string.IsNullOrEmpty(value))
            {
                return Convert.ToInt32(value);
            }
            return 0;
        }

        private void _setLongueurMaxToXml(XmlElement element)
        {
            if (!(this is SxxDonnee))
            {
                return;
            }
            element.SetAttribute("LongueurMax", LongueurMax.ToString());
        }

        private string _expressionReguliere;
        public virtual string ExpressionReguliere
        {
            get { return _expressionReguliere; }
            set { _expressionReguliere = value; }
        }

        private string _getExpressionReguliereFromXml(XmlElement element)
        {
            return element.GetAttribute("ExpressionReguliere");
        }

        /// <summary>
        /// Data nodes only, and skipped when the expression is empty.
        /// </summary>
        private void _setExpressionReguliereToXml(XmlElement element)
        {
            if (!(this is SxxDonnee))
            {
                return;
            }
            if (string.IsNullOrEmpty(ExpressionReguliere))
            {
                return;
            }
            element.SetAttribute("ExpressionReguliere", ExpressionReguliere);
        }

        /// <summary>
        /// Hook run after the base attributes are read and before ElementLu.
        /// </summary>
        protected virtual void LectureElementComplementaire(XmlElement element)
        {
        }

        /// <summary>
        /// Order matters: the specification type is set first because _getMessagesFromXml parses
        /// through TypeCahierTechnique. The subclass hooks run last, so they see every base field.
        /// A null element leaves every field at its default.
        /// </summary>
        private void _lectureElement(XmlElement element)
        {
            if (element != null)
            {
                _setTypeCahierTechnique(element);
                Numero = GetNumeroFromXml(element);
                Nom = _getNomFromXml(element);
                Usage = _getUsageFromXml(element);
                var nature = _getNatureFromXml(element);
                // Chaine is used when the nature is missing or unrecognised.
                _natureCahier = (nature != null) ? (Main.TypeNature)nature : Main.TypeNature.Chaine;
                LongueurMin = _getLongueurMinFromXml(element);
                LongueurMax = _getLongueurMaxFromXml(element);
                ExpressionReguliere = _getExpressionReguliereFromXml(element);
                OrigineRubrique = _getOrigineRubriqueFromXml(element);
                ProfilRubrique = GetProfilRubriqueFromXml(element);
                NomTable = GetNomTableFromXml(element);
                _getMessagesFromXml(element);

                LectureElementComplementaire(element);

                ElementLu(element);
            }
        }

        /// <summary>
        /// Last hook of the definition read.
        /// </summary>
        protected virtual void ElementLu(XmlElement element)
        {
        }

        /// <summary>
        /// Hook run after the base attributes are written, so subclasses can add their own.
        /// </summary>
        protected virtual void EcritureElementComplementaire(XmlElement element)
        {
        }

        /// <summary>
        /// Creates a new "Rubrique" child and appends it before filling it. The Usage, Nature,
        /// length, regular expression and table writers act only on data nodes. A group element
        /// therefore carries Numero, Nom, origin, profile and messages, plus any subclass
        /// attributes. Messages are written in DADSU codes.
        /// </summary>
        public XmlElement EcritureElement(XmlElement elementParent)
        {
            XmlElement element = elementParent.OwnerDocument.CreateElement("Rubrique");
            elementParent.AppendChild(element);
            _setNumeroToXml(element);
            _setNomToXml(element);
            _setUsageToXml(element);
            _setNatureToXml(_natureCahier, element);
            _setLongueurMinToXml(element);
            _setLongueurMaxToXml(element);
            _setExpressionReguliereToXml(element);
            _setOrigineRubriqueToXml(element);
            _setProfilRubriqueToXml(element);
            _setNomTableToXml(element);
            _setMessagesToXml(element, true);

            EcritureElementComplementaire(element);

            return element;
        }

        /// <summary>
        /// Leaves the node unattached, with default fields and type Inconnu.
        /// </summary>
        public SxxBase()
        {
        }

        /// <summary>
        /// Parent is assigned before reading, so the node is already in its parent's lists and
        /// inherits the root's type when messages are parsed. For a root, the element's container
        /// name sets the type.
        /// </summary>
        internal SxxBase(SxxGroupe parent, XmlElement element)
        {
            Parent = parent;
            _lectureElement(element);
        }

        /// <summary>
        /// Amount handling, read by name from the ExpressionMontant presentation attribute. Sans
        /// applies when no node up the chain sets one.
        /// </summary>
        public enum ExpressionMontantEnum
        {
            Arrondir,
            Tronquer,
            Sans
        }

        private int? _nbDecimales;
        public int? NbDecimales
        {
            get { return _nbDecimales; }
            set { _nbDecimales = value; }
        }

        /// <summary>
        /// The value set on this node or the nearest ancestor that has one.
        /// </summary>
        private static ExpressionMontantEnum _getExpressionMontant(SxxBase rubrique)
        {
            if (rubrique._expressionMontantXml != null)
            {
                return (ExpressionMontantEnum)rubrique._expressionMontantXml;
            }
            if (rubrique.Parent != null)
            {
                return _getExpressionMontant(rubrique.Parent);
            }
            return ExpressionMontantEnum.Sans;
        }

        private ExpressionMontantEnum? _expressionMontantXml;
        private ExpressionMontantEnum? _expressionMontantCalcule;
        /// <summary>
        /// Computed on first read and kept. Later changes to an ancestor's value or to this node's
        /// parent are not reflected.
        /// </summary>
        internal ExpressionMontantEnum ExpressionMontant
        {
            get
            {
                if (_expressionMontantCalcule == null)
                {
                    _expressionMontantCalcule = _getExpressionMontant(this);
                }
                return (ExpressionMontantEnum)_expressionMontantCalcule;
            }
        }

        private Main.TypeNumeriqueEnum _typeNumerique;
        public Main.TypeNumeriqueEnum TypeNumerique
        {
            get { return _typeNumerique; }
            set { _typeNumerique = value; }
        }

        private bool _lectureSeule;
        /// <summary>
        /// Set only from the presentation attribute, with no setter.
        /// </summary>
        public bool LectureSeule
        {
            get { return _lectureSeule; }
        }

        private bool _groupeFerme;
        public bool GroupeFerme
        {
            get { return _groupeFerme; }
            set { _groupeFerme = value; }
        }

        private bool _garderValeurZero;
        public bool GarderValeurZero
        {
            get { return _garderValeurZero; }
            set { _garderValeurZero = value; }
        }

        private short _largeurZoneSaisie;
        /// <summary>
        /// Set only from the presentation attribute. 0 means none was given and is not written
        /// back.
        /// </summary>
        public short LargeurZoneSaisie
        {
            get { return _largeurZoneSaisie; }
        }


        /// <summary>
        /// Bitwise OR, so adding a filter already present changes nothing.
        /// </summary>
        public static Main.TypeFiltre AddFiltre(Main.TypeFiltre filtre, Main.TypeFiltre filtres)
        {
            return filtres | filtre;
        }

        /// <summary>
        /// XOR clears the bits only because EstDansFiltres checked them first. Without that test,
        /// XOR would add an absent filter.
        /// </summary>
        public static Main.TypeFiltre RemoveFiltre(Main.TypeFiltre filtre, Main.TypeFiltre filtres)
        {
            if (EstDansFiltres(filtre, filtres))
            {
                return filtres ^ filtre;
            }
            return filtres;
        }

        /// <summary>
        /// Semicolon-separated names. Only "FonctionPublique" is recognised; other names and empty
        /// pieces are ignored. A missing attribute gives no filters (0).
        /// </summary>
        internal static Main.TypeFiltre GetFiltresFromXml(XmlElement element)
        {
            Main.TypeFiltre filtres = 0;
            string filtresStr = element.GetAttribute("Filtres");
            if (String.IsNullOrEmpty(filtresStr))
            {
                return filtres;
            }
            foreach (string filtre in filtresStr.Split(new[] { ';' }))
            {
                if (filtre == "FonctionPublique")
                {
                    filtres = AddFiltre(Main.TypeFiltre.FonctionPublique, filtres);
                }
            }
            return filtres;
        }

        /// <summary>
        /// Prepends the new name. With null filtres the result is "FonctionPublique;", whose
        /// trailing empty piece the reader ignores.
        /// </summary>
        private static string AddFiltre(string filtre, string filtres)
        {
            if (String.IsNullOrEmpty(filtre))
            {
                return filtres;
            }
            return (filtre + ";" + filtres);
        }

        internal static void SetFiltresToXml(XmlElement element, Main.TypeFiltre filtres)
        {
            string filtresStr = null;
            if (EstFiltreFonctionPublique(filtres))
            {
                filtresStr = AddFiltre("FonctionPublique", filtresStr);
            }
            if (!String.IsNullOrEmpty(filtresStr))
            {
                element.SetAttribute("Filtres", filtresStr);
            }
        }

        /// <summary>
        /// True when any bit of filtre is also set in filtres.
        /// </summary>
        private static bool EstDansFiltres(Main.TypeFiltre filtre, Main.TypeFiltre filtres)
        {
            return (filtres & filtre) != 0;
        }

        internal static bool EstFiltreFonctionPublique(Main.TypeFiltre filtres)
        {
            return EstDansFiltres(Main.TypeFiltre.FonctionPublique, filtres);
        }

        public Main.TypeFiltre Filtres { get; set; }

        public bool EstFonctionPublique
        {
            get { return EstFiltreFonctionPublique(Filtres); }
        }

        /// <summary>
        /// Reads a setting per mark and message. Null or empty text gives null (not specified).
        /// After uppercasing, ALL gives true and NONE false. Otherwise entries are '|'-separated,
        /// as "MARK" or "MARK[list]" with ';' inside the brackets. A bare matching mark gives true,
        /// and no match gives null, so callers keep their current value. Example: "PME[AED]|CIEL"
        /// with mark PME gives null for Complete and true for AttestationEmployeur.
        /// </summary>
        private static bool? _extractValue(string value, string marque, Main.MessageDADSU_Cahier message)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            // The whole text is uppercased, so callers pass marks in upper case (PME, CIEL, ESP)
            // and bracket entries are matched as DADSU and AED.
            value = value.ToUpperInvariant();
            if (value == "ALL")
            {
                return true;
            }
            if (value == "NONE")
            {
                return false;
            }
            string[] elements = value.Split(new[] { '|' });
            foreach (string element in elements)
            {
                string newMarque = element;
                int pos = element.IndexOf('[');
                if (pos >= 0)
                {
                    newMarque = element.Substring(0, pos);
                }
                if (newMarque == marque)
                {
                    if (pos < 0)
                    {
                        return true;
                    }
                    // Takes the text between '[' and the last character. Example: "PME[AED]" has
                    // '[' at index 3, so Substring(4, 3) gives "AED".
                    string listeMessages = element.Substring(pos + 1, element.Length - pos - 2);
                    string[] messagesMarque = listeMessages.Split(new[] { ';' });
                    foreach (string messageMarque in messagesMarque)
                    {
                        // && binds tighter than ||, so DADSU matches any message except
                        // AttestationEmployeur, and AED matches AttestationEmployeur alone.
                        if ((messageMarque == "DADSU") && (message != Main.MessageDADSU_Cahier.AttestationEmployeur) || (messageMarque == "AED" && message == Main.MessageDADSU_Cahier.AttestationEmployeur))
                        {
                            return true;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Inverse of _extractValue for the six mark/message flags. All six true gives ALL.
        /// Otherwise each mark with at least one flag is listed: [AED] when only its attestation
        /// flag is set, [DADSU] when only its DADSU flag is set. No flags gives null. Example: PME
        /// with both flags and CIEL with DADSU only gives "PME|CIEL[DADSU]".
        /// </summary>
        private static string _formatValue(bool enDADSUPME, bool enDADSUCiel, bool enDADSUeSP, bool enAEDPME, bool enAEDCiel, bool enAEDeSP)
        {
            string res = null;
            if (enDADSUPME && enDADSUCiel && enDADSUeSP && enAEDPME && enAEDCiel && enAEDeSP)
            {
                res = "ALL";
            }
            else
            {
                if ((enDADSUPME || enAEDPME))
                {
                    res = "PME";
                    if (!enDADSUPME)
                    {
                        res += "[AED]";
                    }
                    if (!enAEDPME)
                    {
                        res += "[DADSU]";
                    }
                }
                if ((enDADSUCiel || enAEDCiel))
                {
                    if (string.IsNullOrEmpty(res))
                    {
                        res = "CIEL";
                    }
                    else
                    {
                        res += "|CIEL";
                    }
                    if (!enDADSUCiel)
                    {
                        res += "[AED]";
                    }
                    if (!enAEDCiel)
                    {
                        res += "[DADSU]";
                    }
                }
                if ((enDADSUeSP || enAEDeSP))
                {
                    if (string.IsNullOrEmpty(res))
                    {
                        res = "ESP";
                    }
                    else
                    {
                        res += "|ESP";
                    }
                    if (!enDADSUeSP)
                    {
                        res += "[AED]";
                    }
                    if (!enAEDeSP)
                    {
                        res += "[DADSU]";
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// A non-empty explicit list decides alone, by reference. Otherwise the stored text is
        /// parsed, and "not specified" counts as false.
        /// </summary>
        private static bool _estDansValue(SxxBase current, List<SxxBase> rubriques, string value, string marque, Main.MessageDADSU_Cahier message)
        {
            if (rubriques.Count > 0)
            {
                return rubriques.Contains(current);
            }
            bool? estVisible = _extractValue(value, marque, message);
            return (estVisible != null && (bool)estVisible);
        }

        /// <summary>
        /// Parses ';'-separated "key=value" pairs into the group's settings. List values split on
        /// '|' and are appended to what the group already holds. Pairs without exactly one '=' and
        /// unknown keys are ignored. Example: "Cles=A|B;Tableau=true" adds A and B to RubriquesCle
        /// and sets AffichageTableau; the Tableau test ignores case.
        /// </summary>
        private static void _extractAjoutSuppression(SxxGroupe groupe, XmlElement element)
        {
            string ajoutSupprStr = element.GetAttribute("AjoutSuppression");
            if (string.IsNullOrEmpty(ajoutSupprStr))
            {
                return;
            }
            string[] ajoutSupprs = ajoutSupprStr.Split(new[] { ';' });
            foreach (string ajoutSuppr in ajoutSupprs)
            {
                string[] elementAjoutSuppr = ajoutSuppr.Split(new[] { '=' });
                if (elementAjoutSuppr.Length == 2)
                {
                    string elementCourant = elementAjoutSuppr[0];
                    if (elementCourant == "Cles")
                    {
                        groupe.RubriquesCle.AddRange(elementAjoutSuppr[1].Split(new[] { '|' }));
                    }
                    else if (elementCourant == "Titre")
                    {
                        groupe.TitreRubriquesCle = elementAjoutSuppr[1];
                    }
                    else if (elementCourant == "Nature")
                    {
                        groupe.RubriqueNature = elementAjoutSuppr[1];
                    }
                    else if (elementCourant == "Unite")
                    {
                        groupe.RubriqueUnite = elementAjoutSuppr[1];
                    }
                    else if (elementCourant == "NonSignificatives")
                    {
                        groupe.RubriquesNonSignificatives.AddRange(elementAjoutSuppr[1].Split(new[] { '|' }));
                    }
                    else if (elementCourant == "Tableau")
                    {
                        groupe.AffichageTableau = elementAjoutSuppr[1].ToUpperInvariant() == "TRUE";
                    }
                    else if (elementCourant == "GroupBy")
                    {
                        groupe.RubriquesGroupBy.AddRange(elementAjoutSuppr[1].Split(new[] { '|' }));
                    }
                    else if (elementCourant == "TitreGroupBy")
                    {
                        groupe.TitreRubriquesGroupBy = elementAjoutSuppr[1];
                    }
                    else if (elementCourant == "GroupBySwitch")
                    {
                        groupe.GroupBySwitch = elementAjoutSuppr[1];
                    }
                    else if (elementCourant == "InclureLibelleTable")
                    {
                        groupe.RubriquesInclureLibelleTable.AddRange(elementAjoutSuppr[1].Split(new[] { '|' }));
                    }
                }
            }
        }

        /// <summary>
        /// Joins with '|'; an empty list gives null.
        /// </summary>
        private static string _concateneRubriques(List<string> rubriques)
        {
            string list = null;
            for (int cpt = 0; cpt < rubriques.Count; cpt++)
            {
                if (cpt == 0)
                {
                    list += rubriques[cpt];
                }
                else
                {
                    list = list + "|" + rubriques[cpt];
                }
            }
            return list;
        }

        /// <summary>
        /// Writes nothing unless the group has key items, so a group without keys keeps none of
        /// these settings in the file. Tableau is written with bool formatting as "True", which the
        /// reader accepts because its test ignores case.
        /// </summary>
        private static void _formatAjoutSuppression(SxxGroupe groupe, XmlElement element)
        {
            if (groupe.RubriquesCle.Count == 0)
            {
                return;
            }
            string ajoutSuppr = "Cles=" + _concateneRubriques(groupe.RubriquesCle);
            if (!string.IsNullOrEmpty(groupe.TitreRubriquesCle))
            {
                ajoutSuppr = ajoutSuppr + ";Titre=" + groupe.TitreRubriquesCle;
            }
            if (!string.IsNullOrEmpty(groupe.RubriqueNature))
            {
                ajoutSuppr = ajoutSuppr + ";Nature=" + groupe.RubriqueNature;
            }
            if (!string.IsNullOrEmpty(groupe.RubriqueUnite))
            {
                ajoutSuppr = ajoutSuppr + ";Unite=" + groupe.RubriqueUnite;
            }
            if (groupe.RubriquesNonSignificatives.Count > 0)
            {
                ajoutSuppr = ajoutSuppr + ";NonSignificatives=" + _concateneRubriques(groupe.RubriquesNonSignificatives);
            }
            if (groupe.AffichageTableau)
            {
                ajoutSuppr = string.Format("{0};Tableau={1}", ajoutSuppr, true);
            }
            if (groupe.RubriquesGroupBy.Count > 0)
            {
                ajoutSuppr = ajoutSuppr + ";GroupBy=" + _concateneRubriques(groupe.RubriquesGroupBy);
            }
            if (!string.IsNullOrEmpty(groupe.TitreRubriquesGroupBy))
            {
                ajoutSuppr = ajoutSuppr + ";TitreGroupBy=" + groupe.TitreRubriquesGroupBy;
            }
            if (!string.IsNullOrEmpty(groupe.GroupBySwitch))
            {
                ajoutSuppr = ajoutSuppr + ";GroupBySwitch=" + groupe.GroupBySwitch;
            }
            if (groupe.RubriquesInclureLibelleTable.Count > 0)
            {
                ajoutSuppr = ajoutSuppr + ";InclureLibelleTable=" + _concateneRubriques(groupe.RubriquesInclureLibelleTable);
            }
            element.SetAttribute("AjoutSuppression", ajoutSuppr);
        }

        /// <summary>
        /// Cuts the value using the Debut/Fin limits of the given node, not this one, parsed as
        /// Int16. Both set: keeps the inclusive range, so Debut 2 and Fin 4 on "ABCDEFG" give
        /// "CDE". Debut only: keeps the first characters, "ABC" for 3. Fin only: keeps the last
        /// characters, "EFG" for 3. Limits that do not fit leave the value unchanged.
        /// </summary>
        public string ExtractSubValue(string value, SxxBase rubrique)
        {
            int? limiteCodeDebut = null;
            if (rubrique.LimiteCodeDebut != null)
            {
                limiteCodeDebut = Convert.ToInt16(rubrique.LimiteCodeDebut);
            }
            int? limiteCodeFin = null;
            if (rubrique.LimiteCodeFin != null)
            {
                limiteCodeFin = Convert.ToInt16(rubrique.LimiteCodeFin);
            }
            if ((limiteCodeDebut != null) || (limiteCodeFin != null))
            {
                if (limiteCodeDebut != null && limiteCodeFin != null)
                {
                    // The range check requires Debut ≤ Fin and Fin inside the string before
                    // cutting.
                    if (limiteCodeDebut >= 0 && limiteCodeDebut.Value <= limiteCodeFin.Value && limiteCodeFin < value.Length)
                    {
                        value = value.Substring(limiteCodeDebut.Value, limiteCodeFin.Value - limiteCodeDebut.Value + 1);
                    }
                }
                else if (limiteCodeDebut != null && limiteCodeDebut.Value <= value.Length)
                {
                    value = value.Substring(0, limiteCodeDebut.Value);
                }
                else if (limiteCodeFin != null && limiteCodeFin.Value <= value.Length)
                {
                    value = value.Substring(value.Length - limiteCodeFin.Value, limiteCodeFin.Value);
                }
            }
            return value;
        }

        /// <summary>
        /// Reads "Debut=n;Fin=m" into the two string fields without checking that they are numbers;
        /// they are converted only in ExtractSubValue. Other keys are ignored.
        /// </summary>
        private void ExtractLimiteCode(string parametrageLimite)
        {
            try
            {
                string[] parametres = parametrageLimite.Split(new[] { ';' });
                foreach (string parametre in parametres)
                {
                    string[] elementParametrage = parametre.Split(new[] { '=' });
                    if (elementParametrage.Length == 2)
                    {
                        string elementCourant = elementParametrage[0];
                        if (elementCourant == "Debut")
                        {
                            LimiteCodeDebut = elementParametrage[1];
                        }
                        else if (elementCourant == "Fin")
                        {
                            LimiteCodeFin = elementParametrage[1];
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Kept as text; null means that side has no limit.
        /// </summary>
        public string LimiteCodeDebut;
        public string LimiteCodeFin;

        /// <summary>
        /// Raw presentation texts, kept so SetGroupeFerme and SetVisibleResume can re-evaluate them
        /// and WriteProprietesPresentation can write them back.
        /// </summary>
        private string _groupeFermeXml;
        private string _visibleResumeXml;

        /// <summary>
        /// Hook called at the end of ReadProprietesPresentation, once every presentation field is
        /// set.
        /// </summary>
        public virtual void OnFinishReadPresentation()
        {
        }

        /// <summary>
        /// Applies the presentation attributes for one mark and message. Unparsable numbers,
        /// booleans and enum names are skipped and keep the previous value. GroupeFerme and
        /// VisibleResume change their flags only when the text names this mark, but the raw text is
        /// kept either way. LibelleCourt, the nature override, NumeroAffiche and Filtres are
        /// overwritten even when absent.
        /// </summary>
        internal void ReadProprietesPresentation(XmlElement element, string marque, Main.MessageDADSU_Cahier message)
        {
            string value = element.GetAttribute("NbDecimales");
            // TryParse fails on a missing attribute, so NbDecimales stays as it was.
            if (int.TryParse(value, out var number))
            {
                _nbDecimales = number;
            }
            value = element.GetAttribute("LimiteCode");
            if (!string.IsNullOrEmpty(value))
            {
                ExtractLimiteCode(value);
            }
            value = element.GetAttribute("ExpressionMontant");
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    // Enum.Parse is case-sensitive here and also accepts numeric strings.
                    _expressionMontantXml = (ExpressionMontantEnum)Enum.Parse(typeof(ExpressionMontantEnum), value);
                }
                catch
                {
                }
            }
            value = element.GetAttribute("TypeNumerique");
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    _typeNumerique = (Main.TypeNumeriqueEnum)Enum.Parse(typeof(Main.TypeNumeriqueEnum), value);
                }
                catch
                {
                }
            }
            value = element.GetAttribute("LectureSeule");
            if (bool.TryParse(value, out bool resultat))
            {
                _lectureSeule = resultat;
            }
            value = element.GetAttribute("GarderValeurZero");
            if (bool.TryParse(value, out resultat))
            {
                _garderValeurZero = resultat;
            }
            _groupeFermeXml = element.GetAttribute("GroupeFerme");
            // Evaluated for the current mark and message; null leaves _groupeFerme unchanged.
            bool? groupeFerme = _extractValue(_groupeFermeXml, marque, message);
            if (groupeFerme != null)
            {
                _groupeFerme = (bool)groupeFerme;
            }
            _visibleResumeXml = element.GetAttribute("VisibleResume");
            bool? visibleResume = _extractValue(_visibleResumeXml, marque, message);
            if (visibleResume != null)
            {
                _visibleResumeSage = visibleResume;
            }
            _libelleCourtXml = element.GetAttribute("LibelleCourt");
            // Null when the attribute is absent, so Nature falls back to the definition's nature.
            _naturePresentation = _getNatureFromXml(element);
            _numeroAffiche = element.GetAttribute("NumeroAffiche");
            string largeurZoneSaisie = element.GetAttribute("LargeurZoneSaisie");
            if (!string.IsNullOrEmpty(largeurZoneSaisie))
            {
                // Convert.ToInt16 throws on non-numeric or out-of-range text, unlike the TryParse
                // reads above.
                _largeurZoneSaisie = Convert.ToInt16(largeurZoneSaisie);
            }

            // Only groups carry the AjoutSuppression settings.
            var gp = (this as SxxGroupe);
            if (gp != null)
            {
                _extractAjoutSuppression(gp, element);
            }

            Filtres = GetFiltresFromXml(element);

            OnFinishReadPresentation();
        }

        /// <summary>
        /// Rebuilds the stored GroupeFerme text from membership in the two lists. When a list is
        /// empty, the current text for that mark decides, read with message Aucun. Both marks give
        /// ALL, one gives that mark, and none clears the text. Only the text changes, not
        /// _groupeFerme.
        /// </summary>
        public void SetGroupeFerme(List<SxxBase> rubriquePME, List<SxxBase> rubriqueCiel)
        {
            bool dansPME = _estDansValue(this, rubriquePME, _groupeFermeXml, "PME", Main.MessageDADSU_Cahier.Aucun);
            bool dansCiel = _estDansValue(this, rubriqueCiel, _groupeFermeXml, "CIEL", Main.MessageDADSU_Cahier.Aucun);
            if (dansPME && dansCiel)
            {
                _groupeFermeXml = "ALL";
            }
            else if (dansPME)
            {
                _groupeFermeXml = "PME";
            }
            else if (dansCiel)
            {
                _groupeFermeXml = "CIEL";
            }
            else
            {
                _groupeFermeXml = null;
            }
        }

        /// <summary>
        /// Same rebuild for the six mark/message combinations. When a list is empty, the existing
        /// text is read with Complete for the DADSU side and AttestationEmployeur for the AED side,
        /// then _formatValue rebuilds it.
        /// </summary>
        public void SetVisibleResume(List<SxxBase> rubriqueDADSUPME, List<SxxBase> rubriqueAEDPME, List<SxxBase> rubriqueDADSUCiel, List<SxxBase> rubriqueAEDCiel, List<SxxBase> rubriqueDADSUeSP, List<SxxBase> rubriqueAEDeSP)
        {
            bool dadsuPME = _estDansValue(this, rubriqueDADSUPME, _visibleResumeXml, "PME", Main.MessageDADSU_Cahier.Complete);
            bool dadsuCiel = _estDansValue(this, rubriqueDADSUCiel, _visibleResumeXml, "CIEL", Main.MessageDADSU_Cahier.Complete);
            bool dadsuSP = _estDansValue(this, rubriqueDADSUeSP, _visibleResumeXml, "ESP", Main.MessageDADSU_Cahier.Complete);
            bool aedPME = _estDansValue(this, rubriqueAEDPME, _visibleResumeXml, "PME", Main.MessageDADSU_Cahier.AttestationEmployeur);
            bool aedCiel = _estDansValue(this, rubriqueAEDCiel, _visibleResumeXml, "CIEL", Main.MessageDADSU_Cahier.AttestationEmployeur);
            bool aedSP = _estDansValue(this, rubriqueAEDeSP, _visibleResumeXml, "ESP", Main.MessageDADSU_Cahier.AttestationEmployeur);
            _visibleResumeXml = _formatValue(dadsuPME, dadsuCiel, dadsuSP, aedPME, aedCiel, aedSP);
        }

        /// <summary>
        /// Writes only values that differ from their defaults, so reading the element back restores
        /// the same settings. GroupeFerme is written only for the group profile, and LibelleCourt
        /// is skipped when it equals Nom, which covers the fallback. Filtres are written last
        /// through SetFiltresToXml.
        /// </summary>
        public XmlElement WriteProprietesPresentation(XmlElement elementParent)
        {
            XmlElement element = elementParent.OwnerDocument.CreateElement("Rubrique");
            elementParent.AppendChild(element);
            element.SetAttribute("Numero", Numero);
            if (NbDecimales != null)
            {
                element.SetAttribute("NbDecimales", NbDecimales.Value.ToString());
            }
            if (_typeNumerique != Main.TypeNumeriqueEnum.None)
            {
                element.SetAttribute("TypeNumerique", _typeNumerique.ToString());
            }
            if (_expressionMontantXml != null)
            {
                element.SetAttribute("ExpressionMontant", _expressionMontantXml.ToString());
            }
            if (LectureSeule)
            {
                element.SetAttribute("LectureSeule", LectureSeule.ToString());
            }
            if (GarderValeurZero)
            {
                element.SetAttribute("GarderValeurZero", GarderValeurZero.ToString());
            }
            if (!String.IsNullOrEmpty(_groupeFermeXml) && (ProfilRubrique == Main.TypeProfilRubrique.Groupe))
            {
                element.SetAttribute("GroupeFerme", _groupeFermeXml);
            }
            if (!String.IsNullOrEmpty(_visibleResumeXml))
            {
                element.SetAttribute("VisibleResume", _visibleResumeXml);
            }
            if (!String.IsNullOrEmpty(LibelleCourt) && LibelleCourt != Nom)
            {
                element.SetAttribute("LibelleCourt", LibelleCourt);
            }
            if (_naturePresentation != null)
            {
                _setNatureToXml((Main.TypeNature)_naturePresentation, element);
            }
            if (_largeurZoneSaisie > 0)
            {
                element.SetAttribute("LargeurZoneSaisie", _largeurZoneSaisie.ToString());
            }

            var gp = (this as SxxGroupe);
            if (gp != null)
            {
                _formatAjoutSuppression(gp, element);
            }

            SetFiltresToXml(element, Filtres);

            return element;
        }

        /// <summary>
        /// Orders by Numero with culture-sensitive string comparison. A null other or a null Numero
        /// throws.
        /// </summary>
        public int CompareTo(SxxBase other)
        {
            return Numero.CompareTo(other.Numero);
        }
    }
}
