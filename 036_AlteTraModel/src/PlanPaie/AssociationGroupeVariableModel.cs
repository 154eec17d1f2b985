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
    /// Classe abstraite de base pour UbiAssociationGroupeVariable métamodèle.
    /// </summary>
    [Serializable()]
    public abstract class AssociationGroupeVariableModel : PaieTransactableModel, IUbiExtendedIndirectionFactory
    {
        /// <summary>Identifiant statique de propriété. UbiProperty CodeGroupe(String(40)[Char|Serialized|ResultOnly]).</summary>
        public readonly UbiProperty CodeGroupeProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty CodeVariable(String(40)[Char|Serialized|ResultOnly]).</summary>
        public readonly UbiProperty CodeVariableProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Ordre(Int32).</summary>
        public readonly UbiProperty OrdreProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty IdGroupeVariable(Guid).PK,FK.</summary>
        public readonly UbiProperty IdGroupeVariableProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty IdVariable(Guid).PK,FK.</summary>
        public readonly UbiProperty IdVariableProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Variable(IVariable.IdxPrimaryKey(IdVariable)[Reference(Indirection)]).</summary>
        public readonly UbiProperty VariableProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Groupe(IGroupeVariable.IdxPrimaryKey(IdGroupeVariable)[Reference(Indirection)]).</summary>
        public readonly UbiProperty GroupeProperty;
        /// <summary>Identifiant statique d'index. Index ByVariable(IdVariable, IdGroupeVariable).</summary>
        public readonly UbiIndex ByVariableIndex;

        /// <summary>Construction de UbiAssociationGroupeVariable.</summary>
        protected AssociationGroupeVariableModel(UbiBaseWorld world, System.Type type, String name) : base(world, type, name, "AssociationGroupeVariable")
        {
            // CodeGroupe and CodeVariable are declared result-only, so they are read back rather
            // than set by callers; the two Guid columns carry the actual link.
            CodeGroupeProperty = new UbiProperty(this, "CodeGroupe", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Char, UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags)259L);
            CodeGroupeProperty.SetIsResult();
            CodeVariableProperty = new UbiProperty(this, "CodeVariable", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Char, UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags)259L);
            CodeVariableProperty.SetIsResult();
            // Ordre is a plain Int32 with no range or uniqueness set here, so two variables in one
            // group may share the same order value; any sorting must allow for ties.
            OrdreProperty = new UbiProperty(this, "Ordre", UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);
            IdGroupeVariableProperty = new UbiProperty(this, "IdGroupeVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            IdVariableProperty = new UbiProperty(this, "IdVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The targets are named by string thunks, so the referenced model need not be built
            // first; each string must match the target's registration key.
            VariableProperty = new UbiProperty(this, "Variable", new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"), "IVariable.IdxPrimaryKey(IdVariable)", (UbiProperty.Flags)257L);
            GroupeProperty = new UbiProperty(this, "Groupe", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGroupeVariable"), "IGroupeVariable.IdxPrimaryKey(IdGroupeVariable)", (UbiProperty.Flags)257L);
            // The reversed unique index starts from the variable, so the groups that hold a
            // variable can be found without scanning all links.
            ByVariableIndex = new UbiIndex(this, "ByVariable", new UbiProperty[] { this.IdVariableProperty, this.IdGroupeVariableProperty }, true, true, "", true);
            // The key (IdGroupeVariable, IdVariable) is unique, so a variable appears in a given
            // group only once. IdGroupeVariable comes first so that a group's variables can be
            // read by the group's id.
            this.MakeSecondaryKey(new UbiProperty[] { this.IdGroupeVariableProperty, this.IdVariableProperty }, true);
            this.TableName = "AssociationGroupeVariable";
            this.CanHaveFactoryPatcher = true;

            this.ConstructorUserCode();
        }

        /// <summary>
        /// Retourne la propriété du lien d'association.
        /// </summary>
        public UbiProperty GetIndirectionProperty(bool reverse)
        {
            // false leads from group to variable and true from variable to group. This must stay
            // paired with GetIndirectionPKProperties: Variable goes with IdVariable, Groupe with
            // IdGroupeVariable.
            if (!reverse)
                return this.VariableProperty;
            else
                return this.GroupeProperty;
        }

        /// <summary>
        /// Retourne les propriétés PK de la classe indirection du lien d'association.
        /// </summary>
        public UbiProperty[] GetIndirectionPKProperties(bool reverse)
        {
            // The key column returned must match the property GetIndirectionProperty returns for
            // the same flag, or the link would be followed on the wrong side.
            if (reverse)
                return new UbiProperty[] { this.IdGroupeVariableProperty };
            else
                return new UbiProperty[] { this.IdVariableProperty };
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public UbiList<IAssociationGroupeVariable> NewCollection()
        {
            // The cast holds only because the override below always builds a
            // UbiList<IAssociationGroupeVariable>.
            return (UbiList<IAssociationGroupeVariable>) base.NewCollection();
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IAssociationGroupeVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Retourne le nom de registration par défaut.
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.PlanPaie.IAssociationGroupeVariable"; }

        /// <summary>
        /// Retourne le ResourceManager permettant d'accéder aux ressources de visualisation.
        /// </summary>
        public override ResourceManager GetResourceManager() { return PlanPaieBaseStrings.ResourceManager; }

        private void ConstructorUserCode()
        {
        }
    }
}
