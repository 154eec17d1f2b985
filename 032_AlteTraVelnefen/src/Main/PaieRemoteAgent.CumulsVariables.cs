/*
 * Exposes operations on IGroupeVariable, IThemeVariable, IGrille, IGrilleTranche,
 * IGrilleTrancheLigne, IGrilleResultat, ICumulVariable, IRisque, ISousRisque and ISalarie objects
 * to remote callers. Every method takes the same path: it opens a RemoteCall bound to this agent
 * and the caller's context, resolves each incoming UbiRemoteKey to a local object with
 * ResolveRemoteKey, casts it to the expected interface and makes one domain call. Object results
 * go back through SbfRemoteAgent.GetRemoteKey, collections through ToRemoteCollection, and void
 * calls return nothing. Any failure is stored on the RemoteCall and rethrown as the exception
 * built by SbfRemoteAgent.RemotingException for the same context. None of these methods reads or
 * writes a field directly, so they share only the base agent and the objects the keys resolve to.
 */
namespace AlteTra.Velnefen.Main
{
    #region references

    using System;
    using Sage.Common.Tools;
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Salaries;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Remoting;

    #endregion references

    public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
    {
        #region GroupeVariable

        /// <summary>
        /// Renvoi l'association GroupeCumul par son ordre
        /// </summary>
        /// <param name="context"></param>
        /// <param name="groupeVariableInstanceKey"></param>
        /// <param name="ordre"></param>
        /// <returns></returns>
        public UbiRemoteKey GroupeVariableGetAssociationGroupeCumulByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, int ordre)
        {
            // The RemoteCall is bound to this agent and the caller's context and lives exactly as
            // long as the using block, so its Dispose runs whether the lookup returns normally or
            // throws.
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // ResolveRemoteKey maps the caller's key back to a local object; the explicit
                    // cast throws InvalidCastException when the key names an object of another
                    // type, and the catch below turns that exception into a remoting exception
                    // like any other.
                    IGroupeVariable groupeVariableInstance = (IGroupeVariable)this.ResolveRemoteKey(groupeVariableInstanceKey);

                    // The association found for this rank goes back to the caller as a remote key,
                    // not as the object itself; ordre is passed through unchanged, so any range
                    // check on it happens inside GetAssociationGroupeCumulByOrdre.
                    return (SbfRemoteAgent.GetRemoteKey(groupeVariableInstance.GetAssociationGroupeCumulByOrdre(ordre)));
                }
                catch (Exception exception)
                {
                    // The failure must be recorded on rpc before the throw: once the throw leaves
                    // the using block, rpc is disposed, and by then it already holds the
                    // exception.
                    rpc.Exception = exception;
                    // The original exception is not rethrown as is; the caller receives what
                    // SbfRemoteAgent.RemotingException builds from it and the same context, so
                    // every method here reports failures the same way.
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Renvoi la collection GroupeCumul par leur ordre
        /// </summary>
        /// <param name="context"></param>
        /// <param name="groupeVariableInstanceKey"></param>
        /// <returns></returns>
        public UbiRemoteCollection GroupeVariableGetAssociationsGroupeCumulByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // No rank is given here, so the call returns the whole set rather than a
                    // single association.
                    IGroupeVariable groupeVariableInstance = (IGroupeVariable)this.ResolveRemoteKey(groupeVariableInstanceKey);
                    // The items keep the order GetAssociationsGroupeCumulByOrdre yields;
                    // ToRemoteCollection wraps them in the UbiRemoteCollection shape this remote
                    // interface returns.
                    return (groupeVariableInstance.GetAssociationsGroupeCumulByOrdre().ToRemoteCollection());
                }
                catch (Exception exception)
                {
                    // Same failure path as the single lookup: the exception is recorded first,
                    // then converted and thrown.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion GroupeVariable

        #region ThemeVariable

        /// <summary>
        /// Renvoi l'association ThemeGroupe par l'identifiant du d'un groupe.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="themeVariableInstanceKey"></param>
        /// <param name="idGroupe"></param>
        /// <returns></returns>
        public UbiRemoteKey ThemeVariableGetAssociationThemeGroupeByGroupe(UbiRemotingContext context, UbiRemoteKey themeVariableInstanceKey, Guid idGroupe)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // If the key resolves to null, the cast still succeeds and the call on the
                    // next line throws NullReferenceException, which the catch converts in the
                    // same way.
                    IThemeVariable themeVariableInstance = (IThemeVariable)this.ResolveRemoteKey(themeVariableInstanceKey);
                    // idGroupe is not checked here; what comes back for a group with no
                    // association is decided by GetAssociationThemeGroupeByGroupe, and that result
                    // is then passed through GetRemoteKey.
                    return (SbfRemoteAgent.GetRemoteKey(themeVariableInstance.GetAssociationThemeGroupeByGroupe(idGroupe)));

                }
                catch (Exception exception)
                {
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }


