/*
 * Exposes payroll operations on DSN settings, the MSA declaration and the main managers to remote
 * clients. Each method opens a RemoteCall marked RemoteOperationEnum.Get and turns any
 * UbiRemoteKey arguments back into model interfaces through ResolveRemoteKey. It then calls either
 * the resolved instance or a manager reached through MainManagerObject. Entity results are sent
 * back as a key through GetRemoteKey or as a collection through ToRemoteCollection, while plain
 * values, lists and dictionaries are returned as they are. On failure the exception is stored on
 * the RemoteCall and a wrapped exception built by RemotingException(context, ex) is thrown in its
 * place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Valdera.Kernel.Remoting;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDSN;
using Newtonsoft.Json;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationMSA;


namespace AlteTra.Velnefen.Main
{
  public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
  {
    #region Paramétrage DSN
    /// <summary>
    /// Resolves three keys (the DSN calculation, the employee and the employee's post) and passes
    /// every other argument on unchanged. garderValeurZero is a ref parameter, so any value
    /// CalculeValeur assigns to it reaches the caller of this method. The bulletin lists and
    /// parametres are passed as objects, not keys.
    /// </summary>
    public decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, Valdera.Kernel.DateTime.UbiDate periodeRegularisation, ref bool garderValeurZero, DeclarationsHelper.ParametresLignesCalcul parametres)
    {
      // The RemoteCall is created before any key is resolved. It is disposed when the using block
      // ends, whether the method returns a value or the catch rethrows.
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        // The catch stores the exception on remoteCall before throwing. Because the catch runs
        // inside the using block, the RemoteCall already holds the exception when it is disposed.
        // The caller receives the wrapper from RemotingException rather than the original
        // exception.
        try
        {
          AlteTra.Model.DeclarationDSN.ICalculDSN calculDSNInstance;
          // A direct cast throws InvalidCastException when the key resolves to an object that does
          // not implement ICalculDSN. That throw happens inside the try, so it is wrapped like any
          // other failure.
          calculDSNInstance = (AlteTra.Model.DeclarationDSN.ICalculDSN)ResolveRemoteKey(calculDSNInstanceKey);
          AlteTra.Model.Salaries.ISalarie salarieInstance;
          salarieInstance = (AlteTra.Model.Salaries.ISalarie)ResolveRemoteKey(salarieKey);
          AlteTra.Model.Salaries.ISalariePoste salariePosteInstance;
          salariePosteInstance = (AlteTra.Model.Salaries.ISalariePoste)ResolveRemoteKey(salariePosteKey);

          // The whole argument list goes to the resolved calculation instance, and the decimal
          // result is returned as it is.
          return calculDSNInstance.CalculeValeur(salarieInstance, salariePosteInstance, dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, filtres, periodeRegularisation, ref garderValeurZero, parametres);



        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Resolves the bank-identity setting and returns the other bank it reports as a remote key,
    /// not as the object itself.
    /// </summary>
    public UbiRemoteKey ParametrageDSNIdentiteBancaireGetAutreBanque(UbiRemotingContext context, UbiRemoteKey parametrageDSNIdentiteBancaireInstanceKey)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaire parametrageDSNIdentiteBancaireInstance;
          parametrageDSNIdentiteBancaireInstance = (AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaire)ResolveRemoteKey(parametrageDSNIdentiteBancaireInstanceKey);

          // GetRemoteKey is applied to the result of GetAutreBanque, so the client must resolve
          // this key again to use the bank.
          return GetRemoteKey(parametrageDSNIdentiteBancaireInstance.GetAutreBanque());
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Converts the contact list returned by the resolved declared-contact setting into a
    /// UbiRemoteCollection for transport.
    /// </summary>
    public UbiRemoteCollection ParametrageDSNContactDeclareGetListeAutreContactDeclareCRM(UbiRemotingContext context, UbiRemoteKey parametrageDSNContactDeclareInstanceKey)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          AlteTra.Model.DeclarationDSN.IParametrageDSNContactDeclare parametrageDSNContactDeclareInstance;
          parametrageDSNContactDeclareInstance = (AlteTra.Model.DeclarationDSN.IParametrageDSNContactDeclare)ResolveRemoteKey(parametrageDSNContactDeclareInstanceKey);

          return parametrageDSNContactDeclareInstance.GetListeAutreContactDeclareCRM().ToRemoteCollection();
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Returns the boolean answer of the resolved control report unchanged. Nothing is converted
    /// because the result is a plain value.
    /// </summary>
    public bool RapportControleDsnEstToujoursValide(UbiRemotingContext context, UbiRemoteKey rapportControleDsnInstanceKey)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          AlteTra.Model.DeclarationDSN.IRapportControleDsn rapportControleDsnInstance;
          rapportControleDsnInstance = (AlteTra.Model.DeclarationDSN.IRapportControleDsn)ResolveRemoteKey(rapportControleDsnInstanceKey);

          return rapportControleDsnInstance.EstToujoursValide();
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Returns the string produced by MoisPaiement on the resolved establishment contribution, with
    /// no conversion.
    /// </summary>
    public string CotisationEtablissementMoisPaiement(UbiRemotingContext context, UbiRemoteKey cotisationEtablissementInstanceKey)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          AlteTra.Model.DeclarationDSN.ICotisationEtablissement cotisationEtablissementInstance;
          cotisationEtablissementInstance = (AlteTra.Model.DeclarationDSN.ICotisationEtablissement)ResolveRemoteKey(cotisationEtablissementInstanceKey);

          return cotisationEtablissementInstance.MoisPaiement();
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Unlike the other GetAutreBanque wrapper above, this one also forwards a Guid to the resolved
    /// instance. The result is returned as a remote key.
    /// </summary>
    public UbiRemoteKey ParametrageDSNIdentiteBancaireSpecifiqueGetAutreBanque(UbiRemotingContext context, UbiRemoteKey parametrageDSNIdentiteBancaireSpecifiqueInstanceKey, Guid idParametrageDSNIdentiteBancaireSpecifique)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique parametrageDSNIdentiteBancaireSpecifiqueInstance;
          parametrageDSNIdentiteBancaireSpecifiqueInstance = (AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique)ResolveRemoteKey(parametrageDSNIdentiteBancaireSpecifiqueInstanceKey);

          return GetRemoteKey(parametrageDSNIdentiteBancaireSpecifiqueInstance.GetAutreBanque(idParametrageDSNIdentiteBancaireSpecifique));
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }
    #endregion

    #region Déclaration MSA

    /// <summary>
    /// Resolves the MSA declaration and applies the new status along with the avecEnvoiFlux flag.
    /// The call returns nothing, yet it still opens its RemoteCall with RemoteOperationEnum.Get,
    /// like every method here.
    /// </summary>
    public void MSAFlagueStatut(UbiRemotingContext context, UbiRemoteKey mSAInstanceKey, StatutMSA nouveauStatut, bool avecEnvoiFlux)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          AlteTra.Model.DeclarationMSA.IMSA mSAInstance;
          mSAInstance = (AlteTra.Model.DeclarationMSA.IMSA)ResolveRemoteKey(mSAInstanceKey);

          // The explicit return after the call keeps the shape of the other void wrappers. Only an
          // exception from FlagueStatut or from key resolution reaches the catch.
          mSAInstance.FlagueStatut(nouveauStatut, avecEnvoiFlux);
          return;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }
    #endregion

    #region Manager
    /// <summary>
    /// Calls the file manager directly, with no key to resolve. The List&lt;UbiDate&gt; is returned
    /// as is rather than turned into a remote collection.
    /// </summary>
    public List<UbiDate> DossierManagerListePeriodesAnnee(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          var result = MainManagerObject.DossierManager.ListePeriodesAnnee();
          return result;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }
    /// <summary>
    /// Converts the conventions reported by the global-information manager into a
    /// UbiRemoteCollection.
    /// </summary>
    public UbiRemoteCollection InfosGlobalesManagerGetAllConventionsUtilisees(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return MainManagerObject.InfosGlobalesManager.GetAllConventionsUtilisees().ToRemoteCollection();
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }
    /// <summary>
    /// Same pattern as the method above, calling GetAllConventionsUtiliseesOuChainees instead.
    /// </summary>
    public UbiRemoteCollection InfosGlobalesManagerGetAllConventionsUtiliseesOuChainees(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return MainManagerObject.InfosGlobalesManager.GetAllConventionsUtiliseesOuChainees().ToRemoteCollection();
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }
    /// <summary>
    /// The StringBuilder is the same object the caller passed in, so text the manager writes into
    /// it is visible to the caller, and so are the two ref flags. Only transactableKey is resolved,
    /// as an IPaieTransactable, and the boolean result is passed straight back.
    /// </summary>
    public bool InfosGlobalesManagerGetMessageControlesParametrables(UbiRemotingContext context, StringBuilder result, ref bool flagIncomplet, ref bool flagAvertissements, bool? enIncomplet, bool avecAvertissements, NiveauControleParametrableEnum niveau, UbiRemoteKey transactableKey)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          AlteTra.Model.Main.IPaieTransactable transactableInstance;
          transactableInstance = (AlteTra.Model.Main.IPaieTransactable)ResolveRemoteKey(transactableKey);

          return MainManagerObject.InfosGlobalesManager.GetMessageControlesParametrables(result, ref flagIncomplet, ref flagAvertissements, enIncomplet, avecAvertissements, niveau, transactableInstance);
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }
    /// <summary>
    /// Converts the active categories from the global-information manager into a
    /// UbiRemoteCollection.
    /// </summary>
    public UbiRemoteCollection InfosGlobalesManagerGetAllActiveCategories(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return MainManagerObject.InfosGlobalesManager.GetAllActiveCategories().ToRemoteCollection();
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }


    /// <summary>
    /// This is the first of five script-generation wrappers. They differ only in which
    /// PlanPaieManager method they call, and each forwards inTransaction unchanged.
    /// </summary>
    public void PlanPaieManagerGenerationScriptVariables(UbiRemotingContext context, bool inTransaction)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          MainManagerObject.PlanPaieManager.GenerationScriptVariables(inTransaction);
          return;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Forwards inTransaction to GenerationScriptGrilles, with the same error handling as the
    /// variable-script wrapper.
    /// </summary>
    public void PlanPaieManagerGenerationScriptGrilles(UbiRemotingContext context, bool inTransaction)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          MainManagerObject.PlanPaieManager.GenerationScriptGrilles(inTransaction);
          return;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Forwards inTransaction to GenerationScriptCompteurs, with the same error handling as the
    /// other generation wrappers.
    /// </summary>
    public void PlanPaieManagerGenerationScriptCompteurs(UbiRemotingContext context, bool inTransaction)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          MainManagerObject.PlanPaieManager.GenerationScriptCompteurs(inTransaction);
          return;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Forwards inTransaction to GenerationScriptCumuls, with the same error handling as the other
    /// generation wrappers.
    /// </summary>
    public void PlanPaieManagerGenerationScriptCumuls(UbiRemotingContext context, bool inTransaction)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          MainManagerObject.PlanPaieManager.GenerationScriptCumuls(inTransaction);
          return;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Forwards inTransaction to GenerationScriptCumulsVariables, with the same error handling as
    /// the other generation wrappers.
    /// </summary>
    public void PlanPaieManagerGenerationScriptCumulsVariables(UbiRemotingContext context, bool inTransaction)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          MainManagerObject.PlanPaieManager.GenerationScriptCumulsVariables(inTransaction);
          return;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Takes no argument besides the context and returns nothing. A failure in
    /// VerificationFormulesEtScripts reaches the caller only as the wrapped exception.
    /// </summary>
    public void PlanPaieManagerVerificationFormulesEtScripts(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          MainManagerObject.PlanPaieManager.VerificationFormulesEtScripts();
          return;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Takes no argument besides the context. It calls RenumerotationOrdreRubriques on the pay plan
    /// manager and returns nothing.
    /// </summary>
    public void PlanPaieManagerRenumerotationOrdreRubriques(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          MainManagerObject.PlanPaieManager.RenumerotationOrdreRubriques();
          return;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Returns the initial pay plan as a remote key, so the client holds a key rather than the plan
    /// object.
    /// </summary>
    public UbiRemoteKey PlanPaieManagerGetPlanPaieInitial(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return GetRemoteKey(MainManagerObject.PlanPaieManager.GetPlanPaieInitial());
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// listeProfils arrives as IProfil objects, not as keys, so nothing is resolved here. The
    /// nested dictionary from GetElementsReelsProfils is returned as is, keyed first by one Guid
    /// and then by another.
    /// </summary>
    public Dictionary<Guid, Dictionary<Guid, IElementReel>> PlanPaieManagerGetElementsReelsProfils(UbiRemotingContext context, List<IProfil> listeProfils, List<Guid> listeRubriques, List<Guid> listeVariables, bool valeurCalculee, bool avecRecalcul)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          var result = MainManagerObject.PlanPaieManager.GetElementsReelsProfils(listeProfils, listeRubriques, listeVariables, valeurCalculee, avecRecalcul);
          return result;
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Resolves entityKey as an IPaieTransactable, the same interface used for the controls method
    /// above. The string suffix computed by the pay plan manager is returned unchanged.
    /// </summary>
    public string PlanPaieManagerGetCodeSuffix(UbiRemotingContext context, UbiRemoteKey entityKey)
      {
        using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
        {
          try
          {
            AlteTra.Model.Main.IPaieTransactable entityInstance;
            entityInstance = (AlteTra.Model.Main.IPaieTransactable)ResolveRemoteKey(entityKey);

            return MainManagerObject.PlanPaieManager.GetCodeSuffix(entityInstance);
          }
          catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
        }
      }      
    #endregion

    #region ManagerSalaries

    /// <summary>
    /// Passes the two employee strings that bound the range to GetEditionBulletin and converts the
    /// result into a UbiRemoteCollection.
    /// </summary>
    public UbiRemoteCollection SalariesManagerGetEditionBulletin(UbiRemotingContext context, string premierSalarie, string dernierSalarie)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return MainManagerObject.SalariesManager.GetEditionBulletin(premierSalarie, dernierSalarie).ToRemoteCollection();
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Returns a UbiList&lt;ISalarie&gt; directly instead of a remote collection. The period bounds
    /// and the processing type are forwarded unchanged.
    /// </summary>
    public UbiList<ISalarie> SalariesManagerGetListeSalaries(UbiRemotingContext context, TraitementsEnum traitement, UbiDate debutPeriode, UbiDate finPeriode)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return MainManagerObject.SalariesManager.GetListeSalaries(traitement, debutPeriode, finPeriode);
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Overload of the method above with an extra establishment code, passed on to the matching
    /// GetListeSalaries overload.
    /// </summary>
    public UbiList<ISalarie> SalariesManagerGetListeSalaries(UbiRemotingContext context, TraitementsEnum traitement, UbiDate debutPeriode, UbiDate finPeriode, string codeEtab)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return MainManagerObject.SalariesManager.GetListeSalaries(traitement, debutPeriode, finPeriode, codeEtab);
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// Returns the active employee filter from the employee manager as a remote key.
    /// </summary>
    public UbiRemoteKey SalariesManagerGetFiltreSalariesActif(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return GetRemoteKey(MainManagerObject.SalariesManager.GetFiltreSalariesActif());
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

    /// <summary>
    /// This is the only method here that reads a property of the context: context.IsAsync goes to
    /// SupprimerSalaries along with the employee Guids and asyncProgress. The UbiErrorContainer
    /// result is returned as is.
    /// </summary>
    public UbiErrorContainer SalariesManagerSupprimerSalaries(UbiRemotingContext context, List<Guid> salaries, byte asyncProgress)
    {
        using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
        {
            try
            {
               return MainManagerObject.SalariesManager.SupprimerSalaries(salaries, asyncProgress, context.IsAsync);
            }
            catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
        }
    }
    #endregion

    #region Manager BulletinsManager

    /// <summary>
    /// Returns the bulletin found by GetLastBulletinByDate as a remote key. No argument is passed
    /// besides the context.
    /// </summary>
    public UbiRemoteKey BulletinsManagerGetLastBulletinByDate(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return GetRemoteKey(MainManagerObject.BulletinsManager.GetLastBulletinByDate());
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }

		/// <summary>
		/// Converts the bulletins of the current period into a UbiRemoteCollection for transport.
		/// </summary>
		public UbiRemoteCollection BulletinsManagerGetBulletinsPeriodeEnCours(UbiRemotingContext context)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
			{
				try
				{
          return MainManagerObject.BulletinsManager.GetBulletinsPeriodeEnCours().ToRemoteCollection();
				}
				catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
			}
		}

		/// <summary>
		/// Returns the string from PeriodeTravailEnCours on the bulletin manager unchanged.
		/// </summary>
		public string BulletinsManagerPeriodeTravailEnCours(UbiRemotingContext context)
    {
      using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Get))
      {
        try
        {
          return MainManagerObject.BulletinsManager.PeriodeTravailEnCours();
        }
        catch (Exception ex) { remoteCall.Exception = ex; throw RemotingException(context, ex); }
      }
    }
		
    #endregion
  }
}
