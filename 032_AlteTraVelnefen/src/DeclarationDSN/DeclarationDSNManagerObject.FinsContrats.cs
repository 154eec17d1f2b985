/*
 * Deletes hand-entered DSN end-of-contract records and unemployment periods without rupture,
 * excludes those that come from payroll, and re-includes excluded end-of-contract records. Each
 * batch walks a list of ids and reports progress. For each id it takes a server lock through
 * DeclarationsHelper.Blocage, re-reads the record under that lock, checks its origin and state,
 * then changes it inside a UbiTransactionScope. Deletion and exclusion also lock any linked DSN
 * signal, refuse the change when SignalementEnvoye reports that signal as sent, and otherwise
 * delete the signal in the same transaction. Refusals become French messages built by the
 * MessageErreur helpers and gathered in one UbiErrorContainer, and each run ends by calling
 * DeclarationsHelper.DebloqueToutesDeclarationsPosteClient for its processing type and finalising
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.DeclarationDSN
{
    ///<summary>
    /// Business Rules Implementation : Manager ...
    ///</summary>
    public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager
    {
        /// <summary>
        /// Shared builder for every end-of-contract refusal message. The employee's name and
        /// matricule come from the record itself, but the rupture date comes from the linked work
        /// contract, so each message costs one extra query. The result reads 'La fin de contrat de
        /// travail de &lt;nom prénom&gt; [&lt;matricule&gt;] du &lt;date rupture&gt; &lt;action&gt;
        /// : &lt;complément&gt;'.
        /// </summary>
        private String MessageErreurActionFinContratTravail(ISalarieFinContratDSN finContratTravail, string messageAction, string messageComplement)
        {
            // The contract is found through IdSalarieContratTravailDSN. A null result does not
            // stop the message from being built.
            ISalarieContratTravailDSN contratTravailDSN = PaieQueriesHelper.GetSalarieContratTravailDSN(finContratTravail.IdSalarieContratTravailDSN, MainManager, false);
            // When no contract is found, '?' stands in for the date. For example, the text becomes
            // '... [<matricule>] du ? n'est pas supprimable : <complément>'.
            string message = "La fin de contrat de travail de " + finContratTravail.LabelNomPrenomSalarie + " [" + finContratTravail.LabelMatriculeSalarie + "] du " + (contratTravailDSN == null ? "?" : contratTravailDSN.DateRupture.ToString()) + " " + messageAction + " : " + messageComplement;
            return message;
        }

        /// <summary>
        /// Message si fin de CTT sortie de paie a 100% supprimée
        /// </summary>
        private String MessageErreurSupprimerFinContratTravail(ISalarieFinContratDSN finContratTravail, string messageComplement)
        {
            // Sets the action text for deletion refusals. Callers pass only the reason, such as
            // the record or its signal being in use, the signal already sent, or the record coming
            // from payroll.
            return MessageErreurActionFinContratTravail(finContratTravail, "n'est pas supprimable", messageComplement);
        }

        /// <summary>
        /// Supprimer implémentation
        /// </summary>
        private UbiErrorContainer SupprimerFinsContratsTravailDSNImplementation(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Holds one error per refused record. A refusal only adds a message and the loop moves
            // on to the next id, so a batch can partly succeed and return both its changes and its
            // errors.
            UbiErrorContainer ueError = new UbiErrorContainer();
            // The try wraps the whole batch. An exception stops the remaining ids, while items
            // handled in earlier iterations were already committed in their own transaction
            // scopes.
            try
            {
                // Affichage de la progression du traitement
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                // pos is advanced only inside the progress branch, so it counts items only while
                // progress is being reported.
                int pos = 0;
                // When nb is zero, the loop is skipped and an empty container is returned. When nb
                // is one, progress is never reported because of the nb > 1 test.
                int nb = idsFinContratTravail.Count;
                // Ids are handled in list order. Nothing removes duplicates, so a repeated id is
                // looked up and processed again.
                foreach (Guid idEvenement in idsFinContratTravail)
                {
                    // Progression
                    if (asyncProgress == 1 && nb > 1)
                    {
                        pos++;
                        string message = string.Format("Fin de contrat de travail {0}/{1} ...", pos, nb);
                        // pos * 100 / nb is integer division and runs before the decimal cast, so
                        // the value is already whole. For pos 2 of 3 it gives 200 / 3 = 66, and
                        // for the last item (pos equal to nb) it gives 100.
                        int percent = (int)Math.Truncate((decimal)(pos * 100 / nb));
                        // asyncProgress is passed through unchanged; only the value 1 turns these
                        // updates on.
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, message, percent);
                    }

                    // First read, made without a lock. An id whose record does not exist is
                    // skipped silently: no error is added and no lock is taken.
                    ISalarieFinContratDSN salarieFinContratTravail = MainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(idEvenement);
                    if (salarieFinContratTravail != null)
                    {
                        // Per-record lock keyed on the processing type, the record id and the
                        // client id. The using calls Dispose at the end of the iteration,
                        // whichever branch runs inside.
                        using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNSupprimer, idEvenement, idClient, MainManager))
                        {
                            // When OK is false, the record is reported as in use and left
                            // unchanged.
                            if (blocage.OK)
                            {
                                // Re-read after the lock is granted, so the origin check and the
                                // delete act on the state seen under the lock rather than on the
                                // copy read before it. If the record is gone by now, nothing is
                                // reported.
                                salarieFinContratTravail = MainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(idEvenement);
                                if (salarieFinContratTravail != null)
                                {
                                    // Fin de contrat de travail saisie (seule supprimable)
                                    if (salarieFinContratTravail.Origine == OrigineObjet.SaisieGed)
                                    {
                                        // Set when the linked signal is locked elsewhere or
                                        // already sent. It cancels the delete for this record
                                        // only; later ids are still handled.
                                        bool msgErreur = false;
                                        IDSNFinContrat dsnFinContrat = null;
                                        // blocage de fin de CTT
                                        DeclarationsHelper.Blocage blocageFinCtt = null;
                                        // Looks up the DSN signal tied to this end-of-contract id.
                                        // Null means there is no signal, and only the record
                                        // itself will be deleted.
                                        dsnFinContrat = PaieQueriesHelper.GetDSNFinContrat(idEvenement, MainManager, true);
                                        if (dsnFinContrat != null)
                                        {
                                            // Second lock, on the signal's InstanceId and under
                                            // the same processing type. It is held while the
                                            // signal is checked and deleted.
                                            blocageFinCtt = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNSupprimer, dsnFinContrat.InstanceId, idClient, MainManager);
                                            // This lock is not in a using. It spans the sent check
                                            // and the transaction and is disposed explicitly
                                            // further down.
                                            if (blocageFinCtt.OK)
                                            {
                                                // Re-read by primary key under the signal lock,
                                                // replacing the copy fetched before locking.
                                                dsnFinContrat = MainManager.DeclarationDSNManager.GetDSNFinContratByPK(dsnFinContrat.InstanceId);
                                            }
                                            else
                                            {
                                                // The record lock is held, yet the whole item is
                                                // refused because its signal is busy; neither the
                                                // record nor the signal is deleted.
                                                ueError.AddError(MessageErreurSupprimerFinContratTravail(salarieFinContratTravail, "Le signalement de fin de contrat de travail est en cours d'utilisation."));
                                                msgErreur = true;
                                            }
                                        }

                                        // SignalementEnvoye is consulted only when the signal lock
                                        // was obtained. A signal reported as sent makes the record
                                        // undeletable.
                                        if (!msgErreur && dsnFinContrat != null && this.SignalementEnvoye(dsnFinContrat))
                                        {
                                            ueError.AddError(MessageErreurSupprimerFinContratTravail(salarieFinContratTravail, "Le signalement de fin de contrat de travail a été envoyé."));
                                            msgErreur = true;
                                        }

                                        if (!msgErreur)
                                        {
                                            // The record and its signal are deleted inside one
                                            // transaction scope and committed by the single Commit
                                            // call below.
                                            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                                            {
                                                // Suppression de la fin de contrat de travail
                                                salarieFinContratTravail.Delete();
                                                // With no signal, only the record is deleted.
                                                if (dsnFinContrat != null)
                                                {
                                                    // Suppression du DSN évenement si existant
                                                    dsnFinContrat.Delete();
                                                }
                                                // Commit reports into its own container. Its errors
                                                // are copied into the batch result only when there
                                                // are any, so a commit that reports rather than
                                                // throws marks this item as failed while the loop
                                                // continues.
                                                UbiErrorContainer cError = new UbiErrorContainer();
                                                // Valider
                                                transaction.Commit(cError, true);
                                                if (cError.ErrorCount > 0)
                                                {
                                                    ueError.CopyFrom(cError);
                                                }
                                            }
                                        }
                                        // Disposes the signal lock on every path that created it,
                                        // whether the delete ran or was refused.
                                        if (blocageFinCtt != null)
                                        {
                                            blocageFinCtt.Dispose();
                                            blocageFinCtt = null;
                                        }
                                    }
                                    // Fin de contrat de travail sortie de paie à 100%
                                    else
                                    {
                                        // Any origin other than SaisieGed lands here. Such records
                                        // are never deleted by this method, and the message
                                        // directs the user to exclusion.
                                        ueError.AddError(MessageErreurSupprimerFinContratTravail(salarieFinContratTravail, "La fin de contrat de travail provient de la paie. Elle ne peut être qu'exclu."));
                                    }
                                }                            
                            }
                            else
                            {
                                // Built from the record read before locking, because the re-read
                                // only happens once the lock is granted.
                                ueError.AddError(MessageErreurSupprimerFinContratTravail(salarieFinContratTravail, "La fin de contrat de travail est en cours d'utilisation."));
                            }
                        }
                    }
                }
                // Returned even when every item was refused. An empty container means every
                // existing id was deleted without error, or was skipped as missing.
                return ueError;
            }
            catch (Exception ex)
            {
                //In case of exception show progress the error
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression de la fin de contrat de travail", ex);
                // After an exception, progress shows the failure and the caller gets null instead
                // of the partial container. The finally block still runs.
                return null;
            }
            finally
            {
                // Fin de la progression du traitement
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNSupprimer, MainManager);
                // Reached on every exit, after the unlock call made with the deletion processing
                // type. Traitement_Finalise receives ueError even on the exception path, where the
                // caller itself gets null.
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, ueError);
            }
        }

        /// <summary>Méthode appelée à la fin de l'exécution de l'implementation appelée en asynchrone</summary>
        private void SupprimerFinsContratsTravailDSNImplementationEndAsync(UbiErrorContainer result)
        {
        }

        /// <summary>
        /// Message si fin de CTT sortie de paie a 100% exclue
        /// </summary>
        private String MessageErreurExclureFinContratTravail(ISalarieFinContratDSN finContratTravail, string messageComplement)
        {
            // Sets the action text for exclusion refusals made by the end-of-contract exclusion
            // loop below.
            return MessageErreurActionFinContratTravail(finContratTravail, "ne peut être exclu", messageComplement);
        }

        /// <summary>
        /// Exclure des finsContratsTravail implémentation
        /// </summary>
        private UbiErrorContainer ExclureFinsContratsTravailDSNImplementation(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Same batch structure as the deletion above, but it applies only to payroll records,
            // and the record is kept with Exclu set instead of being deleted.
            UbiErrorContainer ueError = new UbiErrorContainer();
            try
            {
                // Affichage de la progression du traitement
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                int pos = 0;
                int nb = idsFinContratTravail.Count;
                // Each id is handled on its own; a refusal for one does not stop the next.
                foreach (Guid idEvenement in idsFinContratTravail)
                {
                    // Progression
                    if (asyncProgress == 1 && nb > 1)
                    {
                        pos++;
                        string message = string.Format("Fin de contrat de travail {0}/{1} ...", pos, nb);
                        // With 4 ids, the reported percentages are 100/4 = 25, then 50, 75 and
                        // 100.
                        int percent = (int)Math.Truncate((decimal)(pos * 100 / nb));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, message, percent);
                    }

                    // Lock-free pre-read. Missing ids are skipped without an error.
                    ISalarieFinContratDSN salarieFinContratTravail = MainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(idEvenement);
                    if (salarieFinContratTravail != null)
                    {
                        // Locks here use the FinsContratsTravailDSNExclure type, which is also the
                        // type passed to the unlock call in finally.
                        using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNExclure, idEvenement, idClient, MainManager))
                        {
                            if (blocage.OK)
                            {
                                // Re-read under the lock, so the Origine and Exclu tests see the
                                // locked state.
                                salarieFinContratTravail = MainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(idEvenement);
                                if (salarieFinContratTravail != null)
                                {
                                    // Only payroll records can be excluded. Any other origin falls
                                    // to the outer else and is told to use deletion.
                                    if (salarieFinContratTravail.Origine == OrigineObjet.Paie)
                                    {
                                        // A record whose Exclu is already true is refused. The
                                        // signal lookup and the transaction are skipped for it.
                                        if (!salarieFinContratTravail.Exclu)
                                        {
                                            bool msgErreur = false;
                                            IDSNFinContrat dsnFinContrat = null;
                                            // blocage de fin de CTT
                                            DeclarationsHelper.Blocage blocageFinCtt = null;
                                            // Signal tied to this record. Null leaves only the
                                            // Exclu flag to set.
                                            dsnFinContrat = PaieQueriesHelper.GetDSNFinContrat(idEvenement, MainManager, true);
                                            if (dsnFinContrat != null)
                                            {
                                                // Locks the signal under the exclusion type before
                                                // checking whether it was sent.
                                                blocageFinCtt = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNExclure, dsnFinContrat.InstanceId, idClient, MainManager);
                                                if (blocageFinCtt.OK)
                                                {
                                                    // Takes the copy read under the signal lock.
                                                    dsnFinContrat = MainManager.DeclarationDSNManager.GetDSNFinContratByPK(dsnFinContrat.InstanceId);
                                                }
                                                else
                                                {
                                                    ueError.AddError(MessageErreurExclureFinContratTravail(salarieFinContratTravail, "Le signalement de fin de contrat de travail est en cours d'utilisation."));
                                                    msgErreur = true;
                                                }
                                            }

                                            // A sent signal blocks exclusion just as it blocks
                                            // deletion, and Exclu stays false.
                                            if (!msgErreur && dsnFinContrat != null && this.SignalementEnvoye(dsnFinContrat))
                                            {
                                                ueError.AddError(MessageErreurExclureFinContratTravail(salarieFinContratTravail, "Le signalement de fin de contrat de travail a été envoyé."));
                                                msgErreur = true;
                                            }

                                            if (!msgErreur)
                                            {
                                                // The flag change and the signal delete share one
                                                // transaction scope. The end-of-contract record
                                                // itself survives, marked Exclu.
                                                using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                                                {
                                                    salarieFinContratTravail.Exclu = true;
                                                    if (dsnFinContrat != null)
                                                    {
                                                        // Suppression du signalement de la DSN
                                                        dsnFinContrat.Delete();
                                                    }
                                                    // Commit errors, if any, are copied into the batch
                                                    // result, and the loop goes on to the next id.
                                                    UbiErrorContainer cError = new UbiErrorContainer();
                                                    // Valider
                                                    transaction.Commit(cError, true);
                                                    if (cError.ErrorCount > 0)
                                                    {
                                                        ueError.CopyFrom(cError);
                                                    }
                                                }
                                            }
                                            // Disposes the signal lock whether the exclusion was
                                            // committed or refused.
                                            if (blocageFinCtt != null)
                                            {
                                                blocageFinCtt.Dispose();
                                                blocageFinCtt = null;
                                            }
                                        }
                                        else
                                        {
                                            // Reached when Exclu is already true for a payroll
                                            // record.
                                            ueError.AddError(MessageErreurExclureFinContratTravail(salarieFinContratTravail, "La fin de contrat de travail est déjà exclue."));
                                        }
                                    }
                                    // Fin de contrat de travail saisie GED
                                    else
                                    {
                                        // Hand-entered records cannot be excluded; the message
                                        // points to deletion instead.
                                        ueError.AddError(MessageErreurExclureFinContratTravail(salarieFinContratTravail, "La fin de contrat de travail a été saisie. Elle ne peut être que supprimée."));
                                    }
                                }
                            }
                            else
                            {
                                // Uses the pre-lock copy of the record, because the re-read
                                // happens only after a granted lock.
                                ueError.AddError(MessageErreurExclureFinContratTravail(salarieFinContratTravail, "La fin de contrat de travail est en cours d'utilisation."));
                            }
                        }
                    }
                }
                return ueError;
            }
            catch (Exception ex)
            {
                //In case of exception show progress the error
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Exclure la fin de contrat de travail", ex);
                // null marks an exception; a normal run returns a container, even an empty one.
                return null;
            }
            finally
            {
                // Fin de la progression du traitement
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNExclure, MainManager);
                // The unlock call above uses the exclusion type, matching every lock taken in this
                // method.
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, ueError);
            }
        }

        /// <summary>Méthode appelée à la fin de l'exécution de l'implementation appelée en asynchrone</summary>
        private void ExclureFinsContratsTravailDSNImplementationEndAsync(UbiErrorContainer result)
        {
        }

        /// <summary>
        /// Message si fin de CTT sortie de paie a 100% inclus
        /// </summary>
        private String MessageErreurInclureFinContratTravail(ISalarieFinContratDSN finContratTravail, string messageComplement)
        {
            // Sets the action text for inclusion refusals. The message reads '... du <date
            // rupture> ne peut être inclue : <complément>'.
            return MessageErreurActionFinContratTravail(finContratTravail, "ne peut être inclue", messageComplement);
        }

        /// <summary>
        /// Inclure des fins de contrats de travail de la DSN implémentation
        /// </summary>
        private UbiErrorContainer InclureFinsContratsTravailDSNImplementation(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Reverses an exclusion by clearing Exclu on payroll records. No DSN signal is looked
            // up, locked or recreated here, so a signal deleted when the record was excluded is
            // not restored by this method.
            UbiErrorContainer ueError = new UbiErrorContainer();
            try
            {
                // Affichage de la progression du traitement
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                int pos = 0;
                int nb = idsFinContratTravail.Count;
                // Same ordered walk of ids as the other batches; duplicates are handled again.
                foreach (Guid idEvenement in idsFinContratTravail)
                {
                    // Progression
                    if (asyncProgress == 1 && nb > 1)
                    {
                        pos++;
                        string message = string.Format("Fin de contrat de travail {0}/{1} ...", pos, nb);
                        // With 3 ids, the reported percentages are 33, 66 and 100.
                        int percent = (int)Math.Truncate((decimal)(pos * 100 / nb));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, message, percent);
                    }

                    // Lock-free pre-read; missing ids are skipped silently.
                    ISalarieFinContratDSN salarieFinContratTravail = MainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(idEvenement);
                    if (salarieFinContratTravail != null)
                    {
                        // Per-record lock under the FinsContratsTravailDSNInclure type.
                        using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNInclure, idEvenement, idClient, MainManager))
                        {
                            if (blocage.OK)
                            {
                                // Re-read under the lock before testing Origine and Exclu.
                                salarieFinContratTravail = MainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(idEvenement);
                                if (salarieFinContratTravail != null)
                                {
                                    // Both conditions are tested together. A hand-entered record
                                    // and a payroll record that is not excluded therefore get the
                                    // same 'n'est pas exclue' message.
                                    if (salarieFinContratTravail.Origine == OrigineObjet.Paie && salarieFinContratTravail.Exclu)
                                    {
                                        // Only the Exclu flag changes in this transaction; commit
                                        // errors are copied into the batch result.
                                        using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                                        {
                                            salarieFinContratTravail.Exclu = false;
                                            UbiErrorContainer cError = new UbiErrorContainer();
                                            // Valider
                                            transaction.Commit(cError, true);
                                            if (cError.ErrorCount > 0)
                                            {
                                                ueError.CopyFrom(cError);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ueError.AddError(MessageErreurInclureFinContratTravail(salarieFinContratTravail, "La fin de contrat de travail n'est pas exclue."));
                                    }                                
                                }
                            }
                            else
                            {
                                // Built from the record read before locking.
                                ueError.AddError(MessageErreurInclureFinContratTravail(salarieFinContratTravail, "La fin de contrat de travail est en cours d'utilisation."));
                            }
                        }
                    }
                }
                // Returns the gathered refusals and commit errors, or an empty container when
                // every existing id was re-included.
                return ueError;
            }
            catch (Exception ex)
            {
                //In case of exception show progress the error
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Inclure Fin de contrat de travail", ex);
                // As in the other batches, null signals an exception rather than a normal run.
                return null;
            }
            finally
            {
                // Fin de la progression du traitement
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNInclure, MainManager);
                // The unlock call above uses the inclusion type, matching the per-record locks of
                // this method.
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, ueError);
            }
        }

        /// <summary>Méthode appelée à la fin de l'exécution de l'implementation appelée en asynchrone</summary>
        private void InclureFinsContratsTravailDSNImplementationEndAsync(UbiErrorContainer result)
        {
        }

        /// <summary>
        /// Builds the refusal messages for unemployment periods from fields on the period itself,
        /// with no extra query. The date shown is DernierJourTravaille, for example 'La période de
        /// chômage de &lt;nom prénom&gt; [&lt;matricule&gt;] du &lt;dernier jour travaillé&gt;
        /// &lt;action&gt; : &lt;complément&gt;'.
        /// </summary>
        private String MessageErreurActionChomage(ISalarieChomageSansRuptureDSN chomage, string messageAction, string messageComplement)
        {
            string message = "La période de chômage de " + chomage.LabelNomPrenomSalarie + " [" + chomage.LabelMatriculeSalarie + "] du " + chomage.DernierJourTravaille.ToString() + " " + messageAction + " : " + messageComplement;
            return message;
        }

        /// <summary>
        /// Message si période de chômage non supprimable
        /// </summary>
        private String MessageErreurSupprimerChomage(ISalarieChomageSansRuptureDSN chomage, string messageComplement)
        {
            // Sets the action text for deletion refusals of unemployment periods.
            return MessageErreurActionChomage(chomage, "n'est pas supprimable", messageComplement);
        }

        /// <summary>
        /// Deletes hand-entered unemployment periods without rupture. It follows the same steps as
        /// the end-of-contract deletion: pre-read, record lock, re-read, origin check, signal lock,
        /// sent check, then one transaction for the period and its signal. It locks under
        /// FinsContratsTravailDSNSupprimer, the same processing type as end-of-contract deletion,
        /// and unlocks that type in finally.
        /// </summary>
        private UbiErrorContainer SupprimerChomagesDSNImplementation(List<Guid> idsChomage, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer ueError = new UbiErrorContainer();
            try
            {
                // Affichage de la progression du traitement
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                int pos = 0;
                // Zero ids returns an empty container, and one id reports no progress.
                int nb = idsChomage.Count;
                foreach (Guid idChomage in idsChomage)
                {
                    // Progression
                    if (asyncProgress == 1 && nb > 1)
                    {
                        pos++;
                        // With 5 ids the second step shows 'Période de chômage 2/5 ...' at 200 / 5
                        // = 40 percent.
                        string message = string.Format("Période de chômage {0}/{1} ...", pos, nb);
                        int percent = (int)Math.Truncate((decimal)(pos * 100 / nb));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, message, percent);
                    }

                    // Lock-free pre-read; a missing period is skipped without an error.
                    ISalarieChomageSansRuptureDSN salarieChomage = MainManager.DeclarationDSNManager.GetSalarieChomageSansRuptureDSNByPK(idChomage);
                    if (salarieChomage != null)
                    {
                        // The lock key combines the end-of-contract deletion type with the period
                        // id.
                        using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNSupprimer, idChomage, idClient, MainManager))
                        {
                            if (blocage.OK)
                            {
                                // Re-read under the lock so the origin test sees the locked state.
                                salarieChomage = MainManager.DeclarationDSNManager.GetSalarieChomageSansRuptureDSNByPK(idChomage);
                                if (salarieChomage != null)
                                {
                                    // Période de chômage saisie (seule supprimable)
                                    if (salarieChomage.Origine == OrigineObjet.SaisieGed)
                                    {
                                        // Set when the period's signal is busy or already sent; it
                                        // stops the delete for this period only.
                                        bool msgErreur = false;
                                        IDSNChomageSansRupture dsnChomage = null;
                                        // blocage de chômage
                                        DeclarationsHelper.Blocage blocageChomage = null;
                                        // Looks up the DSN signal linked to the period. Null means
                                        // only the period will be deleted.
                                        dsnChomage = PaieQueriesHelper.GetDSNChomageSansRupture(idChomage, MainManager, true);
                                        if (dsnChomage != null)
                                        {
                                            // Locks the signal's InstanceId under the same
                                            // deletion type.
                                            blocageChomage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNSupprimer, dsnChomage.InstanceId, idClient, MainManager);
                                            if (blocageChomage.OK)
                                            {
                                                // Takes the copy read under the signal lock.
                                                dsnChomage = MainManager.DeclarationDSNManager.GetDSNChomageSansRuptureByPK(dsnChomage.InstanceId);
                                            }
                                            else
                                            {
                                                // The period lock is held, but the item is refused
                                                // because its signal is locked elsewhere.
                                                ueError.AddError(MessageErreurSupprimerChomage(salarieChomage, "Le signalement de chômage est en cours d'utilisation."));
                                                msgErreur = true;
                                            }
                                        }

                                        // Checked only after the signal lock succeeded. A sent
                                        // signal makes the period undeletable.
                                        if (!msgErreur && dsnChomage != null && this.SignalementEnvoye(dsnChomage))
                                        {
                                            ueError.AddError(MessageErreurSupprimerChomage(salarieChomage, "Le signalement de chômage a été envoyé."));
                                            msgErreur = true;
                                        }

                                        if (!msgErreur)
                                        {
                                            // The period and its signal are deleted in one
                                            // transaction scope and committed together.
                                            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                                            {
                                                // Suppression de la période de chômage
                                                salarieChomage.Delete();
                                                if (dsnChomage != null)
                                                {
                                                    // Suppression du DSN évenement si existant
                                                    dsnChomage.Delete();
                                                }
                                                // Commit errors are copied into the batch result
                                                // only when there are any.
                                                UbiErrorContainer cError = new UbiErrorContainer();
                                                // Valider
                                                transaction.Commit(cError, true);
                                                if (cError.ErrorCount > 0)
                                                {
                                                    ueError.CopyFrom(cError);
                                                }
                                            }
                                        }
                                        // Disposes the signal lock on every path that created it.
                                        if (blocageChomage != null)
                                        {
                                            blocageChomage.Dispose();
                                            blocageChomage = null;
                                        }
                                    }
                                    // Période de chômage issue de la paie
                                    else
                                    {
                                        // Any origin other than SaisieGed lands here; such periods
                                        // are only excluded, never deleted.
                                        ueError.AddError(MessageErreurSupprimerChomage(salarieChomage, "La période de chômage provient de la paie. Elle ne peut être qu'exclu."));
                                    }
                                }
                            }
                            else
                            {
                                // Uses the period read before locking.
                                ueError.AddError(MessageErreurSupprimerChomage(salarieChomage, "La période de chômage est en cours d'utilisation."));
                            }
                        }
                    }
                }
                // Empty when every existing period was deleted without error.
                return ueError;
            }
            catch (Exception ex)
            {
                //In case of exception show progress the error
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression de la période de chômage", ex);
                // After an exception, null is returned and the finally block still runs.
                return null;
            }
            finally
            {
                // Fin de la progression du traitement
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNSupprimer, MainManager);
                // The unlock call above uses the deletion type shared with end-of-contract
                // deletion.
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, ueError);
            }
        }

        /// <summary>Méthode appelée à la fin de l'exécution de l'implementation appelée en asynchrone</summary>
        private void SupprimerChomagesDSNImplementationEndAsync(UbiErrorContainer result)
        {
        }

        /// <summary>
        /// Message si période de chômage exclue
        /// </summary>
        private String MessageErreurExclureChomage(ISalarieChomageSansRuptureDSN chomage, string messageComplement)
        {
            // Sets the action text for exclusion refusals of unemployment periods.
            return MessageErreurActionChomage(chomage, "ne peut être exclu", messageComplement);
        }

        /// <summary>
        /// Excludes payroll unemployment periods. It follows the end-of-contract exclusion flow
        /// under the FinsContratsTravailDSNExclure lock type: it sets Exclu on the period and
        /// deletes the signal when one exists and is not reported as sent.
        /// </summary>
        private UbiErrorContainer ExclureChomagesDSNImplementation(List<Guid> idsChomage, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer ueError = new UbiErrorContainer();
            try
            {
                // Affichage de la progression du traitement
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                int pos = 0;
                // Same empty-list and single-id behaviour as the other batches.
                int nb = idsChomage.Count;
                foreach (Guid idChomage in idsChomage)
                {
                    // Progression
                    if (asyncProgress == 1 && nb > 1)
                    {
                        pos++;
                        string message = string.Format("Période de chômage {0}/{1} ...", pos, nb);
                        int percent = (int)Math.Truncate((decimal)(pos * 100 / nb));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, message, percent);
                    }

                    // Lock-free pre-read; missing periods are skipped silently.
                    ISalarieChomageSansRuptureDSN salarieChomage = MainManager.DeclarationDSNManager.GetSalarieChomageSansRuptureDSNByPK(idChomage);
                    if (salarieChomage != null)
                    {
                        // Per-period lock under the exclusion type.
                        using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNExclure, idChomage, idClient, MainManager))
                        {
                            if (blocage.OK)
                            {
                                // Re-read under the lock before testing Origine and Exclu.
                                salarieChomage = MainManager.DeclarationDSNManager.GetSalarieChomageSansRuptureDSNByPK(idChomage);
                                if (salarieChomage != null)
                                {
                                    // Only periods from payroll can be excluded.
                                    if (salarieChomage.Origine == OrigineObjet.Paie)
                                    {
                                        // A period that is already excluded is refused without
                                        // looking up its signal.
                                        if (!salarieChomage.Exclu)
                                        {
                                            bool msgErreur = false;
                                            IDSNChomageSansRupture dsnChomage = null;
                                            // blocage de chômage
                                            DeclarationsHelper.Blocage blocageChomage = null;
                                            // Signal tied to the period. Null leaves only the flag
                                            // to set.
                                            dsnChomage = PaieQueriesHelper.GetDSNChomageSansRupture(idChomage, MainManager, true);
                                            if (dsnChomage != null)
                                            {
                                                // Locks the signal before checking whether it was
                                                // sent.
                                                blocageChomage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNExclure, dsnChomage.InstanceId, idClient, MainManager);
                                                if (blocageChomage.OK)
                                                {
                                                    // Takes the copy read under the signal lock.
                                                    dsnChomage = MainManager.DeclarationDSNManager.GetDSNChomageSansRuptureByPK(dsnChomage.InstanceId);
                                                }
                                                else
                                                {
                                                    ueError.AddError(MessageErreurExclureChomage(salarieChomage, "Le signalement de chômage est en cours d'utilisation."));
                                                    msgErreur = true;
                                                }
                                            }

                                            // A sent signal blocks exclusion, and Exclu stays
                                            // false.
                                            if (!msgErreur && dsnChomage != null && this.SignalementEnvoye(dsnChomage))
                                            {
                                                ueError.AddError(MessageErreurExclureChomage(salarieChomage, "Le signalement de chômage a été envoyé."));
                                                msgErreur = true;
                                            }

                                            if (!msgErreur)
                                            {
                                                // The flag change and the signal delete are
                                                // committed in one transaction scope; the period
                                                // itself is kept.
                                                using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                                                {
                                                    salarieChomage.Exclu = true;
                                                    if (dsnChomage != null)
                                                    {
                                                        // Suppression du signalement de la DSN
                                                        dsnChomage.Delete();
                                                    }
                                                    // Commit errors, if any, are copied into the batch
                                                    // result.
                                                    UbiErrorContainer cError = new UbiErrorContainer();
                                                    // Valider
                                                    transaction.Commit(cError, true);
                                                    if (cError.ErrorCount > 0)
                                                    {
                                                        ueError.CopyFrom(cError);
                                                    }
                                                }
                                            }
                                            // Disposes the signal lock whether the exclusion ran
                                            // or was refused.
                                            if (blocageChomage != null)
                                            {
                                                blocageChomage.Dispose();
                                                blocageChomage = null;
                                            }
                                        }
                                        else
                                        {
                                            // Reached when Exclu is already true for a payroll
                                            // period.
                                            ueError.AddError(MessageErreurExclureChomage(salarieChomage, "La période de chômage est déjà exclue."));
                                        }
                                    }
                                    // Période de chômage saisie GED
                                    else
                                    {
                                        // Hand-entered periods cannot be excluded; the message
                                        // points to deletion.
                                        ueError.AddError(MessageErreurExclureChomage(salarieChomage, "La période de chômage a été saisie. Elle ne peut être que supprimée."));
                                    }
                                }
                            }
                            else
                            {
                                // Built from the pre-lock copy of the period.
                                ueError.AddError(MessageErreurExclureChomage(salarieChomage, "La période de chômage est en cours d'utilisation."));
                            }
                        }
                    }
                }
                // Empty when every existing payroll period was excluded without error.
                return ueError;
            }
            catch (Exception ex)
            {
                //In case of exception show progress the error
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Exclure la période de chômage", ex);
                // null marks an exception; a normal run returns a container.
                return null;
            }
            finally
            {
                // Fin de la progression du traitement
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.FinsContratsTravailDSNExclure, MainManager);
                // The unlock call above uses the exclusion type shared with end-of-contract
                // exclusion.
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, ueError);
            }
        }

        /// <summary>Méthode appelée à la fin de l'exécution de l'implementation appelée en asynchrone</summary>
        private void ExclureChomagesDSNImplementationEndAsync(UbiErrorContainer result)
        {
        }

        /// <summary>
        /// Message si période de chômage inclus
        /// </summary>
        private String MessageErreurInclureChomage(ISalarieChomageSansRuptureDSN chomage, string messageComplement)
        {
            // Sets the action text 'ne peut être inclus' for inclusion refusals of unemployment
            // periods, built through MessageErreurActionChomage.
            return MessageErreurActionChomage(chomage, "ne peut être inclus", messageComplement);
        }
    }
}
