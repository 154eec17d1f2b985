/*
 * Builds the manager that owns the DADSU declaration model: it marks itself as a manager, then
 * declares one collection property per DADSU entity, each tied to an index of that entity by an
 * expression string. It also exposes the typed sub-models for those entities through properties
 * with protected setters. The constructor calls the abstract InitSubFactories last, so a concrete
 * manager can fill in its sub-models once every collection property exists. The order is fixed:
 * flag, collection properties, then the abstract hook.
 */
namespace AlteTra.Model.DeclarationDADSU
{
  using System;
  using System.Data.SqlClient;
  using System.Linq.Expressions;
  using System.Resources;
  using AlteTra.Model.DeclarationDADSU;
  using AlteTra.Model.Main;
  using Valdera.Kernel;
  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.Expressions;
  using Valdera.Kernel.Meta;
  using Valdera.Script;
  [Serializable]
  public abstract class DeclarationDADSUManagerModel : AlteTra.Model.Main.PaieTransactableModel
  {
    #region UbiClass members
    #region Properties
    /// <summary>
    /// Each Col field is created exactly once in the constructor and is readonly afterwards; its
    /// string argument names the index of the element type that lists the collection's members.
    /// </summary>
    public readonly UbiProperty ColDADSUProperty;
    public readonly UbiProperty ColDADSURubriqueProperty;
    public readonly UbiProperty ColSalarieDADSURubriqueProperty;
    public readonly UbiProperty ColEtablissementDADSURubriqueProperty;
    public readonly UbiProperty ColCalculDADSUProperty;
    public readonly UbiProperty ColSalarieDADSUProperty;
    public readonly UbiProperty ColEtablissementDADSUProperty;
    public readonly UbiProperty ColDADSUSalariePeriodeInactiviteProperty;
    public readonly UbiProperty ColSalarieChangementSituationDADSUProperty;
    public readonly UbiProperty ColBeneficiaireDADSUProperty;
    public readonly UbiProperty ColDADSUSalariePeriodeActiviteProperty;
    public readonly UbiProperty ColSalarieAbsenceDADSUProperty;
    public readonly UbiProperty ColObjetPaieDADSURubriqueProperty;
    public readonly UbiProperty ColDADSUSalarieContratOrganismeProperty;
    public readonly UbiProperty ColDADSUSalarieContratOrganismePeriodeProperty;
    /// <summary>
    /// The three parametrage collections are indexed by their primary key, not by a secondary key
    /// as most of the other collections here are.
    /// </summary>
    public readonly UbiProperty ColParametrageDADSUEmetteurProperty;
    public readonly UbiProperty ColParametrageDADSUDeclarantProperty;
    public readonly UbiProperty ColParametrageDADSUResultatProperty;
    public readonly UbiProperty ColMotifChangementSituationDADSUProperty;
    public readonly UbiProperty ColMotifAbsenceDADSUProperty;
    public readonly UbiProperty ColHonoraireDADSUProperty;
    public readonly UbiProperty ColDADSUHonoraireProperty;
    public readonly UbiProperty ColDADSUGroupeProperty;
    public readonly UbiProperty ColIdentifiantEnvoiDADSUProperty;
    #endregion //Properties
    #region Indexes
    #region Indexes of DADSU
    
    #endregion // Indexes of DADSU
    #region Indexes of DADSURubrique
    
    #endregion // Indexes of DADSURubrique
    #region Indexes of SalarieDADSURubrique
    
    #endregion // Indexes of SalarieDADSURubrique
    #region Indexes of EtablissementDADSURubrique
    
    #endregion // Indexes of EtablissementDADSURubrique
    #region Indexes of CalculDADSU
    
    #endregion // Indexes of CalculDADSU
    #region Indexes of SalarieDADSU
    
    #endregion // Indexes of SalarieDADSU
    #region Indexes of EtablissementDADSU
    
    #endregion // Indexes of EtablissementDADSU
    #region Indexes of DADSUSalariePeriodeInactivite
    
    #endregion // Indexes of DADSUSalariePeriodeInactivite
    #region Indexes of SalarieChangementSituationDADSU
    
    #endregion // Indexes of SalarieChangementSituationDADSU
    #region Indexes of BeneficiaireDADSU
    
    #endregion // Indexes of BeneficiaireDADSU
    #region Indexes of DADSUSalariePeriodeActivite
    
    #endregion // Indexes of DADSUSalariePeriodeActivite
    #region Indexes of SalarieAbsenceDADSU
    
    #endregion // Indexes of SalarieAbsenceDADSU
    #region Indexes of ObjetPaieDADSURubrique
    