        /// <summary>
        /// Renvoi l'association ThemeGroupe par la priorite.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="themeVariableInstanceKey"></param>
        /// <param name="priorite"></param>
        /// <returns></returns>
        public UbiRemoteKey ThemeVariableGetAssociationThemeGroupeByPriorite(UbiRemotingContext context, UbiRemoteKey themeVariableInstanceKey, int priorite)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Resolves the same kind of object as the group lookup above, but the next
                    // call selects the association by an integer priority instead of a Guid.
                    IThemeVariable themeVariableInstance = (IThemeVariable)this.ResolveRemoteKey(themeVariableInstanceKey);

                    // priorite is forwarded as given, with no bounds check in this method.
                    return (SbfRemoteAgent.GetRemoteKey(themeVariableInstance.GetAssociationThemeGroupeByPriorite(priorite)));
                }
                catch (Exception exception)
                {
                    // The exception is recorded on the call before the converted exception leaves
                    // the block.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        #endregion  ThemeVariable

        #region Grille

        /// <summary>
        /// Fonction de recopie d'un objet grille
        /// </summary>
        /// <param name="context"></param>
        /// <param name="grilleInstanceKey"></param>
        /// <param name="idGrille"></param>
        public void GrilleRecopie(UbiRemotingContext context, UbiRemoteKey grilleInstanceKey, Guid idGrille)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // The key must resolve to an IGrille; any other type fails the cast and is
                    // reported to the caller through the catch.
                    IGrille grilleInstance = (IGrille)this.ResolveRemoteKey(grilleInstanceKey);

                    // Recopie returns nothing, so this method returns nothing either; the caller
                    // learns of success only because no exception arrives.
                    grilleInstance.Recopie(idGrille);
                }
                catch (Exception exception)
                {
                    // A failure inside Recopie reaches the caller the same way as a failed key
                    // resolution: stored on rpc, then converted.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion Grille

        #region GrilleTranche

        /// <summary>
        /// Fonction de recopie d'un objet GrilleTranche
        /// </summary>
        /// <param name="context"></param>
        /// <param name="grilleTrancheInstanceKey"></param>
        /// <param name="idGrilleTranche"></param>
        public void GrilleTrancheRecopie(UbiRemotingContext context, UbiRemoteKey grilleTrancheInstanceKey, Guid idGrilleTranche)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Same resolve-then-delegate shape as GrilleRecopie, here for an
                    // IGrilleTranche.
                    IGrilleTranche grilleTrancheInstance = (IGrilleTranche)this.ResolveRemoteKey(grilleTrancheInstanceKey);

                    // idGrilleTranche is passed unchanged to the resolved tranche, and nothing is
                    // returned.
                    grilleTrancheInstance.Recopie(idGrilleTranche);
                }
                catch (Exception exception)
                {
                    // The failure is recorded before the throw so that the RemoteCall holds it
                    // when the using block disposes it.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion GrilleTranche

        #region GrilleTrancheLigne

        /// <summary>
        /// Fonction de recopie d'un objet GrilleTrancheLigne
        /// </summary>
        /// <param name="context"></param>
        /// <param name="grilleTrancheLigneInstanceKey"></param>
        /// <param name="idGrilleTrancheLigne"></param>
        public void GrilleTrancheLigneRecopie(UbiRemotingContext context, UbiRemoteKey grilleTrancheLigneInstanceKey, Guid idGrilleTrancheLigne)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // The key must resolve to an IGrilleTrancheLigne for the cast to succeed.
                    IGrilleTrancheLigne grilleTrancheLigneInstance = (IGrilleTrancheLigne)this.ResolveRemoteKey(grilleTrancheLigneInstanceKey);

                    // The Guid is forwarded as it is; this method does not check it before Recopie
                    // uses it.
                    grilleTrancheLigneInstance.Recopie(idGrilleTrancheLigne);
                }
                catch (Exception exception)
                {
                    // Kept in the same order as every other catch here: record the exception, then
                    // throw the converted one.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion GrilleTrancheLigne

        #region GrilleResultat

        /// <summary>
        /// Fonction de recopie d'un objet GrilleResultat
        /// </summary>
        /// <param name="context"></param>
        /// <param name="grilleResultatInstanceKey"></param>
        /// <param name="idGrilleResultat"></param>
        public void GrilleResultatRecopie(UbiRemotingContext context, UbiRemoteKey grilleResultatInstanceKey, Guid idGrilleResultat)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Last of the four copy entry points; it differs from the other three only in
                    // the interface the key is cast to.
                    IGrilleResultat grilleResultatInstance = (IGrilleResultat)this.ResolveRemoteKey(grilleResultatInstanceKey);

                    // As with the other Recopie calls, no result is returned, and errors travel
                    // only as exceptions.
                    grilleResultatInstance.Recopie(idGrilleResultat);
                }
                catch (Exception exception)
                {
                    // The exception raised by Recopie or by the cast is stored on rpc before the
                    // remoting exception is thrown.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion GrilleResultat

        #region CumulVariable

        /// <summary>
        /// Renvoi l'association CumulVariable par l'identifiant d'une variable
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cumulVariableInstanceKey"></param>
        /// <param name="idVariable"></param>
        /// <returns></returns>
        public UbiRemoteKey CumulVariableGetAssociationCumulVariableByVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, Guid idVariable)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Each call resolves its key again; no resolved ICumulVariable is kept between
                    // requests in this code.
                    ICumulVariable cumulVariableInstance = (ICumulVariable)this.ResolveRemoteKey(cumulVariableInstanceKey);

                    // Looks up the association for one variable by its Guid and hands it back as a
                    // remote key.
                    return (SbfRemoteAgent.GetRemoteKey(cumulVariableInstance.GetAssociationCumulVariableByVariable(idVariable)));
                }
                catch (Exception exception)
                {
                    // Any exception from resolving the key, casting it or looking up the
                    // association ends up here.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion CumulVariable

        #region CumulVariable

        /// <summary>
        /// Renvoi l'association CumulVariable par l'identifiant d'un sous cumulvariable.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cumulVariableInstanceKey"></param>
        /// <param name="idSousCumulVariable"></param>
        /// <returns></returns>
        public UbiRemoteKey CumulVariableGetAssociationCumulVariableSousCumulVariableBySousCumulVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, Guid idSousCumulVariable)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Same resolution as the variable lookup above; only the association kind and
                    // the Guid's meaning differ.
                    ICumulVariable cumulVariableInstance = (ICumulVariable)this.ResolveRemoteKey(cumulVariableInstanceKey);

                    // The Guid identifies the sub-accumulator side of the association; the single
                    // result is converted with GetRemoteKey before it is returned.
                    return (SbfRemoteAgent.GetRemoteKey(cumulVariableInstance.GetAssociationCumulVariableSousCumulVariableBySousCumulVariable(idSousCumulVariable)));
                }
                catch (Exception exception)
                {
                    // Recorded first, then converted and thrown, so rpc holds the failure when it
                    // is disposed.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Fonction d'initailisation d'un CumulVariable en "Mode Edition" à l'aide de l'Entete
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cumulVariableInstanceKey"></param>
        /// <param name="cumulVariableEntete"></param>
        public void CumulVariableInitialiseEdition(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables cumulVariableEntete)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Only the accumulator arrives as a remote key; the header argument is used as
                    // it was received and is not resolved through ResolveRemoteKey.
                    ICumulVariable cumulVariableInstance = (ICumulVariable)this.ResolveRemoteKey(cumulVariableInstanceKey);

                    // InitialiseEdition returns nothing, so the caller sees only success or a
                    // converted exception.
                    cumulVariableInstance.InitialiseEdition(cumulVariableEntete);
                }
                catch (Exception exception)
                {
                    // A failure during initialisation is recorded on the call before the remoting
                    // exception is thrown.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion CumulVariable

        #region CumulVariable

        /// <summary>
        /// Renvoi la collection de toutes les associations CumulVariable.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cumulVariableInstanceKey"></param>
        /// <param name="filtreVersion"></param>
        /// <returns></returns>
        public UbiRemoteCollection CumulVariableGetAssociationsCumulVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // This is the first of six collection getters on ICumulVariable that take the
                    // same filtreVersion flag.
                    ICumulVariable cumulVariableInstance = (ICumulVariable)this.ResolveRemoteKey(cumulVariableInstanceKey);
                    // filtreVersion is forwarded unchanged; what true or false filters is decided
                    // by GetAssociationsCumulVariable, and the result is wrapped by
                    // ToRemoteCollection.
                    return (cumulVariableInstance.GetAssociationsCumulVariable(filtreVersion).ToRemoteCollection());
                }
                catch (Exception exception)
                {
                    // The same failure path applies to collection results as to single keys.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion CumulVariable

        #region CumulVariable

        /// <summary>
        /// Renvoi la collection de toutes les associations CumulVariableSousCumulVariable
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cumulVariableInstanceKey"></param>
        /// <param name="filtreVersion"></param>
        /// <returns></returns>
        public UbiRemoteCollection CumulVariableGetAssociationsCumulVariableSousCumulVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    ICumulVariable cumulVariableInstance = (ICumulVariable)this.ResolveRemoteKey(cumulVariableInstanceKey);

                    // Returns the accumulator-to-sub-accumulator associations, again filtered only
                    // by the flag passed through unchanged.
                    return (cumulVariableInstance.GetAssociationsCumulVariableSousCumulVariable(filtreVersion).ToRemoteCollection());
                }
                catch (Exception exception)
                {
                    // The exception is stored on rpc before the converted exception is thrown.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion CumulVariable

        #region CumulVariable

        /// <summary>
        /// Renvoi la collection de toutes les associations Inverses SousCumulVariableCumulVariable
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cumulVariableInstanceKey"></param>
        /// <param name="filtreVersion"></param>
        /// <returns></returns>
        public UbiRemoteCollection CumulVariableGetAssociationsSousCumulVariableCumulVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    ICumulVariable cumulVariableInstance = (ICumulVariable)this.ResolveRemoteKey(cumulVariableInstanceKey);
                    // Returns the associations seen from the sub-accumulator side, as opposed to
                    // the previous method; the flag is forwarded without change.
                    return (cumulVariableInstance.GetAssociationsSousCumulVariableCumulVariable(filtreVersion).ToRemoteCollection());
                }
                catch (Exception exception)
                {
                    // Same order as above: record the exception on rpc, then throw the converted
                    // one.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion CumulVariable

        #region CumulVariable

        /// <summary>
        /// Renvoi la collection de toutes les CumulVariable associees
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cumulVariableInstanceKey"></param>
        /// <param name="filtreVersion"></param>
        /// <returns></returns>
        public UbiRemoteCollection CumulVariableGetSousCumulVariablesAssocies(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    ICumulVariable cumulVariableInstance = (ICumulVariable)this.ResolveRemoteKey(cumulVariableInstanceKey);

                    // Returns the associated sub-accumulators themselves rather than the
                    // association objects, converted for the remote side.
                    return (cumulVariableInstance.GetSousCumulVariablesAssocies(filtreVersion).ToRemoteCollection());
                }
                catch (Exception exception)
                {
                    // Recorded on the call before the converted exception leaves the using block.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Renvoi la collection de toutes les variables associees
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cumulVariableInstanceKey"></param>
        /// <param name="filtreVersion"></param>
        /// <returns></returns>
        public UbiRemoteCollection CumulVariableGetVariablesAssociees(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    ICumulVariable cumulVariableInstance = (ICumulVariable)this.ResolveRemoteKey(cumulVariableInstanceKey);
                    // Returns the associated variables, as opposed to the association records that
                    // CumulVariableGetAssociationsCumulVariable returns.
                    return (cumulVariableInstance.GetVariablesAssociees(filtreVersion).ToRemoteCollection());
                }
                catch (Exception exception)
                {
                    // Any failure in resolving the key or reading the variables comes through this
                    // catch.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Renvoi la collection de toutes les CumulVariable
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cumulVariableInstanceKey"></param>
        /// <param name="filtreVersion"></param>
        /// <returns></returns>
        public UbiRemoteCollection CumulVariableGetCumulVariables(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    ICumulVariable cumulVariableInstance = (ICumulVariable)this.ResolveRemoteKey(cumulVariableInstanceKey);
                    // The last ICumulVariable getter; like the others, it returns whatever
                    // GetCumulVariables yields, wrapped by ToRemoteCollection.
                    return (cumulVariableInstance.GetCumulVariables(filtreVersion).ToRemoteCollection());
                }
                catch (Exception exception)
                {
                    // The exception is kept on rpc, then converted with the caller's context and
                    // thrown.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion CumulVariable

        #region Risque

        /// <summary>
        /// Renvoi la collection des sous risques d'un risque
        /// </summary>
        /// <param name="context"></param>
        /// <param name="risqueInstanceKey"></param>
        /// <returns></returns>
        public UbiRemoteCollection RisqueGetSousRisques(UbiRemotingContext context, UbiRemoteKey risqueInstanceKey)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Takes no filter argument, unlike the ICumulVariable getters, so the caller
                    // cannot narrow the result here.
                    IRisque risqueInstance = (IRisque)this.ResolveRemoteKey(risqueInstanceKey);
                    // The sub-risks are returned as a remote collection built from whatever
                    // GetSousRisques yields.
                    return (risqueInstance.GetSousRisques().ToRemoteCollection());
                }
                catch (Exception exception)
                {
                    // A failed cast or lookup is reported through the same conversion as
                    // everywhere else in this class.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion Risque

        #region SousRisque

        /// <summary>
        /// Renvoi la collection des rubriques liees à un sous risque
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sousRisqueInstanceKey"></param>
        /// <returns></returns>
        public UbiRemoteCollection SousRisqueGetRubriques(UbiRemotingContext context, UbiRemoteKey sousRisqueInstanceKey)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // The key must resolve to an ISousRisque; a key for an IRisque would fail the
                    // cast.
                    ISousRisque sousRisqueInstance = (ISousRisque)this.ResolveRemoteKey(sousRisqueInstanceKey);
                    // Returns the linked rubrics as a remote collection, with no filtering done in
                    // this method.
                    return (sousRisqueInstance.GetRubriques().ToRemoteCollection());
                }
                catch (Exception exception)
                {
                    // The exception is recorded before the remoting exception is thrown.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        #endregion Sous_Risque

        #region Salarie

        /// <summary>
        /// Procedure metier qui lance le calcul d'un bulletin.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salarieInstanceKey"></param>
        /// <param name="bulletinKey"></param>
        /// <param name="origine"></param>
        public void SalarieCalculeBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey, string origine)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // The employee key is resolved first; if it fails, the payslip key is never
                    // resolved.
                    ISalarie salarieInstance = (ISalarie)this.ResolveRemoteKey(salarieInstanceKey);

                    // The payslip key is resolved by the same agent, so both objects come from the
                    // same resolution step before any calculation starts.
                    IBulletin bulletinInstance = (IBulletin)this.ResolveRemoteKey(bulletinKey);
                    // The calculation runs on the employee, which receives the payslip and the
                    // origin string unchanged; this method returns nothing and adds no check on
                    // origine.
                    salarieInstance.CalculeBulletin(bulletinInstance, origine);
                }
                catch (Exception exception)
                {
                    // A failure during the calculation is recorded on rpc like any other before it
                    // is converted.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Procedure metier qui lance le calcul d'un bulletin passé.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salarieInstanceKey"></param>
        /// <param name="bulletinKey"></param>
        public void SalarieCalculeBulletinEnvers(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Same two-key resolution as SalarieCalculeBulletin, but with no origin
                    // argument.
                    ISalarie salarieInstance = (ISalarie)this.ResolveRemoteKey(salarieInstanceKey);

                    IBulletin bulletinInstance = (IBulletin)this.ResolveRemoteKey(bulletinKey);
                    // The payslip is handed to CalculeBulletinEnvers on the employee; the result,
                    // if any, stays on the server side.
                    salarieInstance.CalculeBulletinEnvers(bulletinInstance);
                }
                catch (Exception exception)
                {
                    // Failures of either key resolution or of the calculation arrive here.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Procedure métier de création d'un bulletin.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salarieInstanceKey"></param>
        public void SalarieCreeBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Only the employee key is needed, because no existing payslip is involved.
                    ISalarie salarieInstance = (ISalarie)this.ResolveRemoteKey(salarieInstanceKey);

                    // CreeBulletin returns nothing, so the caller does not get a key for the
                    // created payslip from this method.
                    salarieInstance.CreeBulletin();
                }
                catch (Exception exception)
                {
                    // The exception is stored on the call before the converted exception is
                    // thrown.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Procedure métier de dévalidation d'un bulletin
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salarieInstanceKey"></param>
        /// <param name="bulletinKey"></param>
        public void SalarieDevalideBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // The employee is resolved before the payslip, the same order as in the other
                    // two-key methods.
                    ISalarie salarieInstance = (ISalarie)this.ResolveRemoteKey(salarieInstanceKey);

                    IBulletin bulletinInstance = (IBulletin)this.ResolveRemoteKey(bulletinKey);
                    // The payslip is passed to the employee's DevalideBulletin, so any checks on
                    // its state happen there.
                    salarieInstance.DevalideBulletin(bulletinInstance);
                }
                catch (Exception exception)
                {
                    // A rejected devalidation surfaces to the caller only as a converted
                    // exception, since the method returns nothing.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Procedure métier de validation d'un bulletin
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salarieInstanceKey"></param>
        /// <param name="bulletinKey"></param>
        public bool SalarieValideBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Of the payslip operations here, only this one returns a value.
                    ISalarie salarieInstance = (ISalarie)this.ResolveRemoteKey(salarieInstanceKey);

                    IBulletin bulletinInstance = (IBulletin)this.ResolveRemoteKey(bulletinKey);
                    // The bool from ValideBulletin is returned to the caller unchanged, so a false
                    // result arrives as a value, while an error arrives as a converted exception.
                    return salarieInstance.ValideBulletin(bulletinInstance);
                }
                catch (Exception exception)
                {
                    // The exception is recorded before the throw; no bool is returned on this
                    // path.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Procedure métier de suppression d'un bulletin
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salarieInstanceKey"></param>
        /// <param name="bulletinKey"></param>
        public void SalarieSupprimeBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Both keys are resolved before the removal is attempted, so an invalid
                    // payslip key fails before SupprimeBulletin runs.
                    ISalarie salarieInstance = (ISalarie)this.ResolveRemoteKey(salarieInstanceKey);

                    IBulletin bulletinInstance = (IBulletin)this.ResolveRemoteKey(bulletinKey);
                    // SupprimeBulletin is called on the employee with the resolved payslip;
                    // nothing is returned.
                    salarieInstance.SupprimeBulletin(bulletinInstance);
                }
                catch (Exception exception)
                {
                    // A failed removal is recorded and converted like every other failure here.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Génération de la DUE. Renvoi la key du BulletinEtablissement créé.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salarieInstanceKey"></param>
        /// <returns></returns>
        public UbiRemoteKey SalarieGenererDUE(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey)
        {
            using (RemoteCall rpc = new RemoteCall(this, context))
            {
                try
                {
                    // Only the employee key is resolved, because GenererDUE takes no argument.
                    ISalarie salarieInstance = (ISalarie)this.ResolveRemoteKey(salarieInstanceKey);

                    // The object created by GenererDUE is returned as a remote key, so the caller
                    // can resolve it in later calls.
                    return (SbfRemoteAgent.GetRemoteKey(salarieInstance.GenererDUE()));

                }
                catch (Exception exception)
                {
                    // The exception is stored on rpc, then converted with the same context and
                    // thrown.
                    rpc.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }
        #endregion Salarie
    }
}
