/*
 * Exposes the DSN declaration operations of the main manager object through the remote agent, with
 * one public method per manager call. Every method has the same shape. It opens a RemoteCall scope
 * bound to this agent and the caller's context, and turns any incoming UbiRemoteKey into its model
 * object with ResolveRemoteKey. It then forwards the call to
 * MainManagerObject.DeclarationDSNManager and returns model objects as remote keys or remote
 * collections. Bulk operations also pass the caller's asyncProgress byte and context.IsAsync, and
 * on failure each method stores the exception on the scope and rethrows it wrapped by
 * RemotingException.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Service.ControlDsn;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;

namespace AlteTra.Velnefen.Main
{
  public sealed partial class PaieRemoteAgent : SbfRemoteAgent, AlteTra.Model.Main.IPaieRemoteService
  {

    #region Methods 

    

    /// <summary>
    /// Refreshes the DSN identified by idDSN for the given employee ids. The manager's
    /// UbiErrorContainer is returned as is, with no inspection here, so only exceptions reach the
    /// catch block below.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerActualiserParSalariesDSN(UbiRemotingContext context, Guid idDSN, Guid[] idSalaries, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
    {
      // The using block ties the scope's lifetime to this call, so the scope is disposed on both
      // the return path and the throw path.
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.ActualiserParSalariesDSN(idDSN, idSalaries, infosLogicielPaie, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          // The exception is stored on the scope before the rethrow, so the failure is recorded
          // before the using block disposes the scope. Without this line the scope would be
          // disposed with no exception recorded.
          scope.Exception = ex;
          // RemotingException builds the exception that is actually thrown, from the caller's
          // context and the original exception. The throw keyword here propagates it, because the
          // helper returns the exception rather than throwing it.
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Returns one fraction of the employees of a DSN, limited to the included establishment ids.
    /// The list comes back as plain model objects, not as remote keys.
    /// </summary>
    public System.Collections.Generic.List<ISalarie> DeclarationDSNManagerGetSalariesDSNFraction(UbiRemotingContext context, System.Collections.Generic.List<Guid> guidEtablissementsInclus, int fraction, UbiRemoteKey dsnKey)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          // The key must designate an object that implements IDSNAncetre. If it resolves to
          // another type, the cast throws InvalidCastException, which the catch block wraps like
          // any other failure.
          AlteTra.Model.DeclarationDSN.IDSNAncetre dsn = (AlteTra.Model.DeclarationDSN.IDSNAncetre)ResolveRemoteKey(dsnKey);
          return MainManagerObject.DeclarationDSNManager.GetSalariesDSNFraction(guidEtablissementsInclus, fraction, dsn);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Takes no argument besides the context, because the manager picks the emitter itself. The
    /// result is sent back as a remote key rather than as the object.
    /// </summary>
    public UbiRemoteKey DeclarationDSNManagerGetEmetteur(UbiRemotingContext context)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          // GetRemoteKey turns the manager's model object into a key the client can later pass
          // back. Other methods in this file resolve such keys with ResolveRemoteKey.
          return GetRemoteKey(MainManagerObject.DeclarationDSNManager.GetEmetteur());
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Reads the banking identity of an establishment that the client supplies as a remote key.
    /// </summary>
    public UbiRemoteKey DeclarationDSNManagerGetIdentiteBancaire(UbiRemotingContext context, UbiRemoteKey etablissementSalarieKey)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          // A key for any object that does not implement IEtablissement makes this cast throw, and
          // the call fails through the catch block.
          IEtablissement etablissementSalarie = (IEtablissement)ResolveRemoteKey(etablissementSalarieKey);
          return GetRemoteKey(MainManagerObject.DeclarationDSNManager.GetIdentiteBancaire(etablissementSalarie));
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Refreshes every DSN listed in idsDSN for the client idClient in one call. The outcome comes
    /// back as the manager's error container.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerActualiserDSNs(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsDSN, Guid idClient, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.ActualiserDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Takes the same arguments as the bulk refresh above but forwards them to the manager's amount
    /// recalculation instead.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerRecalculMontantsDSNs(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.RecalculMontantsDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Cancels the listed DSNs for the client. Unlike the refresh and recalculation calls, it
    /// passes no InfosLogicielPaie to the manager.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerAnnuleDSNs(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsDsn, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.AnnuleDSNs(idsDsn, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Cancels and replaces the listed DSNs, passing moisPrincipalFctu through untouched. Note the
    /// argument order: idClient comes after infosLogicielPaie here, not before it as in the refresh
    /// calls.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerAnnuleEtRemplaceDSNs(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsDsn, UbiDate moisPrincipalFctu, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.AnnuleEtRemplaceDSNs(idsDsn, moisPrincipalFctu, infosLogicielPaie, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// The Supprimer, Exclure and Inclure methods for ArretsTravail, FinsContratsTravail and
    /// ChomagesDSN share one signature: an id list, a client id and a progress byte. They differ
    /// only in the manager method they forward to.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerSupprimerArretsTravailDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsArretTravail, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.SupprimerArretsTravailDSN(idsArretTravail, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    public UbiErrorContainer DeclarationDSNManagerExclureArretsTravailDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsArretTravail, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.ExclureArretsTravailDSN(idsArretTravail, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    public UbiErrorContainer DeclarationDSNManagerInclureArretsTravailDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsArretTravail, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.InclureArretsTravailDSN(idsArretTravail, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Follows the same pattern as the ArretsTravail methods above, applied to ids of
    /// FinsContratsTravail records.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerSupprimerFinsContratsTravailDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.SupprimerFinsContratsTravailDSN(idsFinContratTravail, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    public UbiErrorContainer DeclarationDSNManagerExclureFinsContratsTravailDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.ExclureFinsContratsTravailDSN(idsFinContratTravail, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    public UbiErrorContainer DeclarationDSNManagerInclureFinsContratsTravailDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.InclureFinsContratsTravailDSN(idsFinContratTravail, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Follows the same pattern again for ChomagesDSN ids. These three methods close the id-based
    /// Supprimer, Exclure and Inclure group.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerSupprimerChomagesDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsChomage, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.SupprimerChomagesDSN(idsChomage, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    public UbiErrorContainer DeclarationDSNManagerExclureChomagesDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsChomage, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.ExclureChomagesDSN(idsChomage, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    public UbiErrorContainer DeclarationDSNManagerInclureChomagesDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsChomage, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.InclureChomagesDSN(idsChomage, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }

    /// <summary>
    /// Regenerates the listed DSNs. It takes exactly the arguments of
    /// DeclarationDSNManagerActualiserDSNs and forwards them in the same order.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerRegenererDSNs(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsDSN, Guid idClient, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.RegenererDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Returns one declared contact as a remote key. DeclarationDSNManagerGetAllContactDeclare, at
    /// the end of this file, returns the whole set as a remote collection.
    /// </summary>
    public UbiRemoteKey DeclarationDSNManagerGetContactDeclare(UbiRemotingContext context)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return GetRemoteKey(MainManagerObject.DeclarationDSNManager.GetContactDeclare());
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Deletes employment contracts by id for the client. Like the other bulk calls, it forwards
    /// the progress byte and the asynchronous flag.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerSupprimerContratsTravail(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.SupprimerContratsTravail(idsContratsTravail, idClient, asyncProgress, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Returns the rubric correspondences as a plain list of DSNCorrespondanceRubrique, not as
    /// remote keys. The only value forwarded is context.IsAsync.
    /// </summary>
    public System.Collections.Generic.List<DSNCorrespondanceRubrique> DeclarationDSNManagerGetCorrespondancesRubriques(UbiRemotingContext context)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.GetCorrespondancesRubriques(context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Forwards a flux and its version to the manager's EControlerDSN, together with the serial
    /// number, the isProduction and reel flags and the OAuth token. It returns the manager's
    /// ResultatAsync instead of an error container. None of the strings is checked here, so a null
    /// or empty value reaches the manager as given.
    /// </summary>
    public AffichageProgression.ResultatAsync DeclarationDSNManagerEControlerDSN(UbiRemotingContext context, string flux, string version, InfosLogicielPaie infosLogicielPaie, string numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.EControlerDSN(flux, version, infosLogicielPaie, numeroSerie, isProduction, reel, asyncProgress, tokenOauth, context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Like the rubric correspondences, these come back as a plain list, and only the asynchronous
    /// flag is forwarded.
    /// </summary>
    public System.Collections.Generic.List<DSNCorrespondanceEntiteAffectationOP> DeclarationDSNManagerGetCorrespondancesEntiteAffectationOP(UbiRemotingContext context)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.GetCorrespondancesEntiteAffectationOP(context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Returns the payment settings per caisse type as a plain list. As with the two lookups above,
    /// no argument other than context.IsAsync reaches the manager.
    /// </summary>
    public System.Collections.Generic.List<DSNParametresVersementsCaisses> DeclarationDSNManagerGetParametresVersementsTypeCaisses(UbiRemotingContext context)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.GetParametresVersementsTypeCaisses(context.IsAsync);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Looks up an establishment contribution by code, amount, year and month, and returns it as a
    /// remote key. The year and month are separate integers rather than a UbiDate, and nothing here
    /// checks their range, so a month of 13 reaches the manager unchanged.
    /// </summary>
    public UbiRemoteKey DeclarationDSNManagerGetCotisationEtablissement(UbiRemotingContext context, string code, decimal montant, int annee, int mois)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return GetRemoteKey(MainManagerObject.DeclarationDSNManager.GetCotisationEtablissement(code, montant, annee, mois));
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// ToRemoteCollection turns the manager's result for the DSN with id dsnId into a
    /// UbiRemoteCollection. The call sits inside the try block, so a failure during the conversion
    /// is wrapped like a manager failure.
    /// </summary>
    public UbiRemoteCollection DeclarationDSNManagerGetAllCotisationEtablissementsByDsn(UbiRemotingContext context, Guid dsnId)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.GetAllCotisationEtablissementsByDsn(dsnId).ToRemoteCollection();
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Deletes DSN employee actions by id. This call and the two after it take no client id and no
    /// progress byte, and they do not forward context.IsAsync, so the manager is not told whether
    /// the call is asynchronous.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerSupprimerSalarieActionsDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> idsSalarieActions)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.SupprimerSalarieActionsDSN(idsSalarieActions);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Has the same shape as the action deletion above, for employee option ids. Its parameter name
    /// starts with a capital letter, unlike most parameters in this file.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerSupprimerSalarieOptionsDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> IdSalarieOptions)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.SupprimerSalarieOptionsDSN(IdSalarieOptions);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Has the same shape again, for IdSalarieBonsSouscription ids. The manager's error container
    /// is returned without inspection.
    /// </summary>
    public UbiErrorContainer DeclarationDSNManagerSupprimerSalarieBonsSouscriptionDSN(UbiRemotingContext context, System.Collections.Generic.List<Guid> IdSalarieBonsSouscription)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.SupprimerSalarieBonsSouscriptionDSN(IdSalarieBonsSouscription);
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }


    /// <summary>
    /// Returns every declared contact the manager yields as a remote collection. Like the
    /// single-contact lookup, it takes nothing but the context.
    /// </summary>
    public UbiRemoteCollection DeclarationDSNManagerGetAllContactDeclare(UbiRemotingContext context)
    {
      using (RemoteCall scope = new RemoteCall(this, context))
      {
        try
        {
          return MainManagerObject.DeclarationDSNManager.GetAllContactDeclare().ToRemoteCollection();
        }
        catch (Exception ex)
        {
          scope.Exception = ex;
          throw RemotingException(context, ex);
        }
      }
    }
    #endregion
  }
}