    #endregion // Indexes of ObjetPaieDADSURubrique
    #region Indexes of DADSUSalarieContratOrganisme
    
    #endregion // Indexes of DADSUSalarieContratOrganisme
    #region Indexes of DADSUSalarieContratOrganismePeriode
    
    #endregion // Indexes of DADSUSalarieContratOrganismePeriode
    #region Indexes of ParametrageDADSUEmetteur
    
    #endregion // Indexes of ParametrageDADSUEmetteur
    #region Indexes of ParametrageDADSUDeclarant
    
    #endregion // Indexes of ParametrageDADSUDeclarant
    #region Indexes of ParametrageDADSUResultat
    
    #endregion // Indexes of ParametrageDADSUResultat
    #region Indexes of MotifChangementSituationDADSU
    
    #endregion // Indexes of MotifChangementSituationDADSU
    #region Indexes of MotifAbsenceDADSU
    
    #endregion // Indexes of MotifAbsenceDADSU
    #region Indexes of HonoraireDADSU
    
    #endregion // Indexes of HonoraireDADSU
    #region Indexes of DADSUHonoraire
    
    #endregion // Indexes of DADSUHonoraire
    #region Indexes of DADSUGroupe
    
    #endregion // Indexes of DADSUGroupe
    #region Indexes of IdentifiantEnvoiDADSU
    
    #endregion // Indexes of IdentifiantEnvoiDADSU
    #endregion //Indexes
    #endregion // UbiClass members
    // Sub objects const definition
    #region Sub-Objects
    public DADSUModel DADSUModel
    {
      // Getters are public and setters protected; nothing in this class assigns these properties,
      // so each stays null until a derived class sets it, for instance in its InitSubFactories
      // override.
      get;
      protected set;
    }
    
    public DADSURubriqueModel DADSURubriqueModel
    {
      get;
      protected set;
    }
    
    public SalarieDADSURubriqueModel SalarieDADSURubriqueModel
    {
      get;
      protected set;
    }
    
    public EtablissementDADSURubriqueModel EtablissementDADSURubriqueModel
    {
      get;
      protected set;
    }
    
    public CalculDADSUModel CalculDADSUModel
    {
      get;
      protected set;
    }
    
    public SalarieDADSUModel SalarieDADSUModel
    {
      get;
      protected set;
    }
    
    public EtablissementDADSUModel EtablissementDADSUModel
    {
      get;
      protected set;
    }
    
    public DADSUSalariePeriodeInactiviteModel DADSUSalariePeriodeInactiviteModel
    {
      get;
      protected set;
    }
    
    public SalarieChangementSituationDADSUModel SalarieChangementSituationDADSUModel
    {
      get;
      protected set;
    }
    
    public BeneficiaireDADSUModel BeneficiaireDADSUModel
    {
      get;
      protected set;
    }
    
    /// <summary>
    /// DADSUSalarieModel has no matching Col property on this manager, unlike most of the
    /// sub-models above it.
    /// </summary>
    public DADSUSalarieModel DADSUSalarieModel
    {
      get;
      protected set;
    }
    
    public DADSUSalariePeriodeActiviteModel DADSUSalariePeriodeActiviteModel
    {
      get;
      protected set;
    }
    
    /// <summary>
    /// DADSUEtablissementModel also has no collection property here; only EtablissementDADSUModel
    /// is paired with one.
    /// </summary>
    public DADSUEtablissementModel DADSUEtablissementModel
    {
      get;
      protected set;
    }
    
    public SalarieAbsenceDADSUModel SalarieAbsenceDADSUModel
    {
      get;
      protected set;
    }
    
    public ObjetPaieDADSURubriqueModel ObjetPaieDADSURubriqueModel
    {
      get;
      protected set;
    }
    
    public DADSUSalarieContratOrganismeModel DADSUSalarieContratOrganismeModel
    {
      get;
      protected set;
    }
    
    public DADSUSalarieContratOrganismePeriodeModel DADSUSalarieContratOrganismePeriodeModel
    {
      get;
      protected set;
    }
    
    public ParametrageDADSUEmetteurModel ParametrageDADSUEmetteurModel
    {
      get;
      protected set;
    }
    
    public ParametrageDADSUDeclarantModel ParametrageDADSUDeclarantModel
    {
      get;
      protected set;
    }
    
    public ParametrageDADSUResultatModel ParametrageDADSUResultatModel
    {
      get;
      protected set;
    }
    
