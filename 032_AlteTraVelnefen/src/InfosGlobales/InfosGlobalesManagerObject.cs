using System;
using System.Text;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Security.Model;
using AlteTra.Model.Script;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Velnefen.InfosGlobales {
  ////////////////////////////////////////////////////////////////////////////
  // InfosGlobalesManagerObject 
  //
  [Serializable]		
  public sealed class InfosGlobalesManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, IInfosGlobalesManager {
    
		private InfosGlobalesManagerObject(InfosGlobalesManagerModel model, UbiMainManager mainManager) 
    : base(model, mainManager) 
		{
      // Runs the constructor hook after the base has set up model and main manager, so that code
      // added there can rely on them.
      CommonInitializations(mainManager);
    }

   
    
    ///<summary>
    ///Common initializations shared between constructors
    ///</summary>
    private void CommonInitializations(UbiMainManager mainManager) 
		{
      //Constructors Events
      ConstructorUserCode();
    }

    
  // UbiList<IConventionCollective> GetAllConventionsUtilisees()
  //
  public UbiList<IConventionCollective> GetAllConventionsUtilisees()
  {
    // Local layer runs the implementation in-process; any other layer forwards the call through
    // the payroll relay so it executes on the server side.
    if (Layer == UbiBaseObject.LayerEnum.Local)
    {
      return GetAllConventionsUtiliseesImplementation();
    }
    else
    {
      // The remote path must stay in step with GetAllConventionsUtiliseesImplementation, since
      // both are reached through this one public entry point.
      return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().
						InfosGlobalesManagerGetAllConventionsUtilisees();
    }
  }

  // UbiList<IConventionCollective> GetAllConventionsUtiliseesOuChainees()
  //
  public UbiList<IConventionCollective> GetAllConventionsUtiliseesOuChainees()
  {
    if (Layer == UbiBaseObject.LayerEnum.Local)
    {
      return GetAllConventionsUtiliseesOuChaineesImplementation();
    }
    else
    {
      return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().
						InfosGlobalesManagerGetAllConventionsUtiliseesOuChainees();
    }
  }

  // bool GetMessageControlesParametrables(StringBuilder result, ref bool flagIncomplet, ref bool flagAvertissements, bool? enIncomplet, bool avecAvertissements, NiveauControleParametrableEnum niveau,
  //   AlteTra.Model.Main.IPaieTransactable transactable)
  //
  public bool GetMessageControlesParametrables(StringBuilder result, ref bool flagIncomplet, ref bool flagAvertissements, bool? enIncomplet, bool avecAvertissements, NiveauControleParametrableEnum niveau,
    AlteTra.Model.Main.IPaieTransactable transactable)
  {
    // The ref flags travel through the relay too, so header state set remotely is returned to the
    // caller's variables.
    if (Layer == UbiBaseObject.LayerEnum.Local)
    {
      return GetMessageControlesParametrablesImplementation(result, ref flagIncomplet, ref flagAvertissements, enIncomplet, avecAvertissements, niveau, transactable);
    }
    else
    {
      return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().
						InfosGlobalesManagerGetMessageControlesParametrables(result, ref flagIncomplet, ref flagAvertissements, enIncomplet, avecAvertissements, niveau, transactable);
    }
  }

  //<summary>
  //Returns all active categories.
  //</summary>
  // UbiList<ICategorie> GetAllActiveCategories()
  //
  public UbiList<ICategorie> GetAllActiveCategories()
  {
    // Unlike the methods above, this one has no layer check and always runs the local
    // implementation.
    return GetAllActiveCategoriesImplementation();
  }


    #region Conventions Collectives

    /// <summary>
    /// Returns the ConventionCollective corresponding to identifier
    /// </summary>
    // IConventionCollective GetConventionCollectiveByPK(Guid instanceId)
    //
    public IConventionCollective GetConventionCollectiveByPK(Guid instanceId)
    {
      return (IConventionCollective) GetInstanceFromPK(Model.ConventionCollectiveModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of ConventionCollective using its secondary key.
    /// </summary>
    // IConventionCollective GetConventionCollectiveBySK(string code)
    //
    public IConventionCollective GetConventionCollectiveBySK(string code)
    {
      // Returns a single instance by code; the lookup and its behaviour when nothing matches
      // belong to GetInstanceFromIndex.
      return (IConventionCollective) GetInstanceFromIndex(Model.ConventionCollectiveModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all ConventionCollective instances.
    /// </summary>
    // UbiList<IConventionCollective> GetAllConventionsCollectives()
    //
    public UbiList<IConventionCollective> GetAllConventionsCollectives()
    {
      return (UbiList<IConventionCollective>) GetAllInstances(Model.ColConventionCollectiveProperty);
    }

    /// <summary>
    /// Returns an instance of ConventionCollective using the IdxGroupeConvention.
    /// </summary>
    // IConventionCollective GetConventionCollectiveByIdxGroupeConvention(Guid? idGroupeConvention,Guid instanceId)
    //
    public IConventionCollective GetConventionCollectiveByIdxGroupeConvention(Guid? idGroupeConvention,Guid instanceId)
    {
      // The group id may be null; the array order must match the index's columns, group first,
      // then instance id.
      return (IConventionCollective) GetInstanceFromIndex(Model.ConventionCollectiveModel.IdxGroupeConventionIndex, new object[] {idGroupeConvention,instanceId});
    }

    /// <summary>
    /// Deletes an ConventionCollective
    /// </summary>
    // bool DeleteConventionCollective(IConventionCollective conventionCollective, UbiErrorContainer errorContainer)
    //
    public bool DeleteConventionCollective(IConventionCollective conventionCollective, UbiErrorContainer errorContainer)
    {
      // The assertion rejects a null argument before the delete; the outcome and any error
      // messages come back through Delete and the error container.
      UbiCore.Assert(conventionCollective != null);

      return Delete(conventionCollective, errorContainer);
    }
    #endregion

    #region Pays

    /// <summary>
    /// Returns the Pays corresponding to identifier
    /// </summary>
    // IPays GetPaysByPK(Guid instanceId)
    //
    public IPays GetPaysByPK(Guid instanceId)
    {
      return (IPays) GetInstanceFromPK(Model.PaysModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of Pays using its secondary key.
    /// </summary>
    // IPays GetPaysBySK(string code)
    //
    public IPays GetPaysBySK(string code)
    {
      return (IPays) GetInstanceFromIndex(Model.PaysModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all Pays instances.
    /// </summary>
    // UbiList<IPays> GetAllPays()
    //
    public UbiList<IPays> GetAllPays()
    {
      return (UbiList<IPays>) GetAllInstances(Model.ColPaysProperty);
    }

    /// <summary>
    /// Deletes an Pays
    /// </summary>
    // bool DeletePays(IPays pays, UbiErrorContainer errorContainer)
    //
    public bool DeletePays(IPays pays, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(pays != null);

      return Delete(pays, errorContainer);
    }

    /// <summary>
    /// Returns an instance of Pays using the IdxPaysByCodeISO2.
    /// </summary>
    // IPays GetPaysByIdxPaysByCodeISO2(string codeISO2)
    //
    public IPays GetPaysByIdxPaysByCodeISO2(string codeISO2)
    {
      return (IPays) GetInstanceFromIndex(Model.PaysModel.IdxPaysByCodeISO2Index, new object[] {codeISO2});
    }
    #endregion

    #region JourFerie

    /// <summary>
    /// Returns the JourFerie corresponding to identifier
    /// </summary>
    // IJourFerie GetJourFerieByPK(Guid instanceId)
    //
    public IJourFerie GetJourFerieByPK(Guid instanceId)
    {
      return (IJourFerie) GetInstanceFromPK(Model.JourFerieModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of JourFerie using its secondary key.
    /// </summary>
    // IJourFerie GetJourFerieBySK(UbiDate jour)
    //
    public IJourFerie GetJourFerieBySK(UbiDate jour)
    {
      return (IJourFerie) GetInstanceFromIndex(Model.JourFerieModel.SecondaryKey, new object[] {jour});
    }

    /// <summary>
    /// Returns a collection containing all JourFerie instances.
    /// </summary>
    // UbiList<IJourFerie> GetAllJoursFeries()
    //
    public UbiList<IJourFerie> GetAllJoursFeries()
    {
      return (UbiList<IJourFerie>) GetAllInstances(Model.ColJourFerieProperty);
    }

    /// <summary>
    /// Deletes an JourFerie
    /// </summary>
    // bool DeleteJourFerie(IJourFerie jourFerie, UbiErrorContainer errorContainer)
    //
    public bool DeleteJourFerie(IJourFerie jourFerie, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(jourFerie != null);

      return Delete(jourFerie, errorContainer);
    }
    #endregion

    #region Region

    /// <summary>
    /// Returns the Region corresponding to identifier
    /// </summary>
    // IRegion GetRegionByPK(Guid instanceId)
    //
    public IRegion GetRegionByPK(Guid instanceId)
    {
      return (IRegion) GetInstanceFromPK(Model.RegionModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of Region using its secondary key.
    /// </summary>
    // IRegion GetRegionBySK(string code)
    //
    public IRegion GetRegionBySK(string code)
    {
      return (IRegion) GetInstanceFromIndex(Model.RegionModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all Region instances.
    /// </summary>
    // UbiList<IRegion> GetAllRegions()
    //
    public UbiList<IRegion> GetAllRegions()
    {
      return (UbiList<IRegion>) GetAllInstances(Model.ColRegionProperty);
    }

    /// <summary>
    /// Deletes an Region
    /// </summary>
    // bool DeleteRegion(IRegion region, UbiErrorContainer errorContainer)
    //
    public bool DeleteRegion(IRegion region, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(region != null);

      return Delete(region, errorContainer);
    }
    #endregion

    #region SituationFamiliale

    /// <summary>
    /// Returns the SituationFamiliale corresponding to identifier
    /// </summary>
    // ISituationFamiliale GetSituationFamilialeByPK(Guid instanceId)
    //
    public ISituationFamiliale GetSituationFamilialeByPK(Guid instanceId)
    {
      return (ISituationFamiliale) GetInstanceFromPK(Model.SituationFamilialeModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of SituationFamiliale using its secondary key.
    /// </summary>
    // ISituationFamiliale GetSituationFamilialeBySK(string code)
    //
    public ISituationFamiliale GetSituationFamilialeBySK(string code)
    {
      return (ISituationFamiliale) GetInstanceFromIndex(Model.SituationFamilialeModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all SituationFamiliale instances.
    /// </summary>
    // UbiList<ISituationFamiliale> GetAllSituationsFamiliales()
    //
    public UbiList<ISituationFamiliale> GetAllSituationsFamiliales()
    {
      return (UbiList<ISituationFamiliale>) GetAllInstances(Model.ColSituationFamilialeProperty);
    }

    /// <summary>
    /// Deletes an SituationFamiliale
    /// </summary>
    // bool DeleteSituationFamiliale(ISituationFamiliale situationFamiliale, UbiErrorContainer errorContainer)
    //
    public bool DeleteSituationFamiliale(ISituationFamiliale situationFamiliale, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(situationFamiliale != null);

      return Delete(situationFamiliale, errorContainer);
    }
    #endregion

    #region ConventionCollectiveProfil

    /// <summary>
    /// Returns the ConventionCollectiveProfil corresponding to identifier
    /// </summary>
    // IConventionCollectiveProfil GetConventionCollectiveProfilByPK(Guid instanceId)
    //
    public IConventionCollectiveProfil GetConventionCollectiveProfilByPK(Guid instanceId)
    {
      return (IConventionCollectiveProfil) GetInstanceFromPK(Model.ConventionCollectiveProfilModel, instanceId);
    }

    /// <summary>
    /// Returns a collection containing all ConventionCollectiveProfil instances.
    /// </summary>
    // UbiList<IConventionCollectiveProfil> GetAllConventionsCollectivesProfils()
    //
    public UbiList<IConventionCollectiveProfil> GetAllConventionsCollectivesProfils()
    {
      return (UbiList<IConventionCollectiveProfil>) GetAllInstances(Model.ColConventionCollectiveProfilProperty);
    }

    /// <summary>
    /// Deletes an ConventionCollectiveProfil
    /// </summary>
    // bool DeleteConventionCollectiveProfil(IConventionCollectiveProfil conventionCollectiveProfil, UbiErrorContainer errorContainer)
    //
    public bool DeleteConventionCollectiveProfil(IConventionCollectiveProfil conventionCollectiveProfil, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(conventionCollectiveProfil != null);

      return Delete(conventionCollectiveProfil, errorContainer);
    }

    /// <summary>
    /// Returns an instance of ConventionCollectiveProfil using the IdxConventionCollective.
    /// </summary>
    // IConventionCollectiveProfil GetByConventionCollective(Guid idConventionCollective)
    //
    public IConventionCollectiveProfil GetByConventionCollective(Guid idConventionCollective)
    {
      return (IConventionCollectiveProfil) GetInstanceFromIndex(Model.ConventionCollectiveProfilModel.IdxConventionCollectiveIndex, new object[] {idConventionCollective});
    }
    #endregion

    #region RegionProfil

    /// <summary>
    /// Returns the RegionProfil corresponding to identifier
    /// </summary>
    // IRegionProfil GetRegionProfilByPK(Guid instanceId)
    //
    public IRegionProfil GetRegionProfilByPK(Guid instanceId)
    {
      return (IRegionProfil) GetInstanceFromPK(Model.RegionProfilModel, instanceId);
    }

    /// <summary>
    /// Returns a collection containing all RegionProfil instances.
    /// </summary>
    // UbiList<IRegionProfil> GetAllRegionsProfils()
    //
    public UbiList<IRegionProfil> GetAllRegionsProfils()
    {
      return (UbiList<IRegionProfil>) GetAllInstances(Model.ColRegionProfilProperty);
    }

    /// <summary>
    /// Deletes an RegionProfil
    /// </summary>
    // bool DeleteRegionProfil(IRegionProfil regionProfil, UbiErrorContainer errorContainer)
    //
    public bool DeleteRegionProfil(IRegionProfil regionProfil, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(regionProfil != null);

      return Delete(regionProfil, errorContainer);
    }

    /// <summary>
    /// Returns an instance of RegionProfil using the IdxRegion.
    /// </summary>
    // IRegionProfil GetByRegion(Guid idRegion)
    //
    public IRegionProfil GetByRegion(Guid idRegion)
    {
      return (IRegionProfil) GetInstanceFromIndex(Model.RegionProfilModel.IdxRegionIndex, new object[] {idRegion});
    }
    #endregion


    #region Contrat

    /// <summary>
    /// Returns the Contrat corresponding to identifier
    /// </summary>
    // IContrat GetContratByPK(Guid instanceId)
    //
    public IContrat GetContratByPK(Guid instanceId)
    {
      return (IContrat) GetInstanceFromPK(Model.ContratModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of Contrat using its secondary key.
    /// </summary>
    // IContrat GetContratBySK(string code)
    //
    public IContrat GetContratBySK(string code)
    {
      return (IContrat) GetInstanceFromIndex(Model.ContratModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all Contrat instances.
    /// </summary>
    // UbiList<IContrat> GetAllContrats()
    //
    public UbiList<IContrat> GetAllContrats()
    {
      return (UbiList<IContrat>) GetAllInstances(Model.ColContratProperty);
    }

    /// <summary>
    /// Deletes an Contrat
    /// </summary>
    // bool DeleteContrat(IContrat contrat, UbiErrorContainer errorContainer)
    //
    public bool DeleteContrat(IContrat contrat, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(contrat != null);

      return Delete(contrat, errorContainer);
    }
    #endregion

    #region Emploi

    /// <summary>
    /// Returns the Emploi corresponding to identifier
    /// </summary>
    // IEmploi GetEmploiByPK(Guid instanceId)
    //
    public IEmploi GetEmploiByPK(Guid instanceId)
    {
      return (IEmploi) GetInstanceFromPK(Model.EmploiModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of Emploi using its secondary key.
    /// </summary>
    // IEmploi GetEmploiBySK(string code)
    //
    public IEmploi GetEmploiBySK(string code)
    {
      return (IEmploi) GetInstanceFromIndex(Model.EmploiModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all Emploi instances.
    /// </summary>
    // UbiList<IEmploi> GetAllEmplois()
    //
    public UbiList<IEmploi> GetAllEmplois()
    {
      return (UbiList<IEmploi>) GetAllInstances(Model.ColEmploiProperty);
    }

    /// <summary>
    /// Deletes an Emploi
    /// </summary>
    // bool DeleteEmploi(IEmploi emploi, UbiErrorContainer errorContainer)
    //
    public bool DeleteEmploi(IEmploi emploi, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(emploi != null);

      return Delete(emploi, errorContainer);
    }
    #endregion

    #region ContratParticulier

    /// <summary>
    /// Returns the ContratParticulier corresponding to identifier
    /// </summary>
    // IContratParticulier GetContratParticulierByPK(Guid instanceId)
    //
    public IContratParticulier GetContratParticulierByPK(Guid instanceId)
    {
      return (IContratParticulier) GetInstanceFromPK(Model.ContratParticulierModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of ContratParticulier using its secondary key.
    /// </summary>
    // IContratParticulier GetContratParticulierBySK(string code)
    //
    public IContratParticulier GetContratParticulierBySK(string code)
    {
      return (IContratParticulier) GetInstanceFromIndex(Model.ContratParticulierModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all ContratParticulier instances.
    /// </summary>
    // UbiList<IContratParticulier> GetAllContratParticuliers()
    //
    public UbiList<IContratParticulier> GetAllContratParticuliers()
    {
      return (UbiList<IContratParticulier>) GetAllInstances(Model.ColContratParticulierProperty);
    }

    /// <summary>
    /// Deletes an ContratParticulier
    /// </summary>
    // bool DeleteContratParticulier(IContratParticulier contratParticulier, UbiErrorContainer errorContainer)
    //
    public bool DeleteContratParticulier(IContratParticulier contratParticulier, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(contratParticulier != null);

      return Delete(contratParticulier, errorContainer);
    }
    #endregion

    #region MotifRuptureContrat

    /// <summary>
    /// Returns the MotifRuptureContrat corresponding to identifier
    /// </summary>
    // IMotifRuptureContrat GetMotifRuptureContratByPK(Guid instanceId)
    //
    public IMotifRuptureContrat GetMotifRuptureContratByPK(Guid instanceId)
    {
      return (IMotifRuptureContrat) GetInstanceFromPK(Model.MotifRuptureContratModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of MotifRuptureContrat using its secondary key.
    /// </summary>
    // IMotifRuptureContrat GetMotifRuptureContratBySK(string code)
    //
    public IMotifRuptureContrat GetMotifRuptureContratBySK(string code)
    {
      return (IMotifRuptureContrat) GetInstanceFromIndex(Model.MotifRuptureContratModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all MotifRuptureContrat instances.
    /// </summary>
    // UbiList<IMotifRuptureContrat> GetAllMotifRuptureContrats()
    //
    public UbiList<IMotifRuptureContrat> GetAllMotifRuptureContrats()
    {
      return (UbiList<IMotifRuptureContrat>) GetAllInstances(Model.ColMotifRuptureContratProperty);
    }

    /// <summary>
    /// Deletes an MotifRuptureContrat
    /// </summary>
    // bool DeleteMotifRuptureContrat(IMotifRuptureContrat motifRuptureContrat, UbiErrorContainer errorContainer)
    //
    public bool DeleteMotifRuptureContrat(IMotifRuptureContrat motifRuptureContrat, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(motifRuptureContrat != null);

      return Delete(motifRuptureContrat, errorContainer);
    }
    #endregion

    #region StatutConventionnel

    /// <summary>
    /// Returns the StatutConventionnel corresponding to identifier
    /// </summary>
    // IStatutConventionnel GetStatutConventionnelByPK(Guid instanceId)
    //
    public IStatutConventionnel GetStatutConventionnelByPK(Guid instanceId)
    {
      return (IStatutConventionnel) GetInstanceFromPK(Model.StatutConventionnelModel, instanceId);
    }

		/// <summary>
		/// Returns an instance of StatutConventionnel using its secondary key.
		/// </summary>
    // IStatutConventionnel GetStatutConventionnelBySK(string code)
    //
    public IStatutConventionnel GetStatutConventionnelBySK(string code)
    {
      return (IStatutConventionnel) GetInstanceFromIndex(Model.StatutConventionnelModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all StatutConventionnel instances.
    /// </summary>
    // UbiList<IStatutConventionnel> GetAllStatutConventionnels()
    //
    public UbiList<IStatutConventionnel> GetAllStatutConventionnels()
    {
      return (UbiList<IStatutConventionnel>) GetAllInstances(Model.ColStatutConventionnelProperty);
    }

    /// <summary>
    /// Deletes an StatutConventionnel
    /// </summary>
    // bool DeleteStatutConventionnel(IStatutConventionnel statutConventionnel, UbiErrorContainer errorContainer)
    //
    public bool DeleteStatutConventionnel(IStatutConventionnel statutConventionnel, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(statutConventionnel != null);

      return Delete(statutConventionnel, errorContainer);
    }
    #endregion

    #region Ape

    /// <summary>
    /// Returns the Ape corresponding to identifier
    /// </summary>
    // IApe GetApeByPK(Guid instanceId)
    //
    public IApe GetApeByPK(Guid instanceId)
    {
      return (IApe) GetInstanceFromPK(Model.ApeModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of Ape using its secondary key.
    /// </summary>
    // IApe GetApeBySK(string code)
    //
    public IApe GetApeBySK(string code)
    {
      return (IApe) GetInstanceFromIndex(Model.ApeModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing all Ape instances.
    /// </summary>
    // UbiList<IApe> GetAllApes()
    //
    public UbiList<IApe> GetAllApes()
    {
      return (UbiList<IApe>) GetAllInstances(Model.ColApeProperty);
    }

    /// <summary>
    /// Deletes an Ape
    /// </summary>
    // bool DeleteApe(IApe ape, UbiErrorContainer errorContainer)
    //
    public bool DeleteApe(IApe ape, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(ape != null);

      return Delete(ape, errorContainer);
    }
    #endregion

    #region StatutConventionnelProfil

    /// <summary>
    /// Returns the StatutConventionnelProfil corresponding to identifier
    /// </summary>
    // IStatutConventionnelProfil GetStatutConventionnelProfilByPK(Guid instanceId)
    //
    public IStatutConventionnelProfil GetStatutConventionnelProfilByPK(Guid instanceId)
    {
      return (IStatutConventionnelProfil) GetInstanceFromPK(Model.StatutConventionnelProfilModel, instanceId);
    }

    /// <summary>
    /// Returns a collection containing all StatutConventionnelProfil instances.
    /// </summary>
    // UbiList<IStatutConventionnelProfil> GetAllStatutConventionnelProfils()
    //
    public UbiList<IStatutConventionnelProfil> GetAllStatutConventionnelProfils()
    {
      return (UbiList<IStatutConventionnelProfil>) GetAllInstances(Model.ColStatutConventionnelProfilProperty);
    }

    /// <summary>
    /// Deletes an StatutConventionnelProfil
    /// </summary>
    // bool DeleteStatutConventionnelProfil(IStatutConventionnelProfil statutConventionnelProfil, UbiErrorContainer errorContainer)
    //
    public bool DeleteStatutConventionnelProfil(IStatutConventionnelProfil statutConventionnelProfil, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(statutConventionnelProfil != null);

      return Delete(statutConventionnelProfil, errorContainer);
    }

    /// <summary>
    /// Returns an instance of StatutConventionnelProfil using the IdxStatutConventionnel.
    /// </summary>
    // IStatutConventionnelProfil GetByStatutConventionnel(Guid idStatutConventionnel)
    //
    public IStatutConventionnelProfil GetByStatutConventionnel(Guid idStatutConventionnel)
    {
      return (IStatutConventionnelProfil) GetInstanceFromIndex(Model.StatutConventionnelProfilModel.IdxStatutConventionnelIndex, new object[] {idStatutConventionnel});
    }
    #endregion

    #region AssociationConventionStatut

    /// <summary>
    /// Returns the AssociationConventionStatut corresponding to identifier
    /// </summary>
    // IAssociationConventionStatut GetAssociationConventionStatutByPK(Guid instanceId)
    //
    public IAssociationConventionStatut GetAssociationConventionStatutByPK(Guid instanceId)
    {
      return (IAssociationConventionStatut) GetInstanceFromPK(Model.AssociationConventionStatutModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of AssociationConventionStatut using its secondary key.
    /// </summary>
    // IAssociationConventionStatut GetAssociationConventionStatutBySK(Guid idConventionCollective,Guid idStatutConventionnel)
    //
    public IAssociationConventionStatut GetAssociationConventionStatutBySK(Guid idConventionCollective,Guid idStatutConventionnel)
    {
      // Argument order must match the secondary key: convention id first, then status id.
      return (IAssociationConventionStatut) GetInstanceFromIndex(Model.AssociationConventionStatutModel.SecondaryKey, new object[] {idConventionCollective,idStatutConventionnel});
    }
    #endregion

    #region AssociationStatutRubrique

    /// <summary>
    /// Returns the AssociationStatutRubrique corresponding to identifier
    /// </summary>
    // IAssociationStatutRubrique GetAssociationStatutRubriqueByPK(Guid instanceId)
    //
    public IAssociationStatutRubrique GetAssociationStatutRubriqueByPK(Guid instanceId)
    {
      return (IAssociationStatutRubrique) GetInstanceFromPK(Model.AssociationStatutRubriqueModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of AssociationStatutRubrique using its secondary key.
    /// </summary>
    // IAssociationStatutRubrique GetAssociationStatutRubriqueBySK(Guid idStatutConventionnel,Guid idRubrique)
    //
    public IAssociationStatutRubrique GetAssociationStatutRubriqueBySK(Guid idStatutConventionnel,Guid idRubrique)
    {
      // Argument order must match the secondary key: status id first, then rubric id.
      return (IAssociationStatutRubrique) GetInstanceFromIndex(Model.AssociationStatutRubriqueModel.SecondaryKey, new object[] {idStatutConventionnel,idRubrique});
    }
    #endregion

    #region GroupeConvention

    /// <summary>
    /// Returns a collection containing all GroupeConvention instances.
    /// </summary>
    // UbiList<IGroupeConvention> GetAllGroupesConventions()
    //
    public UbiList<IGroupeConvention> GetAllGroupesConventions()
    {
      return (UbiList<IGroupeConvention>) GetAllInstances(Model.ColGroupeConventionProperty);
    }

    /// <summary>
    /// Returns the GroupeConvention corresponding to identifier
    /// </summary>
    // IGroupeConvention GetGroupeConventionByPK(Guid instanceId)
    //
    public IGroupeConvention GetGroupeConventionByPK(Guid instanceId)
    {
      return (IGroupeConvention) GetInstanceFromPK(Model.GroupeConventionModel, instanceId);
    }

    /// <summary>
    /// Deletes an GroupeConvention
    /// </summary>
    // bool DeleteGroupeConvention(IGroupeConvention groupeConvention, UbiErrorContainer errorContainer)
    //
    public bool DeleteGroupeConvention(IGroupeConvention groupeConvention, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(groupeConvention != null);

      return Delete(groupeConvention, errorContainer);
    }

    /// <summary>
    /// Returns an instance of GroupeConvention using its secondary key.
    /// </summary>
    // IGroupeConvention GetGroupeConventionBySK(string code)
    //
    public IGroupeConvention GetGroupeConventionBySK(string code)
    {
      return (IGroupeConvention) GetInstanceFromIndex(Model.GroupeConventionModel.SecondaryKey, new object[] {code});
    }
    #endregion

    #region ControleParametrable

    /// <summary>
    /// Returns a collection containing all ControleParametrable instances.
    /// </summary>
    // UbiList<IControleParametrable> GetAllControleParametrables()
    //
    public UbiList<IControleParametrable> GetAllControleParametrables()
    {
      return (UbiList<IControleParametrable>) GetAllInstances(Model.ColControleParametrableProperty);
    }

    /// <summary>
    /// Returns the ControleParametrable corresponding to identifier
    /// </summary>
    // IControleParametrable GetControleParametrableByPK(Guid instanceId)
    //
    public IControleParametrable GetControleParametrableByPK(Guid instanceId)
    {
      return (IControleParametrable) GetInstanceFromPK(Model.ControleParametrableModel, instanceId);
    }

    /// <summary>
    /// Returns an instance of ControleParametrable using its secondary key.
    /// </summary>
    // IControleParametrable GetControleParametrableBySK(string code)
    //
    public IControleParametrable GetControleParametrableBySK(string code)
    {
      return (IControleParametrable) GetInstanceFromIndex(Model.ControleParametrableModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Deletes an ControleParametrable
    /// </summary>
    // bool DeleteControleParametrable(IControleParametrable controleParametrable, UbiErrorContainer errorContainer)
    //
    public bool DeleteControleParametrable(IControleParametrable controleParametrable, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(controleParametrable != null);

      return Delete(controleParametrable, errorContainer);
    }
    #endregion

    #region Categorie

    /// <summary>
    /// Returns the Categorie corresponding to identifier
    /// </summary>
    // ICategorie GetCategorieByPK(Guid instanceId)
    //
    public ICategorie GetCategorieByPK(Guid instanceId)
    {
      return (ICategorie) GetInstanceFromPK(Model.CategorieModel, instanceId);
    }

    /// <summary>
    /// Deletes an Categorie
    /// </summary>
    // bool DeleteCategorie(ICategorie categorie, UbiErrorContainer errorContainer)
    //
    public bool DeleteCategorie(ICategorie categorie, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(categorie != null);

      return Delete(categorie, errorContainer);
    }

    /// <summary>
    /// Returns an instance of Categorie using its secondary key.
    /// </summary>
    // ICategorie GetCategorieBySK(string code)
    //
    public ICategorie GetCategorieBySK(string code)
    {
      return (ICategorie) GetInstanceFromIndex(Model.CategorieModel.SecondaryKey, new object[] {code});
    }

    /// <summary>
    /// Returns a collection containing filtered Categorie instances.
    /// </summary>
    // UbiList<ICategorie> GetCategories(string suchThat, string distinctOn, string sortedBy)
    //
    public UbiList<ICategorie> GetCategories(string suchThat, string distinctOn, string sortedBy)
    {
      // suchThat, distinctOn and sortedBy are query expressions handed on as given;
      // GetAllActiveCategoriesImplementation passes null for both of the last two.
      return (UbiList<ICategorie>) GetAllInstances(Model.ColCategorieProperty, suchThat, distinctOn, sortedBy);
    }

    
    /// <summary>
    /// Returns a collection containing all Categorie instances.
    /// </summary>
    // UbiList<ICategorie> GetAllCategories()
    //
    public UbiList<ICategorie> GetAllCategories()
    {
      return (UbiList<ICategorie>) GetAllInstances(Model.ColCategorieProperty);
    }

    #endregion
    
    #region ParametresGeneraux

    /// <summary>
    /// Returns a collection containing all ParametresGeneraux instances.
    /// </summary>
    // UbiList<IParametresGeneraux> GetAllParametresGenerauxs()
    //
    public UbiList<IParametresGeneraux> GetAllParametresGenerauxs()
    {
      return (UbiList<IParametresGeneraux>) GetAllInstances(Model.ColParametresGenerauxProperty);
    }


    /// <summary>
    /// Returns a collection containing filtered ParametresGeneraux instances.
    /// </summary>
    /// <param name="queryContext">Query context to use</param>
    // UbiList<IParametresGeneraux> GetAllParametresGenerauxs(SbfQueryContext queryContext)
    //
    public UbiList<IParametresGeneraux> GetAllParametresGenerauxs(SbfQueryContext queryContext)
    {	
			// The query context comes first here, before the collection property, unlike the
			// overload without a context.
			return (UbiList<IParametresGeneraux>) GetAllInstances(queryContext, Model.ColParametresGenerauxProperty);
		}

    /// <summary>
    /// Returns the ParametresGeneraux corresponding to identifier
    /// </summary>
    // IParametresGeneraux GetParametresGeneraux(Guid instanceId)
    //
    public IParametresGeneraux GetParametresGeneraux(Guid instanceId)
    {
      return (IParametresGeneraux) GetInstanceFromPK(Model.ParametresGenerauxModel, instanceId);
    }
    
    
    /// <summary>
    /// Returns a collection containing filtered ParametresGeneraux instances.
    /// </summary>
    /// <param name="suchThat">Query filter expression</param>
    /// <param name="distinctOn">Distinct Expression</param>
    /// <param name="sortedBy">Sort Expression</param>
    // UbiList<IParametresGeneraux> GetParametresGenerauxs(string suchThat, string distinctOn, string sortedBy)
    //
    public UbiList<IParametresGeneraux> GetParametresGenerauxs(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IParametresGeneraux>) GetAllInstances(Model.ColParametresGenerauxProperty, suchThat, distinctOn, sortedBy);
    }
    
    /// <summary>
    /// Returns a collection containing filtered ParametresGeneraux instances.
    /// </summary>
    /// <param name="queryContext">Query context to use</param>
    /// <param name="suchThat">Query filter expression</param>
    /// <param name="distinctOn">Distinct Expression</param>
    /// <param name="sortedBy">Sort Expression</param>
    // UbiList<IParametresGeneraux> GetParametresGenerauxs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    //
    public UbiList<IParametresGeneraux> GetParametresGenerauxs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {	
			return (UbiList<IParametresGeneraux>) GetAllInstances(queryContext, Model.ColParametresGenerauxProperty, suchThat, distinctOn, sortedBy);
		}


    /// <summary>
    /// Returns an instance of ParametresGeneraux using its ByKey.
    /// </summary>
    // IParametresGeneraux GetParametreGenerauxByKey(Guid idElement,string key,string typeFactory)
    //
    public IParametresGeneraux GetParametreGenerauxByKey(Guid idElement,string key,string typeFactory)
    {
      // Element id, key and factory type together select at most one setting; the argument order
      // must match the index definition.
      return (IParametresGeneraux) GetInstanceFromIndex(Model.ParametresGenerauxModel.IdxByKeyIndex, new object[] {idElement,key,typeFactory});
    }
    #endregion
    

    /// <summary>
    /// Creates a new ConventionCollective instance.
    /// </summary>
    // IConventionCollective CreateConventionCollective()
    //
    public IConventionCollective CreateConventionCollective()
    {
      return (IConventionCollective) CreateInstance(Model.ConventionCollectiveModel);
    }

    /// <summary>
    /// Creates a new Pays instance.
    /// </summary>
    // IPays CreatePays()
    //
    public IPays CreatePays()
    {
      return (IPays) CreateInstance(Model.PaysModel);
    }

    /// <summary>
    /// Creates a new JourFerie instance.
    /// </summary>
    // IJourFerie CreateJourFerie()
    //
    public IJourFerie CreateJourFerie()
    {
      return (IJourFerie) CreateInstance(Model.JourFerieModel);
    }

    /// <summary>
    /// Creates a new Region instance.
    /// </summary>
    // IRegion CreateRegion()
    //
    public IRegion CreateRegion()
    {
      return (IRegion) CreateInstance(Model.RegionModel);
    }

    /// <summary>
    /// Creates a new SituationFamiliale instance.
    /// </summary>
    // ISituationFamiliale CreateSituationFamiliale()
    //
    public ISituationFamiliale CreateSituationFamiliale()
    {
      return (ISituationFamiliale) CreateInstance(Model.SituationFamilialeModel);
    }

    /// <summary>
    /// Creates a new ConventionCollectiveProfil instance.
    /// </summary>
    // IConventionCollectiveProfil CreateConventionCollectiveProfil()
    //
    public IConventionCollectiveProfil CreateConventionCollectiveProfil()
    {
      return (IConventionCollectiveProfil) CreateInstance(Model.ConventionCollectiveProfilModel);
    }

    /// <summary>
    /// Creates a new RegionProfil instance.
    /// </summary>
    // IRegionProfil CreateRegionProfil()
    //
    public IRegionProfil CreateRegionProfil()
    {
      return (IRegionProfil) CreateInstance(Model.RegionProfilModel);
    }

    /// <summary>
    /// Creates a new Contrat instance.
    /// </summary>
    // IContrat CreateContrat()
    //
    public IContrat CreateContrat()
    {
      return (IContrat) CreateInstance(Model.ContratModel);
    }

    /// <summary>
    /// Creates a new Emploi instance.
    /// </summary>
    // IEmploi CreateEmploi()
    //
    public IEmploi CreateEmploi()
    {
      return (IEmploi) CreateInstance(Model.EmploiModel);
    }

    /// <summary>
    /// Creates a new ContratParticulier instance.
    /// </summary>
    // IContratParticulier CreateContratParticulier()
    //
    public IContratParticulier CreateContratParticulier()
    {
      return (IContratParticulier) CreateInstance(Model.ContratParticulierModel);
    }

    /// <summary>
    /// Creates a new MotifRuptureContrat instance.
    /// </summary>
    // IMotifRuptureContrat CreateMotifRuptureContrat()
    //
    public IMotifRuptureContrat CreateMotifRuptureContrat()
    {
      return (IMotifRuptureContrat) CreateInstance(Model.MotifRuptureContratModel);
    }

    /// <summary>
    /// Creates a new StatutConventionnel instance.
    /// </summary>
    // IStatutConventionnel CreateStatutConventionnel()
    //
    public IStatutConventionnel CreateStatutConventionnel()
    {
      return (IStatutConventionnel) CreateInstance(Model.StatutConventionnelModel);
    }

    /// <summary>
    /// Creates a new Ape instance.
    /// </summary>
    // IApe CreateApe()
    //
    public IApe CreateApe()
    {
      return (IApe) CreateInstance(Model.ApeModel);
    }

    /// <summary>
    /// Creates a new StatutConventionnelProfil instance.
    /// </summary>
    // IStatutConventionnelProfil CreateStatutConventionnelProfil()
    //
    public IStatutConventionnelProfil CreateStatutConventionnelProfil()
    {
      return (IStatutConventionnelProfil) CreateInstance(Model.StatutConventionnelProfilModel);
    }

    /// <summary>
    /// Creates a new AssociationConventionStatut instance.
    /// </summary>
    // IAssociationConventionStatut CreateAssociationConventionStatut()
    //
    public IAssociationConventionStatut CreateAssociationConventionStatut()
    {
      return (IAssociationConventionStatut) CreateInstance(Model.AssociationConventionStatutModel);
    }

    /// <summary>
    /// Creates a new AssociationStatutRubrique instance.
    /// </summary>
    // IAssociationStatutRubrique CreateAssociationStatutRubrique()
    //
    public IAssociationStatutRubrique CreateAssociationStatutRubrique()
    {
      return (IAssociationStatutRubrique) CreateInstance(Model.AssociationStatutRubriqueModel);
    }

    /// <summary>
    /// Creates a new GroupeConvention instance.
    /// </summary>
    // IGroupeConvention CreateGroupeConvention()
    //
    public IGroupeConvention CreateGroupeConvention()
    {
      return (IGroupeConvention) CreateInstance(Model.GroupeConventionModel);
    }

    /// <summary>
    /// Creates a new ControleParametrable instance.
    /// </summary>
    // IControleParametrable CreateControleParametrable()
    //
    public IControleParametrable CreateControleParametrable()
    {
      return (IControleParametrable) CreateInstance(Model.ControleParametrableModel);
    }

    /// <summary>
    /// Creates a new Categorie instance.
    /// </summary>
    // ICategorie CreateCategorie()
    //
    public ICategorie CreateCategorie()
    {
      return (ICategorie) CreateInstance(Model.CategorieModel);
    }

    /// <summary>
    /// Creates a new ParametresGeneraux instance.
    /// </summary>
    // IParametresGeneraux CreateParametresGeneraux()
    //
    public IParametresGeneraux CreateParametresGeneraux()
    {
      return (IParametresGeneraux) CreateInstance(Model.ParametresGenerauxModel);
    }



    /// <summary>
    /// Release the memory : destroy unshared object properties, set Not Not Touched some object properties,...
    /// This method should be called each time the object won't be use any more.
    /// </summary>
    // void ReleaseMemory()
    //
    public override void ReleaseMemory()
    {
      // Nothing of its own to release; only the base cleanup runs.
      base.ReleaseMemory();
    }

    #region Private method section code

    private InfosGlobalesManagerModel Model
    {
      // The factory of this object is always an InfosGlobalesManagerModel; the cast gives typed
      // access to the per-entity sub-models used by every accessor.
      get { return (InfosGlobalesManagerModel) GetFactory();}
    }

    /// <summary>
    /// Only used while constructing the object.
    /// The code here will be executed after all session object
    /// references have been set (i.e. the Transaction property).
    /// </summary>
    private void ConstructorUserCode()
    {

    }
    #endregion

    // UbiList<IParametresGeneraux> GetParametresByType(string factoryType)
    //
    public UbiList<IParametresGeneraux> GetParametresByType(string factoryType)
    {
      // Uses the multi-result index lookup, so several settings of the same factory type come back
      // as a list rather than a single instance.
      return (UbiList<IParametresGeneraux>) GetInstancesFromIndex(Model.ParametresGenerauxModel.IdxByTypeIndex, new object[] {factoryType});
    }

    // UbiList<IParametresGeneraux> GetParametreGenerauxByIdElement(Guid elementId,string typeFactory)
    //
    public UbiList<IParametresGeneraux> GetParametreGenerauxByIdElement(Guid elementId,string typeFactory)
    {
      // The multi-result lookup returns every setting sharing the element id and factory type;
      // GetParametreGenerauxByKey narrows this with a key to one instance.
      return (UbiList<IParametresGeneraux>) GetInstancesFromIndex(Model.ParametresGenerauxModel.IdxByIdElementIndex, new object[] {elementId,typeFactory});
    }

    // UbiList<IAssociationConventionStatut> GetAllAssociationConventionStatuts()
    //
    public UbiList<IAssociationConventionStatut> GetAllAssociationConventionStatuts()
    {
      // Sorted by the secondary key (convention, then status), not by insertion order.
      return (UbiList<IAssociationConventionStatut>) GetAllInstancesSortedByIndex(Model.AssociationConventionStatutModel.SecondaryKey);
    }

    // UbiList<IAssociationStatutRubrique> GetAllAssociationStatutRubriques()
    //
    public UbiList<IAssociationStatutRubrique> GetAllAssociationStatutRubriques()
    {
      // Sorted by the secondary key (status, then rubric).
      return (UbiList<IAssociationStatutRubrique>) GetAllInstancesSortedByIndex(Model.AssociationStatutRubriqueModel.SecondaryKey);
    }

    // IStatutConventionnelProfil GetStatutConventionnelProfilBySK(Guid statutConventionnelId)
    //
    public IStatutConventionnelProfil GetStatutConventionnelProfilBySK(Guid statutConventionnelId)
    {
      return (IStatutConventionnelProfil) GetInstanceFromIndex(Model.StatutConventionnelProfilModel.SecondaryKey, new object[] {statutConventionnelId});
    }

    // IConventionCollectiveProfil GetConventionCollectiveProfilBySK(Guid conventionCollectiveId)
    //
    public IConventionCollectiveProfil GetConventionCollectiveProfilBySK(Guid conventionCollectiveId)
    {
      return (IConventionCollectiveProfil) GetInstanceFromIndex(Model.ConventionCollectiveProfilModel.SecondaryKey, new object[] {conventionCollectiveId});
    }

    // IRegionProfil GetRegionProfilBySK(Guid regionId)
    //
    public IRegionProfil GetRegionProfilBySK(Guid regionId)
    {
      return (IRegionProfil) GetInstanceFromIndex(Model.RegionProfilModel.SecondaryKey, new object[] {regionId});
    }
    #region Accesseurs Publics

    /// <summary>
    /// Les conventions utilisées dans les Contrats
    /// </summary>
    /// <returns></returns>
    // UbiList<IConventionCollective> GetConventionsUtilisees()
    //
    private UbiList<IConventionCollective> GetConventionsUtilisees() 
    {
      // Builds a new list rather than filtering in place, so the shared collection from
      // GetAllConventionsCollectives is left untouched.
      UbiList<IConventionCollective> result = AlteTra.Model.Main.PaieUbiList.InfosGlobales.NewConventionCollectiveCollection();

      UbiList<IConventionCollective> cc = GetAllConventionsCollectives();
      foreach (IConventionCollective conv in cc)
      {
        // A convention counts only when it is both marked used and not deactivated; a used but
        // deactivated convention is left out.
        if (conv.Utilisee && !conv.Desactivee)
        {
          result.Add(conv);
        }
      }

      return result;
    }

    #endregion  // Accesseurs publics

    #region Private methods

    //--------------------------------------------------------------------------
    // Quelques fonctions utilitaires

    private void AddMessageIncomplet(StringBuilder stringBuilder, ref bool flag, string erreur, NiveauControleParametrableEnum niveau)
    {
      // The flag is owned by the caller and records whether the header has already been written;
      // it is never reset here, so the caller must start it at false for a new report.
      if (!flag)
      {
        // A blank line separates this section from earlier text already in the builder; an empty
        // builder gets no leading blank line.
        if (stringBuilder.Length > 0)
          stringBuilder.AppendLine("");
        // Only the three listed levels produce a header; any other level value writes the messages
        // with no header line, while still marking the flag as set.
        if (niveau == NiveauControleParametrableEnum.Salarie) 
          stringBuilder.AppendLine("Attention ! Le contrôle de ce salarié a détecté les erreurs ou anomalies suivantes :");
        if (niveau == NiveauControleParametrableEnum.Etablissement)
          stringBuilder.AppendLine("Attention ! Le contrôle de cet établissement a détecté les erreurs ou anomalies suivantes :");
        if (niveau == NiveauControleParametrableEnum.Societe)
          stringBuilder.AppendLine("Attention ! Le contrôle du bulletin a détecté les erreurs ou anomalies suivantes :");
        flag = true;
      }
      // The message is always appended, header or not; a null or empty message adds an empty line.
      stringBuilder.AppendLine(erreur);
    }

    private void AddMessageAvertissement(StringBuilder sb, ref bool flag, string erreur)
    {
      // Same header-once rule as for blocking messages, driven by the caller's warning flag.
      if (!flag)
      {
        if (sb.Length > 0)
          sb.AppendLine("");
        sb.AppendLine("Avertissements :");
        flag = true;
      }
      sb.AppendLine(erreur);
    }

    #endregion // Private methods

    /// <summary>
    /// Les conventions Utilisées ou à défaut toutes les conventions
    /// </summary>
    /// <returns></returns>
    // UbiList<IConventionCollective> GetAllConventionsUtiliseesImplementation()
    //
    private UbiList<IConventionCollective> GetAllConventionsUtiliseesImplementation() 
    {
      UbiList<IConventionCollective> result = GetConventionsUtilisees();

      // Falls back to every convention, deactivated ones included, when none is in use, so callers
      // never get an empty list while any convention exists.
      if (result.Count > 0)
        return result;
      else
        return GetAllConventionsCollectives();
    }

    /// <summary>
    /// Les conventions Utilisées et les conventions de leurs groupes de conventions
    /// </summary>
    /// <returns></returns>
    // UbiList<IConventionCollective> GetAllConventionsUtiliseesOuChaineesImplementation()
    //
    private UbiList<IConventionCollective> GetAllConventionsUtiliseesOuChaineesImplementation() 
    {
      // Unlike GetAllConventionsUtiliseesImplementation there is no fallback here: with no used
      // convention the result is empty.
      UbiList<IConventionCollective> result = AlteTra.Model.Main.PaieUbiList.InfosGlobales.NewConventionCollectiveCollection();

      UbiList<IConventionCollective> utilisees = GetConventionsUtilisees();
      foreach (IConventionCollective convention in utilisees) 
      {
        // AddIfNew avoids duplicates when two used conventions share a group, or when a used
        // convention also appears in its own group's list.
        result.AddIfNew(convention);
        IGroupeConvention grp = convention.GroupeConvention;
        // Group members are added whatever their Utilisee or Desactivee state; only the starting
        // conventions are filtered.
        if (grp != null)
          result.AddIfNewFromCollection(grp.ConventionsCollectives);
      }
      return result;
    }

    /// <summary>
    /// Recupère les messages ainsi qu'un flag permettant de savoir si un message incomplet a été trouvé.
    /// </summary>
    /// <param name="result"></param>
    /// <param name="flagIncomplet"></param>
    /// <param name="enIncomplet"></param>
    /// <param name="avecAvertissements">Si false, on ne controle pas les avertissement</param>
    /// <param name="niveau"> Niveau du controlable (Salarié, Etablissement ou Bulletin) </param>
    /// <param name="transactable"></param>
    /// <returns>true si au moins un contrôle a été déclenché</returns>
    // bool GetMessageControlesParametrablesImplementation(StringBuilder result, ref bool flagIncomplet, ref bool flagAvertissements, bool? enIncomplet, bool avecAvertissements, NiveauControleParametrableEnum niveau,
    //   AlteTra.Model.Main.IPaieTransactable transactable)
    //
    private bool GetMessageControlesParametrablesImplementation(StringBuilder result, ref bool flagIncomplet, ref bool flagAvertissements, bool? enIncomplet, bool avecAvertissements, NiveauControleParametrableEnum niveau,
      AlteTra.Model.Main.IPaieTransactable transactable) 
    {
      // Returns true as soon as any enabled, in-range control's condition evaluates true, even
      // when result is null and no text is written; callers can use it as a pure yes/no check by
      // passing a null builder.
      bool ecartTrouve = false;
      // Le controle des controles paramétrables doit il être actif ?
      if (SctConfiguration.GetBooleanValue("Paie.ControlesParametrables.Active", true))
      {
        // A new UbiDate is taken as today's date for the validity window; every control in this
        // pass is compared against this one value, so a run crossing midnight still uses a single
        // date.
        UbiDate dateDuJour = new UbiDate();

        // On récupère toutes les Configuration
        UbiList<IControleParametrable> controlParamList = MainManager.InfosGlobalesManager.GetAllControleParametrables();
        foreach (IControleParametrable controleParam in controlParamList)
        {
          // Disabled controls and controls defined for another level (employee, establishment or
          // payslip) are skipped before any script is evaluated, which keeps the cost of
          // evaluation down to the relevant subset.
          if (controleParam.Desactive || controleParam.Niveau != niveau)
            continue;
          // A null DateDebut means no lower bound; otherwise a control whose start date is after
          // today is not yet in force and is ignored.
          if (controleParam.DateDebut != null && AlteTra.Model.Main.PaieOutils.CompareNullableProperty(dateDuJour, controleParam.DateDebut) < 0)
            continue;
          // A null DateFin means no upper bound; a control whose end date is before today has
          // expired. Both bounds are inclusive, so a control with DateDebut equal to DateFin
          // applies on that single day.
          if (controleParam.DateFin != null && AlteTra.Model.Main.PaieOutils.CompareNullableProperty(dateDuJour, controleParam.DateFin) > 0)
            continue;
          // With avecAvertissements false only blocking (Incomplet) controls run, so warning
          // scripts are never evaluated.
          if (!avecAvertissements && controleParam.Type != TypeControleParametrableEnum.Incomplet)
            continue;

          // enIncomplet narrows the run further: true keeps only Incomplet controls, false keeps
          // only Avertissement controls, and null keeps both kinds that passed the filter above.
          // Example: avecAvertissements false with enIncomplet false filters out every control, so
          // the method returns false.
          if (enIncomplet != null && !((((bool) enIncomplet) && controleParam.Type == TypeControleParametrableEnum.Incomplet) 
            || (!(bool) enIncomplet && controleParam.Type == TypeControleParametrableEnum.Avertissement))) 
            continue;
          // A fresh evaluation context is built per control around the transactable, so one script
          // cannot leave state that is seen by the next.
          DADSUEvaluationContext evalContext = new DADSUEvaluationContext(transactable, null, null, false);

          // The activation condition is a boolean script; the second argument passed as false is
          // the value used when no result can be obtained, so such a control does not fire.
          bool conditionOK = AlteTra.Model.Script.ScriptEngineHelper.EvalueScriptAsBoolean(controleParam.ConditionActivation,
            false, AlteTra.Model.Script.ScriptEngineHelper.TypeScriptEnum.DADSUEvaluation, null, evalContext, "");

          if (!conditionOK)
            continue;

          // Set before the null check on result, so a triggered control counts even when no
          // message is collected.
          ecartTrouve = true;
          // Any type other than Incomplet is treated as a warning here, including types not
          // filtered above.
          if (controleParam.Type == TypeControleParametrableEnum.Incomplet)
          {
            // flagIncomplet is passed by reference so that the section header is written only once
            // across several calls sharing the same builder and flag.
            if (result != null)
              AddMessageIncomplet(result, ref flagIncomplet, controleParam.Message, niveau);
          }
          else
          {
            // flagAvertissements plays the same role for the warning header; the incomplete and
            // warning sections each get their own single header.
            if (result != null)

              AddMessageAvertissement(result, ref flagAvertissements, controleParam.Message);
          }
        }
      }
      return ecartTrouve;
    }

    /// <summary>
    /// Retourne toutes les catégories actives
    /// </summary>
    /// <returns></returns>
    // UbiList<ICategorie> GetAllActiveCategoriesImplementation()
    //
    private UbiList<ICategorie> GetAllActiveCategoriesImplementation() 
    {
      // The filter text is built from the property's name, so renaming the Desactive property does
      // not break the query string.
      return MainManager.InfosGlobalesManager.GetCategories(
        Model.CategorieModel.DesactiveProperty.Name + " = False", null, null);
    }

    [Serializable]
    public sealed class Factory : InfosGlobalesManagerModel {
      /// <summary>
      /// Registers this manager object type under the name InfosGlobalesManager for both naming
      /// arguments of the base model.
      /// </summary>
      public Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(InfosGlobalesManagerObject), "InfosGlobalesManager", "InfosGlobalesManager") {
        ConstructorUserCode();
      }
    
    /// <summary>
    /// Each typed property hides the base one with new and casts it to the concrete factory, so
    /// code reached through this Factory gets the specific type; the private setter lets only
    /// InitSubFactories assign it.
    /// </summary>
    public new ConventionCollectiveObject.Factory ConventionCollectiveModel {
      get {return (ConventionCollectiveObject.Factory) base.ConventionCollectiveModel;}
      private set { base.ConventionCollectiveModel = value;}
    }
    public new PaysObject.Factory PaysModel {
      get {return (PaysObject.Factory) base.PaysModel;}
      private set { base.PaysModel = value;}
    }
    public new JourFerieObject.Factory JourFerieModel {
      get {return (JourFerieObject.Factory) base.JourFerieModel;}
      private set { base.JourFerieModel = value;}
    }
    public new RegionObject.Factory RegionModel {
      get {return (RegionObject.Factory) base.RegionModel;}
      private set { base.RegionModel = value;}
    }
    public new SituationFamilialeObject.Factory SituationFamilialeModel {
      get {return (SituationFamilialeObject.Factory) base.SituationFamilialeModel;}
      private set { base.SituationFamilialeModel = value;}
    }
    public new ConventionCollectiveProfilObject.Factory ConventionCollectiveProfilModel {
      get {return (ConventionCollectiveProfilObject.Factory) base.ConventionCollectiveProfilModel;}
      private set { base.ConventionCollectiveProfilModel = value;}
    }
    public new RegionProfilObject.Factory RegionProfilModel {
      get {return (RegionProfilObject.Factory) base.RegionProfilModel;}
      private set { base.RegionProfilModel = value;}
    }
    public new ContratObject.Factory ContratModel {
      get {return (ContratObject.Factory) base.ContratModel;}
      private set { base.ContratModel = value;}
    }
    public new EmploiObject.Factory EmploiModel {
      get {return (EmploiObject.Factory) base.EmploiModel;}
      private set { base.EmploiModel = value;}
    }
    public new ContratParticulierObject.Factory ContratParticulierModel {
      get {return (ContratParticulierObject.Factory) base.ContratParticulierModel;}
      private set { base.ContratParticulierModel = value;}
    }
    public new MotifRuptureContratObject.Factory MotifRuptureContratModel {
      get {return (MotifRuptureContratObject.Factory) base.MotifRuptureContratModel;}
      private set { base.MotifRuptureContratModel = value;}
    }
    public new StatutConventionnelObject.Factory StatutConventionnelModel {
      get {return (StatutConventionnelObject.Factory) base.StatutConventionnelModel;}
      private set { base.StatutConventionnelModel = value;}
    }
    public new ApeObject.Factory ApeModel {
      get {return (ApeObject.Factory) base.ApeModel;}
      private set { base.ApeModel = value;}
    }
    public new StatutConventionnelProfilObject.Factory StatutConventionnelProfilModel {
      get {return (StatutConventionnelProfilObject.Factory) base.StatutConventionnelProfilModel;}
      private set { base.StatutConventionnelProfilModel = value;}
    }
    public new AssociationConventionStatutObject.Factory AssociationConventionStatutModel {
      get {return (AssociationConventionStatutObject.Factory) base.AssociationConventionStatutModel;}
      private set { base.AssociationConventionStatutModel = value;}
    }
    public new AssociationStatutRubriqueObject.Factory AssociationStatutRubriqueModel {
      get {return (AssociationStatutRubriqueObject.Factory) base.AssociationStatutRubriqueModel;}
      private set { base.AssociationStatutRubriqueModel = value;}
    }
    public new GroupeConventionObject.Factory GroupeConventionModel {
      get {return (GroupeConventionObject.Factory) base.GroupeConventionModel;}
      private set { base.GroupeConventionModel = value;}
    }
    public new ControleParametrableObject.Factory ControleParametrableModel {
      get {return (ControleParametrableObject.Factory) base.ControleParametrableModel;}
      private set { base.ControleParametrableModel = value;}
    }
    public new CategorieObject.Factory CategorieModel {
      get {return (CategorieObject.Factory) base.CategorieModel;}
      private set { base.CategorieModel = value;}
    }
    public new ParametresGenerauxObject.Factory ParametresGenerauxModel {
      get {return (ParametresGenerauxObject.Factory) base.ParametresGenerauxModel;}
      private set { base.ParametresGenerauxModel = value;}
    }
    
		/// <summary>
		/// Every sub-factory is built on the same world model; a property read before this runs
		/// returns whatever the base holds, and the cast assumes it was set here.
		/// </summary>
		protected override void InitSubFactories() {
      ConventionCollectiveModel = new ConventionCollectiveObject.Factory(WorldObject);
      PaysModel = new PaysObject.Factory(WorldObject);
      JourFerieModel = new JourFerieObject.Factory(WorldObject);
      RegionModel = new RegionObject.Factory(WorldObject);
      SituationFamilialeModel = new SituationFamilialeObject.Factory(WorldObject);
      ConventionCollectiveProfilModel = new ConventionCollectiveProfilObject.Factory(WorldObject);
      RegionProfilModel = new RegionProfilObject.Factory(WorldObject);
      ContratModel = new ContratObject.Factory(WorldObject);
      EmploiModel = new EmploiObject.Factory(WorldObject);
      ContratParticulierModel = new ContratParticulierObject.Factory(WorldObject);
      MotifRuptureContratModel = new MotifRuptureContratObject.Factory(WorldObject);
      StatutConventionnelModel = new StatutConventionnelObject.Factory(WorldObject);
      ApeModel = new ApeObject.Factory(WorldObject);
      StatutConventionnelProfilModel = new StatutConventionnelProfilObject.Factory(WorldObject);
      AssociationConventionStatutModel = new AssociationConventionStatutObject.Factory(WorldObject);
      AssociationStatutRubriqueModel = new AssociationStatutRubriqueObject.Factory(WorldObject);
      GroupeConventionModel = new GroupeConventionObject.Factory(WorldObject);
      ControleParametrableModel = new ControleParametrableObject.Factory(WorldObject);
      CategorieModel = new CategorieObject.Factory(WorldObject);
      ParametresGenerauxModel = new ParametresGenerauxObject.Factory(WorldObject);
    }
    
    /// <summary>
    /// The only way the private constructor is reached, so each instance is tied to this factory as
    /// its model.
    /// </summary>
    public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new InfosGlobalesManagerObject(this, mainManager);
    }
    
      private void ConstructorUserCode() {
      }
    }
  } // AlteTra.Velnefen.InfosGlobales
}
