namespace AlteTra.Model.PlanPaie
{
    using System;
    using System.Resources;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Script;
    using AlteTra.Model.Main;

    /// <summary>
    /// Classe abstraite de base pour UbiThemeVariable métamodèle.
    /// </summary>
    [Serializable()]
    public abstract class ThemeVariableModel : PaieTransactableModel
    {
        /// <summary>Identifiant statique de propriété. UbiProperty Code(String(40)[Char]).</summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Libelle(String(100)[Char|Null]).</summary>
        public readonly UbiProperty LibelleProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty AssociationsThemeGroupe(IAssociationThemeGroupe.IdxSecondaryKey(InstanceId,*)[Composition]).</summary>
        public readonly UbiProperty AssociationsThemeGroupeProperty;

        /// <summary>Construction de UbiThemeVariable.</summary>
        protected ThemeVariableModel(UbiBaseWorld world, System.Type type, String name) : base(world, type, name, "ThemeVariable")
        {
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Char, UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags)129L);
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Char, UbiString.Domain.CharConstraintEnum.None, false, true));
            // The linked associations are found through the association's secondary key, which
            // starts with InstanceId, so IdThemeVariable must stay the first key column in
            // AssociationThemeGroupeModel.
            AssociationsThemeGroupeProperty = new UbiProperty(this, "AssociationsThemeGroupe", UbiCollection.DefaultDomain, "IAssociationThemeGroupe.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Vital);
            // Code alone forms a unique secondary key, so no two themes can share a code, and any
            // lookup by code expects at most one match.
            this.MakeSecondaryKey(new UbiProperty[] { this.CodeProperty }, true);
            this.TableName = "ThemeVariable";
            this.CanHaveFactoryPatcher = true;

            // Runs only after every property, key and table setting is in place, so any code added
            // to the hook sees the finished metamodel.
            this.ConstructorUserCode();
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public UbiList<IThemeVariable> NewCollection()
        {
            // The cast holds only because the override below always builds a
            // UbiList<IThemeVariable>; change both together.
            return (UbiList<IThemeVariable>) base.NewCollection();
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IThemeVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Retourne le nom de registration par défaut.
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.PlanPaie.IThemeVariable"; }

        /// <summary>
        /// Retourne le ResourceManager permettant d'accéder aux ressources de visualisation.
        /// </summary>
        public override ResourceManager GetResourceManager() { return PlanPaieBaseStrings.ResourceManager; }

        private void ConstructorUserCode()
        {
        }
    }
}
