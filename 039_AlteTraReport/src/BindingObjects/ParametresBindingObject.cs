/*
 * Exposes a payroll parameter object, held as the binding's transactable, to the report
 * data-binding layer as flat, bindable properties. Each getter reads through ParametresInstance
 * with null-conditional access, so a binding with no parameter object returns the type's default:
 * false, zero, the zero enum value, an empty string or null. Each setter writes straight through
 * with no such guard, so writing needs a bound IParametres. Enum properties have a LocalizedLabel
 * companion computed from the current value, and most settings have a nullable "Stocke" twin
 * passed through as is. The static factories choose a concrete subclass by testing the parameter
 * object's class against four parameter interfaces in a fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Outils;
using AlteTra.Model.Paiements;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    #region ParametresBindingObject
    [Serializable]
    [UbiDataBindingManagerType(typeof(ParametresBindingManager))]
    [UbiDataBindingFactoryName("IParametres")]
    public abstract class ParametresBindingObject : PaieDataBindingObject
    {
        #region Constructors
        /// <summary>
        /// Protected, so instances come from a subclass, in this code through
        /// NewConcreteParametresBindingObject, which picks the subclass from the runtime class of
        /// the parameter object.
        /// </summary>
        protected ParametresBindingObject()
        {
        }
        #endregion Constructors

        #region Model object properties

        #region Autres
        /// <summary>
        /// The 'as' cast yields null both when no transactable is set and when it is not an
        /// IParametres; every getter below relies on this null to fall back to a default instead of
        /// throwing.
        /// </summary>
        public IParametres ParametresInstance { get { return Transactable as IParametres; } }

        #region CalculDecalageDesactive
        public bool CalculDecalageDesactive 
        { 
            // With no bound instance the null-conditional read gives a null bool?, and the
            // coalesce turns it into false, so a report shows false rather than failing.
            get { return ParametresInstance?.CalculDecalageDesactive ?? default(bool); } 
            // No null check here: assigning while ParametresInstance is null dereferences null, so
            // a value can only be written once an IParametres is bound.
            set { ParametresInstance.CalculDecalageDesactive = value; } 
        }
        #endregion

        #region CalculDecalageDesactiveStocke
        /// <summary>
        /// Nullable twin of CalculDecalageDesactive, returned without a fallback, so null means
        /// either nothing is stored or nothing is bound; callers cannot tell these two cases apart.
        /// </summary>
        public bool? CalculDecalageDesactiveStocke 
        { 
            get { return ParametresInstance?.CalculDecalageDesactiveStocke; } 
            set { ParametresInstance.CalculDecalageDesactiveStocke = value; } 
        }
        #endregion

        #region ModePaiement
        public ModePaiementEnum ModePaiement 
        { 
            // Falls back to default(ModePaiementEnum), the enum's zero value, when no instance is
            // bound; that value need not match any declared member.
            get { return ParametresInstance?.ModePaiement ?? default(ModePaiementEnum); } 
            set { ParametresInstance.ModePaiement = value; } 
        }
        /// <summary>
        /// Computed on each read from ModePaiement, so with no instance it gives the label for the
        /// zero enum value rather than an empty string.
        /// </summary>
        public string ModePaiementLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(ModePaiement); } }
        #endregion

        #region ModePaiementStocke
        public ModePaiementEnum? ModePaiementStocke 
        { 
            // Keeps null instead of coalescing, unlike ModePaiement, so a missing stored value is
            // not read as the zero enum value.
            get { return ParametresInstance?.ModePaiementStocke; } 
            set { ParametresInstance.ModePaiementStocke = value; } 
        }
        /// <summary>
        /// Passes the nullable value straight to GetEnumLabel, including null when nothing is
        /// stored or nothing is bound.
        /// </summary>
        public string ModePaiementStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(ModePaiementStocke); } }
        #endregion

        #region PaiementPeriodicite
        public PeriodiciteMensuelleEnum PaiementPeriodicite 
        { 
            // Same pattern as ModePaiement: the zero value of PeriodiciteMensuelleEnum when
            // unbound, otherwise the model's value.
            get { return ParametresInstance?.PaiementPeriodicite ?? default(PeriodiciteMensuelleEnum); } 
            set { ParametresInstance.PaiementPeriodicite = value; } 
        }
        public string PaiementPeriodiciteLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(PaiementPeriodicite); } }
        #endregion

        #region PaiementPeriodiciteStockee
        public PeriodiciteMensuelleEnum? PaiementPeriodiciteStockee 
        { 
            // The nullable twin keeps null, so a report can tell a periodicity that was never
            // stored from one stored as the zero value.
            get { return ParametresInstance?.PaiementPeriodiciteStockee; } 
            set { ParametresInstance.PaiementPeriodiciteStockee = value; } 
        }
        public string PaiementPeriodiciteStockeeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(PaiementPeriodiciteStockee); } }
        #endregion

        #region PaiementJours
        public int PaiementJours 
        { 
            // Returns 0 when unbound, which is the same as a stored day count of zero; the
            // PaiementJoursStockes twin keeps that difference.
            get { return ParametresInstance?.PaiementJours ?? default(int); } 
            set { ParametresInstance.PaiementJours = value; } 
        }
        #endregion

        #region PaiementJoursStockes
        public int? PaiementJoursStockes 
        { 
            // A null here means no stored day count or no bound instance; neither is turned into
            // 0.
            get { return ParametresInstance?.PaiementJoursStockes; } 
            set { ParametresInstance.PaiementJoursStockes = value; } 
        }
        #endregion

        #region MoisConges
        public MoisEnum MoisConges 
        { 
            // The month used for paid leave; falls back to the zero value of MoisEnum when no
            // instance is bound.
            get { return ParametresInstance?.MoisConges ?? default(MoisEnum); } 
            set { ParametresInstance.MoisConges = value; } 
        }
        public string MoisCongesLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(MoisConges); } }
        #endregion
        
        #region MoisCongesStocke
        public MoisEnum? MoisCongesStocke 
        { 
            get { return ParametresInstance?.MoisCongesStocke; } 
            set { ParametresInstance.MoisCongesStocke = value; } 
        }
        /// <summary>
        /// Label of the nullable stored month; null is passed through to GetEnumLabel unchanged.
        /// </summary>
        public string MoisCongesStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(MoisCongesStocke); } }
        #endregion

        #region TravailLundi
        /// <summary>
        /// The seven weekday properties from here to TravailDimanche share one shape: a
        /// JourOuvertEnum value with a zero-value fallback and a label read from the same property.
        /// </summary>
        public JourOuvertEnum TravailLundi 
        { 
            get { return ParametresInstance?.TravailLundi ?? default(JourOuvertEnum); } 
            set { ParametresInstance.TravailLundi = value; } 
        }
        public string TravailLundiLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailLundi); } }
        #endregion

        #region TravailMardi
        public JourOuvertEnum TravailMardi 
        { 
            get { return ParametresInstance?.TravailMardi ?? default(JourOuvertEnum); } 
            set { ParametresInstance.TravailMardi = value; } 
        }
        public string TravailMardiLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailMardi); } }
        #endregion

        #region TravailMercredi
        public JourOuvertEnum TravailMercredi 
        { 
            get { return ParametresInstance?.TravailMercredi ?? default(JourOuvertEnum); } 
            set { ParametresInstance.TravailMercredi = value; } 
        }
        public string TravailMercrediLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailMercredi); } }
        #endregion

        #region TravailJeudi
        public JourOuvertEnum TravailJeudi 
        { 
            get { return ParametresInstance?.TravailJeudi ?? default(JourOuvertEnum); } 
            set { ParametresInstance.TravailJeudi = value; } 
        }
        public string TravailJeudiLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailJeudi); } }
        #endregion

        #region TravailVendredi
        public JourOuvertEnum TravailVendredi 
        { 
            get { return ParametresInstance?.TravailVendredi ?? default(JourOuvertEnum); } 
            set { ParametresInstance.TravailVendredi = value; } 
        }
        public string TravailVendrediLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailVendredi); } }
        #endregion

        #region TravailSamedi
        public JourOuvertEnum TravailSamedi 
        { 
            get { return ParametresInstance?.TravailSamedi ?? default(JourOuvertEnum); } 
            set { ParametresInstance.TravailSamedi = value; } 
        }
        public string TravailSamediLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailSamedi); } }
        #endregion

        #region TravailDimanche
        public JourOuvertEnum TravailDimanche 
        { 
            get { return ParametresInstance?.TravailDimanche ?? default(JourOuvertEnum); } 
            set { ParametresInstance.TravailDimanche = value; } 
        }
        public string TravailDimancheLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailDimanche); } }
        #endregion

        #region TravailDimancheStocke
        /// <summary>
        /// The seven nullable day twins start here, with Sunday first and then Monday to Saturday;
        /// their order in the class has no effect on binding by name.
        /// </summary>
        public JourOuvertEnum? TravailDimancheStocke 
        { 
            get { return ParametresInstance?.TravailDimancheStocke; } 
            set { ParametresInstance.TravailDimancheStocke = value; } 
        }
        public string TravailDimancheStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailDimancheStocke); } }
        #endregion

        #region TravailLundiStocke
        public JourOuvertEnum? TravailLundiStocke 
        { 
            // Returns null rather than a default, so an unstored Monday setting is not confused
            // with the zero JourOuvertEnum value.
            get { return ParametresInstance?.TravailLundiStocke; } 
            set { ParametresInstance.TravailLundiStocke = value; } 
        }
        public string TravailLundiStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailLundiStocke); } }
        #endregion

        #region TravailMardiStocke
        public JourOuvertEnum? TravailMardiStocke 
        { 
            get { return ParametresInstance?.TravailMardiStocke; } 
            set { ParametresInstance.TravailMardiStocke = value; } 
        }
        public string TravailMardiStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailMardiStocke); } }
        #endregion

        #region TravailMercrediStocke
        public JourOuvertEnum? TravailMercrediStocke 
        { 
            get { return ParametresInstance?.TravailMercrediStocke; } 
            set { ParametresInstance.TravailMercrediStocke = value; } 
        }
        public string TravailMercrediStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailMercrediStocke); } }
        #endregion

        #region TravailJeudiStocke
        public JourOuvertEnum? TravailJeudiStocke 
        { 
            get { return ParametresInstance?.TravailJeudiStocke; } 
            set { ParametresInstance.TravailJeudiStocke = value; } 
        }
        public string TravailJeudiStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailJeudiStocke); } }
        #endregion

        #region TravailVendrediStocke
        public JourOuvertEnum? TravailVendrediStocke 
        { 
            get { return ParametresInstance?.TravailVendrediStocke; } 
            set { ParametresInstance.TravailVendrediStocke = value; } 
        }
        public string TravailVendrediStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailVendrediStocke); } }
        #endregion

        #region TravailSamediStocke
        public JourOuvertEnum? TravailSamediStocke 
        { 
            get { return ParametresInstance?.TravailSamediStocke; } 
            set { ParametresInstance.TravailSamediStocke = value; } 
        }
        public string TravailSamediStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(TravailSamediStocke); } }
        #endregion

        #region CalendrierJoursOuvres
        /// <summary>
        /// Read-only: the calendar object comes from the model and is null when no instance is
        /// bound, so report code must check it for null before use.
        /// </summary>
        public UbiCalendar CalendrierJoursOuvres 
        { 
            get { return ParametresInstance?.CalendrierJoursOuvres; } 
        }
        #endregion

        #region CalendrierJoursOuvrables
        public UbiCalendar CalendrierJoursOuvrables 
        { 
            // Same read-only, null-when-unbound pattern as CalendrierJoursOuvres.
            get { return ParametresInstance?.CalendrierJoursOuvrables; } 
        }
        #endregion

        #region CalendrierJoursFeries
        public UbiCalendar CalendrierJoursFeries 
        { 
            // Same read-only, null-when-unbound pattern; no setter exists for any of the three
            // calendars here.
            get { return ParametresInstance?.CalendrierJoursFeries; } 
        }
        #endregion

        #region NbHeuresTravailleesJour
        public decimal NbHeuresTravailleesJour 
        { 
            // Daily hours as a decimal, 0m when unbound; for example, a stored 7.5 passes through
            // as 7.5 with no rounding in this layer.
            get { return ParametresInstance?.NbHeuresTravailleesJour ?? default(decimal); } 
            set { ParametresInstance.NbHeuresTravailleesJour = value; } 
        }
        #endregion

        #region NbHeuresTravailleesJourStocke
        public decimal? NbHeuresTravailleesJourStocke 
        { 
            // Nullable twin of NbHeuresTravailleesJour with no fallback, so null is kept as "not
            // stored" or "not bound".
            get { return ParametresInstance?.NbHeuresTravailleesJourStocke; } 
            set { ParametresInstance.NbHeuresTravailleesJourStocke = value; } 
        }
        #endregion

        #region CalculCongesPayes
        public CalculCongesPayesEnum CalculCongesPayes 
        { 
            // Falls back to the zero value of CalculCongesPayesEnum when no instance is bound.
            get { return ParametresInstance?.CalculCongesPayes ?? default(CalculCongesPayesEnum); } 
            set { ParametresInstance.CalculCongesPayes = value; } 
        }
        public string CalculCongesPayesLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(CalculCongesPayes); } }
        #endregion

        #region CalculCongesPayesStocke
        public CalculCongesPayesEnum? CalculCongesPayesStocke 
        { 
            get { return ParametresInstance?.CalculCongesPayesStocke; } 
            set { ParametresInstance.CalculCongesPayesStocke = value; } 
        }
        /// <summary>
        /// The label is built from the nullable stored value, so it may be asked for with null.
        /// </summary>
        public string CalculCongesPayesStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(CalculCongesPayesStocke); } }
        #endregion

        #region IdConventionCollectivePrincipale
        /// <summary>
        /// Unlike most non-"Stocke" settings, this identifier is itself nullable and has no default
        /// fallback, so null can mean no principal agreement as well as no bound instance.
        /// </summary>
        public Guid? IdConventionCollectivePrincipale 
        { 
            get { return ParametresInstance?.IdConventionCollectivePrincipale; } 
            set { ParametresInstance.IdConventionCollectivePrincipale = value; } 
        }
        #endregion
 
        #region IdConventionCollectivePrincipaleStockee
        /// <summary>
        /// Stored counterpart of the principal agreement identifier, passed through as is, null
        /// included.
        /// </summary>
        public Guid? IdConventionCollectivePrincipaleStockee 
        { 
            get { return ParametresInstance?.IdConventionCollectivePrincipaleStockee; } 
            set { ParametresInstance.IdConventionCollectivePrincipaleStockee = value; } 
        }
        #endregion

        #region DecalagePaie
        public bool DecalagePaie 
        { 
            // Read-only here: a report can read the value, but this binding object offers no way
            // to change it.
            get { return ParametresInstance?.DecalagePaie ?? default(bool); } 
        }
        #endregion

        #region NbJoursOuvresSemaine
        public int NbJoursOuvresSemaine 
        { 
            // Read-only count, 0 when unbound, so callers that divide by it need to handle zero.
            get { return ParametresInstance?.NbJoursOuvresSemaine ?? default(int); } 
        }
        #endregion

        #region NbJoursOuvrablesSemaine
        public int NbJoursOuvrablesSemaine 
        { 
            // Read-only count with the same zero fallback and the same care needed before dividing
            // by it.
            get { return ParametresInstance?.NbJoursOuvrablesSemaine ?? default(int); } 
        }
        #endregion

        #region EntiteValide
        public bool EntiteValide 
        { 
            // Readable and writable; false when unbound, so an unbound binding reads as not valid.
            get { return ParametresInstance?.EntiteValide ?? default(bool); } 
            set { ParametresInstance.EntiteValide = value; } 
        }
        #endregion

        #region FormatCongesBulletin
        public FormatCongesBulletinEnum FormatCongesBulletin 
        { 
            // Falls back to the zero value of FormatCongesBulletinEnum; its label follows the same
            // value.
            get { return ParametresInstance?.FormatCongesBulletin ?? default(FormatCongesBulletinEnum); } 
            set { ParametresInstance.FormatCongesBulletin = value; } 
        }
        public string FormatCongesBulletinLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(FormatCongesBulletin); } }
        #endregion

        #region FormatCongesBulletinStocke
        public FormatCongesBulletinEnum? FormatCongesBulletinStocke 
        { 
            // Nullable stored format with no fallback, so null stays distinct from the zero enum
            // value.
            get { return ParametresInstance?.FormatCongesBulletinStocke; } 
            set { ParametresInstance.FormatCongesBulletinStocke = value; } 
        }
        public string FormatCongesBulletinStockeLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(FormatCongesBulletinStocke); } }
        #endregion

        #region EnvoiDUCSUrssaf
        public bool EnvoiDUCSUrssaf 
        { 
            // Boolean switch read as false when no instance is bound; the setter needs an instance
            // like every other setter.
            get { return ParametresInstance?.EnvoiDUCSUrssaf ?? default(bool); } 
            set { ParametresInstance.EnvoiDUCSUrssaf = value; } 
        }
        #endregion

        #region ControleETAOrganismeSS
        /// <summary>
        /// The nine control flags from here to ControleSALProfilApprentis each read as false when
        /// unbound and write through without a null check.
        /// </summary>
        public bool ControleETAOrganismeSS 
        { 
            get { return ParametresInstance?.ControleETAOrganismeSS ?? default(bool); } 
            set { ParametresInstance.ControleETAOrganismeSS = value; } 
        }
        #endregion

        #region ControleETANoAffiliation
        public bool ControleETANoAffiliation 
        { 
            get { return ParametresInstance?.ControleETANoAffiliation ?? default(bool); } 
            set { ParametresInstance.ControleETANoAffiliation = value; } 
        }
        #endregion

        #region ControleETAEffectif
        public bool ControleETAEffectif 
        { 
            get { return ParametresInstance?.ControleETAEffectif ?? default(bool); } 
            set { ParametresInstance.ControleETAEffectif = value; } 
        }
        #endregion

        #region ControleETATauxContributionTransport
        public bool ControleETATauxContributionTransport 
        { 
            get { return ParametresInstance?.ControleETATauxContributionTransport ?? default(bool); } 
            set { ParametresInstance.ControleETATauxContributionTransport = value; } 
        }
        #endregion

        #region ControleETATauxAT
        public bool ControleETATauxAT 
        { 
            get { return ParametresInstance?.ControleETATauxAT ?? default(bool); } 
            set { ParametresInstance.ControleETATauxAT = value; } 
        }
        #endregion

        #region ControleSALTauxAT
        public bool ControleSALTauxAT 
        { 
            get { return ParametresInstance?.ControleSALTauxAT ?? default(bool); } 
            set { ParametresInstance.ControleSALTauxAT = value; } 
        }
        #endregion

        #region ControleSALContratParticulierApprentis
        public bool ControleSALContratParticulierApprentis 
        { 
            get { return ParametresInstance?.ControleSALContratParticulierApprentis ?? default(bool); } 
            set { ParametresInstance.ControleSALContratParticulierApprentis = value; } 
        }
        #endregion

        #region ControleSALContratParticulierCIE
        public bool ControleSALContratParticulierCIE 
        { 
            get { return ParametresInstance?.ControleSALContratParticulierCIE ?? default(bool); } 
            set { ParametresInstance.ControleSALContratParticulierCIE = value; } 
        }
        #endregion

        #region ControleSALProfilApprentis
        public bool ControleSALProfilApprentis 
        { 
            get { return ParametresInstance?.ControleSALProfilApprentis ?? default(bool); } 
            set { ParametresInstance.ControleSALProfilApprentis = value; } 
        }
        #endregion

        #region ControleETAOrganismeSSStocke
        /// <summary>
        /// The nine nullable control twins start here; each keeps null, so an unstored flag is not
        /// shown as false.
        /// </summary>
        public bool? ControleETAOrganismeSSStocke 
        { 
            get { return ParametresInstance?.ControleETAOrganismeSSStocke; } 
            set { ParametresInstance.ControleETAOrganismeSSStocke = value; } 
        }
        #endregion

        #region ControleETANoAffiliationStocke
        public bool? ControleETANoAffiliationStocke 
        { 
            get { return ParametresInstance?.ControleETANoAffiliationStocke; } 
            set { ParametresInstance.ControleETANoAffiliationStocke = value; } 
        }
        #endregion

        #region ControleETAEffectifStocke
        public bool? ControleETAEffectifStocke 
        { 
            get { return ParametresInstance?.ControleETAEffectifStocke; } 
            set { ParametresInstance.ControleETAEffectifStocke = value; } 
        }
        #endregion

        #region ControleETATauxContributionTransportStocke
        public bool? ControleETATauxContributionTransportStocke 
        { 
            get { return ParametresInstance?.ControleETATauxContributionTransportStocke; } 
            set { ParametresInstance.ControleETATauxContributionTransportStocke = value; } 
        }
        #endregion

        #region ControleETATauxATStocke
        public bool? ControleETATauxATStocke 
        { 
            get { return ParametresInstance?.ControleETATauxATStocke; } 
            set { ParametresInstance.ControleETATauxATStocke = value; } 
        }
        #endregion

        #region ControleSALTauxATStocke
        public bool? ControleSALTauxATStocke 
        { 
            get { return ParametresInstance?.ControleSALTauxATStocke; } 
            set { ParametresInstance.ControleSALTauxATStocke = value; } 
        }
        #endregion

        #region ControleSALContratParticulierApprentisStocke
        public bool? ControleSALContratParticulierApprentisStocke 
        { 
            get { return ParametresInstance?.ControleSALContratParticulierApprentisStocke; } 
            set { ParametresInstance.ControleSALContratParticulierApprentisStocke = value; } 
        }
        #endregion

        #region ControleSALContratParticulierCIEStocke
        public bool? ControleSALContratParticulierCIEStocke 
        { 
            get { return ParametresInstance?.ControleSALContratParticulierCIEStocke; } 
            set { ParametresInstance.ControleSALContratParticulierCIEStocke = value; } 
        }
        #endregion

        #region ControleSALProfilApprentisStocke
        public bool? ControleSALProfilApprentisStocke 
        { 
            get { return ParametresInstance?.ControleSALProfilApprentisStocke; } 
            set { ParametresInstance.ControleSALProfilApprentisStocke = value; } 
        }
        #endregion

        #region AccesDUCSRetraite
        public bool AccesDUCSRetraite 
        { 
            // Read as false when unbound; written straight through to the model.
            get { return ParametresInstance?.AccesDUCSRetraite ?? default(bool); } 
            set { ParametresInstance.AccesDUCSRetraite = value; } 
        }
        #endregion

        #region EnvoiDUCSRetraite
        public bool EnvoiDUCSRetraite 
        { 
            // Same boolean pattern as AccesDUCSRetraite: false when unbound, unguarded setter.
            get { return ParametresInstance?.EnvoiDUCSRetraite ?? default(bool); } 
            set { ParametresInstance.EnvoiDUCSRetraite = value; } 
        }
        #endregion

        #region DIFOrganismeOPCA
        public string DIFOrganismeOPCA 
        { 
            // A string setting that falls back to an empty string, so bound controls never receive
            // null whether the instance or the stored value is missing.
            get { return ParametresInstance?.DIFOrganismeOPCA ?? ""; } 
            set { ParametresInstance.DIFOrganismeOPCA = value; } 
        }
        #endregion

        #region DIFOrganismeOPCAStocke
        public string DIFOrganismeOPCAStocke 
        { 
            // Unlike the other "Stocke" twins, this one maps null to an empty string, so a stored
            // null, an unbound instance and an empty stored string all read the same.
            get { return ParametresInstance?.DIFOrganismeOPCAStocke ?? ""; } 
            set { ParametresInstance.DIFOrganismeOPCAStocke = value; } 
        }
        #endregion

        #region PaiementDernierBulletin
        public bool PaiementDernierBulletin 
        { 
            // False when unbound; its nullable twin below keeps the difference between false and
            // not stored.
            get { return ParametresInstance?.PaiementDernierBulletin ?? default(bool); } 
            set { ParametresInstance.PaiementDernierBulletin = value; } 
        }
        #endregion

        #region PaiementDernierBulletinStocke
        public bool? PaiementDernierBulletinStocke 
        { 
            get { return ParametresInstance?.PaiementDernierBulletinStocke; } 
            set { ParametresInstance.PaiementDernierBulletinStocke = value; } 
        }
        #endregion

        #region EcheanceExigibiliteDSN
        public EcheanceExigibiliteDSNEnum EcheanceExigibiliteDSN 
        { 
            // Falls back to the zero value of EcheanceExigibiliteDSNEnum; no nullable twin exists
            // for this setting in this class.
            get { return ParametresInstance?.EcheanceExigibiliteDSN ?? default(EcheanceExigibiliteDSNEnum); } 
            set { ParametresInstance.EcheanceExigibiliteDSN = value; } 
        }
        public string EcheanceExigibiliteDSNLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(EcheanceExigibiliteDSN); } }
        #endregion

        #region EnvoiBulletinParMailStocke
        public bool? EnvoiBulletinParMailStocke 
        { 
            // Nullable twin with no fallback, returned as null when nothing is stored or nothing
            // is bound.
            get { return ParametresInstance?.EnvoiBulletinParMailStocke; } 
            set { ParametresInstance.EnvoiBulletinParMailStocke = value; } 
        }
        #endregion

        #region EnvoiBulletinParMail
        public bool EnvoiBulletinParMail 
        { 
            // Reads as false when unbound; assigning writes directly to the model instance.
            get { return ParametresInstance?.EnvoiBulletinParMail ?? default(bool); } 
            set { ParametresInstance.EnvoiBulletinParMail = value; } 
        }
        #endregion

        #region ConventionCollectivePrincipale
        /// <summary>
        /// Creation callback for the link property: it builds a wrapper around a brand-new business
        /// object from CreateObject. It is only handed over as a delegate and is not called by the
        /// getter itself.
        /// </summary>
        private ConventionCollectiveBindingObject NewConventionCollectivePrincipale()
        {
            var BindingObject = new ConventionCollectiveBindingObject();
            BindingObject.SetBusinessObject(BindingObject.CreateObject());
            return BindingObject;
        }

        public UbiDataBindingLinkProperty<ConventionCollectiveBindingObject> ConventionCollectivePrincipale
        {
            get
            {
                // A new link collection is built on every read, so changes to one returned
                // instance do not appear in the next read.
                var Result = new UbiDataBindingLinkProperty<ConventionCollectiveBindingObject>(NewConventionCollectivePrincipale);
                // Null both when nothing is bound and when no principal agreement is linked;
                // either way the collection is returned empty.
                var Linked = ParametresInstance?.ConventionCollectivePrincipale;
                if (Linked != null)
                {
                    // Wraps the existing linked model object rather than a new one, so the
                    // collection holds zero or one item that points at the live agreement.
                    var BindingObject = new ConventionCollectiveBindingObject();
                    BindingObject.SetBusinessObject(Linked);
                    Result.Add(BindingObject);
                }
                return Result;
            }
        }


        #endregion

        #endregion
        #endregion Model object properties

        #region Data binding implementation

        /// <summary>
        /// Always throws UbiException: lookup by a key dictionary is not supported for this binding
        /// type, whatever the keys contain.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            throw new UbiException("Invalid call to ParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Short-circuit order matters: the cast runs only when the key is present, so a
            // dictionary without "InstanceId" returns false. A value that is not a boxed Guid
            // makes the cast throw. Example: {"InstanceId": g} with g equal to InstanceId returns
            // true.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == InstanceId);
        }
        /// <summary>
        /// The checks run in order and the first matching interface wins, so a class that
        /// implements both ISocieteParametres and IBulletinParametres gets a
        /// SocieteParametresBindingObject. A class matching none of the four throws UbiException
        /// with the class name. The returned object has no business object set yet.
        /// </summary>
        public static ParametresBindingObject NewConcreteParametresBindingObject(UbiClass cls)
        {
            if (typeof(ISocieteParametres).IsAssignableFrom(cls.Type))
            {
                return new SocieteParametresBindingObject();
            }
            else if (typeof(IEtablissementParametres).IsAssignableFrom(cls.Type))
            {
                return new EtablissementParametresBindingObject();
            }
            else if (typeof(ISalariePosteParametres).IsAssignableFrom(cls.Type))
            {
                return new SalariePosteParametresBindingObject();
            }
            else if (typeof(IBulletinParametres).IsAssignableFrom(cls.Type))
            {
                return new BulletinParametresBindingObject();
            }
            throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
        }
        public static ParametresBindingObject NewConcreteBindingObject(IParametres parametres)
        {
            // Gets the class of the given instance from GetFactory and delegates to the type-based
            // factory. The result is a new, empty subclass instance that the caller must bind, for
            // example through SetBusinessObject as ConventionCollectivePrincipale does.
            return NewConcreteParametresBindingObject(parametres.GetFactory());
        }

        #endregion Data binding implementation
    }
    #endregion ParametresBindingObject
}
