namespace AlteTra.Model.Paiements
{
    using System;
    using System.Resources;
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// This is the model class for the <see cref="IPaiement"/> facet
    /// </summary>
    /// <remarks>
    /// <para>
    /// This code is automatically generated all changes made to this file 
    /// will be lost on the next generation
    /// </para>
    /// <para>
    /// If you are new to the Ubiquis generated object structure please see
    /// the Ubiquis/Sage Distributed Coding Concepts documentation.
    /// </para>
    /// </remarks>
    [Serializable()]
    public abstract class PaiementModel : PaieTransactableModel
    {
        
        /// <summary>
        /// The meta property data for the <see cref="IPaiement.DateDebut"/> property
        /// </summary>
        public readonly UbiProperty DateDebutProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IPaiement.DateFin"/> property
        /// </summary>
        public readonly UbiProperty DateFinProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IPaiement.TypePaiement"/> property
        /// </summary>
        public readonly UbiProperty TypePaiementProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IPaiement.DateExecution"/> property
        /// </summary>
        public readonly UbiProperty DateExecutionProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IPaiement.PaiementsEmetteur"/> property
        /// </summary>
        public readonly UbiProperty PaiementsEmetteurProperty;
        
        /// <summary>
        /// The index data for the Index IdxDatesPeriode
        /// </summary>
        public readonly UbiIndex IdxDatesPeriodeIndex;
        
        /// <summary>
        /// The constructor for the class model
        /// </summary>
        /// <param name="world">The world the model lives in</param>
        /// <param name="type">The type of the object</param>
        /// <param name="name">The name of the model</param>
        protected PaiementModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "Paiement")
        {
            // The base constructor has already received "Paiement" as its fourth argument. The
            // table name is set separately after the properties and the index.
            DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, (UbiProperty.Flags.Mandatory));
            DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain, (UbiProperty.Flags.Mandatory));
            TypePaiementProperty = new UbiProperty(this, "TypePaiement", UbiCSharpEnum.Domain.MakeDomain(typeof(TypePaiementEnum), false), (UbiProperty.Flags.Mandatory));
            DateExecutionProperty = new UbiProperty(this, "DateExecution", UbiDate.DefaultDomain, (UbiProperty.Flags.Mandatory));
            // Unlike the other properties, this collection carries flag 4L and an index expression
            // on IPaiementEmetteur.IdxSecondaryKey. The collection is filled through that index
            // keyed on InstanceId with the rest left open, so renaming that index or its first
            // column breaks this link.
            PaiementsEmetteurProperty = new UbiProperty(this, "PaiementsEmetteur", UbiCollection.DefaultDomain, "IPaiementEmetteur.IdxSecondaryKey(InstanceId,*)", (UbiProperty.Flags.Vital));
            // The index lists DateFin before DateDebut, so lookups and ordering go by end date
            // first and then by start date. Both properties must already exist here, which is why
            // the index follows their creation. Swapping the order changes how the index sorts.
            IdxDatesPeriodeIndex = new UbiIndex(this, "IdxDatesPeriode", new UbiProperty[] {
                        DateFinProperty,
                        DateDebutProperty}, true, true, "", true);
            // This is set after the properties and index are built. It must stay "Paiement" to
            // match the name given to the base constructor.
            base.TableName = "Paiement";
            base.CanHaveFactoryPatcher = false;
            // This runs after the table settings, so code added to the hook sees them applied.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Create a new collection of interface <see cref="IPaiement"/>
        /// </summary>
        public UbiList<IPaiement> NewCollection()
        {
            // This cast relies on the override below returning UbiList of IPaiement.
            return ((UbiList<IPaiement>)(base.NewCollection()));
        }
        
        /// <summary>
        /// Every argument is passed straight into a list typed to IPaiement.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IPaiement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Get the registration key for this model
        /// </summary>
        /// <returns>The full-qualified name of the model interface</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // The full name of IPaiement acts as the registration key.
            return typeof(IPaiement).FullName;
        }
        
        /// <summary>
        /// Answer the resource manager that is associated with the
        /// DB strings contained in the model
        /// </summary>
        /// <returns>The Resource Manager for this model</returns>
        public override ResourceManager GetResourceManager()
        {
            // This model shares the PaiementsBaseStrings resources with ParametragePaiementsModel.
            return PaiementsBaseStrings.ResourceManager;
        }
        
        /// <summary>
        /// This is an empty hook, called last by the constructor.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
