/*
 * Saves a pay declaration's rubric tree as stored rows, builds the text flux sent for it, copies
 * it into a new cancelling or replacing declaration, replaces rubric values in bulk and moves
 * older stored declarations to the new layout. The save runs in a fixed order: emitter,
 * declaration, employees, fees, establishments, send total. The emitter and declaration groups it
 * returns are the parents of later steps, and every step stops the chain once the error container
 * holds an Error-severity entry. Most public entry points fall back to the base class when
 * DADSUStockee.VersionInterne is below 2. They switch DoValidations off and the current message
 * away from MessageInitial, and restore both in finally blocks. Flux generation and copying walk
 * the tree through _lecture callbacks, with state passed in args objects or in _messageGenereFlux.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    public partial class DADSUPaie : DADSUPaie_Old
    {
        /// <summary>
        /// Saves each establishment from GetAllEtablissements under the declaration group. It
        /// returns as soon as the container holds an Error-severity entry, so later establishments
        /// are not saved. An error already in the container on entry also stops the loop after the
        /// first establishment.
        /// </summary>
        private void _sauvegardeEtablissements(RubriqueGroupePaie groupeDeclaration, ListDADSUGroupesCached groupesCached, UbiErrorContainer errorContainer, Boolean avecCommit)
        {
            // Fetched once and shared by every establishment save in the loop.
            SxxGroupe noeudEtablissement = _getNoeudEtablissement();
            foreach (FEtablissement etablissement in GetAllEtablissements())
            {
                _sauvegardeEtablissement(groupeDeclaration, etablissement, noeudEtablissement, groupesCached, errorContainer, avecCommit);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the send-total child group under the emitter group by the node's Numero, then
        /// saves it as a root group with the Emetteur source. With avecCommit it runs in its own
        /// transaction, committed into errorContainer. Otherwise it joins whatever transaction
        /// context the caller has.
        /// </summary>
        private void _sauvegardeTotalEnvoi(RubriqueGroupePaie groupeEmetteur, ListDADSUGroupesCached groupesCached, UbiErrorContainer errorContainer, Boolean avecCommit)
        {
            SxxGroupe noeudTotalEnvoi = _getNoeudTotalEnvoi();
            RubriqueGroupePaie groupeTotalEnvoi = 
                _getRubriqueGroupeEnfant(noeudTotalEnvoi.Numero, groupeEmetteur) as RubriqueGroupePaie;

            DADSUGroupeCached dadsuGroupeCached = 
                DADSUPaieHelper.GetDADSUGroupeCachedTotalEnvoi(groupesCached, true);

            if (avecCommit)
            {
                using (UbiTransactionScope ubiTrans = new UbiTransactionScope(MainManager))
                {
                    _sauveRubriqueGroupeRacine(dadsuGroupeCached, groupeTotalEnvoi, SourceDADSU_Cahier.Emetteur, false);
                    ubiTrans.Commit(errorContainer, true);
                }
            }
            else
            {
                _sauveRubriqueGroupeRacine(dadsuGroupeCached, groupeTotalEnvoi, SourceDADSU_Cahier.Emetteur, false);
            }
        }

        /// <summary>
        /// Runs the full ordered save. The emitter group must exist before the declaration and the
        /// send total, and the declaration group before employees, fees and establishments.
        /// Progress starts at 1 and is raised by fixed shares after preparation, header and fees,
        /// while the employee step advances it itself. For example, with a preparation share of 4
        /// and a header share of 6, "Salariés ..." is shown at 11.
        /// </summary>
        private void _sauvegarde(UbiErrorContainer errorContainer, Boolean avecCommit)
        {
            int progression = 1;
           
            // This early return happens before the try block, so the final 100% message is not
            // shown when the user stops at this point.
            if (_afficheProgressionAndStop("Préparation ...", progression))
            {
                return;
            }

            try
            {
                ListDADSUGroupesCached groupesCached;
                // The cached groups loaded here are passed through every save step and then to
                // UpdateDADSUGroupesCodeEtablissement, so all steps work on the same snapshot.
                MainManager.LoadDADSUGroupes(DADSUStockee, out groupesCached);

                _initInfosProgressBar(groupesCached);

                progression += _pourcentagePreparation;

                if (_afficheProgressionAndStop("Entête ...", progression))
                {
                    return;
                }

                RubriqueGroupePaie groupeEmetteur =
                    _sauvegardeEmetteur(groupesCached, errorContainer, avecCommit);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                {
                    return;
                }

                RubriqueGroupePaie groupeDeclaration =
                    _sauvegardeDeclaration(groupeEmetteur, groupesCached, errorContainer, avecCommit);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                {
                    return;
                }

                progression += _pourcentageEntete;

                if (_afficheProgressionAndStop("Salariés ...", progression))
                {
                    return;
                }

                // progression goes by ref because the employee save moves the bar per employee; no
                // fixed share is added after it.
                _sauvegardeSalaries(groupeDeclaration, groupesCached, errorContainer, ref progression, avecCommit);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                {
                    return;
                }

                if (_afficheProgressionAndStop("Honoraires ...", progression))
                {
                    return;
                }

                _sauvegardeHonoraires(groupeDeclaration, groupesCached, errorContainer, avecCommit);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                {
                    return;
                }

                progression += _pourcentageHonoraires;

                if (_afficheProgressionAndStop("Etablissements ...", progression))
                {
                    return;
                }

                _sauvegardeEtablissements(groupeDeclaration, groupesCached, errorContainer, avecCommit);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                {
                    return;
                }

                _sauvegardeTotalEnvoi(groupeEmetteur, groupesCached, errorContainer, avecCommit);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                {
                    return;
                }

                // Runs only after every group has been saved, so establishment codes are written
                // against the final set of cached groups.
                DADSURubriquesCachedManager.UpdateDADSUGroupesCodeEtablissement(DADSUStockee, MainManager, groupesCached,
                    errorContainer, avecCommit);

                // With commit, the whole declaration is saved together with the removed rubrics.
                // Without commit, only the removed rubrics are deleted, and the false flag is
                // passed so the caller's transaction stays open.
                if(avecCommit)
                {
                    DADSURubriquesCachedManager.SaveDADSU(DADSUStockee, MainManager, RubriquesSupprimees, true, errorContainer);
                }
                else
                {
                    DADSURubriquesCachedManager.DeleteRubriquesSupprimees(MainManager, RubriquesSupprimees, false);
                }
            }
            finally
            {
                // Runs on every exit from the try block, including error returns, user stops and
                // exceptions, so the bar always ends at 100.
                _afficheProgressionAndStop("Traitement terminé.", 100);
            }

        }

        /// <summary>
        /// Sets the status to Envoyee in real mode and to EnCours otherwise. In real mode it also
        /// writes the fixed value "02" into the single rubric "S10.G01.00.010".
        /// </summary>
        private static void _flagueEnvoiDADSUHorsCommit(IDADSU dadsu, IPaieMainManager mainManager, Boolean modeReel, UbiErrorContainer errorContainer)
        {
            dadsu.FlagueStatut(modeReel ? StatutDADSU.Envoyee : StatutDADSU.EnCours, true);

            if (modeReel)
            {
                DADSURubriquesCachedManager.UpdateRubriqueUnique(dadsu, mainManager, "S10.G01.00.010", "02");
            }
        }

        /// <summary>
        /// Wraps the status update in a transaction committed into errorContainer when avecCommit
        /// is set; otherwise it runs in the caller's context.
        /// </summary>
        private static void _flagueEnvoiDADSU(IDADSU dadsu, IPaieMainManager mainManager, UbiErrorContainer errorContainer, Boolean avecCommit, Boolean modeReel)
        {
            if (avecCommit)
            {
                using (UbiTransactionScope ubiTrans = new Valdera.Kernel.Meta.UbiTransactionScope(mainManager))
                {
                    _flagueEnvoiDADSUHorsCommit(dadsu, mainManager, modeReel, errorContainer);
                    ubiTrans.Commit(errorContainer, true);
                }

            }
            else
            {
                _flagueEnvoiDADSUHorsCommit(dadsu, mainManager, modeReel, errorContainer);
            }
        }

        /// <summary>
        /// Turns validations off for the whole save and sets them back to true in finally, even
        /// when the save throws. The value they had before the call is not kept.
        /// </summary>
        private void _enregistrer(ref UbiErrorContainer errorContainer, Boolean avecCommit)
        {
            try
            {
                DoValidations = false;
                _sauvegarde(errorContainer, avecCommit);
            }
            finally
            {
                DoValidations = true;
            }
        }
        
        /// <summary>
        /// Public save that always commits its own transactions.
        /// </summary>
        public override void Enregistrer(ref UbiErrorContainer errorContainer)
        {
            _enregistrer(ref errorContainer, true);
        }

        /// <summary>
        /// Always commits, so callers get a status change that is already persisted.
        /// </summary>
        public static void FlagueEnvoiDADSU(IDADSU dadsu, IPaieMainManager mainManager, Boolean modeReel, UbiErrorContainer errorContainer)
        {
            _flagueEnvoiDADSU(dadsu, mainManager, errorContainer, true, modeReel);
        }

        /// <summary>
        /// Walks the children selected for the message and the ENVOI action depth first and writes
        /// one line per data rubric as Numero,'value'. nbRubriques is shared by ref across the
        /// recursion, so it counts data rubrics over the whole tree. Each sent value is also stored
        /// in ValeurEnvoyee as a side effect.
        /// </summary>
        private static String _getFlux(MessageDADSU_Cahier message, RubriqueGroupe groupe, ref int nbRubriques)
        {
            StringBuilder builder = new StringBuilder();

            foreach (RubriqueBase rubrique in groupe.GetEnfantsPourMessageEtAction(message, null, SxxBase.Action.ENVOI))
            {
                RubriqueDonnee rubriqueDonnee = rubrique as RubriqueDonnee;
                if (rubriqueDonnee != null)
                {
                    // The cahier technique definition converts the stored value to its file form
                    // for this message.
                    var valeur = (rubriqueDonnee.RubriqueCahierTechnique as SxxDonnee).ValeurPourFichier(rubriqueDonnee.Valeur, rubriqueDonnee, message);
                    nbRubriques += 1;
                    // This rubric's value is replaced by the running count plus one, taken after
                    // its own increment. If it is the 41st data rubric counted, the count is 41
                    // and the value written is "42".
                    if (rubriqueDonnee.Numero == "S90.G01.00.001")
                    {
                        valeur = (nbRubriques + 1).ToString();
                    }
                    rubriqueDonnee.ValeurEnvoyee = valeur;
                    builder.AppendLine(rubriqueDonnee.Numero + ",'" + valeur + "'");
                }
                else
                {
                    // Any child that is not a data rubric is handled as a group and recursed into.
                    RubriqueGroupe sousGroupe = rubrique as RubriqueGroupe;
                    String sousFlux = _getFlux(message, sousGroupe, ref nbRubriques);
                    // Empty subgroups add nothing to the output.
                    if (!String.IsNullOrEmpty(sousFlux))
                    {
                        builder.Append(sousFlux);
                    }
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Callback given to _lecture for each root group. The message comes from
        /// _messageGenereFlux because the callback signature carries none. The counter is copied to
        /// a local so it can be passed by ref and then written back, which keeps the count running
        /// across successive root groups.
        /// </summary>
        private void _genereFlux(DADSUGroupeCached groupeCached, 
                                 RubriqueGroupe groupe, 
                                 UbiErrorContainer errorContainer,
                                 ref GenereFluxArgs args)
        {
            Int32 nbLignesPourEnvoi = args.NbLignesPourEnvoi;
            args.SbFlux.Append(_getFlux(_messageGenereFlux, groupe, ref nbLignesPourEnvoi));
            args.NbLignesPourEnvoi = nbLignesPourEnvoi;
        }

        /// <summary>
        /// Set by GetFluxEnvoi just before _lecture and read by _genereFlux; it is not reset
        /// afterwards.
        /// </summary>
        private MessageDADSU_Cahier _messageGenereFlux;

        /// <summary>
        /// Builds the send flux for the given message, using the base implementation for versions
        /// below 2. The finally block resets DoValidations and PourEnvoi, switches back to
        /// MessageInitial and ends the search. EnvoiReel keeps the value set here.
        /// </summary>
        public override String GetFluxEnvoi(MessageDADSU_Cahier message, FiltreRubrique filtre, Boolean reel)
        {
            if (DADSUStockee.VersionInterne < 2)
            {
                return base.GetFluxEnvoi(message, filtre, reel);
            }
             
            BeginRecherche();
            try
            {
                DoValidations = false;
                PourEnvoi = true;
                EnvoiReel = reel;

                ChangeMessage(message);
                _messageGenereFlux = message;
                GenereFluxArgs args = new GenereFluxArgs();
                // No error container is passed, so the read's errors are not collected here.
                _lecture(_actionLecture.Envoi, _genereFlux, null, true, ref args);
                return args.SbFlux.ToString();
            }
            finally
            {
                DoValidations = true;
                PourEnvoi = false;
                ChangeMessage(MessageInitial);
                EndRecherche();
            }
        }

        /// <summary>
        /// Adapter so the validation loop can report progress per group. A true result asks the
        /// validation to stop.
        /// </summary>
        private Boolean _progressionControles(RubriqueGroupe groupe, _progressionControlesArgs args)
        {
            Boolean stop = args.AfficheProgressionAndStop(groupe, this);
            return stop;
        }

        /// <summary>
        /// Validates with MessageInitial and gives progress per group through
        /// _progressionControles. The display list is built only when at least one error is found;
        /// with none, a new empty list is returned.
        /// </summary>
        public ListeRubriquesBases AffichageErreurs(
                out int nbErreurs)
        {
            _progressionControlesArgs args = new _progressionControlesArgs(this);

            StrucResult_Valider resultats = Valider<_progressionControlesArgs>(null, null, MessageInitial, true, true, _progressionControles, args);
            nbErreurs = resultats.NbErreurs;
            if (nbErreurs > 0)
            {
                return GetAffichage();
            }
            else
            {
                return new ListeRubriquesBases();
            }
        }

        /// <summary>
        /// Converts the stored message type to its cahier form and makes it current;
        /// RestoreMessagePourEdition switches back.
        /// </summary>
        public void SetMessagePourEdition(MessageDADSU message)
        {
            MessageDADSU_Cahier message2 = DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier(message);
            ChangeMessage(message2);
        }

        public void RestoreMessagePourEdition()
        {
            ChangeMessage(MessageInitial);
        }

        /// <summary>
        /// Versions below 2 load the whole declaration and return true without calling
        /// methodeCallback. Newer versions read with the Edition action, calling methodeCallback
        /// per group, and return false only when the progress display was cancelled. The args
        /// object is a plain LectureCallBackArgs cast to T, so the cast succeeds only when T is
        /// LectureCallBackArgs itself.
        /// </summary>
        public Boolean GetEdition<T>(
                    String marque,
                    MessageDADSU_Cahier message,
                    LectureCallback<T> methodeCallback) where T : LectureCallBackArgs
        {
            if (DADSUStockee.VersionInterne < 2)
            {
                Charger(marque, message);
                return true;
            }
            
            BeginRecherche();
            try
            {
                DoValidations = false;
                ChangeMessage(message);
                T args = (T)(object)new LectureCallBackArgs();
                _lecture(_actionLecture.Edition, methodeCallback, null, true, ref args);

                return !PaieOutils.AffichageProgression.Progression_GetCancelled(_asyncProgress);
            }
            finally
            {
                DoValidations = true;
                ChangeMessage(MessageInitial);
                EndRecherche();
            }
        }

        /// <summary>
        /// Creates a new rubric row, fills it from a cached snapshot of the source group and
        /// repoints it to the copy's declaration, group, object and parent. The new row's id is
        /// returned so children can use it as their parent.
        /// </summary>
        private Guid _dupliqueDADSURubriqueGroupe(RubriqueGroupePaie rubriqueGroupe, 
                                          IDADSU dadsuCopie, 
                                          Guid idDADSUGroupe,
                                          Guid? idObjetPaie,
                                          Guid? idParent)
        {
            IDADSURubrique dadsuRubriqueCopie = MainManager.DeclarationDADSUManager.CreateDADSURubrique();

            DADSURubriqueCached dadsuRubriqueCached = new DADSURubriqueCached(rubriqueGroupe);

            dadsuRubriqueCached.CopyToDADSURubrique(dadsuRubriqueCopie);

            dadsuRubriqueCopie.IdDADSU = dadsuCopie.InstanceId;
            dadsuRubriqueCopie.IdGroupe = idDADSUGroupe;
            dadsuRubriqueCopie.IdObjetPaie = idObjetPaie;
            dadsuRubriqueCopie.IdParent = idParent;
            
            return dadsuRubriqueCopie.InstanceId;
        }

        /// <summary>
        /// Does the same for a data rubric and clears ValeurEnvoyee so the copy carries no sent
        /// value. Three rubric numbers instead get a new ValeurInitiale and a null Valeur. These
        /// come from the copy's declaration type, from the copy's NumeroOrdre, and from the order
        /// number looked up for the source declaration.
        /// </summary>
        private void _dupliqueDADSURubriqueDonnee(RubriqueDonneePaie rubriqueDonnee,
                                          IDADSU dadsuCopie,
                                          Guid idDADSUGroupe,
                                          Guid? idObjetPaie,
                                          Guid? idParent)
        {
           IDADSURubrique dadsuRubriqueCopie = MainManager.DeclarationDADSUManager.CreateDADSURubrique();

           DADSURubriqueCached dadsuRubriqueCached = new DADSURubriqueCached(rubriqueDonnee);

           dadsuRubriqueCached.CopyToDADSURubrique(dadsuRubriqueCopie);

           dadsuRubriqueCopie.IdDADSU = dadsuCopie.InstanceId;
           dadsuRubriqueCopie.IdGroupe = idDADSUGroupe;
           dadsuRubriqueCopie.IdObjetPaie = idObjetPaie;
           dadsuRubriqueCopie.IdParent = idParent;
           dadsuRubriqueCopie.ValeurEnvoyee = null;

           if (rubriqueDonnee.Numero == "S20.G01.00.004.002")
           {
               TypeDeclarationDADSU_Cahier typeDeclarationDADSU = DADSUPaieManager.TypeDeclarationDADSUToTypeDeclarationDADSU_Cahier(dadsuCopie.TypeDeclaration);
               dadsuRubriqueCopie.ValeurInitiale = SxxBase.TypeDeclarationEnumToString(typeDeclarationDADSU);
               dadsuRubriqueCopie.Valeur = null;
           }
           else if (rubriqueDonnee.Numero == "S20.G01.00.013.002")
           {
               dadsuRubriqueCopie.ValeurInitiale = dadsuCopie.NumeroOrdre.ToString();
               dadsuRubriqueCopie.Valeur = null;
           }
           else if (rubriqueDonnee.Numero == "S20.G01.00.013.004")
           {
               dadsuRubriqueCopie.ValeurInitiale = DADSUPaieHelper.GetNumeroOrdreFromRubrique(rubriqueDonnee.DadsuStockee.InstanceId, MainManager);
               dadsuRubriqueCopie.Valeur = null;
           }
        }

        /// <summary>
        /// Copies a stored group and its stored descendants into the copied declaration. For a
        /// cancelling copy, a group whose cardinality is forbidden for that type is skipped with
        /// its whole subtree. The group id must already be in dadsuGroupes, or the indexer throws.
        /// The object id is mapped when a copy exists and is kept as is otherwise.
        /// </summary>
        private void _annuleRemplaceGroupe(DADSUGroupeCached groupeCached, 
                                 RubriqueGroupePaie groupe, 
                                 IDADSU dadsuCopie, 
                                 Dictionary<Guid, Guid> dadsuObjets,
                                 Dictionary<Guid, Guid> dadsuGroupes,
                                 Dictionary<Guid, Guid> dadsuParents)
        {
            if(dadsuCopie.TypeDeclaration == TypeDeclarationDADSU.Annule)
            {
                SxxCardinalite cardinalite = groupe.GetCardinaliteAvecCodePopulation(DADSUPaieHelper.GetMessage(dadsuCopie),
                                                                               TypeDeclarationDADSU_Cahier.Annule, null,
                                                                               SxxBase.Action.NONE);
                if(cardinalite.IsForbidden())
                {
                    return;
                }
            }
            Guid instanceIdDADSUGroupe = dadsuGroupes[groupeCached.InstanceId.Value];
            Guid? instanceIdDADSUObjetPaie = groupe.IdObjetPaie;
            if(groupe.IdObjetPaie.HasValue)
            {
                if(dadsuObjets.ContainsKey(groupe.IdObjetPaie.Value))
                {
                    instanceIdDADSUObjetPaie = dadsuObjets[groupe.IdObjetPaie.Value];
                }
            }

            // A root group has no parent and gets null. A child's parent is always found, because
            // each group is added to dadsuParents before its children are visited.
            Guid? instanceIdDADSUParent = groupe.IdParent.HasValue ? dadsuParents[groupe.IdParent.Value] : null;

            Guid instanceIdGroupeCopie = _dupliqueDADSURubriqueGroupe(groupe, dadsuCopie, instanceIdDADSUGroupe,
                                                                instanceIdDADSUObjetPaie, instanceIdDADSUParent);
            // Add throws if the same group is reached twice.
            dadsuParents.Add(groupe.InstanceId.Value, instanceIdGroupeCopie);

            foreach (RubriqueBase enfant in groupe.EnfantsDuplicationOuSauvegarde)
            {
                RubriqueDonneePaie enfantDonneePaie = enfant as RubriqueDonneePaie;
                if (enfantDonneePaie != null)
                {
                    if (enfantDonneePaie.InstanceId.HasValue || 
                        (enfantDonneePaie.Numero == "S20.G01.00.013.004"))
                    {
                        _dupliqueDADSURubriqueDonnee(enfantDonneePaie, dadsuCopie, instanceIdDADSUGroupe,
                                                                    instanceIdDADSUObjetPaie, instanceIdGroupeCopie);
                    }
               }
                else
                {
                    // Non-data children are handled as pay groups and copied only if they are
                    // stored.
                    RubriqueGroupePaie enfantGroupePaie = enfant as RubriqueGroupePaie;
                    if (enfantGroupePaie.InstanceId.HasValue)
                    {
                        _annuleRemplaceGroupe(groupeCached, enfantGroupePaie, dadsuCopie,
                                                                    dadsuObjets, dadsuGroupes, dadsuParents);
                    }
                }
            }
        }

        /// <summary>
        /// Copies one root group inside its own transaction, committed into errorContainer, so
        /// roots already committed stay in place if a later root fails. The dictionaries are shared
        /// references, so ids added here are seen by later callbacks.
        /// </summary>
        private void _annuleRemplaceGroupeRacine(DADSUGroupeCached groupeCached, 
                                 RubriqueGroupe groupe, 
                                 UbiErrorContainer errorContainer,
                                 ref _annuleRemplaceGroupeRacineArgs args)
        {
            IDADSU dadsuCopie = args.DADSUCopie;
            Dictionary<Guid, Guid> instanceIdDADSUObjets = args.CorrespondancesIdDADSUObjets;
            Dictionary<Guid, Guid> instanceIdDADSUGroupes = args.CorrespondancesIdDADSUGroupes;
            Dictionary<Guid, Guid> instanceIdDADSUParents = args.CorrespondancesIdDADSUParents;
            using (UbiTransactionScope ubiTrans = new UbiTransactionScope(MainManager))
            {
                _annuleRemplaceGroupe(groupeCached, groupe as RubriqueGroupePaie, dadsuCopie, instanceIdDADSUObjets,
                                      instanceIdDADSUGroupes, instanceIdDADSUParents);
                ubiTrans.Commit(errorContainer, true);
            }
        }

        /// <summary>
        /// Creates the copy declaration of the given type and duplicates its objects, keeping an
        /// old-to-new id map. It then copies every stored group row (Numero and Cle) in one
        /// committed transaction and records each old group id with its new id.
        /// </summary>
        private _annuleRemplaceGroupeRacineArgs _dupliqueDADSU(TypeDeclarationDADSU typeDeclaration)
        {
            IDADSU dadsuCopie = DubliqueDADSU(typeDeclaration);
            Dictionary<Guid, Guid> instanceIdDADSUObjets = DupliqueDADSUObjets(dadsuCopie);

            Dictionary<Guid, Guid> instanceIdDADSUGroupes = new Dictionary<Guid, Guid>();
            using (UbiTransactionScope ubiTrans = new UbiTransactionScope(MainManager))
            {
                List<IDADSUGroupe> dadsuGroupes = PaieQueriesHelper.GetDADSUGroupes(DADSUStockee, MainManager);
                foreach(IDADSUGroupe dadsuGroupe in dadsuGroupes)
                {
                    IDADSUGroupe dadsuGroupeCopie = MainManager.DeclarationDADSUManager.CreateDADSUGroupe();
                    dadsuGroupeCopie.IdDADSU = dadsuCopie.InstanceId;
                    dadsuGroupeCopie.Numero = dadsuGroupe.Numero;
                    dadsuGroupeCopie.Cle = dadsuGroupe.Cle;
                    instanceIdDADSUGroupes.Add(dadsuGroupe.InstanceId, dadsuGroupeCopie.InstanceId);
                }
                ubiTrans.Commit();
            }

            _annuleRemplaceGroupeRacineArgs args = new _annuleRemplaceGroupeRacineArgs();
            args.DADSUCopie = dadsuCopie;
            args.CorrespondancesIdDADSUObjets = instanceIdDADSUObjets;
            args.CorrespondancesIdDADSUGroupes = instanceIdDADSUGroupes;
            return args;
        }

        /// <summary>
        /// Duplicates the declaration, copies every root group through _annuleRemplaceGroupeRacine,
        /// then saves the copy without its own commit. Any exception is logged and added to
        /// errorContainer, and null is returned. Rows committed by earlier transactions remain.
        /// </summary>
        private Guid? _annuleEtRemplaceDeclaration(TypeDeclarationDADSU typeDeclaration,
                                           String marque,
                                           ref UbiErrorContainer errorContainer)
        {
            try
            {

                DoValidations = false;
     
                _annuleRemplaceGroupeRacineArgs args = _dupliqueDADSU(typeDeclaration);

                _lecture(_actionLecture.AnnuleRemplace, _annuleRemplaceGroupeRacine, errorContainer, true, ref args);

                DADSURubriquesCachedManager.SaveDADSU(args.DADSUCopie, MainManager, RubriquesSupprimees, false, errorContainer);

                return args.DADSUCopie.InstanceId;
            }
            catch(Exception ex)
            {
                UbiLog.Exception(new UbiException(ex, "Annulation - Duplication"));
                errorContainer.AddError(ex.Message);
                return null;
            }
            finally
            {
                DoValidations = true;
            }
        }

        /// <summary>
        /// Versions below 2 use the base implementation; newer ones build a cancel-and-replace
        /// copy.
        /// </summary>
        public override Guid? AnnuleEtRemplace(
                                  String marque,
                                  ref UbiErrorContainer errorContainer)
        {
            if (DADSUStockee.VersionInterne < 2)
            {
                return base.AnnuleEtRemplace(marque, ref errorContainer);
            }
            
            return _annuleEtRemplaceDeclaration(TypeDeclarationDADSU.AnnuleRemplace, marque, ref errorContainer);
        }

        /// <summary>
        /// Builds a cancelling copy through the same path for every VersionInterne.
        /// </summary>
        public Guid? Annule(
                         String marque,
                         ref UbiErrorContainer errorContainer)
        {
            return _annuleEtRemplaceDeclaration(TypeDeclarationDADSU.Annule, marque, ref errorContainer);
        }

        /// <summary>
        /// Returns 0 at once when the group's definition is not a parent of the rubric number,
        /// which prunes whole subtrees. Groups other than the one being edited are partly loaded
        /// for the scan and unloaded afterwards. Read-only rubrics are skipped.
        /// </summary>
        private int _remplacer(RubriqueGroupePaie groupeEnCours, RubriqueGroupePaie groupe, String numeroRubrique, String ancienneValeur, String nouvelleValeur, Boolean aucuneValeur)
        {
            int nb = 0;

            if (!groupe.RubriqueCahierTechnique.EstParent(numeroRubrique))
            {
                return nb;
            }

            if(groupe != groupeEnCours)
            {
                LoadGroupeChargementPartiel(groupe);
            }

            foreach (RubriqueBase enfant in groupe.EnfantsDuplicationOuSauvegarde)
            {
                RubriqueDonnee rubriqueDonnee = enfant as RubriqueDonnee;
                if (rubriqueDonnee != null)
                {
                    if (rubriqueDonnee.Numero == numeroRubrique)
                    {
                        if (!rubriqueDonnee.LectureSeule)
                        {
                            String valeur = rubriqueDonnee.Valeur;
                            // A value is replaced when aucuneValeur is set, when both old and
                            // current values are null or empty, or when they are equal as strings.
                            // For example, ancienneValeur "" matches a null Valeur, but "A" does
                            // not match "a".
                            if (aucuneValeur || ((String.IsNullOrEmpty(valeur) && String.IsNullOrEmpty(ancienneValeur)) || (rubriqueDonnee.Valeur == ancienneValeur)))
                            {
                                rubriqueDonnee.Valeur = nouvelleValeur;
                                nb++;
                            }
                        }
                    }
                }
                else
                {
                    RubriqueGroupe rubriqueGroupe = enfant as RubriqueGroupe;
                    nb += _remplacer(groupeEnCours, rubriqueGroupe as RubriqueGroupePaie, numeroRubrique, ancienneValeur, nouvelleValeur, aucuneValeur);
                }
            }

            if (groupe != groupeEnCours)
            {
                UnLoadGroupeChargementPartiel(groupe, false, false);
            }

            return nb;
        }

        /// <summary>
        /// Versions below 2 use the base implementation. Otherwise the method sums the replacement
        /// counts over every root group of ListeRubriquesGenerees_Arbre.
        /// </summary>
        public override int Remplacer(RubriqueGroupe groupeEnCours, String numeroRubrique, String ancienneValeur, String nouvelleValeur, Boolean aucuneValeur)
        {
            if (DADSUStockee.VersionInterne < 2)
            {
                return base.Remplacer(groupeEnCours, numeroRubrique, ancienneValeur, nouvelleValeur, aucuneValeur);
            }

            int nb = 0;
            foreach(RubriqueGroupe groupe in ListeRubriquesGenerees_Arbre)
            {
                nb += _remplacer(groupeEnCours as RubriqueGroupePaie, groupe as RubriqueGroupePaie, numeroRubrique, ancienneValeur, nouvelleValeur, aucuneValeur);
            }
            return nb;
        }

        /// <summary>
        /// Only declarations below version 2 are migrated; others return true at once. It loads the
        /// declaration with MainManager's initial message and saves it through the new ordered
        /// save. It returns true when no Error-severity entry is left. Exceptions are logged, added
        /// to errorContainer and turned into false.
        /// </summary>
        private Boolean _migrationSuppressionHierarchie(String marque,
                                        UbiErrorContainer errorContainer,
                                        Boolean avecCommit = true)
        {
            if (DADSUStockee.VersionInterne >= 2)
            {
                return true;
            }
            
            try
            {
                _afficheProgression("Migration - Lecture", 0);

                Charger(marque, MessageInitial);
                _afficheProgression("Migration - Enregistrement", 0);

                _sauvegarde(errorContainer, avecCommit);

                // Clears the migration label from the progress display once the save returns.
                _afficheProgression(null, 0);

                return (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0);
            }
            catch(Exception ex)
            {
                UbiLog.Exception(new UbiException(ex, "Migration - Suppression hiérarchie"));
                errorContainer.AddError(ex.Message);
                return false;
            }
        }
   }
}