    /// <summary>
    /// HonoraireValeurDADSUModel has no Col property, while HonoraireDADSU and DADSUHonoraire below
    /// each have one.
    /// </summary>
    public HonoraireValeurDADSUModel HonoraireValeurDADSUModel
    {
      get;
      protected set;
    }
    
    public MotifChangementSituationDADSUModel MotifChangementSituationDADSUModel
    {
      get;
      protected set;
    }
    
    public MotifAbsenceDADSUModel MotifAbsenceDADSUModel
    {
      get;
      protected set;
    }
    
    public HonoraireDADSUModel HonoraireDADSUModel
    {
      get;
      protected set;
    }
    
    public DADSUHonoraireModel DADSUHonoraireModel
    {
      get;
      protected set;
    }
    
    public DADSUGroupeModel DADSUGroupeModel
    {
      get;
      protected set;
    }
    
    /// <summary>
    /// DADSUHonoraireDeclareModel has no collection property on the manager.
    /// </summary>
    public DADSUHonoraireDeclareModel DADSUHonoraireDeclareModel
    {
      get;
      protected set;
    }
    
    public IdentifiantEnvoiDADSUModel IdentifiantEnvoiDADSUModel
    {
      get;
      protected set;
    }
    
    /// <summary>
    /// This sub-model and the four after it have no collection property on this manager.
    /// </summary>
    public SalariePeriodeActiviteModel SalariePeriodeActiviteModel
    {
      get;
      protected set;
    }
    
    public DADSURubriqueSaisieModel DADSURubriqueSaisieModel
    {
      get;
      protected set;
    }
    
    public DADSUGroupeSaisieModel DADSUGroupeSaisieModel
    {
      get;
      protected set;
    }
    
    public DADSUTypeGroupeSaisieModel DADSUTypeGroupeSaisieModel
    {
      get;
      protected set;
    }
    
    public SalariePeriodeInactiviteModel SalariePeriodeInactiviteModel
    {
      get;
      protected set;
    }
    #endregion
    // Constructor

