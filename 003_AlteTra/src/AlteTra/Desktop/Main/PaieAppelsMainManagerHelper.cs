/*
 * Wraps the desktop's payroll declaration actions in one shared routine: payroll-file import,
 * DADSU, DSN, DTS-MSA, CICE, folder deletions and purges, and Orchestra creation. Each action
 * records a start time and may first check that the form can close or ask for confirmation. It
 * then runs the work through PaieAppelsAsynchronesHelper or a manager, shows the collected
 * UbiErrorContainer through PaieErreursPage, and ends with ShowTime. Most actions catch exceptions
 * from the work and add their message to the error container, so the error page reports the
 * failure instead of the exception escaping. The payroll import first streams the file to the
 * declarations manager in numbered blocks under one generated transfer id, and only then asks for
 * the import of that transfer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Sage.Common.Tools.Configuration;
using AlteTra.Desktop.Forms.DADSU.Import;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Orchestra.Model.Administration;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using Valdera.Kernel.Meta;
using Blocage = AlteTra.Model.Declarations.DeclarationsHelper.Blocage;
using AlteTra.Orchestra.Velnefen.Administration;

namespace AlteTra.Desktop.Main
{
    internal static class PaieAppelsMainManagerHelper
    {
        /// <summary>
        /// Diagnostic popup that measures an operation. The caller captures debut before the work
        /// and calls this afterwards, so the shown duration covers everything between the two
        /// points, including any dialogs shown in between.
        /// </summary>
        public static void ShowTime(PaieForm form, string titre, DateTime debut, IPaieMainManager mainManager = null)
        {
            // Nothing is displayed unless the ShowTime configuration key is true, and the key
            // defaults to false. The message gives the title, the elapsed time,
            // SbfCacheConfigContainer.QueryChunkSize, DADSUPaie_Old.Decoupage and
            // DADSUPaie_Old.SeuilDecoupage. When mainManager is null, as many callers here pass,
            // the Découpage field reads "inconnu" and Decoupage is not called.
            if (SctConfiguration.GetBooleanValue("ShowTime", false))
                PaieMessageBoxHelper.PaieMessageBox(form, String.Format("{0}\r\nDurée = {1}, Select Top {2}, Découpage = {3}, Seuil = {4}",
                                                                        titre, DateTime.Now - debut, Valdera.Kernel.Meta.SbfCacheConfigContainer.QueryChunkSize,
                                                                        mainManager != null ? DADSUPaie_Old.Decoupage(mainManager).ToString() : "inconnu",
                                                                        DADSUPaie_Old.SeuilDecoupage));
        }

        #region Méthodes complex d'invocation du Main Manager

        #region Méthodes d'invocatation de [Orchestra]

        /// <summary>
        /// Entry point for creating Orchestra, either through the progress helper when a form is
        /// available or directly through PaieDesktopManager when there is none.
        /// </summary>
        internal static class Orchestra
        {
            /// <summary>
            /// Returns true when PaieErreursPage.ShowErrorsModal returns false for the collected
            /// errors, and false otherwise. Both branches show their errors modally under the same
            /// title, so the caller gets the same result shape whichever path ran.
            /// </summary>
            public static bool DoCreationOrchestra(PaieForm owner)
            {
                UbiErrorContainer errors;
                // With an owner form, creation goes through the helper variant that takes a form,
                // so the form can own whatever that helper displays.
                if (owner != null)
                {
                    errors = PaieAppelsAsynchronesHelper.Orchestra.CreationOrchestra_Serveur_SansProgression("Création d'orchestra.", owner);
                    return !PaieErreursPage.ShowErrorsModal("Création d'orchestra", errors, owner);
                }

                // Without an owner there is no form to attach anything to, so
                // PaieDesktopManager.CreateOrchestra is called directly and the error dialog is
                // shown with a null owner.
                errors = PaieDesktopManager.CreateOrchestra();
                return !PaieErreursPage.ShowErrorsModal("Création d'orchestra", errors, null);
            }
        }
        #endregion

        #region Méthodes d'invocatation de [Import]

        /// <summary>
        /// Payroll flux import: _importer does the block transfer and the import request, and
        /// ImportFluxPaie wraps it with file checks, error display, timing and the optional report
        /// popup.
        /// </summary>
        internal static class Imports
        {
            /// <summary>
            /// Small immutable pair that lets _importer hand back both the error container and the
            /// textual report in one return value.
            /// </summary>
            private class _importResult
            {
                /// <summary>
                /// Errors gathered while counting elements or importing. This may be the container
                /// returned by the count step when the import stops early.
                /// </summary>
                public readonly UbiErrorContainer ErrorContainer;
                /// <summary>
                /// Import report text. It stays null when the file had no main element, because the
                /// import step never runs in that case.
                /// </summary>
                public readonly string Rapport;

                public _importResult(UbiErrorContainer errorContainer, string rapport)
                {
                    ErrorContainer = errorContainer;
                    Rapport = rapport;
                }
            }

            /// <summary>
            ///  Import du flux de paie
            /// </summary>
            private static _importResult _importer(string titre, PaieForm form, IPaieMainManager mainManager, string fileName,
                                                     TypeDeclarationEnum? typeDeclaration = null, bool? dsnPASRAU = false, short? natureDeclaration = null,
                                                     bool rapportDetaille = false)
            {
                // This starting container is replaced by the one the count step returns through
                // its out parameter.
                UbiErrorContainer errors = new UbiErrorContainer();
                string rapport = null;

                // Count of main elements in the file, computed locally on the client before
                // anything is sent. It sizes the progress of the later import call.
                int mainElementsCount;
                PaieOutils.AffichageProgression.ResultatAsync.GetMainElementsCount_GetResultat(
                    PaieAppelsAsynchronesHelper.Import.GetMainElementsCount_Local(titre, form, fileName), out errors, out mainElementsCount);
                // A file with zero main elements, or a failed count that yields less than 1, ends
                // the import here: no block is transferred and the count step's errors are
                // returned with a null report.
                if (mainElementsCount < 1)
                    return new _importResult(errors, rapport);

                // Block size in bytes, configured in kilobytes. For example a TransfertXMLSizeBloc
                // of 64 gives 64 × 1024 = 65536 bytes per block.
                int intBlockSize = PaieSettings.TransfertXMLSizeBloc * 1024;
                // A fresh id per import lets the manager group the blocks sent by
                // TransfererDonnees into a single transfer. The same id is later handed to the
                // import call so that it finds the transferred data.
                var idTransfert = Guid.NewGuid().ToString();

                UbiLog.Debug("Emission idTransfert = " + idTransfert);

                // The file is opened read-only and is closed by the using block as soon as the
                // last block is sent, before the import itself starts.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    int blockCount = 0;
                    // Total number of blocks, rounded up so that a trailing partial block counts.
                    // For example a 150000-byte file with 65536-byte blocks gives 150000 / 65536 ≈
                    // 2.29, rounded up to 3 blocks: two full ones and one of 18928 bytes.
                    long maxBlock = (int)Math.Ceiling(fs.Length / (double)intBlockSize);

                    UbiLog.Debug(String.Format("Emission blockSize = {0}", intBlockSize));
                    UbiLog.Debug(String.Format("Emission blockCount =  {0}", maxBlock));

                    //gestion du dernier bloc
                    byte[] bytesBlock = null;
                    // A file smaller than one block gets a buffer of exactly its length, so a
                    // single short block is read and sent without resizing.
                    if (fs.Length < intBlockSize)
                        bytesBlock = new byte[fs.Length];
                    else
                        bytesBlock = new byte[intBlockSize];

                    // Reading starts from offset zero so that block 1 always holds the start of
                    // the file.
                    fs.Seek(0, SeekOrigin.Begin);
                    // Read returns the number of bytes actually read. A result of 0 at end of file
                    // stops the loop, so an empty file sends no block at all.
                    int nLen = fs.Read(bytesBlock, 0, bytesBlock.Length);
                    // Each pass sends the buffer just read and then reads the next one. Block
                    // numbers start at 1 and go up by one per pass, and each is sent together with
                    // the maxBlock total.
                    while (nLen > 0)
                    {
                        blockCount++;

                        UbiLog.Debug(String.Format("Emission blockCount =  envoi du bloc {0}", maxBlock));
                        // When a read fills less than the buffer, which happens on the last block,
                        // the array is shrunk to the bytes read. This keeps trailing zero bytes
                        // out of the transferred data. In the 150000-byte example the third buffer
                        // is cut from 65536 to 18928 bytes.
                        if (nLen < bytesBlock.Length)
                            Array.Resize(ref bytesBlock, nLen);
                        // Sends one block with its position and the total, tagged with the
                        // transfer id shared by every block of this file.
                        mainManager.DeclarationsManager.TransfererDonnees(idTransfert, bytesBlock, blockCount, maxBlock);
                        // A new buffer is allocated for each read, so the array handed to
                        // TransfererDonnees is not refilled by the next read.
                        bytesBlock = new byte[intBlockSize];
                        nLen = fs.Read(bytesBlock, 0, bytesBlock.Length);
                    }

                    UbiLog.Debug("Emission : Fin de transfert");
                }

                UbiLog.Debug("Emission : Avant import du fichier");
                bool bOK;
                // The import request runs with a progress display and gets the transfer id instead
                // of the file name, so the import works on the blocks already sent. The element
                // count sizes the progress. The payroll software brand from PaieDirectHelper, the
                // declaration filters and the detailed-report flag are passed along. The result
                // yields errors, the report text and a success flag.
                PaieOutils.AffichageProgression.ResultatAsync.ImportFile_GetResultat(
                    PaieAppelsAsynchronesHelper.Import.ImportFile_Serveur_AvecProgression(titre, form, mainManager, idTransfert, typeDeclaration, dsnPASRAU,
                                                                                          natureDeclaration, mainElementsCount, rapportDetaille,
                                                                                          PaieDirectHelper.GetInfosLogicielPaie().MarqueLogicielPaie),
                    out errors, out rapport, out bOK);

                UbiLog.Debug("Emission : Après import du fichier");

                // On success the errors and report are handed back. When the success flag is false
                // an exception is thrown with the report appended to its message, so the caller
                // receives the report text inside the exception rather than through Rapport.
                if (bOK)
                    return new _importResult(errors, rapport);
                else
                    throw new Exception("Une erreur s'est produite lors du transfert des données : " + rapport);
            }

            /// <summary>
            /// Returns true only when PaieErreursPage.ShowErrors returns false for the import's
            /// errors; a missing file also returns false. The report text comes back through the
            /// out parameter whether or not it is displayed here.
            /// </summary>
            public static bool ImportFluxPaie(PaieForm form, IPaieMainManager mainManager, string fileName,
                                                TypeDeclarationEnum? typeDeclaration, bool? dsnPASRAU, short? natureDeclaration,
                                                bool afficheRapport, out string rapport,
                                                bool rapportDetaille)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;
                rapport = null;

                UbiErrorContainer errors = new UbiErrorContainer();

                // An empty name or a path that does not exist ends the call before any transfer.
                // It only writes a debug log line and shows no error to the user.
                if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                {
                    UbiLog.Debug("Fichier import absent : " + fileName);
                    return false;
                }

                // Any exception from the transfer or the import, including the one thrown when the
                // import reports failure, is caught. Its message becomes the only error shown,
                // because the catch adds it to the container created above.
                try
                {
                    _importResult results = _importer("Synchronisation des données de paie.", form, mainManager, fileName, typeDeclaration,
                                                      dsnPASRAU, natureDeclaration, rapportDetaille);
                    errors = results.ErrorContainer;
                    rapport = results.Rapport;
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // Runs in finally, so the error page is shown whether _importer returned
                    // normally or threw. setFocus stays false whenever ShowErrors returns true.
                    if (!PaieErreursPage.ShowErrors("Synchronisation des données de paie", errors, form))
                        setFocus = true;
                }

                // Passes the manager so that the timing popup, when enabled, can show its
                // Découpage value.
                ShowTime(form, "Synchronisation des données paie", debut, mainManager);

                // The report popup needs three things: the brand is not CFONB, the caller asked
                // for the report, and a non-empty report came back. After an exception the report
                // is still null, so nothing is shown.
                if (PaieSettings.Marque != TypeMarque.CFONB && afficheRapport && !string.IsNullOrEmpty(rapport))
                    PaieMessagePage.Show("Synchronisation des données de paie", rapport, form);

                return setFocus;
            }
        }
        #endregion

        #region Méthodes d'invocatation de [DADSU]

        /// <summary>
        /// DADSU operations. They fall into two groups: client-side work on a loaded
        /// DADSUPaieManager, whose helper calls end in _Local, and stored-declaration work
        /// addressed by id through IPaieMainManager, whose helper calls end in _Serveur.
        /// </summary>
        internal static class DADSU
        {
            #region ChargerDADSUClient

            /// <summary>
            /// Loads with a caller-chosen progress message. This overload never repairs duplicates
            /// and never loads for sending, because both flags are passed as false.
            /// </summary>
            public static DADSUPaieManager ChargerDADSUClient(PaieForm form, IDADSU dadsu,
                                                                MessageDADSU message,
                                                                String messageChargement,
                                                                Blocage blocage)
            {
                return _chargerDADSUClient(form, dadsu, message, messageChargement, false, false, blocage);
            }

            /// <summary>
            /// Loads with the duplicate-repair and for-sending options. The message is passed as
            /// null, so the default loading text is shown.
            /// </summary>
            public static DADSUPaieManager ChargerDADSUClient(PaieForm form, IDADSU dadsu,
                                                                MessageDADSU message,
                                                                bool reparationDoublons, bool pourEnvoi,
                                                                Blocage blocage)
            {
                return _chargerDADSUClient(form, dadsu, message, null, reparationDoublons, pourEnvoi, blocage);
            }

            /// <summary>
            /// Shared loader behind both overloads. It returns the DADSUPaieManager read from the
            /// async result, which is null when the result does not supply one. No error page is
            /// shown here.
            /// </summary>
            private static DADSUPaieManager _chargerDADSUClient(PaieForm form, IDADSU dadsu,
                                                                MessageDADSU message,
                                                                String messageChargement,
                                                                bool reparationDoublons, bool pourEnvoi,
                                                                Blocage blocage)
            {
                UbiErrorContainer errors = new UbiErrorContainer();
                DateTime debut = DateTime.Now;

                DADSUPaieManager dadsuPaieManager = null;
                // An empty or null messageChargement falls back to the fixed loading text. The
                // local helper runs the load, and ChargerDADSU_GetResult then reads the errors and
                // the manager out of its result.
                PaieOutils.AffichageProgression.ResultatAsync.ChargerDADSU_GetResult(
                    PaieAppelsAsynchronesHelper.DADSU.ChargerDADSUClient_Local(
                        String.IsNullOrEmpty(messageChargement) ? "Chargement de la déclaration." : messageChargement,
                        form, dadsu, message, reparationDoublons, pourEnvoi), out errors, out dadsuPaieManager);

                // Timing reads the main manager from the declaration itself, so dadsu must be
                // non-null here even though the method has no separate manager argument.
                ShowTime(form, "Chargement", debut, dadsu.MainManager);
                return dadsuPaieManager;
            }

            #endregion

            /// <summary>
            /// Saves the client-side declaration held by dadsuPaieManager. Returns true only when
            /// ShowErrors returns false. The timing popup gets no manager and so shows "inconnu".
            /// </summary>
            public static bool EnregistrerDADSUClient(PaieForm form, DADSUPaieManager dadsuPaieManager)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                UbiErrorContainer errors = new UbiErrorContainer();

                // An exception during saving becomes a single error message instead of escaping to
                // the caller.
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DADSU.EnregistrerDADSUClient_Local("Enregistrement de la déclaration.", form, dadsuPaieManager);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // The error page is shown in finally, after either a normal return or a caught
                    // exception.
                    if (!PaieErreursPage.ShowErrors("Enregistrement de la déclaration", errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Enregistrement", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Deletes several stored DADSU declarations by id and returns the error container, so
            /// the caller can inspect the outcome itself. No boolean focus flag is returned.
            /// </summary>
            public static UbiErrorContainer SupprimerDADSUs(PaieForm form, IPaieMainManager mainManager,
                                                      List<Guid> idsDADSU)
            {
                DateTime debut = DateTime.Now;

                // One id gives the singular title and two or more give the plural one. An empty
                // list also counts as singular. The same flag tells the helper which wording to
                // use.
                bool plurielSupprimer = idsDADSU.Count > 1;
                String messageSupprimer = plurielSupprimer ? "Suppression des déclarations" : "Suppression de la déclaration.";

                UbiErrorContainer errors = new UbiErrorContainer();

                try
                {
                    errors = PaieAppelsAsynchronesHelper.DADSU.SupprimerDADSUs_Serveur_AvecProgression(messageSupprimer, plurielSupprimer, form, mainManager, idsDADSU);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // The return value of ShowErrors is not used; the errors are returned to the
                    // caller instead.
                    PaieErreursPage.ShowErrors(messageSupprimer, errors, form);
                }

                ShowTime(form, "Suppression", debut, null);
                return errors;
            }

            #region RegenererDADSU

            /// <summary>
            /// Générer une DADSU par le monde des calculs DADSU
            /// </summary>
            public static bool RegenererDADSU(PaieForm form, IPaieMainManager mainManager, IDADSU dadsu,
                                       bool suiteCreation, bool modeMultiDeclarations, Blocage blocage)
            {
                // Regenerates a DADSU through the DADSU calculation side. The order is fixed: an
                // optional setup dialog, the deposit-reason check, the optional confirmation, the
                // regeneration, then the error page. Returns true only when the regeneration ran
                // and ShowErrors returned false.
                bool setFocus = false;
                // A declaration that has never been initialised counts as a first generation. This
                // changes both the confirmation text and whether CFONB is asked at all.
                bool premiereGeneration = !dadsu.Initialisee;

                // A confirmation is only considered for a single, user-triggered regeneration, not
                // during a multi-declaration run or right after creation.
                bool demandeConfirmation = !modeMultiDeclarations && !suiteCreation;
                // A CreationCAV07R11 declaration regenerated by hand opens the CreationDADSU_AED
                // setup dialog first, under the same single, user-triggered conditions.
                bool lancementParametrage = dadsu.Message == MessageDADSU.CreationCAV07R11 && !modeMultiDeclarations && !suiteCreation;

                // Whether to actually prompt. The setup dialog replaces the prompt, and a first
                // generation under the CFONB brand is not asked. Example: an initialised
                // declaration, not CreationCAV07R11, regenerated by hand, gives true. The same
                // call on a never-initialised declaration with the CFONB brand gives false.
                bool _demandeMessageConfirmation = demandeConfirmation && !lancementParametrage &&
                                                   (!premiereGeneration || PaieSettings.Marque != TypeMarque.CFONB);

                // A first generation has nothing to lose, so only regenerations warn that the
                // user's changes will be lost.
                string messageConfirmation = premiereGeneration
                                                 ? "Confirmez-vous la génération de la déclaration ?"
                                                 : "Confirmez-vous la génération de la déclaration ?\r\nVos modifications seront perdues.";

                // The setup dialog is modal, and any result other than OK ends the method with
                // false before any timing or regeneration.
                if (lancementParametrage)
                {
                    Form creationDADSU = new CreationDADSU_AED(form, dadsu);
                    creationDADSU.ShowDialog();

                    if (creationDADSU.DialogResult != DialogResult.OK)
                        return setFocus;
                }

                // ContinueSiMotifDepotEX can stop the operation for the declaration's deposit
                // reason. Returning here skips the timing popup as well.
                if (!SaisieDADSUHelper.ContinueSiMotifDepotEX(dadsu.MotifDepot, form))
                    return setFocus;

                // The timer starts only after the setup dialog and the deposit-reason check, so
                // those are not counted in the measured duration.
                DateTime debut = DateTime.Now;

                // Either no prompt is required or the user pressed OK. Cancelling skips the
                // regeneration but still reaches ShowTime and returns false.
                if (!_demandeMessageConfirmation ||
                    PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, messageConfirmation) == DialogResult.OK)
                {
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        // The regeneration is addressed by the declaration's InstanceId through
                        // the main manager. It does not use any loaded client-side copy.
                        errors = PaieAppelsAsynchronesHelper.DADSU.Regenerer_Serveur_AvecProgression("Génération de la déclaration.", form, mainManager, dadsu.InstanceId);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors("Génération de la déclaration", errors, form))
                            setFocus = true;
                    }
                }

                // This also runs after a cancelled confirmation, in which case the measured time
                // is only the wait on the dialog.
                ShowTime(form, "Génération", debut, mainManager);
                return setFocus;
            }
            #endregion

            #region Import V08R10

            /// <summary>
            /// Builds a DADSU from a file of an earlier format, with v08R10 passed through to the
            /// helper. The new declaration's id comes back through idDadsu, which stays Guid.Empty
            /// when nothing was produced.
            /// </summary>
            public static bool RegenererDADSUVersionPrecedente(bool v08R10, PaieForm form, IPaieMainManager mainManager, String fileName, out Guid idDadsu)
            {
                bool setFocus = false;
                idDadsu = Guid.Empty;

                DateTime debut = DateTime.Now;

                const string _messageOpération = "Génération de la déclaration.";
                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    string uncFilename;
                    // The path is converted to its UNC form when possible. An empty UNC result
                    // falls back to the path as given, so local paths still work.
                    PaieNetworkHelper.GetUNCName(fileName, out uncFilename);
                    // AvecGuid_GetResult reads both the errors and the new declaration id out of
                    // the helper's result.
                    PaieOutils.AffichageProgression.ResultatAsync.AvecGuid_GetResult(
                            PaieAppelsAsynchronesHelper.DADSU.RegenererDADSUVersionPrecedente_Serveur_SansProgression(
                                    _messageOpération, form, mainManager, v08R10, String.IsNullOrEmpty(uncFilename) ? fileName : uncFilename), out errors, out idDadsu);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // setFocus is set directly from the error page result, so it is true when
                    // ShowErrors returns false.
                    setFocus = !PaieErreursPage.ShowErrors(_messageOpération, errors, form);
                }

                ShowTime(form, "Import V08R10", debut, mainManager);
                // Success also needs a real id. Example: no errors shown but Guid.Empty returned
                // still gives false.
                return setFocus && idDadsu != Guid.Empty;
            }

            /// <summary>
            /// Same steps as RegenererDADSUVersionPrecedente: UNC fallback, id through
            /// AvecGuid_GetResult, and success only with no errors shown and a non-empty id. The
            /// difference is that it calls the helper dedicated to V08R10 files, without the
            /// version flag.
            /// </summary>
            public static bool RegenererDADSU_V08R10(PaieForm form, IPaieMainManager mainManager, string fileName, out Guid idDadsu)
            {
                bool setFocus = false;
                idDadsu = Guid.Empty;

                DateTime debut = DateTime.Now;

                const string _messageOpération = "Génération de la déclaration.";
                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    string uncFilename;
                    PaieNetworkHelper.GetUNCName(fileName, out uncFilename);
                    PaieOutils.AffichageProgression.ResultatAsync.AvecGuid_GetResult(
                            PaieAppelsAsynchronesHelper.DADSU.RegenererDADSU_V08R10_Serveur_SansProgression(
                                    _messageOpération, form, mainManager,
                                    String.IsNullOrEmpty(uncFilename) ? fileName : uncFilename), out errors, out idDadsu);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    setFocus = !PaieErreursPage.ShowErrors(_messageOpération, errors, form);
                }

                ShowTime(form, "Import V08R10", debut, mainManager);
                return setFocus && idDadsu != Guid.Empty;
            }
            #endregion

            #region ActualiserDADSU

            /// <summary>
            /// Refreshes a stored DADSU from payroll data for the whole declaration. The helper
            /// gets a null employee list, which the per-employee overload below fills with explicit
            /// ids.
            /// </summary>
            public static bool ActualiserDADSU(PaieForm form, IPaieMainManager mainManager, Guid idDADSUStockee, string motifDepot, Blocage blocage)
            {
                // When the form refuses to close, the method returns false at once, with no
                // prompt, no timing and no refresh.
                if (!form.AllowClose())
                    return false;

                DateTime debut = DateTime.Now;
                bool setFocus = false;

                // Same deposit-reason gate as regeneration. Stopping here also skips the timing
                // popup.
                if (!SaisieDADSUHelper.ContinueSiMotifDepotEX(motifDepot, form))
                    return setFocus;

                // The prompt says that payroll data is re-read while the user's edits are kept.
                // Only OK runs the refresh; any other answer leaves setFocus false.
                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, "Confirmez-vous l'actualisation de la déclaration ?\r\nLes données fournies par la paie seront relues mais vos modifications ne seront pas perdues.") == DialogResult.OK)
                {
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        // The null last argument is what separates this whole-declaration refresh
                        // from the per-employee overload.
                        errors = PaieAppelsAsynchronesHelper.DADSU.ActualiserDADSU_Serveur_AvecProgression("Actualisation de la déclaration.", form, mainManager, idDADSUStockee, null);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors("Actualisation de la déclaration", errors, form))
                            setFocus = true;
                    }
                }

                ShowTime(form, "Actualisation", debut, mainManager);
                return setFocus;
            }

            /// <summary>
            /// Refreshes a stored DADSU for the given employee ids only. Unlike the other overload
            /// it does not check whether the form can close and asks for no confirmation before
            /// running.
            /// </summary>
            public static bool ActualiserDADSU(PaieForm form, IPaieMainManager mainManager, IDADSU dadsuStockee, Guid[] idSalaries, Blocage blocage)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                    // An exception from the refresh becomes an error message, and the error page
                    // follows in finally.
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.DADSU.ActualiserDADSU_Serveur_AvecProgression("Actualisation de la déclaration.", form, mainManager, dadsuStockee.InstanceId, idSalaries);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors("Actualisation de la déclaration", errors, form))
                            setFocus = true;
                    }

                ShowTime(form, "Actualisation Salarié", debut, mainManager);

                // The follow-up notice appears only after a refresh with nothing shown by
                // ShowErrors, and not for CreationCAV07R11 declarations. idSalaries must be
                // non-null when the notice is built, because its length is read outside the try
                // block.
                if (setFocus && dadsuStockee.Message != MessageDADSU.CreationCAV07R11)
                {
                    // Fewer than two ids gives the singular text. Example: one id gives "Le
                    // salarié a été modifié.", and three give the plural. An empty array also gets
                    // the singular text.
                    string _message = idSalaries.GetLength(0) < 2
                                          ? "Le salarié a été modifié."
                                          : "Les salariés ont été modifiés.";

                    // The advice depends on PaieSettings.Autorise_Actualiser. When it is set, the
                    // user is invited to run an amount recalculation; otherwise they are asked to
                    // check the establishment amounts.
                    if (PaieSettings.Autorise_Actualiser)
                        _message += " Nous vous invitons à lancer un recalcul des montants pour la mise à jour des montants des établissements.";
                    else
                        _message += " Veuillez vérifier les montants des établissements.";

                    PaieMessageBoxHelper.PaieMessageBox(null, _message);
                }

                return setFocus;
            }
            #endregion

            #region RecalculMontantsDADSU

            /// <summary>
            /// Recalculates the amounts of a stored DADSU after the close check and a confirmation.
            /// Returns true only when the recalculation ran and ShowErrors returned false.
            /// </summary>
            public static bool RecalculMontantsDADSU(PaieForm form, IPaieMainManager mainManager, Guid idDADSUStockee, Blocage blocage)
            {
                if (!form.AllowClose())
                    return false;

                DateTime debut = DateTime.Now;
                bool setFocus = false;

                // Cancelling returns false without showing the timing popup, because ShowTime sits
                // inside this branch.
                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, "Confirmez-vous le recalcul des montants ?") == DialogResult.OK)
                {
                    string _message = "Recalcul des montants";
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.DADSU.RecalculMontantsDADSU_Serveur_AvecProgression(_message, form, mainManager, idDADSUStockee);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors(_message, errors, form))
                            setFocus = true;
                    }

                    // Timing is reported only for a recalculation that actually ran, unlike most
                    // methods here, which time the cancelled case as well.
                    ShowTime(form, "Recalcul des montants", debut, mainManager);
                }
                return setFocus;
            }
            #endregion

            #region AnnuleEtReremplaceDADSU

            /// <summary>
            /// Creates a cancel-and-replace declaration from a stored DADSU. Returns the new
            /// declaration's id, or null when the user cancels or when ShowErrors returns true.
            /// </summary>
            public static Guid? AnnuleEtRemplaceDADSU(PaieForm form, IPaieMainManager mainManager, Guid idDADSUStockee, Blocage blocage)
            {
                DateTime debut = DateTime.Now;
                Guid? newIdDADSUStockee = null;

                const string messageConfirmation = "Confirmez-vous la création d'une déclaration \"Annule et remplace\" pour cette déclaration ?";
                const string _message = "Génération de la déclaration \"Annule et remplace\".";
                // Nothing is created unless the user confirms. Timing is still shown after a
                // cancel.
                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, messageConfirmation) == DialogResult.OK)
                {
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        // The new id arrives through AvecNullableGuid_GetResult, so the helper
                        // itself can report having produced no id.
                        PaieOutils.AffichageProgression.ResultatAsync.AvecNullableGuid_GetResult(
                            PaieAppelsAsynchronesHelper.DADSU.AnnuleEtRemplaceDADSU_Serveur_SansProgression(_message, form, mainManager, idDADSUStockee), out errors,
                            out newIdDADSUStockee);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        // When ShowErrors returns true, any id received is dropped, so callers
                        // never see an id together with errors that were shown.
                        if (PaieErreursPage.ShowErrors(_message, errors, form))
                            newIdDADSUStockee = null;
                    }
                }

                ShowTime(form, "Annule et remplace", debut, mainManager);
                // Null is the single signal for cancelled, failed or shown errors; callers cannot
                // tell these cases apart from the return value.
                return newIdDADSUStockee;
            }
            #endregion

            #region AnnuleDADSU

            /// <summary>
            /// Same flow as AnnuleEtRemplaceDADSU, but it asks for a cancel-only declaration. It
            /// returns the new id, or null when the user cancels or ShowErrors returns true.
            /// </summary>
            public static Guid? AnnuleDADSU(PaieForm form, IPaieMainManager mainManager, Guid idDADSUStockee, Blocage blocage)
            {
                DateTime debut = DateTime.Now;
                Guid? newIdDADSUStockee = null;

                const string messageConfirmation = "Confirmez-vous la création d'une déclaration \"Annule\" pour cette déclaration ?";
                const string _message = "Génération de la déclaration \"Annule\".";
                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, messageConfirmation) == DialogResult.OK)
                {
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        PaieOutils.AffichageProgression.ResultatAsync.AvecNullableGuid_GetResult(
                            PaieAppelsAsynchronesHelper.DADSU.AnnuleDADSU_Serveur_SansProgression(_message, form, mainManager, idDADSUStockee), out errors,
                            out newIdDADSUStockee);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (PaieErreursPage.ShowErrors(_message, errors, form))
                            newIdDADSUStockee = null;
                    }
                }

                ShowTime(form, "Annule", debut, mainManager);
                return newIdDADSUStockee;
            }
            #endregion

            #region ReinitialiserDADSUClient

            /// <summary>
            /// Resets the given fields of the loaded client declaration to the values supplied by
            /// payroll. With confirmMessage false the prompt is skipped. Returns true only when the
            /// reset ran and ShowErrors returned false.
            /// </summary>
            public static bool ReinitialiserDADSUClient(PaieForm form, DADSUPaieManager dadsuPaieManager,
                                                               ListeRubriquesBases rubriques,
                                                               bool confirmMessage)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                // The prompt warns that the zone will be replaced by the payroll value. Cancelling
                // leaves setFocus false but still shows the timing.
                if (!confirmMessage || PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, "Confirmez-vous la réinitialisation de cette zone ?\r\nElle sera remplacée par la donnée fournie par la paie.") == DialogResult.OK)
                {
                    UbiErrorContainer errors = new UbiErrorContainer();

                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.DADSU.ReinitialiserDADSUClient_Local("Réinitialisation de la déclaration.", form, dadsuPaieManager, rubriques);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors("Réinitialisation de la déclaration", errors, form))
                            setFocus = true;
                    }
                }

                ShowTime(form, "Réinitialisation", debut, null);
                return setFocus;
            }
            #endregion

            #region RemplacerDADSUClient

            /// <summary>
            /// Search-and-replace on one field number of the loaded client declaration, within the
            /// given group. Returns the number of fields changed, which is 0 when the user cancels.
            /// </summary>
            public static int RemplacerDADSUClient(PaieForm form, DADSUPaieManager dadsuPaieManager,
                                             RubriqueGroupe groupeEnCours, string numeroRubrique,
                                             string ancienneValeur, string nouvelleValeur, bool aucuneValeur)
            {
                UbiErrorContainer errors = new UbiErrorContainer();

                DateTime debut = DateTime.Now;
                int nbRubriquesTouchees = 0;

                // With aucuneValeur the prompt describes setting field numeroRubrique to
                // nouvelleValeur. Otherwise it describes replacing ancienneValeur by
                // nouvelleValeur in every field with that number.
                string _messageConfirmation = aucuneValeur
                                                   ? String.Format("Confirmez-vous la mise à jour de la rubrique {0} avec la valeur {1} ?",
                                                                                   numeroRubrique, nouvelleValeur)
                                                   : String.Format("Confirmez-vous le remplacement de la valeur \"{0}\" par la valeur \"{1}\"\r\npour toutes les rubriques {2} ?",
                                                                                   ancienneValeur, nouvelleValeur, numeroRubrique);
                // The prompt carries its own title, "Remplacement ...", unlike the other
                // confirmations here.
                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, _messageConfirmation, "Remplacement ...") == DialogResult.OK)
                {
                    try
                    {
                        PaieOutils.AffichageProgression.ResultatAsync.RemplacerDADSUClient_GetResult(
                            PaieAppelsAsynchronesHelper.DADSU.RemplacerDADSUClient_Local("Recherche et remplace.", form, dadsuPaieManager,
                                                                                         groupeEnCours, numeroRubrique, ancienneValeur, nouvelleValeur,
                                                                                         aucuneValeur), out errors, out nbRubriquesTouchees);

                        // The count picks the summary wording. Example: 0 gives "Aucune rubrique
                        // modifiée.", 1 the singular text, and 5 gives "5 rubriques modifiées.".
                        if (nbRubriquesTouchees == 0)
                            PaieMessageBoxHelper.PaieMessageBox(null, String.Format("Aucune rubrique modifiée.", nbRubriquesTouchees));
                        else if (nbRubriquesTouchees == 1)
                            PaieMessageBoxHelper.PaieMessageBox(null, "1 rubrique modifiée.");
                        else
                            PaieMessageBoxHelper.PaieMessageBox(null,
                                                                String.Format("{0} rubriques modifiées.", nbRubriquesTouchees));
                    }
                    catch
                    {
                    }
                }

                ShowTime(form, "Remplacement", debut, null);
                // An empty catch above means an exception leaves whatever count was already
                // assigned, starting from 0.
                return nbRubriquesTouchees;
            }
            #endregion

            #region GenererFlux

            /// <summary>
            /// Generates the DADSU output file and returns its name. It returns null when the form
            /// refuses to close or when generation throws before a name is assigned.
            /// </summary>
            public static String GenererFlux(PaieForm form, IPaieMainManager mainManager, Guid idDADSUStockee, bool reel, Blocage blocage)
            {
                // Returning null here skips the timing popup, and the caller gets the same null as
                // after a failed generation.
                if (!form.AllowClose())
                    return null;

                DateTime debut = DateTime.Now;
                string fileName = null;

                string _messageOpération = "Génération du flux";

                UbiErrorContainer errors = new UbiErrorContainer();

                try
                {
                    // The fifth argument is passed as null. reel is forwarded unchanged to the
                    // helper.
                    fileName = PaieAppelsAsynchronesHelper.DADSU.GenererFlux_Serveur_AvecProgression(_messageOpération, form, mainManager, idDADSUStockee, null, reel);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // The error page is always shown, but its result is ignored. The file name,
                    // possibly null, is what the caller receives.
                    PaieErreursPage.ShowErrors(_messageOpération, errors, form);
                }

                ShowTime(form, _messageOpération, debut, mainManager);
                return fileName;
            }
            #endregion

            #region ControlerDADSUClient

            /// <summary>
            /// Runs the checks on the loaded client declaration and returns the fields that were
            /// flagged, with error and warning counts through the out parameters. No error page is
            /// shown and exceptions are not caught here.
            /// </summary>
            public static ListeRubriquesBases Controler(PaieForm form, DADSUPaieManager dadsuPaieManager, out int nbErreurs, out int nbAvertissements)
            {
                UbiErrorContainer errors = new UbiErrorContainer();

                DateTime debut = DateTime.Now;
                ListeRubriquesBases listeRubriquesBases = null;
                // Both counters are set to zero before the call, so they already have a value when
                // the call below fills them.
                nbErreurs = 0;
                nbAvertissements = 0;

                // A single result read gives the errors, the flagged field list and both counters.
                PaieOutils.AffichageProgression.ResultatAsync.ControlerDADSUClient_GetResult(
                    PaieAppelsAsynchronesHelper.DADSU.ControlerDADSUClient_Local("Contrôle de la déclaration.", form, dadsuPaieManager), out errors, out listeRubriquesBases, out nbErreurs, out nbAvertissements);

                ShowTime(form, "Contrôle", debut, null);
                return listeRubriquesBases;
            }
            #endregion

            #region ImportCSV

            /// <summary>
            /// Opens the CSV import wizard modally for the chosen data type on a DADSU. Returns
            /// false without opening it when the form refuses to close, and otherwise returns the
            /// wizard's own result.
            /// </summary>
            public static bool ImportCSV(MainImportHelper.ClassToImport typeToImport, IDADSU dadsuStockee, DADSUPaieManager dadsuPaieManager, PaieForm form)
            {
                return !form.AllowClose() ? false : ImportWizard.AfficheModale(typeToImport, dadsuStockee, dadsuPaieManager, form);
            }
            #endregion

            #region GetInfosCalculValeurEtablissement

            /// <summary>
            /// Asks for how an establishment value is calculated over a date range for one nature.
            /// The value and the two element lists come back in the ref parameters, which the
            /// result read overwrites. Errors are read but not displayed here.
            /// </summary>
            public static void GetInfosCalculValeurEtablissement(PaieForm form, IPaieMainManager mainManager,
                                                          Guid idCalculDonnee,
                                                          Guid idDadsu, Guid idEtablissement, UbiDate dateDebut, UbiDate dateFin,
                                                          string nature, bool bulletinsCouvrentPeriode,
                                                          ref decimal valeur,
                                                          ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques,
                                                          ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables)
            {
                UbiErrorContainer errors = new UbiErrorContainer();

                DateTime debut = DateTime.Now;

                // The helper runs with a progress display. The ref variables are passed as out
                // arguments to the result reader, so their incoming values are never used.
                PaieOutils.AffichageProgression.ResultatAsync.GetInfosCalculValeurEtablissement_GetResultat(
                    PaieAppelsAsynchronesHelper.DADSU.GetInfosCalculValeurEtablissement_Serveur_AvecProgression(
                    "Calcul des montants établissement.",
                        form, mainManager, idCalculDonnee, idDadsu, idEtablissement, dateDebut, dateFin, nature,
                        bulletinsCouvrentPeriode), out errors, out valeur, out listeElementsCalculesRubriques, out listeElementsCalculesVariables);

                ShowTime(form, "Calcul des montants établissement", debut, mainManager);
            }
            #endregion
        }
        #endregion

        #region Méthodes d'invocatation de [DSN]

        /// <summary>
        /// DSN operations, following the same pattern as the DADSU group. Many of them work on
        /// lists of ids, with singular or plural messages chosen from the list size.
        /// </summary>
        internal static class DSN
        {
            #region ChargerDSNClient

            /// <summary>
            /// Public entry for loading a DSN. It forwards its arguments unchanged to the private
            /// loader.
            /// </summary>
            public static DSNPaieManager ChargerDSNClient(PaieForm form, IDSNAncetre dsn, bool pourEnvoi, Blocage blocage)
            {
                return _chargerDSNClient(form, dsn, pourEnvoi, blocage);
            }

            private static DSNPaieManager _chargerDSNClient(PaieForm form, IDSNAncetre dsn,
                                                                bool pourEnvoi,
                                                                Blocage blocage)
            {
                UbiErrorContainer errors = new UbiErrorContainer();
                DateTime debut = DateTime.Now;

                DSNPaieManager dsnPaieManager = null;
                // The async result is disposable, and this using block releases it once the errors
                // and the manager have been read from it.
                using (PaieOutils.AffichageProgression.ResultatAsync resultat =
                    PaieAppelsAsynchronesHelper.DSN.ChargerDSNClient_Local("Chargement de la déclaration.", form, dsn, pourEnvoi))
                {
                    // Gives back the loaded DSNPaieManager; as with the DADSU loader, errors are
                    // read but no error page is shown.
                    PaieOutils.AffichageProgression.ResultatAsync.ChargerDSN_GetResult(resultat, out errors, out dsnPaieManager);
                }

                ShowTime(form, "Chargement", debut, dsn.MainManager);
                return dsnPaieManager;
            }

            #endregion

            /// <summary>
            /// Saves the client-side DSN held by dsnPaieManager. Returns true only when ShowErrors
            /// returns false; exceptions become a single error message.
            /// </summary>
            public static bool EnregistrerDSNClient(PaieForm form, DSNPaieManager dsnPaieManager)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                UbiErrorContainer errors = new UbiErrorContainer();

                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.EnregistrerDSNClient_Local("Enregistrement de la déclaration.", form, dsnPaieManager);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors("Enregistrement de la déclaration", errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Enregistrement", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Deletes several stored DSN declarations by id and returns the error container
            /// itself.
            /// </summary>
            public static UbiErrorContainer SupprimerDSNs(PaieForm form, IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                DateTime debut = DateTime.Now;

                bool plurielSupprimer = idsDSN.Count > 1;
                String messageSupprimer = plurielSupprimer ? "Suppression des déclarations" : "Suppression de la déclaration.";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.SupprimerDSNs_Serveur_AvecProgression(messageSupprimer, plurielSupprimer, form, mainManager, idsDSN);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // Uses ShowErrorsAndWarnings, so the shown report can include warnings as well
                    // as errors. Its return value is not used.
                    PaieErreursPage.ShowErrorsAndWarnings(messageSupprimer, errors, form);
                }

                ShowTime(form, "Suppression", debut, null);
                return errors;
            }

            /// <summary>
            /// Deletes work-stoppage records by id. Returns true only when ShowErrors returns
            /// false; the wording and helper flag follow whether more than one id is given.
            /// </summary>
            public static bool SupprimerArretsTravail(PaieForm form, IPaieMainManager mainManager, List<Guid> idsArretTravail)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsArretTravail.Count > 1;
                String messageSupprimer = plurielSupprimer
                                              ? "Suppression des arrêts de travail"
                                              : "Suppression de l'arrêt de travail";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    // The plural flag goes to the helper along with the ids, matching the title
                    // chosen above.
                    errors = PaieAppelsAsynchronesHelper.DSN.SupprimerArretsTravailDSN_Serveur_AvecProgression(messageSupprimer, plurielSupprimer, form, mainManager, idsArretTravail);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // An empty or single-item list both give the singular title, because the
                    // plural needs a count above one.
                    if (!PaieErreursPage.ShowErrors(messageSupprimer, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Suppression", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Deletes variable-data seeding records by id, with the same singular or plural choice
            /// and the same focus result as the other deletions.
            /// </summary>
            public static bool SupprimerAmorcageDonneesVariables(PaieForm form, IPaieMainManager mainManager, List<Guid> idsAmorcageDonnees)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsAmorcageDonnees.Count > 1;
                String messageSupprimer = plurielSupprimer
                                              ? "Suppression des amorçages de données variables"
                                              : "Suppression de l'amorçage de données variables";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.SupprimerAmorcageDonneesDSN_Serveur_AvecProgression(messageSupprimer, plurielSupprimer, form, mainManager, idsAmorcageDonnees);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageSupprimer, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Suppression", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Deletes employee action records by id. Returns true only when ShowErrors returns
            /// false.
            /// </summary>
            public static bool SupprimerSalarieActions(PaieForm form, IPaieMainManager mainManager, List<Guid> idsSalarieActions)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                string messageSupprimer = idsSalarieActions.Count > 1
                                              ? "Suppression des Actions"
                                              : "Suppression de l'Action";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    // This call goes straight to DeclarationDSNManager rather than through
                    // PaieAppelsAsynchronesHelper. The same is true for the option and
                    // subscription deletions that follow.
                    errors = mainManager.DeclarationDSNManager.SupprimerSalarieActionsDSN(idsSalarieActions);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageSupprimer, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Suppression", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Deletes employee option records through DeclarationDSNManager directly, with a
            /// singular or plural title and the usual focus result.
            /// </summary>
            public static bool SupprimerSalarieOptions(PaieForm form, IPaieMainManager mainManager, List<Guid> idsSalarieOptions)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                string messageSupprimer = idsSalarieOptions.Count > 1
                                              ? "Suppression des Options"
                                              : "Suppression de l'Option";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = mainManager.DeclarationDSNManager.SupprimerSalarieOptionsDSN(idsSalarieOptions);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageSupprimer, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Suppression", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Deletes employee subscription-warrant records through DeclarationDSNManager
            /// directly, with the same title choice and focus result.
            /// </summary>
            public static bool SupprimerSalarieBonsSouscription(PaieForm form, IPaieMainManager mainManager, List<Guid> idsSalarieBonsSouscription)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                string messageSupprimer = idsSalarieBonsSouscription.Count > 1
                                              ? "Suppression des Bons de souscription"
                                              : "Suppression du Bon de souscription";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = mainManager.DeclarationDSNManager.SupprimerSalarieBonsSouscriptionDSN(idsSalarieBonsSouscription);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageSupprimer, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Suppression", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Deletes end-of-contract records by id through the progress helper, passing the
            /// plural flag along with the ids.
            /// </summary>
            public static bool SupprimerFinsContratsTravail(PaieForm form, IPaieMainManager mainManager, List<Guid> idsFinContratTravail)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsFinContratTravail.Count > 1;
                String messageSupprimer = plurielSupprimer
                                              ? "Suppression des fins de contrats de travail"
                                              : "Suppression de la fin de contrat de travail";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.SupprimerFinsContratsTravailDSN_Serveur_AvecProgression(messageSupprimer, plurielSupprimer, form, mainManager,
                                                                                                  idsFinContratTravail);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageSupprimer, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Suppression", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Deletes unemployment records by id through the progress helper; the result follows
            /// the ShowErrors outcome.
            /// </summary>
            public static bool SupprimerChomages(PaieForm form, IPaieMainManager mainManager, List<Guid> idsChomage)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsChomage.Count > 1;
                String messageSupprimer = plurielSupprimer ? "Suppression des chomages" : "Suppression du chomage";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.SupprimerChomagesDSN_Serveur_AvecProgression(messageSupprimer, plurielSupprimer, form, mainManager, idsChomage);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageSupprimer, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Suppression", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Archives stored DSN declarations by id. Returns true only when ShowErrorsAndWarnings
            /// returns false.
            /// </summary>
            public static bool ArchiverDSNs(PaieForm form, IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsDSN.Count > 1;
                string messageArchiver = plurielSupprimer ? "Archivage des déclarations" : "Archivage de la déclaration.";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.ArchiverDSNs_Serveur_AvecProgression(messageArchiver, plurielSupprimer, form, mainManager, idsDSN);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // Because warnings go through the same dialog, its result here covers both
                    // errors and warnings, unlike the deletions above, which use ShowErrors.
                    if (!PaieErreursPage.ShowErrorsAndWarnings(messageArchiver, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Archivage", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Excludes work-stoppage records. Inclusion and exclusion of stoppages, seedings,
            /// end-of-contract and unemployment records all follow this shape: choose the title
            /// from the count, call the matching helper with the plural flag, then show the errors.
            /// </summary>
            public static bool ExclureArretsTravail(PaieForm form, IPaieMainManager mainManager, List<Guid> idsArretTravail)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsArretTravail.Count > 1;
                String messageExclure = plurielSupprimer
                                            ? "Exclure des arrêts de travail"
                                            : "Exclure un l'arrêt de travail";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.ExclureArretsTravailDSN_Serveur_AvecProgression(messageExclure, plurielSupprimer, form, mainManager, idsArretTravail);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageExclure, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Exclure", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Includes work-stoppage records again, the counterpart of ExclureArretsTravail.
            /// </summary>
            public static bool InclureArretsTravail(PaieForm form, IPaieMainManager mainManager, List<Guid> idsArretTravail)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsArretTravail.Count > 1;
                String messageInclure = plurielSupprimer
                                            ? "Inclure des arrêts de travail"
                                            : "Inclure un l'arrêt de travail";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.InclureArretsTravailDSN_Serveur_AvecProgression(messageInclure, plurielSupprimer, form, mainManager, idsArretTravail);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageInclure, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Inclure", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Excludes variable-data seeding records by id.
            /// </summary>
            public static bool ExclureAmorcageDonnees(PaieForm form, IPaieMainManager mainManager, List<Guid> idsAmorcage)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsAmorcage.Count > 1;
                String messageExclure = plurielSupprimer
                                            ? "Exclure des amorçages de données variables"
                                            : "Exclure un amorcage de données variables";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.ExclureAmorcageDSN_Serveur_AvecProgression(messageExclure, plurielSupprimer, form, mainManager, idsAmorcage);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageExclure, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Exclure", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Includes variable-data seeding records by id, the counterpart of
            /// ExclureAmorcageDonnees.
            /// </summary>
            public static bool InclureAmorcageDonnees(PaieForm form, IPaieMainManager mainManager, List<Guid> idsAmorcage)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsAmorcage.Count > 1;
                String messageInclure = plurielSupprimer
                                            ? "Inclure des amorçages de données variables"
                                            : "Inclure un amorçage de données variables";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.InclureAmorcageDonneesDSN_Serveur_AvecProgression(messageInclure, plurielSupprimer, form, mainManager, idsAmorcage);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageInclure, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Inclure", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Excludes end-of-contract records by id.
            /// </summary>
            public static bool ExclureFinsContratsTravail(PaieForm form, IPaieMainManager mainManager, List<Guid> idsFinContratTravail)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsFinContratTravail.Count > 1;
                String messageExclure = plurielSupprimer
                                            ? "Exclure des fins de contrats de travail"
                                            : "Exclure une fin de contrat de travail";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.ExclureFinsContratsTravailDSN_Serveur_AvecProgression(messageExclure, plurielSupprimer, form, mainManager,
                                                                                                 idsFinContratTravail);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageExclure, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Exclure", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Includes end-of-contract records by id, the counterpart of
            /// ExclureFinsContratsTravail.
            /// </summary>
            public static bool InclureFinsContratsTravail(PaieForm form, IPaieMainManager mainManager, List<Guid> idsFinContratTravail)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsFinContratTravail.Count > 1;
                String messageInclure = plurielSupprimer
                                            ? "Inclure des fins de contrats de travail"
                                            : "Inclure une fin de contrat de travail.";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.InclureFinsContratsTravailDSN_Serveur_AvecProgression(messageInclure, plurielSupprimer, form, mainManager,
                                                                                                 idsFinContratTravail);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageInclure, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Inclure", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Excludes unemployment records by id.
            /// </summary>
            public static bool ExclureChomages(PaieForm form, IPaieMainManager mainManager, List<Guid> idsChomage)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsChomage.Count > 1;
                String messageExclure = plurielSupprimer ? "Exclure des chômages" : "Exclure un chômage";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.ExclureChomagesDSN_Serveur_AvecProgression(messageExclure, plurielSupprimer, form, mainManager, idsChomage);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageExclure, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Exclure", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Includes unemployment records by id, the counterpart of ExclureChomages.
            /// </summary>
            public static bool InclureChomages(PaieForm form, IPaieMainManager mainManager, List<Guid> idsChomage)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool plurielSupprimer = idsChomage.Count > 1;
                String messageInclure = plurielSupprimer ? "Inclure des chômages" : "Inclure un chômage";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.InclureChomagesDSN_Serveur_AvecProgression(messageInclure, plurielSupprimer, form, mainManager, idsChomage);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(messageInclure, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Inclure", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Creates DSN declarations from the given parameters and returns the new ids. It
            /// returns null when the creation throws before any ids are read.
            /// </summary>
            public static List<Guid> CreationsDSNs(PaieForm form, IPaieMainManager mainManager, CreationDSNParametres parametres)
            {
                List<Guid> idsDSN = null;
                DateTime debut = DateTime.Now;

                const string _message = "Création des déclarations.";
                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    // CreerDSNs_GetResult reads the errors and the list of created ids out of the
                    // helper's result.
                    PaieOutils.AffichageProgression.ResultatAsync.CreerDSNs_GetResult(
                        PaieAppelsAsynchronesHelper.DSN.CreationsDSNs_Serveur_AvecProgression(_message, form, mainManager, parametres),
                            out errors, out idsDSN);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // Errors and warnings are shown modally under the generation title. The result
                    // of that dialog does not change what is returned.
                    PaieErreursPage.ShowErrorsAndWarningsModal("Génération de la déclaration", errors, form);
                }

                ShowTime(form, "Créations", debut, mainManager);
                // The ids are returned even when errors were shown, so callers should check the
                // list and not assume it is null whenever something failed.
                return idsDSN;
            }

            /// <summary>
            /// Regenerates one stored DSN. The confirmation is skipped for a first generation,
            /// because there are no edits to lose yet.
            /// </summary>
            public static bool RegenererDSN(PaieForm form, IPaieMainManager mainManager, Guid idDSNStockee, bool premiereGeneration, Blocage blocage)
            {
                bool demandeConfirmation = !premiereGeneration;
                return _regenererDSNs(form, mainManager, new List<Guid> { idDSNStockee }, demandeConfirmation);
            }

            /// <summary>
            /// Regenerates several stored DSNs and always asks for confirmation first.
            /// </summary>
            public static bool RegenererDSNs(PaieForm form, IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                return _regenererDSNs(form, mainManager, idsDSN, true);
            }

            /// <summary>
            /// Shared regeneration path. It runs the close check, then the optional confirmation,
            /// then the regeneration and a modal report of errors and warnings. Returns true only
            /// when that report returns false.
            /// </summary>
            private static bool _regenererDSNs(PaieForm form, IPaieMainManager mainManager, List<Guid> idsDSN, bool demandeConfirmation)
            {
                // When the form refuses to close, the method returns false before any prompt or
                // timing.
                if (!form.AllowClose())
                    return false;

                // True for more than one id. It picks the plural wording in both the prompt and
                // the progress title.
                bool anotherSetFocus = idsDSN.Count > 1;
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                // Example: two ids give "Confirmez-vous la génération des déclarations ?", and one
                // id gives "de la déclaration", each followed by the warning that the user's
                // changes will be lost.
                string messageConfirmation = String.Format("Confirmez-vous la génération {0} ?\r\nVos modifications seront perdues.", anotherSetFocus ? "des déclarations" : "de la déclaration");

                if (!demandeConfirmation || PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, messageConfirmation) == DialogResult.OK)
                {
                    string _messageOpération = anotherSetFocus ? "Génération des déclarations" : "Génération de la déclaration.";
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.DSN.RegenererDSNs_Serveur_AvecProgression(_messageOpération, form, mainManager, idsDSN);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        // The modal report covers warnings too, so a run that produces only
                        // warnings can still leave setFocus false.
                        if (!PaieErreursPage.ShowErrorsAndWarningsModal(_messageOpération, errors, form))
                            setFocus = true;
                    }
                }

                // No manager is passed to the timing popup, so Découpage reads "inconnu" here.
                ShowTime(form, "Génération", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Refreshes a stored DSN for specific employees, without the close check or a
            /// confirmation. Returns true only when the modal error-and-warning report returns
            /// false.
            /// </summary>
            public static bool ActualiserParSalariesDSN(PaieForm form, IPaieMainManager mainManager, IDSNAncetre dsnStockee, Guid[] idSalaries, Blocage blocage)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.ActualiserParSalariesDSN_Serveur_AvecProgression(
                        "Actualisation de la déclaration.", form, mainManager, dsnStockee.InstanceId, idSalaries);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // The follow-up notice is built inside finally, so it only appears when the
                    // report showed nothing, and right after that report.
                    if (!PaieErreursPage.ShowErrorsAndWarningsModal("Actualisation de la déclaration", errors, form))
                    {
                        setFocus = true;

                        // The version enum is compared as a short. Only version values of 1 or
                        // more trigger the recalculation advice.
                        if ((short)dsnStockee.Version >= 1)
                        {
                            // Fewer than two ids gives the singular text, two or more the plural.
                            // idSalaries must be non-null here, because its length is read.
                            string _message = idSalaries.GetLength(0) < 2
                                                  ? "Le salarié a été modifié."
                                                  : "Les salariés ont été modifiés.";
                            _message += " Nous vous invitons à lancer un recalcul des montants pour la mise à jour des montants des établissements.";

                            PaieMessageBoxHelper.PaieMessageBox(form, _message);
                        }
                    }
                }

                ShowTime(form, "Actualisation Salarié", debut, mainManager);
                return setFocus;
            }

            /// <summary>
            /// Single-declaration refresh, done by wrapping the id in a one-item list.
            /// </summary>
            public static bool ActualiserDSN(PaieForm form, IPaieMainManager mainManager, Guid idDSN, Blocage blocage)
            {
                return ActualiserDSNs(form, mainManager, new List<Guid> { idDSN });
            }

            /// <summary>
            /// Refreshes stored DSNs from payroll data after the close check and a confirmation.
            /// Returns true only when the modal report returns false.
            /// </summary>
            public static bool ActualiserDSNs(PaieForm form, IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                if (!form.AllowClose())
                    return false;

                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool anotherSetFocus = idsDSN.Count > 1;
                // This prompt is owned by the form, whereas most prompts here pass null. Its text
                // switches between "ces déclarations" and "la déclaration" according to the id
                // count.
                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(form,
                                                                anotherSetFocus ?
                                                                    "Confirmez-vous l'actualisation de ces déclarations ?\r\nLes données fournies par la paie seront relues mais vos modifications ne seront pas perdues."  :
                                                                    "Confirmez-vous l'actualisation de la déclaration ?\r\nLes données fournies par la paie seront relues mais vos modifications ne seront pas perdues.") == DialogResult.OK)
                {
                    string _messageOpération = anotherSetFocus ? "Actualisation des déclarations" : "Actualisation de la déclaration.";
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.DSN.ActualiserDSNs_Serveur_AvecProgression(_messageOpération, form, mainManager, idsDSN);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrorsAndWarningsModal(_messageOpération, errors, form))
                            setFocus = true;
                    }
                }

                ShowTime(form, "Actualisation", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Cancels the given stored DSNs without asking for confirmation. Returns true only
            /// when ShowErrors returns false.
            /// </summary>
            public static bool AnnuleDSN(PaieForm form, IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool anotherSetFocus = idsDSN.Count > 1;
                string _messageOpération = anotherSetFocus ? "Annulation des déclarations" : "Annulation de la déclaration.";
                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    // The plural flag goes to the helper as well as choosing the title.
                    errors = PaieAppelsAsynchronesHelper.DSN.AnnulerDSNs_Serveur_AvecProgression(_messageOpération, anotherSetFocus, form, mainManager, idsDSN);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(_messageOpération, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Annulation", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Issues cancel-and-replace declarations for the given DSNs, with no confirmation
            /// prompt. Returns true only when ShowErrors returns false.
            /// </summary>
            public static bool AnnuleRemplaceDSN(PaieForm form, IPaieMainManager mainManager, List<Guid> idsDSN, Valdera.Kernel.DateTime.UbiDate moisPrincipalFCTU)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                bool anotherSetFocus = idsDSN.Count > 1;
                string _messageOpération = anotherSetFocus ? "Annule et remplace des déclarations" : "Annule et remplace de la déclaration.";
                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    // Passes the main month, moisPrincipalFCTU, and the payroll software
                    // information together with the plural flag and the ids.
                    errors = PaieAppelsAsynchronesHelper.DSN.AnnuleRemplaceDSNs_Serveur_AvecProgression(_messageOpération, moisPrincipalFCTU, PaieDirectHelper.GetInfosLogicielPaie(), anotherSetFocus, form, mainManager, idsDSN);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors(_messageOpération, errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Annule et remplace", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Single-declaration recalculation, done by wrapping the id in a one-item list.
            /// </summary>
            public static bool RecalculMontantsDSN(PaieForm form, IPaieMainManager mainManager, Guid idDSNStockee, Blocage blocage)
            {
                return RecalculMontantsDSNs(form, mainManager, new List<Guid> { idDSNStockee });
            }

            /// <summary>
            /// Recalculates the amounts of the given stored DSNs after the close check and a
            /// confirmation. Returns true only when the recalculation ran and ShowErrors returned
            /// false.
            /// </summary>
            public static bool RecalculMontantsDSNs(PaieForm form, IPaieMainManager mainManager, List<Guid> idsDSN)
            {
                if (!form.AllowClose())
                    return false;

                bool anotherSetFocus = idsDSN.Count > 1;
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                // The confirmation text is the same whatever the count; only the progress title
                // changes with the number of ids.
                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, "Confirmez-vous le recalcul des montants ?") == DialogResult.OK)
                {
                    string _messageOpération = anotherSetFocus ? "Recalcul des montants des déclarations" : "Recalcul des montants de la déclaration.";
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.DSN.RecalculMontantsDSNs_Serveur_AvecProgression(_messageOpération, form, mainManager, idsDSN);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors(_messageOpération, errors, form))
                            setFocus = true;
                    }

                    // As in the DADSU recalculation, timing is shown only when the user confirmed.
                    ShowTime(form, "Recalcul des montants", debut, null);
                }
                return setFocus;
            }

            /// <summary>
            /// Resets fields of the loaded client DSN to the payroll values. With confirmMessage
            /// false the prompt is skipped. Returns true only when the reset ran and ShowErrors
            /// returned false.
            /// </summary>
            public static bool ReinitialiserDSNClient(PaieForm form, DSNPaieManager dsnPaieManager,
                                                               ListeRubriquesBases rubriques, bool confirmMessage)
            {
                DateTime debut = DateTime.Now;
                bool setFocus = false;

                if (!confirmMessage || PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, "Confirmez-vous la réinitialisation de cette zone ?\r\nElle sera remplacée par la donnée fournie par la paie.") == DialogResult.OK)
                {
                    UbiErrorContainer errors = new UbiErrorContainer();

                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.DSN.ReinitialiserDSNClient_Local("Réinitialisation de la déclaration.", form, dsnPaieManager, rubriques);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors("Réinitialisation de la déclaration", errors, form))
                            setFocus = true;
                    }
                }

                ShowTime(form, "Réinitialisation", debut, null);
                return setFocus;
            }

            /// <summary>
            /// Search-and-replace on one field number of the loaded client DSN. The prompt wording
            /// and the result message are chosen as in the DADSU version, and the method returns
            /// the number of fields changed, which is 0 when cancelled.
            /// </summary>
            public static int RemplacerDSNClient(PaieForm form, DSNPaieManager dsnPaieManager,
                                             RubriqueGroupe groupeEnCours, string numeroRubrique,
                                             string ancienneValeur, string nouvelleValeur, bool aucuneValeur)
            {
                UbiErrorContainer errors = new UbiErrorContainer();

                DateTime debut = DateTime.Now;
                int nbRubriquesTouchees = 0;

                string _messageConfirmation = aucuneValeur
                                                   ? String.Format("Confirmez-vous la mise à jour de la rubrique {0} avec la valeur {1} ?",
                                                                   numeroRubrique, nouvelleValeur)
                                                   : String.Format("Confirmez-vous le remplacement de la valeur \"{0}\" par la valeur \"{1}\"\r\npour toutes les rubriques {2} ?",
                                                                   ancienneValeur, nouvelleValeur, numeroRubrique);
                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, _messageConfirmation, "Remplacement ...") == DialogResult.OK)
                {
                    try
                    {
                        PaieOutils.AffichageProgression.ResultatAsync.RemplacerDSNClient_GetResult(
                            PaieAppelsAsynchronesHelper.DSN.RemplacerDSNClient_Local("Recherche et remplace.", form, dsnPaieManager,
                                                                                     groupeEnCours, numeroRubrique, ancienneValeur, nouvelleValeur,
                                                                                     aucuneValeur), out errors, out nbRubriquesTouchees);
                        // Example: 0 gives "Aucune rubrique modifiée.", 1 gives "1 rubrique
                        // modifiée.", and 12 gives "12 rubriques modifiées.".
                        if (nbRubriquesTouchees == 0)
                            PaieMessageBoxHelper.PaieMessageBox(null, String.Format("Aucune rubrique modifiée.", nbRubriquesTouchees));
                        else if (nbRubriquesTouchees == 1)
                            PaieMessageBoxHelper.PaieMessageBox(null, "1 rubrique modifiée.");
                        else
                            PaieMessageBoxHelper.PaieMessageBox(null, String.Format("{0} rubriques modifiées.", nbRubriquesTouchees));
                    }
                    catch
                    {
                    }
                }

                ShowTime(form, "Remplacement", debut, null);
                return nbRubriquesTouchees;
            }

            /// <summary>
            /// Génération du fichier de la déclaration
            /// Renvoi le chemin du fichier généré
            /// </summary>
            public static String GenererFlux(PaieForm form, IPaieMainManager mainManager, Guid idDSNStockee, bool reel, Blocage blocage)
            {
                // Returns null when the form refuses to close; in that case the timing popup is
                // skipped as well.
                if (!form.AllowClose())
                    return null;

                DateTime debut = DateTime.Now;
                string fileName = null;

                string _messageOpération = "Génération du flux";

                UbiErrorContainer errors = new UbiErrorContainer();

                try
                {
                    // Unlike the DADSU version there is no null argument; reel is passed straight
                    // to the helper, and the returned file name is kept.
                    fileName = PaieAppelsAsynchronesHelper.DSN.GenererFlux_Serveur_AvecProgression(_messageOpération, form, mainManager, idDSNStockee, reel);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors(_messageOpération, errors, form);
                }

                ShowTime(form, _messageOpération, debut, mainManager);
                return fileName;
            }

            /// <summary>
            /// Opens the CSV import wizard modally for a DSN, or returns false without opening it
            /// when the form refuses to close.
            /// </summary>
            public static bool ImportCSV(MainImportHelper.ClassToImport typeToImport, IDSNAncetre dsnStockee, DSNPaieManager dsnPaieManager, PaieForm form)
            {
                return !form.AllowClose() ? false : ImportWizard.AfficheModale(typeToImport, dsnStockee, dsnPaieManager, form);
            }

            /// <summary>
            /// Bundles the check results so Controler can return them as one value instead of
            /// through out parameters.
            /// </summary>
            [Serializable]
            public struct StructResult_Controler
            {
                /// <summary>
                /// Number of errors found by the check.
                /// </summary>
                public int NbErreurs;
                /// <summary>
                /// Number of warnings found by the check.
                /// </summary>
                public int NbAvertissements;
                /// <summary>
                /// Fields flagged by the check, or null when the check did not supply any.
                /// </summary>
                public ListeRubriquesBases ListeRubriquesBases;
            }
            
            /// <summary>
            /// Runs the checks on the loaded client DSN and returns the counters and flagged fields
            /// together. Exceptions are not caught, so they propagate after the finally block.
            /// </summary>
            public static StructResult_Controler Controler(PaieForm form,
                                                                                        DSNPaieManager dsnPaieManager)
            {
                StructResult_Controler rapport;
                UbiErrorContainer errors = new UbiErrorContainer();
                DateTime debut = DateTime.Now;
                ListeRubriquesBases listeRubriquesBases = null;
                // The counters start at zero, so the struct holds zeros when the call fails before
                // setting them.
                int nbErreurs = 0;
                int nbAvertissements = 0;
                // There is no catch: any exception from the check escapes to the caller once
                // finally has run.
                try
                {
                    PaieOutils.AffichageProgression.ResultatAsync.ControlerDADSUClient_GetResult(
                        PaieAppelsAsynchronesHelper.DSN.ControlerDSNClient_Local("Contrôle de la déclaration.", form, dsnPaieManager), out errors, out listeRubriquesBases, out nbErreurs, out nbAvertissements);
                }
                finally
                {
                    // Every field of the struct is set in finally, which makes rapport fully
                    // assigned before it is returned. It then holds either the check's values or
                    // the zero and null defaults.
                    rapport.NbErreurs = nbErreurs;
                    rapport.NbAvertissements = nbAvertissements;
                    rapport.ListeRubriquesBases = listeRubriquesBases;
                }
                
                ShowTime(form, "Contrôle", debut, null);
                return rapport;
            }

            /// <summary>
            /// Sends a DSN flux to the e-checks and returns the HTML report. It returns null when
            /// the form refuses to close or when the call throws before a report is read.
            /// </summary>
            public static String EControlerDSN(PaieForm form, IPaieMainManager mainManager, String flux, String version, bool reel, bool pasrau, Blocage blocage)
            {
                if (!form.AllowClose())
                    return null;

                String rapportHTML = null;
                DateTime debut = DateTime.Now;

                // In this code pasrau only changes the title used for progress, errors and timing;
                // it is not passed to the check call.
                String libTitre = "eContrôles DSN";
                if (pasrau)
                    libTitre = "eContrôles PASRAU";
                
                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    // EControlerDSNClient_GetResult reads the errors and the HTML report out of
                    // the helper's result. The version and reel arguments are forwarded unchanged.
                    PaieOutils.AffichageProgression.ResultatAsync.EControlerDSNClient_GetResult(
                        PaieAppelsAsynchronesHelper.DSN.EControlerDSN_Local_AvecProgression(libTitre, form, mainManager, flux, version, reel), out errors, out rapportHTML);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors(libTitre, errors, form);
                }

                ShowTime(form, libTitre, debut, mainManager);
                // The report is returned even when errors were shown; callers should test it for
                // null.
                return rapportHTML;
            }

            /// <summary>
            /// Deletes employment contracts by id. Nothing is returned; the errors are only
            /// displayed.
            /// </summary>
            public static void SupprimerContratsTravail(PaieForm form, IPaieMainManager mainManager, List<Guid> idContrats)
            {
                DateTime debut = DateTime.Now;

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.DSN.SupprimerContratsTravail_Serveur_AvecProgression("Suppression des contrats de travail", form, mainManager, idContrats);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors("Suppression des contrats de travail", errors, form);
                }

                ShowTime(form, "Suppression des contrats de travail", debut, null);
            }
        }

        #endregion

        #region Méthodes d'invocatation de [MSA]
        /// <summary>
        /// DTS-MSA operations: load, save, generate, delete, produce the flux and duplicate.
        /// </summary>
        internal static class MSA
        {
            #region ChargementMSA

            /// <summary>
            /// Loads a DTS-MSA declaration by id with a progress display that can be cancelled when
            /// annulable is true. Returns the declaration, or null when the result supplies none.
            /// </summary>
            public static DeclarationDtsMsa ChargementMSA(PaieForm form, Guid idMSA, IPaieMainManager mainManager, bool annulable, Blocage blocage)
            {
                UbiErrorContainer errors = new UbiErrorContainer();
                DateTime debut = DateTime.Now;

                DeclarationDtsMsa _declaration = null;
                // There is no catch, so an exception escapes to the caller, but only after finally
                // has shown the errors gathered so far.
                try
                {
                    PaieOutils.AffichageProgression.ResultatAsync.ChargerMSA_GetResult(
                        PaieAppelsAsynchronesHelper.MSA.ChargementMSA_Serveur_AvecProgression("Chargement de la déclaration DTS-MSA.", annulable, form, mainManager,
                                                                                              idMSA), out errors, out _declaration);
                }
                finally
                {
                    // The error page runs in finally, on both the normal and the exception path.
                    PaieErreursPage.ShowErrors("Chargement de la déclaration DTS-MSA", errors, form);
                }

                ShowTime(form, "Chargement", debut, mainManager);
                return _declaration;
            }
            #endregion

            #region EnregistrementMSA

            /// <summary>
            /// Saves a DTS-MSA declaration and returns the error container. No error page is shown
            /// here, so displaying the errors is left to the caller.
            /// </summary>
            public static UbiErrorContainer EnregistrerDTSMSA(PaieForm form, DeclarationDtsMsa declaration, IPaieMainManager mainManager)
            {
                UbiErrorContainer errors = new UbiErrorContainer();
                DateTime debut = DateTime.Now;

                // An exception becomes an error message in the returned container rather than
                // escaping.
                try
                {
                    errors = PaieAppelsAsynchronesHelper.MSA.EnregistrementMSA_Serveur_AvecProgression("Enregistrement de la déclaration DTS-MSA", form, mainManager, declaration);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }

                // Timing is reported even when saving failed.
                ShowTime(form, "Enregistrement", debut, mainManager);
                return errors;
            }
            #endregion

            #region GenerationMSA

            /// <summary>
            /// Generates a DTS-MSA declaration. A first generation skips the confirmation. Returns
            /// true only when generation ran and ShowErrors returned false.
            /// </summary>
            public static bool GenerationMSA(PaieForm form, IPaieMainManager mainManager, Guid idMSA, bool premiereGeneration, Blocage blocage)
            {
                bool setFocus = false;
                DateTime debut = DateTime.Now;

                // Any answer other than OK leaves setFocus false but still shows the timing popup.
                if (premiereGeneration || PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, "Confirmez-vous la génération de la déclaration ?\r\nVos modifications seront perdues.") == DialogResult.OK)
                {
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.MSA.GenerationMSA_Serveur_AvecProgression("Génération de la déclaration DTS-MSA.", form, mainManager, idMSA);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors("Génération du MSA", errors, form))
                            setFocus = true;
                    }
                }

                ShowTime(form, "Generation", debut, mainManager);
                return setFocus;
            }
            #endregion

            #region SupprimerMSAs

            /// <summary>
            /// Deletes several DTS-MSA declarations by id and returns the error container, after
            /// showing it.
            /// </summary>
            public static UbiErrorContainer SupprimerMSAs(PaieForm form, IPaieMainManager mainManager, List<Guid> idsMSA)
            {
                DateTime debut = DateTime.Now;

                bool plurielSupprimer = idsMSA.Count > 1;
                String messageSupprimer = plurielSupprimer ? "Suppression des déclarations" : "Suppression de la déclaration.";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.MSA.SupprimerMSAs_Serveur_AvecProgression(messageSupprimer, plurielSupprimer, form, mainManager, idsMSA);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors(messageSupprimer, errors, form);
                }

                ShowTime(form, "Suppression", debut, null);
                return errors;
            }
            #endregion

            #region GenererFlux

            /// <summary>
            /// Produces the DTS-MSA output file and returns its name. It returns null when the form
            /// refuses to close or when generation throws.
            /// </summary>
            public static String GenererFlux(PaieForm form, IPaieMainManager mainManager, Guid idDtsMSA, bool reel, Blocage blocage)
            {
                if (!form.AllowClose())
                    return null;

                DateTime debut = DateTime.Now;
                string fileName = null;

                string _messageOpération = "Génération du flux";

                UbiErrorContainer errors = new UbiErrorContainer();

                try
                {
                    fileName = PaieAppelsAsynchronesHelper.MSA.GenererFlux_Serveur_AvecProgression(_messageOpération, form, mainManager, idDtsMSA, reel);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors(_messageOpération, errors, form);
                }

                ShowTime(form, _messageOpération, debut, mainManager);
                return fileName;
            }
            #endregion

            #region DuplicationDeclaration

            /// <summary>
            /// Duplicates a DTS-MSA declaration. The new id comes back in idDuplicateMSA, and the
            /// error container is returned after being shown.
            /// </summary>
            public static UbiErrorContainer DuplicationDeclaration(PaieForm form, IPaieMainManager mainManager, Guid idDtsMSA, ref Guid idDuplicateMSA, Blocage blocage)
            {
                DateTime debut = DateTime.Now;

                const string _message = "Duplication d'une déclaration";
                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    // AvecGuid_GetResult writes the new id into the ref argument. If the helper
                    // throws before that, the caller's value is left as it was.
                    PaieOutils.AffichageProgression.ResultatAsync.AvecGuid_GetResult(
                        PaieAppelsAsynchronesHelper.MSA.DuplicationMSA_Serveur_SansProgression(_message, form, mainManager, idDtsMSA), out errors, out idDuplicateMSA);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors(_message, errors, form);
                }

                ShowTime(form, _message, debut, mainManager);
                return errors;
            }
            #endregion
        }
        #endregion

        #region Méthodes d'invocatation de [Dossier]

        /// <summary>
        /// Folder-level maintenance: deleting employees and payslips, and purging data up to a date
        /// or over a date range.
        /// </summary>
        internal static class Dossier
        {
            /// <summary>
            /// Deletes employees by id. Nothing is returned; the outcome is only displayed.
            /// </summary>
            public static void SupprimerSalaries(PaieForm form, IPaieMainManager mainManager, List<Guid> idsSalarie)
            {
                DateTime debut = DateTime.Now;

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.Dossier.SupprimerSalaries_Serveur_AvecProgression("Suppression des salariés", form, mainManager, idsSalarie);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // Uses PaieErreursPage.Show with Error and Information severities, so
                    // informational entries from the deletion are shown alongside errors.
                    PaieErreursPage.Show("Suppression des salariés", errors, new[] { UbiError.SeverityEnum.Error, UbiError.SeverityEnum.Information  }, form);
                }
                ShowTime(form, "Suppression des salariés", debut, null);
            }

            /// <summary>
            /// Supprime les bulletins de la liste.
            /// </summary>
            public static void SupprimerBulletins(PaieForm form, IPaieMainManager mainManager, List<Guid> idBulletins)
            {
                // Deletes the listed payslips through the progress helper and shows any errors.
                // Nothing is returned.
                DateTime debut = DateTime.Now;
                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.Dossier.SupprimerBulletins_Serveur_AvecProgression("Suppression des bulletins", form, mainManager, idBulletins);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors("Suppression des bulletins", errors, form);
                }
                ShowTime(form, "Suppression des bulletins", debut, null);
            }

            /// <summary>
            /// Purges folder data relative to the given date through the progress helper and shows
            /// any errors. Nothing is returned.
            /// </summary>
            public static void Purger(PaieForm form, IPaieMainManager mainManager, UbiDate date)
            {
                DateTime debut = DateTime.Now;
                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.Dossier.Purger_Serveur_AvecProgression("Purge des données", form, mainManager, date);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors("Purge des données", errors, form);
                }
                ShowTime(form, "Purge des données", debut, null);
            }

            /// <summary>
            /// Purges folder data between two dates. The SQL command timeout is raised for the
            /// duration of the purge, and the error container is returned after being shown.
            /// </summary>
            public static UbiErrorContainer PurgerSurDomaine(PaieForm form, IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
            {
                DateTime debut = DateTime.Now;
                UbiErrorContainer errors = new UbiErrorContainer();

                // Keeps the current timeout so it can be put back afterwards. When the key is
                // missing, 30 is read and later written back.
                long origQueryTimeout = SctConfiguration.GetLongValue("Cache.SqlCommandTimeout", 30);
                // Raises Cache.SqlCommandTimeout to 5000 for the duration of the purge, so that it
                // applies to the commands the purge issues.
                SctConfiguration.SetStringValue("Cache.SqlCommandTimeout", 5000.ToString());

                try
                {
                    errors = PaieAppelsAsynchronesHelper.Dossier.PurgerSurDomaine_Serveur_AvecProgression("Purge des données", form, mainManager, dateDebut, dateFin);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    // Restoring the timeout in finally puts back the previous value even when the
                    // purge throws, before the error page is shown.
                    SctConfiguration.SetStringValue("Cache.SqlCommandTimeout", origQueryTimeout.ToString());
                    PaieErreursPage.ShowErrors("Purge des données", errors, form);
                }
                ShowTime(form, "Purge des données", debut, null);
                // The errors are returned as well as shown, so the caller can act on the result.
                return errors;
            }
        }
        #endregion

        #region Méthodes d'invocatation de [CICE]

        /// <summary>
        /// CICE report operations: load, save, generate, refresh and delete.
        /// </summary>
        internal static class CICE
        {
            #region ChargementCICE

            /// <summary>
            /// Loads a CICE report by id with a progress display that can be cancelled when
            /// annulable is true. Returns the report, or null when it was not produced. Errors are
            /// shown in finally.
            /// </summary>
            public static RapportCICE ChargementCICE(PaieForm form, IPaieMainManager mainManager, Guid idCICE, bool annulable, Blocage blocage)
            {
                RapportCICE _rapportCICE = null;
                DateTime debut = DateTime.Now;

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    PaieOutils.AffichageProgression.ResultatAsync.ChargerCICE_GetResult(
                        PaieAppelsAsynchronesHelper.CICE.ChargementCICE_Serveur_AvecProgression("Chargement du rapport CICE.", annulable, form, mainManager, idCICE), out errors, out _rapportCICE);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors("Chargement du CICE", errors, form);
                }

                ShowTime(form, "Chargement", debut, mainManager);
                return _rapportCICE;
            }
            #endregion

            #region SauvegardeCICE

            /// <summary>
            /// Saves a CICE report through the progress helper. Returns true only when ShowErrors
            /// returns false.
            /// </summary>
            public static bool SauvegardeCICE(PaieForm form, IPaieMainManager mainManager, Guid idCICE, RapportCICE rapport, Blocage blocage)
            {
                bool setFocus = false;
                UbiErrorContainer errors = new UbiErrorContainer();
                DateTime debut = DateTime.Now;

                try
                {
                    errors = PaieAppelsAsynchronesHelper.CICE.SauvegardeCICE_Serveur_AvecProgression("Enregistrement du rapport CICE.", form, mainManager, idCICE, rapport);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    if (!PaieErreursPage.ShowErrors("Enregistrement du rapport CICE", errors, form))
                        setFocus = true;
                }

                ShowTime(form, "Sauvegarde", debut, mainManager);
                return setFocus;
            }
            #endregion

            /// <summary>
            /// Generates a CICE report. A first generation skips the confirmation about losing the
            /// user's changes. Returns true only when generation ran and ShowErrors returned false.
            /// </summary>
            public static bool GenerationCICE(PaieForm form, IPaieMainManager mainManager, Guid idCICE, bool premiereGeneration, Blocage blocage)
            {
                bool setFocus = false;
                DateTime debut = DateTime.Now;

                // When the user does not confirm, no generation runs, setFocus stays false, and
                // timing is still reported.
                if (premiereGeneration || PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, "Confirmez-vous la génération du CICE ?\r\nVos modifications seront perdues.") == DialogResult.OK)
                {
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.CICE.GenerationCICE_Serveur_AvecProgression("Génération du rapport CICE.", form, mainManager, idCICE);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors("Génération du CICE", errors, form))
                            setFocus = true;
                    }

                }

                ShowTime(form, "Generation", debut, mainManager);
                return setFocus;
            }

            #region ActualisationCICE

            /// <summary>
            /// Refreshes a CICE report from payroll data. With avecMessageConfirmation false the
            /// prompt is skipped. Returns true only when the refresh ran and ShowErrors returned
            /// false.
            /// </summary>
            public static bool ActualisationCICE(PaieForm form, IPaieMainManager mainManager, Guid idCICE, bool avecMessageConfirmation, Blocage blocage)
            {
                bool setFocus = false;
                DateTime debut = DateTime.Now;

                // The prompt says that payroll data is re-read while the user's edits are kept,
                // matching the DADSU and DSN refresh prompts.
                if (!avecMessageConfirmation || PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, "Confirmez-vous l'actualisation du CICE ?\r\nLes données fournies par la paie seront relues mais vos modifications ne seront pas perdues.") == DialogResult.OK)
                {
                    UbiErrorContainer errors = new UbiErrorContainer();
                    try
                    {
                        errors = PaieAppelsAsynchronesHelper.CICE.ActualisationCICE_Serveur_AvecProgression("Actualisation du rapport CICE.", form, mainManager, idCICE);
                    }
                    catch (Exception e)
                    {
                        errors.AddError(e.Message);
                    }
                    finally
                    {
                        if (!PaieErreursPage.ShowErrors("Actualisation du CICE", errors, form))
                            setFocus = true;
                    }
                }

                ShowTime(form, "Actualisation", debut, mainManager);
                return setFocus;
            }
            #endregion

            #region SupprimerCICEs

            /// <summary>
            /// Deletes several CICE reports by id and returns the error container after showing it.
            /// Two or more ids get the plural title.
            /// </summary>
            public static UbiErrorContainer SupprimerCICEs(PaieForm form, IPaieMainManager mainManager, List<Guid> idsCICE)
            {
                DateTime debut = DateTime.Now;

                bool plurielSupprimer = idsCICE.Count > 1;
                String messageSupprimer = plurielSupprimer ? "Suppression des rapports" : "Suppression du rapport.";

                UbiErrorContainer errors = new UbiErrorContainer();
                try
                {
                    errors = PaieAppelsAsynchronesHelper.CICE.SupprimerCICEs_Serveur_AvecProgression(messageSupprimer, plurielSupprimer, form, mainManager, idsCICE);
                }
                catch (Exception e)
                {
                    errors.AddError(e.Message);
                }
                finally
                {
                    PaieErreursPage.ShowErrors(messageSupprimer, errors, form);
                }

                ShowTime(form, "Suppression", debut, null);
                return errors;
            }
            #endregion
        }
        #endregion

        #endregion
    }
}
