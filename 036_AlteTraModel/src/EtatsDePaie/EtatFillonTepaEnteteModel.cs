namespace AlteTra.Model.EtatsDePaie
{
    using System;
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// This is the model class for the <see cref="IEtatFillonTepaEntete"/> facet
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
    public abstract class EtatFillonTepaEnteteModel : PaieSerializableObject.Factory
    {
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaEntete.DebutPeriode"/> property
        /// </summary>
        public readonly UbiProperty DebutPeriodeProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaEntete.FinPeriode"/> property
        /// </summary>
        public readonly UbiProperty FinPeriodeProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaEntete.CodeEtablissement"/> property
        /// </summary>
        public readonly UbiProperty CodeEtablissementProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaEntete.RaisonSocialeEtablissement"/> property
        /// </summary>
        public readonly UbiProperty RaisonSocialeEtablissementProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaEntete.InstanceId"/> property
        /// </summary>
        public readonly UbiProperty InstanceIdProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaEntete.ListeDonneesSalarie"/> property
        /// </summary>
        public readonly UbiProperty ListeDonneesSalarieProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaEntete.TxHsStruct"/> property
        /// </summary>
        public readonly UbiProperty TxHsStructProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaEntete.TxHsStructSecondTx"/> property
        /// </summary>
        public readonly UbiProperty TxHsStructSecondTxProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaEntete.TxhrsSupAutre"/> property
        /// </summary>
        public readonly UbiProperty TxhrsSupAutreProperty;
        
        /// <summary>
        /// The constructor for the class model
        /// </summary>
        /// <param name="name">The name of the model for the facet</param>
        /// <param name="type">The type of the object in the facet</param>
        protected EtatFillonTepaEnteteModel(string name, Type type) : 
                base(name, type)
        {
            // All nine properties are created here, before ConstructorUserCode runs, so code added
            // to that hook can rely on every property field being set. The cast flag value 1L is
            // repeated on most properties, so any change to it should be weighed against every
            // field that shares it.
            DebutPeriodeProperty = new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain, (UbiProperty.Flags.Mandatory));
            FinPeriodeProperty = new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain, (UbiProperty.Flags.Mandatory));
            // CodeEtablissement is declared with no flag argument, unlike the two period dates and
            // InstanceId. It shares its string domain arguments with RaisonSocialeEtablissement,
            // except for the length of 40 rather than 100.
            CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Min, UbiString.Domain.CharConstraintEnum.Ordinary, false, true));
            RaisonSocialeEtablissementProperty = new UbiProperty(this, "RaisonSocialeEtablissement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Min, UbiString.Domain.CharConstraintEnum.Ordinary, false, true));
            InstanceIdProperty = new UbiProperty(this, "InstanceId", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            // The domain is built from the closed generic List of IEtatFillonTepaSalarie, so the
            // per-employee lines hang off this header through that exact type. Changing the
            // element interface here changes the type this property is registered with.
            ListeDonneesSalarieProperty = new UbiProperty(this, "ListeDonneesSalarie", UbiDomain.ForType(typeof(System.Collections.Generic.List<IEtatFillonTepaSalarie>)), (UbiProperty.Flags.Mandatory));
            // The three rate fields share the domain arguments (10, 5) and the "DecimalTaux" name,
            // the same as CoefficientFillon on the employee line. Keep them in step if one rate
            // format changes.
            TxHsStructProperty = new UbiProperty(this, "TxHsStruct", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"), (UbiProperty.Flags.Mandatory));
            TxHsStructSecondTxProperty = new UbiProperty(this, "TxHsStructSecondTx", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"), (UbiProperty.Flags.Mandatory));
            TxhrsSupAutreProperty = new UbiProperty(this, "TxhrsSupAutre", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"), (UbiProperty.Flags.Mandatory));
            // This call comes last so that it runs against a fully built model.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Create a new collection of interface <see cref="IEtatFillonTepaEntete"/>
        /// </summary>
        public UbiList<IEtatFillonTepaEntete> NewCollection()
        {
            // This casts whatever the base NewCollection returns to UbiList of
            // IEtatFillonTepaEntete. It depends on the override below creating that exact list
            // type.
            return ((UbiList<IEtatFillonTepaEntete>)(base.NewCollection()));
        }
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // The list is typed to the header interface so the cast in the parameterless
            // NewCollection succeeds. Every argument is passed through unchanged.
            return new UbiList<IEtatFillonTepaEntete>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Get the registration key for this model
        /// </summary>
        /// <returns>The full-qualified name of the model interface</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // The registration key is the interface's full name, so renaming or moving
            // IEtatFillonTepaEntete changes the key.
            return typeof(IEtatFillonTepaEntete).FullName;
        }
        
        /// <summary>
        /// Create a client-side instance
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent)
        {
            // The null manager is passed to the overload below, which always throws. This overload
            // therefore never returns an object either.
            return CreateObject(parent, null);
        }

        /// <summary>
        /// Create a client-side instance - Invalid operation in the paie context
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
            // Every CreateObject path on this model ends in this exception.
            throw new UbiException("Invalid call on model layer");
        }
        
        /// <summary>
        /// This is an empty hook, called last by the constructor.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
