/*
 * Holds payroll settings whose values mostly resolve through a chain: a value stored on this
 * object wins, otherwise the same property of an ancestor settings object is read, otherwise a
 * company default from ValeursDefaut. Each public property pairs with a nullable "Stocke" property
 * bound to a model UbiProperty, where null means "inherit", and the Reinitialise methods set that
 * stored value back to null. The nested Factory and FactoryContext register, once per model, a
 * before-set handler, a pre-update action, a mandatory-field rule and two enum filters that call
 * back into this class. Working-day calendars are built in layers: public holidays are removed
 * first, then closed weekdays, then workable but unworked weekdays. Each layer is cached only
 * during server processing.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Parametres;
using AlteTra.Model.Paiements;
using AlteTra.Model.Salaries;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Outils;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.DateTime;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.PlanPaie;
using AlteTra.Velnefen.Dossier;
using AlteTra.Velnefen.Salaries;
using System.Collections.Generic;

namespace AlteTra.Velnefen.Outils
{
  /// <summary>
  /// Classe représentant les objects Velnefen <b>'Parametres'</b>.
  /// </summary>
  [Serializable()]
  public abstract class ParametresObject : PaieObject, IParametres, ILogHistoryValueProvider
  {


    #region FACTORY CLASS
    /// <summary>
    /// 'Factory' pour instancier un objet des classes concrêtes.
    /// </summary>
    [Serializable()]
    public class Factory : ParametresModel
    {

#region FACTORYCONTEXT CLASS
      /// <summary>
      /// Model-level context shared by all instances of a model. Its constructor wires hooks whose
      /// delegates receive the instance as an untyped transactable and cast it back to
      /// ParametresObject, so they only work for instances of this class hierarchy.
      /// </summary>
      public abstract class FactoryContext : PaieObject.Factory.FactoryContext
      {

        #region CONSTRUCTORS

        /// <summary>
        /// Constructeur protégé initialisant le context du Factory.
        /// </summary>
        /// <param name="model">Model associé à cette patte (layer).</param>
        protected FactoryContext(ParametresModel model) : base(model)
        {

          // Evénements
          model.IdConventionCollectivePrincipaleStockeeProperty.OnBeforeSet += new UbiProperty.OnBeforeSetHandler(delegate(UbiTransactable instance, object newValue) { ((ParametresObject)instance).OnBeforeSetIdConventionCollectivePrincipaleStockee(newValue); });

          // Runs after the before-set subscription so that all hooks are in place before the
          // context is used. It registers the rules and filters that drive validation and the enum
          // choices shown for binding.
          FactoryContextConstructorUserCode();

        }

        #endregion
        #region ACCESSORS

        /// <summary>
        /// Hides the base Model with a typed version. The cast holds because the only constructor
        /// takes a ParametresModel and passes it to the base.
        /// </summary>
        public new ParametresModel Model
        {
          get { return (ParametresModel)base.Model; }
        }
        #endregion

        #region CONSTRUCTORUSERCODE
        /// <summary>
        /// Registers an object-level action, a mandatory rule keyed on the name of the resolved
        /// convention id property rather than the stored one, and filters for the month and
        /// periodicity enums. Each delegate is a private adapter in this context.
        /// </summary>
        private void FactoryContextConstructorUserCode()
        {
            AjouteRegleObjet(ReglesObjet.Action, new RegleMethodeDelegate(ActionsAvantMiseAJour));

            // The rule is attached to IdConventionCollectivePrincipale, so it is evaluated against
            // the resolved value, which may come from an ancestor.
            AjouteReglePropriete(ReglesPropriete.Obligatoire, Model.IdConventionCollectivePrincipaleProperty.Name, new RegleMethodeDelegate(ConventionCollectivePrincipaleObligatoire));
            AjouteFiltreEnum(Model.MoisCongesProperty.Name, new FiltreEnumMethodDelegate(FiltreMoisConges));
            AjouteFiltreEnum(Model.PaiementPeriodiciteProperty.Name, new FiltreEnumMethodDelegate(FiltrePeriodicite));
        }
        #endregion


        #region INVARIANTS

        /// <summary>
        /// Adapter from the rule signature to the instance method. The instance method returns true
        /// without adding to errorContainer, so this rule never reports a missing convention.
        /// </summary>
        private bool ConventionCollectivePrincipaleObligatoire(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
        {
          return ((ParametresObject)paieInstance).ConventionCollectivePrincipaleObligatoire(errorContainer);
        }

        /// <summary>
        /// Adapter for the object-level action rule. The real work, including writes to company
        /// settings, happens in the instance method ActionsAvantMiseAJour.
        /// </summary>
        private bool ActionsAvantMiseAJour(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
        {
          return ((ParametresObject)paieInstance).ActionsAvantMiseAJour(errorContainer);
        }

        #endregion
        #region FILTRES  
       
        /// <summary>
        /// Adapter for the month filter. The list does not depend on instance state, but the call
        /// still goes through the instance.
        /// </summary>
        private UbiEnumDataSource FiltreMoisConges(IPaieTransactable paieInstance)
        {
          return ((ParametresObject)paieInstance).FiltreMoisConges();
        }

        /// <summary>
        /// Limits the choices offered for PaiementPeriodicite to three values, Mois, Quinzaine and
        /// Semaine, in that order. A new list is built on every call, and the instance argument is
        /// not used.
        /// </summary>
        private UbiEnumDataSource FiltrePeriodicite(IPaieTransactable paieInstance)
        {
          // Cette liste est une instance de la classe UbiEnumDataSource.
          UbiEnumDataSource list = new UbiEnumDataSource();

          list.AddEnum(PeriodiciteMensuelleEnum.Mois);
          list.AddEnum(PeriodiciteMensuelleEnum.Quinzaine);
          list.AddEnum(PeriodiciteMensuelleEnum.Semaine);

          return list;
        }

        #endregion
      }
      #endregion



      #region CONSTRUCTORS
      /// <summary>
      /// Constructeur interne.
      /// </summary>
      /// <param name="model">Model associé à cette classe.</param>
      internal Factory(PaieModel model)
        : base(model, typeof(ParametresObject))
      {
      }
      #endregion

      #region NEWINSTANCE
      /// <summary>
      /// Méthode pour créer une instance de la classe brute.
      /// </summary>
      /// <param name="mainManager">Manager de l'objet que l'instance est sensée manager (remplacé par une reference lors d'un ajout dans une collection).</param>
      /// <returns>Une instance de la classe brute.</returns>
      public override UbiBaseObject NewInstance(UbiMainManager mainManager)
      {
        // The class is abstract, so this factory refuses to create raw instances. Concrete
        // settings types must supply their own factories.
        throw new UbiException("Can't create an instance of abstract class 'ParametresObject'");
      }
      #endregion



    }
    #endregion

    /// <summary>
    /// Per-instance calendar caches behind the read-only calendar properties. They are filled only
    /// when PaieVariablesThread.TypeTraitement is Serveur and are cleared by ResetCalendriers.
    /// </summary>
    private UbiCalendar _calendrierJoursOuvres;
    private UbiCalendar _calendrierJoursOuvrables;
    private UbiCalendar _calendrierJoursFeries;


    /// <summary>
    /// The factory returned by GetFactory is itself the model, because Factory derives from
    /// ParametresModel. The cast therefore gives access to the UbiProperty definitions used by
    /// every stored accessor.
    /// </summary>
    private ParametresModel Model
    {
      get { return (ParametresModel)GetFactory(); }
    }

    /// <summary>
    /// Reaches the shared FactoryContext through the factory. It is not read anywhere else in this
    /// class.
    /// </summary>
    private ParametresObject.Factory.FactoryContext FactoryContext
    {
      get { return (ParametresObject.Factory.FactoryContext)GetFactory().Context; }
    }

    #region CONSTRUCTORS


    /// <summary>
    /// Constructeur protégé.
    /// </summary>
    /// <param name="model">Model associé à cette classe.</param>
    /// <param name="mainManager">Manager de l'objet que l'instance est sensée manager (remplacé par une reference lors d'un ajout dans une collection).</param>
    protected ParametresObject(ParametresModel model, UbiMainManager mainManager) : base(model, mainManager)
    {

      // Empty hook called after the base constructor has attached the model and manager.
      ConstructorUserCode();
    }


    #endregion

    #region ACCESSORS


    /// <summary>
    /// Resolved value: the stored value if set, otherwise the ancestor's value, otherwise the
    /// company default. Assigning it stores the value locally, which stops inheritance for this
    /// object.
    /// </summary>
    public bool CalculDecalageDesactive
    {
      get { return this.CalculDecalageDesactiveImplementation; }
      set { this.CalculDecalageDesactiveImplementation = value; }
    }

    /// <summary>
    /// Raw stored value. Null means the object inherits. Writing here bypasses the resolution logic
    /// and is what the Reinitialise methods use to clear the override.
    /// </summary>
    public bool? CalculDecalageDesactiveStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.CalculDecalageDesactiveStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.CalculDecalageDesactiveStockeProperty, value); }
    }

    public ModePaiementEnum ModePaiement
    {
      get { return this.ModePaiementImplementation; }
      set { this.ModePaiementImplementation = value; }
    }

    /// <summary>
    /// The stored enum is read as an untyped value and cast to the nullable enum, so null survives
    /// the cast and signals "inherit".
    /// </summary>
    public ModePaiementEnum? ModePaiementStocke
    {
      get { return (ModePaiementEnum?)EnumPropertyValue(this.Model.ModePaiementStockeProperty); }
      set { SetEnumPropertyValue(this.Model.ModePaiementStockeProperty, value); }
    }

    public PeriodiciteMensuelleEnum PaiementPeriodicite
    {
      get { return this.PaiementPeriodiciteImplementation; }
      set { this.PaiementPeriodiciteImplementation = value; }
    }

    public PeriodiciteMensuelleEnum? PaiementPeriodiciteStockee
    {
      get { return (PeriodiciteMensuelleEnum?)EnumPropertyValue(this.Model.PaiementPeriodiciteStockeeProperty); }
      set { SetEnumPropertyValue(this.Model.PaiementPeriodiciteStockeeProperty, value); }
    }

    /// <summary>
    /// PaiementJours feeds DecalagePaie: with weekly periodicity, any value above zero turns the
    /// pay shift on unless the shift calculation is disabled.
    /// </summary>
    public int PaiementJours
    {
      get { return this.PaiementJoursImplementation; }
      set { this.PaiementJoursImplementation = value; }
    }

    public int? PaiementJoursStockes
    {
      get { return NullableIntPropertyValue(this.Model.PaiementJoursStockesProperty); }
      set { SetIntPropertyValue(this.Model.PaiementJoursStockesProperty, value); }
    }

    public MoisEnum MoisConges
    {
      get { return this.MoisCongesImplementation; }
      set { this.MoisCongesImplementation = value; }
    }

    public MoisEnum? MoisCongesStocke
    {
      get { return (MoisEnum?)EnumPropertyValue(this.Model.MoisCongesStockeProperty); }
      set { SetEnumPropertyValue(this.Model.MoisCongesStockeProperty, value); }
    }

    /// <summary>
    /// Each weekday uses three states read in this class: Ouvert counts as worked, Ouvrable as
    /// workable but not worked, and Ferme as closed. The calendar and count members below test
    /// these states.
    /// </summary>
    public JourOuvertEnum TravailLundi
    {
      get { return this.TravailLundiImplementation; }
      set { this.TravailLundiImplementation = value; }
    }

    public JourOuvertEnum TravailMardi
    {
      get { return this.TravailMardiImplementation; }
      set { this.TravailMardiImplementation = value; }
    }

    public JourOuvertEnum TravailMercredi
    {
      get { return this.TravailMercrediImplementation; }
      set { this.TravailMercrediImplementation = value; }
    }

    public JourOuvertEnum TravailJeudi
    {
      get { return this.TravailJeudiImplementation; }
      set { this.TravailJeudiImplementation = value; }
    }

    public JourOuvertEnum TravailVendredi
    {
      get { return this.TravailVendrediImplementation; }
      set { this.TravailVendrediImplementation = value; }
    }

    public JourOuvertEnum TravailSamedi
    {
      get { return this.TravailSamediImplementation; }
      set { this.TravailSamediImplementation = value; }
    }

    public JourOuvertEnum TravailDimanche
    {
      get { return this.TravailDimancheImplementation; }
      set { this.TravailDimancheImplementation = value; }
    }

    public JourOuvertEnum? TravailDimancheStocke
    {
      get { return (JourOuvertEnum?)EnumPropertyValue(this.Model.TravailDimancheStockeProperty); }
      set { SetEnumPropertyValue(this.Model.TravailDimancheStockeProperty, value); }
    }

    public JourOuvertEnum? TravailLundiStocke
    {
      get { return (JourOuvertEnum?)EnumPropertyValue(this.Model.TravailLundiStockeProperty); }
      set { SetEnumPropertyValue(this.Model.TravailLundiStockeProperty, value); }
    }

    public JourOuvertEnum? TravailMardiStocke
    {
      get { return (JourOuvertEnum?)EnumPropertyValue(this.Model.TravailMardiStockeProperty); }
      set { SetEnumPropertyValue(this.Model.TravailMardiStockeProperty, value); }
    }

    public JourOuvertEnum? TravailMercrediStocke
    {
      get { return (JourOuvertEnum?)EnumPropertyValue(this.Model.TravailMercrediStockeProperty); }
      set { SetEnumPropertyValue(this.Model.TravailMercrediStockeProperty, value); }
    }

    public JourOuvertEnum? TravailJeudiStocke
    {
      get { return (JourOuvertEnum?)EnumPropertyValue(this.Model.TravailJeudiStockeProperty); }
      set { SetEnumPropertyValue(this.Model.TravailJeudiStockeProperty, value); }
    }

    public JourOuvertEnum? TravailVendrediStocke
    {
      get { return (JourOuvertEnum?)EnumPropertyValue(this.Model.TravailVendrediStockeProperty); }
      set { SetEnumPropertyValue(this.Model.TravailVendrediStockeProperty, value); }
    }

    public JourOuvertEnum? TravailSamediStocke
    {
      get { return (JourOuvertEnum?)EnumPropertyValue(this.Model.TravailSamediStockeProperty); }
      set { SetEnumPropertyValue(this.Model.TravailSamediStockeProperty, value); }
    }

    /// <summary>
    /// Read-only calendars. They are built lazily for the whole payroll year and may be cached.
    /// Call GetCalendrierJoursOuvres with dates for another range.
    /// </summary>
    public UbiCalendar CalendrierJoursOuvres
    {
      get { return this.CalendrierJoursOuvresImplementation; }
    }
    
    public UbiCalendar CalendrierJoursOuvrables
    {
      get { return this.CalendrierJoursOuvrablesImplementation; }
    }

    public UbiCalendar CalendrierJoursFeries
    {
      get { return this.CalendrierJoursFeriesImplementation; }
    }


    /// <summary>
    /// Unlike the other resolved getters, this one passes the inherited or stored decimal through
    /// the property domain's ConvertValue before returning it. The setter stores the raw value
    /// unchanged.
    /// </summary>
    public decimal NbHeuresTravailleesJour
    {
      get { return (decimal)this.Model.NbHeuresTravailleesJourProperty.Domain.ConvertValue(this, this.NbHeuresTravailleesJourImplementation); }
      set { this.NbHeuresTravailleesJourImplementation = value; }
    }

    public decimal? NbHeuresTravailleesJourStocke
    {
      get { return NullableDecimalPropertyValue(this.Model.NbHeuresTravailleesJourStockeProperty); }
      set { SetDecimalPropertyValue(this.Model.NbHeuresTravailleesJourStockeProperty, value); }
    }

    public CalculCongesPayesEnum CalculCongesPayes
    {
      get { return this.CalculCongesPayesImplementation; }
      set { this.CalculCongesPayesImplementation = value; }
    }

    public CalculCongesPayesEnum? CalculCongesPayesStocke
    {
      get { return (CalculCongesPayesEnum?)EnumPropertyValue(this.Model.CalculCongesPayesStockeProperty); }
      set { SetEnumPropertyValue(this.Model.CalculCongesPayesStockeProperty, value); }
    }

    /// <summary>
    /// Nullable even when resolved: if neither this object nor any ancestor stores an id, the
    /// result is null rather than a default.
    /// </summary>
    public Guid? IdConventionCollectivePrincipale    
    {
      get { return this.IdConventionCollectivePrincipaleImplementation; }
      set { this.IdConventionCollectivePrincipaleImplementation = value; }
    }

    /// <summary>
    /// Setting this, directly or through the IdConventionCollectivePrincipale setter, first fires
    /// the before-set handler registered in FactoryContext, which may also change MoisConges.
    /// </summary>
    public Guid? IdConventionCollectivePrincipaleStockee
    {
      get { return NullableGuidPropertyValue(this.Model.IdConventionCollectivePrincipaleStockeeProperty); }
      set { SetGuidPropertyValue(this.Model.IdConventionCollectivePrincipaleStockeeProperty, value); }
    }

    /// <summary>
    /// Derived and read-only. See DecalagePaieImplementation for the three conditions that must
    /// hold together.
    /// </summary>
    public bool DecalagePaie
    {
      get { return this.DecalagePaieImplementation; }
    } 

    public int NbJoursOuvresSemaine
    {
      get { return this.NbJoursOuvresSemaineImplementation; }
    }

    public int NbJoursOuvrablesSemaine
    {
      get { return this.NbJoursOuvrablesSemaineImplementation; }
    }

    /// <summary>
    /// Bound straight to the model property. There is no stored/inherited pair, so each settings
    /// level keeps its own independent value.
    /// </summary>
    public bool EntiteValide
    {
      get { return BooleanPropertyValue(this.Model.EntiteValideProperty); }
      set { SetBooleanPropertyValue(this.Model.EntiteValideProperty, value); }
    }


    public FormatCongesBulletinEnum FormatCongesBulletin
    {
      get { return this.FormatCongesBulletinImplementation; }
      set { this.FormatCongesBulletinImplementation = value; }
    }

    public FormatCongesBulletinEnum? FormatCongesBulletinStocke
    {
      get { return (FormatCongesBulletinEnum?)EnumPropertyValue(this.Model.FormatCongesBulletinStockeProperty); }
      set { SetEnumPropertyValue(this.Model.FormatCongesBulletinStockeProperty, value); }
    }

    /// <summary>
    /// Like EntiteValide, this flag is stored per object and never read from an ancestor.
    /// </summary>
    public bool EnvoiDUCSUrssaf
    {
      get { return BooleanPropertyValue(this.Model.EnvoiDUCSUrssafProperty); }
      set { SetBooleanPropertyValue(this.Model.EnvoiDUCSUrssafProperty, value); }
    }

    /// <summary>
    /// The control flags below inherit like the other settings, but fall back to false rather than
    /// to a company default when there is no ancestor.
    /// </summary>
    public bool ControleETAOrganismeSS
    {
      get { return ControleETAOrganismeSSImplementation; }
      set { ControleETAOrganismeSSImplementation = value; }
    }

    public bool ControleETANoAffiliation
    {
      get { return ControleETANoAffiliationImplementation; }
      set { ControleETANoAffiliationImplementation = value; }
    }

    public bool ControleETAEffectif
    {
      get { return ControleETAEffectifImplementation; }
      set { ControleETAEffectifImplementation = value; }
    }

    public bool ControleETATauxContributionTransport
    {
      get { return ControleETATauxContributionTransportImplementation; }
      set { ControleETATauxContributionTransportImplementation = value; }
    }

    public bool ControleETATauxAT
    {
      get { return ControleETATauxATImplementation; }
      set { ControleETATauxATImplementation = value; }
    }

    public bool ControleSALTauxAT
    {
      get { return ControleSALTauxATImplementation; }
      set { ControleSALTauxATImplementation = value; }
    }

    public bool ControleSALContratParticulierApprentis
    {
      get { return ControleSALContratParticulierApprentisImplementation; }
      set { ControleSALContratParticulierApprentisImplementation = value; }
    }

    public bool ControleSALContratParticulierCIE
    {
      get { return ControleSALContratParticulierCIEImplementation; }
      set { ControleSALContratParticulierCIEImplementation = value; }
    }

    public bool ControleSALProfilApprentis
    {
      get { return ControleSALProfilApprentisImplementation; }
      set { ControleSALProfilApprentisImplementation = value; }
    }

    public bool? ControleETAOrganismeSSStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.ControleETAOrganismeSSStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.ControleETAOrganismeSSStockeProperty, value); }
    }

    public bool? ControleETANoAffiliationStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.ControleETANoAffiliationStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.ControleETANoAffiliationStockeProperty, value); }
    }

    public bool? ControleETAEffectifStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.ControleETAEffectifStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.ControleETAEffectifStockeProperty, value); }
    }

    public bool? ControleETATauxContributionTransportStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.ControleETATauxContributionTransportStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.ControleETATauxContributionTransportStockeProperty, value); }
    }

    public bool? ControleETATauxATStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.ControleETATauxATStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.ControleETATauxATStockeProperty, value); }
    }

    public bool? ControleSALTauxATStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.ControleSALTauxATStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.ControleSALTauxATStockeProperty, value); }
    }

    public bool? ControleSALContratParticulierApprentisStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.ControleSALContratParticulierApprentisStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.ControleSALContratParticulierApprentisStockeProperty, value); }
    }

    public bool? ControleSALContratParticulierCIEStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.ControleSALContratParticulierCIEStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.ControleSALContratParticulierCIEStockeProperty, value); }
    }

    public bool? ControleSALProfilApprentisStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.ControleSALProfilApprentisStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.ControleSALProfilApprentisStockeProperty, value); }
    }

    /// <summary>
    /// AccesDUCSRetraite and EnvoiDUCSRetraite are plain per-object values with no inheritance.
    /// </summary>
    public bool AccesDUCSRetraite
    {
      get { return BooleanPropertyValue(this.Model.AccesDUCSRetraiteProperty); }
      set { SetBooleanPropertyValue(this.Model.AccesDUCSRetraiteProperty, value); }
    }

    public bool EnvoiDUCSRetraite
    {
      get { return BooleanPropertyValue(this.Model.EnvoiDUCSRetraiteProperty); }
      set { SetBooleanPropertyValue(this.Model.EnvoiDUCSRetraiteProperty, value); }
    }


    public string DIFOrganismeOPCA
    {
      get { return this.DIFOrganismeOPCAImplementation; }
      set { this.DIFOrganismeOPCAImplementation = value; }
    }

    public string DIFOrganismeOPCAStocke
    {
      get { return StringPropertyValue(this.Model.DIFOrganismeOPCAStockeProperty); }
      set { SetStringPropertyValue(this.Model.DIFOrganismeOPCAStockeProperty, value); }
    }

    public bool PaiementDernierBulletin
    {
      get { return this.PaiementDernierBulletinImplementation; }
      set { this.PaiementDernierBulletinImplementation = value; }
    }

    public bool? PaiementDernierBulletinStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.PaiementDernierBulletinStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.PaiementDernierBulletinStockeProperty, value); }
    }

    /// <summary>
    /// Cast to the non-nullable enum. This property has no stored/inherited pair, and nothing here
    /// resets it.
    /// </summary>
    public EcheanceExigibiliteDSNEnum EcheanceExigibiliteDSN
    {
      get { return (EcheanceExigibiliteDSNEnum)EnumPropertyValue(this.Model.EcheanceExigibiliteDSNProperty); }
      set { SetEnumPropertyValue(this.Model.EcheanceExigibiliteDSNProperty, value); }
    }

    public bool? EnvoiBulletinParMailStocke
    {
      get { return NullableBooleanPropertyValue(this.Model.EnvoiBulletinParMailStockeProperty); }
      set { SetBooleanPropertyValue(this.Model.EnvoiBulletinParMailStockeProperty, value); }
    }

    /// <summary>
    /// Resolution skips the intermediate levels: without a local value, it reads the company
    /// settings' stored value directly.
    /// </summary>
    public bool EnvoiBulletinParMail
    {
      get { return this.EnvoiBulletinParMailImplementation; }
      set { this.EnvoiBulletinParMailImplementation = value; }
    }

    /// <summary>
    /// Convention object held in its own model property, separate from the id pair above.
    /// ActionsAvantMiseAJour and GetLogHistoryValue read it.
    /// </summary>
    public IConventionCollective ConventionCollectivePrincipale
    {
      get { return (IConventionCollective)GetPropertyValue(this.Model.ConventionCollectivePrincipaleProperty); }
      set { SetPropertyValue(this.Model.ConventionCollectivePrincipaleProperty, value); }
    }
    #endregion

    #region METHODS

    /// <summary>
    /// Each Reinitialise method nulls one stored value, so the next read of the resolved property
    /// falls back to the ancestor or the default.
    /// </summary>
    public void ReinitialiseCalculDecalageDesactive() 
    {
      this.ReinitialiseCalculDecalageDesactiveImplementation();
    }

    public void ReinitialiseModePaiement() 
    {
      this.ReinitialiseModePaiementImplementation();
    }

    public void ReinitialisePaiementPeriodicite() 
    {
      this.ReinitialisePaiementPeriodiciteImplementation();
    }

    public void ReinitialisePaiementJours() 
    {
      this.ReinitialisePaiementJoursImplementation();
    }

    public void ReinitialiseTravailLundi() 
    {
      this.ReinitialiseTravailLundiImplementation();
    }

    public void ReinitialiseTravailMardi() 
    {
      this.ReinitialiseTravailMardiImplementation();
    }

    public void ReinitialiseTravailMercredi() 
    {
      this.ReinitialiseTravailMercrediImplementation();
    }

    public void ReinitialiseTravailJeudi() 
    {
      this.ReinitialiseTravailJeudiImplementation();
    }

    public void ReinitialiseTravailVendredi() 
    {
      this.ReinitialiseTravailVendrediImplementation();
    }

    public void ReinitialiseTravailSamedi() 
    {
      this.ReinitialiseTravailSamediImplementation();
    }

    public void ReinitialiseTravailDimanche() 
    {
      this.ReinitialiseTravailDimancheImplementation();
    }

    public void ReinitialiseNbHeuresTravailleesJour() 
    {
      this.ReinitialiseNbHeuresTravailleesJourImplementation();
    }

    public void ReinitialiseMoisConges() 
    {
      this.ReinitialiseMoisCongesImplementation();
    }

    public void ReinitialiseCalculCongesPayes() 
    {
      this.ReinitialiseCalculCongesPayesImplementation();
    }

    public void ReinitialiseConventionCollectivePrincipale() 
    {
      this.ReinitialiseConventionCollectivePrincipaleImplementation();
    }

    #endregion

    #region INVARIANTS

    #endregion

    #region ACTIONS

    #endregion

    #region QUERIES

    #endregion


    #region FILTRES
    /// <summary>
    /// Builds the month choices by incrementing the enum from Janvier up to and including Decembre.
    /// Every underlying integer in that range is added in ascending order.
    /// </summary>
    internal UbiEnumDataSource FiltreMoisConges()
    {
      UbiEnumDataSource list = new UbiEnumDataSource();

      for (MoisEnum i = MoisEnum.Janvier; i <= MoisEnum.Decembre; i++)
        list.AddEnum(i);

      return list;
    }
    #endregion

    #region CONSTRUCTORUSERCODE
	  /// <summary>
	  /// Empty per-instance hook run at the end of the constructor.
	  /// </summary>
	  private void ConstructorUserCode()
      {
      }
    #endregion

    #region INVARIANTS 

    /// <summary>
    /// Returns true for every instance and leaves errorContainer untouched, so the mandatory rule
    /// registered on IdConventionCollectivePrincipale never fails.
    /// </summary>
    internal bool ConventionCollectivePrincipaleObligatoire(UbiErrorContainer errorContainer)
    {
      // BEGIN USERCODE REF=PAE-PRO-DE0-4709-PARAM-2AF93-340 ADD
      return true;
      // END USERCODE
    }
    #endregion

    #region ACTIONS

    /// <summary>
    /// Pre-update action, run only at the SystemOnDatabase layer. Unless the transaction is a
    /// delete, it flags the resolved convention as used. For a new site settings object belonging
    /// to the main site, it also pushes the site's stored values up to the company settings. It
    /// returns true in every path, so it never blocks the update.
    /// </summary>
    internal bool ActionsAvantMiseAJour(UbiErrorContainer errorContainer)
    {
      if (Layer == LayerEnum.SystemOnDatabase)
      {
        // A delete leaves the convention's Utilisee flag as it is, so removing settings never
        // marks a convention as used.
        if (VelnefenContext.TransactionState != StateEnum.ToDelete)
        {
          if (ConventionCollectivePrincipale != null)
            ConventionCollectivePrincipale.Utilisee = true;
        }

        // Only a newly created site settings object propagates. Later edits to the main site's
        // settings do not reach the company through this path.
        if (this is EtablissementParametresObject && IsNew)
        {
          // The interface's Etablissement is cast to the concrete EtablissementObject to read
          // EstEtablissementPrincipal. Any other implementation of the interface would make this
          // cast throw.
          var etablissement = (EtablissementObject)((EtablissementParametresObject)this).Etablissement;
          if (etablissement.EstEtablissementPrincipal)
          {
            // If no company settings exist yet, they are created here so the main site's values
            // have somewhere to go.
            ISocieteParametres societeParametres = MainManager.DossierManager.SocieteParametres;
            if (societeParametres == null)
              societeParametres = MainManager.DossierManager.CreateSocieteParametres();
            // Only stored values are copied. A site that inherits its convention or training body
            // copies nothing, so existing company values are never overwritten with null.
            if (IdConventionCollectivePrincipaleStockee.HasValue)
              societeParametres.IdConventionCollectivePrincipaleStockee = IdConventionCollectivePrincipaleStockee;
            if (DIFOrganismeOPCAStocke != null)
              societeParametres.DIFOrganismeOPCAStocke = DIFOrganismeOPCAStocke;

          }
        }
      }


      // Always true: the action has side effects only and never reports an error.
      return true;
    }
    #endregion

    #region GESTIONERREURS  

    #endregion

    #region METHODS
    /// <summary>
    /// Only company settings receive explicit defaults, and each one is written through the public
    /// setters, so it becomes a stored value. Lower levels are left unset and resolve through their
    /// ancestors. The base defaults are applied first, and FormatCongesBulletin, the convention and
    /// the control flags are not filled here.
    /// </summary>
    public override void FillDefaultValues()
    {
      base.FillDefaultValues();

      if (this is ISocieteParametres)
      {
        CalculDecalageDesactive = ValeursDefaut.Instance.Societe.CalculDecalageDesactive;
        ModePaiement = ValeursDefaut.Instance.Societe.ModePaiement;
        PaiementPeriodicite = ValeursDefaut.Instance.Societe.PaiementPeriodicite;
        PaiementJours = ValeursDefaut.Instance.Societe.PaiementJours;
        MoisConges = ValeursDefaut.Instance.Societe.MoisConges;
        CalculCongesPayes = ValeursDefaut.Instance.Societe.CalculCongesPayes;
        TravailLundi = ValeursDefaut.Instance.Societe.TravailLundi;
        TravailMardi = ValeursDefaut.Instance.Societe.TravailMardi;
        TravailMercredi = ValeursDefaut.Instance.Societe.TravailMercredi;
        TravailJeudi = ValeursDefaut.Instance.Societe.TravailJeudi;
        TravailVendredi = ValeursDefaut.Instance.Societe.TravailVendredi;
        TravailSamedi = ValeursDefaut.Instance.Societe.TravailSamedi;
        TravailDimanche = ValeursDefaut.Instance.Societe.TravailDimanche;
        NbHeuresTravailleesJour = ValeursDefaut.Instance.Societe.NbHeuresTravailleesJour;
      }
    }

    #region ProprieteStockee
    /// <summary>
    /// Reports whether a property has no local value and is therefore inherited.
    /// IdConventionCollectivePrincipale is tested through its stored id. Enum values without a case
    /// return false, as if they were stored.
    /// </summary>
    public bool ProprieteStockeeIsNull(ProprieteEnum propriete)
    {
      switch (propriete)
      {
        case ProprieteEnum.CalculDecalageDesactive:
          return !CalculDecalageDesactiveStocke.HasValue;
        case ProprieteEnum.ModePaiement:
          return !ModePaiementStocke.HasValue;
        case ProprieteEnum.PaiementPeriodicite:
          return !PaiementPeriodiciteStockee.HasValue;
        case ProprieteEnum.PaiementJours:
          return !PaiementJoursStockes.HasValue;
        case ProprieteEnum.MoisConges:
          return !MoisCongesStocke.HasValue;
        case ProprieteEnum.CalculCongesPayes:
          return !CalculCongesPayesStocke.HasValue;
        case ProprieteEnum.TravailLundi:
          return !TravailLundiStocke.HasValue;
        case ProprieteEnum.TravailMardi:
          return !TravailMardiStocke.HasValue;
        case ProprieteEnum.TravailMercredi:
          return !TravailMercrediStocke.HasValue;
        case ProprieteEnum.TravailJeudi:
          return !TravailJeudiStocke.HasValue;
        case ProprieteEnum.TravailVendredi:
          return !TravailVendrediStocke.HasValue;
        case ProprieteEnum.TravailSamedi:
          return !TravailSamediStocke.HasValue;
        case ProprieteEnum.TravailDimanche:
          return !TravailDimancheStocke.HasValue;
        case ProprieteEnum.NbHeuresTravailleesJour:
          return !NbHeuresTravailleesJourStocke.HasValue;
        // The convention is keyed on its stored id, matching what
        // ReinitialiseConventionCollectivePrincipale clears.
        case ProprieteEnum.IdConventionCollectivePrincipale:
          return !IdConventionCollectivePrincipaleStockee.HasValue; 
        case ProprieteEnum.FormatCongesBulletin:
          return !FormatCongesBulletinStocke.HasValue;
        default:
          return false;
      }
    }

    /// <summary>
    /// Clears the local value for the given property so it inherits again. Unlisted enum values do
    /// nothing. FormatCongesBulletin has no public Reinitialise method and goes straight to the
    /// private one.
    /// </summary>
    public void ReinitialiseProprieteStockee(ProprieteEnum propriete)
    {
      switch (propriete)
      {
        case ProprieteEnum.CalculDecalageDesactive:
          ReinitialiseCalculDecalageDesactive();
          break;
        case ProprieteEnum.ModePaiement:
          ReinitialiseModePaiement();
          break;
        case ProprieteEnum.PaiementPeriodicite:
          ReinitialisePaiementPeriodicite();
          break;
        case ProprieteEnum.PaiementJours:
          ReinitialisePaiementJours();
          break;
        case ProprieteEnum.MoisConges:
          ReinitialiseMoisConges();
          break;
        case ProprieteEnum.CalculCongesPayes:
          ReinitialiseCalculCongesPayes();
          break;
        case ProprieteEnum.TravailLundi:
          ReinitialiseTravailLundi();
          break;
        case ProprieteEnum.TravailMardi:
          ReinitialiseTravailMardi();
          break;
        case ProprieteEnum.TravailMercredi:
          ReinitialiseTravailMercredi();
          break;
        case ProprieteEnum.TravailJeudi:
          ReinitialiseTravailJeudi();
          break;
        case ProprieteEnum.TravailVendredi:
          ReinitialiseTravailVendredi();
          break;
        case ProprieteEnum.TravailSamedi:
          ReinitialiseTravailSamedi();
          break;
        case ProprieteEnum.TravailDimanche:
          ReinitialiseTravailDimanche();
          break;
        case ProprieteEnum.NbHeuresTravailleesJour:
          ReinitialiseNbHeuresTravailleesJour();
          break;
        case ProprieteEnum.IdConventionCollectivePrincipale:
          ReinitialiseConventionCollectivePrincipale();
          break;
        case ProprieteEnum.FormatCongesBulletin:
          ReinitialiseFormatCongesBulletin();
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Finds the next level up the chain: payslip settings go to their position's settings,
    /// position settings to their site's settings, and site settings to the company settings. Any
    /// other type, or any missing link, returns null. The resolved getters then use the default at
    /// once instead of skipping to a higher level.
    /// </summary>
    private IParametres GetParametresAncetre()
    {
      if (this is IBulletinParametres)
      {
        // A payslip without a position, or a position without a site, ends the chain here rather
        // than trying the company settings.
        var bulletin = ((IBulletinParametres)this).Bulletin;
        if (bulletin != null)
        {
          var salariePoste = bulletin.SalariePoste;
          if (salariePoste != null)
            return salariePoste.SalariePosteParametres;
        }
      }
      else if (this is ISalariePosteParametres)
      {
        var salariePoste = ((ISalariePosteParametres)this).SalariePoste;
        if (salariePoste != null)
        {
          var etablissement = salariePoste.Etablissement;
          if (etablissement != null)
            return etablissement.EtablissementParametres;
        }
      }
      else if (this is IEtablissementParametres)
      {
        // The company settings are read from the dossier manager and may be null if none exist
        // yet. Callers then fall back to defaults.
        return MainManager.DossierManager.SocieteParametres;
      }
      return null;
    }
    #endregion

    #region METHODS IMPLEMENTATION
    
    private void ReinitialiseCalculDecalageDesactiveImplementation()
    {
        CalculDecalageDesactiveStocke = null;
    }

    /// <summary>
    /// Template for the inherited getters: stored value first, then the ancestor's public property.
    /// That public property resolves the same way, so the lookup recurses up the chain until some
    /// level has a stored value or the chain ends at the ValeursDefaut company default.
    /// </summary>
    private bool CalculDecalageDesactiveImplementation
    {
      get 
      {
        if (CalculDecalageDesactiveStocke.HasValue)
          return CalculDecalageDesactiveStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.CalculDecalageDesactive;
        else
          return ValeursDefaut.Instance.Societe.CalculDecalageDesactive;
      }
      set
      {
        CalculDecalageDesactiveStocke = value;
      }
    }
    
    private void ReinitialiseModePaiementImplementation()
    {
        ModePaiementStocke = null;
    }

    private ModePaiementEnum ModePaiementImplementation
    {
      get 
      {
        if (ModePaiementStocke.HasValue)
          return ModePaiementStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.ModePaiement;
        else
          return ValeursDefaut.Instance.Societe.ModePaiement;
      }
      set
      {
        ModePaiementStocke = value;
      }
    }
    
    private void ReinitialisePaiementPeriodiciteImplementation()
    {
        PaiementPeriodiciteStockee = null;
    }

    private PeriodiciteMensuelleEnum PaiementPeriodiciteImplementation
    {
      get 
      {
        if (PaiementPeriodiciteStockee.HasValue)
          return PaiementPeriodiciteStockee.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)           
          return ancetre.PaiementPeriodicite;
        else
          return ValeursDefaut.Instance.Societe.PaiementPeriodicite;
      }
      set
      {
        PaiementPeriodiciteStockee = value;
      }
    }
    
    private void ReinitialisePaiementJoursImplementation()
    {
        PaiementJoursStockes = null;
    }

    /// <summary>
    /// Worked case: a payslip with no stored days, a position with no stored days and a site
    /// storing 5 returns 5. Clearing the site's value then gives the company's stored value, or the
    /// ValeursDefaut default if the company stores none.
    /// </summary>
    private int PaiementJoursImplementation
    {
      get 
      {
        if (PaiementJoursStockes.HasValue)
          return PaiementJoursStockes.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.PaiementJours;
        else
          return ValeursDefaut.Instance.Societe.PaiementJours;
      }
      set
      {
        PaiementJoursStockes = value;
      }
    }
    
    private void ReinitialiseTravailLundiImplementation()
    {
        TravailLundiStocke = null;
    }

    private JourOuvertEnum TravailLundiImplementation
    {
      get 
      {
        if (TravailLundiStocke.HasValue)
          return TravailLundiStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.TravailLundi;
        else
          return ValeursDefaut.Instance.Societe.TravailLundi;
      }
      set
      {
        TravailLundiStocke = value;
      }
    }
    
    private void ReinitialiseTravailMardiImplementation()
    {
        TravailMardiStocke = null;
    }

    private JourOuvertEnum TravailMardiImplementation
    {
      get 
      {
        if (TravailMardiStocke.HasValue)
          return TravailMardiStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.TravailMardi;
        else
          return ValeursDefaut.Instance.Societe.TravailMardi;
      }
      set
      {
        TravailMardiStocke = value;
      }
    }
    
    private void ReinitialiseTravailMercrediImplementation()
    {
        TravailMercrediStocke = null;
    }

    private JourOuvertEnum TravailMercrediImplementation
    {
      get 
      {
        if (TravailMercrediStocke.HasValue)
          return TravailMercrediStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.TravailMercredi;
        else
          return ValeursDefaut.Instance.Societe.TravailMercredi;
      }
      set
      {
        TravailMercrediStocke = value;
      }
    }
    
    private void ReinitialiseTravailJeudiImplementation()
    {
        TravailJeudiStocke = null;
    }

    private JourOuvertEnum TravailJeudiImplementation
    {
      get 
      {
        if (TravailJeudiStocke.HasValue)
          return TravailJeudiStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.TravailJeudi;
        else
          return ValeursDefaut.Instance.Societe.TravailJeudi;
      }
      set
      {
        TravailJeudiStocke = value;
      }
    }
    
    private void ReinitialiseTravailVendrediImplementation()
    {
        TravailVendrediStocke = null;
    }

    private JourOuvertEnum TravailVendrediImplementation
    {
      get 
      {
        if (TravailVendrediStocke.HasValue)
          return TravailVendrediStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.TravailVendredi;
        else
          return ValeursDefaut.Instance.Societe.TravailVendredi;
      }
      set
      {
        TravailVendrediStocke = value;
      }
    }
    
    private void ReinitialiseTravailSamediImplementation()
    {
        TravailSamediStocke = null;
    }

    private JourOuvertEnum TravailSamediImplementation
    {
      get 
      {
        if (TravailSamediStocke.HasValue)
          return TravailSamediStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.TravailSamedi;
        else
          return ValeursDefaut.Instance.Societe.TravailSamedi;
      }
      set
      {
        TravailSamediStocke = value;
      }
    }
    
    private void ReinitialiseTravailDimancheImplementation()
    {
        TravailDimancheStocke = null;
    }

    private JourOuvertEnum TravailDimancheImplementation
    {
      get 
      {
        if (TravailDimancheStocke.HasValue)
          return TravailDimancheStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.TravailDimanche;
        else
          return ValeursDefaut.Instance.Societe.TravailDimanche;
      }
      set
      {
        TravailDimancheStocke = value;
      }
    }
    
    private void ReinitialiseNbHeuresTravailleesJourImplementation()
    {
        NbHeuresTravailleesJourStocke = null;
    }

    private decimal NbHeuresTravailleesJourImplementation
    {
      get 
      {
        if (NbHeuresTravailleesJourStocke.HasValue)
          return NbHeuresTravailleesJourStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.NbHeuresTravailleesJour;
        else
          return ValeursDefaut.Instance.Societe.NbHeuresTravailleesJour;
      }
      set
      {
        NbHeuresTravailleesJourStocke = value;
      }
    }
    
    private void ReinitialiseMoisCongesImplementation()
    {
        MoisCongesStocke = null;
    }

    /// <summary>
    /// MoisConges can also be set indirectly. Storing a public-works convention id fires the
    /// before-set handler, which writes the BTP default month here as a stored value.
    /// </summary>
    private MoisEnum MoisCongesImplementation
    {
      get 
      {
        if (MoisCongesStocke.HasValue)
          return MoisCongesStocke.Value;

        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.MoisConges;                     
        else
          return ValeursDefaut.Instance.Societe.MoisConges;
      }
      set
      {
        MoisCongesStocke = value;
      }
    }
    
    private void ReinitialiseFormatCongesBulletin()
    {
        FormatCongesBulletinStocke = null;
    }

    /// <summary>
    /// The final fallback is the constant Calendaire rather than a ValeursDefaut entry, because
    /// FillDefaultValues does not set this property on the company.
    /// </summary>
    private FormatCongesBulletinEnum FormatCongesBulletinImplementation
    {
      get 
      {
        if (FormatCongesBulletinStocke.HasValue)
          return FormatCongesBulletinStocke.Value;

        IParametres ancetre = this.GetParametresAncetre();
        if (ancetre != null)
          return ancetre.FormatCongesBulletin;
        else
          return FormatCongesBulletinEnum.Calendaire;
      }
      set
      {
        FormatCongesBulletinStocke = value;
      }
    }

    private void ReinitialiseCalculCongesPayesImplementation()
    {
        CalculCongesPayesStocke = null;
    }

    private CalculCongesPayesEnum CalculCongesPayesImplementation
    {
      get 
      {
        if (CalculCongesPayesStocke.HasValue)
          return CalculCongesPayesStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.CalculCongesPayes;
        else
          return ValeursDefaut.Instance.Societe.CalculCongesPayes;
      }
      set
      {
        CalculCongesPayesStocke = value;
      }
    }
    
    private void ReinitialiseConventionCollectivePrincipaleImplementation()
    {
        IdConventionCollectivePrincipaleStockee = null;
    }

    /// <summary>
    /// The id ends in null when no level stores one, which leaves
    /// ConventionCollectivePrincipaleObligatoire as the only rule attached to it.
    /// </summary>
    private Guid? IdConventionCollectivePrincipaleImplementation
    {
      get 
      {        
        if (IdConventionCollectivePrincipaleStockee != null)
          return IdConventionCollectivePrincipaleStockee.Value;
        
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)        
          return ancetre.IdConventionCollectivePrincipale;
        
        return null;
      }
      set
      {
        IdConventionCollectivePrincipaleStockee = value;
      }
    }

    /// <summary>
    /// Starts from the workable-days calendar, which already lacks holidays and closed weekdays,
    /// and removes every weekday marked Ouvrable. Worked case: Monday to Friday Ouvert, Saturday
    /// Ouvrable and Sunday Ferme leave only Monday to Friday minus holidays. The result is null
    /// when the holiday calendar is null, which happens when there is no company.
    /// </summary>
    public UbiCalendar GetCalendrierJoursOuvres(DateTime? dateDebut, DateTime? dateFin)
    {
      UbiCalendar cal = null;
      UbiCalendar calendrierJoursOuvrables = GetCalendrierJoursOuvrables(dateDebut, dateFin);
      if (cal == null && calendrierJoursOuvrables != null)
      {
        cal = calendrierJoursOuvrables.Copy();
        if (TravailLundi == JourOuvertEnum.Ouvrable)
          cal.RemoveDayOfWeek(DayOfWeek.Monday);
        if (TravailMardi == JourOuvertEnum.Ouvrable)
          cal.RemoveDayOfWeek(DayOfWeek.Tuesday);
        if (TravailMercredi == JourOuvertEnum.Ouvrable)
          cal.RemoveDayOfWeek(DayOfWeek.Wednesday);
        if (TravailJeudi == JourOuvertEnum.Ouvrable)
          cal.RemoveDayOfWeek(DayOfWeek.Thursday);
        if (TravailVendredi == JourOuvertEnum.Ouvrable)
          cal.RemoveDayOfWeek(DayOfWeek.Friday);
        if (TravailSamedi == JourOuvertEnum.Ouvrable)
          cal.RemoveDayOfWeek(DayOfWeek.Saturday);
        if (TravailDimanche == JourOuvertEnum.Ouvrable)
          cal.RemoveDayOfWeek(DayOfWeek.Sunday);
      }
      return cal;
    }

    /// <summary>
    /// Returns the cached calendar if one exists, otherwise a payroll-year calendar built with null
    /// dates. The result is kept only in server processing, so in other modes every read rebuilds
    /// it and reflects current weekday settings. Once cached, changes are invisible until
    /// ResetCalendriers is called.
    /// </summary>
    private UbiCalendar CalendrierJoursOuvresImplementation
    {
      get
      {
        UbiCalendar retVal = _calendrierJoursOuvres;
        if (retVal == null)
          retVal = GetCalendrierJoursOuvres(null, null);

        if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Serveur)
          _calendrierJoursOuvres = retVal;

        return retVal;
      }
    }

    /// <summary>
    /// Removes every weekday marked Ferme from the holiday-trimmed calendar. Ouvrable and Ouvert
    /// days both remain, which gives NbJoursOuvrablesSemaine's "not closed" rule in calendar form.
    /// </summary>
    public UbiCalendar GetCalendrierJoursOuvrables(DateTime? dateDebut, DateTime? dateFin)
    {
      UbiCalendar cal = null;
      UbiCalendar calendrierJoursFeries = GetCalendrierJoursFeries(dateDebut, dateFin);
      if (cal == null && calendrierJoursFeries != null)
      {
        cal = calendrierJoursFeries.Copy();
        if (TravailLundi == JourOuvertEnum.Ferme)
          cal.RemoveDayOfWeek(DayOfWeek.Monday);
        if (TravailMardi == JourOuvertEnum.Ferme)
          cal.RemoveDayOfWeek(DayOfWeek.Tuesday);
        if (TravailMercredi == JourOuvertEnum.Ferme)
          cal.RemoveDayOfWeek(DayOfWeek.Wednesday);
        if (TravailJeudi == JourOuvertEnum.Ferme)
          cal.RemoveDayOfWeek(DayOfWeek.Thursday);
        if (TravailVendredi == JourOuvertEnum.Ferme)
          cal.RemoveDayOfWeek(DayOfWeek.Friday);
        if (TravailSamedi == JourOuvertEnum.Ferme)
          cal.RemoveDayOfWeek(DayOfWeek.Saturday);
        if (TravailDimanche == JourOuvertEnum.Ferme)
          cal.RemoveDayOfWeek(DayOfWeek.Sunday);
      }
      return cal;
    }

    private UbiCalendar CalendrierJoursOuvrablesImplementation
    {
      get
      {
        UbiCalendar retVal = _calendrierJoursOuvrables;
        if (retVal == null)
          retVal = GetCalendrierJoursOuvrables(null, null);

        if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Serveur)
          _calendrierJoursOuvrables = retVal;

        return retVal;
      }
    }

    /// <summary>
    /// Returns null without a company. When either date is missing, both are replaced by the
    /// payroll year, and the year comes from PaieCalendrierHelper. Otherwise the calendar spans one
    /// day before the start to one day after the end. In both cases only holidays inside the
    /// inclusive start–end range are removed.
    /// </summary>
    public UbiCalendar GetCalendrierJoursFeries(DateTime? dateDebut, DateTime? dateFin)
    {
      UbiCalendar cal = null;
      ISociete societe = MainManager.DossierManager.Societe;
      if (societe != null)
      {
        // One missing bound discards the other as well. Passing only a start date still yields the
        // whole payroll year.
        if (!dateDebut.HasValue || !dateFin.HasValue)
        {
          int anneePaie = societe.AnneePaie;
          // A payroll year of 0 is treated as unset, and the current calendar year is used
          // instead.
          if (anneePaie == 0)
            anneePaie = DateTime.Now.Year;
          cal = PaieCalendrierHelper.Calendrier(anneePaie);
          // Overwrites the parameters so the holiday filter below uses January 1 through December
          // 31 of the chosen year.
          dateDebut = new DateTime(anneePaie, 1, 1);
          dateFin = new DateTime(anneePaie, 12, 31);
        }
        else
          cal = UbiCalendar.NewBetween(dateDebut.Value.AddDays(-1), dateFin.Value.AddDays(1));

        // Every known holiday is scanned and then filtered by range. Since the range check is
        // inclusive, the extra border days added by NewBetween keep any holiday they fall on.
        var joursFeries = MainManager.InfosGlobalesManager.GetAllJoursFeries();
        foreach (var joursFerie in joursFeries)
        {
          if (joursFerie.Jour.ToDateTime() >= dateDebut && joursFerie.Jour.ToDateTime() <= dateFin)
          {
            cal.RemoveDay(joursFerie.Jour.ToDateTime());
          }
        }
      }
      return cal;
    }

    private UbiCalendar CalendrierJoursFeriesImplementation
    {
      get
      {
        UbiCalendar retVal = _calendrierJoursFeries;
        if (retVal == null)
          retVal = GetCalendrierJoursFeries(null, null);

        if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Serveur)
          _calendrierJoursFeries = retVal;

        return retVal;
      }
    }

    /// <summary>
    /// Clears all three caches together, so no stale calendar survives when weekday settings or
    /// holidays change during server processing.
    /// </summary>
    public void ResetCalendriers()
    {
      _calendrierJoursFeries = null;
      _calendrierJoursOuvrables = null;
      _calendrierJoursOuvres = null;
    }

    /// <summary>
    /// True only when all three hold: weekly periodicity, more than zero payment days and the shift
    /// calculation not disabled. For example, Semaine, 3 and not disabled gives true, while Mois
    /// with the same values gives false.
    /// </summary>
    private bool DecalagePaieImplementation
    {
      get
      {
        return PaiementPeriodicite == PeriodiciteMensuelleEnum.Semaine
          && PaiementJours > 0 
          && !CalculDecalageDesactive;
      }
    }

    /// <summary>
    /// Counts the weekdays marked Ouvert. With Monday to Friday Ouvert, Saturday Ouvrable and
    /// Sunday Ferme, this gives 5, while NbJoursOuvrablesSemaine gives 6.
    /// </summary>
    private int NbJoursOuvresSemaineImplementation
    {
      get
      {
        return
          Convert.ToInt32(TravailLundi == JourOuvertEnum.Ouvert) +
          Convert.ToInt32(TravailMardi == JourOuvertEnum.Ouvert) +
          Convert.ToInt32(TravailMercredi == JourOuvertEnum.Ouvert) +
          Convert.ToInt32(TravailJeudi == JourOuvertEnum.Ouvert) +
          Convert.ToInt32(TravailVendredi == JourOuvertEnum.Ouvert) +
          Convert.ToInt32(TravailSamedi == JourOuvertEnum.Ouvert) +
          Convert.ToInt32(TravailDimanche == JourOuvertEnum.Ouvert);
      }
    }

    /// <summary>
    /// Counts every weekday that is not Ferme, so Ouvrable and Ouvert days both count and the
    /// result ranges from 0 to 7.
    /// </summary>
    private int NbJoursOuvrablesSemaineImplementation
    {
      get
      {
        return Convert.ToInt32(TravailLundi != JourOuvertEnum.Ferme) +
                Convert.ToInt32(TravailMardi != JourOuvertEnum.Ferme) +
                Convert.ToInt32(TravailMercredi != JourOuvertEnum.Ferme) +
                Convert.ToInt32(TravailJeudi != JourOuvertEnum.Ferme) +
                Convert.ToInt32(TravailVendredi != JourOuvertEnum.Ferme) +
                Convert.ToInt32(TravailSamedi != JourOuvertEnum.Ferme) +
                Convert.ToInt32(TravailDimanche != JourOuvertEnum.Ferme);
      }
    }

    /// <summary>
    /// Counts holidays in the inclusive range that fall on a weekday marked Ouvert, using the
    /// resolved weekday settings of this object. Each matching holiday entry adds one.
    /// </summary>
    public int NbJoursFeriesOuverts(DateTime dateDebut, DateTime dateFin)
    {
      int retVal = 0;      
      var joursFeries = MainManager.InfosGlobalesManager.GetAllJoursFeries();

      foreach (var jourFerie in joursFeries)
      {
        if (jourFerie.Jour.ToDateTime() >= dateDebut && jourFerie.Jour.ToDateTime() <= dateFin)
        {
          // Weekday numbering as mapped here: 1 is Sunday, 2 is Monday and so on up to 7 for
          // Saturday.
          if ((jourFerie.Jour.Weekday == 2 && TravailLundi == JourOuvertEnum.Ouvert) 
              || (jourFerie.Jour.Weekday == 3 && TravailMardi == JourOuvertEnum.Ouvert) 
              || (jourFerie.Jour.Weekday == 4 && TravailMercredi == JourOuvertEnum.Ouvert) 
              || (jourFerie.Jour.Weekday == 5 && TravailJeudi == JourOuvertEnum.Ouvert) 
              || (jourFerie.Jour.Weekday == 6 && TravailVendredi == JourOuvertEnum.Ouvert) 
              || (jourFerie.Jour.Weekday == 7 && TravailSamedi == JourOuvertEnum.Ouvert)
              || (jourFerie.Jour.Weekday == 1 && TravailDimanche == JourOuvertEnum.Ouvert))
          {
            retVal++;
          }
        }     
      }
      return retVal;
    }

    /// <summary>
    /// Fires before a new stored convention id is written. A non-null id is looked up, and if that
    /// convention is public works, MoisConges is stored as the BTP default month. Clearing the id,
    /// or switching to another convention type, leaves MoisConges unchanged.
    /// </summary>
    private void OnBeforeSetIdConventionCollectivePrincipaleStockee(object newValue)
    {
      if (newValue != null)
      {
        IConventionCollective cc = MainManager.InfosGlobalesManager.GetConventionCollectiveByPK((Guid)newValue);
        if (cc.Type == TypeConventionEnum.TravauxPublics)
          MoisConges = ValeursDefaut.Instance.Societe.MoisCongesBTP;
      }
    }

    /// <summary>
    /// Unlike most inherited getters, the control flags end at false when there is no ancestor,
    /// because no ValeursDefaut entry is read.
    /// </summary>
    private bool ControleETAOrganismeSSImplementation
    {
      get 
      {
        if (ControleETAOrganismeSSStocke.HasValue)
          return ControleETAOrganismeSSStocke.Value;
        var ancetre = GetParametresAncetre();
        return ancetre != null && ancetre.ControleETAOrganismeSS;
      }
      set
      {
        ControleETAOrganismeSSStocke = value;
      }
    }

    private bool ControleETANoAffiliationImplementation
    {
      get 
      {
        if (ControleETANoAffiliationStocke.HasValue)
          return ControleETANoAffiliationStocke.Value;
        var ancetre = GetParametresAncetre();
        return ancetre != null && ancetre.ControleETANoAffiliation;        
      }
      set
      {
        ControleETANoAffiliationStocke = value;
      }
    }

    private bool ControleETAEffectifImplementation
    {
      get 
      {
        if (ControleETAEffectifStocke.HasValue)
          return ControleETAEffectifStocke.Value;
        var ancetre = GetParametresAncetre();
        return ancetre != null && ancetre.ControleETAEffectif;
      }
      set
      {
        ControleETAEffectifStocke = value;
      }
    }

    private bool ControleETATauxContributionTransportImplementation
    {
      get 
      {
        if (ControleETATauxContributionTransportStocke.HasValue)
          return ControleETATauxContributionTransportStocke.Value;
        var ancetre = GetParametresAncetre();
        return ancetre != null && ancetre.ControleETATauxContributionTransport;
      }
      set
      {
        ControleETATauxContributionTransportStocke = value;
      }
    }

    private bool ControleETATauxATImplementation
    {
      get 
      {
        if (ControleETATauxATStocke.HasValue)
          return ControleETATauxATStocke.Value;
        var ancetre = GetParametresAncetre();
        return ancetre != null && ancetre.ControleETATauxAT;
      }
      set
      {
        ControleETATauxATStocke = value;
      }
    }

    private bool ControleSALTauxATImplementation
    {
      get 
      {
        if (ControleSALTauxATStocke.HasValue)
          return ControleSALTauxATStocke.Value;
        var ancetre = GetParametresAncetre();
        return ancetre != null && ancetre.ControleSALTauxAT;
      }
      set
      {
        ControleSALTauxATStocke = value;
      }
    }

    private bool ControleSALContratParticulierApprentisImplementation
    {
      get 
      {
        if (ControleSALContratParticulierApprentisStocke.HasValue)
          return ControleSALContratParticulierApprentisStocke.Value;
        var ancetre = GetParametresAncetre();
        return ancetre != null && ancetre.ControleSALContratParticulierApprentis;
      }
      set
      {
        ControleSALContratParticulierApprentisStocke = value;
      }
    }

    private bool ControleSALContratParticulierCIEImplementation
    {
      get 
      {
        if (ControleSALContratParticulierCIEStocke.HasValue)
          return ControleSALContratParticulierCIEStocke.Value;
        var ancetre = GetParametresAncetre();
        return ancetre != null && ancetre.ControleSALContratParticulierCIE;
      }
      set
      {
        ControleSALContratParticulierCIEStocke = value;
      }
    }

    private bool ControleSALProfilApprentisImplementation
    {
      get 
      {
        if (ControleSALProfilApprentisStocke.HasValue)
          return ControleSALProfilApprentisStocke.Value;
        var ancetre = GetParametresAncetre();
        return ancetre != null && ancetre.ControleSALProfilApprentis;
      }
      set
      {
        ControleSALProfilApprentisStocke = value;
      }
    }

    /// <summary>
    /// Null means "inherit". Any non-null stored string stops the lookup, and when no level stores
    /// one the result is null.
    /// </summary>
    private string DIFOrganismeOPCAImplementation
    {
      get 
      {
        if (DIFOrganismeOPCAStocke != null)
          return DIFOrganismeOPCAStocke;
        var ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.DIFOrganismeOPCA;
        return null;
      }
      set
      {
        DIFOrganismeOPCAStocke = value;
      }
    }

    /// <summary>
    /// Follows the standard inherited pattern, ending at the company default from ValeursDefaut.
    /// </summary>
    private bool PaiementDernierBulletinImplementation
    {
      get 
      {
        if (PaiementDernierBulletinStocke.HasValue)
          return PaiementDernierBulletinStocke.Value;
        IParametres ancetre = GetParametresAncetre();
        if (ancetre != null)
          return ancetre.PaiementDernierBulletin;
        else
          return ValeursDefaut.Instance.Societe.PaiementDernierBulletin;      
      }
      set
      {
        PaiementDernierBulletinStocke = value;
      }
    }

    /// <summary>
    /// Supplies the text written to the change history. For the stored convention id, the key is
    /// resolved to "Code/DisplayName". Every other property returns null here.
    /// </summary>
    public string GetLogHistoryValue(UbiProperty prop, object value)
    {

      if (prop.Name == Model.IdConventionCollectivePrincipaleStockeeProperty.Name)
      {
        var cc = MainManager.InfosGlobalesManager.GetConventionCollectiveByPK((Guid)value);
        if (cc != null)
          return cc.Code + "/" + ((PaieObject)cc).DisplayNameFromForeignTable;

        // When the key resolves to no agreement, the site's main agreement is shown instead. This
        // fallback only applies to employee-position settings.
        var ccetab = (this as ISalariePosteParametres)?.SalariePoste?.Etablissement?.EtablissementParametres?.ConventionCollectivePrincipale;
        if (ccetab != null)
          return ccetab.Code + "/" + ((PaieObject)ccetab).DisplayNameFromForeignTable;
      }

      return null;
    }

    /// <summary>
    /// Does not use GetParametresAncetre. Without a local value, it reads the company settings'
    /// stored flag directly and treats an unset value there as false.
    /// </summary>
    private bool EnvoiBulletinParMailImplementation
    {
      get 
      {
        if (EnvoiBulletinParMailStocke.HasValue)
          return EnvoiBulletinParMailStocke.Value;  
        return MainManager.DossierManager.Societe.SocieteParametres.EnvoiBulletinParMailStocke
          .GetValueOrDefault(false);
      }
      set
      {
        EnvoiBulletinParMailStocke = value;
      }
    }

    #endregion
    #endregion
  }
}
