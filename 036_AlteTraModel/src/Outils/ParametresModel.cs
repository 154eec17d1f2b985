/*
 * Defines the metadata for an abstract entity exposed as "IParametres" and stored in the
 * "Parametres" table. Each readonly field holds a UbiProperty descriptor that is created in the
 * four-argument constructor with a name, a value domain and optional flags. Most properties come
 * in pairs: a result property on a non-nullable domain marked with SetIsResult, and a companion
 * with a Stocke-style suffix on the nullable form of the same domain. The two-argument constructor
 * chains into the four-argument one with fixed names and then marks the model abstract. The
 * NewCollection overloads hand back lists typed to IParametres.
 */
namespace AlteTra.Model.Outils
{
    using System;
    using System.Resources;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using AlteTra.Model.Paiements;
    using AlteTra.Model.PlanPaie;
    
    /// <summary>
    /// Closure of the ParametresModel class.
    /// </summary>
    [Serializable()]
    public abstract class ParametresModel : AlteTra.Model.Main.PaieTransactableModel
    {
        
        // Instance constants
        public readonly UbiProperty CalculDecalageDesactiveProperty;
        
        /// <summary>
        /// Companion of CalculDecalageDesactiveProperty. It uses the nullable boolean domain and
        /// carries no flags, so unlike the result property it can hold no value.
        /// </summary>
        public readonly UbiProperty CalculDecalageDesactiveStockeProperty;
        
        public readonly UbiProperty ModePaiementProperty;
        
        public readonly UbiProperty ModePaiementStockeProperty;
        
        public readonly UbiProperty PaiementPeriodiciteProperty;
        
        /// <summary>
        /// The suffix here is "Stockee" rather than "Stocke". The name string passed in the
        /// constructor matches this spelling, so any code that looks the property up by name must
        /// use it exactly.
        /// </summary>
        public readonly UbiProperty PaiementPeriodiciteStockeeProperty;
        
        public readonly UbiProperty PaiementJoursProperty;
        
        /// <summary>
        /// Companion of PaiementJoursProperty. Its domain comes from Int32Domain.MakeNullable()
        /// rather than from a ready-made nullable domain.
        /// </summary>
        public readonly UbiProperty PaiementJoursStockesProperty;
        
        public readonly UbiProperty MoisCongesProperty;
        
        public readonly UbiProperty MoisCongesStockeProperty;
        
        /// <summary>
        /// The seven day-of-week result properties from here to Dimanche all share the non-nullable
        /// JourOuvertEnum domain. Each has a matching Stocke field below on the nullable form of
        /// that enum.
        /// </summary>
        public readonly UbiProperty TravailLundiProperty;
        
        public readonly UbiProperty TravailMardiProperty;
        
        public readonly UbiProperty TravailMercrediProperty;
        
        public readonly UbiProperty TravailJeudiProperty;
        
        public readonly UbiProperty TravailVendrediProperty;
        
        public readonly UbiProperty TravailSamediProperty;
        
        public readonly UbiProperty TravailDimancheProperty;
        
        /// <summary>
        /// The Dimanche companion is declared before the Lundi one, but the constructor creates
        /// each descriptor independently, so declaration order has no effect on their setup.
        /// </summary>
        public readonly UbiProperty TravailDimancheStockeProperty;
        
        public readonly UbiProperty TravailLundiStockeProperty;
        
        public readonly UbiProperty TravailMardiStockeProperty;
        
        public readonly UbiProperty TravailMercrediStockeProperty;
        
        public readonly UbiProperty TravailJeudiStockeProperty;
        
        public readonly UbiProperty TravailVendrediStockeProperty;
        
        public readonly UbiProperty TravailSamediStockeProperty;
        
        /// <summary>
        /// The three calendar properties use a domain built from the UbiCalendar type and a flag
        /// value different from most result properties. None of them has a stored companion.
        /// </summary>
        public readonly UbiProperty CalendrierJoursOuvresProperty;
        
        public readonly UbiProperty CalendrierJoursOuvrablesProperty;
        
        public readonly UbiProperty CalendrierJoursFeriesProperty;
        
        public readonly UbiProperty NbHeuresTravailleesJourProperty;
        
        public readonly UbiProperty NbHeuresTravailleesJourStockeProperty;
        
        public readonly UbiProperty CalculCongesPayesProperty;
        
        public readonly UbiProperty CalculCongesPayesStockeProperty;
        
