/*
 * Flattens an effective pay item and an effective variable into one list entry for the front end.
 * Value properties forward to whichever of the two is set. A write to a property whose source is
 * absent is silently dropped. Where both could answer, the pay item takes precedence and the
 * variable is used only when no item is set. Label and short label of a variable come from the
 * variable cast to ICalcul. Instances are built through the static FACTORY.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.PlanPaie {

    /// <summary>
    /// One line of the front-end element list: an effective pay item or an effective variable.
    /// Every value is read from, and written to, the one that is set.
    /// </summary>
    [System.Serializable]
    public class ElementReel : PaieSerializableObject, IElementReel
    {
        /// <summary>
        /// The base receives the shared FACTORY; the parent is passed through unchanged.
        /// </summary>
        public ElementReel(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        #region Properties
        /// <summary>
        /// Both references may be set. Shared properties then read from the pay item.
        /// </summary>
        public IRubriqueReelleDto RubriqueReelle { get; set; }

        public IVariableReelleDto VariableReelle { get; set; }

        public string Base
        {
            get { return RubriqueReelle == null ? null : RubriqueReelle.Base; }
            // With no pay item, the assignment is ignored rather than throwing.
            set { if (RubriqueReelle != null) RubriqueReelle.Base = value; }
        }

        public string MontantSalarial
        {
            get { return RubriqueReelle == null ? null : RubriqueReelle.MontantSalarial; }
            set { if (RubriqueReelle != null) RubriqueReelle.MontantSalarial = value; }
        }

        public long? ValeurDomaine
        {
            get { return VariableReelle == null ? null : VariableReelle.ValeurDomaine; }
            // Forwards to the variable; dropped when no variable is set.
            set { if (VariableReelle != null) VariableReelle.ValeurDomaine = value; }
        }

        public object ValeurStockee
        {
            get { return VariableReelle == null ? null : VariableReelle.ValeurStockee; }
            set { if (VariableReelle != null) VariableReelle.ValeurStockee = value; }
        }

        public UbiVariant Valeur
        {
            get { return VariableReelle == null ? null : VariableReelle.Valeur; }
            set { if (VariableReelle != null) VariableReelle.Valeur = value; }
        }

        // The typed views write the stored value, which the variable's domain converts.
        public UbiDate ValeurAsDate
        {
            get { return VariableReelle == null ? null : VariableReelle.ValeurAsDate; }
            // With no variable, ValeurStockee's setter drops the value, so the write has no
            // effect.
            set { ValeurStockee = value; }
        }

        public bool ValeurAsBoolean
        {
            // False when there is no variable, since the && stops before reading it.
            get { return VariableReelle != null && VariableReelle.ValeurAsBoolean; }
            set { ValeurStockee = value; }
        }

        public string ValeurAsText
        {
            get { return VariableReelle == null ? null : VariableReelle.ValeurAsText; }
            set { ValeurStockee = value; }
        }

        public bool FrontActivee
        {
            // The pay item's flag when present, otherwise the variable's, otherwise false. The
            // setter follows the same order, so it writes to only one of the two.
            get { return RubriqueReelle != null ? RubriqueReelle.FrontActivee : VariableReelle != null && VariableReelle.FrontActivee; }
            set { if (RubriqueReelle != null) RubriqueReelle.FrontActivee = value; else if (VariableReelle != null) VariableReelle.FrontActivee = value; }
        }

        public bool FrontFavori
        {
            get { return RubriqueReelle != null ? RubriqueReelle.FrontFavori : VariableReelle != null && VariableReelle.FrontFavori; }
            set { if (RubriqueReelle != null) RubriqueReelle.FrontFavori = value; else if (VariableReelle != null) VariableReelle.FrontFavori = value; }
        }

        public string Libelle
        {
            // The pay item's label. Otherwise the label of the variable seen as a calculation.
            // Null if neither is set.
            get { return RubriqueReelle != null ? RubriqueReelle.Libelle : Calcul == null ? null : Calcul.Libelle; }
        }

        public string LibelleCourt
        {
            // With a pay item, the short label comes from its Rubrique. If that Rubrique is null
            // the result is null, even when a variable is also set.
            get { return RubriqueReelle != null ? (RubriqueReelle.Rubrique == null ? null : RubriqueReelle.Rubrique.LibelleCourt) : Calcul == null ? null : Calcul.LibelleCourt; }
        }

        public Guid? IdElement
        {
            // The pay item's IdRubrique, otherwise the variable's IdVariable, otherwise null.
            get { return RubriqueReelle != null ? RubriqueReelle.IdRubrique : VariableReelle == null ? null : VariableReelle.IdVariable; }
        }

        public IGroupeVariable GroupeOrigine
        {
            get { return RubriqueReelle != null ? RubriqueReelle.GroupeOrigine : VariableReelle == null ? null : VariableReelle.GroupeOrigine; }
        }

        public IThemeVariable ThemeOrigine
        {
            get { return RubriqueReelle != null ? RubriqueReelle.ThemeOrigine : VariableReelle == null ? null : VariableReelle.ThemeOrigine; }
        }

        public int PrioriteGroupe
        {
            // 0 when neither source is set, so such entries sort with the lowest group priority.
            get { return RubriqueReelle != null ? RubriqueReelle.PrioriteGroupeOrigine : VariableReelle == null ? 0 : VariableReelle.PrioriteGroupeOrigine; }
        }

        public int PrioriteElement
        {
            // A pay item gives its OrdreGroupe and a variable gives its OrdreVariable. Both feed
            // the same ordering value; 0 when neither is set.
            get { return RubriqueReelle != null ? RubriqueReelle.OrdreGroupe : VariableReelle == null ? 0 : VariableReelle.OrdreVariable; }
        }

        public bool GroupeOuvert
        {
            // Goes through GroupeOrigine, so it follows the same pay-item-first choice. False with
            // no group.
            get { return GroupeOrigine != null && GroupeOrigine.FrontOuvert; }
        }

        private ICalcul Calcul
        {
            // The explicit cast requires the variable to implement ICalcul; a null Variable simply
            // yields null. It is used only by Libelle and LibelleCourt, and only when there is no
            // pay item.
            get { return VariableReelle == null ? null : (ICalcul)VariableReelle.Variable; }
        }
        #endregion // Properties

        #region Factory
        /// <summary>
        /// One factory is shared by all instances. Its two CreateObject overloads differ only in
        /// whether a main manager is passed.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : ElementReelModel
        {
            public Factory() :
                    base("IElementReel", typeof(ElementReel))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new ElementReel(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new ElementReel(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
