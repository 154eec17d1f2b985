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
    /// This is the model class for the <see cref="IEtatFillonTepaSalarie"/> facet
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
    public abstract class EtatFillonTepaSalarieModel : PaieSerializableObject.Factory
    {
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.Code"/> property
        /// </summary>
        public readonly UbiProperty CodeProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.Nom"/> property
        /// </summary>
        public readonly UbiProperty NomProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.Prenom"/> property
        /// </summary>
        public readonly UbiProperty PrenomProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHS"/> property
        /// </summary>
        public readonly UbiProperty NbHSProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHS"/> property
        /// </summary>
        public readonly UbiProperty MontantHSProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHSMensualisees"/> property
        /// </summary>
        public readonly UbiProperty NbHSMensualiseesProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHSMensualisees"/> property
        /// </summary>
        public readonly UbiProperty MontantHSMensualiseesProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHSPonctuelles"/> property
        /// </summary>
        public readonly UbiProperty NbHSPonctuellesProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHSPonctuelles"/> property
        /// </summary>
        public readonly UbiProperty MontantHSPonctuellesProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHC"/> property
        /// </summary>
        public readonly UbiProperty NbHCProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHC"/> property
        /// </summary>
        public readonly UbiProperty MontantHCProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.CoefficientFillon"/> property
        /// </summary>
        public readonly UbiProperty CoefficientFillonProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantFillon"/> property
        /// </summary>
        public readonly UbiProperty MontantFillonProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.Remuneration"/> property
        /// </summary>
        public readonly UbiProperty RemunerationProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHS110"/> property
        /// </summary>
        public readonly UbiProperty NbHS110Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHS115"/> property
        /// </summary>
        public readonly UbiProperty NbHS115Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHS125"/> property
        /// </summary>
        public readonly UbiProperty NbHS125Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHS150"/> property
        /// </summary>
        public readonly UbiProperty NbHS150Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHS200"/> property
        /// </summary>
        public readonly UbiProperty NbHS200Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHSAutre"/> property
        /// </summary>
        public readonly UbiProperty NbHSAutreProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHC100"/> property
        /// </summary>
        public readonly UbiProperty NbHC100Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbHCMajorees"/> property
        /// </summary>
        public readonly UbiProperty NbHCMajoreesProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.NbJoursAuDelaForfait"/> property
        /// </summary>
        public readonly UbiProperty NbJoursAuDelaForfaitProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHS110"/> property
        /// </summary>
        public readonly UbiProperty MontantHS110Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHS115"/> property
        /// </summary>
        public readonly UbiProperty MontantHS115Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHS125"/> property
        /// </summary>
        public readonly UbiProperty MontantHS125Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHS150"/> property
        /// </summary>
        public readonly UbiProperty MontantHS150Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHS200"/> property
        /// </summary>
        public readonly UbiProperty MontantHS200Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHSAutre"/> property
        /// </summary>
        public readonly UbiProperty MontantHSAutreProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHC100"/> property
        /// </summary>
        public readonly UbiProperty MontantHC100Property;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantHCMajorees"/> property
        /// </summary>
        public readonly UbiProperty MontantHCMajoreesProperty;
        
        /// <summary>
        /// The meta property data for the <see cref="IEtatFillonTepaSalarie.MontantJoursAuDelaForfait"/> property
        /// </summary>
        public readonly UbiProperty MontantJoursAuDelaForfaitProperty;
        
        /// <summary>
        /// The constructor for the class model
        /// </summary>
        /// <param name="name">The name of the model for the facet</param>
        /// <param name="type">The type of the object in the facet</param>
        protected EtatFillonTepaSalarieModel(string name, Type type) : 
                base(name, type)
        {
            // Code is the only string here that carries the flag 1L, and it is built with the
            // three-argument Make. Nom and Prenom use the five-argument form with false and true
            // and a length of 100. The 40-character length matches CodeEtablissement on the
            // header.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Min, UbiString.Domain.CharConstraintEnum.Ordinary), (UbiProperty.Flags.Mandatory));
            NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Min, UbiString.Domain.CharConstraintEnum.Ordinary, false, true));
            PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Min, UbiString.Domain.CharConstraintEnum.Ordinary, false, true));
            // The count fields NbHS, NbHSMensualisees, NbHSPonctuelles and NbHC use the domain
            // arguments (10, 2) with no domain name. Each paired Montant field uses (20, 5) with
            // "DecimalMontant".
            NbHSProperty = new UbiProperty(this, "NbHS", UbiDecimal.Domain.Make(10, 2, false), (UbiProperty.Flags.Mandatory));
            MontantHSProperty = new UbiProperty(this, "MontantHS", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHSMensualiseesProperty = new UbiProperty(this, "NbHSMensualisees", UbiDecimal.Domain.Make(10, 2, false), (UbiProperty.Flags.Mandatory));
            MontantHSMensualiseesProperty = new UbiProperty(this, "MontantHSMensualisees", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHSPonctuellesProperty = new UbiProperty(this, "NbHSPonctuelles", UbiDecimal.Domain.Make(10, 2, false), (UbiProperty.Flags.Mandatory));
            MontantHSPonctuellesProperty = new UbiProperty(this, "MontantHSPonctuelles", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHCProperty = new UbiProperty(this, "NbHC", UbiDecimal.Domain.Make(10, 2, false), (UbiProperty.Flags.Mandatory));
            MontantHCProperty = new UbiProperty(this, "MontantHC", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            // CoefficientFillon uses the same (10, 5) "DecimalTaux" domain as the header's rate
            // fields. MontantFillon and Remuneration use the amount domain.
            CoefficientFillonProperty = new UbiProperty(this, "CoefficientFillon", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"), (UbiProperty.Flags.Mandatory));
            MontantFillonProperty = new UbiProperty(this, "MontantFillon", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            RemunerationProperty = new UbiProperty(this, "Remuneration", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            // From here on, the hour counts split by rate use the (20, 5) "DecimalMontant" domain,
            // not the (10, 2) domain of NbHS above. Examples are NbHS110 through NbHSAutre,
            // NbHC100, NbHCMajorees and NbJoursAuDelaForfait. A count such as NbHS110 therefore
            // takes the same format as an amount, so a formatting change to "DecimalMontant" also
            // reaches these counts.
            NbHS110Property = new UbiProperty(this, "NbHS110", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHS115Property = new UbiProperty(this, "NbHS115", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHS125Property = new UbiProperty(this, "NbHS125", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHS150Property = new UbiProperty(this, "NbHS150", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHS200Property = new UbiProperty(this, "NbHS200", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHSAutreProperty = new UbiProperty(this, "NbHSAutre", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHC100Property = new UbiProperty(this, "NbHC100", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            NbHCMajoreesProperty = new UbiProperty(this, "NbHCMajorees", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            // NbJoursAuDelaForfait counts days, not hours, yet it is declared with the same amount
            // domain as its MontantJoursAuDelaForfait pair below.
            NbJoursAuDelaForfaitProperty = new UbiProperty(this, "NbJoursAuDelaForfait", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            // Each Montant field in this block pairs by suffix with an Nb field above, 110 with
            // 110 through to JoursAuDelaForfait. Both sides use the identical (20, 5)
            // "DecimalMontant" domain.
            MontantHS110Property = new UbiProperty(this, "MontantHS110", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            MontantHS115Property = new UbiProperty(this, "MontantHS115", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            MontantHS125Property = new UbiProperty(this, "MontantHS125", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            MontantHS150Property = new UbiProperty(this, "MontantHS150", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            MontantHS200Property = new UbiProperty(this, "MontantHS200", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            MontantHSAutreProperty = new UbiProperty(this, "MontantHSAutre", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            MontantHC100Property = new UbiProperty(this, "MontantHC100", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            MontantHCMajoreesProperty = new UbiProperty(this, "MontantHCMajorees", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            MontantJoursAuDelaForfaitProperty = new UbiProperty(this, "MontantJoursAuDelaForfait", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            // This runs only after all thirty-two properties have been assigned.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Create a new collection of interface <see cref="IEtatFillonTepaSalarie"/>
        /// </summary>
        public UbiList<IEtatFillonTepaSalarie> NewCollection()
        {
            // This cast holds only because the override below builds UbiList of
            // IEtatFillonTepaSalarie. The header's list property declares a List of the same
            // interface.
            return ((UbiList<IEtatFillonTepaSalarie>)(base.NewCollection()));
        }
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtatFillonTepaSalarie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Get the registration key for this model
        /// </summary>
        /// <returns>The full-qualified name of the model interface</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full name of IEtatFillonTepaSalarie, so it moves with any rename of
            // that interface.
            return typeof(IEtatFillonTepaSalarie).FullName;
        }
        
        /// <summary>
        /// Create a client-side instance
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent)
        {
            // This forwards a null manager to the overload below, which throws for every input.
            return CreateObject(parent, null);
        }

        /// <summary>
        /// Create a client-side instance - Invalid operation in the paie context
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
            // This model cannot create instances through either CreateObject overload.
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
