/*
 * Describes the metadata for a link row that joins one DSNGroupeDeclaration to one
 * DSNGroupeSalarie through two mandatory Guid columns. Each Guid column is paired with a reference
 * property that resolves it through the target type's primary key index. The GetIndirection
 * methods hand that pairing to the framework. With reverse false they give the salarie side, and
 * with reverse true the declaration side. Besides the primary key, the row is reachable by two
 * composite keys over the same two Guids in opposite column order, so lookups can start from
 * either side.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSN;
using Valdera.Script;
namespace AlteTra.Model.DeclarationDSN
{
    [Serializable]
    public abstract class AssociationDSNGroupeDeclarationDSNGroupeSalarieModel : AlteTra.Model.Main.PaieTransactableModel, IUbiExtendedIndirectionFactory
    {
                                                                                                                                                                                                                        /// <summary>
                                                                                                                                                                                                                        /// The two Guid properties hold the stored key
                                                                                                                                                                                                                        /// values. The two reference properties below are
                                                                                                                                                                                                                        /// derived from them, so a row needs both Guids set
                                                                                                                                                                                                                        /// before either reference can resolve.
                                                                                                                                                                                                                        /// </summary>
                                                                                                                                                                                                                        public readonly UbiProperty IdDSNGroupeDeclarationProperty;
                                                                                                                                                                public readonly UbiProperty IdDSNGroupeSalarieProperty;
                                                                                                                                                                public readonly UbiProperty DSNGroupeSalarieProperty;
                                                                                                                                                                public readonly UbiProperty DSNGroupeDeclarationProperty;
        public readonly UbiIndex ByDSNGroupeSalarieIndex;
                protected AssociationDSNGroupeDeclarationDSNGroupeSalarieModel (UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "AssociationDSNGroupeDeclarationDSNGroupeSalarie")
        {
            #region PropertyInits
            this.IdDSNGroupeDeclarationProperty = new UbiProperty(this, "IdDSNGroupeDeclaration", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.IdDSNGroupeSalarieProperty = new UbiProperty(this, "IdDSNGroupeSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The reference is resolved by looking up IdDSNGroupeSalarie in IDSNGroupeSalarie's
            // IdxPrimaryKey. Unlike the Guid columns it carries ExcludeFromSynch, so only the Guid
            // value is flagged for synchronisation.
            this.DSNGroupeSalarieProperty = new UbiProperty(this, "DSNGroupeSalarie", new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IDSNGroupeSalarie"), "IDSNGroupeSalarie.IdxPrimaryKey(IdDSNGroupeSalarie)", (UbiProperty.Flags.Mandatory | UbiProperty.Flags.ExcludeFromSynch));
            this.DSNGroupeDeclarationProperty = new UbiProperty(this, "DSNGroupeDeclaration", new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IDSNGroupeDeclaration"), "IDSNGroupeDeclaration.IdxPrimaryKey(IdDSNGroupeDeclaration)", (UbiProperty.Flags.Mandatory | UbiProperty.Flags.ExcludeFromSynch));
            #endregion
            #region Index initializations
            // The columns are ordered salarie first, then declaration, so this index serves
            // lookups that start from a DSNGroupeSalarie, the opposite order to the secondary key
            // built below.
            this.ByDSNGroupeSalarieIndex = new UbiIndex(this, "ByDSNGroupeSalarie", new UbiProperty[] { this.IdDSNGroupeSalarieProperty, this.IdDSNGroupeDeclarationProperty }, true, true, "", true); ;
            #endregion
            // The secondary key puts IdDSNGroupeDeclaration first, giving a declaration-first path
            // over the same pair of columns as ByDSNGroupeSalarieIndex.
            this.MakeSecondaryKey(new UbiProperty[] {this.IdDSNGroupeDeclarationProperty, this.IdDSNGroupeSalarieProperty}, true);
			this.TableName = "AssociationDSNGroupeDeclarationDSNGroupeSalarie";
			this.CanHaveFactoryPatcher = false;
ConstructorUserCode();
        }


        #region IUbiIndirectionFactory
        /// <summary>
        /// For reverse false this returns the salarie reference, and for true the declaration
        /// reference. These match the key properties that GetIndirectionPKProperties returns for
        /// the same flag.
        /// </summary>
        public UbiProperty GetIndirectionProperty(bool reverse)
        {
            if (!reverse)
                return DSNGroupeSalarieProperty;
            else 
                return DSNGroupeDeclarationProperty;
        }
        
        /// <summary>
        /// For each call this returns a new one-element array holding the Guid column behind the
        /// reference that GetIndirectionProperty returns for the same reverse value.
        /// </summary>
        public UbiProperty[] GetIndirectionPKProperties(bool reverse)
        {
            if (reverse)
                return new UbiProperty[] {IdDSNGroupeDeclarationProperty};
            else 
                return new UbiProperty[] {IdDSNGroupeSalarieProperty};
        }
        #endregion

        #region collection access
        
        /// <summary>
        /// The cast holds as long as the collection comes from the override below, which builds
        /// exactly this list type. Any other collection type would make it throw
        /// InvalidCastException.
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationDSN.IAssociationDSNGroupeDeclarationDSNGroupeSalarie> NewCollection()
        {
            return (UbiList<AlteTra.Model.DeclarationDSN.IAssociationDSNGroupeDeclarationDSNGroupeSalarie>)base.NewCollection();
        }
        /// <summary>
        /// All arguments go unchanged to a list typed for
        /// IAssociationDSNGroupeDeclarationDSNGroupeSalarie, with this model as its owner.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.DeclarationDSN.IAssociationDSNGroupeDeclarationDSNGroupeSalarie>(this,
                                               contents,
                                               sortExpressions,
                                               sortBits,
                                               restrictingValues,
                                               readOnly);
        }
        #endregion collection access
        
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.IAssociationDSNGroupeDeclarationDSNGroupeSalarie";
        }
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
        }

        #region begin user code
        /// <summary>
        /// This empty hook is called last in the constructor, so anything added here sees every
        /// property, index, key and table setting already in place.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion user code

    }
}
