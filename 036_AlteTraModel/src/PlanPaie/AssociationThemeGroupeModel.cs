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
    /// Classe abstraite de base pour UbiAssociationThemeGroupe métamodèle.
    /// </summary>
    [Serializable()]
    public abstract class AssociationThemeGroupeModel : PaieTransactableModel, IUbiExtendedIndirectionFactory
    {
        /// <summary>Identifiant statique de propriété. UbiProperty CodeTheme(String(40)[Char|Serialized|ResultOnly]).</summary>
        public readonly UbiProperty CodeThemeProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty CodeGroupe(String(40)[Char|Serialized|ResultOnly]).</summary>
        public readonly UbiProperty CodeGroupeProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Priorite(Int32).</summary>
        public readonly UbiProperty PrioriteProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty IdThemeVariable(Guid).PK,FK.</summary>
        public readonly UbiProperty IdThemeVariableProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty IdGroupeVariable(Guid).PK,FK.</summary>
        public readonly UbiProperty IdGroupeVariableProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Groupe(IGroupeVariable.IdxPrimaryKey(IdGroupeVariable)[Reference(Indirection)]).</summary>
        public readonly UbiProperty GroupeProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Theme(IThemeVariable.IdxPrimaryKey(IdThemeVariable)[Reference(Indirection)]).</summary>
        public readonly UbiProperty ThemeProperty;
        /// <summary>Identifiant statique d'index. Index ByGroupeVariable(IdGroupeVariable, IdThemeVariable).</summary>
        public readonly UbiIndex ByGroupeVariableIndex;

        /// <summary>Construction de UbiAssociationThemeGroupe.</summary>
        protected AssociationThemeGroupeModel(UbiBaseWorld world, System.Type type, String name) : base(world, type, name, "AssociationThemeGroupe")
        {
            // CodeTheme and CodeGroupe are declared result-only, so they are read back rather than
            // set by callers; the foreign keys below are what actually link the rows.
            CodeThemeProperty = new UbiProperty(this, "CodeTheme", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Char, UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags)259L);
            CodeThemeProperty.SetIsResult();
            CodeGroupeProperty = new UbiProperty(this, "CodeGroupe", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Char, UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags)259L);
            CodeGroupeProperty.SetIsResult();
            // Priorite is a plain Int32 with no range set here, so zero, negative and duplicate
            // priorities within a theme are all accepted by this model.
            PrioriteProperty = new UbiProperty(this, "Priorite", UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);
            IdThemeVariableProperty = new UbiProperty(this, "IdThemeVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            IdGroupeVariableProperty = new UbiProperty(this, "IdGroupeVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The targets are named by string thunks, so the referenced model need not exist yet
            // when this one is built; each string must match the target's registration key
            // exactly.
            GroupeProperty = new UbiProperty(this, "Groupe", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGroupeVariable"), "IGroupeVariable.IdxPrimaryKey(IdGroupeVariable)", (UbiProperty.Flags)257L);
            ThemeProperty = new UbiProperty(this, "Theme", new UbiDomainThunk("AlteTra.Model.PlanPaie.IThemeVariable"), "IThemeVariable.IdxPrimaryKey(IdThemeVariable)", (UbiProperty.Flags)257L);
            // The same two columns in reverse order give a unique index that starts from the
            // group, so a group's themes can be found without scanning all links.
            ByGroupeVariableIndex = new UbiIndex(this, "ByGroupeVariable", new UbiProperty[] { this.IdGroupeVariableProperty, this.IdThemeVariableProperty }, true, true, "", true);
            // The key (IdThemeVariable, IdGroupeVariable) is unique, so a theme links to a given
            // group at most once. IdThemeVariable must stay first because the theme's
            // AssociationsThemeGroupe collection looks up this key by the theme's InstanceId.
            this.MakeSecondaryKey(new UbiProperty[] { this.IdThemeVariableProperty, this.IdGroupeVariableProperty }, true);
            this.TableName = "AssociationThemeGroupe";
            this.CanHaveFactoryPatcher = true;

            this.ConstructorUserCode();
        }

        /// <summary>
        /// Retourne la propriété du lien d'association.
        /// </summary>
        public UbiProperty GetIndirectionProperty(bool reverse)
        {
            // false leads from theme to group and true from group to theme. This must stay paired
            // with GetIndirectionPKProperties: Groupe goes with IdGroupeVariable, Theme with
            // IdThemeVariable.
            if (!reverse)
                return this.GroupeProperty;
            else
                return this.ThemeProperty;
        }

        /// <summary>
        /// Retourne les propriétés PK de la classe indirection du lien d'association.
        /// </summary>
        public UbiProperty[] GetIndirectionPKProperties(bool reverse)
        {
            // The key column returned must be the one behind the property that
            // GetIndirectionProperty returns for the same flag, or the link would be resolved on
            // the wrong side.
            if (reverse)
                return new UbiProperty[] { this.IdThemeVariableProperty };
            else
                return new UbiProperty[] { this.IdGroupeVariableProperty };
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public UbiList<IAssociationThemeGroupe> NewCollection()
        {
            // The cast holds only because the override below always builds a
            // UbiList<IAssociationThemeGroupe>.
            return (UbiList<IAssociationThemeGroupe>) base.NewCollection();
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IAssociationThemeGroupe>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Retourne le nom de registration par défaut.
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.PlanPaie.IAssociationThemeGroupe"; }

        /// <summary>
        /// Retourne le ResourceManager permettant d'accéder aux ressources de visualisation.
        /// </summary>
        public override ResourceManager GetResourceManager() { return PlanPaieBaseStrings.ResourceManager; }

        private void ConstructorUserCode()
        {
        }
    }
}
