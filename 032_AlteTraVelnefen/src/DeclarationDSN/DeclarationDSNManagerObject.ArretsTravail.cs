/*
 * Runs batch operations on DSN declarations and on employees' work-stoppage records (arrêts de
 * travail): recomputing amounts, cancelling, cancelling and replacing, and deleting, excluding or
 * re-including stoppages. Each batch method follows the same pattern. It starts progress reporting
 * and loops over the ids. For each record it takes a lock through DeclarationsHelper.Blocage,
 * re-reads the record, writes inside a UbiTransactionScope and collects messages in one
 * UbiErrorContainer. On an exception it reports through AffichageProgression and returns null,
 * while its finally block still calls Traitement_Finalise. Deleting or excluding a stoppage first
 * locks its linked stoppage and return-to-work signalement declarations and refuses the change
 * when either is locked elsewhere or already sent.
 */
namespace AlteTra.Velnefen.DeclarationDSN
{
    #region Using

    using AlteTra.Velnefen.Main;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
    using AlteTra.Model.Main;
    using static AlteTra.Model.Main.PaieOutils;
    using AlteTra.Model.Outils;
    using System;
    using System.Collections.Generic;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;

    using Valdera.Kernel.Meta;
    using Valdera.Script;

    #endregion Using

    #region DeclarationDSNManagerObject