    protected DeclarationDADSUManagerModel(UbiBaseWorld world, System.Type type, string name, string externalName) : 
            base(world, type, name, externalName)
    {
      
      // Runs before any collection property is created, so the object is already flagged as a
      // manager when they attach to it.
      base.SetIsManager();
      
      // The collection name is the entity name camel-cased and pluralised; the index here takes
      // nine wildcards, against one for calculDADSUs or three for the rubrique collections.
      ColDADSUProperty = new UbiProperty(this, "dADSUs", UbiCollection.DefaultDomain, "IDADSU.IdxSecondaryKey(*,*,*,*,*,*,*,*,*)");
      
      ColDADSURubriqueProperty = new UbiProperty(this, "dADSURubriques", UbiCollection.DefaultDomain, "IDADSURubrique.IdxSecondaryKey(*,*,*)");
      
      // The three wildcards line up with the three properties that SalarieDADSURubriqueModel
      // passes to MakeSecondaryKey: IdSalarieDADSU, Numero and DateFinValidite.
      ColSalarieDADSURubriqueProperty = new UbiProperty(this, "salarieDADSURubriques", UbiCollection.DefaultDomain, "ISalarieDADSURubrique.IdxSecondaryKey(*,*,*)");
      
      // Three wildcards as well, matching IdEtablissementDADSU, Numero and DateFinValidite in the
      // secondary key built by EtablissementDADSURubriqueModel.
      ColEtablissementDADSURubriqueProperty = new UbiProperty(this, "etablissementDADSURubriques", UbiCollection.DefaultDomain, "IEtablissementDADSURubrique.IdxSecondaryKey(*,*,*)");
      
      // Single-wildcard secondary index; salarieDADSUs, etablissementDADSUs and beneficiaireDADSUs
      // below use the same shape.
      ColCalculDADSUProperty = new UbiProperty(this, "calculDADSUs", UbiCollection.DefaultDomain, "ICalculDADSU.IdxSecondaryKey(*)");
      
      ColSalarieDADSUProperty = new UbiProperty(this, "salarieDADSUs", UbiCollection.DefaultDomain, "ISalarieDADSU.IdxSecondaryKey(*)");
      
      ColEtablissementDADSUProperty = new UbiProperty(this, "etablissementDADSUs", UbiCollection.DefaultDomain, "IEtablissementDADSU.IdxSecondaryKey(*)");
      
      ColDADSUSalariePeriodeInactiviteProperty = new UbiProperty(this, "dADSUSalariePeriodeInactivites", UbiCollection.DefaultDomain, "IDADSUSalariePeriodeInactivite.IdxSecondaryKey(*,*,*,*)");
      
      ColSalarieChangementSituationDADSUProperty = new UbiProperty(this, "salarieChangementSituationDADSUs", UbiCollection.DefaultDomain, "ISalarieChangementSituationDADSU.IdxSecondaryKey(*,*,*,*)");
      
      ColBeneficiaireDADSUProperty = new UbiProperty(this, "beneficiaireDADSUs", UbiCollection.DefaultDomain, "IBeneficiaireDADSU.IdxSecondaryKey(*)");
      
      ColDADSUSalariePeriodeActiviteProperty = new UbiProperty(this, "dADSUSalariePeriodeActivites", UbiCollection.DefaultDomain, "IDADSUSalariePeriodeActivite.IdxSecondaryKey(*,*,*,*,*)");
      
      ColSalarieAbsenceDADSUProperty = new UbiProperty(this, "salarieAbsenceDADSUs", UbiCollection.DefaultDomain, "ISalarieAbsenceDADSU.IdxSecondaryKey(*,*,*)");
      
      // Unlike the salarie and etablissement rubrique collections, whose models derive from
      // ObjetPaieDADSURubriqueModel, this one is indexed by IdxPrimaryKey with one wildcard.
      ColObjetPaieDADSURubriqueProperty = new UbiProperty(this, "objetPaieDADSURubriques", UbiCollection.DefaultDomain, "IObjetPaieDADSURubrique.IdxPrimaryKey(*)");
      
      ColDADSUSalarieContratOrganismeProperty = new UbiProperty(this, "dADSUSalarieContratOrganismes", UbiCollection.DefaultDomain, "IDADSUSalarieContratOrganisme.IdxSecondaryKey(*,*,*,*)");
      
      ColDADSUSalarieContratOrganismePeriodeProperty = new UbiProperty(this, "dADSUSalarieContratOrganismePeriodes", UbiCollection.DefaultDomain, "IDADSUSalarieContratOrganismePeriode.IdxSecondaryKey(*,*)");
      
      ColParametrageDADSUEmetteurProperty = new UbiProperty(this, "parametrageDADSUEmetteurs", UbiCollection.DefaultDomain, "IParametrageDADSUEmetteur.IdxPrimaryKey(*)");
      
      ColParametrageDADSUDeclarantProperty = new UbiProperty(this, "parametrageDADSUDeclarants", UbiCollection.DefaultDomain, "IParametrageDADSUDeclarant.IdxPrimaryKey(*)");
      
      ColParametrageDADSUResultatProperty = new UbiProperty(this, "parametrageDADSUResultats", UbiCollection.DefaultDomain, "IParametrageDADSUResultat.IdxPrimaryKey(*)");
      
      ColMotifChangementSituationDADSUProperty = new UbiProperty(this, "motifChangementSituationDADSUs", UbiCollection.DefaultDomain, "IMotifChangementSituationDADSU.IdxSecondaryKey(*)");
      
      ColMotifAbsenceDADSUProperty = new UbiProperty(this, "motifAbsenceDADSUs", UbiCollection.DefaultDomain, "IMotifAbsenceDADSU.IdxSecondaryKey(*)");
      
      // HonoraireDADSU and DADSUHonoraire are separate collections with separate indexes: three
      // wildcards here and two on the next one.
      ColHonoraireDADSUProperty = new UbiProperty(this, "honoraireDADSUs", UbiCollection.DefaultDomain, "IHonoraireDADSU.IdxSecondaryKey(*,*,*)");
      
      ColDADSUHonoraireProperty = new UbiProperty(this, "dADSUHonoraires", UbiCollection.DefaultDomain, "IDADSUHonoraire.IdxSecondaryKey(*,*)");
      
      ColDADSUGroupeProperty = new UbiProperty(this, "dADSUGroupes", UbiCollection.DefaultDomain, "IDADSUGroupe.IdxSecondaryKey(*,*,*)");
      
      ColIdentifiantEnvoiDADSUProperty = new UbiProperty(this, "identifiantEnvoiDADSUs", UbiCollection.DefaultDomain, "IIdentifiantEnvoiDADSU.IdxSecondaryKey(*,*,*)");
      
      // Called after every Col property is assigned, so the override can use them. By C# rules the
      // override runs before the body of any derived constructor, so it cannot rely on state that
      // those bodies set.
      InitSubFactories();
    }
    
    /// <summary>
    /// Each concrete manager must implement this hook; it is the only point at which the base
    /// constructor hands control to the subclass.
    /// </summary>
    protected abstract void InitSubFactories();
  }
}
