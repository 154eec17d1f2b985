namespace AlteTra.Model.Outils
{
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Meta.Information;
    using Valdera.Kernel.Security;
    using Valdera.Kernel.Sql;
    using Valdera.Script;
    using System;
    using System.Resources;
    
    
    /// <summary>
    /// Abstract model class : PersonneAdresseModel
    /// </summary>
    [System.Serializable()]
    public abstract class PersonneAdresseModel : AdresseModel
    {
        /// <summary>
        /// The IdPersonne column holds the owning person's identifier; Personne resolves that
        /// identifier to the person object.
        /// </summary>
        public readonly UbiProperty IdPersonneProperty;
        public readonly UbiProperty SalarieAdresseHistoriquesProperty;
        public readonly UbiProperty PersonneProperty;
        public readonly UbiIndex IdxPersonneIndex;
        
        /// <summary>Initializes a new instance of the <see cref="PersonneAdresseModel"/> class.</summary>
        /// <param name="world">The UbiWorld instance the model belongs to.</param>
        protected PersonneAdresseModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "PersonneAdresse")
        {
            // Properties membres
            this.IdPersonneProperty = new UbiProperty(this, "IdPersonne", UbiGuid.DefaultDomain, UbiProperty.Flags.IsMandatory);
            // This is an inverse collection of address history rows, located through their
            // secondary key on this address's InstanceId.
            this.SalarieAdresseHistoriquesProperty = new UbiProperty(this, "SalarieAdresseHistoriques", UbiCollection.DefaultDomain, "ISalarieAdresseHistorique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.IsInverse);
            // Properties de réference
            this.PersonneProperty = new UbiProperty(this, "Personne", new UbiDomainThunk("AlteTra.Model.Outils.IPersonne"), "IPersonne.IdxPrimaryKey(IdPersonne)", (UbiProperty.Flags.IsMandatory | UbiProperty.Flags.AllowPropertyAutoFetch));
            // Index
            this.IdxPersonneIndex = new UbiIndex(this, "IdxPersonne", new UbiProperty[] {
                        this.IdPersonneProperty}, true, true, "", true);
            // Assoctiation
            this.IdPersonneProperty.PropertyReferences = new UbiPropertyThunk[] {
                        new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            // Sequence
            this.TableName = "PersonneAdresse";
            // Factory patching is disabled; the base AdresseModel constructor has already defined
            // the shared address fields.
            this.CanHaveFactoryPatcher = false;
            // This call stays last so that user code sees the reference, the index and the
            // association already set up.
            this.ConstructorUserCode();
        }
        
        /// <summary>Create a collection having this class as apply domain.</summary>
        public Valdera.Kernel.Collections.UbiList<IPersonneAdresse> NewCollection()
        {
            return ((Valdera.Kernel.Collections.UbiList<IPersonneAdresse>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        /// <param name="contents">Collection's initial contents.</param>
        /// <param name="sortExpressions">Expressions defining the sort order.</param>
        /// <param name="sortBits">Flags defining whether the sort is ascending or descending.</param>
        /// <param name="restrictingValues">Values of restricting expressions.</param>
        /// <param name="readOnly">Whether the new collection is readonly.</param>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<IPersonneAdresse>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Outils.IPersonneAdresse";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.Outils.OutilsBaseStrings.ResourceManager;
        }
        
        #region User defined constructor methods
        private void ConstructorUserCode()
        {
        }
        #endregion
    }
}
