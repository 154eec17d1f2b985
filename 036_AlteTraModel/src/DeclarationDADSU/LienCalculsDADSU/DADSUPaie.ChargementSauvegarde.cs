/*
 * Moves a stored DADS-U declaration between its cached groups and rubriques and the in-memory form
 * groups, in both directions. Loading goes through _lecture, which reads the sender, the
 * declaration, then employees, fee-paying establishments, establishments and the send total. Each
 * group is read through _litGroupe, and an optional callback gets each group that was read. While
 * a group is read, _salarieEnCours or _etablissementEnCours holds the matching payroll object, and
 * it is cleared right after. Saving goes the other way: each form group is written to its cached
 * group by _sauveRubriqueGroupeRacine, in its own transaction when avecCommit is set and otherwise
 * in the caller's.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Sage.Shared.Core;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using _XmlSerializer = System.Xml.Serialization.XmlSerializer;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
   /// <summary>
   /// DADSU Paie (inclut le passage automatique)
   /// </summary>
   public partial class DADSUPaie : DADSUPaie_Old
   {
      /// <summary>
      /// Reads one employee group and hands it to the callback. For Envoi and Edition, the group's
      /// rubriques are emptied after the callback, so the values are only usable inside the
      /// callback.
      /// </summary>
      private void _lectureSalarie<T>(RubriqueGroupePaie groupeDeclaration, DADSUGroupeCached groupeCachedSalarie, SxxGroupe noeudSalarie, _actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, bool requeteSQL, ref T args) where T : LectureCallBackArgs
      {
         ListDADSURubriquesCached rubriquesCached;

         // Unlike the other readers, which filter the rubrique list loaded once by _lecture, the
         // rubriques are loaded here for this employee alone. requeteSQL is passed on to the
         // loader.
         MainManager.LoadDADSURubriques(groupeCachedSalarie, out rubriquesCached, requeteSQL);

         // If the employee has no rubriques, nothing is read and the callback is not called.
         if (rubriquesCached.Count == 0) return;
         // The employee's own group rubrique is picked using the declaration group's InstanceId.
         DADSURubriqueCached rubriqueGroupeSalarie = _getRubriqueGroupeSalariePourLecture(rubriquesCached, groupeDeclaration.InstanceId);
         // The employee's values that were not changed are read again from payroll through the current employee, as the
         // generation and the amounts' recalculation set it (none was set: reading an employee failed).
         _salarieEnCours = rubriqueGroupeSalarie?.IdObjetPaie == null ? null : PaieQueriesHelper.GetSalarie(rubriqueGroupeSalarie.IdObjetPaie.Value, MainManager);
         RubriqueGroupePaie groupeSalarie = _litGroupe(action, null, SourceDADSU_Cahier.Salarie, noeudSalarie, groupeDeclaration, rubriquesCached, null, null,
            rubriqueGroupeSalarie);
         // Cleared at once so that later groups read by _litGroupe do not see this employee.
         _salarieEnCours = null;

         // When _litGroupe returns no group, the callback is skipped and nothing is emptied.
         if (groupeSalarie == null) return;
         if (methodeCallback != null) methodeCallback(groupeCachedSalarie, groupeSalarie, errorContainer, ref args);

         // Emptying comes after the callback on purpose; moving it first would hand the callback
         // an empty group.
         if (action == _actionLecture.Envoi || action == _actionLecture.Edition) VideRubriquesGroupe(groupeSalarie);
      }

      /// <summary>
      /// Reads every employee group, in the order FindAll returns them, and advances the shared
      /// progress value through pourcentageEnCours.
      /// </summary>
      private void _lectureSalaries<T>(RubriqueGroupePaie groupeDeclaration, ListDADSUGroupesCached groupesCached, _actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, ref int pourcentageEnCours, bool requeteSQL, ref T args) where T : LectureCallBackArgs
      {
         // The starting percentage is kept so that each step is computed from the section start
         // rather than piled onto the previous step.
         int pourcentageCalcule = pourcentageEnCours;
         SxxGroupe groupeSalarieChamps = _getNoeudSalarie();

         Int32 progressionChargement = 0;
         foreach (DADSUGroupeCached groupeCachedSalarie in groupesCached.FindAll(
            delegate(DADSUGroupeCached item)
            {
               return item.Numero == DADSUPaieHelper.GetNumeroGroupeCachedSalarie();
            }))
         {
            progressionChargement += 1;
            // Worked example: base 10, _pourcentageSalaries 60, _nbSalaries 4. Employee 1 gives
            // 10, employee 3 gives 10 + 2*60/4 = 40, and the last gives 55. The section therefore
            // hands the next one base plus (n-1)/n of its share, not the full share.
            pourcentageEnCours = pourcentageCalcule + (int)Math.Truncate((decimal)((progressionChargement - 1) * _pourcentageSalaries / _nbSalaries));

            // A stop request ends this loop and leaves the remaining employees unread; control
            // goes back to _lecture, which carries on with its next step.
            if (_afficheProgressionAndStop(String.Format("Salarié {0}/{1} ...", progressionChargement, _nbSalaries), pourcentageEnCours))
               return;

            // The same employee field node, fetched once before the loop, is used for every
            // employee.
            _lectureSalarie(groupeDeclaration, groupeCachedSalarie, groupeSalarieChamps, action, methodeCallback, errorContainer, requeteSQL, ref args);
         }
      }

      /// <summary>
      /// Copies the establishment code and company name from the DADS-U establishment record onto
      /// the fee-paying establishment form. Without a form or a record, nothing changes.
      /// </summary>
      private void _lectureHonorairesEtablissementComplement(RubriqueGroupePaie groupeEtablissement, IDADSUEtablissement dadsuEtablissement)
      {
         FEtablissementVersantHonoraires fEtablissementVersantHonoraires = FindEtablissementVersantHonoraires(groupeEtablissement);
         if (fEtablissementVersantHonoraires == null) return;

         if (dadsuEtablissement != null)
         {
            fEtablissementVersantHonoraires.Code = dadsuEtablissement.CodeEtablissement;
            fEtablissementVersantHonoraires.RaisonSociale = dadsuEtablissement.RaisonSocialeEtablissement;
         }
      }

      /// <summary>
      /// Reads one fee-paying establishment group from the shared rubrique list. No current payroll
      /// object is set for it, and its rubriques are never emptied afterwards.
      /// </summary>
      private void _lectureHonorairesEtablissement<T>(RubriqueGroupePaie groupeDeclaration, 
         DADSUGroupeCached groupeCachedHonorairesEtablissement, SxxGroupe noeudHonoraires, ListDADSURubriquesCached rubriquesCached, _actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, ref T args) where T : LectureCallBackArgs
      {
         // Only the rubriques belonging to this group are kept; when there are none, the group is
         // skipped.
         ListDADSURubriquesCached rubriquesCachedHonorairesEtablissement = rubriquesCached.FindAllByGroupe(groupeCachedHonorairesEtablissement);
         if (rubriquesCachedHonorairesEtablissement.Count == 0) return;

         DADSURubriqueCached rubriqueCachedEtablissement = _getRubriqueGroupeHonorairesPourLecture(rubriquesCachedHonorairesEtablissement, groupeDeclaration.InstanceId);

         // The group rubrique is looked up a second time with the same arguments as the one kept
         // just above.
         RubriqueGroupePaie groupeHonorairesEtablissement = _litGroupe(action, null, SourceDADSU_Cahier.Honoraires, noeudHonoraires, groupeDeclaration, rubriquesCachedHonorairesEtablissement, null, null,
            _getRubriqueGroupeHonorairesPourLecture(rubriquesCachedHonorairesEtablissement, groupeDeclaration.InstanceId));

         if (groupeHonorairesEtablissement == null) return;

         IDADSUEtablissement dadsuEtablissement = null;
         // Here the DADS-U record is fetched straight from IdObjetPaie, whereas
         // _lectureEtablissement reaches it through the payroll establishment.
         if (rubriqueCachedEtablissement.IdObjetPaie != null) dadsuEtablissement = PaieQueriesHelper.GetDADSUEtablissement(rubriqueCachedEtablissement.IdObjetPaie.Value, MainManager);
         _lectureHonorairesEtablissementComplement(groupeHonorairesEtablissement, dadsuEtablissement);

         // The callback sees the group after its code and company name are filled in.
         if (methodeCallback != null) methodeCallback(groupeCachedHonorairesEtablissement, groupeHonorairesEtablissement, errorContainer, ref args);
      }

      /// <summary>
      /// Walks the fee-paying establishment groups with the same progress scheme as
      /// _lectureSalaries, using _pourcentageHonoraires and _nbHonoraires.
      /// </summary>
      private void _lectureHonoraires<T>(RubriqueGroupePaie groupeDeclaration, ListDADSUGroupesCached groupesCached, ListDADSURubriquesCached rubriquesCached, _actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, ref int pourcentageEnCours, ref T args) where T : LectureCallBackArgs
      {
         int pourcentageCalcule = pourcentageEnCours;
         SxxGroupe groupeEtablissementApprenantieChamps = _getNoeudHonoraires();

         Int32 progressionChargement = 0;
         foreach (DADSUGroupeCached groupeCachedEtablissement in groupesCached.FindAll(
            delegate(DADSUGroupeCached item)
            {
               // Groups are selected by their Numero only; no other field of the cached group is
               // checked.
               return item.Numero == DADSUPaieHelper.GetNumeroGroupeCachedHonoraire();
            }))
         {
            progressionChargement += 1;
            pourcentageEnCours = pourcentageCalcule + (int)Math.Truncate((decimal)((progressionChargement - 1) * _pourcentageHonoraires / _nbHonoraires));

            if (_afficheProgressionAndStop(String.Format("Etablissement {0}/{1} ...", progressionChargement, _nbHonoraires), pourcentageEnCours))
               return;

            _lectureHonorairesEtablissement(groupeDeclaration, groupeCachedEtablissement, groupeEtablissementApprenantieChamps, rubriquesCached, action, methodeCallback, errorContainer, ref args);
         }
      }

      /// <summary>
      /// Sets the form code from the payroll establishment and the do-not-send flag from the DADS-U
      /// record. Each is applied only when its source is non-null, so either one can be set without
      /// the other.
      /// </summary>
      private void _lectureEtablissementComplement(RubriqueGroupePaie groupeEtablissement, IEtablissement paieEtablissement, IDADSUEtablissement dadsuEtablissement)
      {
         FEtablissement fEtablissement = FindEtablissement(groupeEtablissement);
         if (fEtablissement == null) return;

         if (paieEtablissement != null) fEtablissement.Code = paieEtablissement.Code;
         if (dadsuEtablissement != null) fEtablissement.NePasEnvoyer = dadsuEtablissement.NePasEnvoyer;
      }

      /// <summary>
      /// Reads one establishment group. For Envoi, an establishment flagged NePasEnvoyer is skipped
      /// entirely, and the callback is not called for it.
      /// </summary>
      private void _lectureEtablissement<T>(RubriqueGroupePaie groupeDeclaration, DADSUGroupeCached groupeCachedEtablissement, SxxGroupe noeudEtablissement,
         ListDADSURubriquesCached rubriquesCached, _actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, ref T args) where T : LectureCallBackArgs
      {
         ListDADSURubriquesCached rubriquesCachedEtablissement = rubriquesCached.FindAllByGroupe(groupeCachedEtablissement);
         if (rubriquesCachedEtablissement.Count == 0) return;

         DADSURubriqueCached rubriqueCachedEtablissement = _getRubriqueGroupeEtablissementPourLecture(rubriquesCachedEtablissement, groupeDeclaration.InstanceId);

         IEtablissement paieEtablissement = null;
         IDADSUEtablissement dadsuEtablissement = null;

         // Without its group rubrique the establishment cannot be read, so it is skipped.
         if (rubriqueCachedEtablissement == null) return;
         // The chain runs from IdObjetPaie to the payroll establishment, then to its DADS-U
         // settings, then to the DADS-U record for DADSUStockee. Any missing link leaves the later
         // objects null. The last argument is false here, while saving passes true.
         if (rubriqueCachedEtablissement.IdObjetPaie != null)
         {
            paieEtablissement = PaieQueriesHelper.GetEtablissement(rubriqueCachedEtablissement.IdObjetPaie.Value, MainManager);
            if (paieEtablissement != null)
            {
               IEtablissementDADSU etablissementDADSU = PaieQueriesHelper.GetEtablissementDADSU(paieEtablissement, MainManager);
               if (etablissementDADSU != null) dadsuEtablissement = PaieQueriesHelper.GetDADSUEtablissement(DADSUStockee, etablissementDADSU, MainManager, false);
            }
         }

         // The test needs the DADS-U record; when the record was not found, the establishment is
         // still read for sending.
         if (action == _actionLecture.Envoi && dadsuEtablissement != null && dadsuEtablissement.NePasEnvoyer) return;

         // Its values not changed are read again from payroll through the current establishment, as for the employee.
         _etablissementEnCours = paieEtablissement;
         RubriqueGroupePaie groupeEtablissement = _litGroupe(action, null, SourceDADSU_Cahier.Etablissement, noeudEtablissement, groupeDeclaration, rubriquesCachedEtablissement, null, null,
            rubriqueCachedEtablissement);
         // Cleared right after reading, as for the employee.
         _etablissementEnCours = null;

         if (groupeEtablissement == null) return;
         // The complement runs after _litGroupe, so it overrides whatever code and flag the read
         // put on the form.
         _lectureEtablissementComplement(groupeEtablissement, paieEtablissement, dadsuEtablissement);

         if (methodeCallback != null) methodeCallback(groupeCachedEtablissement, groupeEtablissement, errorContainer, ref args);
      }

      /// <summary>
      /// Walks the establishment groups with the same progress formula, using
      /// _pourcentageEtablissements and _nbEtablissements as the share and count.
      /// </summary>
      private void _lectureEtablissements<T>(RubriqueGroupePaie groupeDeclaration, ListDADSUGroupesCached groupesCached, ListDADSURubriquesCached rubriquesCached, _actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, ref int pourcentageEnCours, ref T args) where T : LectureCallBackArgs
      {
         int pourcentageCalcule = pourcentageEnCours;
         SxxGroupe groupeEtablissementChamps = _getNoeudEtablissement();

         Int32 progressionChargement = 0;
         foreach (DADSUGroupeCached groupeCachedEtablissement in groupesCached.FindAll(
            delegate(DADSUGroupeCached item)
            {
               return item.Numero == DADSUPaieHelper.GetNumeroGroupeCachedEtablissement();
            }))
         {
            progressionChargement += 1;
            pourcentageEnCours = pourcentageCalcule + (int)Math.Truncate((decimal)((progressionChargement - 1) * _pourcentageEtablissements / _nbEtablissements));

            if (_afficheProgressionAndStop(String.Format("Etablissement {0}/{1} ...", progressionChargement, _nbEtablissements), pourcentageEnCours))
               return;

            _lectureEtablissement(groupeDeclaration, groupeCachedEtablissement, groupeEtablissementChamps, rubriquesCached, action, methodeCallback, errorContainer, ref args);
         }
      }

      /// <summary>
      /// Reads the send total, which hangs under the sender group rather than the declaration.
      /// </summary>
      private void _lectureTotalEnvoi<T>(RubriqueGroupePaie groupeEmetteur, ListDADSUGroupesCached groupesCached, ListDADSURubriquesCached rubriquesCached, _actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, ref T args) where T : LectureCallBackArgs
      {
         DADSUGroupeCached groupeCachedTotalEnvoi = DADSUPaieHelper.GetDADSUGroupeCachedTotalEnvoi(groupesCached, false);
         if (groupeCachedTotalEnvoi == null) return;

         // Unlike the other readers, an empty rubrique list is still passed to _litGroupe.
         ListDADSURubriquesCached rubriquesCachedTotalEnvoi = rubriquesCached.FindAllByGroupe(groupeCachedTotalEnvoi);

         SxxGroupe groupeChampsTotalEnvoi = _getNoeudTotalEnvoi();

         RubriqueGroupePaie groupeTotalEnvoi = _litGroupe(action, null, SourceDADSU_Cahier.TotalEnvoi, groupeChampsTotalEnvoi, groupeEmetteur, rubriquesCachedTotalEnvoi, null, null,
            _getRubriqueGroupeTotalEnvoiPourLecture(rubriquesCachedTotalEnvoi, groupeEmetteur.InstanceId));

         if (groupeTotalEnvoi == null) return;
         if (methodeCallback != null) methodeCallback(groupeCachedTotalEnvoi, groupeTotalEnvoi, errorContainer, ref args);
      }

      /// <summary>
      /// Drives a full read: it loads the whole stored declaration, prepares the calculations, then
      /// reads each section in a fixed order and notifies the callback per group. The finally block
      /// always frees the calculation and establishment data and shows 100.
      /// </summary>
      private void _lecture<T>(_actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, bool requeteSQL, ref T args) where T : LectureCallBackArgs
      {
         try
         {
            // Progress starts at 1. The preparation share is added next, and then each section
            // adds its own share.
            int avancementCalcule = 1;
            _afficheProgression("Préparation", avancementCalcule);

            ListDADSUGroupesCached groupesCached;
            ListDADSURubriquesCached rubriquesCached;

            // The groups and rubriques are loaded once here and filtered by each section, except
            // employees, which reload their own rubriques.
            MainManager.LoadDADSUComplete(DADSUStockee, out groupesCached, out rubriquesCached, false, requeteSQL);
            // An empty declaration returns early, but the finally block still runs the release
            // calls and reports completion.
            if (rubriquesCached.Count == 0) return;

            _initInfosProgressBar(groupesCached);
            // The calculations are set up before any group is read and are released in finally.
            InitCalculsDADSU();

            if (action == _actionLecture.RecalculMontants)
            {
               // Besoin de complément pour le recalcul
               InitEtablissements();
            }

            // Worked example: with a preparation share of 9, the header is shown at 10, and the
            // employee section starts from 10.
            avancementCalcule = avancementCalcule + _pourcentagePreparation;
            if (_afficheProgressionAndStop("Entête ...", avancementCalcule)) return;
            // The sender is read first because its group is the parent for the send total, and the
            // declaration group is the parent for employees, fees and establishments.
            RubriqueGroupePaie groupeEmetteur = _lectureEmetteur(groupesCached, rubriquesCached, action, methodeCallback, errorContainer, ref args);

            DADSUGroupeCached groupeCachedDeclaration;
            RubriqueGroupePaie groupeDeclaration = _lectureDeclaration(groupeEmetteur, groupesCached, rubriquesCached, out groupeCachedDeclaration,
               action, methodeCallback, errorContainer, ref args);

            _afficheProgression("Salariés", avancementCalcule);
            // The progress value is passed by ref, so the fee and establishment sections start
            // from where the employees left off.
            _lectureSalaries(groupeDeclaration, groupesCached, action, methodeCallback, errorContainer, ref avancementCalcule, requeteSQL, ref args);

            // Recalculating amounts reads only employees and establishments; fees and the send
            // total are left out.
            if (action != _actionLecture.RecalculMontants)
            {
               _afficheProgression("Honoraires", avancementCalcule);
               _lectureHonoraires(groupeDeclaration, groupesCached, rubriquesCached, action, methodeCallback, errorContainer, ref avancementCalcule, ref args);
            }

            _afficheProgression("Etablissements", avancementCalcule);
            _lectureEtablissements(groupeDeclaration, groupesCached, rubriquesCached, action, methodeCallback, errorContainer, ref avancementCalcule, ref args);

            if (action != _actionLecture.RecalculMontants)
            {
               _lectureTotalEnvoi(groupeEmetteur, groupesCached, rubriquesCached, action, methodeCallback, errorContainer, ref args);
            }
         }
         finally
         {
            LibereCalculsDADSU();
            LibereEtablissements();
            // The final report of 100 comes after the release calls, even when reading stopped
            // early or threw.
            _afficheProgression("Terminé", 100);
         }
      }

      // Le paramètre requeteSQL a été rajouté dans cette surcharge de méthode car dans DADSUPaie_Old il y a une surcharge
      // d'une méthode avec les mêmes paramêtres qui elle interroge la base en SQL direct lorsqu'elle recharge les déclarations
      // (alors qu'à ce niveau dans l'ASPAUTO on veut les charger avec MethodHelper.
      private void _charger(string marque, MessageDADSU_Cahier message, bool requeteSQL)
      {
         try
         {
            //Recharge tout suivant le nouveau message choisi
            ChangeMessage(message);

            //Evite la validation à chaque changement de valeur des rubriques (permettra la validation à la fin du chargement)
            DoValidations = false;
            // No callback is used for display, so args stays null; it only exists to satisfy the
            // ref parameter.
            LectureCallBackArgs args = null;
            _lecture(_actionLecture.Affichage, null, null, requeteSQL, ref args);

            // Only annual declarations that are not being sent get the UI check, run once after
            // loading instead of per value change.
            if (Mode == DADSUMode.Annuelle && !PourEnvoi)
            {
               //Valide, seulement s'il ne s'agit pas d'un envoi
               //La validation simple
               Valider(new List<ControleGenerique>(new[] { ControleGenerique.UI }), null, message, false, false);
            }
         }
         finally
         {
            // Restoring MessageInitial before re-enabling validations means the validations resume
            // under the initial message.
            ChangeMessage(MessageInitial);    //Remet à l'état initial
            DoValidations = true;
         }
      }

      /// <summary>
      /// Charger au format multivalué ou tabulaire.
      /// </summary>
      /// <param name="marque">Sert dans les DADS-U exceptionnelles, l'ancienne marque sera supprimée tout d'abord.
      /// DADS-U format CD-Rom peut avoir des caractères spéciaux : 3 premiers caractères (typologies accusé de réception), les caractères suivant sont libres
      /// DADS-U format papier ou internet doit avoir des caractères numériques, 3 premiers caractères fixes, les caractères suivant sont libres
      /// Un caractère espace ne peut pas être le premier ou le dernier de la marque, ni en succéder un autre.</param>
      /// <param name="message">Message de voie</param>
      public override void Charger(string marque, MessageDADSU_Cahier message)
      {
         // Declarations with VersionInterne below 2 go through the base loader, shown with an
         // endless progress bar. Later versions use the reader in this class with requeteSQL set
         // to true.
         if (DADSUStockee.VersionInterne < 2)
         {
            PaieOutils.AffichageProgression.Progression_SetAvancementInfini(_asyncProgress, true);
            base.Charger(marque, message);
            PaieOutils.AffichageProgression.Progression_SetAvancementInfini(_asyncProgress, false);
         }
         else
         {
            _charger(marque, message, true);
         }
      }

      /// <summary>
      /// Saves the sender form group into its cached group and returns the form group, or null when
      /// there is no sender form. _emetteurEnCours is cleared after saving.
      /// </summary>
      private RubriqueGroupePaie _sauvegardeEmetteur(ListDADSUGroupesCached groupesCached, UbiErrorContainer errorContainer, bool avecCommit)
      {
         FEmetteur fEmetteur = GetEmetteur();
         if (fEmetteur == null) return null;

         SxxGroupe groupeEmetteurChamps = _getNoeudEmetteur();

         RubriqueGroupePaie groupeEmetteur = fEmetteur.Groupe as RubriqueGroupePaie;

         // The true argument is passed to the lookup for every level saved here, emitter,
         // declaration, employee, fee and establishment alike.
         DADSUGroupeCached groupeCachedEmetteur = DADSUPaieHelper.GetDADSUGroupeCachedEmetteur(groupesCached, true);

         // With avecCommit, each saved group gets its own transaction scope, and commit errors go
         // to errorContainer. Without it, the write joins whatever transaction the caller holds.
         if (avecCommit)
         {
            using (UbiTransactionScope sc = new UbiTransactionScope(MainManager))
            {
               _sauveRubriqueGroupeRacine(groupeCachedEmetteur, groupeEmetteur, SourceDADSU_Cahier.Emetteur, false);
               sc.Commit(errorContainer, true);
            }
         }
         else
         {
            _sauveRubriqueGroupeRacine(groupeCachedEmetteur, groupeEmetteur, SourceDADSU_Cahier.Emetteur, false);
         }

         _emetteurEnCours = null;

         return groupeEmetteur;
      }

      /// <summary>
      /// Saves only the first declaration form group and returns it, or null when there is none.
      /// </summary>
      private RubriqueGroupePaie _sauvegardeDeclaration(RubriqueGroupePaie groupeEmetteur, ListDADSUGroupesCached groupesCached, UbiErrorContainer errorContainer, bool avecCommit)
      {
         FDeclaration fDeclaration = GetFirstDeclaration();
         if (fDeclaration == null) return null;

         SxxGroupe groupeDeclarationChamps = _getNoeudDeclaration();

         RubriqueGroupePaie groupeDeclaration = fDeclaration.Groupe as RubriqueGroupePaie;
         DADSUGroupeCached groupeCachedDeclaration = DADSUPaieHelper.GetDADSUGroupeCachedDeclaration(groupesCached, true);

         if (avecCommit)
         {
            using (UbiTransactionScope sc = new UbiTransactionScope(MainManager))
            {
               _sauveRubriqueGroupeRacine(groupeCachedDeclaration, groupeDeclaration, SourceDADSU_Cahier.Declaration, false);
               sc.Commit(errorContainer, true);
            }
         }
         else
         {
            _sauveRubriqueGroupeRacine(groupeCachedDeclaration, groupeDeclaration, SourceDADSU_Cahier.Declaration, false);
         }
         return groupeDeclaration;
      }

      /// <summary>
      /// Saves one employee, whose cached group is found by the employee code. Employees pass true
      /// as the last argument of _sauveRubriqueGroupeRacine, while the other levels pass false.
      /// </summary>
      private void _sauvegardeSalarie(RubriqueGroupePaie groupeDeclaration, FSalarie fSalarie, SxxGroupe groupeSalarieChamps, ListDADSUGroupesCached groupesCached,
         UbiErrorContainer errorContainer, bool avecCommit)
      {
         RubriqueGroupePaie groupeSalarie = fSalarie.Groupe as RubriqueGroupePaie;
         DADSUGroupeCached groupeCachedSalarie = DADSUPaieHelper.GetDADSUGroupeCachedSalarie(fSalarie.Code, groupesCached, true);

         if (avecCommit)
         {
            using (UbiTransactionScope sc = new UbiTransactionScope(MainManager))
            {
               _sauveRubriqueGroupeRacine(groupeCachedSalarie, groupeSalarie, SourceDADSU_Cahier.Salarie, true);
               sc.Commit(errorContainer, true);
            }
         }
         else
         {
            _sauveRubriqueGroupeRacine(groupeCachedSalarie, groupeSalarie, SourceDADSU_Cahier.Salarie, true);
         }
      }

      /// <summary>
      /// Saves the employees and advances the shared progress value. For the VoletSocial_Message8
      /// message, only the single employee held by the declaration is saved.
      /// </summary>
      private void _sauvegardeSalaries(RubriqueGroupePaie groupeDeclaration, ListDADSUGroupesCached groupesCached, UbiErrorContainer errorContainer, ref int pourcentageEnCours, bool avecCommit)
      {
         SxxGroupe groupeSalarieChamps = _getNoeudSalarie();
         int pourcentageCalcule = pourcentageEnCours;

         if (MessageInitial == MessageDADSU_Cahier.VoletSocial_Message8)
         {
            // In that case the whole employee share is added in one step, since there is only one
            // employee.
            pourcentageEnCours = pourcentageCalcule + _pourcentageSalaries;
            if (_afficheProgressionAndStop("Salarié ...", pourcentageEnCours)) return;

            // No employee linked to the stored declaration means there is nothing to save.
            if (DADSUStockee.IdSalarie == null) return;

            FSalarie fSalarie = GetSalarieAED();
            if (fSalarie == null) return;

            _sauvegardeSalarie(groupeDeclaration, fSalarie, groupeSalarieChamps, groupesCached, errorContainer, avecCommit);
            return;
         }

         // Same progress formula as reading. Saving stops at the first employee whose save leaves
         // an error in the container.
         Int32 progressionChargement = 0;
         //Parcourt des salariés de la déclaration dans l'odre de leur affichage (car numéro et code changent avec l'établissement
         foreach (FSalarie fSalarie in GetAllSalaries())
         {
            progressionChargement += 1;
            pourcentageEnCours = pourcentageCalcule + (int)Math.Truncate((decimal)((progressionChargement - 1) * _pourcentageSalaries / _nbSalaries));

            if (_afficheProgressionAndStop(String.Format("Salarié {0}/{1} ...", progressionChargement, _nbSalaries), pourcentageEnCours))
               return;

            _sauvegardeSalarie(groupeDeclaration, fSalarie, groupeSalarieChamps, groupesCached, errorContainer, avecCommit);
            // With avecCommit, employees saved before the failing one stay committed in their own
            // transactions.
            if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0) return;
         }
      }

      /// <summary>
      /// Saves one fee-paying establishment. Its cached group is keyed by Nic and Code, so those
      /// form values decide which stored group is written.
      /// </summary>
      private void _sauvegardeEtablissementVersantHonoraires(RubriqueGroupePaie groupeDeclaration, FEtablissementVersantHonoraires fEtablissement, SxxGroupe noeudHonoraires,
         ListDADSUGroupesCached groupesCached, UbiErrorContainer errorContainer, bool avecCommit)
      {
         RubriqueGroupePaie groupeHonorairesEtablissement = fEtablissement.Groupe as RubriqueGroupePaie;

         // For declarations below version 2, the code and company name are first refreshed from
         // the DADS-U record, because such declarations were not loaded by the reader in this
         // class.
         if (DADSUStockee.VersionInterne < 2)
         {
            if (groupeHonorairesEtablissement.IdObjetPaie != null)
            {
               IDADSUEtablissement dadsuEtablissement = PaieQueriesHelper.GetDADSUEtablissement(groupeHonorairesEtablissement.IdObjetPaie.Value, MainManager);
               _lectureHonorairesEtablissementComplement(groupeHonorairesEtablissement, dadsuEtablissement);
            }
         }

         DADSUGroupeCached groupeCachedHonorairesEtablissement = DADSUPaieHelper.GetDADSUGroupeCachedEtablissementVersantHonoraire(fEtablissement.Nic, fEtablissement.Code, groupesCached, true);

         if (avecCommit)
         {
            using (UbiTransactionScope sc = new UbiTransactionScope(MainManager))
            {
               _sauveRubriqueGroupeRacine(groupeCachedHonorairesEtablissement, groupeHonorairesEtablissement, SourceDADSU_Cahier.Honoraires, false);
               sc.Commit(errorContainer, true);
            }
         }
         else
         {
            _sauveRubriqueGroupeRacine(groupeCachedHonorairesEtablissement, groupeHonorairesEtablissement, SourceDADSU_Cahier.Honoraires, false);
         }
      }

      /// <summary>
      /// Saves every fee-paying establishment with no progress updates and stops at the first one
      /// that leaves an error.
      /// </summary>
      private void _sauvegardeHonoraires(RubriqueGroupePaie groupeDeclaration, ListDADSUGroupesCached groupesCached, UbiErrorContainer errorContainer, bool avecCommit)
      {
         SxxGroupe groupeEtablissementAprrentisChamps = _getNoeudHonoraires();

         foreach (FEtablissementVersantHonoraires fEtablissement in GetAllEtablissementsVersantHonoraires())
         {
            _sauvegardeEtablissementVersantHonoraires(groupeDeclaration, fEtablissement, groupeEtablissementAprrentisChamps, groupesCached, errorContainer, avecCommit);
            if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0) return;
         }
      }

      /// <summary>
      /// Writes the form's do-not-send flag back to the DADS-U establishment record for
      /// DADSUStockee. If any link in the chain is missing, it returns without writing.
      /// </summary>
      private void _sauvegardeEtablissementComplement(RubriqueGroupePaie groupeEtablissement, FEtablissement fEtablissement)
      {
         // Without a linked payroll object there is no send flag to store.
         if (groupeEtablissement.IdObjetPaie == null) return;
         IEtablissement etablissement = PaieQueriesHelper.GetEtablissement(groupeEtablissement.IdObjetPaie.Value, MainManager);
         if (etablissement == null) return;

         IEtablissementDADSU etablissementDADSU = PaieQueriesHelper.GetEtablissementDADSU(etablissement, MainManager);
         if (etablissementDADSU == null) return;

         // True is passed here as the last argument, unlike the false used when reading.
         IDADSUEtablissement dadsuEtablissement = PaieQueriesHelper.GetDADSUEtablissement(DADSUStockee, etablissementDADSU, MainManager, true);
         if (dadsuEtablissement == null) return;

         dadsuEtablissement.NePasEnvoyer = fEtablissement.NePasEnvoyer;
      }

      /// <summary>
      /// Saves one establishment. For declarations below version 2, the form is first filled from
      /// the payroll establishment and its DADS-U record, as the reader would have done.
      /// </summary>
      private void _sauvegardeEtablissement(RubriqueGroupePaie groupeDeclaration, FEtablissement fEtablissement, SxxGroupe noeudEtablissement,
         ListDADSUGroupesCached groupesCached, UbiErrorContainer errorContainer, bool avecCommit)
      {
         RubriqueGroupePaie groupeEtablissement = fEtablissement.Groupe as RubriqueGroupePaie;

         if (DADSUStockee.VersionInterne < 2)
         {
            if (groupeEtablissement.IdObjetPaie != null)
            {
               IEtablissement etablissement = PaieQueriesHelper.GetEtablissement(groupeEtablissement.IdObjetPaie.Value, MainManager);
               if (etablissement != null)
               {
                  IDADSUEtablissement dadsuEtablissement = null;
                  IEtablissementDADSU etablissementDADSU = PaieQueriesHelper.GetEtablissementDADSU(etablissement, MainManager);
                  if (etablissementDADSU != null) dadsuEtablissement = PaieQueriesHelper.GetDADSUEtablissement(DADSUStockee, etablissementDADSU, MainManager, false);
                  _lectureEtablissementComplement(groupeEtablissement, etablissement, dadsuEtablissement);
               }
            }
         }

         // The cached group is found by Nic and Code, like the fee-paying establishments.
         DADSUGroupeCached groupeCachedEtablissement = DADSUPaieHelper.GetDADSUGroupeCachedEtablissement(fEtablissement.Nic, fEtablissement.Code, groupesCached, true);

         if (avecCommit)
         {
            using (UbiTransactionScope sc = new UbiTransactionScope(MainManager))
            {
               // The group rubriques and the do-not-send flag are written in the same transaction,
               // so one commit covers both.
               _sauveRubriqueGroupeRacine(groupeCachedEtablissement, groupeEtablissement, SourceDADSU_Cahier.Etablissement, false);
               _sauvegardeEtablissementComplement(groupeEtablissement, fEtablissement);
               sc.Commit(errorContainer, true);
            }
         }
         else
         {
            _sauveRubriqueGroupeRacine(groupeCachedEtablissement, groupeEtablissement, SourceDADSU_Cahier.Etablissement, false);
            _sauvegardeEtablissementComplement(groupeEtablissement, fEtablissement);
         }
      }
   }
}