        /// <summary>
        /// Its result property is declared on the nullable Guid domain with the Volatile flag. It
        /// is the only field that receives PropertyReferences in the constructor, and
        /// ConventionCollectivePrincipaleProperty's index expression refers to it by name.
        /// </summary>
        public readonly UbiProperty IdConventionCollectivePrincipaleProperty;
        
        public readonly UbiProperty IdConventionCollectivePrincipaleStockeeProperty;
        
        /// <summary>
        /// DecalagePaie and the two weekly day counts below are result properties that share one
        /// flag value and have no stored companion.
        /// </summary>
        public readonly UbiProperty DecalagePaieProperty;
        
        public readonly UbiProperty NbJoursOuvresSemaineProperty;
        
        public readonly UbiProperty NbJoursOuvrablesSemaineProperty;
        
        /// <summary>
        /// Property EntiteValide
        /// </summary>
        public readonly UbiProperty EntiteValideProperty;
        
        /// <summary>
        /// FormatCongesBulletin follows the usual pairing: a non-nullable enum result and a
        /// nullable stored companion on the same enum type.
        /// </summary>
        public readonly UbiProperty FormatCongesBulletinProperty;
        
        public readonly UbiProperty FormatCongesBulletinStockeProperty;
        
        /// <summary>
        /// Plain Mandatory boolean with no SetIsResult call and no stored companion, as are
        /// AccesDUCSRetraite, EnvoiDUCSRetraite and EntiteValide.
        /// </summary>
        public readonly UbiProperty EnvoiDUCSUrssafProperty;
        
        /// <summary>
        /// The nine Controle result properties from here to ControleSALProfilApprentis are
        /// non-nullable booleans. They pair in the same order with the nine nullable Stocke fields
        /// that follow.
        /// </summary>
        public readonly UbiProperty ControleETAOrganismeSSProperty;
        
        public readonly UbiProperty ControleETANoAffiliationProperty;
        
        public readonly UbiProperty ControleETAEffectifProperty;
        
        public readonly UbiProperty ControleETATauxContributionTransportProperty;
        
        public readonly UbiProperty ControleETATauxATProperty;
        
        public readonly UbiProperty ControleSALTauxATProperty;
        
        public readonly UbiProperty ControleSALContratParticulierApprentisProperty;
        
        public readonly UbiProperty ControleSALContratParticulierCIEProperty;
        
        public readonly UbiProperty ControleSALProfilApprentisProperty;
        
        /// <summary>
        /// First of the nullable boolean companions of the Controle results. The constructor gives
        /// them no flags and no default value.
        /// </summary>
        public readonly UbiProperty ControleETAOrganismeSSStockeProperty;
        
        public readonly UbiProperty ControleETANoAffiliationStockeProperty;
        
        public readonly UbiProperty ControleETAEffectifStockeProperty;
        
        public readonly UbiProperty ControleETATauxContributionTransportStockeProperty;
        
        public readonly UbiProperty ControleETATauxATStockeProperty;
        
        public readonly UbiProperty ControleSALTauxATStockeProperty;
        
        public readonly UbiProperty ControleSALContratParticulierApprentisStockeProperty;
        
        public readonly UbiProperty ControleSALContratParticulierCIEStockeProperty;
        
        public readonly UbiProperty ControleSALProfilApprentisStockeProperty;
        
        /// <summary>
        /// Mandatory boolean without SetIsResult. Its value is set directly rather than paired with
        /// a stored variant.
        /// </summary>
        public readonly UbiProperty AccesDUCSRetraiteProperty;
        
        public readonly UbiProperty EnvoiDUCSRetraiteProperty;
        
        /// <summary>
        /// Result and stored properties both use the same string domain arguments. The result
        /// property is additionally flagged Volatile.
        /// </summary>
        public readonly UbiProperty DIFOrganismeOPCAProperty;
        
        public readonly UbiProperty DIFOrganismeOPCAStockeProperty;
        
        /// <summary>
        /// The only pair whose stored companion gets an explicit DefaultValue, which is false.
        /// </summary>
        public readonly UbiProperty PaiementDernierBulletinProperty;
        
        public readonly UbiProperty PaiementDernierBulletinStockeProperty;
        
        /// <summary>
        /// Mandatory enum property on the non-nullable EcheanceExigibiliteDSNEnum domain. It is not
        /// marked as a result and has no stored companion.
        /// </summary>
        public readonly UbiProperty EcheanceExigibiliteDSNProperty;
        
        /// <summary>
        /// Declared, and created in the constructor, before its result property, unlike the other
        /// pairs. Creation order within the constructor does not link them.
        /// </summary>
        public readonly UbiProperty EnvoiBulletinParMailStockeProperty;
        
