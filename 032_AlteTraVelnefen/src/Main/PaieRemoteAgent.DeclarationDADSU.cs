namespace AlteTra.Velnefen.Main
{
  using System;
  using System.Collections.Generic;

  using AlteTra.CalculsDADSU.Main;
  using AlteTra.Model.Comptabilite;
  using AlteTra.Model.DeclarationDADSU;
  using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
  using AlteTra.Model.Main;
  using static AlteTra.Model.Main.PaieOutils;
  using AlteTra.Model.PlanPaie;
  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.DateTime;
  using Valdera.Kernel.Meta;
  using Valdera.Kernel.Remoting;
  using Valdera.Kernel.Sql;
  using Valdera.Security.Model;

  /// <summary>
  /// Classe représentant le rôle Agent Remote de l'application Main.
  /// </summary>
  /// <remarks>Cette classe agit comme un proxy d'accés distant à l'application Main.
  /// Elle réalise les appels de méthode et leurs réponses en s'appuyant sur un canal de 
  /// communication distant (spécifique à la technico utilisée) et sur une couche de 
  /// sérialisation des evenements de communication.</remarks>
  public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
  {
    /// <summary>
    /// Permet de valider le bulletin
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="errorContainer">conteneur pour manager les erreurs.</param>
    /// <param name="archivage">détermine si on valide un bulletin provenant de l'archive</param>
    public void BulletinsManagerValidePeriode(UbiRemotingContext context, ref UbiErrorContainer errorContainer, bool archivage)
    {
      // The using statement wraps the try, so the RemoteCall is disposed only after the catch
      // block has run. This is what lets the recorded exception be seen when the call is closed.
      // Every method in this class follows this shape, and the business call must stay inside the
      // try so that no failure escapes unrecorded.
      using (RemoteCall call = new RemoteCall(this, context)) try
      {
        // The error container is passed by reference. Whatever the business service adds or
        // replaces in it travels back to the client as the out value of this remote call, so
        // validation problems are reported through it rather than thrown.
        MainManagerObject.BulletinsManager.ValidePeriode(ref errorContainer, archivage);
      }
      catch (Exception e)
      {
        // The exception is stored on the call before rethrowing, while the RemoteCall is still
        // alive. If these two lines were swapped, the throw would leave the block and dispose the
        // call before the failure was attached, so the call would be tracked as if it had
        // succeeded.
        call.Exception = e;
        // The original exception is not rethrown as is. It is converted against the caller's
        // context, so the client receives a remoting error instead of a raw server exception type.
        throw SbfRemoteAgent.RemotingException(context, e);
      }
    }

    /// <summary>
    /// Retourne les bulletins à valider.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <returns>liste des salariés associés avec leurs bulletins associés.</returns>
    public UbiRemoteCollection BulletinsManagerGetBulletinsAValiderPeriode(UbiRemotingContext context)
    {
      using (RemoteCall call = new RemoteCall(this, context)) try
      {
        UbiCollection collection = MainManagerObject.BulletinsManager.GetBulletinsAValiderPeriode();
        // The business collection is not returned directly. It is converted to its remote form so
        // that it can cross the remoting boundary.
        return collection.ToRemoteCollection();
      }
      catch (Exception e)
      {
        call.Exception = e;
        throw SbfRemoteAgent.RemotingException(context, e);
      }
    }

    /// <summary>
    /// Remotabilisation de BulletinsManager.RecalculCumuls
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="naturesCumul">Natures de cumuls à traiter</param>
    /// <param name="tousBulletins">Indicateur : tous les bulletins</param>
    /// <param name="tousCumulsAutorises">Indicateur : tous les cumuls autorisés</param>
    /// <param name="forceAutorisation">Indicateur : force les autorisations</param>
    /// <param name="dateDebut">Date début</param>
    /// <param name="dateFin">Date fin</param>
    /// <param name="codeCumulDebut">Code Cumul début</param>
    /// <param name="codeCumulFin">Code cumul fin</param>
    /// <param name="errorContainer">conteneur pour manager les erreurs.</param>
    public void BulletinsManagerRecalculCumuls(
      UbiRemotingContext context,
      List<NatureCumul> naturesCumul,
      bool tousBulletins,
      bool tousCumulsAutorises,
      bool forceAutorisation,
      UbiDate dateDebut,
      UbiDate dateFin,
      string codeCumulDebut,
      string codeCumulFin,
      ref UbiErrorContainer errorContainer)
    {
      // This method uses the same tracking pattern as the methods above, written with an explicit
      // block.
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          //param IN
          MainManagerObject.BulletinsManager.RecalculCumuls(
            naturesCumul,
            tousBulletins,
            tousCumulsAutorises,
            forceAutorisation,
            dateDebut,
            dateFin,
            codeCumulDebut,
            codeCumulFin,
            ref errorContainer);
        }
        catch (Exception e)
        {
          call.Exception = e;

          // The exception is converted to a remoting error after it has been recorded on the call.
          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Remotabilisation de BulletinsManager.RecalculCumulsVariables
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="naturesCumul">Natures de cumuls à traiter</param>
    /// <param name="tousBulletins">Indicateur : tous les bulletins</param>
    /// <param name="tousCumulsAutorises">Indicateur : tous les cumuls autorisés</param>
    /// <param name="forceAutorisation">Indicateur : force les autorisations</param>
    /// <param name="dateDebut">Date début</param>
    /// <param name="dateFin">Date fin</param>
    /// <param name="codeCumulDebut">Code Cumul début</param>
    /// <param name="codeCumulFin">Code cumul fin</param>
    /// <param name="errorContainer">conteneur pour manager les erreurs.</param>
    public void BulletinsManagerRecalculCumulsVariables(
      UbiRemotingContext context,
      List<NatureCumul> naturesCumul,
      bool tousBulletins,
      bool tousCumulsAutorises,
      bool forceAutorisation,
      UbiDate dateDebut,
      UbiDate dateFin,
      string codeCumulDebut,
      string codeCumulFin,
      ref UbiErrorContainer errorContainer)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          //param IN
          MainManagerObject.BulletinsManager.RecalculCumulsVariables(
            naturesCumul,
            tousBulletins,
            tousCumulsAutorises,
            forceAutorisation,
            dateDebut,
            dateFin,
            codeCumulDebut,
            codeCumulFin,
            ref errorContainer);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }


    /// <summary>
    /// Permet de calculer les bulletins
    /// </summary>
    /// <param name="context">Contexte du traitement</param>
    /// <param name="errorContainer">conteneur pour manager les erreurs.</param>
    public void BulletinsManagerCalculeBulletinsPeriode(UbiRemotingContext context, ref UbiErrorContainer errorContainer)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // The error container passed by reference carries the calculation errors back to the
          // client.
          MainManagerObject.BulletinsManager.CalculeBulletinsPeriode(ref errorContainer);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Supprime les bulletins passés en paramètre.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="bulletins">Liste des identifiants des bulletins à supprimer.</param>
    /// <param name="asyncProgress">Pourcentage de progression pour les traitements asynchrones.</param>
    /// <returns>Conteneur d'erreur (s'il y a lieu).</returns>
    public UbiErrorContainer BulletinsManagerSupprimerBulletins(UbiRemotingContext context, List<Guid> bulletins, byte asyncProgress)
    {
      using (RemoteCall call = new RemoteCall(this, context)) try
      {
        // context.IsAsync is forwarded together with asyncProgress. This lets the business service
        // decide whether to report progress for an asynchronous call. The byte value is the
        // progress percentage given by the caller, so it is expected to stay between 0 and 100.
        return MainManagerObject.BulletinsManager.SupprimerBulletins(bulletins, asyncProgress, context.IsAsync);
      }
      catch (Exception e)
      {
        call.Exception = e;
        throw SbfRemoteAgent.RemotingException(context, e);
      }
    }

    /// <summary>
    /// Met à jour la date de déclaration des bulletins
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="bulletins">Liste des bulletins à mettre à jour.</param>
    /// <param name="dateDeclaration">Date de déclaration.</param>
    /// <param name="asyncProgress">Pourcentage de progression pour les traitements asynchrones.</param>
    /// <returns>Conteneur d'erreur (s'il y a lieu).</returns>
    public UbiErrorContainer BulletinsManagerUpdateBulletinDateDeclaration(UbiRemotingContext context, List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress)
    {
      using (RemoteCall call = new RemoteCall(this, context)) try
      {
        // The caller gets the error container back as the return value, not through a ref
        // parameter. Errors that are not exceptions are returned normally, and only real
        // exceptions go through the catch.
        return MainManagerObject.BulletinsManager.UpdateBulletinDateDeclaration(bulletins, dateDeclaration, asyncProgress, context.IsAsync);
      }
      catch (Exception e)
      {
        call.Exception = e;
        throw SbfRemoteAgent.RemotingException(context, e);
      }
    }

    /// <summary>
    /// Remotabilisation de ComptabiliteManager.GenerationXML
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="generationEcritureKey">Génération d'écriture de réference.</param>
    /// <param name="formatExport">Format d'export des écritures.</param>
    /// <param name="passationForcee">Flag indiquant la forcage du traitement.</param>
    /// <returns>Document xml.</returns>
    public System.Xml.XmlDocument ComptabiliteManagerGenerationXML(UbiRemotingContext context, UbiRemoteKey generationEcritureKey, TypeExportComptable formatExport, bool passationForcee)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          IGenerationEcriture generationEcriture;
          // The client sends only a remote key, and it is resolved here to the server-side object.
          // If the key resolves to an object that is not an IGenerationEcriture, the cast throws.
          // That failure is caught below and sent back as a remoting error.
          generationEcriture = (IGenerationEcriture)ResolveRemoteKey(generationEcritureKey);


          return MainManagerObject.ComptabiliteManager.GenerationXML(generationEcriture, formatExport, passationForcee);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Remotabilisation de ComptabiliteManager.GenereEcriture
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="debutPeriode">Date début.</param>
    /// <param name="finPeriode">Date fin.</param>
    /// <param name="schemas">Schémas à générrer.</param>
    /// <returns>Génération d'écriture.</returns>
    public UbiRemoteKey ComptabiliteManagerGenereEcriture(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode, ISchemaEcritures[] schemas)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          IGenerationEcriture generationEcriture = MainManagerObject.ComptabiliteManager.GenereEcriture(debutPeriode, finPeriode, schemas);

          // The generated entry set stays on the server, and only a remote key to it is returned.
          // That key is what the GenerationXML, GenerationTXT and GenerationDAT methods expect as
          // generationEcritureKey. The cast to UbiTransactable throws if the manager returns an
          // object of another type.
          return GetRemoteKey(generationEcriture);
        }
        catch (Exception e)
        {

          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Remotabilisation de ComptabiliteManager.GenerationTXT
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="generationEcritureKey">Génération d'écriture de réference.</param>
    /// <param name="formatExport">Format d'export des écritures.</param>
    /// <param name="passationForcee">Flag indiquant la forcage du traitement.</param>
    /// <returns>Tableau de byte.</returns>
    public byte[] ComptabiliteManagerGenerationTXT(UbiRemotingContext context, UbiRemoteKey generationEcritureKey, TypeExportComptable formatExport, bool passationForcee)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          IGenerationEcriture generationEcriture;
          // This resolves the key that was returned by ComptabiliteManagerGenereEcriture. A key of
          // another type makes the cast throw, and the client then gets a remoting error.
          generationEcriture = (IGenerationEcriture)ResolveRemoteKey(generationEcritureKey);

          return MainManagerObject.ComptabiliteManager.GenerationTXT(generationEcriture, formatExport, passationForcee);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Remotabilisation de ComptabiliteManager.GenereEcriturePourChangementPeriode.
    /// </summary>
    /// <param name="context">contexte du remoting.</param>
    public void ComptabiliteManagerGenereEcriturePourChangementPeriode(UbiRemotingContext context)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // This call takes no arguments and returns nothing, so only exceptions signal a failure
          // to the client.
          MainManagerObject.ComptabiliteManager.GenereEcriturePourChangementPeriode();
        }
        catch (Exception e)
        {
          call.Exception = e;

          //Renvoi une exception à consommer coté client
          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Remotabilisation de ComptabiliteManager.GenerationDAT
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="generationEcritureKey">Génération d'écriture de réference.</param>
    /// <param name="formatExport">Format d'export des écritures.</param>
    /// <param name="passationForcee">Flag indiquant la forcage du traitement.</param>
    /// <returns>Tableau de byte.</returns>
    public byte[] ComptabiliteManagerGenerationDAT(UbiRemotingContext context, UbiRemoteKey generationEcritureKey, TypeExportComptable formatExport, bool passationForcee)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          IGenerationEcriture generationEcriture;
          // The same key resolution is used here as for the XML and TXT exports, so all three
          // formats work from the same server-side entry set.
          generationEcriture = (IGenerationEcriture)ResolveRemoteKey(generationEcritureKey);

          return MainManagerObject.ComptabiliteManager.GenerationDAT(generationEcriture, formatExport, passationForcee);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Remotabilisation de IPaieAnnualActivityScope.ChargerDADSU.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="idDADSU">Id de la DADSU.</param>
    /// <param name="message">Message à produire.</param>
    /// <param name="infosLogicielPaie">Informations logicielles du logiciel de paie</param>
    /// <returns>Un <see cref="DADSUPaieManager"/>.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public DADSUPaieManager DeclarationDADSUManagerChargerDADSU(UbiRemotingContext context, Guid idDADSU, MessageDADSU message, InfosLogicielPaie infosLogicielPaie)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // The DADSUPaieManager is returned by value across the remoting boundary, not as a
          // remote key. Changes the client makes to it are therefore sent back explicitly, for
          // example through the ref parameter of DeclarationDADSUManagerValiderDADSU.
          return MainManagerObject.DeclarationDADSUManager.ChargerDADSU(idDADSU, message, infosLogicielPaie);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Charge le cache des rubriques de la DADSU.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="dadsuKey">La DADSU concernée.</param>
    /// <returns>Les rubriques de la DADSU.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public ListDADSURubriquesCached DeclarationDADSUManagerChargerDADSURubriquesCached(UbiRemotingContext context, UbiRemoteKey dadsuKey)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // The DADSU is resolved from its remote key. If the key does not point to an IDADSU, the
          // cast fails and the client gets a remoting error.
          IDADSU dadsu = (IDADSU)ResolveRemoteKey(dadsuKey);
          return MainManagerObject.DeclarationDADSUManager.ChargerDADSURubriquesCached(dadsu);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Sauvegarder le cache de la DADSU.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="dadsuKey">La DADSU concernée.</param>
    /// <param name="dadsuRubriquesCached">Les rubriques en cache.</param>
    /// <param name="dadsuGroupesCached">Les groupes en cache.</param>
    /// <param name="rubriquesSupprimees">Identifiants des objets paie dont il faut supprimer les DADSU.</param>
    /// <param name="mode">Mode de génération de la DADSU.</param>
    /// <param name="errorContainer">conteneur pour manager les erreurs.</param>
    public void DeclarationDADSUManagerSauvegarderDADSURubriquesCached(UbiRemotingContext context, UbiRemoteKey dadsuKey, ListDADSURubriquesCached dadsuRubriquesCached, ListDADSUGroupesCached dadsuGroupesCached, List<Guid> rubriquesSupprimees, DADSUMode mode, ref UbiErrorContainer errorContainer)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          IDADSU dadsu = (IDADSU)ResolveRemoteKey(dadsuKey);
          // The cached rubrics and groups come from the client, and they are saved against the
          // DADSU resolved here. The error container is passed by reference, so problems found
          // while saving are returned to the client through it.
          MainManagerObject.DeclarationDADSUManager.SauvegarderDADSURubriquesCached(dadsu, dadsuRubriquesCached, dadsuGroupesCached, rubriquesSupprimees, mode, ref errorContainer);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Supprime les lignes de DADSU pour la DSN concernée.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="dadsuKey">La DSN concernée.</param>
    /// <param name="errorContainer">conteneur pour manager les erreurs.</param>
    /// <param name="invalideCache">true si on doit invalider les DADSURubrique.</param>
    public void DeclarationDADSUManagerSupprimerLignesDADSU(UbiRemotingContext context, UbiRemoteKey dadsuKey, ref UbiErrorContainer errorContainer, bool invalideCache)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          IDADSU dadsu = (IDADSU)ResolveRemoteKey(dadsuKey);
          // The invalideCache flag is only passed through. Whether the cached DADSU rubrics are
          // invalidated is decided by the business manager.
          MainManagerObject.DeclarationDADSUManager.SupprimerLignesDADSU(dadsu, ref errorContainer, invalideCache);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Valide la derniére DADSU.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="dadsuManager">Manager de la DADSU concernée.</param>
    /// <param name="niveauxGravite">Les niveaux de gravité à valider.</param>
    /// <param name="message">Message à valider.</param>
    /// <returns>L'état de validité de la DADSU.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public int DeclarationDADSUManagerValiderDADSU(UbiRemotingContext context, ref DADSUPaieManager dadsuManager, List<int> niveauxGravite, MessageDADSU message)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // dadsuManager is passed by reference, so the state changed during validation goes back
          // to the client together with the returned validity value.
          return MainManagerObject.DeclarationDADSUManager.ValiderDADSU(ref dadsuManager, niveauxGravite, message);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Régénère la DADSU concernée pour les salariés dont c'est nécessaire.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="idDADSU">La DADSU concernée.</param>
    /// <param name="infosLogicielPaie">Informations logicielles du logiciel de paie</param>
    /// <param name="asyncProgress">Pourcentage de progression pour les traitements asynchrones.</param>
    /// <returns>Conteneur d'erreurs.</returns>
    public UbiErrorContainer DeclarationDADSUManagerRegenererDADSU(UbiRemotingContext context, Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // The same asynchronous-progress contract applies as for deleting pay slips: the
          // caller's percentage and context.IsAsync are forwarded without change.
          return MainManagerObject.DeclarationDADSUManager.RegenererDADSU(idDADSU, infosLogicielPaie, asyncProgress, context.IsAsync);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Actualise les lignes de la DADSU concernée pour les salariés dont c'est nécessaire.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="idDADSU">La DADSU concernée.</param>
    /// <param name="idSalaries">Les identifiants des salariés.</param>
    /// <param name="infosLogicielPaie">Informations logicielles du logiciel de paie</param>
    /// <param name="asyncProgress">Pourcentage de progression pour les traitements asynchrones.</param>
    /// <returns>Conteneur d'erreurs.</returns>
    public UbiErrorContainer DeclarationDADSUManagerActualiserDADSU(UbiRemotingContext context, Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // Only the employees whose identifiers are listed in idSalaries are handed to the
          // business manager for this refresh.
          return MainManagerObject.DeclarationDADSUManager.ActualiserDADSU(idDADSU, idSalaries, infosLogicielPaie, asyncProgress, context.IsAsync);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Recalcule la DADSU concernée pour les salariés dont c'est nécessaire.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="idDADSU">La DADSU concernée.</param>
    /// <param name="infosLogicielPaie">Informations logicielles du logiciel de paie</param>
    /// <param name="asyncProgress">Pourcentage de progression pour les traitements asynchrones.</param>
    /// <returns>Conteneur d'erreurs.</returns>
    public UbiErrorContainer DeclarationDADSUManagerRecalculMontantsDADSU(UbiRemotingContext context, Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDADSUManager.RecalculMontantsDADSU(idDADSU, infosLogicielPaie, asyncProgress, context.IsAsync);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Génére le flux de la DADSU.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="idDadsu">La DADSU concernée.</param>
    /// <param name="message">Le type de DADSU cherché. Si null, cherche le dernier message fait.</param>
    /// <param name="infosLogicielPaie">Informations logicielles du logiciel de paie</param>
    /// <param name="reel">Indique si le calcul est réel ou simulation.</param>
    /// <param name="asyncProgress">asyncProgress Pourcentage de progression pour les traitements asynchrones.</param>
    /// <returns>Le flux de la DADSU.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public string DeclarationDADSUManagerGenererFlux(UbiRemotingContext context, Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // message is nullable. A null value is passed through to the manager, which then looks
          // for the last message produced. The reel flag selects a real calculation instead of a
          // simulation.
          return MainManagerObject.DeclarationDADSUManager.GenererFlux(idDadsu, message, infosLogicielPaie, reel, asyncProgress, context.IsAsync);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Retourne la valeur DADSU correspondant à la rubrique pour l'objet de paie spécifié, à la date la plus appropriée à la période de validité de l'objet de paie.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="objetPaieKey">L'objet de paie devant porter la valeur. Ne peut être null.</param>
    /// <param name="numero">Numéro de la rubrique dont on souhaite obtenir la valeur.</param>
    /// <param name="dateDemandee">Date calcul du cumul.</param>
    /// <param name="valeursDejaLues">Valeurs déjà lues.</param>
    /// <returns>Retourne la valeur DADSU correspondant à la rubrique pour l'objet de paie spécifié.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public DADSUPaieHelper.ValeurDADSU DeclarationDADSUManagerGetObjetPaieDADSURubrique(UbiRemotingContext context, UbiRemoteKey objetPaieKey, string numero, UbiDate dateDemandee, List<DADSUPaieHelper.ValeurDADSU> valeursDejaLues)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // The payroll object is resolved from its key and cast to IPaieTransactable. The
          // documentation above requires this object to be non-null.
          IPaieTransactable objetPaie = (IPaieTransactable)ResolveRemoteKey(objetPaieKey);
          // valeursDejaLues is supplied by the caller and passed to the manager together with the
          // requested rubric number and date.
          return MainManagerObject.DeclarationDADSUManager.GetObjetPaieDADSURubrique(objetPaie, numero, dateDemandee, valeursDejaLues);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Récupére l'émetteur.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <returns>L'émetteur.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public UbiRemoteKey DeclarationDADSUManagerGetEmetteur(UbiRemotingContext context)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // The emitter object stays on the server, and only a remote key to it is returned. The
          // cast to UbiTransactable throws if the manager returns an object of another type.
          return GetRemoteKey(MainManagerObject.DeclarationDADSUManager.GetEmetteur());
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Récupére le déposant.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <returns>Le déposant.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public UbiRemoteKey DeclarationDADSUManagerGetDeposantDeclaration(UbiRemotingContext context)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // The depositor is returned to the client as a remote key, following the same pattern as
          // for the emitter.
          return GetRemoteKey(MainManagerObject.DeclarationDADSUManager.GetDeposantDeclaration());
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Récupére le déclarant.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <returns>Le déclarant.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public UbiRemoteKey DeclarationDADSUManagerGetDeclarantResultat(UbiRemotingContext context)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // The declarant is returned to the client as a remote key, following the same pattern as
          // for the emitter.
          return GetRemoteKey(MainManagerObject.DeclarationDADSUManager.GetDeclarantResultat());
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Récupère les périodes d'activité du salarie DADSU.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="dadsuBase">La base en cours de génération.</param>
    /// <param name="salarieDadsuKey">Le salarié dont on veut connaître les périodes d'activité.</param>
    /// <returns>Les périodes d'activité du salarie DADSU.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public List<ISalariePeriodeActivite> DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(UbiRemotingContext context, DADSUBase dadsuBase, UbiRemoteKey salarieDadsuKey)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // This overload returns the activity periods for the employee, with no date or
          // establishment filter.
          ISalarieDADSU salarie = (ISalarieDADSU)ResolveRemoteKey(salarieDadsuKey);
          return MainManagerObject.DeclarationDADSUManager.GetPeriodesActivitesSalarieDADSU(dadsuBase, salarie);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }

    /// <summary>
    /// Récupère les périodes d'activité du salarie DADSU.
    /// </summary>
    /// <param name="context">Contexte du traitement.</param>
    /// <param name="dadsuBase">La base en cours de génération.</param>
    /// <param name="salarieDadsuKey">Le salarié dont on veut connaître les périodes d'activité.</param>
    /// <param name="dateDebut">La date à laquelle la période doit commencer calculée.</param>
    /// <param name="dateFin">La date à laquelle la période doit s'arrêter calculée.</param>
    /// <param name="guidEtablissementsInclus">Les établissements de la période d'activité calculées doivent être entièrement inclus dans ces établissements.</param>
    /// <returns>Les périodes d'activité du salarie DADSU.</returns>
    /// <exception cref="UbiRemotingException">Renvoi une UbiRemotingException si une exception se produit.</exception>
    public List<ISalariePeriodeActivite> DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(UbiRemotingContext context, DADSUBase dadsuBase, UbiRemoteKey salarieDadsuKey, UbiDate dateDebut, UbiDate dateFin, List<Guid> guidEtablissementsInclus)
    {
      using (RemoteCall call = new RemoteCall(this, context))
      {
        try
        {
          // This overload adds a date range and a list of establishments. It uses the same key
          // resolution as the overload above, so a key that does not point to an ISalarieDADSU
          // fails in the same way.
          ISalarieDADSU salarie = (ISalarieDADSU)ResolveRemoteKey(salarieDadsuKey);
          return MainManagerObject.DeclarationDADSUManager.GetPeriodesActivitesSalarieDADSU(dadsuBase, salarie, dateDebut, dateFin, guidEtablissementsInclus);
        }
        catch (Exception e)
        {
          call.Exception = e;

          throw SbfRemoteAgent.RemotingException(context, e);
        }
      }
    }
  }
}