    public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager
    {
        #region (Outils privés)

        /// <summary>
        /// Recomputes stored amounts for each listed DSN under a per-declaration lock and returns
        /// the collected messages, or null if an exception escapes. When a single DSN is processed
        /// with asyncProgress at 1, detailed progress is handed down to RecalculMontants. With
        /// several DSNs, this loop reports "n/total" progress itself.
        /// </summary>
        private UbiErrorContainer RecalculMontantsDSNsImplementation(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            // Created before the try so that the finally block can hand it to Traitement_Finalise
            // even when the catch returns null.
            UbiErrorContainer result = new UbiErrorContainer();
            try
            {
                //demarrage progression
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                //recalcul des montants
                List<UbiError> errors = new List<UbiError>();
                // Set when a lock fails during a multi-DSN run. A failed lock does not stop the
                // loop, and the flag produces one summary message at the end instead of one
                // message per locked declaration.
                bool syncAlReadyRunning = false;
                //Recalcul des montants stockés
                int currentCount = 0;
                int totalCount = idsDSN.Count;
                foreach (Guid idDSN in idsDSN)
                {
                    // The counter advances only inside this branch, so "n/total" progress appears
                    // only for multi-item runs with asyncProgress at 1. A single-item run leaves
                    // progress to the called code.
                    if (asyncProgress == 1 && totalCount > 1)
                    {
                        currentCount++;
                        string textProgres = string.Format("Déclaration {0}/{1} ...", currentCount, totalCount);
                        // The integer division already drops the remainder before the decimal
                        // cast. For example, with 2 of 3 done, 2*100/3 gives 66, and with 3 of 3
                        // it gives 100.
                        int valueProgres = (int)Math.Truncate((decimal)(currentCount * 100 / totalCount));
                        AffichageProgression.Progression_SetInfosAvancement(asyncProgress, textProgres, valueProgres);
                    }
                    // The lock is keyed on the DSN id and the Dsn processing type. The using block
                    // below disposes it after this DSN's work, whether the lock succeeded or not.
                    var blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.Dsn, idDSN, idClient, MainManager);
                    using (blocage)
                    {
                        if (blocage.OK)
                        {
                            // A declaration that no longer exists is skipped silently, with no
                            // message added.
                            IDSNAncetre dSNAncetre = MainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSN);

                            if (dSNAncetre != null)
                            {
                                // Built from the DSN id and the payroll software info. Its Dsn can
                                // be null, and that case is also skipped without a message.
                                var dSNPaieManager = new DSNPaieManager(this.MainManager, idDSN, infosLogicielPaie);
                                if (dSNPaieManager.Dsn != null)
                                {
                                    // Messages are written straight into result through ref. The
                                    // last argument is 1 only for a single-DSN run with
                                    // asyncProgress at 1, matching the progress branch above that
                                    // skips single items.
                                    dSNPaieManager.Dsn.RecalculMontants(infosLogicielPaie.MarqueLogicielPaie, ref result,
                                                                        asyncProgress == 1 && totalCount == 1 ? (byte)1 : (byte)0);
                                }
                            }
                        }
                        else
                        {
                            // A single requested DSN that is locked reports the lock's own
                            // message. In a batch the failure is only flagged, so the other
                            // declarations still get processed.
                            if (totalCount > 1)
                                syncAlReadyRunning = true;
                            else
                                result.AddError(blocage.Message);
                        }
                    }
                }
                // Merges messages gathered apart from result, after the loop has finished.
                foreach (UbiError error in errors)
                {
                    result.Add(error);
                }
                // The "locked by other users" note is added only when nothing else failed. If
                // result already holds any error, locked declarations go unreported.
                if (result.ErrorCount == 0 && syncAlReadyRunning)
                    result.AddError("Les déclarations bloquées par d'autres utilisateurs n'ont pas été actualisées.");
                return result;
            }
            catch (Exception e)
            {
                // Reports the exception under the "Actualisation DSN" label. The null return tells
                // callers that no result container is available.
                AffichageProgression.Traitement_Exception(isAsyncCall, "Actualisation DSN", e);
                return null;
            }
            finally
            {
                // Runs on success and on the exception path alike, with the same result instance.
                AffichageProgression.Traitement_Finalise(isAsyncCall, result);
            }
        }

        /// <summary>
        /// Empty body, so nothing is done with the result it receives.
        /// </summary>
        private void RecalculMontantsDSNsImplementationEndAsync(UbiErrorContainer result)
        {
        }

        /// <summary>
        /// Creates a cancellation declaration for each listed DSN that is allowed to be cancelled.
        /// Each one is created and committed in its own transaction while the DSN is locked under
        /// the DsnAnnule processing type. Returns the collected messages, or null on an exception.
        /// </summary>
        private UbiErrorContainer AnnuleDSNsImplementation(List<Guid> idsDsn, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer result = new UbiErrorContainer();
            try
            {
                //demarrage progression
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                //récupérer la DSN
                List<UbiError> errors = new List<UbiError>();
                // Set when a lock fails in a multi-DSN run, so that one summary message is added
                // after the loop.
                bool syncAlReadyRunning = false;
                int currentCount = 0;
                int totalCount = idsDsn.Count;
                foreach (Guid idDsn in idsDsn)
                {
                    if (asyncProgress == 1 && totalCount > 1)
                    {
                        currentCount++;
                        string textProgres = string.Format("Déclaration {0}/{1} ...", currentCount, totalCount);
                        int valueProgres = (int)Math.Truncate((decimal)(currentCount * 100 / totalCount));
                        AffichageProgression.Progression_SetInfosAvancement(asyncProgress, textProgres, valueProgres);
                    }
                    // Uses the DsnAnnule lock type, the same type used by the cancel-and-replace
                    // operation below.
                    var blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.DsnAnnule, idDsn, idClient, MainManager);
                    using (blocage)
                    {
                        if (blocage.OK)
                        {
                            //Annule DSN
                            IDSNAncetre dSNAncetre = MainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDsn);

                            if (dSNAncetre != null)
                            {
                                // Only monthly declarations carry RepriseHistorique. Any other
                                // kind counts as not being a historical takeover.
                                IDSNMensuelle dSNMensuelle = dSNAncetre as IDSNMensuelle;
                                bool dSNRepriseHistorique = (dSNMensuelle != null && dSNMensuelle.RepriseHistorique);
                                // Returns an empty string when cancellation is allowed, and
                                // otherwise the reason that is appended to the refusal message
                                // below.
                                string annuleAutorisee = DSNListeHelper.VueDSN.GetAnnuleAutorisee(dSNAncetre.Nature,
                                                                dSNRepriseHistorique, dSNAncetre.TypeDeclaration, dSNAncetre.Initialisee);
                                if (String.IsNullOrEmpty(annuleAutorisee))
                                {
                                    // Each DSN gets its own transaction, so a refusal or failure
                                    // on one DSN does not undo cancellations already committed for
                                    // earlier ones.
                                    using (UbiTransactionScope trans = new UbiTransactionScope(this.MainManager))
                                    {
                                        DSNCreationHelper.CreeDeclarationAnnule(dSNAncetre, MainManager);

                                        //commit transaction de la décla d'annulation
                                        trans.Commit(result, true);
                                    }
                                }
                                else
                                {
                                    // Refusals are kept apart and merged after the loop. They
                                    // count as errors in the check below, so they suppress the
                                    // "locked by other users" note.
                                    errors.Add(new UbiError(UbiError.SeverityEnum.Error, null, null, "La déclaration \"" + dSNAncetre.Libelle + "\" ne peut être annulée : " + annuleAutorisee));
                                }
                            }
                        }
                        else
                        {
                            if (totalCount > 1)
                                syncAlReadyRunning = true;
                            else
                                result.AddError(blocage.Message);
                        }
                    }
                }
                // Appends the refusals after any lock or commit messages already in result.
                foreach (UbiError error in errors)
                {
                    result.Add(error);
                }
                // Same rule as the recalculation: the locked-declarations note appears only when
                // no other error is recorded.
                if (result.ErrorCount == 0 && syncAlReadyRunning)
                    result.AddError("Les déclarations bloquées par d'autres utilisateurs n'ont pas été annulées.");
                return result;
            }
            catch (Exception e)
            {
                // Reported under the "Annulation DSN" label, then null is returned while finally
                // still finalises result.
                AffichageProgression.Traitement_Exception(isAsyncCall, "Annulation DSN", e);
                return null;
            }
            finally
            {
                AffichageProgression.Traitement_Finalise(isAsyncCall, result);
            }
        }

        /// <summary>
        /// Empty body; the result passed in is ignored.
        /// </summary>
        private void AnnuleDSNsImplementationEndAsync(UbiErrorContainer result)
        {
        }

        /// <summary>
        /// For each allowed DSN, creates a cancel-and-replace declaration under a DsnAnnule lock,
        /// each in its own transaction. After the loop it calls ActualiserDSNsImplementation on the
        /// replacements. Only replacements built when moisPrincipalFctu is supplied are passed on.
        /// Returns the collected messages, or null on an exception.
        /// </summary>
        private UbiErrorContainer AnnuleEtRemplaceDSNsImplementation(List<Guid> idsDsn, UbiDate moisPrincipalFctu, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer result = new UbiErrorContainer();
            try
            {
                //demarrage progression
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                //récupérer la DSN
                List<Guid> idsDsnRecalcule = new List<Guid>();
                // Refusals are collected here and merged after the loop. The ids of replacements
                // to refresh are gathered in idsDsnRecalcule.
                List<UbiError> errors = new List<UbiError>();
                bool syncAlReadyRunning = false;
                int currentCount = 0;
                int totalCount = idsDsn.Count;
                foreach (Guid idDsn in idsDsn)
                {
                    if (asyncProgress == 1 && totalCount > 1)
                    {
                        currentCount++;
                        string textProgres = string.Format("Déclaration {0}/{1} ...", currentCount, totalCount);
                        int valueProgres = (int)Math.Truncate((decimal)(currentCount * 100 / totalCount));
                        AffichageProgression.Progression_SetInfosAvancement(asyncProgress, textProgres, valueProgres);
                    }
                    // Takes the same lock type as plain cancellation, keyed on the DSN being
                    // replaced.
                    var blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.DsnAnnule, idDsn, idClient, MainManager);
                    using (blocage)
                    {
                        if (blocage.OK)
                        {
                            //Annule DSN
                            IDSNAncetre dSNAncetre = MainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDsn);

                            if (dSNAncetre != null)
                            {
                                IDSNMensuelle dSNMensuelle = dSNAncetre as IDSNMensuelle;
                                bool dSNRepriseHistorique = (dSNMensuelle != null && dSNMensuelle.RepriseHistorique);
                                // For a declaration that is not monthly, NatureDSN.Mensuelle is
                                // passed as its nature and RepriseHistorique counts as false. An
                                // empty return means cancel-and-replace is allowed.
                                string annuleRemplaceAutorisee = DSNListeHelper.VueDSN.GetAnnuleRemplaceAutorisee(dSNMensuelle != null ? dSNMensuelle.Nature : NatureDSN.Mensuelle,
                                                                dSNRepriseHistorique, dSNAncetre.Initialisee);
                                if (String.IsNullOrEmpty(annuleRemplaceAutorisee))
                                {
                                    using (UbiTransactionScope trans = new UbiTransactionScope(this.MainManager))
                                    {
                                        // Takes the main month as a parameter. The returned
                                        // declaration can be null, in which case nothing is queued
                                        // for refresh.
                                        IDSNAncetre dsnAnnuleRemplace = DSNCreationHelper.CreeDeclarationAnnuleRemplace(dSNAncetre, moisPrincipalFctu, MainManager);

                                        //remplacer par la DSN initialisée
                                        if (dsnAnnuleRemplace != null && moisPrincipalFctu != null)
                                        {
                                            // Queues the replacement for refresh only when it was
                                            // created and a main month was given. For example,
                                            // with moisPrincipalFctu null, the cancellation is
                                            // still committed but nothing is refreshed.
                                            idsDsnRecalcule.Add(dsnAnnuleRemplace.InstanceId);
                                        }

                                        //commit transaction de la décla d'annulation
                                        trans.Commit(result, true);
                                    }
                                }
                                else
                                {
                                    errors.Add(new UbiError(UbiError.SeverityEnum.Error, null, null, "La déclaration \"" + dSNAncetre.Libelle + "\" ne peut être annulée et remplacée : " + annuleRemplaceAutorisee));
                                }
                            }
                        }
                        else
                        {
                            if (totalCount > 1)
                                syncAlReadyRunning = true;
                            else
                                result.AddError(blocage.Message);
                        }
                    }
                }
                // The refresh runs after the loop, when every per-DSN lock has been disposed and
                // every replacement transaction committed. It is skipped entirely when no
                // replacement was queued.
                if (idsDsnRecalcule.Count > 0)
                {
                    // Called with the same client, software info and progress settings. Its return
                    // value is not merged into result here.
                    this.ActualiserDSNsImplementation(idsDsnRecalcule, idClient, infosLogicielPaie, asyncProgress, isAsyncCall);
                }
                foreach (UbiError error in errors)
                {
                    result.Add(error);
                }
                // The locked-declarations note appears only when no other error was recorded,
                // refusals included.
                if (result.ErrorCount == 0 && syncAlReadyRunning)
                    result.AddError("Les déclarations bloquées par d'autres utilisateurs n'ont pas été annulées et remplacées.");
                return result;
            }
            catch (Exception e)
            {
                AffichageProgression.Traitement_Exception(isAsyncCall, "Annule et remplace DSN", e);
                return null;
            }
            finally
            {
                AffichageProgression.Traitement_Finalise(isAsyncCall, result);
            }
        }

        private void AnnuleEtRemplaceDSNsImplementationEndAsync(UbiErrorContainer result)
        {
        }

        #endregion (Outils privés)

        #region Outils privés

        /// <summary>
        /// Treats a signalement as sent when its status is Envoye or when it has a send date, so
        /// either one alone blocks deletion or exclusion of the linked stoppage.
        /// </summary>
        private bool SignalementEnvoye(IDSNAncetre dsnSignalement)
        {
            return dsnSignalement.Statut == StatutDSN.Envoye || dsnSignalement.DateEnvoi != null;
        }

        /// <summary>
        /// Finds the signalement declaration of the given nature linked to a stoppage and, if one
        /// exists, locks it by its own DSN id. After a successful lock the declaration is re-read
        /// by primary key. If the lock fails, the first read is returned together with the failed
        /// lock, so callers must check blocage.OK. The caller owns the returned lock and must
        /// dispose it.
        /// </summary>
        private IDSNArretTravail LitEtBloqueDSNArretTravail(NatureDSN natureDsn, Guid idArretTravail, Guid idClient, TypeTraitementPourBlocageEnum typeBlocage, out DeclarationsHelper.Blocage blocage)
        {
            blocage = null;
            // When no declaration of this nature is linked, the method returns null and leaves
            // blocage null, so callers have nothing to dispose.
            IDSNArretTravail dsn = PaieQueriesHelper.GetDSNArretTravail(natureDsn, idArretTravail, MainManager, true);
            if (dsn != null)
            {
                blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(typeBlocage, dsn.InstanceId, idClient, MainManager);
                if (blocage.OK)
                {
                    // Re-reading after the lock picks up the state as stored once no one else
                    // holds it. The PK lookup may itself return null, leaving a non-null lock with
                    // a null declaration.
                    dsn = MainManager.DeclarationDSNManager.GetDSNArretTravailByPK(dsn.InstanceId);
                }
            }
            return dsn;
        }

        /// <summary>
        /// Builds one refusal line that names the employee, their employee number and the last day
        /// worked. For example, an action "n'est pas supprimable" with a reason R produces "L'arrêt
        /// de travail de X [M] du D n'est pas supprimable : R".
        /// </summary>
        private string MessageErreurActionArretTravail(ISalarieArretTravailDSN arretTravail, string messageAction, string messageComplement)
        {
            string message = "L'arrêt de travail de " + arretTravail.LabelNomPrenomSalarie +
                " [" + arretTravail.LabelMatriculeSalarie + "] du " + arretTravail.DernierJourTravaille.ToString() +
                " " + messageAction + " : " + messageComplement;

            return message;
        }

        /// <summary>
        /// Wraps the shared message builder with the wording used for deletion refusals.
        /// </summary>
        private string MessageErreurSupprimerArretTravail(ISalarieArretTravailDSN arretTravail, string messageComplement)
        {
            return MessageErreurActionArretTravail(arretTravail, "n'est pas supprimable", messageComplement);
        }

        /// <summary>
        /// Deletes manually entered stoppages, each together with its linked stoppage and
        /// return-to-work signalements. Every stoppage is locked under the ArretTravail type first,
        /// and its signalements must be neither locked elsewhere nor sent. Refusals go into result
        /// and the loop continues. Returns result, or null on an exception.
        /// </summary>
        private UbiErrorContainer SupprimerArretsTravailDSNImplementation(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer result = new UbiErrorContainer();
            try
            {
                //demarrage progression
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                //suppression des arrêt de travail
                int currentCount = 0;
                int totalCount = idsArretTravail.Count;
                foreach (Guid idArretTravail in idsArretTravail)
                {
                    if (asyncProgress == 1 && totalCount > 1)
                    {
                        currentCount++;
                        string textProgres = string.Format("Arrêt de travail {0}/{1} ...", currentCount, totalCount);
                        int valueProgres = (int)Math.Truncate((decimal)(currentCount * 100 / totalCount));
                        AffichageProgression.Progression_SetInfosAvancement(asyncProgress, textProgres, valueProgres);
                    }

                    // A stoppage that cannot be found is skipped without any message, before any
                    // lock is attempted.
                    ISalarieArretTravailDSN arretTravail = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(idArretTravail);
                    if (arretTravail != null)
                    {
                        // Locks the stoppage itself by its id. The signalement declarations are
                        // locked separately further down.
                        var blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.ArretTravail, idArretTravail, idClient, MainManager);
                        using (blocage)
                        {
                            if (blocage.OK)
                            {
                                // Re-read after the lock. If the stoppage vanished in between, it
                                // is skipped silently.
                                arretTravail = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(idArretTravail);
                                if (arretTravail != null)
                                {
                                    // Only stoppages entered by hand can be deleted. Stoppages
                                    // coming from payroll have to go through exclusion instead, as
                                    // the else message says.
                                    if (arretTravail.Origine == OrigineObjet.Saisie)
                                    {
                                        // Becomes true at the first refusal reason. That skips the
                                        // remaining checks, skips reading the return-to-work
                                        // signalement and skips the deletion, so each stoppage
                                        // gets at most one message.
                                        bool messageErreurAffiche = false;
                                        IDSNArretTravail signalementArretTravail = null;
                                        IDSNArretTravail signalementReprise = null;
                                        DeclarationsHelper.Blocage blocageSignalement = null;
                                        DeclarationsHelper.Blocage blocageSignalementReprise = null;

                                        //Signalement d'arrêt de travail
                                        signalementArretTravail = this.LitEtBloqueDSNArretTravail(NatureDSN.ArretTravail, arretTravail.InstanceId, idClient,
                                                                                            TypeTraitementPourBlocageEnum.ArretTravail, out blocageSignalement);
                                        // The lock check comes before the sent check, so a
                                        // signalement that is both locked and sent is reported as
                                        // in use.
                                        if (!messageErreurAffiche && signalementArretTravail != null)
                                        {
                                            if (!messageErreurAffiche && !blocageSignalement.OK)
                                            {
                                                result.AddError(this.MessageErreurSupprimerArretTravail(arretTravail, "Le signalement d'arrêt de travail est en cours d'utilisation."));
                                                messageErreurAffiche = true;
                                            }
                                            if (!messageErreurAffiche && this.SignalementEnvoye(signalementArretTravail))
                                            {
                                                result.AddError(this.MessageErreurSupprimerArretTravail(arretTravail, "Le signalement d'arrêt de travail a été envoyé."));
                                                messageErreurAffiche = true;
                                            }
                                        }

                                        //Signalement de reprise d'arrêt de travail
                                        if (!messageErreurAffiche)
                                        {
                                            // The return-to-work signalement is only read and
                                            // locked when the first signalement raised no
                                            // objection.
                                            signalementReprise = this.LitEtBloqueDSNArretTravail(NatureDSN.RepriseArretTravail, arretTravail.InstanceId, idClient,
                                                                                            TypeTraitementPourBlocageEnum.ArretTravail, out blocageSignalementReprise);

                                            if (!messageErreurAffiche && signalementReprise != null)
                                            {
                                                if (!messageErreurAffiche && !blocageSignalementReprise.OK)
                                                {
                                                    result.AddError(this.MessageErreurSupprimerArretTravail(arretTravail, "Le signalement de reprise d'arrêt de travail est en cours d'utilisation."));
                                                    messageErreurAffiche = true;
                                                }
                                                if (!messageErreurAffiche && this.SignalementEnvoye(signalementReprise))
                                                {
                                                    result.AddError(this.MessageErreurSupprimerArretTravail(arretTravail, "Le signalement de reprise d'arrêt de travail a été envoyé."));
                                                    messageErreurAffiche = true;
                                                }
                                            }
                                        }

                                        // The deletion happens only when both signalements, if
                                        // present, are locked here and unsent.
                                        if (!messageErreurAffiche)
                                        {
                                            // The stoppage and its signalements are deleted in one
                                            // transaction, so the commit covers all of them
                                            // together.
                                            using (UbiTransactionScope trans = new UbiTransactionScope(MainManager))
                                            {
                                                //Supprime objets d'arrêt de travail
                                                arretTravail.Delete();
                                                // Either signalement may be absent, because not
                                                // every stoppage has both.
                                                if (signalementArretTravail != null)
                                                    signalementArretTravail.Delete();
                                                if (signalementReprise != null)
                                                    signalementReprise.Delete();

                                                //commit transaction
                                                UbiErrorContainer resultTrans = new UbiErrorContainer();
                                                // Committed into a separate container and copied
                                                // into result only when it holds errors.
                                                trans.Commit(resultTrans, true);
                                                if (resultTrans.ErrorCount > 0)
                                                    result.CopyFrom(resultTrans);
                                            }
                                        }
                                        // Releases the signalement locks in the reverse order of
                                        // acquisition. This happens after the commit, and also on
                                        // the refusal path where a lock was taken but nothing was
                                        // deleted.
                                        if (blocageSignalementReprise != null)
                                        {
                                            blocageSignalementReprise.Dispose();
                                            blocageSignalementReprise = null;
                                        }
                                        if (blocageSignalement != null)
                                        {
                                            blocageSignalement.Dispose();
                                            blocageSignalement = null;
                                        }
                                    }
                                    else
                                    {
                                        // A stoppage that comes from payroll is refused for
                                        // deletion.
                                        result.AddError(this.MessageErreurSupprimerArretTravail(arretTravail, "L'arrêt de travail provient de la paie. Il ne peut être qu'exclu."));
                                    }
                                }
                            }
                            else
                            {
                                // Reported when the stoppage itself is locked elsewhere, using the
                                // record read before the lock attempt.
                                result.AddError(this.MessageErreurSupprimerArretTravail(arretTravail, "L'arrêt de travail est en cours d'utilisation."));
                            }
                        }
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression Arrêt de travail", e);
                return null;
            }
            finally
            {
                // Runs even after an exception, with the ArretTravail lock type used for the
                // stoppages and their signalements in this method.
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.ArretTravail, MainManager);
                AffichageProgression.Traitement_Finalise(isAsyncCall, result);
            }
        }

        private void SupprimerArretsTravailDSNImplementationEndAsync(UbiErrorContainer result)
        {
        }

        /// <summary>
        /// Wraps the shared message builder with the wording used for exclusion refusals.
        /// </summary>
        private string MessageErreurExclureArretTravail(ISalarieArretTravailDSN arretTravail, string messageComplement)
        {
            return MessageErreurActionArretTravail(arretTravail, "ne peut être exclu", messageComplement);
        }

        /// <summary>
        /// Marks payroll-sourced stoppages as excluded and deletes their linked signalements, using
        /// the same lock-and-check sequence as deletion under the ArretTravailExclure lock type.
        /// Returns result, or null on an exception.
        /// </summary>
        private UbiErrorContainer ExclureArretsTravailDSNImplementation(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer result = new UbiErrorContainer();
            try
            {
                //demarrage progression
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                //exclusion des arrêt de travail
                int currentCount = 0;
                int totalCount = idsArretTravail.Count;
                foreach (Guid idArretTravail in idsArretTravail)
                {
                    if (asyncProgress == 1 && totalCount > 1)
                    {
                        currentCount++;
                        string textProgres = string.Format("Arrêt de travail {0}/{1} ...", currentCount, totalCount);
                        int valueProgres = (int)Math.Truncate((decimal)(currentCount * 100 / totalCount));
                        AffichageProgression.Progression_SetInfosAvancement(asyncProgress, textProgres, valueProgres);
                    }

                    ISalarieArretTravailDSN arretTravail = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(idArretTravail);
                    if (arretTravail != null)
                    {
                        var blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.ArretTravailExclure, idArretTravail, idClient, MainManager);
                        using (blocage)
                        {
                            if (blocage.OK)
                            {
                                arretTravail = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(idArretTravail);
                                if (arretTravail != null)
                                {
                                    // Only stoppages that come from payroll can be excluded.
                                    // Manually entered ones must be deleted, as the else message
                                    // says.
                                    if (arretTravail.Origine == OrigineObjet.Paie)
                                    {
                                        // Excluding a stoppage that is already excluded is
                                        // reported as an error and nothing is written.
                                        if (!arretTravail.Exclu)
                                        {
                                            bool messageErreurAffiche = false;
                                            IDSNArretTravail signalementArretTravail = null;
                                            IDSNArretTravail signalementReprise = null;
                                            DeclarationsHelper.Blocage blocageSignalement = null;
                                            DeclarationsHelper.Blocage blocageSignalementReprise = null;

                                            //Signalement d'arrêt de travail
                                            signalementArretTravail = this.LitEtBloqueDSNArretTravail(NatureDSN.ArretTravail, arretTravail.InstanceId, idClient,
                                                                                                TypeTraitementPourBlocageEnum.ArretTravailExclure, out blocageSignalement);
                                            // Same order as in deletion: an in-use signalement is
                                            // reported before a sent one, and the first refusal
                                            // stops further checks.
                                            if (!messageErreurAffiche && signalementArretTravail != null)
                                            {
                                                if (!messageErreurAffiche && !blocageSignalement.OK)
                                                {
                                                    result.AddError(this.MessageErreurExclureArretTravail(arretTravail, "Le signalement d'arrêt de travail est en cours d'utilisation."));
                                                    messageErreurAffiche = true;
                                                }
                                                if (!messageErreurAffiche && this.SignalementEnvoye(signalementArretTravail))
                                                {
                                                    result.AddError(this.MessageErreurExclureArretTravail(arretTravail, "Le signalement d'arrêt de travail a été envoyé."));
                                                    messageErreurAffiche = true;
                                                }
                                            }

                                            //Signalement de reprise d'arrêt de travail
                                            if (!messageErreurAffiche)
                                            {
                                                signalementReprise = this.LitEtBloqueDSNArretTravail(NatureDSN.RepriseArretTravail, arretTravail.InstanceId, idClient,
                                                                                                TypeTraitementPourBlocageEnum.ArretTravailExclure, out blocageSignalementReprise);

                                                if (!messageErreurAffiche && signalementReprise != null)
                                                {
                                                    if (!messageErreurAffiche && !blocageSignalementReprise.OK)
                                                    {
                                                        result.AddError(this.MessageErreurExclureArretTravail(arretTravail, "Le signalement de reprise d'arrêt de travail est en cours d'utilisation."));
                                                        messageErreurAffiche = true;
                                                    }
                                                    if (!messageErreurAffiche && this.SignalementEnvoye(signalementReprise))
                                                    {
                                                        result.AddError(this.MessageErreurExclureArretTravail(arretTravail, "Le signalement de reprise d'arrêt de travail a été envoyé."));
                                                        messageErreurAffiche = true;
                                                    }
                                                }
                                            }

                                            if (!messageErreurAffiche)
                                            {
                                                using (UbiTransactionScope trans = new UbiTransactionScope(MainManager))
                                                {
                                                    // The stoppage record is kept and flagged, unlike
                                                    // deletion, but its signalements are still deleted
                                                    // in the same transaction.
                                                    arretTravail.Exclu = true;

                                                    // Signalements are deleted only when they exist, and
                                                    // at this point they are known to be locked here and
                                                    // unsent.
                                                    if (signalementArretTravail != null)
                                                        signalementArretTravail.Delete();
                                                    if (signalementReprise != null)
                                                        signalementReprise.Delete();

                                                    //commit transaction
                                                    UbiErrorContainer resultTrans = new UbiErrorContainer();
                                                    trans.Commit(resultTrans, true);
                                                    if (resultTrans.ErrorCount > 0)
                                                        result.CopyFrom(resultTrans);
                                                }
                                            }
                                            // Signalement locks are disposed whether or not the
                                            // exclusion was committed.
                                            if (blocageSignalementReprise != null)
                                            {
                                                blocageSignalementReprise.Dispose();
                                                blocageSignalementReprise = null;
                                            }
                                            if (blocageSignalement != null)
                                            {
                                                blocageSignalement.Dispose();
                                                blocageSignalement = null;
                                            }
                                        }
                                        else
                                        {
                                            // Raised before any signalement is read or locked.
                                            result.AddError(this.MessageErreurExclureArretTravail(arretTravail, "L'arrêt de travail est déjà exclu."));
                                        }
                                    }
                                    else
                                    {
                                        // A manually entered stoppage is refused for exclusion.
                                        result.AddError(this.MessageErreurExclureArretTravail(arretTravail, "L'arrêt de travail a été saisi. Il ne peut être que supprimé."));
                                    }
                                }
                            }
                            else
                            {
                                result.AddError(this.MessageErreurExclureArretTravail(arretTravail, "L'arrêt de travail est en cours d'utilisation."));
                            }
                        }
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                AffichageProgression.Traitement_Exception(isAsyncCall, "Exclure Arrêt de travail", e);
                return null;
            }
            finally
            {
                // Called in finally with the ArretTravailExclure type, so it runs even when an
                // exception cut the loop short.
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.ArretTravailExclure, MainManager);
                AffichageProgression.Traitement_Finalise(isAsyncCall, result);
            }
        }

        private void ExclureArretsTravailDSNImplementationEndAsync(UbiErrorContainer result)
        {
        }

        /// <summary>
        /// Wraps the shared message builder with the wording used for inclusion refusals.
        /// </summary>
        private string MessageErreurInclureArretTravail(ISalarieArretTravailDSN arretTravail, string messageComplement)
        {
            return MessageErreurActionArretTravail(arretTravail, "ne peut être inclus", messageComplement);
        }

        /// <summary>
        /// Clears the excluded flag on payroll-sourced stoppages, each under an ArretTravailInclure
        /// lock and in its own transaction. Linked signalements are not touched. Returns result, or
        /// null on an exception.
        /// </summary>
        private UbiErrorContainer InclureArretsTravailDSNImplementation(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer result = new UbiErrorContainer();
            try
            {
                //demarrage progression
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                //inclusion des arrêt de travail
                int currentCount = 0;
                int totalCount = idsArretTravail.Count;
                foreach (Guid idArretTravail in idsArretTravail)
                {
                    if (asyncProgress == 1 && totalCount > 1)
                    {
                        currentCount++;
                        string textProgres = string.Format("Arrêt de travail {0}/{1} ...", currentCount, totalCount);
                        int valueProgres = (int)Math.Truncate((decimal)(currentCount * 100 / totalCount));
                        AffichageProgression.Progression_SetInfosAvancement(asyncProgress, textProgres, valueProgres);
                    }

                    ISalarieArretTravailDSN arretTravail = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(idArretTravail);
                    if (arretTravail != null)
                    {
                        var blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.ArretTravailInclure, idArretTravail, idClient, MainManager);
                        using (blocage)
                        {
                            if (blocage.OK)
                            {
                                arretTravail = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(idArretTravail);
                                if (arretTravail != null)
                                {
                                    // Inclusion needs both payroll origin and an excluded flag.
                                    // Any other stoppage, including a manually entered one, gets
                                    // the single "n'est pas exclu" message.
                                    if (arretTravail.Origine == OrigineObjet.Paie && arretTravail.Exclu)
                                    {
                                        using (UbiTransactionScope trans = new UbiTransactionScope(MainManager))
                                        {
                                            // Only the flag changes; no signalement is recreated
                                            // here.
                                            arretTravail.Exclu = false;

                                            //commit transaction
                                            UbiErrorContainer resultTrans = new UbiErrorContainer();
                                            trans.Commit(resultTrans, true);
                                            if (resultTrans.ErrorCount > 0)
                                                result.CopyFrom(resultTrans);
                                        }
                                    }
                                    else
                                    {
                                        // The same message covers both failing conditions: a
                                        // stoppage that is not excluded and one that does not come
                                        // from payroll.
                                        result.AddError(this.MessageErreurInclureArretTravail(arretTravail, "L'arrêt de travail n'est pas exclu."));
                                    }
                                }
                            }
                            else
                            {
                                result.AddError(this.MessageErreurInclureArretTravail(arretTravail, "L'arrêt de travail est en cours d'utilisation."));
                            }
                        }
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                AffichageProgression.Traitement_Exception(isAsyncCall, "Inclure Arrêt de travail", e);
                return null;
            }
            finally
            {
                // Runs in finally with the ArretTravailInclure lock type, whatever the outcome of
                // the loop.
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.ArretTravailInclure, MainManager);
                AffichageProgression.Traitement_Finalise(isAsyncCall, result);
            }
        }

        /// <summary>
        /// Empty body; the result it receives goes unused.
        /// </summary>
        private void InclureArretsTravailDSNImplementationEndAsync(UbiErrorContainer result)
        {
        }

        #endregion Outils privés
    }
    #endregion DeclarationDSNManagerObject
}
