/*
 * Runs the server-side batch work on payroll declarations: deleting or archiving them, creating
 * them and regenerating their flux, producing a send flux, refreshing them wholly or for chosen
 * employees, and deleting employment contracts. Each batch method starts progress reporting and
 * loops over the ids. For each id it takes a server lock through DeclarationsHelper.Blocage, acts
 * through DSNPaieManager or entity Delete inside a UbiTransactionScope, and gathers messages in
 * one UbiErrorContainer. A finally block always hands a result to
 * AffichageProgression.Traitement_Finalise. A lock failure is reported with its own message when a
 * single item is processed, and replaced by one generic error at the end when several are. Loop
 * progress is shown only when asyncProgress is 1 and there is more than one item; for creation and
 * full refresh of a single declaration, the progress flag goes down to the inner DSN operation
 * instead.
 */
#pragma warning disable CS1591

namespace AlteTra.Velnefen.DeclarationDSN
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Valdera.Kernel.Meta;
  using Valdera.Kernel.Core;
  using AlteTra.Model.Main;
  using static AlteTra.Model.Main.PaieOutils;
  using AlteTra.Model.Declarations;
  using AlteTra.Model.DeclarationDADSU;
  using AlteTra.Model.DeclarationDSN;
  using AlteTra.Model.Outils;
  using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
  using System.Net.NetworkInformation;
  using System.Security.Cryptography;
  using System.Security.Cryptography.X509Certificates;
  using Org.BouncyCastle.X509;
  using Org.BouncyCastle.Cms;
  using Sage.Common.Tools;
  using System.Web.Hosting;
  using System.Transactions;
  using System.ServiceProcess;
  using AlteTra.Model.Dossier;
  using AlteTra.Model.Salaries;
  using AlteTra.Orchestra.Model.Main;
  using AlteTra.Velnefen.Main;
  using System.Data.SqlClient;
  using System.Data.SqlTypes;
  using System.Security;
  using Newtonsoft.Json;
  using Valdera.Kernel.Collections;
  using AlteTra.Model.Bulletins;
  using AlteTra.Service.ControlDsn;


  /// <summary>
  /// Manager DSN.
  /// </summary>
  public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager
  {
    /// <summary>
    /// Deletes or archives each listed declaration under a SuppressionDSN lock. Deletion must be
    /// allowed by status, the Orchestra archiving flag and the declaration date. Payroll lines are
    /// purged only for monthly declarations that are not the reference of a history recovery.
    /// Archiving and deletion then share one transaction per declaration. idsDSN must not be null
    /// because its Count is read before the loop. Returns the container, or null when an exception
    /// escapes.
    /// </summary>
    private UbiErrorContainer SupprimerDSNsImplementation(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
    {
      // Initialisation du conteneur d'erreurs
      UbiErrorContainer errorContainer = new UbiErrorContainer();
      try
      {
        // Démarrage du traitement
        AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

        // Initialisation
        List<UbiError> LstErreurSignee = new List<UbiError>();
        // Set only when several ids are processed and one of them is locked elsewhere; it becomes
        // a single generic error after the loop, and only if no other error was recorded.
        Boolean erreurBlocage = false;

        int encours = 0;
        Int32 nbDsn = idsDSN.Count;
        // Filled by Dsn.Supprimer through the list it is passed; it is compared after the loop
        // with etablissementsId, which collects the establishments of the purged monthly
        // declarations.
        List<Guid> etablissementsVersementId = new List<Guid>();
        List<Guid> etablissementsId = new List<Guid>();

        if (nbDsn > 0)
        {
          errorContainer.AddInformation("Début de suppression des déclarations DSN...");
        }
        foreach (Guid idDSN in idsDSN)
        {
          // Afficher la progresson
          if (asyncProgress == 1 && nbDsn > 1)
          {
            encours++;
            String progressText = String.Format("Déclaration {0}/{1} ...", encours, nbDsn);
            // The division is done on integers before the decimal cast, so the result is already
            // truncated: the 2nd of 3 declarations gives 200/3 = 66, and the last always gives
            // 100.
            Int32 pourcentage = (Int32)Math.Truncate((decimal)(encours * 100 / nbDsn));
            AffichageProgression.Progression_SetInfosAvancement(asyncProgress, progressText, pourcentage);
          }

          // The using block disposes the lock at the end of each iteration, so each declaration is
          // held only while it is processed.
          using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.SuppressionDSN, idDSN, idClient, this.MainManager))
          {
            if (blocage.OK)
            {
              IDSNAncetre dsn = this.MainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSN);
              // An id with no declaration is skipped without any message.
              if (null != dsn)
              {
                var paieOrchestraManager = (this.MainManager as AlteTra.Velnefen.Main.PaieMainManagerObject)?.PaieOrchestraMainManager;
                // When the main manager is not a PaieMainManagerObject or has no Orchestra
                // manager, archiving counts as not allowed.
                bool autoriserArchivageOrchestra = paieOrchestraManager?.AdministrationManager.ParametrageOrchestra.AutoriserArchivage ?? false;
                // When this check fails, the declaration is left untouched and a "sent, cannot be
                // deleted" error is queued in LstErreurSignee.
                if (DSNListeHelper.VueDSN.GetSuppressionAutorisee(dsn.Statut, autoriserArchivageOrchestra, dsn.Date))
                {
                  // Suppression physique des lignes DSN dans la DsnPaie
                  DSNPaieManager dsnPaieManager = new DSNPaieManager(dsn, infosLogicielPaie);

                  // The payroll-line purge also feeds etablissementsVersementId; the establishment
                  // is recorded next so the post-loop check can tell which establishments had
                  // their own monthly declaration purged.
                  if (null != dsnPaieManager.Dsn && dsn is IDSNMensuelle && !EstDsnReferenceRepriseHistorique(dsn))
                  {
                    IDSNMensuelle dsnMensuelle = (IDSNMensuelle)dsn;
                    dsnPaieManager.Dsn.Supprimer(ref errorContainer, etablissementsVersementId);
                    etablissementsId.Add(dsnMensuelle.IdEtablissement);
                  }

                  // A monthly declaration's payroll lines are purged above only when it was not
                  // used for history recovery. A declaration used to build the history-recovery declarations is not
                  // deleted itself and only produces an error.
                  if (!EstDsnReferenceRepriseHistorique(dsn))
                  {
                    // Si DSN récupérée d'une reprise d'historique elle ne peut être supprimée
                    using (UbiTransactionScope trans = new UbiTransactionScope(this.MainManager))
                    {
                      ISalarieEvenementDSN salarieEvenementDsn = null;
                      // Archiving depends on whether the status is REPRIS, combined with the
                      // Orchestra flag and the declaration date, through the same helper inputs
                      // used for the deletion check.
                      Boolean bArchivage = DeclarationsHelper.GetDeclarationAArchiver((dsn.Statut == StatutDSN.REPRIS), autoriserArchivageOrchestra, dsn.Date);
                      if (dsn is IDSNArretTravail || dsn is IDSNFinContrat || dsn is IDSNAmorcageDonneesVariables)
                      {
                        // For work-stoppage, end-of-contract and variable-data priming
                        // declarations, the linked employee event is fetched and updated first; it
                        // is deleted further down only in the archiving branch.
                        salarieEvenementDsn = this.GetEventAndUpdateInfos(dsn, errorContainer, bArchivage);
                      }

                      if (bArchivage)
                      {
                        // The first fraction of a monthly declaration split into several fractions
                        // drags all its sibling fractions into the archive. Each one gets its own
                        // "deleted" information line, so archiving fraction 1 of 3 yields three
                        // lines.
                        if (dsn is IDSNMensuelle && (dsn as IDSNMensuelle).NombreFractions > 1
                          && (dsn as IDSNMensuelle).NumeroFraction == 1)
                        {
                          ArchiverDSNImplementation(dsn.InstanceId, infosLogicielPaie);

                          AddDeletedStatementInformation(errorContainer, dsn as IDSNMensuelle, true);

                          List<IDSNMensuelle> dsnMensuelleAutresFractions = ((IDSNMensuelle)(dsn)).DSNAutresFractions.ToList();
                          foreach (var autresFraction in dsnMensuelleAutresFractions)
                          {
                            ArchiverDSNImplementation(autresFraction.InstanceId, infosLogicielPaie);
                            AddDeletedStatementInformation(errorContainer, autresFraction, true);
                          }
                        }
                        else
                        {
                          // Any other archived declaration is archived alone; only monthly ones
                          // produce an information line.
                          ArchiverDSNImplementation(dsn.InstanceId, infosLogicielPaie);

                          if (dsn is IDSNMensuelle)
                          {
                            AddDeletedStatementInformation(errorContainer, dsn as IDSNMensuelle, true);
                          }
                        }
                        if (null != salarieEvenementDsn)
                        {
                          salarieEvenementDsn.Delete();
                        }
                      }
                      else if (dsn is IDSNMensuelle)
                      {
                        // A monthly declaration that is deleted without archiving is logged with
                        // the flag set to false.
                        AddDeletedStatementInformation(errorContainer, dsn as IDSNMensuelle, false);
                      }

                      // Deletion runs in both branches, after any archiving, so the archive copy
                      // is made before the row goes away.
                      dsn.Delete();

                      // Archiving, event deletion and declaration deletion are committed together;
                      // the commit reports into the same container.
                      trans.Commit(errorContainer, true);
                    }
                  }
                  else
                  {
                    LstErreurSignee.Add(new UbiError(UbiError.SeverityEnum.Error, null, null, string.Concat("La déclaration \"", dsn.Libelle, "\" ne peut être supprimée, elle a servi à créer les déclarations de reprise.")));
                  }
                }
                else
                {
                  LstErreurSignee.Add(new UbiError(UbiError.SeverityEnum.Error, null, null, string.Concat("La déclaration \"", dsn.Libelle, "\" est envoyée, elle ne peut être supprimée.")));
                }
              }
            }
            else
            {
              if (nbDsn > 1)
              {
                erreurBlocage = true;
              }
              else
              {
                errorContainer.AddError(blocage.Message);
              }
            }
          }
        }
        if (nbDsn > 0)
        {
          errorContainer.AddInformation("Fin de suppression des déclarations DSN...");
        }
        // Gestion des messages de suppression de déclaration de versement s'il y a
        _verifieExistenceMessageDeclarationSupprimee(ref errorContainer, etablissementsVersementId, etablissementsId);

        // Queued errors are appended after the closing information line, so they appear at the end
        // of the message list.
        foreach (UbiError error in LstErreurSignee)
        {
          errorContainer.Add(error);
        }

        // The generic lock message is added only when nothing else failed, so a real error is not
        // hidden behind it.
        if (errorContainer.ErrorCount == 0 && erreurBlocage)
        {
          errorContainer.AddError("Les déclarations bloquées par d'autres utilisateurs n'ont pas été supprimées.");
        }
        return errorContainer;
      } // Fin Try
      catch (Exception ex)
      {
        AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression DSN", ex);
        // On an exception the caller gets null, while the finally block still passes the container
        // built so far to Traitement_Finalise.
        return null;
      }
      finally
      {
        AffichageProgression.Traitement_Finalise(isAsyncCall, errorContainer);
      }
    }

    /// <summary>
    /// Adds a single warning when any id in the first list is missing from the second. For example,
    /// first {A, B} and second {A} leaves B, so a warning is added; an empty first list never
    /// warns, and repeated ids change nothing.
    /// </summary>
    private void _verifieExistenceMessageDeclarationSupprimee(ref UbiErrorContainer errorContainer, List<Guid> etablissementsVersement, List<Guid> etablissements)
    {
      var extraEtablissements = etablissementsVersement.Where(etablId => !etablissements.Contains(etablId));

      if (extraEtablissements.Count() > 0)
      {
        errorContainer.AddWarning("Attention, votre dossier comporte un ou plusieurs établissement(s) qui sont en délégation de paiement pour un ou plusieurs établissement(s), vous devez actualiser la DSN de votre Siret payeur à la fin de vos traitements.");
      }
    }

    private void SupprimerDSNsImplementationEndAsync(UbiErrorContainer result)
    {
    }

    /// <summary>
    /// Hands the purge of a declaration's cached sections to DSNRubriquesCachedManager, reporting
    /// into the caller's container through the ref parameter.
    /// </summary>
    private void SupprimerLignesDSNImplementation(IDSNAncetre dsn, ref UbiErrorContainer errorContainer)
    {
      DSNRubriquesCachedManager.PurgeDSN(dsn, ref errorContainer, this.MainManager);
    }

    /// <summary>
    /// Creates the declarations described by the parameters and returns their ids together with the
    /// messages. CreationDSN.Prepare turns the parameters into one creation job per declaration.
    /// Each created declaration may then have its flux regenerated under a GenerationFluxDSN lock,
    /// but only when parametres.Generer is set and either that job asks for generation or the due
    /// dates are mixed.
    /// </summary>
    private AffichageProgression.ResultatAsync CreerDSNsImplementation(CreationDSNParametres parametres, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
    {
      List<Guid> listDSNRetour = new List<Guid>();

      UbiErrorContainer errorContainer = new UbiErrorContainer();

      try
      {
        AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

        List<CreationDSN> joujouxCreationDSN = CreationDSN.Prepare(parametres, this.MainManager);

        //!!!!!!!!!!!!!!!!!!!!!!!!!! GESTION D'UN THREAD ASYNCHRONE POUR CETTE MÉTHODE : GESTION DE LA PROGRESSION D'AFFICHAGE

        int encours = 0;
        int nbDsn = joujouxCreationDSN.Count;

        #region Création déclaration et génération du flux D.S.N.
        foreach (CreationDSN joujouCreationDSN in joujouxCreationDSN)
        {
          // afficher la progression d'affichage
          if (asyncProgress == 1 && nbDsn > 1)
          {
            encours++;
            string progressText = String.Format("Déclaration {0}/{1} ...", encours, nbDsn);
            Int32 pourcentage = (Int32)Math.Truncate((decimal)(encours * 100 / nbDsn));
            AffichageProgression.Progression_SetInfosAvancement(asyncProgress, progressText, pourcentage);
          }

          // A null result means creation failed; its reasons are already in errorContainer, and
          // the job adds neither an id nor a flux.
          IDSNAncetre dsnCreee = joujouCreationDSN.CreerDSN(this.MainManager, ref errorContainer);

          if (null != dsnCreee)
          {
            listDSNRetour.Add(dsnCreee.InstanceId);
          }

          // Génération du fichier flux D.S.N.
          if (null != dsnCreee && parametres.Generer)
          {
            // With mixed due dates every created declaration is regenerated, even when its own
            // job's Generer flag is off.
            if (joujouCreationDSN.Generer || IsEcheanceMixte(parametres))
            {
              using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.GenerationFluxDSN, dsnCreee.InstanceId, idClient, this.MainManager))
              {
                if (blocage.OK)
                {
                  DSNPaieManager dsnPaieManager = new DSNPaieManager(this.MainManager, dsnCreee.InstanceId, infosLogicielPaie);

                  if (null != dsnPaieManager.Dsn)
                  {
                    // The progress flag is passed down only for a single declaration; with
                    // several, the loop above reports progress and the inner regeneration stays
                    // silent.
                    dsnPaieManager.Dsn.Regenerer(infosLogicielPaie.MarqueLogicielPaie, GetListeReports(), ref errorContainer, (asyncProgress == 1 && nbDsn == 1) ? (byte)1 : (byte)0);
                  }
                }
                else
                {
                  errorContainer.AddError(blocage.Message);
                }
              }
            }
          }
        }
        // The result bundles the container with the ids of every declaration created, including
        // those whose flux generation failed or was locked.
        return AffichageProgression.ResultatAsync.CreerDSNs_SetResult(errorContainer, listDSNRetour);
        #endregion

      }  // fin try
      catch (Exception ex)
      {
        AffichageProgression.Traitement_Exception(isAsyncCall, "Création DSN", ex);
        return null;
      }
      finally
      {
        // The result is rebuilt from the same container and id list, so Traitement_Finalise sees
        // the declarations created before an exception even though the caller then receives null.
        AffichageProgression.Traitement_Finalise(isAsyncCall, AffichageProgression.ResultatAsync.CreerDSNs_SetResult(errorContainer, listDSNRetour));
      }
    }

    /// <summary>
    /// True only for an array of exactly two entries that are both true. For example, {true, true}
    /// gives true, while {true, false}, {true, true, true} and null all give false.
    /// </summary>
    private bool IsEcheanceMixte(CreationDSNParametres parametres)
    {
      if (parametres.EcheancesDeclaration != null
        && parametres.EcheancesDeclaration.Length == 2
        && parametres.EcheancesDeclaration[0]
        && parametres.EcheancesDeclaration[1])
      {
        return true;
      }
      return false;
    }

    private void CreerDSNsImplementationEndAsync(AffichageProgression.ResultatAsync result)
    {

    }

    /// <summary>
    /// Builds the send flux of one declaration through DSNPaieManager.GetFluxEnvoi, passing reel
    /// and the progress flag unchanged. Returns null when the declaration cannot be loaded or an
    /// exception occurs; the finally block reports that same value.
    /// </summary>
    private string GenererFluxImplementation(Guid idDsn, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, bool isAsyncCall)
    {
      string dsnGeneree = null;
      try
      {
        // Démarrage du traitement
        AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

        DSNPaieManager dsnPaieManager = new DSNPaieManager(this.MainManager, idDsn, infosLogicielPaie);

        if (null != dsnPaieManager.Dsn)
        {
          dsnGeneree = dsnPaieManager.GetFluxEnvoi(reel, asyncProgress);
        }
        return dsnGeneree;
      } // Fin Try
      catch (Exception ex)
      {
        AffichageProgression.Traitement_Exception(isAsyncCall, "GenererFlux DSN", ex);
        return null;
      }
      finally
      {
        AffichageProgression.Traitement_Finalise(isAsyncCall, dsnGeneree);
      }
    }

    private void GenererFluxImplementationEndAsync(string result)
    {
    }

    /// <summary>
    /// Refreshes one declaration for the given employee ids, passing asyncProgress straight to
    /// Actualiser because only one declaration is involved. Returns null on an exception, after the
    /// finally block has reported the container.
    /// </summary>
    private UbiErrorContainer ActualiserParSalariesDSNImplementation(Guid idDSN, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
    {
      // Initialisation du conteneur d'erreurs
      UbiErrorContainer errorContainer = new UbiErrorContainer();
      try
      {
        // Démarrage du traitement
        AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

        DSNPaieManager dsnPaieManager = new DSNPaieManager(this.MainManager, idDSN, infosLogicielPaie);

        if (null != dsnPaieManager.Dsn)
        {
          dsnPaieManager.Dsn.Actualiser(idSalaries, GetListeReports(), infosLogicielPaie.MarqueLogicielPaie, ref errorContainer, asyncProgress);
        }
        return errorContainer;
      } // Fin Try
      catch (Exception ex)
      {
        AffichageProgression.Traitement_Exception(isAsyncCall, "Actualisation par salarié DSN", ex);
        return null;
      }
      finally
      {
        AffichageProgression.Traitement_Finalise(isAsyncCall, errorContainer);
      }
    }

    private void ActualiserParSalariesDSNImplementationEndAsync(UbiErrorContainer result)
    {
    }

    /// <summary>
    /// Collects the employee positions of the dossier that belong to an included establishment now,
    /// or that have a history record of the IdEtablissement property whose value is an included
    /// establishment. The check reads every position of the dossier. AddIfNew keeps each position
    /// once, and the break stops scanning a position's history at its first match.
    /// </summary>
    private UbiList<ISalariePoste> SalariesDesEtablissements(List<Guid> guidEtablissementsInclus)
    {
      UbiList<ISalariePoste> SalariesPostes = new UbiList<ISalariePoste>();

      // rechercher tous les salariés postes des établissements inclus
      foreach (ISalariePoste salPoste in this.MainManager.SalariesManager.GetAllSalariePostes())
      {
        if (guidEtablissementsInclus.Contains(salPoste.IdEtablissement))
        {
          SalariesPostes.AddIfNew(salPoste);
        }
        else
        {
          #region Fonctionnement historique
          // historique du salarié poste
          foreach (ISalariePosteHistorique sph in salPoste.SalariePosteHistoriques)
          {
            if ((sph.NomPropriete == CstSalariePoste.IdEtablissement) &&
                (guidEtablissementsInclus.Contains(new Guid(sph.Valeur.ToString()))))
            {
              SalariesPostes.AddIfNew(salPoste);
              break;
            }
          }
          #endregion
        }
      }
      return SalariesPostes;
    }

    /// <summary>
    /// Renvoi la liste des salariés déclarés par la DSN ou par fraction
    /// </summary>
    /// <param name="guidEtablissementsInclus">Etablissements </param>
    /// <param name="fraction">Fraction de la DSN (0 pour non fractionnée)</param>
    /// <param name="dsn">La DSN</param>
    /// <returns>La liste des salariés décalrés la DSN</returns>
    private List<ISalarie> GetSalariesDSNFractionImplementation(List<Guid> guidEtablissementsInclus, int fraction, IDSNAncetre dsn)
    {
      // Stays null only if no branch assigns it; the null test at the end covers that case.
      UbiList<ISalarie> salaries = null;

      // Dsn non fractionnée
      if (fraction == 0)
      {
        // Pas de restriction par établissement : tous les salariés
        if (guidEtablissementsInclus == null)
        {
          // A null establishment list means no restriction, but only for an unsplit declaration.
          salaries = this.MainManager.SalariesManager.GetAllSalaries();
        }
        // Restriction par établissements sur le secteur DSN
        else
        {
          // The collection starts from employees whose position is or was in an included
          // establishment, then adds those the declaration marks as included.
          salaries = PaieUbiList.Salaries.NewSalarieCollection();

          foreach (ISalariePoste salariePoste in SalariesDesEtablissements(guidEtablissementsInclus))
          {
            salaries.AddIfNew(salariePoste.Salarie);
          }

          // Employees explicitly included in the declaration are kept even when none of their
          // positions matches an establishment. Groups without a DADSU employee or linked employee
          // are skipped.
          foreach (IDSNGroupeSalarie DSNsalarie in dsn.DSNGroupesSalaries)
          {
            // si le salarié est inclus dans le L.M, on l'inclus dans l'état
            if ((DSNsalarie.Declare == DeclareEnum.Inclus) && (null != DSNsalarie.SalarieDADSU) && (null != DSNsalarie.SalarieDADSU.Salarie))
            {
              ISalarie salarie = DSNsalarie.SalarieDADSU.Salarie;
              salaries.AddIfNew(salarie);
            }
          }
        }
      }
      // Dsn fractionnée
      else
      {
        // For a split declaration, the first fraction chooses its employees from the
        // establishments, and later fractions reuse the declaration's own groups.
        salaries = new UbiList<ISalarie>();

        // On prend tous les postes qui ne sont pas exclus et si le salarié est dans la DSN on l'inclus
        //s'il n'est pas ds la dsn, on prend en compte le fait d'être en période d'emploi des établissements inclus
        if (fraction == 1)
        {
          foreach (ISalariePoste salariePoste in SalariesDesEtablissements(guidEtablissementsInclus))
          {
            ISalarie salarie = salariePoste.Salarie;
            // The lookup uses the declaration id and the employee's DADSU id. Having no group
            // means the employee was not yet assessed, so they are taken; a group marked NonDefini
            // or Inclus is taken too; any other Declare value leaves the employee out.
            IDSNGroupeSalarie DSNsalarie = this.MainManager.DeclarationDSNManager.GetDSNGroupeSalarieBySK(dsn.InstanceId, salarie.SalarieDADSU.InstanceId);
            if (null == DSNsalarie)
            {
              salaries.Add(salarie);
            } // si on ne l'a pas eu dans un fichier précédent, on le prend 
            else if (DSNsalarie.Declare == DeclareEnum.NonDefini || DSNsalarie.Declare == DeclareEnum.Inclus)
            {
              // a priori, on ne prend pas compte du fait d'avoir plusieurs établissements inclus ou non
              salaries.Add(salarie);
            }
          }
        }
        // Toutes les fractions suivantes déclarent les salariés de la première fraction
        else
        {
          // Later fractions take every group of the declaration whatever its Declare value.
          foreach (IDSNGroupeSalarie salarieDSNFrac in dsn.DSNGroupesSalaries)
          {
            // si le salarié est dans le L.M, on l'inclus dans l'état
            salaries.Add(salarieDSNFrac.SalarieDADSU.Salarie);
          }
        }
      }

      // A new list is always returned, never null; it is empty when no employee matched.
      if (null != salaries && salaries.Count >= 1)
      {
        return new List<ISalarie>(salaries);
      }
      else
      {
        return new List<ISalarie>();
      }

    }

    /// <summary>
    /// The emitter is the third-party declarant when the emitter settings define one, otherwise the
    /// establishment returned by GetDeclarationEtablissement(null). The result is null when there
    /// are no emitter settings at all.
    /// </summary>
    private IPaieTransactable GetEmetteurImplementation()
    {
      IParametrageDSNEmetteur paramsDsnEmetteur = ParametrageDSNEmetteur;

      if (paramsDsnEmetteur == null)
      {
        return null;
      }

      ITiersDeclarant tiersDeclarant = paramsDsnEmetteur.GetTiersDeclarant();

      if (tiersDeclarant != null)
      {
        return tiersDeclarant;
      }

      return paramsDsnEmetteur.GetDeclarationEtablissement(null);
    }

    /// <summary>
    /// Returns true, which blocks deletion in SuppressionContratTravail, when the contract has an
    /// end-of-contract record or appears in a declaration's employee-group contracts. With
    /// testSignalementFinContrat, the end-of-contract record counts only if a DSN end-of-contract
    /// declaration exists for it. Otherwise the record alone is enough.
    /// </summary>
    public bool SuppressionContratTravailInterdite(ISalarieContratTravailDSN contratTravail, bool testSignalementFinContrat)
    {
      var autorisation = false;
      ISalarieFinContratDSN salarieFinContratDSN = PaieQueriesHelper.GetSalarieFinContratDSNByContratTravail(contratTravail.InstanceId, MainManager, false);
      if (salarieFinContratDSN != null && testSignalementFinContrat)
      {
        IDSNFinContrat dsnFinContrat = PaieQueriesHelper.GetDSNFinContrat(salarieFinContratDSN.InstanceId, MainManager, false);
        autorisation = dsnFinContrat != null;
      }
      else
      {
        autorisation = salarieFinContratDSN != null;
      }
      if (!autorisation)
      {
        // Reached only when the end-of-contract test did not already forbid deletion; any link to
        // a declaration group then forbids it.
        var dSNGroupeSalarieContratTravailList = PaieQueriesHelper.GetDSNGroupesSalarieContratTravail(contratTravail.InstanceId, MainManager);
        autorisation = dSNGroupeSalarieContratTravailList.Count > 0;
      }
      return autorisation;
    }

    /// <summary>
    /// Handles one contract under a SuppressionNatureContrat lock. An unknown id is skipped
    /// silently. A contract that may be deleted is removed together with its end-of-contract record
    /// in one transaction. A forbidden one only sets finContratOuDSN. Both ref flags build up
    /// across calls, and the caller reports them once at the end.
    /// </summary>
    private void SuppressionContratTravail(Guid idContrat, Guid idClient, UbiErrorContainer errorContainer, int nbContrats, ref bool finContratOuDSN, ref bool erreurBlocage)
    {
      using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.SuppressionNatureContrat, idContrat, idClient, this.MainManager))
      {
        if (blocage.OK)
        {
          ISalarieContratTravailDSN contratTravail = MainManager.DeclarationDSNManager.GetSalarieContratTravailDSNByPK(idContrat);
          if (null != contratTravail)
          {
            if (!SuppressionContratTravailInterdite(contratTravail, true))
            {
              using (UbiTransactionScope trans = new UbiTransactionScope(this.MainManager))
              {
                //Suppression de la Fin de Contrat afin de ne pas provoquer d'erreur CT-ETAT_CIVIL-00001
                ISalarieFinContratDSN salarieFinContrat = PaieQueriesHelper.GetSalarieFinContratDSNByContratTravail(contratTravail.InstanceId, MainManager, true);
                if (null != salarieFinContrat)
                {
                  salarieFinContrat.Delete();
                }

                // The end-of-contract record is deleted first, in the same transaction, so both go
                // or neither does.
                contratTravail.Delete();
                trans.Commit(errorContainer, true);
              }
            }
            else
            {
              finContratOuDSN = true;
            }
          }
        }
        else
        {
          //If there is only one selected, we need to show the full error message, otherwise it's better to display a short generic message
          if (nbContrats > 1)
          {
            // With several contracts, lock failures are folded into one flag and reported once by
            // the caller.
            erreurBlocage = true;
          }
          else
          {
            errorContainer.AddError(blocage.Message);
          }
        }
      }
    }

    /// <summary>
    /// Shares the percentage formula of the declaration loops. encours is passed by ref so the
    /// counter carries over from one contract to the next; for example, the 1st of 4 shows 25.
    /// </summary>
    private void AffichageProgressionSuppressionContrats(byte asyncProgress, int nbContrats, ref int encours)
    {
      if (asyncProgress == 1 && nbContrats > 1)
      {
        encours++;
        String progressText = String.Format("Contrats de travail {0}/{1} ...", encours, nbContrats);
        Int32 pourcentage = (Int32)Math.Truncate((decimal)(encours * 100 / nbContrats));
        AffichageProgression.Progression_SetInfosAvancement(asyncProgress, progressText, pourcentage);
      }
    }
    /// <summary>
    /// Deletes the listed contracts, or every contract of the dossier when the list is null. In
    /// that case the progress total comes from a count query while the loop enumerates
    /// GetAllSalarieContratTravailDSNs. Returns the container, or null when an exception escapes.
    /// </summary>
    private UbiErrorContainer SupprimerContratsTravailImplementation(List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
    {
      // Initialisation du conteneur d'erreurs
      UbiErrorContainer errorContainer = new UbiErrorContainer();
      try
      {
        AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
        List<UbiError> LstErreurSignee = new List<UbiError>();
        Boolean finContratOuDSN = false;
        Boolean erreurBlocage = false;

        int encours = 0;
        int nbContrats = 0;

        if (null != idsContratsTravail)
        {
          nbContrats = idsContratsTravail.Count;
          foreach (Guid idContrat in idsContratsTravail)
          {
            // Afficher la progression d'affichage
            AffichageProgressionSuppressionContrats(asyncProgress, nbContrats, ref encours);
            SuppressionContratTravail(idContrat, idClient, errorContainer, nbContrats, ref finContratOuDSN, ref erreurBlocage);
          }
        }
        else
        {
          // The progress denominator is this count, not the number of contracts actually
          // enumerated below.
          nbContrats = PaieQueriesHelper.GetSalariesContratsTravailCount(this.MainManager);

          foreach (var contratTravail in GetAllSalarieContratTravailDSNs())
          {
            // Afficher la progression d'affichage
            AffichageProgressionSuppressionContrats(asyncProgress, nbContrats, ref encours);
            // Lancement du traitement sur le contrat
            SuppressionContratTravail(contratTravail.InstanceId, idClient, errorContainer, nbContrats, ref finContratOuDSN, ref erreurBlocage);
          }
        }


        foreach (UbiError error in LstErreurSignee)
        {
          errorContainer.Add(error);
        }

        // One message covers every contract kept because of an end-of-contract record or a
        // declaration, however many there were.
        if (finContratOuDSN)
        {
          errorContainer.AddError("Un ou plusieurs contrats de travail n'ont pu être supprimés car associé(s) à des fins de contrats de travail ou des déclarations.");
        }

        // As with declarations, the generic lock message appears only when no other error was
        // recorded.
        if (errorContainer.ErrorCount == 0 && erreurBlocage)
        {
          errorContainer.AddError("Les contrats de travail bloqués par d'autres utilisateurs n'ont pas été supprimés.");
        }
        return errorContainer;
      } // Fin Try
      catch (Exception ex)
      {
        AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression des contrats de travail", ex);
        return null;
      }
      finally
      {
        AffichageProgression.Traitement_Finalise(isAsyncCall, errorContainer);
      }
    }

    private void SupprimerContratsTravailImplementationEndAsync(UbiErrorContainer result)
    {
    }

    /// <summary>
    /// Fully refreshes each listed declaration under an ActualisationDSN lock, passing null for the
    /// employee ids where the per-employee refresh passes an explicit set. Lock failures follow the
    /// same single-or-generic rule as deletion. Returns null on an exception.
    /// </summary>
    private UbiErrorContainer ActualiserDSNsImplementation(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
    {
      // Initialisation du conteneur d'erreurs
      UbiErrorContainer errorContainer = new UbiErrorContainer();
      try
      {
        // Démarrage du traitement
        AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

        List<UbiError> LstErreurSignee = new List<UbiError>();
        Boolean erreurBlocage = false;

        int encours = 0;
        Int32 nbDsn = idsDSN.Count;
        foreach (Guid idDSN in idsDSN)
        {
          // Afficher la progression
          if (asyncProgress == 1 && nbDsn > 1)
          {
            encours++;
            String progressText = String.Format("Déclaration {0}/{1} ...", encours, nbDsn);
            Int32 pourcentage = (Int32)Math.Truncate((decimal)(encours * 100 / nbDsn));
            AffichageProgression.Progression_SetInfosAvancement(asyncProgress, progressText, pourcentage);
          }

          using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.ActualisationDSN, idDSN, idClient, this.MainManager))
          {
            if (blocage.OK)
            {
              // An id with no declaration is skipped before any DSNPaieManager is built for it.
              IDSNAncetre dsn = this.MainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSN);
              if (null != dsn)
              {
                DSNPaieManager dsnPaieManager = new DSNPaieManager(this.MainManager, idDSN, infosLogicielPaie);

                if (null != dsnPaieManager.Dsn)
                {
                  // As in creation, the inner refresh gets progress only when the batch holds a
                  // single declaration.
                  dsnPaieManager.Dsn.Actualiser(null, GetListeReports(), infosLogicielPaie.MarqueLogicielPaie, ref errorContainer, (asyncProgress == 1 && nbDsn == 1) ? (byte)1 : (byte)0);
                }
              }
            }
            else
            {
              if (nbDsn > 1)
              {
                erreurBlocage = true;
              }
              else
              {
                errorContainer.AddError(blocage.Message);
              }
            }
          }
        }

        foreach (UbiError error in LstErreurSignee)
        {
          errorContainer.Add(error);
        }

        if (errorContainer.ErrorCount == 0 && erreurBlocage)
        {
          errorContainer.AddError("Les déclarations bloquées par d'autres utilisateurs n'ont pas été actualisées.");
        }

        return errorContainer;
      } // Fin Try
      catch (Exception ex)
      {
        AffichageProgression.Traitement_Exception(isAsyncCall, "Actualisation DSN", ex);
        return null;
      }
      finally
      {
        AffichageProgression.Traitement_Finalise(isAsyncCall, errorContainer);
      }
    }

    private void ActualiserDSNsImplementationEndAsync(UbiErrorContainer result)
    {
    }
  }
}
