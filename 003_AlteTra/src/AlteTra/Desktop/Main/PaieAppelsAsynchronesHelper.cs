/*
 * Runs payroll-declaration work (CICE, DADSU, DSN, MSA, bulk deletions and purges, reports,
 * imports, Orchestra setup) behind a modal progress dialog and hands the job's result back to the
 * caller. Jobs take one of two paths. On the server path a manager's Begin* method starts the job,
 * and the boxed long in its AsyncState is the thread id the dialog follows. On the local path a
 * MakeTraitementAsync subclass captures its inputs in readonly fields and is handed to the dialog,
 * with its DoJob holding the work. Both paths end in _affiche_AvecResult or
 * _local_affiche_AvecResult, which return the dialog's result when it closes with OK and otherwise
 * return the caller's default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using Sage.Common.Tools;
using AlteTra.Desktop.WebBrowser;
using AlteTra.Desktop.WebBrowser.SSO;
using AlteTra.HelperSystem.Model;
using AlteTra.LienDirect;
using AlteTra.Model;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;
using AlteTra.Model.Salaries;
using AlteTra.MutualisationRemoting;
using AlteTra.Report;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Services;
using TypeDeclarationEnum = AlteTra.Model.Declarations.TypeDeclarationEnum;

namespace AlteTra.Desktop.Main
{
    /// <summary>
    /// Tie of a server job to the caller's thread, passed as the managers' asyncProgress byte: Child
    /// makes the job a child of the thread the progress dialog follows, reporting its progress (1).
    /// </summary>
    internal enum ThreadOperationCancelEnum : byte { Child = AsyncProgressEnum.AvecProgression }

    /// <summary>
    /// Groups the wrappers into one nested static class per declaration kind or area. Every public
    /// method here blocks its caller until the modal dialog closes, because ShowDialog only returns
    /// once the form is closed.
    /// </summary>
    internal static class PaieAppelsAsynchronesHelper
    {
        #region Méthodes locales

        #region Traitements asynchrones (ThreadPool) avec résultat, progression infinie, annulable (ou pas)

        /// <summary>
        /// Shared end of the server path. It builds a progress dialog bound to threadId, shows it
        /// modally, and returns GetResult() only when the dialog reports DialogResult.OK. Any other
        /// DialogResult makes it return defaultResult unchanged. avecProgression and annulable are
        /// forwarded to the dialog as they are, so they alone set whether a bar is drawn and
        /// whether the user may cancel.
        /// </summary>
        private static object _affiche_AvecResult(PaieForm form, IPaieMainManager mainManager, long threadId, string titre,
            bool avecProgression, bool annulable, object defaultResult)
        {
            // threadId must come from a Begin* call that has already started the job, so the job
            // is running before the dialog is built. The using block disposes the dialog on both
            // the OK path and the fallback path.
            using (var progressBar = new PaieProgressBarAsync(form, mainManager, threadId, titre, true, avecProgression, annulable))
            {
                // GetResult is read inside the using block, so the result is taken before the
                // dialog is disposed.
                if (progressBar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return progressBar.GetResult();
                }
            }

            // Callers pass a fresh UbiErrorContainer, ResultatAsync.MakeEmpty() or null here. The
            // kind of fallback therefore decides what a caller's "as" cast sees when the dialog
            // does not end with OK.
            return defaultResult;
        }

        /// <summary>
        /// The dialog flags come only from which wrapper is called: this one turns progress on and
        /// cancel on, whatever progressionInfinie and cancellable hold. Every caller in this file
        /// passes false and true for those two.
        /// </summary>
        private static object _affiche_AvecProgression_Annulable_AvecResult(PaieForm form, IPaieMainManager mainManager,
            long threadId, string titre, bool progressionInfinie, bool cancellable, object defaultResult)
        {
            return _affiche_AvecResult(form, mainManager, threadId, titre, true, true, defaultResult);
        }

        /// <summary>
        /// Progress on, cancel off. Most server wrappers in this file use it, so most server jobs
        /// cannot be interrupted from the dialog. progressionInfinie and cancellable do not change
        /// the flags it sets.
        /// </summary>
        private static object _affiche_AvecProgression_NonAnnulable_AvecResult(PaieForm form, IPaieMainManager mainManager,
            long threadId, string titre, bool progressionInfinie, bool cancellable, object defaultResult)
        {
            return _affiche_AvecResult(form, mainManager, threadId, titre, true, false, defaultResult);
        }

        /// <summary>
        /// Progress off, cancel on. Only the two purge wrappers in Dossier use this combination.
        /// </summary>
        private static object _affiche_SansProgression_Annulable_AvecResult(PaieForm form, IPaieMainManager mainManager,
            long threadId, string titre, bool progressionInfinie, bool cancellable, object defaultResult)
        {
            return _affiche_AvecResult(form, mainManager, threadId, titre, false, true, defaultResult);
        }

        /// <summary>
        /// Progress off, cancel off. This is the branch the avecProgression=false wrappers fall
        /// back to, so the dialog still blocks until the job ends but draws no progress.
        /// </summary>
        private static object _affiche_SansProgression_NonAnnulable_AvecResult(PaieForm form, IPaieMainManager mainManager,
            long threadId, string titre, bool progressionInfinie, bool cancellable, object defaultResult)
        {
            return _affiche_AvecResult(form, mainManager, threadId, titre, false, false, defaultResult);
        }

        #endregion

        #region Traitements locaux avec résultat, progression infinie, annulable (ou pas)

        /// <summary>
        /// Local counterpart of _affiche_AvecResult. The dialog receives the job object instead of
        /// a thread id, and the result rule is the same: GetResult() on DialogResult.OK,
        /// defaultResult on anything else. Nothing here calls DoJob directly, so when and where the
        /// job runs is left to the dialog.
        /// </summary>
        private static object _local_affiche_AvecResult(PaieForm form, MakeTraitementAsync makeTraitement, string titre,
            bool avecProgression, bool annulable, object defaultResult)
        {
            // The dialog holds the only reference to makeTraitement from here on. The job's
            // readonly fields were all set by its constructor before this point, so they stay
            // fixed while the job runs.
            using (var progressBar = new PaieProgressBarAsync(form, makeTraitement, titre, true, avecProgression, annulable))
            {
                if (progressBar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return progressBar.GetResult();
                }
            }

            return defaultResult;
        }

        /// <summary>
        /// Local job with a progress bar that the user can cancel. It is used for the EControler
        /// check, report editions and grid data, where a cancelled run returns the caller's
        /// default.
        /// </summary>
        private static object _local_affiche_AvecProgression_Annulable_AvecResult(PaieForm form, MakeTraitementAsync makeTraitement,
            string titre, object defaultResult)
        {
            return _local_affiche_AvecResult(form, makeTraitement, titre, true, true, defaultResult);
        }

        /// <summary>
        /// Local job with a progress bar and no cancel. It is used for loading, saving, sending and
        /// checking DADSU and DSN, where a half-done run should not be abandoned from the dialog.
        /// </summary>
        private static object _local_affiche_AvecProgression_NonAnnulable_AvecResult(PaieForm form,
            MakeTraitementAsync makeTraitement, string titre, object defaultResult)
        {
            return _local_affiche_AvecResult(form, makeTraitement, titre, true, false, defaultResult);
        }

        /// <summary>
        /// Local job with no progress bar that the user can cancel. No caller in this file picks
        /// this combination.
        /// </summary>
        private static object _local_affiche_SansProgression_Annulable_AvecResult(PaieForm form, MakeTraitementAsync makeTraitement,
            string titre, object defaultResult)
        {
            return _local_affiche_AvecResult(form, makeTraitement, titre, false, true, defaultResult);
        }

        /// <summary>
        /// Local job with no progress bar and no cancel. It is used for short, single-call jobs
        /// such as replace, reinitialise, regenerate, cancel-and-replace, MSA duplication, element
        /// counting and Orchestra setup.
        /// </summary>
        private static object _local_affiche_SansProgression_NonAnnulable_AvecResult(PaieForm form,
            MakeTraitementAsync makeTraitement, string titre, object defaultResult)
        {
            return _local_affiche_AvecResult(form, makeTraitement, titre, false, false, defaultResult);
        }

        #endregion

        #endregion

        /// <summary>
        /// Every CICE wrapper starts its job on DeclarationCICEManager and waits through the
        /// server-path dialog. ChargementCICE_Serveur_AvecProgression with annulable=true is the
        /// only CICE case the user can cancel.
        /// </summary>
        internal static class CICE
        {
            #region Méthodes CICE Serveur

            /// <summary>
            /// Starts the CICE generation with PaieSettings.EstMarqueOptions_PME, tied to the
            /// dialog's thread, with null callback and state. The cast to long unboxes AsyncState,
            /// so it throws InvalidCastException unless the manager stored a boxed long there.
            /// </summary>
            internal static UbiErrorContainer GenerationCICE_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Guid idCICE)
            {
                var res = mainManager.DeclarationCICEManager.BeginGenererCICE(idCICE, PaieSettings.EstMarqueOptions_PME, (byte)ThreadOperationCancelEnum.Child, null, null);
                // The default is a new empty UbiErrorContainer, so a dialog that does not end with
                // OK reads as "no errors". The "as" cast gives null if the job's result is of
                // another type.
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Same flow as the generation, started through BeginActualiserCICE with the same PME
            /// flag. The caller receives the job's error container, or an empty one if the dialog
            /// does not end with OK.
            /// </summary>
            internal static UbiErrorContainer ActualisationCICE_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Guid idCICE)
            {
                var res = mainManager.DeclarationCICEManager.BeginActualiserCICE(idCICE, PaieSettings.EstMarqueOptions_PME, (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Loads a CICE. The annulable argument alone picks a cancel-enabled or a fixed dialog,
            /// and both show progress. A non-OK close returns ResultatAsync.MakeEmpty() rather than
            /// null, so callers must test the content of the result and not its reference.
            /// </summary>
            internal static ResultatAsync ChargementCICE_Serveur_AvecProgression(string titre, bool annulable, PaieForm form,
                IPaieMainManager mainManager, Guid idCICE)
            {
                var res = mainManager.DeclarationCICEManager.BeginChargerCICE(idCICE, (byte)ThreadOperationCancelEnum.Child, null, null);

                if (annulable)
                {
                    // Cancel-enabled branch: if the user cancels, the load result is dropped and
                    // the empty ResultatAsync comes back.
                    return _affiche_AvecProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, ResultatAsync.MakeEmpty()) as ResultatAsync;
                }
                else
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, ResultatAsync.MakeEmpty()) as ResultatAsync;
                }
            }

            /// <summary>
            /// The report is turned into save data by RapportCICEHelper.GetInfosSauvegarde on the
            /// calling thread before the job starts. A failure in that conversion therefore
            /// surfaces before any dialog opens.
            /// </summary>
            internal static UbiErrorContainer SauvegardeCICE_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, Guid idCICE, RapportCICE rapport)
            {
                var res = mainManager.DeclarationCICEManager.BeginSauvegarderCICE(idCICE, RapportCICEHelper.GetInfosSauvegarde(rapport),
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Deletes several CICEs at once, passing the id from
            /// DeclarationsHelper.GetClientIDPourBlocage. The job is started before avecProgression
            /// is tested, so the flag only chooses how the wait looks; neither choice lets the user
            /// cancel.
            /// </summary>
            internal static UbiErrorContainer SupprimerCICEs_Serveur_AvecProgression(string titre, bool avecProgression, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsCICE)
            {
                var res = mainManager.DeclarationCICEManager.BeginSupprimerCICEs(idsCICE,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            #endregion
        }

        /// <summary>
        /// DADSU wrappers fall into three groups. Server jobs go through DeclarationDADSUManager
        /// Begin* calls. Client jobs work on a DADSUPaieManager inside local job classes.
        /// Regeneration and cancellation call synchronous manager methods from a local job with no
        /// progress bar.
        /// </summary>
        internal static class DADSU
        {
            #region Méthodes DADSU Serveur

            /// <summary>
            /// Generates the DADSU flow for idDadsu. message may be null, reel is passed through,
            /// and GetInfosLogicielPaie describes the payroll software. The default is null, so a
            /// null return covers both a dialog that did not end with OK and a result that is not a
            /// string.
            /// </summary>
            internal static string GenererFlux_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Guid idDadsu, MessageDADSU? message, bool reel)
            {
                var res = mainManager.DeclarationDADSUManager.BeginGenererFlux(idDadsu, message,
                    PaieDirectHelper.GetInfosLogicielPaie(), reel, (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, null) as string;
            }

            /// <summary>
            /// Regenerates the DADSU through the server manager and returns its error container.
            /// The wait shows progress and cannot be cancelled.
            /// </summary>
            internal static UbiErrorContainer Regenerer_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager, Guid idDadsu)
            {
                var res = mainManager.DeclarationDADSUManager.BeginRegenererDADSU(idDadsu,
                    PaieDirectHelper.GetInfosLogicielPaie(), (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Bulk DADSU deletion with the payroll-software infos and the blocking client id.
            /// avecProgression only selects the dialog style after the job has been started, and
            /// neither style can be cancelled.
            /// </summary>
            internal static UbiErrorContainer SupprimerDADSUs_Serveur_AvecProgression(string titre, bool avecProgression, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsDADSU)
            {
                var res = mainManager.DeclarationDADSUManager.BeginSupprimerDADSUs(idsDADSU,
                    PaieDirectHelper.GetInfosLogicielPaie(), DeclarationsHelper.GetClientIDPourBlocage(mainManager),
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Refreshes the DADSU for the salaries in idSalaries only. The array goes to the
            /// manager unchanged, and whatever an empty or null array means is decided there.
            /// </summary>
            internal static UbiErrorContainer ActualiserDADSU_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Guid idDadsu, Guid[] idSalaries)
            {
                var res = mainManager.DeclarationDADSUManager.BeginActualiserDADSU(idDadsu, idSalaries,
                    PaieDirectHelper.GetInfosLogicielPaie(), (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Recomputes the DADSU amounts through the server manager. The wait cannot be
            /// cancelled, and an empty container comes back if the dialog does not end with OK.
            /// </summary>
            internal static UbiErrorContainer RecalculMontantsDADSU_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, Guid idDadsu)
            {
                var res = mainManager.DeclarationDADSUManager.BeginRecalculMontantsDADSU(idDadsu,
                    PaieDirectHelper.GetInfosLogicielPaie(), (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Goes through DeclarationsManager, not the DADSU manager, and is the only DADSU
            /// server wrapper that allows cancel. A cancelled run returns
            /// ResultatAsync.MakeEmpty(). All inputs (data id, DADSU, establishment, date range,
            /// nature, coverage flag) are passed straight through.
            /// </summary>
            internal static ResultatAsync GetInfosCalculValeurEtablissement_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, Guid idCalculDonnee, Guid idDadsu,
                Guid idEtablissement, UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode)
            {
                var res = mainManager.DeclarationsManager.BeginGetInfosCalculValeurEtablissement(idCalculDonnee, idDadsu,
                    idEtablissement, dateDebut, dateFin, nature, bulletinsCouvrentPeriode, (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }
            #endregion

            #region Méthodes DADSU Client

            /// <summary>
            /// Loads a DADSU on the client side. The DADSUPaieManager is created inside the job,
            /// and the caller only reaches it through the returned ResultatAsync. A non-OK close
            /// yields MakeEmpty(), which carries no manager.
            /// </summary>
            internal static ResultatAsync ChargerDADSUClient_Local(string titre, PaieForm form, IDADSU dadsu,
                MessageDADSU message, bool reparationDoublons, bool pourEnvoi)
            {
                MakeTraitementAsync makeTraitement = new _makeChargerDADSUClient(dadsu, message, reparationDoublons, pourEnvoi);
                return _local_affiche_AvecProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Saves an already loaded DADSUPaieManager, which the caller owns and keeps using
            /// afterwards. The returned container holds whatever errors EnregistrementClient wrote
            /// into it.
            /// </summary>
            internal static UbiErrorContainer EnregistrerDADSUClient_Local(string titre, PaieForm form,
                DADSUPaieManager dadsuPaieManager)
            {
                MakeTraitementAsync makeTraitement = new _makeEnregistrerDADSUClient(dadsuPaieManager);
                return _local_affiche_AvecProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// The send job is built by the caller from SaisieDADSUHelper, so this wrapper only
            /// supplies a dialog that shows progress and cannot be cancelled, plus an
            /// empty-container fallback.
            /// </summary>
            internal static UbiErrorContainer EnvoiDeclarations_Local(string titre, PaieForm form,
                SaisieDADSUHelper.MakeEnvoiDADSUs makeTraitement)
            {
                return _local_affiche_AvecProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Resets the listed rubriques without a progress bar. The caller's manager is changed
            /// in place, and only the errors come back.
            /// </summary>
            internal static UbiErrorContainer ReinitialiserDADSUClient_Local(string titre, PaieForm form,
                DADSUPaieManager dadsuPaieManager, ListeRubriquesBases rubriques)
            {
                MakeTraitementAsync makeTraitement = new _makeReinitialiserDADSUClient(dadsuPaieManager, rubriques);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Replaces a value across the rubriques of groupeEnCours in the caller's manager. The
            /// result carries the count of successful replacements, or is empty if the dialog does
            /// not end with OK.
            /// </summary>
            internal static ResultatAsync RemplacerDADSUClient_Local(string titre, PaieForm form, DADSUPaieManager dadsuPaieManager,
                RubriqueGroupe groupeEnCours, string numeroRubrique, string ancienneValeur, string nouvelleValeur, bool aucuneValeur)
            {
                MakeTraitementAsync makeTraitement = new _makeRemplacerDADSUClient(dadsuPaieManager, groupeEnCours, numeroRubrique,
                    ancienneValeur, nouvelleValeur, aucuneValeur);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Runs the DADSU checks on the loaded manager and returns the rubriques with their
            /// error counts, packed by _makeControlerDADSUClient.
            /// </summary>
            internal static ResultatAsync ControlerDADSUClient_Local(string titre, PaieForm form, DADSUPaieManager dadsuPaieManager)
            {
                MakeTraitementAsync makeTraitement = new _makeControlerDADSUClient(dadsuPaieManager);
                return _local_affiche_AvecProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            #endregion

            #region Méthodes DADSU Serveur sans progression

            /// <summary>
            /// v08R10 chooses which regeneration the job calls. The file is read by the manager's
            /// synchronous method inside the local job, so the dialog shows no progress for it.
            /// </summary>
            internal static ResultatAsync RegenererDADSUVersionPrecedente_Serveur_SansProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, bool v08R10, string fileName)
            {
                MakeTraitementAsync makeTraitement = new _makeRegenererDADSUVersionPrecedente(v08R10, mainManager, fileName);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Same regeneration as the v08R10=true branch above, exposed as its own job class.
            /// </summary>
            internal static ResultatAsync RegenererDADSU_V08R10_Serveur_SansProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, string fileName)
            {
                MakeTraitementAsync makeTraitement = new _makeRegenererDADSU_V08R10(mainManager, fileName);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Cancels and replaces the DADSU idDADSUOrigine. The id of the replacement comes back
            /// in the result, possibly as null.
            /// </summary>
            internal static ResultatAsync AnnuleEtRemplaceDADSU_Serveur_SansProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, Guid idDADSUOrigine)
            {
                MakeTraitementAsync makeTraitement = new _makeAnnuleEtRemplaceDADSU(mainManager, idDADSUOrigine);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Cancels the DADSU idDADSUOrigine. The result carries the nullable Guid the manager
            /// returned, alongside the error container.
            /// </summary>
            internal static ResultatAsync AnnuleDADSU_Serveur_SansProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, Guid idDADSUOrigine)
            {
                MakeTraitementAsync makeTraitement = new _makeAnnuleDADSU(mainManager, idDADSUOrigine);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            #endregion

            #region Méthodes classe
            /// <summary>
            /// Loads a DADSU in one of three modes. _reparationDoublons takes precedence: when it
            /// is true, _pourEnvoi is never read.
            /// </summary>
            private class _makeChargerDADSUClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly IDADSU _dadsu;
                private readonly MessageDADSU _message;
                private readonly bool _reparationDoublons;
                private readonly bool _pourEnvoi;

                #endregion

                #region MakeTraitement

                /// <summary>
                /// The infos are fetched once for the loading calls. The manager below is built
                /// with a second GetInfosLogicielPaie call.
                /// </summary>
                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();

                    // Récupération des infos du logiciel de paie
                    var infosLogicielPaie = PaieDirectHelper.GetInfosLogicielPaie();

                    // Every branch below loads through this one instance. That instance becomes
                    // the payload of the result, so the caller works on exactly what was loaded
                    // here.
                    var dadsuPaieManager = new DADSUPaieManager(_dadsu, PaieDirectHelper.GetInfosLogicielPaie());
                    // Repair mode reports through the out flag. Its value only chooses which
                    // message box is shown from inside the job, with a null owner, and the flag is
                    // not added to the result.
                    if (_reparationDoublons)
                    {
                        bool bCorrection;
                        dadsuPaieManager.ChargementClient_ReparationDoublons(infosLogicielPaie.MarqueLogicielPaie, _message,
                            out bCorrection);

                        if (bCorrection)
                        {
                            PaieMessageBoxHelper.PaieMessageBox(null, "Des corrections ont été effectuées.\r\nVous devez vérifier votre déclaration et l'enregistrer pour valider ces modifications.");
                        }
                        else
                        {
                            PaieMessageBoxHelper.PaieMessageBox(null, "Aucune correction effectuée.");
                        }
                    }
                    else
                    {
                        // The send variant and the normal load take the same message and thread
                        // tie, and differ only in the manager method called.
                        if (_pourEnvoi)
                        {
                            dadsuPaieManager.ChargementClient_PourEnvoi(infosLogicielPaie.MarqueLogicielPaie, _message,
                                (byte)ThreadOperationCancelEnum.Child);
                        }
                        else
                        {
                            dadsuPaieManager.ChargementClient(infosLogicielPaie.MarqueLogicielPaie, _message,
                                (byte)ThreadOperationCancelEnum.Child);
                        }
                    }

                    // erreurs is still the empty container created at the top, because no call in
                    // this method writes to it. The caller learns how the load went from the
                    // manager it carries.
                    return ResultatAsync.ChargerDADSU_SetResult(erreurs, dadsuPaieManager);
                }

                #endregion

                #region Constructeur

                public _makeChargerDADSUClient(IDADSU dadsu, MessageDADSU message, bool reparationDoublons, bool pourEnvoi)
                    : base("ChargementDADSU")
                {
                    _dadsu = dadsu;
                    _message = message;
                    _reparationDoublons = reparationDoublons;
                    _pourEnvoi = pourEnvoi;
                }

                #endregion
            }

            /// <summary>
            /// Saves through the caller's DADSUPaieManager. The job owns no state other than that
            /// reference.
            /// </summary>
            private class _makeEnregistrerDADSUClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly DADSUPaieManager _dadsuPaieManager;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    UbiErrorContainer erreurs = new UbiErrorContainer();
                    // erreurs is passed by ref, so EnregistrementClient may fill it or replace it.
                    // The reference returned is whatever the manager left in the variable.
                    _dadsuPaieManager.EnregistrementClient(ref erreurs, (byte)ThreadOperationCancelEnum.Child);
                    return erreurs;
                }

                #endregion

                #region Constructeur

                public _makeEnregistrerDADSUClient(DADSUPaieManager dadsuPaieManager)
                    : base("EnregistrementDADSU")
                {
                    _dadsuPaieManager = dadsuPaieManager;
                }

                #endregion
            }

            /// <summary>
            /// Resets the given rubriques. The payroll-software brand is looked up when the job
            /// runs, not when it is built.
            /// </summary>
            private class _makeReinitialiserDADSUClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly DADSUPaieManager _dadsuPaieManager;
                private readonly ListeRubriquesBases _rubriques;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    UbiErrorContainer erreurs = new UbiErrorContainer();
                    // Errors arrive through the ref parameter and are returned as the job's whole
                    // result, which the caller casts to UbiErrorContainer.
                    _dadsuPaieManager.ReinitialisationClient(PaieDirectHelper.GetInfosLogicielPaie().MarqueLogicielPaie, _rubriques,
                        ref erreurs);
                    return erreurs;
                }

                #endregion

                #region Constructeur

                public _makeReinitialiserDADSUClient(DADSUPaieManager dadsuPaieManager, ListeRubriquesBases rubriques)
                    : base("ReinitialiserDADSUClient")
                {
                    _dadsuPaieManager = dadsuPaieManager;
                    _rubriques = rubriques;
                }

                #endregion
            }

            /// <summary>
            /// Replaces rubrique values in the caller's manager. The six fields are passed
            /// unchanged to RemplacementClient.
            /// </summary>
            private class _makeRemplacerDADSUClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly DADSUPaieManager _dadsuPaieManager;
                private readonly RubriqueGroupe _groupeEnCours;
                private readonly string _numeroRubrique;
                private readonly string _ancienneValeur;
                private readonly string _nouvelleValeur;
                private readonly bool _aucuneValeur;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();

                    // Récupération des infos du logiciel de paie
                    var infosLogicielPaie = PaieDirectHelper.GetInfosLogicielPaie();

                    // nbOK is the count RemplacementClient returns. For example, if three
                    // rubriques matched _ancienneValeur and were changed, the caller receives 3
                    // with an empty error container.
                    var nbOK = _dadsuPaieManager.RemplacementClient(_groupeEnCours, _numeroRubrique, _ancienneValeur,
                        _nouvelleValeur, _aucuneValeur);

                    return ResultatAsync.RemplacerDADSUClient_SetResult(erreurs, nbOK);
                }

                #endregion

                #region Constructeur

                public _makeRemplacerDADSUClient(DADSUPaieManager dadsuPaieManager,
                    RubriqueGroupe groupeEnCours, string numeroRubrique,
                    string ancienneValeur, string nouvelleValeur, bool aucuneValeur)
                    : base("RemplacerDADSU")
                {
                    _dadsuPaieManager = dadsuPaieManager;
                    _groupeEnCours = groupeEnCours;
                    _numeroRubrique = numeroRubrique;
                    _ancienneValeur = ancienneValeur;
                    _nouvelleValeur = nouvelleValeur;
                    _aucuneValeur = aucuneValeur;
                }

                #endregion
            }

            /// <summary>
            /// Checks the loaded DADSU and returns the rubriques to display together with the
            /// blocking-error count.
            /// </summary>
            private class _makeControlerDADSUClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly DADSUPaieManager _dadsuPaieManager;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();

                    int nbErreursBloquantes;
                    // The warning count is always 0 in this result, because AffichageErreurs here
                    // returns only the blocking-error count through its out parameter.
                    int nbAvertissements = 0;
                    var listeRubriques = _dadsuPaieManager.AffichageErreurs((byte)ThreadOperationCancelEnum.Child, out nbErreursBloquantes);
                    return ResultatAsync.ControlerDADSUClient_SetResult(erreurs, listeRubriques, nbErreursBloquantes, nbAvertissements);
                }

                #endregion

                #region Constructeur

                public _makeControlerDADSUClient(DADSUPaieManager dadsuPaieManager)
                    : base("ControlerDADSU")
                {
                    _dadsuPaieManager = dadsuPaieManager;
                }

                #endregion
            }

            /// <summary>
            /// _v08R10 chooses between RegenererDADSUV08R10 and RegenererDADSUVersionPrecedente.
            /// The two are called the same way: a ref id, the file name, ref errors and the
            /// payroll-software infos.
            /// </summary>
            private class _makeRegenererDADSUVersionPrecedente : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly bool _v08R10;
                private readonly IPaieMainManager _mainManager;
                private readonly string _fileName;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();
                    // idDadsu starts at Guid.Empty and is filled through ref. If the manager
                    // leaves it unchanged, for example after a failure recorded in erreurs, the
                    // caller receives Guid.Empty.
                    Guid idDadsu = Guid.Empty;

                    if (_v08R10)
                    {
                        _mainManager.DeclarationDADSUManager.RegenererDADSUV08R10(ref idDadsu, _fileName, ref erreurs,
                            PaieDirectHelper.GetInfosLogicielPaie());
                    }
                    else
                    {
                        _mainManager.DeclarationDADSUManager.RegenererDADSUVersionPrecedente(ref idDadsu, _fileName, ref erreurs,
                            PaieDirectHelper.GetInfosLogicielPaie());
                    }

                    return ResultatAsync.AvecGuid_SetResult(erreurs, idDadsu);
                }

                #endregion

                #region Constructeur

                public _makeRegenererDADSUVersionPrecedente(bool v08R10, IPaieMainManager mainManager, string fileName)
                    : base("RegenererDADSUVersionPrecedente")
                {
                    _v08R10 = v08R10;
                    _mainManager = mainManager;
                    _fileName = fileName;
                }

                #endregion
            }

            /// <summary>
            /// Single-purpose job for the V08R10 regeneration. It follows the same ref-id and
            /// ref-errors contract as the branch in _makeRegenererDADSUVersionPrecedente.
            /// </summary>
            private class _makeRegenererDADSU_V08R10 : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly IPaieMainManager _mainManager;
                private readonly string _fileName;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();
                    Guid idDadsu = Guid.Empty;
                    _mainManager.DeclarationDADSUManager.RegenererDADSUV08R10(ref idDadsu, _fileName, ref erreurs,
                        PaieDirectHelper.GetInfosLogicielPaie());
                    return ResultatAsync.AvecGuid_SetResult(erreurs, idDadsu);
                }

                #endregion

                #region Constructeur

                public _makeRegenererDADSU_V08R10(IPaieMainManager mainManager, string fileName)
                    : base("RegenererDADSUV08R10")
                {
                    _mainManager = mainManager;
                    _fileName = fileName;
                }

                #endregion
            }

            /// <summary>
            /// Cancels and replaces one DADSU on the server side from within a local job. The
            /// manager returns the new id as a nullable Guid.
            /// </summary>
            private class _makeAnnuleEtRemplaceDADSU : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly IPaieMainManager _mainManager;
                private readonly Guid _idDADSUOrigine;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();
                    Guid? idDadsu = _mainManager.DeclarationDADSUManager.AnnuleEtRemplaceDADSU(_idDADSUOrigine, ref erreurs,
                        PaieDirectHelper.GetInfosLogicielPaie());
                    // The Guid? is passed on as it is, so callers must handle null, which this
                    // code yields whenever the manager returned no id.
                    return ResultatAsync.AvecNullableGuid_SetResult(erreurs, idDadsu);
                }

                #endregion

                #region Constructeur

                public _makeAnnuleEtRemplaceDADSU(IPaieMainManager mainManager, Guid idDADSUOrigine)
                    : base("AnnuleEtRemplaceDADSU")
                {
                    _mainManager = mainManager;
                    _idDADSUOrigine = idDADSUOrigine;
                }

                #endregion
            }

            /// <summary>
            /// Same shape as _makeAnnuleEtRemplaceDADSU but calls AnnuleDADSU. The returned
            /// nullable id and the errors travel together in the result.
            /// </summary>
            private class _makeAnnuleDADSU : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly IPaieMainManager _mainManager;
                private readonly Guid _idDADSUOrigine;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();
                    Guid? idDadsu = _mainManager.DeclarationDADSUManager.AnnuleDADSU(_idDADSUOrigine, ref erreurs,
                        PaieDirectHelper.GetInfosLogicielPaie());
                    return ResultatAsync.AvecNullableGuid_SetResult(erreurs, idDadsu);
                }

                #endregion

                #region Constructeur

                public _makeAnnuleDADSU(IPaieMainManager mainManager, Guid idDADSUOrigine)
                    : base("AnnuleDADSU")
                {
                    _mainManager = mainManager;
                    _idDADSUOrigine = idDADSUOrigine;
                }

                #endregion
            }

            #endregion
        }

        /// <summary>
        /// Bulk operations on bulletins and salaries, and the purges. Unlike the declaration
        /// deletions, every wrapper here opens a dialog the user can cancel.
        /// </summary>
        internal static class Dossier
        {
            #region Méthodes Dossier Serveur

            /// <summary>
            /// Sets dateDeclaration on every bulletin in idBulletins through a server job. Progress
            /// is shown and cancel is allowed, and a cancel returns an empty container.
            /// </summary>
            internal static UbiErrorContainer UpdateBulletinDateDeclaration_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idBulletins, UbiDate dateDeclaration)
            {
                var res = mainManager.BulletinsManager.BeginUpdateBulletinDateDeclaration(idBulletins, dateDeclaration,
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Deletes the listed salaries through SalariesManager with a cancel-enabled progress
            /// dialog. No blocking client id is passed, unlike the declaration deletions.
            /// </summary>
            internal static UbiErrorContainer SupprimerSalaries_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsSalarie)
            {
                var res = mainManager.SalariesManager.BeginSupprimerSalaries(idsSalarie,
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Deletes the listed bulletins through BulletinsManager. As with the salaries, the
            /// user may cancel, and an empty container comes back in that case.
            /// </summary>
            internal static UbiErrorContainer SupprimerBulletins_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idBulletins)
            {
                var res = mainManager.BulletinsManager.BeginSupprimerBulletins(idBulletins,
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Purges up to the given date through DeclarationsManager. The dialog shows no
            /// progress but can be cancelled, so a cancelled purge returns an empty container with
            /// no sign that it was interrupted.
            /// </summary>
            internal static UbiErrorContainer Purger_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager, UbiDate date)
            {
                var res = mainManager.DeclarationsManager.BeginPurge(date, (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_SansProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Purge over the range dateDebut to dateFin, with the same no-progress, cancel-enabled
            /// dialog as Purger_Serveur_AvecProgression.
            /// </summary>
            internal static UbiErrorContainer PurgerSurDomaine_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
            {
                var res = mainManager.DeclarationsManager.BeginPurgeSurDomaine(dateDebut, dateFin,
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_SansProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            #endregion
        }

        /// <summary>
        /// DSN wrappers: server jobs on DeclarationDSNManager, plus client jobs on a
        /// DSNPaieManager. Most server calls pass the blocking client id, and several also pass the
        /// payroll-software infos.
        /// </summary>
        internal static class DSN
        {
            #region Méthodes DSN Serveur

            /// <summary>
            /// Deletes DSNs with the blocking client id and the payroll-software infos. The job is
            /// already running when avecProgression picks the dialog style, and neither style can
            /// be cancelled.
            /// </summary>
            internal static UbiErrorContainer SupprimerDSNs_Serveur_AvecProgression(string titre, bool avecProgression, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                var res = mainManager.DeclarationDSNManager.BeginSupprimerDSNs(idsDSN,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), PaieDirectHelper.GetInfosLogicielPaie(),
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Archives DSNs. Only the blocking client id is passed, with no payroll-software
            /// infos, and the same after-start dialog choice applies.
            /// </summary>
            internal static UbiErrorContainer ArchiverDSNs_Serveur_AvecProgression(string titre, bool avecProgression, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                var res = mainManager.DeclarationDSNManager.BeginArchiverDSNs(idsDSN,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Regenerates one stored DSN. No blocking client id is passed, unlike the bulk
            /// RegenererDSNs below.
            /// </summary>
            internal static UbiErrorContainer RegenererDSN_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Guid idDSNStockee)
            {
                var res = mainManager.DeclarationDSNManager.BeginRegenererDSN(idDSNStockee,
                    PaieDirectHelper.GetInfosLogicielPaie(), (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Bulk regeneration of the listed DSNs, with the blocking client id and the
            /// payroll-software infos. Progress is always shown.
            /// </summary>
            internal static UbiErrorContainer RegenererDSNs_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                List<Guid> idsDSN)
            {
                var res = mainManager.DeclarationDSNManager.BeginRegenererDSNs(idsDSN,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), PaieDirectHelper.GetInfosLogicielPaie(),
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Refreshes the listed DSNs. It takes the same arguments as the bulk regeneration and
            /// starts BeginActualiserDSNs instead.
            /// </summary>
            internal static UbiErrorContainer ActualiserDSNs_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                List<Guid> idsDSN)
            {
                var res = mainManager.DeclarationDSNManager.BeginActualiserDSNs(idsDSN,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), PaieDirectHelper.GetInfosLogicielPaie(),
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Refreshes a single DSN for the salaries in idSalaries only. It has no blocking
            /// client id, as with the single-DSN regeneration.
            /// </summary>
            internal static UbiErrorContainer ActualiserParSalariesDSN_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, Guid idDSN, Guid[] idSalaries)
            {
                var res = mainManager.DeclarationDSNManager.BeginActualiserParSalariesDSN(idDSN, idSalaries,
                    PaieDirectHelper.GetInfosLogicielPaie(), (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Recomputes the amounts of the listed DSNs. The wait shows progress and cannot be
            /// cancelled, and an empty container comes back when the dialog does not end with OK.
            /// </summary>
            internal static UbiErrorContainer RecalculMontantsDSNs_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                var res = mainManager.DeclarationDSNManager.BeginRecalculMontantsDSNs(idsDSN,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), PaieDirectHelper.GetInfosLogicielPaie(),
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Generates the flow of a stored DSN. The default is null, so a null string means
            /// either a non-OK close or a result that is not a string.
            /// </summary>
            internal static string GenererFlux_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Guid idDSNStockee, bool reel)
            {
                var res = mainManager.DeclarationDSNManager.BeginGenererFlux(idDSNStockee,
                    PaieDirectHelper.GetInfosLogicielPaie(), reel, (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, null) as string;
            }

            /// <summary>
            /// Creates DSNs from parametres. The result is a ResultatAsync, with MakeEmpty() on a
            /// non-OK close, so the caller can read what was created.
            /// </summary>
            internal static ResultatAsync CreationsDSNs_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, CreationDSNParametres parametres)
            {
                var res = mainManager.DeclarationDSNManager.BeginCreerDSNs(parametres,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), PaieDirectHelper.GetInfosLogicielPaie(),
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Cancels the listed DSNs with the blocking client id. avecProgression only changes
            /// how the wait looks, and cancel is never offered.
            /// </summary>
            internal static UbiErrorContainer AnnulerDSNs_Serveur_AvecProgression(string titre, bool avecProgression, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                var res = mainManager.DeclarationDSNManager.BeginAnnuleDSNs(idsDSN,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Cancels and replaces DSNs. The caller supplies moisPrincipalFCTU and
            /// infosLogicielPaie itself rather than having them fetched here.
            /// </summary>
            internal static UbiErrorContainer AnnuleRemplaceDSNs_Serveur_AvecProgression(string titre, UbiDate moisPrincipalFCTU,
                InfosLogicielPaie infosLogicielPaie, bool avecProgression, PaieForm form, IPaieMainManager mainManager,
                List<Guid> idsDSN)
            {
                var res = mainManager.DeclarationDSNManager.BeginAnnuleEtRemplaceDSNs(idsDSN, moisPrincipalFCTU, infosLogicielPaie,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);

                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Deletes work-stoppage entries by id. It follows the same pattern as the other bulk
            /// DSN sub-item operations: blocking client id, job started first, then the dialog
            /// chosen by avecProgression.
            /// </summary>
            internal static UbiErrorContainer SupprimerArretsTravailDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsArretTravail)
            {
                var res = mainManager.DeclarationDSNManager.BeginSupprimerArretsTravailDSN(idsArretTravail,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Deletes the seeding data listed in idsAmorcage through
            /// BeginSupprimerAmorcagesDonneesDSN. The return is the job's container, or an empty
            /// one on a non-OK close.
            /// </summary>
            internal static UbiErrorContainer SupprimerAmorcageDonneesDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsAmorcage)
            {
                var res = mainManager.DeclarationDSNManager.BeginSupprimerAmorcagesDonneesDSN(idsAmorcage,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Includes the listed work stoppages in the DSN. It is the counterpart of
            /// ExclureArretsTravailDSN and is called with the same arguments.
            /// </summary>
            internal static UbiErrorContainer InclureArretsTravailDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsArretTravail)
            {
                var res = mainManager.DeclarationDSNManager.BeginInclureArretsTravailDSN(idsArretTravail,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Includes the listed seeding data through BeginInclureAmorcageDonneesDSN, with the
            /// same dialog choice as the other include and exclude wrappers.
            /// </summary>
            internal static UbiErrorContainer InclureAmorcageDonneesDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsAmorcage)
            {
                var res = mainManager.DeclarationDSNManager.BeginInclureAmorcageDonneesDSN(idsAmorcage,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Excludes the listed work stoppages, the reverse of InclureArretsTravailDSN.
            /// </summary>
            internal static UbiErrorContainer ExclureArretsTravailDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsArretTravail)
            {
                var res = mainManager.DeclarationDSNManager.BeginExclureArretsTravailDSN(idsArretTravail,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Excludes the listed seeding data through BeginExclureAmorcagesDonneesDSN.
            /// </summary>
            internal static UbiErrorContainer ExclureAmorcageDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsAmorcage)
            {
                var res = mainManager.DeclarationDSNManager.BeginExclureAmorcagesDonneesDSN(idsAmorcage,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Deletes end-of-contract entries by id, with the blocking client id.
            /// </summary>
            internal static UbiErrorContainer SupprimerFinsContratsTravailDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsFinContratTravail)
            {
                var res = mainManager.DeclarationDSNManager.BeginSupprimerFinsContratsTravailDSN(idsFinContratTravail,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Includes the listed end-of-contract entries. It follows the same pattern as the
            /// work-stoppage include.
            /// </summary>
            internal static UbiErrorContainer InclureFinsContratsTravailDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsFinContratTravail)
            {
                var res = mainManager.DeclarationDSNManager.BeginInclureFinsContratsTravailDSN(idsFinContratTravail,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Excludes the listed end-of-contract entries, the reverse of
            /// InclureFinsContratsTravailDSN.
            /// </summary>
            internal static UbiErrorContainer ExclureFinsContratsTravailDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsFinContratTravail)
            {
                var res = mainManager.DeclarationDSNManager.BeginExclureFinsContratsTravailDSN(idsFinContratTravail,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Deletes the listed unemployment entries through BeginSupprimerChomagesDSN.
            /// </summary>
            internal static UbiErrorContainer SupprimerChomagesDSN_Serveur_AvecProgression(string titre, bool avecProgression,
                PaieForm form, IPaieMainManager mainManager, List<Guid> idsChomage)
            {
                var res = mainManager.DeclarationDSNManager.BeginSupprimerChomagesDSN(idsChomage,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Includes the listed unemployment entries. The wait cannot be cancelled in either
            /// dialog style.
            /// </summary>
            internal static UbiErrorContainer InclureChomagesDSN_Serveur_AvecProgression(string titre, bool avecProgression, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsChomage)
            {
                var res = mainManager.DeclarationDSNManager.BeginInclureChomagesDSN(idsChomage,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Excludes the listed unemployment entries, the counterpart of InclureChomagesDSN.
            /// </summary>
            internal static UbiErrorContainer ExclureChomagesDSN_Serveur_AvecProgression(string titre, bool avecProgression, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsChomage)
            {
                var res = mainManager.DeclarationDSNManager.BeginExclureChomagesDSN(idsChomage,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }
            #endregion

            #region Méthodes DSN Client

            /// <summary>
            /// Despite its region, this is a server job. It deletes work contracts with the
            /// blocking client id, shows progress and allows cancel, and a cancel returns an empty
            /// container.
            /// </summary>
            internal static UbiErrorContainer SupprimerContratsTravail_Serveur_AvecProgression(string titre, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idContrats)
            {
                var res = mainManager.DeclarationDSNManager.BeginSupprimerContratsTravail(idContrats,
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Loads a DSN on the client side. The DSNPaieManager is created inside the job and
            /// reaches the caller only through the ResultatAsync, which is empty on a non-OK close.
            /// </summary>
            internal static ResultatAsync ChargerDSNClient_Local(string titre, PaieForm form, IDSNAncetre dsn, bool pourEnvoi)
            {
                MakeTraitementAsync makeTraitement = new _makeChargerDSNClient(dsn, pourEnvoi);
                return _local_affiche_AvecProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Saves the caller's loaded DSNPaieManager. The wait shows progress and cannot be
            /// cancelled, and errors come back in the returned container.
            /// </summary>
            internal static UbiErrorContainer EnregistrerDSNClient_Local(string titre, PaieForm form, DSNPaieManager dsnPaieManager)
            {
                MakeTraitementAsync makeTraitement = new _makeEnregistrerDSNClient(dsnPaieManager);
                return _local_affiche_AvecProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Resets the listed rubriques in place on the caller's manager, without a progress
            /// bar.
            /// </summary>
            internal static UbiErrorContainer ReinitialiserDSNClient_Local(string titre, PaieForm form, DSNPaieManager dsnPaieManager,
                ListeRubriquesBases rubriques)
            {
                MakeTraitementAsync makeTraitement = new _makeReinitialiserDSNClient(dsnPaieManager, rubriques);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Replaces a rubrique value across groupeEnCours. The result carries the number of
            /// replacements made.
            /// </summary>
            internal static ResultatAsync RemplacerDSNClient_Local(string titre, PaieForm form, DSNPaieManager dsnPaieManager,
                RubriqueGroupe groupeEnCours, string numeroRubrique, string ancienneValeur, string nouvelleValeur, bool aucuneValeur)
            {
                MakeTraitementAsync makeTraitement = new _makeRemplacerDSNClient(dsnPaieManager, groupeEnCours, numeroRubrique,
                    ancienneValeur, nouvelleValeur, aucuneValeur);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Runs a caller-built DSN send job under a dialog that shows progress and cannot be
            /// cancelled.
            /// </summary>
            internal static UbiErrorContainer EnvoiDeclarations_Local(string titre, PaieForm form,
                SaisieDSNHelper.MakeEnvoiDSNs makeTraitement)
            {
                return _local_affiche_AvecProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Runs the DSN checks and returns the rubriques with their error and warning counts.
            /// </summary>
            internal static ResultatAsync ControlerDSNClient_Local(string titre, PaieForm form, DSNPaieManager dsnPaieManager)
            {
                MakeTraitementAsync makeTraitement = new _makeControlerDSNClient(dsnPaieManager);
                return _local_affiche_AvecProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// The only DSN client wrapper that allows cancel. Its default is null, and null
            /// becomes string.Empty below, so a cancelled check and a job returning null both give
            /// "" to the caller. Any other result is turned into text with ToString().
            /// </summary>
            internal static ResultatAsync EControlerDSN_Local_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                string flux, string version, bool reel)
            {
                MakeTraitementAsync makeTraitement = new _makeEControlerDSNClient(titre, form, mainManager, flux, version, reel);
                object obj =
                    _local_affiche_AvecProgression_Annulable_AvecResult(form, makeTraitement, titre,
                    null);
                // A new empty container is always supplied here. Errors reach the caller only
                // through the returned text, or as whatever the dialog does with an exception
                // thrown by DoJob.
                return ResultatAsync.EControlerDSN_SetResult(new UbiErrorContainer(), obj == null ? string.Empty : obj.ToString());
            }

            #endregion

            #region Méthodes classe

            /// <summary>
            /// Loads a DSN either for sending or for normal use, chosen by _pourEnvoi when DoJob
            /// runs.
            /// </summary>
            private class _makeChargerDSNClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly IDSNAncetre _dsn;
                private readonly bool _pourEnvoi;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();

                    // Récupération des infos du logiciel de paie
                    var infosLogicielPaie = PaieDirectHelper.GetInfosLogicielPaie();

                    var dsnPaieManager = new DSNPaieManager(_dsn, PaieDirectHelper.GetInfosLogicielPaie());
                    // The send variant takes only the brand. The normal load also receives the
                    // thread tie byte.
                    if (_pourEnvoi)
                    {
                        dsnPaieManager.ChargementClient_PourEnvoi(infosLogicielPaie.MarqueLogicielPaie);
                    }
                    else
                    {
                        dsnPaieManager.ChargementClient(infosLogicielPaie.MarqueLogicielPaie,
                            (byte)ThreadOperationCancelEnum.Child);
                    }

                    // erreurs stays empty in this job, and the loaded manager is the payload.
                    return ResultatAsync.ChargerDSN_SetResult(erreurs, dsnPaieManager);
                }

                #endregion

                #region Constructeur

                public _makeChargerDSNClient(IDSNAncetre dsn, bool pourEnvoi)
                    : base("ChargementDSN")
                {
                    _dsn = dsn;
                    _pourEnvoi = pourEnvoi;
                }

                #endregion
            }

            /// <summary>
            /// Saves through the caller's DSNPaieManager with the thread tie, mirroring the DADSU
            /// save job.
            /// </summary>
            private class _makeEnregistrerDSNClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly DSNPaieManager _dsnPaieManager;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    UbiErrorContainer erreurs = new UbiErrorContainer();
                    // The container is passed by ref, so the returned reference is whatever
                    // EnregistrementClient left in erreurs.
                    _dsnPaieManager.EnregistrementClient(ref erreurs, (byte)ThreadOperationCancelEnum.Child);
                    return erreurs;
                }

                #endregion

                #region Constructeur

                public _makeEnregistrerDSNClient(DSNPaieManager dsnPaieManager)
                    : base("EnregistrementDSN")
                {
                    _dsnPaieManager = dsnPaieManager;
                }

                #endregion
            }

            /// <summary>
            /// Resets the given rubriques of the caller's DSNPaieManager and returns only the
            /// errors.
            /// </summary>
            private class _makeReinitialiserDSNClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly DSNPaieManager _dsnPaieManager;
                private readonly ListeRubriquesBases _rubriques;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    UbiErrorContainer erreurs = new UbiErrorContainer();
                    _dsnPaieManager.ReinitialisationClient(PaieDirectHelper.GetInfosLogicielPaie().MarqueLogicielPaie, _rubriques, ref erreurs);
                    return erreurs;
                }

                #endregion

                #region Constructeur

                public _makeReinitialiserDSNClient(DSNPaieManager dsnPaieManager, ListeRubriquesBases rubriques)
                    : base("ReinitialiserDSNClient")
                {
                    _dsnPaieManager = dsnPaieManager;
                    _rubriques = rubriques;
                }

                #endregion
            }

            /// <summary>
            /// Replaces a rubrique value in the DSN manager. It has the same fields and flow as the
            /// DADSU replace job, and its label is "RemplacerDADSU".
            /// </summary>
            private class _makeRemplacerDSNClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly DSNPaieManager _dsnPaieManager;
                private readonly RubriqueGroupe _groupeEnCours;
                private readonly string _numeroRubrique;
                private readonly string _ancienneValeur;
                private readonly string _nouvelleValeur;
                private readonly bool _aucuneValeur;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();

                    // Récupération des infos du logiciel de paie
                    var infosLogicielPaie = PaieDirectHelper.GetInfosLogicielPaie();

                    // nbOK is the number of replacements that RemplacementClient reports, and it
                    // is packed with the empty error container.
                    var nbOK = _dsnPaieManager.RemplacementClient(_groupeEnCours, _numeroRubrique, _ancienneValeur,
                        _nouvelleValeur, _aucuneValeur);

                    return ResultatAsync.RemplacerDSNClient_SetResult(erreurs, nbOK);
                }

                #endregion

                #region Constructeur

                public _makeRemplacerDSNClient(DSNPaieManager dsnPaieManager, RubriqueGroupe groupeEnCours,
                    string numeroRubrique, string ancienneValeur, string nouvelleValeur, bool aucuneValeur)
                    : base("RemplacerDADSU")
                {
                    _dsnPaieManager = dsnPaieManager;
                    _groupeEnCours = groupeEnCours;
                    _numeroRubrique = numeroRubrique;
                    _ancienneValeur = ancienneValeur;
                    _nouvelleValeur = nouvelleValeur;
                    _aucuneValeur = aucuneValeur;
                }

                #endregion
            }

            /// <summary>
            /// Checks the loaded DSN. Unlike the DADSU check, the warning count comes from the
            /// manager rather than being fixed at 0.
            /// </summary>
            private class _makeControlerDSNClient : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly DSNPaieManager _dsnPaieManager;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();

                    var result = _dsnPaieManager.AffichageErreurs((byte)ThreadOperationCancelEnum.Child);

                    ListeRubriquesBases listeRubriques = result.ListeRubriques;
                    // The DSN result is packed by ControlerDADSUClient_SetResult, so both check
                    // jobs give their callers a result of the same shape.
                    return ResultatAsync.ControlerDADSUClient_SetResult(erreurs, listeRubriques, result.NbErreurs, result.NbAvertissements);
                }

                #endregion

                #region Constructeur

                public _makeControlerDSNClient(DSNPaieManager dsnPaieManager)
                    : base("ControlerDSN")
                {
                    _dsnPaieManager = dsnPaieManager;
                }

                #endregion
            }

            /// <summary>
            /// Runs the remote EControler check of a DSN flow, first obtaining an access token when
            /// the application runs online.
            /// </summary>
            private class _makeEControlerDSNClient : MakeTraitementAsync
            {
                #region Constants
                /// <summary>
                /// Message thrown when no access token can be obtained. It aborts the job before
                /// the check is sent.
                /// </summary>
                private const string ErrorMessageNotAuthenticated = "Vous devez vous authentifier pour utiliser le service.";
                #endregion

                #region Déclarations internes
                /// <summary>
                /// _titre and _form are kept from the constructor. DoJob reads only the manager,
                /// flow, version and reel fields.
                /// </summary>
                private readonly string _titre;
                private readonly PaieForm _form;
                private readonly IPaieMainManager _mainManager;
                private readonly string _flux;
                private readonly string _version;
                private readonly bool _reel;
                #endregion

                #region MakeTraitement

                /// <summary>
                /// edi stays string.Empty unless the online branch replaces it, so offline runs
                /// call EControlerDSN with an empty token.
                /// </summary>
                protected override object DoJob()
                {
                    var edi = string.Empty;
                    if (HelperSystemConfig.IsDsOnline)
                    {
                        var codeClient = UbiApplicationData.GetUserStringSetting("CodeClient", string.Empty);
                        // The null-conditional gives null when ControlAccesToken returns null, and
                        // the check below then throws. For example, a missing "CodeClient" setting
                        // falls back to "" and is passed on to ControlAccesToken as is.
                        edi = SSOConnectHelper.ControlAccesToken(false, codeClient)?.AccessToken;
                        if (string.IsNullOrEmpty(edi))
                        {
                            // Thrown inside DoJob, so EControlerDSN is never reached without a
                            // token while online.
                            throw new Exception(ErrorMessageNotAuthenticated);
                        }
                    }
                    
                    // The production flag is the negation of EdiHelper.IsTest. The serial number
                    // comes from PaieDirectInfos, and the thread tie byte keeps the call in step
                    // with the dialog.
                    return _mainManager.DeclarationDSNManager.EControlerDSN(_flux, _version, PaieDirectHelper.GetInfosLogicielPaie(), 
                        PaieDirectHelper.PaieDirectInfos.NumeroSerie, !EdiHelper.IsTest, _reel, (byte)ThreadOperationCancelEnum.Child, edi, true);
                }
                #endregion

                #region Constructeur
                public _makeEControlerDSNClient(string titre, PaieForm form, IPaieMainManager mainManager,
                    string flux, string version, bool reel)
                    : base("EControlerDSN")
                {
                    _titre = titre;
                    _form = form;
                    _mainManager = mainManager;
                    _flux = flux;
                    _version = version;
                    _reel = reel;
                }

                #endregion
            }
            #endregion
        }

        /// <summary>
        /// MSA wrappers: server jobs on DeclarationMSAManager, plus one local duplication job.
        /// </summary>
        internal static class MSA
        {
            #region Méthodes MSA Serveur

            /// <summary>
            /// Generates the MSA flow. It is the only flow generator here that passes no
            /// payroll-software infos. The default is null, so null covers a non-OK close or a
            /// result that is not a string.
            /// </summary>
            internal static string GenererFlux_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Guid idMSA, bool reel)
            {
                var res = mainManager.DeclarationMSAManager.BeginGenererFluxDTSMSA(idMSA, reel,
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, null) as string;
            }

            /// <summary>
            /// Generates the MSA declaration from its id. An empty container comes back when the
            /// dialog does not end with OK.
            /// </summary>
            internal static UbiErrorContainer GenerationMSA_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Guid idMSA)
            {
                var res = mainManager.DeclarationMSAManager.BeginGenererDTSMSA(idMSA, (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Loads an MSA. annulable alone chooses whether the user can cancel, and MakeEmpty()
            /// is returned when the dialog does not end with OK.
            /// </summary>
            internal static ResultatAsync ChargementMSA_Serveur_AvecProgression(string titre, bool annulable, PaieForm form,
                IPaieMainManager mainManager, Guid idMSA)
            {
                var res = mainManager.DeclarationMSAManager.BeginChargerDTSMSA(idMSA, (byte)ThreadOperationCancelEnum.Child, null, null);
                if (annulable)
                {
                    return _affiche_AvecProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, ResultatAsync.MakeEmpty()) as ResultatAsync;
                }
                else
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, ResultatAsync.MakeEmpty()) as ResultatAsync;
                }
            }

            /// <summary>
            /// Bulk MSA deletion with the payroll-software infos and the blocking client id. The
            /// dialog is chosen after the job is started, and neither style can be cancelled.
            /// </summary>
            internal static UbiErrorContainer SupprimerMSAs_Serveur_AvecProgression(string titre, bool avecProgression, PaieForm form,
                IPaieMainManager mainManager, List<Guid> idsMSA)
            {
                var res = mainManager.DeclarationMSAManager.BeginSupprimerDTSMSAs(idsMSA, PaieDirectHelper.GetInfosLogicielPaie(),
                    DeclarationsHelper.GetClientIDPourBlocage(mainManager), (byte)ThreadOperationCancelEnum.Child, null, null);
                if (avecProgression)
                {
                    return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
                }

                return _affiche_SansProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Saves the DeclarationDtsMsa object handed to the server job, with progress shown and
            /// no cancel.
            /// </summary>
            internal static UbiErrorContainer EnregistrementMSA_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                DeclarationDtsMsa declaration)
            {
                var res = mainManager.DeclarationMSAManager.BeginEnregistrerDTSMSA(declaration,
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_NonAnnulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, new UbiErrorContainer()) as UbiErrorContainer;
            }

            /// <summary>
            /// Duplicates an MSA inside a local job with no progress bar. The result carries the
            /// new id.
            /// </summary>
            internal static ResultatAsync DuplicationMSA_Serveur_SansProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Guid idMSAOrigine)
            {
                MakeTraitementAsync makeTraitement = new _makeDupliquerMSA(mainManager, idMSAOrigine);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }
            #endregion

            #region Méthodes classe

            /// <summary>
            /// Wraps the synchronous DupliquerDTSMSA call. The new id comes back through a ref
            /// parameter and the errors through the return value.
            /// </summary>
            private class _makeDupliquerMSA : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly IPaieMainManager _mainManager;
                private readonly Guid _idMSAOrigine;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    Guid idMsaDupilque = Guid.Empty;
                    // Arguments are evaluated left to right, so DupliquerDTSMSA has already
                    // written idMsaDupilque through ref when the second argument is read. If it
                    // writes nothing, Guid.Empty is passed, converted to a non-null Guid?.
                    return ResultatAsync.AvecNullableGuid_SetResult(
                        _mainManager.DeclarationMSAManager.DupliquerDTSMSA(_idMSAOrigine, ref idMsaDupilque), idMsaDupilque);
                }

                #endregion

                #region Constructeur

                public _makeDupliquerMSA(IPaieMainManager mainManager, Guid idMSAOrigine)
                    : base("DupliquerMSA")
                {
                    _mainManager = mainManager;
                    _idMSAOrigine = idMSAOrigine;
                }

                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Reports and grid data. The caller subclasses MakeEdition or MakeDatasPourGrille, and
        /// this class only provides the dialog and the result cast.
        /// </summary>
        internal static class Editions
        {
            #region Méthodes Editions

            /// <summary>
            /// Builds an edition with a cancel-enabled progress dialog. Cancelling returns null,
            /// and so does a result that is not an EditionInReportViewer.
            /// </summary>
            internal static EditionInReportViewer Edite_Local(string titre, PaieForm form, MakeEdition makeEdition)
            {
                return _local_affiche_AvecProgression_Annulable_AvecResult(form, makeEdition, titre, null) as EditionInReportViewer;
            }

            /// <summary>
            /// Besides disabling cancel, this variant also hides the progress bar, because it goes
            /// through the no-progress, no-cancel wrapper.
            /// </summary>
            internal static EditionInReportViewer Edite_Local_NonAnnulable(string titre, PaieForm form, MakeEdition makeEdition)
            {
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeEdition, titre, null) as EditionInReportViewer;
            }
            #endregion

            #region Méthodes Editions Grilles

            /// <summary>
            /// Builds grid data with a cancel-enabled progress dialog. The caller gets null on
            /// cancel or when the result is not an IEnumerable.
            /// </summary>
            internal static IEnumerable MakeDatasPourGrille_Local(string titre, PaieForm form, MakeDatasPourGrille makeDatasPourGrille)
            {
                return _local_affiche_AvecProgression_Annulable_AvecResult(form, makeDatasPourGrille, titre, null) as IEnumerable;
            }
            #endregion

            #region Méthodes classe

            /// <summary>
            /// Base for report jobs: DoJob returns what Edite returns. Subclasses override Edite.
            /// Without an override the result is null, which the caller cannot tell apart from a
            /// cancelled run.
            /// </summary>
            internal class MakeEdition : MakeTraitementAsync
            {
                #region Méthode virtuelle

                protected virtual EditionInReportViewer Edite()
                {
                    return null;
                }

                #endregion

                #region MakeTraitement

                /// <summary>
                /// Adapts the typed Edite result to the untyped DoJob contract used by the dialog.
                /// </summary>
                protected override object DoJob()
                {
                    return Edite();
                }

                #endregion

                #region Constructeur

                public MakeEdition(string label)
                    : base(label)
                {

                }

                #endregion
            }

            /// <summary>
            /// Base for grid-data jobs: DoJob forwards to MakeDatas. Subclasses override MakeDatas,
            /// whose default of null reads like a cancelled run.
            /// </summary>
            internal class MakeDatasPourGrille : MakeTraitementAsync
            {
                #region Méthode virtuelle

                protected virtual IEnumerable MakeDatas()
                {
                    return null;
                }

                #endregion

                #region MakeTraitement

                /// <summary>
                /// Adapts MakeDatas to DoJob. The IEnumerable is returned as it is, so any deferred
                /// enumeration happens later, in the caller.
                /// </summary>
                protected override object DoJob()
                {
                    return MakeDatas();
                }

                #endregion

                #region Constructeur

                public MakeDatasPourGrille(string label)
                    : base(label)
                {

                }

                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Imports external payroll data through DeclarationsManager server jobs, plus a local
        /// count of elements in a file.
        /// </summary>
        internal static class Import
        {
            #region Méthodes Import Serveur

            /// <summary>
            /// Imports from an open stream. The stream goes to the server job unchanged, and this
            /// wrapper never disposes it. Cancel is allowed, and a cancel returns MakeEmpty().
            /// </summary>
            internal static ResultatAsync ImportStream_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                Stream buffer, TypeDeclarationEnum? typeDeclaration, bool? dsnPASRAU, short? natureDeclaration, int nbElements,
                bool rapportDetaille, string marqueLogicielPaie)
            {
                var res = mainManager.DeclarationsManager.BeginImportPaieExterneStream(buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie,
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Same import from a file path. All optional filters (declaration type, PASRAU flag,
            /// nature) may be null and are forwarded as they are.
            /// </summary>
            internal static ResultatAsync ImportFile_Serveur_AvecProgression(string titre, PaieForm form, IPaieMainManager mainManager,
                string fileName, TypeDeclarationEnum? typeDeclaration, bool? dsnPASRAU, short? natureDeclaration, int nbElements,
                bool rapportDetaille, string marqueLogicielPaie)
            {
                var res = mainManager.DeclarationsManager.BeginImportPaieExterneFile(fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie,
                    (byte)ThreadOperationCancelEnum.Child, null, null);
                return _affiche_AvecProgression_Annulable_AvecResult(form, mainManager, (long)res.AsyncState, titre, false, true, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Counts the main elements of a file before an import, without a progress bar and
            /// without cancel. The result carries both the errors and the count.
            /// </summary>
            internal static ResultatAsync GetMainElementsCount_Local(string titre, PaieForm form, string fileName)
            {
                MakeTraitementAsync makeTraitement = new _makeGetMainElementsCount(fileName);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }
            #endregion

            #region Méthodes classe

            /// <summary>
            /// Local job holding only the file name, which is read when the job runs.
            /// </summary>
            private class _makeGetMainElementsCount : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly string _fileName;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();
                    // GetMainElementsCount receives erreurs by value, not by ref. Anything it
                    // records goes into this same container instance, which is then packed with
                    // the count.
                    int nbElements = ImportHelper.GetMainElementsCount(_fileName, erreurs, (byte)ThreadOperationCancelEnum.Child);
                    return ResultatAsync.GetMainElementsCount_SetResultat(erreurs, nbElements);
                }

                #endregion

                #region Constructeur

                public _makeGetMainElementsCount(string fileName)
                    : base("ImportNbElements")
                {
                    _fileName = fileName;
                }

                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Orchestra setup. Both wrappers run local jobs under a dialog with no progress bar and no
        /// cancel.
        /// </summary>
        internal static class Orchestra
        {
            #region Méthodes Orchestra Serveur

            /// <summary>
            /// Registers a folder by name and path. The result carries the Orchestra id returned by
            /// the registration.
            /// </summary>
            internal static ResultatAsync CreationDossier_Serveur_SansProgression(string titre, PaieForm form, string nomDossier,
                string cheminDossier)
            {
                MakeTraitementAsync makeTraitement = new _makeCreationDossier(nomDossier, cheminDossier);
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, ResultatAsync.MakeEmpty()) as ResultatAsync;
            }

            /// <summary>
            /// Runs PaieDesktopManager.CreateOrchestra as a local job and casts its result to
            /// UbiErrorContainer, or returns an empty one on a non-OK close.
            /// </summary>
            internal static UbiErrorContainer CreationOrchestra_Serveur_SansProgression(string titre, PaieForm form)
            {
                MakeTraitementAsync makeTraitement = new _makeCreationOrchestra();
                return _local_affiche_SansProgression_NonAnnulable_AvecResult(form, makeTraitement, titre, new UbiErrorContainer()) as UbiErrorContainer;
            }
            #endregion

            #region Méthodes classe

            /// <summary>
            /// Registers a declarations folder through the current Orchestra main manager, which
            /// must already exist when the job runs.
            /// </summary>
            private class _makeCreationDossier : MakeTraitementAsync
            {
                #region Déclarations internes

                private readonly string _nomDossier;
                private readonly string _cheminDossier;

                #endregion

                #region MakeTraitement

                protected override object DoJob()
                {
                    var erreurs = new UbiErrorContainer();

                    // The schema name and brand come from PaieSettings when the job runs. The call
                    // goes through the static CurrentOrchestraMainManager rather than a manager
                    // passed in.
                    var idOrchestra = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.InscriptionDeclarationsSociales(_nomDossier, _cheminDossier,
                        PaieSettings.SchemaName, PaieSettings.Marque);

                    return ResultatAsync.CreationDossier_SetResultat(erreurs, idOrchestra);
                }

                #endregion

                #region Constructeur

                public _makeCreationDossier(string nomDossier, string cheminDossier)
                    : base("CreationDossier")
                {
                    _nomDossier = nomDossier;
                    _cheminDossier = cheminDossier;
                }

                #endregion
            }

            /// <summary>
            /// Job with no inputs: it only calls PaieDesktopManager.CreateOrchestra.
            /// </summary>
            private class _makeCreationOrchestra : MakeTraitementAsync
            {
                #region MakeTraitement

                protected override object DoJob()
                {
                    // Whatever CreateOrchestra returns becomes the job's result, and the wrapper's
                    // "as" cast turns any non-container result into null.
                    return PaieDesktopManager.CreateOrchestra();
                }

                #endregion

                #region Constructeur

                public _makeCreationOrchestra()
                    : base("CreationOrchestra")
                {

                }

                #endregion
            }
            #endregion
        }
    }
}
