/*
 * Carries out DSN declaration work for the manager: it re-includes excluded unemployment periods,
 * regenerates one or several declarations, sends a flux to the online control service while
 * driving a progress bar, loads three correspondence tables from semicolon-separated text files,
 * queries establishment contributions, deletes employee action, option and subscription records,
 * and picks the bank identity or declared contact with a fallback. The long-running methods share
 * one pattern: start the progress display, loop over ids with an "n/total" counter, collect errors
 * in a UbiErrorContainer, report any exception through Traitement_Exception and return null, and
 * always call Traitement_Finalise in finally. Work on a single declaration or period is guarded by
 * a server-side lock, held in a using block, and the record is read again once the lock is
 * granted. The empty EndAsync methods take the result of the matching Implementation method.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using PaieOutils = AlteTra.Model.Main.PaieOutils;

using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.Declarations;

using AlteTra.CalculsDADSU.Main.DSN;

using AlteTra.HelperSystem.Model;
using AlteTra.Service.ControlDsn;
using AlteTra.Service.ControlDsn.Data;
using static AlteTra.Model.Main.PaieOutils;

namespace AlteTra.Velnefen.DeclarationDSN
{
	#region DeclarationDSNManager
	public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager
	{
        /// <summary>
        /// For each id, reads the unemployment period, locks it, reads it again under the lock and,
        /// if it qualifies, clears Exclu in its own transaction. Errors accumulate in uec, so one
        /// failing period does not stop the loop. Ids that match no record are skipped with no
        /// error.
        /// </summary>
        private UbiErrorContainer InclureChomagesDSNImplementation(List<Guid> idsChomage, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer uec = new UbiErrorContainer();
            try
            {
                // Paired with Traitement_Finalise in the finally block, so the progress display is
                // closed on every exit path.
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                int progressionCounter = 0; 
                int numberOfTasks = idsChomage.Count;

                foreach (Guid idChomage in idsChomage)
                {
                    // The counter is only shown when asyncProgress is 1 and there are several ids.
                    // Example with 3 ids, second pass: counter 2, (2*100)/3 = 66 by integer
                    // division before the cast, so Truncate has nothing left to drop.
                    if (asyncProgress == 1 && numberOfTasks > 1)
                    {
                        progressionCounter++;
                        string texteProgression = string.Format("Période de chômage {0}/{1} ...", progressionCounter, numberOfTasks);
                        int progressionValue = (int)Math.Truncate((decimal)((progressionCounter * 100) / numberOfTasks));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, texteProgression, progressionValue);
                    }

                    // This first read happens before any lock is requested, so an id with no
                    // record never takes a lock.
                    ISalarieChomageSansRuptureDSN salarieChomageSansRupture = MainManager.DeclarationDSNManager.GetSalarieChomageSansRuptureDSNByPK(idChomage);

                    if (salarieChomageSansRupture != null)
                    {
                        // Disposing the lock at the end of the using block releases it for this
                        // period. The finally block also releases every AmorcageChomage lock of
                        // the client post.
                        using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.AmorcageChomage, idChomage, idClient, MainManager))
                        {
                            // Si pas bloquée
                            if (blocage.OK)
                            {
                                // Read again after the lock is granted, so the checks below work
                                // on state that cannot change under this treatment.
                                salarieChomageSansRupture = MainManager.DeclarationDSNManager.GetSalarieChomageSansRuptureDSNByPK(idChomage);
                                if (salarieChomageSansRupture != null)
                                {
                                    // Only a manually entered period that is currently excluded is
                                    // re-included. Any other case adds the "not excluded" error,
                                    // including an excluded period of another origin.
                                    if (salarieChomageSansRupture.Origine == OrigineObjet.SaisieManuelle && salarieChomageSansRupture.Exclu)
                                    {
                                        using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
                                        {
                                            salarieChomageSansRupture.Exclu = false;

                                            UbiErrorContainer uecTransaction = new UbiErrorContainer();
                                            // Commit errors go into a separate container and are
                                            // copied into uec only when there are any.
                                            uts.Commit(uecTransaction, true);
                                            if (uecTransaction.ErrorCount > 0)
                                            {
                                                uec.CopyFrom(uecTransaction);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        uec.AddError(MessageErreurInclureChomage(salarieChomageSansRupture, "La période de chômage n'est pas exclue."));
                                    }
                                }
                            }
                            else
                            {
                                // The lock was refused. The message is built from the copy read
                                // before the lock attempt.
                                uec.AddError(MessageErreurInclureChomage(salarieChomageSansRupture, "La période de chômage est en cours d'utilisation."));
                            }
                        }
                    }
                }

                // An empty container means success. Callers check ErrorCount rather than null.
                return uec;
            }
            catch (Exception e)
            {
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Inclure Période de chômage", e);
                // On exception the caller gets null, not a container, so callers must tell null
                // apart from an empty result.
                return null;
            }
            finally
            {
                // Runs on success and on exception, so no AmorcageChomage lock of this post
                // outlives the call.
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.AmorcageChomage, MainManager);
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, uec);
            }
        }

        /// <summary>
        /// Completion callback for the asynchronous form. It ignores the result, including null.
        /// </summary>
        private void InclureChomagesDSNImplementationEndAsync(UbiErrorContainer result)
        {

        }

        /// <summary>
        /// Retourner l'identité bancaire : l'autre banque indemnité maladie si elle existe, sinon la déclaration établissement
        /// </summary>
        private IPaieTransactable GetIdentiteBancaireImplementation(IEtablissement etablissementSalarie)
        {
            // The property is read once into a local, so the null check and the calls below use
            // the same settings object.
            IParametrageDSNIdentiteBancaire parametrageDSNIdentiteBancaire = ParametrageDSNIdentiteBancaire;

            if (parametrageDSNIdentiteBancaire == null)
            {
                return null;
            }

            // The other sick-pay bank takes priority over the establishment declaration whenever
            // it exists.
            IAutreBanqueIndemniteMaladie autreBanqueIndemniteMaladie = parametrageDSNIdentiteBancaire.GetAutreBanque();

            // Si il y a un Autre banque Indemnité maladie on la retourne
            if (autreBanqueIndemniteMaladie != null)
            {
                return autreBanqueIndemniteMaladie;
            }
            // Sinon on retourne les identités bancaire du Bon a payer (Déclaration Etablissement)
            else
            {
                return parametrageDSNIdentiteBancaire.GetDeclarationEtablissement(etablissementSalarie);
            }
        }

        /// <summary>
        /// Regenerates a single DSN. Unlike RegenererDSNsImplementation, it takes no lock and does
        /// not skip declarations with status Transmise. Regenerer reports its errors by adding to
        /// uec through the ref argument.
        /// </summary>
        private UbiErrorContainer RegenererDSNImplementation(Guid IdDSN, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer uec = new UbiErrorContainer();
            try
            {
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                DSNPaieManager blcDsnPaieManager = new DSNPaieManager(MainManager, IdDSN, infosLogicielPaie);
                // When DSNPaieManager resolves no declaration for the id, nothing is regenerated
                // and an empty container is returned.
                if (blcDsnPaieManager.Dsn != null)
                {
                    // asyncProgress is passed unchanged, so Regenerer may drive the progress
                    // display itself.
                    blcDsnPaieManager.Dsn.Regenerer( infosLogicielPaie.MarqueLogicielPaie, GetListeReports(), ref uec, asyncProgress);
                }

                return uec;
            }
            catch (Exception e)
            {
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Génération DSN", e);
                return null;
            }
            finally
            {
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall,uec);
            }
        }

        private void RegenererDSNImplementationEndAsync(UbiErrorContainer result)
        {

        }

        /// <summary>
        /// Retourner la liste des report d'information possibles (Zones 202 à Zones 204) (01, 02, 03, 04 par exemple pour la zone 202)
        /// 01 : Année. 02 : Mois. 03 : Complément d'information déclaratif. 04 : Absence.
        /// </summary>
        private List<string> GetListeReports()
        {
            // Stays null, not an empty list, when the company option is off or no preference has a
            // value. That null is what Regenerer receives.
            List<string> reports = null;
            ISociete societe = MainManager.DossierManager.Societe;
            if (societe.DSNActiveLecturePrecedente)
            {
                IList<IPreference> aPreferences = ((PaieMainManagerObject)MainManager).PaieOrchestraMainManager.AdministrationManager.GetPreferencesByType(
                            TypePreference.Reports, "DSN");
                // The first preference with a non-empty value wins and the rest are ignored.
                // Example: "01|02|04" gives ["01","02","04"]. Split keeps empty entries, so
                // "01||02" gives three items, the middle one empty.
                foreach (IPreference preference in aPreferences)
                {
                    if (!String.IsNullOrEmpty(preference.Value))
                    {
                        reports = new List<string>(preference.Value.Split(new Char[] { '|' }));
                        break;
                    }
                }
            }
            return reports;
        }

        /// <summary>
        /// Batch regeneration. For each id: lock, read the ancestor under the lock, skip it if it
        /// is missing or already Transmise, then regenerate. When several ids are processed,
        /// refused locks are folded into one summary message. A single id reports the lock's own
        /// message.
        /// </summary>
        private UbiErrorContainer RegenererDSNsImplementation(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer uec = new UbiErrorContainer();
            try
            {
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                List<UbiError> ubiErrorsBlocageDSN = new List<UbiError>();
                bool errorBlocage = false;
                int progressionCounter = 0; 
                int numberOfTasks = idsDSN.Count;

                foreach (var idDSN in idsDSN)
                {
                    if (asyncProgress == 1 && numberOfTasks > 1)
                    {
                        progressionCounter++;
                        string texteProgression = string.Format("Déclaration {0}/{1} ...", progressionCounter, numberOfTasks);
                        // Same integer percentage as in the unemployment loop. Example with 4
                        // declarations, third pass: 300/4 = 75.
                        int progressionValue = (int)Math.Truncate((decimal)((progressionCounter * 100) / numberOfTasks));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, texteProgression, progressionValue);
                    }

                    // One lock per declaration, released when each iteration ends, so a long batch
                    // never holds more than one declaration at a time.
                    using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.GenerationDsn, idDSN, idClient, MainManager))
                    {
                        // Si pas bloquée
                        if (blocage.OK)
                        {
                            IDSNAncetre dsnAncetre = MainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSN);
                            // Declarations already transmitted, and ids with no ancestor record,
                            // are passed over silently with no error.
                            if (dsnAncetre != null && dsnAncetre.Statut != StatutDSN.Transmise)
                            {
                                DSNPaieManager blcDsnPaieManager = new DSNPaieManager(MainManager, idDSN, infosLogicielPaie);
                                if (blcDsnPaieManager.Dsn != null)
                                {
                                    // Inner progress is enabled only for a single declaration with
                                    // async progress. In a batch the outer loop owns the progress
                                    // bar, so Regenerer gets 0.
                                    blcDsnPaieManager.Dsn.Regenerer(infosLogicielPaie.MarqueLogicielPaie, GetListeReports(), ref uec, (asyncProgress == 1 && numberOfTasks == 1) ? (byte)1 : (byte)0);
                                }
                            }
                        }
                        else
                        {
                            // In a batch, a refused lock only sets a flag, so processing goes on
                            // with the next declarations.
                            if (numberOfTasks > 1)
                            {
                                errorBlocage = true;
                            }
                            else
                            {
                                uec.AddError(blocage.Message);
                            }
                        }                       
                    }
                }

                foreach (var ubiError in ubiErrorsBlocageDSN)
                {
                    uec.Add(ubiError);
                }

                // The summary is added only when no other error was recorded. If any regeneration
                // error exists, batch lock refusals go unreported.
                if (uec.ErrorCount == 0 & errorBlocage)
                {
                    uec.AddError("Les déclarations bloquées par d'autres utilisateurs n'ont pas été générées.");
                }

                return uec;
            }
            catch (Exception e)
            {
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Génération DSN", e);
                return null;
            }
            finally
            {
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall,uec);
            }
        }

        private void RegenererDSNsImplementationEndAsync(UbiErrorContainer result)
        {

        }

        /// <summary>
        /// Retourner le premier autre contact déclaré (CRM), sinon l'émetteur
        /// </summary>
        private IPaieTransactable GetContactDeclareImplementation()
        {
            // Read once into a local, like the bank identity settings, so the null check and the
            // list access use the same object.
            IParametrageDSNContactDeclare parametrageDSNContactDeclare = ParametrageDSNContactDeclare;

            if (parametrageDSNContactDeclare == null)
            {
                return null;
            }

            // Si il y a une personne autre Contact déclaré (CRM) on la retourne, sinon on retourne Emetteur
            IAutreContactDeclareCRM autreContactDeclare = parametrageDSNContactDeclare.GetListeAutreContactDeclareCRM().FirstOrDefault();
            // The first CRM contact in list order wins. An empty list falls back to the emitter
            // from GetEmetteurImplementation.
            if (autreContactDeclare != null)
            {
                return autreContactDeclare;
            }
            else
            {
                return GetEmetteurImplementation();
            }
        }

        /// <summary>
        /// Reads the correspondence file line by line and keeps lines that have at least three
        /// fields, a first field matching the block pattern and non-empty second and third fields.
        /// Example: "S21.G00.51;01;Salaire" is kept, while a header such as "Bloc;Code;Nom" fails
        /// the pattern. Fields after the third are ignored.
        /// </summary>
        private List<DSNCorrespondanceRubrique> GetCorrespondancesRubriquesImplementation(bool isAsyncCall)
        {
            // Anchored only at the start and case-sensitive: "S21.G00" matches, while "s21.G00"
            // and "S2.G00" do not.
            Regex regex = new Regex(@"^S[0-9]{2}\.");
            List<DSNCorrespondanceRubrique> listeDSNCorrespondanceRubriques = new List<DSNCorrespondanceRubrique>();

            // On lit le fichier des correspondances DSNPayroll NS1 - Point 6 (Détails des rémunérations et des particularités)
            // Le fichier est au format CSV : ending '\r\n', séparateur ';'
            using (StreamReader streamReader = new StreamReader(DSNBase.CorrespondancesRubriquesTxt))
            {
                string chaine = streamReader.ReadLine();
                while (chaine != null)
                {
                    // Split keeps empty fields, so column positions stay fixed. "S21.G00;;X" has
                    // an empty situation code and is dropped.
                    string[] champs = chaine.Split(new char[] { ';' });
                    if (champs.Length >= 3)
                    {
                        string nomBlocDsnPayroll = champs[0];
                        string codeSituation = champs[1];
                        string nomRubrique = champs[2];
                        // On charge uniquement les lignes (Bloc DSNPayroll SXX.XX, CodeSituation, NomRubrique)
                        if (regex.IsMatch(nomBlocDsnPayroll) && !string.IsNullOrEmpty(codeSituation) && !string.IsNullOrEmpty(nomRubrique))
                        {
                            listeDSNCorrespondanceRubriques.Add(new DSNCorrespondanceRubrique(nomBlocDsnPayroll, codeSituation, nomRubrique));
                        }
                    }
                    chaine = streamReader.ReadLine();
                }
            }
            return listeDSNCorrespondanceRubriques;
        }

        private void GetCorrespondancesRubriquesImplementationEndAsync(List<DSNCorrespondanceRubrique> result)
        {

        }

        /// <summary>
        /// Sends the flux to the control service and returns its report decoded as UTF-8. It builds
        /// the client from the user's client code, the serial number, the software info and the
        /// OAuth token, limits result requests according to line count, starts the send, then
        /// blocks in the progress loop until the task completes. A null task result gives a null
        /// return.
        /// </summary>
        private PaieOutils.AffichageProgression.ResultatAsync EControlerDSNImplementation(string flux, string version, InfosLogicielPaie infosLogicielPaie, string numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth, bool isAsyncCall)
        {
            string responseToString = null;
            UbiErrorContainer uec = new UbiErrorContainer();

            try
            {
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                // When the user setting is absent, an empty string is passed to the service client
                // as the client code.
                var codeClient = UbiApplicationData.GetUserStringSetting("CodeClient", string.Empty);
                var infoLogiciel = new InfoLogiciel
                {
                    MarqueLogicielPaie = infosLogicielPaie.MarqueLogicielPaie,
                    NomEditeurPaie = infosLogicielPaie.NomEditeurPaie,
                    NomLogicielPaie = infosLogicielPaie.NomLogicielPaie,
                    VersionLogicielPaie = infosLogicielPaie.VersionLogicielPaie
                };
                
                var client = new DsnControlServiceClient(codeClient, numeroSerie, infoLogiciel, tokenOauth, isProduction)
                {
                    OAuthAuthentication = HelperSystemConfig.IsDsOnline,
                };

                    // Estimated duration in seconds, 20 until the service raises EstimatedTimeSet.
                    // The lambda captures this local and the progress loop gets it by ref, so an
                    // estimate that arrives during the wait is seen by the loop on its next test.
                    int tempsTotal = 20;
                client.EstimatedTimeSet += (sender, estimatedTimeEventArgs) => tempsTotal = estimatedTimeEventArgs.Value;
                var info = new DsnControlInfo();
                    var source = new CancellationTokenSource();
                    var token = source.Token;

                // Integer division: 25,000 lines give 2, and any flux under 10,000 lines gives 0.
                var numberLines = PaieOutils.NbLignes(flux) / 10000;
                client.SetResultRequestMaxCount(numberLines);

                // Sent as ISO-8859-1. Characters outside Latin-1 become '?' under the default
                // replacement fallback of Encoding.GetEncoding.
                var fluxBytes = Encoding.GetEncoding("iso-8859-1").GetBytes(flux);
                // A new identifier for each call, so two controls of the same flux are separate
                // submissions.
                var uuid = Guid.NewGuid().ToString();
                var taskSend = client.SendDsnAsync(uuid, fluxBytes, version, info, token);

                // Blocks the calling thread until the send task completes. Cancellation requested
                // from the UI is forwarded to the task through source.
                EControlerDSNAvancementProgressbar(asyncProgress, ref tempsTotal, source, taskSend);
  
                // If the task faulted or was cancelled with an exception, reading Result throws an
                // AggregateException, which the catch block below reports.
                if (taskSend.Result != null)
                {
                    PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, "Chargement du rapport.", 100);
                    responseToString = Encoding.UTF8.GetString(taskSend.Result);
                }
                else
                {
                    // A null result after a user cancellation is expected and is not logged.
                    // Otherwise the control info is logged under DSNCONTROL.
                    if (!PaieOutils.AffichageProgression.Progression_GetCancelled(asyncProgress))
                    {
                        UbiLog.Error("DSNCONTROL", info.GetString());
                    }
                    return null;
                }

                // uec is still empty at this point, so the result carries the report and no
                // errors.
                return PaieOutils.AffichageProgression.ResultatAsync.EControlerDSN_SetResult(uec, responseToString);
            }
            catch (Exception e)
            {            
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "eControles DSN", e);
                return null;
            }
            finally
            {
                // Unlike the other methods, Finalise receives the response string, which is still
                // null when no report was received.
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall,responseToString);
            }
        }

        /// <summary>
        /// Runs in two phases. The first ticks once per second until the counter passes the
        /// estimate or the task completes; example with tempsTotal 20, tick 5 shows "15s" at 25%.
        /// The second shows an indeterminate bar and polls continuously until the task completes.
        /// Both phases call source.Cancel while the UI reports cancellation, and keep waiting for
        /// the task to end.
        /// </summary>
        private static void EControlerDSNAvancementProgressbar(byte asyncProgress, ref int tempsTotal, CancellationTokenSource source, Task<byte[]> taskSend)
        {
            int compteurTemps = 0;
            // tempsTotal is read again on each test through the ref, so a later estimate from the
            // service lengthens or shortens this phase.
            while (compteurTemps <= tempsTotal && !taskSend.IsCompleted)
            {
                Thread.Sleep(1000);

                // Computed before the counter is incremented, so the first tick shows 0% and the
                // full estimated time.
                int value = ((compteurTemps * 100) / tempsTotal);
                PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, string.Format("Temps de contrôle estimé {0}s", (tempsTotal - compteurTemps)), value);

                compteurTemps++;
                if (PaieOutils.AffichageProgression.Progression_GetCancelled(asyncProgress))
                {
                    source.Cancel();
                    PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, "Annulation en cours...", 100);
                }
            }

            PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, "Attente d'une réponse du serveur...", 100);
            PaieOutils.AffichageProgression.Progression_SetAvancementInfini(asyncProgress, true);
            // Polls with no delay, re-checking cancellation each pass, so Cancel may be called
            // many times before the task ends.
            while(!taskSend.IsCompleted)
            {
                if (PaieOutils.AffichageProgression.Progression_GetCancelled(asyncProgress))
                {
                    source.Cancel();
                    PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, "Annulation en cours...", 100);
                }
            }
            // Turns the indeterminate mode off again, so later progress updates show a percentage.
            PaieOutils.AffichageProgression.Progression_SetAvancementInfini(asyncProgress, false);
        }


        private void EControlerDSNImplementationEndAsync(PaieOutils.AffichageProgression.ResultatAsync result)
        {

        }

        /// <summary>
        /// Reads the file after its header line and keeps rows with at least four fields:
        /// organisation name, code and type, then every later non-empty field as an entity code. A
        /// row is kept only if the first three are non-empty and at least one code exists. Example:
        /// "Org;123;T;A;;B" gives codes [A, B].
        /// </summary>
        private List<DSNCorrespondanceEntiteAffectationOP> GetCorrespondancesEntiteAffectationOPImplementation(bool isAsyncCall)
        {
            List<DSNCorrespondanceEntiteAffectationOP> listeDSNCorrespondanceEntiteAffectationOP = new List<DSNCorrespondanceEntiteAffectationOP>();

            // On lit le fichier des CorrespondancesEntiteAffectationOP
            // Le fichier est au format CSV : ending '\r\n', séparateur ';'. La première ligne non vide ne contient pas de données on la lit puis on continue
            using (StreamReader streamReader = new StreamReader(DSNBase.CorrespondancesEntiteAffectationOPTxt))
            {
                // Discards exactly one first line, whatever its content, even if it is empty.
                streamReader.ReadLine();
                string chaine = streamReader.ReadLine();
                while (chaine != null)
                {
                    string[] champs = chaine.Split(new char[] { ';' });
                    if (champs.Length >= 4)
                    {
                        List<string> listeCodesEntitesAffectationOPSilae = new List<string>();
                        string nomOrganismeDSN = champs[0];
                        string codeOrganismeDSN = champs[1];
                        string typeOrganismeDSN = champs[2];
                        for (int indexChamps = 3; indexChamps <= champs.Length - 1; indexChamps++)
                        {
                            if (!string.IsNullOrEmpty(champs[indexChamps]))
                            {
                                listeCodesEntitesAffectationOPSilae.Add(champs[indexChamps]);
                            }
                        }

                        // On charge uniquement les lignes (NomOrganismeDSN, CodeOrganismeDSN, TypeOrganismeDSN, listeCodesEntitesAffectationOPSilae)
                        if (!string.IsNullOrEmpty(nomOrganismeDSN) && !string.IsNullOrEmpty(codeOrganismeDSN) && !string.IsNullOrEmpty(typeOrganismeDSN) && listeCodesEntitesAffectationOPSilae.Count > 0)
                        {
                            listeDSNCorrespondanceEntiteAffectationOP.Add(new DSNCorrespondanceEntiteAffectationOP(nomOrganismeDSN, codeOrganismeDSN, typeOrganismeDSN, listeCodesEntitesAffectationOPSilae));
                        }
                    }
                    chaine = streamReader.ReadLine();
                }
            }

            return listeDSNCorrespondanceEntiteAffectationOP;
        }

        private void GetCorrespondancesEntiteAffectationOPImplementationEndAsync(List<DSNCorrespondanceEntiteAffectationOP> result)
        {

        }

        /// <summary>
        /// Reads the file after its header line and keeps rows whose first two fields are non-empty
        /// and whose second field is "key=value" with a key equal to
        /// ParametreOrganismeDetailFinMois. It stores the first field and the value. Example:
        /// "C1;K=12" with K matching gives (C1, "12").
        /// </summary>
        private List<DSNParametresVersementsCaisses> GetParametresVersementsTypeCaissesImplementation(bool isAsyncCall)
        {
            List<DSNParametresVersementsCaisses> listeDSNParametresVersementsCaisses = new List<DSNParametresVersementsCaisses>();

            // On lit le fichier des ParametresVersementsTypeCaisses
            // Le fichier est au format CSV : ending '\r\n', séparateur ';'. La première ligne non vide ne contient pas de données on la lit puis on continue
            using (StreamReader streamReader = new StreamReader(DSNBase.ParametresVersementsTypeCaissesTxt))
            {
                // Same header handling as the entity file: one line is skipped unconditionally.
                streamReader.ReadLine();
                string chaine = streamReader.ReadLine();
                while (chaine != null)
                {
                    string[] champs = chaine.Split(new char[] { ';' });
                    if (champs.Length >= 2 && !string.IsNullOrEmpty(champs[0]) && !string.IsNullOrEmpty(champs[1]))
                    {
                        // Only the first '=' matters. "K=a=b" yields the value "a" and drops "b",
                        // and a field with no '=' is rejected.
                        string[] valeurPaieInterfaceModule = champs[1].Split(new char[] { '=' });
                        if (valeurPaieInterfaceModule.Length >= 2) 
                        {
                            if (valeurPaieInterfaceModule[0] == ParametreOrganismeDetailFinMois)
                            {
                                listeDSNParametresVersementsCaisses.Add(new DSNParametresVersementsCaisses(champs[0], valeurPaieInterfaceModule[1]));
                            }
                        }
                    }
                    chaine = streamReader.ReadLine();
                }
            }
            return listeDSNParametresVersementsCaisses;
        }

        private void GetParametresVersementsTypeCaissesImplementationEndAsync(List<DSNParametresVersementsCaisses> result)
        {

        }

        /// <summary>
        /// Recherche la cotisation d'établissement par son code, montant, année et mois, ou pas trouvé null
        /// </summary>
        private ICotisationEtablissement GetCotisationEtablissementImplementation(string code, decimal montant, int annee, int mois)
        {
            // string.Format inserts into the where clause the text returned by each AddParameter
            // call. Each value goes through AddParameter and is not formatted into the clause
            // itself.
            SbfSqlParametrizedStatement sqlParams = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)MainManager);
            sqlParams.Text = string.Format("Code = {0} and Montant = {1} and AnneeDeclaration = {2} and MoisDeclaration = {3}",
                                            sqlParams.AddParameter<ICotisationEtablissement>("Code", code),
                                            sqlParams.AddParameter<ICotisationEtablissement>("Montant", montant),
                                            sqlParams.AddParameter<ICotisationEtablissement>("AnneeDeclaration", annee),
                                            sqlParams.AddParameter<ICotisationEtablissement>("MoisDeclaration", mois));
            // The search covers the main and inherited tables and fetches at most one row. When
            // several rows match, only one of them is returned.
            SbfQueryContext context = new SbfQueryContext(MainManager).SetSqlWhereClause(sqlParams).SetQueryTarget(SbfQueryContext.QueryTargetEnum.MainAndInhTables).SetMaxResultCount(1);
            return context.Query<ICotisationEtablissement>().FirstElement;
        }

        private UbiList<ICotisationEtablissement> GetAllCotisationEtablissementsByDsnImplementation(Guid dsnId)
        {
            SbfSqlParametrizedStatement sqlParams = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)MainManager);
            sqlParams.Text = string.Format("IdDsnEnvoyee = {0}", sqlParams.AddParameter<ICotisationEtablissement>("IdDsnEnvoyee", dsnId));
            // Same filter style but without a result limit, so every contribution linked to the
            // sent DSN is returned.
            SbfQueryContext context = new SbfQueryContext(MainManager).SetSqlWhereClause(sqlParams).SetQueryTarget(SbfQueryContext.QueryTargetEnum.MainAndInhTables);
            return context.Query<ICotisationEtablissement>();
        }

        /// <summary>
        /// Supprime une liste d'actions DSN par leurs Ids.
        /// </summary>
        /// <param name="idsSalarieActions">La liste d'Ids des SalarieAction a supprimer.</param>
        /// <returns>Le résultat du traitement.</returns>
        private UbiErrorContainer SupprimerSalarieActionsDSNImplementation(List<Guid> idsSalarieActions)
        {
            // Deletes every found record inside one transaction scope with a single commit. Ids
            // with no record are skipped. An exception is turned into an error message instead of
            // being thrown.
            UbiErrorContainer uec = new UbiErrorContainer();
            try
            {
                using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
                {
                    foreach (Guid idSalarieAction in idsSalarieActions)
                    {
                        ISalarieActionsDSN salarieAction = PaieQueriesHelper.GetSalarieActionByPK(idSalarieAction, this.MainManager, true);
                        if (salarieAction != null)
                        {
                            salarieAction.Delete();
                        }
                    }
                    // Commit errors are added to the same container that is returned.
                    uts.Commit(uec, true);
                }
            }
            catch (Exception e)
            {
                uec.AddError(e.Message);
            }
            return uec;
        }

        /// <summary>
        /// Supprime une liste d'options DSN par leurs Ids.
        /// </summary>
        /// <param name="IdSalarieOptions">La liste d'Ids des SalarieOptions a supprimer.</param>
        /// <returns>Le résultat du traitement.</returns>
        private UbiErrorContainer SupprimerSalarieOptionsDSNImplementation(List<Guid> IdSalarieOptions)
        {
            // Same shape as the action deletion: lookup by key, Delete on each found record, one
            // commit.
            UbiErrorContainer uec = new UbiErrorContainer();
            try
            {
                using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
                {
                    foreach (Guid idSalarieOption in IdSalarieOptions)
                    {
                        ISalarieOptionsDSN salarieOptions = PaieQueriesHelper.GetSalarieOptionByPK(idSalarieOption, this.MainManager, true);
                        if (salarieOptions != null)
                        {
                            salarieOptions.Delete();
                        }
                    }
                    uts.Commit(uec, true);
                }
            }
            catch (Exception e)
            {
                uec.AddError(e.Message);
            }
            return uec;
        }

        /// <summary>
        /// Supprime une liste de bons de souscription DSN par leurs Ids.
        /// </summary>
        /// <param name="IdSalarieBonsSouscription">La liste d'Ids des SalarieBonsSouscription a supprimer.</param>
        /// <returns>Le résultat du traitement.</returns>
        private UbiErrorContainer SupprimerSalarieBonsSouscriptionDSNImplementation(List<Guid> IdSalarieBonsSouscription)
        {
            // Same shape again, for subscription records.
            UbiErrorContainer uec = new UbiErrorContainer();
            try
            {
                using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
                {
                    foreach (Guid idSalarieBonSouscription in IdSalarieBonsSouscription)
                    {
                        ISalarieBonsSouscriptionDSN salarieBonsSouscriptions = PaieQueriesHelper.GetSalarieBonSouscriptionByPK(idSalarieBonSouscription, this.MainManager, true);
                        if (salarieBonsSouscriptions != null)
                        {
                            salarieBonsSouscriptions.Delete();
                        }
                    }
                    uts.Commit(uec, true);
                }
            }
            catch (Exception e)
            {
                uec.AddError(e.Message);
            }
            return uec;
        }

        /// <summary>
        /// Retourner les autres contacts déclarés (CRM), sinon l'émetteur
        /// </summary>
        private UbiList<IPaieTransactable> GetAllContactDeclareImplementation()
        {
            IParametrageDSNContactDeclare parametrageDSNContactDeclare = ParametrageDSNContactDeclare;

            if (parametrageDSNContactDeclare == null)
            {
                return null;
            }

            // When PrendreEmetteur is set, the CRM contacts are ignored and the list starts empty,
            // so only the emitter is returned.
            UbiList<IAutreContactDeclareCRM> autreContactDeclare = parametrageDSNContactDeclare.PrendreEmetteur ? new UbiList<IAutreContactDeclareCRM>() : parametrageDSNContactDeclare.AutresContactsDeclaresCRM;
            UbiList<IPaieTransactable> listeAuteursContactsDeclaresCRM = new UbiList<IPaieTransactable>();

            // Si il y a une personne autre Contact déclaré (CRM) on la retourne, sinon on retourne Emetteur
            foreach (IAutreContactDeclareCRM ContactDeclare in autreContactDeclare)
            {
                listeAuteursContactsDeclaresCRM.Add(ContactDeclare);
            }
            if (listeAuteursContactsDeclaresCRM != null && listeAuteursContactsDeclaresCRM.Count > 0)
            {
                return listeAuteursContactsDeclaresCRM;
            }
            {
                // Reached only when no CRM contact was copied, because the branch above returns.
                // The result is a one-element list holding the emitter.
                listeAuteursContactsDeclaresCRM.Add(GetEmetteurImplementation());
                return listeAuteursContactsDeclaresCRM;
            }
        }

        /// <summary>
        /// Retourne le dernier AutreContactDeclareCRM récupéré via GetAllAutreContactDeclareCRMs(). 
        /// Retourne null si la collection est vide.
        /// </summary>
        /// <returns>le dernier AutreContactDeclareCRM récupéré via GetAllAutreContactDeclareCRMs() </returns>
        private IAutreContactDeclareCRM GetLastAutreContactDeclareCRMImplementation()
        {
            // The last element in the order returned by GetAllAutreContactDeclareCRMs.
            UbiList<IAutreContactDeclareCRM> list = GetAllAutreContactDeclareCRMs();
            return list.LastElement;
        }


        /// <summary>
        /// Lit l'amorçage détails, l'Id doit être celui de l'amorçage donnée variable
        /// </summary>
        private IDSNAmorcageDonneesVariables LitEtBloqueDSNAmorcage(Guid idAmorcage, Guid idClient, TypeTraitementPourBlocageEnum typeBlocage, out DeclarationsHelper.Blocage blocage)
        {
            // blocage stays null when no seed record is found. The lock is not disposed here;
            // ownership passes to the caller, who must check for null before using or disposing
            // it.
            blocage = null;
            // Looks up only seeds of nature Entreprise.
            IDSNAmorcageDonneesVariables amorcage = PaieQueriesHelper.GetDSNAmorcageDonneeVariable(NatureDSN.Entreprise, idAmorcage, MainManager, true);
            if (amorcage != null)
            {
                blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur(typeBlocage, amorcage.InstanceId, idClient, MainManager);
                
                if (blocage.OK)
                {
                    // Read again under the lock. When the lock is refused, the copy read before
                    // the lock is returned and the caller must check blocage.OK.
                    amorcage = MainManager.DeclarationDSNManager.GetDSNAmorcageDonneesVariablesByPK(amorcage.InstanceId);
                }
            }
            return amorcage;
        }

        /// <summary>
        /// Retourner la chaîne message erreur amorçage + action + complément
        /// </summary>
        private string MessageErreurActionAmorcage(ISalarieAmorcageDonneesVariablesDSN amorcage, string messageAction, string messageComplement)
        {
            // Example: action "n'est pas supprimable" and complement "X" give "L'amorçage de
            // données variables" + name + " [" + matricule + "] n'est pas supprimable : X". No
            // space is added between the fixed text and the name.
            string message = "L'amorçage de données variables" + amorcage.LabelNomPrenomSalarie + " ["+ amorcage.LabelMatriculeSalarie + "] " + messageAction + " : " + messageComplement;
            return message;
        }

        /// <summary>
        /// Retourner la chaîne message erreur amorçage non supprimable + complément
        /// </summary>
        private string MessageErreurSupprimerAmorcage(ISalarieAmorcageDonneesVariablesDSN amorcage, string messageComplement)
        {
            // Fixes the action text so that every deletion refusal shares one wording.
            return MessageErreurActionAmorcage(amorcage, "n'est pas supprimable", messageComplement);
        }
    }
    #endregion DeclarationDSNManager
}