        public readonly UbiProperty EnvoiBulletinParMailProperty;
        
        /// <summary>
        /// Read-only reference to a collective agreement entity. It is resolved through the index
        /// expression given in the constructor, not stored as its own value.
        /// </summary>
        public readonly UbiProperty ConventionCollectivePrincipaleProperty;
        
        /// <summary>
        /// Used by code that registers this type directly. It fixes the model name to "IParametres"
        /// and the external name to "Parametres".
        /// </summary>
        protected ParametresModel(UbiBaseWorld world, System.Type type) : 
                this(world, type, "IParametres", "Parametres")
        {
            // Set after the full chained constructor has run, so every property descriptor already
            // exists when the model is flagged abstract. The four-argument path leaves this flag
            // untouched.
            this.IsAbstract = true;
        }
        
        /// <summary>
        /// Accepts names so that derived models can register under their own names while inheriting
        /// every property descriptor created below.
        /// </summary>
        protected ParametresModel(UbiBaseWorld world, System.Type type, string name, string externalName) : 
                base(world, type, name, externalName)
        {
            // The flags are passed as a raw numeric value cast to UbiProperty.Flags. The same
            // value is reused by most result properties in this constructor.
            this.CalculDecalageDesactiveProperty = new UbiProperty(this, "CalculDecalageDesactive", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            // Marks the descriptor as a result property. Every result property here gets this call
            // immediately after construction, so a new result property added here needs the same
            // follow-up call.
            this.CalculDecalageDesactiveProperty.SetIsResult();
            // No flags argument is given, so the stored companion is created with whatever default
            // flags that UbiProperty overload applies.
            this.CalculDecalageDesactiveStockeProperty = new UbiProperty(this, "CalculDecalageDesactiveStocke", UbiBoolean.NullableDomain);
            // The second argument of MakeDomain chooses nullability: false here for the result,
            // true on the next stored line for the same enum type.
            this.ModePaiementProperty = new UbiProperty(this, "ModePaiement", UbiCSharpEnum.Domain.MakeDomain(typeof(ModePaiementEnum), false), ((UbiProperty.Flags)(3L)));
            this.ModePaiementProperty.SetIsResult();
            this.ModePaiementStockeProperty = new UbiProperty(this, "ModePaiementStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(ModePaiementEnum), true));
            this.PaiementPeriodiciteProperty = new UbiProperty(this, "PaiementPeriodicite", UbiCSharpEnum.Domain.MakeDomain(typeof(PeriodiciteMensuelleEnum), false), ((UbiProperty.Flags)(3L)));
            this.PaiementPeriodiciteProperty.SetIsResult();
            this.PaiementPeriodiciteStockeeProperty = new UbiProperty(this, "PaiementPeriodiciteStockee", UbiCSharpEnum.Domain.MakeDomain(typeof(PeriodiciteMensuelleEnum), true));
            // Integer result on the plain Int32 domain. It cannot be empty, while its companion on
            // the next pair of lines accepts null.
            this.PaiementJoursProperty = new UbiProperty(this, "PaiementJours", UbiInteger.Int32Domain, ((UbiProperty.Flags)(3L)));
            this.PaiementJoursProperty.SetIsResult();
            this.PaiementJoursStockesProperty = new UbiProperty(this, "PaiementJoursStockes", UbiInteger.Int32Domain.MakeNullable());
            this.MoisCongesProperty = new UbiProperty(this, "MoisConges", UbiCSharpEnum.Domain.MakeDomain(typeof(MoisEnum), false), ((UbiProperty.Flags)(3L)));
            this.MoisCongesProperty.SetIsResult();
            this.MoisCongesStockeProperty = new UbiProperty(this, "MoisCongesStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(MoisEnum), true));
            this.TravailLundiProperty = new UbiProperty(this, "TravailLundi", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), false), ((UbiProperty.Flags)(3L)));
            this.TravailLundiProperty.SetIsResult();
            this.TravailMardiProperty = new UbiProperty(this, "TravailMardi", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), false), ((UbiProperty.Flags)(3L)));
            this.TravailMardiProperty.SetIsResult();
            this.TravailMercrediProperty = new UbiProperty(this, "TravailMercredi", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), false), ((UbiProperty.Flags)(3L)));
            this.TravailMercrediProperty.SetIsResult();
            this.TravailJeudiProperty = new UbiProperty(this, "TravailJeudi", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), false), ((UbiProperty.Flags)(3L)));
            this.TravailJeudiProperty.SetIsResult();
            this.TravailVendrediProperty = new UbiProperty(this, "TravailVendredi", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), false), ((UbiProperty.Flags)(3L)));
            this.TravailVendrediProperty.SetIsResult();
            this.TravailSamediProperty = new UbiProperty(this, "TravailSamedi", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), false), ((UbiProperty.Flags)(3L)));
            this.TravailSamediProperty.SetIsResult();
            this.TravailDimancheProperty = new UbiProperty(this, "TravailDimanche", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), false), ((UbiProperty.Flags)(3L)));
            this.TravailDimancheProperty.SetIsResult();
            this.TravailDimancheStockeProperty = new UbiProperty(this, "TravailDimancheStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), true));
            this.TravailLundiStockeProperty = new UbiProperty(this, "TravailLundiStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), true));
            this.TravailMardiStockeProperty = new UbiProperty(this, "TravailMardiStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), true));
            this.TravailMercrediStockeProperty = new UbiProperty(this, "TravailMercrediStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), true));
            this.TravailJeudiStockeProperty = new UbiProperty(this, "TravailJeudiStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), true));
            this.TravailVendrediStockeProperty = new UbiProperty(this, "TravailVendrediStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), true));
            this.TravailSamediStockeProperty = new UbiProperty(this, "TravailSamediStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), true));
            // UbiDomain.ForType builds the domain from the UbiCalendar CLR type rather than from a
            // kernel scalar domain. The flag value differs from the usual result flags.
            this.CalendrierJoursOuvresProperty = new UbiProperty(this, "CalendrierJoursOuvres", UbiDomain.ForType(typeof(UbiCalendar)), ((UbiProperty.Flags)(258L)));
            this.CalendrierJoursOuvresProperty.SetIsResult();
            this.CalendrierJoursOuvrablesProperty = new UbiProperty(this, "CalendrierJoursOuvrables", UbiDomain.ForType(typeof(UbiCalendar)), ((UbiProperty.Flags)(258L)));
            this.CalendrierJoursOuvrablesProperty.SetIsResult();
            this.CalendrierJoursFeriesProperty = new UbiProperty(this, "CalendrierJoursFeries", UbiDomain.ForType(typeof(UbiCalendar)), ((UbiProperty.Flags)(258L)));
            this.CalendrierJoursFeriesProperty.SetIsResult();
            // The decimal result and its companion on the following lines pass the same two size
            // arguments to Make and differ only in the final nullability argument.
            this.NbHeuresTravailleesJourProperty = new UbiProperty(this, "NbHeuresTravailleesJour", UbiDecimal.Domain.Make(10, 2, false), ((UbiProperty.Flags)(3L)));
            this.NbHeuresTravailleesJourProperty.SetIsResult();
            this.NbHeuresTravailleesJourStockeProperty = new UbiProperty(this, "NbHeuresTravailleesJourStocke", UbiDecimal.Domain.Make(10, 2, true));
            this.CalculCongesPayesProperty = new UbiProperty(this, "CalculCongesPayes", UbiCSharpEnum.Domain.MakeDomain(typeof(CalculCongesPayesEnum), false), ((UbiProperty.Flags)(3L)));
            this.CalculCongesPayesProperty.SetIsResult();
            this.CalculCongesPayesStockeProperty = new UbiProperty(this, "CalculCongesPayesStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(CalculCongesPayesEnum), true));
            // Unlike the other result properties, this one uses the nullable Guid domain and the
            // named Volatile flag instead of a raw numeric flag value.
            this.IdConventionCollectivePrincipaleProperty = new UbiProperty(this, "IdConventionCollectivePrincipale", UbiGuid.NullableDomain, (UbiProperty.Flags.Volatile));
            this.IdConventionCollectivePrincipaleProperty.SetIsResult();
            this.IdConventionCollectivePrincipaleStockeeProperty = new UbiProperty(this, "IdConventionCollectivePrincipaleStockee", UbiGuid.NullableDomain);
            // This flag value differs from the one used by the paired result properties. It is
            // shared by the two weekly day counts that follow.
            this.DecalagePaieProperty = new UbiProperty(this, "DecalagePaie", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(259L)));
            this.DecalagePaieProperty.SetIsResult();
            this.NbJoursOuvresSemaineProperty = new UbiProperty(this, "NbJoursOuvresSemaine", UbiInteger.Int32Domain, ((UbiProperty.Flags)(259L)));
            this.NbJoursOuvresSemaineProperty.SetIsResult();
            this.NbJoursOuvrablesSemaineProperty = new UbiProperty(this, "NbJoursOuvrablesSemaine", UbiInteger.Int32Domain, ((UbiProperty.Flags)(259L)));
            this.NbJoursOuvrablesSemaineProperty.SetIsResult();
            // Mandatory and not a result, so no SetIsResult follows. It has no stored companion.
            this.EntiteValideProperty = new UbiProperty(this, "EntiteValide", UbiBoolean.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.FormatCongesBulletinProperty = new UbiProperty(this, "FormatCongesBulletin", UbiCSharpEnum.Domain.MakeDomain(typeof(FormatCongesBulletinEnum), false), ((UbiProperty.Flags)(3L)));
            this.FormatCongesBulletinProperty.SetIsResult();
            this.FormatCongesBulletinStockeProperty = new UbiProperty(this, "FormatCongesBulletinStocke", UbiCSharpEnum.Domain.MakeDomain(typeof(FormatCongesBulletinEnum), true));
            this.EnvoiDUCSUrssafProperty = new UbiProperty(this, "EnvoiDUCSUrssaf", UbiBoolean.DefaultDomain, (UbiProperty.Flags.Mandatory));
            // The nine Controle result properties are created here in the same order as their
            // stored companions further down.
            this.ControleETAOrganismeSSProperty = new UbiProperty(this, "ControleETAOrganismeSS", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.ControleETAOrganismeSSProperty.SetIsResult();
            this.ControleETANoAffiliationProperty = new UbiProperty(this, "ControleETANoAffiliation", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.ControleETANoAffiliationProperty.SetIsResult();
            this.ControleETAEffectifProperty = new UbiProperty(this, "ControleETAEffectif", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.ControleETAEffectifProperty.SetIsResult();
            this.ControleETATauxContributionTransportProperty = new UbiProperty(this, "ControleETATauxContributionTransport", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.ControleETATauxContributionTransportProperty.SetIsResult();
            this.ControleETATauxATProperty = new UbiProperty(this, "ControleETATauxAT", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.ControleETATauxATProperty.SetIsResult();
            this.ControleSALTauxATProperty = new UbiProperty(this, "ControleSALTauxAT", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.ControleSALTauxATProperty.SetIsResult();
            this.ControleSALContratParticulierApprentisProperty = new UbiProperty(this, "ControleSALContratParticulierApprentis", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.ControleSALContratParticulierApprentisProperty.SetIsResult();
            this.ControleSALContratParticulierCIEProperty = new UbiProperty(this, "ControleSALContratParticulierCIE", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.ControleSALContratParticulierCIEProperty.SetIsResult();
            this.ControleSALProfilApprentisProperty = new UbiProperty(this, "ControleSALProfilApprentis", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.ControleSALProfilApprentisProperty.SetIsResult();
            this.ControleETAOrganismeSSStockeProperty = new UbiProperty(this, "ControleETAOrganismeSSStocke", UbiBoolean.NullableDomain);
            this.ControleETANoAffiliationStockeProperty = new UbiProperty(this, "ControleETANoAffiliationStocke", UbiBoolean.NullableDomain);
            this.ControleETAEffectifStockeProperty = new UbiProperty(this, "ControleETAEffectifStocke", UbiBoolean.NullableDomain);
            this.ControleETATauxContributionTransportStockeProperty = new UbiProperty(this, "ControleETATauxContributionTransportStocke", UbiBoolean.NullableDomain);
            this.ControleETATauxATStockeProperty = new UbiProperty(this, "ControleETATauxATStocke", UbiBoolean.NullableDomain);
            this.ControleSALTauxATStockeProperty = new UbiProperty(this, "ControleSALTauxATStocke", UbiBoolean.NullableDomain);
            this.ControleSALContratParticulierApprentisStockeProperty = new UbiProperty(this, "ControleSALContratParticulierApprentisStocke", UbiBoolean.NullableDomain);
            this.ControleSALContratParticulierCIEStockeProperty = new UbiProperty(this, "ControleSALContratParticulierCIEStocke", UbiBoolean.NullableDomain);
            this.ControleSALProfilApprentisStockeProperty = new UbiProperty(this, "ControleSALProfilApprentisStocke", UbiBoolean.NullableDomain);
            this.AccesDUCSRetraiteProperty = new UbiProperty(this, "AccesDUCSRetraite", UbiBoolean.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.EnvoiDUCSRetraiteProperty = new UbiProperty(this, "EnvoiDUCSRetraite", UbiBoolean.DefaultDomain, (UbiProperty.Flags.Mandatory));
            // String domain built from a length argument, a comparison mode, a character
            // constraint and two boolean arguments. The stored companion below repeats exactly the
            // same arguments.
            this.DIFOrganismeOPCAProperty = new UbiProperty(this, "DIFOrganismeOPCA", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Indiff, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags.Volatile));
            this.DIFOrganismeOPCAProperty.SetIsResult();
            this.DIFOrganismeOPCAStockeProperty = new UbiProperty(this, "DIFOrganismeOPCAStocke", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Indiff, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.PaiementDernierBulletinProperty = new UbiProperty(this, "PaiementDernierBulletin", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.PaiementDernierBulletinProperty.SetIsResult();
            this.PaiementDernierBulletinStockeProperty = new UbiProperty(this, "PaiementDernierBulletinStocke", UbiBoolean.NullableDomain);
            // Gives the nullable stored companion a default of false. This is the only explicit
            // default in the constructor.
            this.PaiementDernierBulletinStockeProperty.DefaultValue = false;
            // Non-nullable enum with the Mandatory flag and no result marking.
            this.EcheanceExigibiliteDSNProperty = new UbiProperty(this, "EcheanceExigibiliteDSN", UbiCSharpEnum.Domain.MakeDomain(typeof(EcheanceExigibiliteDSNEnum), false), (UbiProperty.Flags.Mandatory));
            // Created before its result property, the reverse of the other pairs. Each constructor
            // call is independent, so the order does not change either descriptor.
            this.EnvoiBulletinParMailStockeProperty = new UbiProperty(this, "EnvoiBulletinParMailStocke", UbiBoolean.NullableDomain);
            this.EnvoiBulletinParMailProperty = new UbiProperty(this, "EnvoiBulletinParMail", UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(3L)));
            this.EnvoiBulletinParMailProperty.SetIsResult();
            // The domain is a thunk naming the target interface as a string, so that type is
            // looked up later rather than needed here. The index expression selects a collective
            // agreement by primary key using IdConventionCollectivePrincipale, and the ReadOnly
            // flag means this reference is not set directly.
            this.ConventionCollectivePrincipaleProperty = new UbiProperty(this, "ConventionCollectivePrincipale", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.InfosGlobales.IConventionCollective"), "IConventionCollective.IdxPrimaryKey(IdConventionCollectivePrincipale)", (UbiProperty.Flags.ReadOnly));
            // Runs after the property at 219 has been created and assigned, since it writes to
            // that descriptor. It links it by thunk to InstanceId on IPaieTransactable within this
            // model's world.
            this.IdConventionCollectivePrincipaleProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[] {
                    new Valdera.Kernel.Meta.UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            // Every model built through this constructor, including derived ones, maps to the
            // "Parametres" table unless a derived constructor overwrites TableName afterwards.
            this.TableName = "Parametres";
            // Turns off the factory patcher for this model.
            this.CanHaveFactoryPatcher = false;
            // Called last, so the hook sees every property descriptor and the table settings
            // already in place.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Returns a typed list by casting the untyped result of the base NewCollection.
        /// </summary>
        public UbiList<AlteTra.Model.Outils.IParametres> NewCollection()
        {
            // An explicit cast, so an InvalidCastException is thrown if the base returns any
            // collection that is not a UbiList<IParametres>.
            return ((UbiList<AlteTra.Model.Outils.IParametres>)(base.NewCollection()));
        }   
        
        /// <summary>
        /// Overrides collection creation so the lists built for this model are typed to
        /// IParametres. All arguments are forwarded unchanged.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Passes this model as the list's owner along with the contents, sort expressions,
            // sort bits, restricting values and read-only flag.
            return new UbiList<AlteTra.Model.Outils.IParametres>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }        
        
        /// <summary>
        /// The key returned here is the interface's full name, the same string that thunks
        /// elsewhere use to name model types.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Must stay in step with the namespace and interface name. Changing one without the
            // other makes the key point at a different type name.
            return "AlteTra.Model.Outils.IParametres";
        }
        
        /// <summary>
        /// ResourceManager for strings loaded from the project csproj file.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Resource strings for this model are read from OutilsBaseStrings rather than from a
            // resource set specific to Parametres.
            return OutilsBaseStrings.ResourceManager;
        }
        
        /// <summary>
        /// Constructor User Code... this method is called at the end of the constructor
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
