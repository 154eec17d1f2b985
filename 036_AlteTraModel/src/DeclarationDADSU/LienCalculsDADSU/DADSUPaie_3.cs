/*
 * Builds and prunes the in-memory tree of payroll declaration groups and data items.
 * `_ajouteGroupe` creates a group from a template node and instantiates its data items and
 * subgroups. It then calls `_chargeRubriquesEnfants` in pruning mode, which loads each data item,
 * releases its cached entry and detaches the children that are empty.
 * `_supprimeRubriquesInutilesRecursif` applies the same pruning bottom-up over an existing tree.
 * Both record the instance ids of dropped items and groups in `dadsuPaie.RubriquesSupprimees`. The
 * `_actualise*` methods look up stored cached records by template number, parent instance id,
 * object id, key or period, and hand each match to `_litGroupe` in `Actualisation` mode.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Runtime.InteropServices;
using Cellule = System.String;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    public partial class DADSUPaie : DADSUPaie_Old
    {
        /// <summary>
        /// Picks the concrete group class from the template: when `ListesRubriquesNature` knows a
        /// nature rubric for the node's group number, a `RubriqueGroupeNaturePaie` is built,
        /// otherwise a plain `RubriqueGroupePaie`. Both get the same constructor arguments.
        /// </summary>
        private Donnees.RubriqueGroupePaie _instancieRubriqueGroupePaie(SxxGroupe noeud, Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, string cle, string codeRubriquePaie, string infosComplementaires)
        {
            Donnees.RubriqueGroupePaie resu = null;
            SxxRubriqueNature rubriqueNature = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero);
            if (rubriqueNature == null)
            {
                resu = new Donnees.RubriqueGroupePaie(this, DADSUStockee, idObjetPaie, parent, noeud, debutPeriode, finPeriode, cle, codeRubriquePaie, infosComplementaires);
            }
            else
            {
                resu = new Donnees.RubriqueGroupeNaturePaie(this, DADSUStockee, idObjetPaie, parent, noeud, debutPeriode, finPeriode, cle, codeRubriquePaie, infosComplementaires);
            }

            // Import initialisation runs after construction, so it fills whichever class was
            // chosen above, with the same period bounds.
            if (EnImport)
            {
                _initialiseValeursFichesPourImport(noeud, resu, debutPeriode, finPeriode);
            }

            return resu;

        }

        /// <summary>
        /// Only the two group numbers tested below are reported as not removable.
        /// `_chargeRubriquesEnfants` still detaches such a subgroup when it is empty, but then
        /// stops flagging the parent group for deletion.
        /// </summary>
        private static bool _estGroupeSupprimable(Donnees.RubriqueGroupePaie groupe)
        {
            if (groupe.Numero == "S48.G55.00"
                || groupe.Numero == "S90.G01.00")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Walks the direct children of `rubriqueGroupe`. Each data item is loaded unless `dejaLu`
        /// is set, and its cached record is removed from `rubriquesCached` and cleared. When
        /// `avecSuppressionVides` is false, nothing else happens and `groupeASupprimer` ends false.
        /// In pruning mode, each child is judged: an item whose `supprimeRubrique` ends true has
        /// its `InstanceId` added to `RubriquesSupprimees`, and the children chosen for removal are
        /// detached at the end.
        /// </summary>
        private static void _chargeRubriquesEnfants(Donnees.RubriqueGroupePaie rubriqueGroupe, StatutDADSU statut, DADSUPaie dadsuPaie, ListDADSURubriquesCached rubriquesCached, bool dejaLu, bool avecSuppressionVides, out bool groupeASupprimer)
        {
            List<RubriqueBase> alasuppr = new List<RubriqueBase>();
            // The flag starts true only in pruning mode and is cleared by any child that must
            // stay. A group whose children are all empty data items therefore ends flagged, and so
            // does a group with no children at all.
            groupeASupprimer = avecSuppressionVides;

            Donnees.RubriqueGroupeNaturePaie rubriqueGroupeNaturePaie = rubriqueGroupe as Donnees.RubriqueGroupeNaturePaie;

            bool memoNatureAStocker = false;
            // For a nature group in pruning mode, all data children are loaded before `AStocker`
            // is read. `dejaLu` is then set to true so the main loop below does not load them a
            // second time.
            if (avecSuppressionVides && rubriqueGroupeNaturePaie != null)
            {
                if (!dejaLu)
                {
                    // Pour quelques unes des rubriques, le 'load' avec fin pour les tests de groupe vide
                    foreach (RubriqueBase enfant in rubriqueGroupe.EnfantsDuplicationOuSauvegarde)
                    {
                        Donnees.RubriqueDonneePaie rubriqueDonneePaie = enfant as Donnees.RubriqueDonneePaie;
                        if (rubriqueDonneePaie != null)
                        {
                            rubriqueDonneePaie.Load(statut == StatutDADSU.Envoyee);
                        }
                    }
                    dejaLu = true;
                }

                // `memoNatureAStocker` holds the negation: it is true when the nature group is not
                // to be stored. It stays false for non-nature groups and outside pruning mode.
                memoNatureAStocker = !rubriqueGroupeNaturePaie.AStocker;
            }

            bool infosGroupeModifie = false;
            // The group's complementary info is compared with the value read at load time. A
            // non-zero comparison means it was changed since.
            if (avecSuppressionVides)
            {
                // On vérifie la modification des infos complémentaires du groupe
                infosGroupeModifie = PaieOutils.CompareNullableProperty(rubriqueGroupe.GetInfosComplementaires(), rubriqueGroupe.InfosComplementairesLues) != 0;
            }

            foreach (RubriqueBase enfant in rubriqueGroupe.EnfantsDuplicationOuSauvegarde)
            {
                Donnees.RubriqueDonneePaie rubriqueDonneePaie = enfant as Donnees.RubriqueDonneePaie;
                if (rubriqueDonneePaie != null)
                {
                    if (!dejaLu)
                    {
                        rubriqueDonneePaie.Load(statut == StatutDADSU.Envoyee);
                    }

                    // The cached record is consumed here so that later lookups in the same list no
                    // longer match this item. A null or empty list is left untouched, but the
                    // item's reference is cleared in every case.
                    if (rubriqueDonneePaie.RubriqueCached != null)
                    {
                        // On supprime la prop de la liste
                        if (rubriquesCached != null && rubriquesCached.Count > 0)
                        {
                            rubriquesCached.Remove(rubriqueDonneePaie.RubriqueCached);
                        }

                        rubriqueDonneePaie.RubriqueCached = null;
                    }


                    if (avecSuppressionVides)
                    {
                        // Only the nature item and the unit item of a nature group get this
                        // special treatment. Every other data item goes through the empty or
                        // modified test below.
                        bool RAZRubrique = false;

                        if (rubriqueGroupeNaturePaie != null)
                        {
                            if (rubriqueGroupeNaturePaie.RubriqueNature == rubriqueDonneePaie)
                            {
                                RAZRubrique = true;
                            }
                            else if (rubriqueGroupeNaturePaie.RubriqueUnite == rubriqueDonneePaie)
                            {
                                RAZRubrique = true;
                            }
                        }

                        bool supprimeRubrique = true;
                        bool supprimeEnBase = false;

                        // Because `infosGroupeModifie` is reset right after use, only the first
                        // data child met after a change of group info starts with
                        // `supprimeRubrique` false. If that child is empty and not a nature or
                        // unit item, it is neither recorded nor detached.
                        if (infosGroupeModifie)
                        {
                            supprimeRubrique = false;
                            supprimeEnBase = true;
                            // Pas nécessaire mais on conserve l'info
                            infosGroupeModifie = false;
                        }

                        // Nature and unit items are dropped (recorded and detached) when the group
                        // is not to be stored, and kept otherwise. They never clear
                        // `groupeASupprimer`.
                        if (RAZRubrique)
                        {
                            // Ce n'est pas la condition du 'groupeASupprimer' mais c'est 
                            // à lui qu'il faut qu'on donne la valeur
                            supprimeRubrique = memoNatureAStocker;
                            supprimeEnBase = !memoNatureAStocker;
                        }
                        else
                        {
                            // On vérifie s'il y a des modifs
                            // Si oui on passe les flags
                            // Sinon, on fait la requete pour voir si la rubrique à été sauvegardée
                            // en attendant sa suppression.

                            if (!DADSURubriqueCached.EstRubriqueVide(rubriqueDonneePaie))
                            {
                                groupeASupprimer = false;
                                supprimeRubrique = false;
                                // On prend en compte, s'il y a une modif
                                DADSURubriqueCached rubricached = new DADSURubriqueCached(rubriqueDonneePaie);
                                if (DADSURubriqueCached.EstRubriqueModifiee(rubricached, false))
                                {
                                    supprimeEnBase = true;
                                }
                            }
                        }

                        // Items that were never stored have no `InstanceId`; they are only
                        // detached and leave no entry in `RubriquesSupprimees`.
                        if (supprimeRubrique)
                        {
                            // Pour la rubrique sur un instanceId                              
                            if (rubriqueDonneePaie.InstanceId.HasValue)
                            {
                                dadsuPaie.RubriquesSupprimees.Add(rubriqueDonneePaie.InstanceId.Value);
                            }
                        }

                        // An empty item is detached from the tree (unless its row is to be kept). A non-empty
                        // unchanged item stays: detached too, every reading of a stored declaration (editor, flux,
                        // editions) lost all the values not changed by hand.
                        if (supprimeRubrique && !supprimeEnBase)
                        {
                            alasuppr.Add(enfant);
                        }
                    }
                }
                else if (avecSuppressionVides)
                {
                    // Every child that is not a data item is treated as a group in this branch.
                    Donnees.RubriqueGroupePaie sousGroupe = enfant as Donnees.RubriqueGroupePaie;

                    bool supprSousGroupe = false;
                    // A subgroup with no children at all is removed. A subgroup with children is
                    // removed only when it is an add/delete group left empty and the declaration
                    // is not in `Lecture` mode.
                    if (sousGroupe.EnfantsDuplicationOuSauvegarde.Count == 0)
                    {
                        // Rien du tout.
                        supprSousGroupe = true;
                    }
                    else
                    {
                        if (sousGroupe.AjoutSuppression
                            && dadsuPaie.Mode != DADSUMode.Lecture
                            && sousGroupe.AjoutSuppressionVide)
                        {
                            // On est dans le cas d'un seul groupe opposé .L99.01        
                            supprSousGroupe = true;
                        }
                    }

                    // A removed subgroup is only detached here; its own instance id is not added
                    // to `RubriquesSupprimees` by this method. A kept subgroup always keeps the
                    // parent group alive.
                    if (supprSousGroupe)
                    {
                        alasuppr.Add(enfant);

                        if (!_estGroupeSupprimable(sousGroupe))
                        {
                            groupeASupprimer = false;
                        }
                    }
                    else
                    {
                        groupeASupprimer = false;
                    }
                }
            }

            // Removals are collected first and applied only after the scan of
            // `EnfantsDuplicationOuSauvegarde` has finished.
            foreach (RubriqueBase aploitbas in alasuppr)
            {
                // On utilise cette écriture pour ne pas 
                // actualiser le mode sans etat.
                aploitbas.Parent = null;
            }

        }

        /// <summary>
        /// Supprime dans une arborescence de rubriques, les noeuds de première génération 
        /// vides ou l'unique enfant de première génération est le même que le noeud
        /// </summary>
        private static void _supprimeRubriquesInutilesRecursif(Donnees.RubriqueGroupePaie rubriqueGroupe, IDADSU dadsuStockee, DADSUPaie dadsuPaie, SourceDADSU_Cahier sourceInitiale, bool dejaLu)
        {
            // Post-order walk: child groups from the same root source are pruned before this group
            // judges its own children. Groups from another source, and data items, are not
            // descended into.
            foreach (RubriqueBase rubriqueEnfant in rubriqueGroupe.EnfantsDuplicationOuSauvegarde)
            {
                Donnees.RubriqueGroupePaie rubriqueGroupeEnfant = rubriqueEnfant as Donnees.RubriqueGroupePaie;
                if (rubriqueGroupeEnfant != null && DADSUBase.GetSourceRacine(rubriqueGroupeEnfant.Source) == sourceInitiale)
                {
                    _supprimeRubriquesInutilesRecursif(rubriqueGroupeEnfant, dadsuStockee, dadsuPaie, sourceInitiale, dejaLu);
                }
            }

            bool supprGroupe;
            // Runs in pruning mode with no cached list, so no cached records are removed from any
            // list. The current status decides how the items are loaded.
            _chargeRubriquesEnfants(rubriqueGroupe, dadsuPaie.DADSUStockee_Statut, dadsuPaie, null, dejaLu, true, out supprGroupe);
            // The flagged group is recorded by instance id only; it is not detached from its own
            // parent here.
            if (supprGroupe)
            {
                // Pour la rubrique sur un instanceId                              
                if (rubriqueGroupe.InstanceId.HasValue)
                {
                    dadsuPaie.RubriquesSupprimees.Add(rubriqueGroupe.InstanceId.Value);
                }
            }
        }

        /// <summary>
        /// Ajoute un groupe et ses enfants et sous-enfants dont les rubriques dites primes périodiques
        /// sur le gestionnaire
        /// </summary>
        private Donnees.RubriqueGroupePaie _ajouteGroupe(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
                Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, string cle = null, string codeRubriquePaie = null, bool dernierePeriodeActivite = false)
        {
            // Default period bounds, replaced only in the case tested below.
            DateTime? me_debutPeriode = debutPeriode;
            DateTime? me_finPeriode = finPeriode;

            SxxGroupe salarie = (SxxGroupe)ListeRubriquesCahierTechnique.FindGroupeByNumero("S40.G01.00");
            // When the node is `S40.G40.00`, `S40.G01.00` exists and reports it as a descendant,
            // and the current activity period has both fiscal dates, the group takes those fiscal
            // dates instead of the given bounds. Otherwise the given bounds pass through
            // unchanged.
            if (salarie != null && salarie.EstParent(noeud.Numero) && noeud.Numero == "S40.G40.00"
                    && _salariePeriodeActiviteEnCours != null && _salariePeriodeActiviteEnCours.DateDebutFiscal != null && _salariePeriodeActiviteEnCours.DateFinFiscal != null)
            {
                me_debutPeriode = _salariePeriodeActiviteEnCours.DateDebutFiscal.ToDateTime();
                me_finPeriode = _salariePeriodeActiviteEnCours.DateFinFiscal.ToDateTime();
            }

            // Delegates with no V01Xnn group and the default Fillon/CICE value.
            return _ajouteGroupe(null, groupeCached, sourceInitiale, noeud, parent, idObjetPaie, me_debutPeriode, me_finPeriode, cle, codeRubriquePaie,
                Donnees.RubriqueGroupePaie.BeneficieFillonCiceEnum.Defaut, dernierePeriodeActivite);
        }

        /// <summary>
        /// Same entry without the period override, for callers that set the Fillon/CICE value
        /// themselves.
        /// </summary>
        private Donnees.RubriqueGroupePaie _ajouteGroupe(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
        Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode,
        string cle, string codeRubriquePaie, Donnees.RubriqueGroupePaie.BeneficieFillonCiceEnum beneficieFillonCice, bool dernierePeriodeActivite)
        {
            return _ajouteGroupe(null, groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode,
                    cle, codeRubriquePaie, beneficieFillonCice, dernierePeriodeActivite);
        }

        /// <summary>
        /// Entry for callers that link a V01Xnn group, with the default Fillon/CICE value.
        /// </summary>
        private Donnees.RubriqueGroupePaie _ajouteGroupe(RubriqueGroupe groupeV01Xnn, DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
            Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, string cle,
            string codeRubriquePaie, bool dernierePeriodeActivite)
        {

            return _ajouteGroupe(groupeV01Xnn, groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode,
                cle, codeRubriquePaie, Donnees.RubriqueGroupePaie.BeneficieFillonCiceEnum.Defaut, dernierePeriodeActivite);
        }


        /// <summary>
        /// Creates the group, then builds one data item per data child of the template and explores
        /// each template subgroup through `_chercheSousGroupeNoeud`. It finally prunes the new
        /// group's children. The group is returned even when pruning flags it as empty, and the
        /// flag is discarded.
        /// </summary>
        private Donnees.RubriqueGroupePaie _ajouteGroupe(RubriqueGroupe groupeV01Xnn, DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
        Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, string cle, string codeRubriquePaie,
        Donnees.RubriqueGroupePaie.BeneficieFillonCiceEnum beneficieFillonCice, bool dernierePeriodeActivite)
        {
            Donnees.RubriqueGroupePaie rubricgroup = _instancieRubriqueGroupePaie(noeud, parent, idObjetPaie, debutPeriode, finPeriode, cle, codeRubriquePaie, null);
            rubricgroup.BeneficieFillonCice = beneficieFillonCice;

            rubricgroup.GroupeV01Xnn = groupeV01Xnn;

            Donnees.RubriqueGroupeNaturePaie rubricgroupnature = rubricgroup as Donnees.RubriqueGroupeNaturePaie;
            foreach (SxxBase enfantbase in noeud.Enfants)
            {
                SxxDonnee rubricDonnee = enfantbase as SxxDonnee;
                if (rubricDonnee != null)
                {
                    Donnees.RubriqueDonneePaie rubric = _instancieRubriqueDonneePaie(rubricDonnee, rubricgroup, null, cle);
                    // Items of a plain group are loaded at once. Items of a nature group are left
                    // for `_chargeRubriquesEnfants`, which loads them before reading the group's
                    // `AStocker`.
                    if (rubricgroupnature == null)
                    {
                        rubric.Load(DADSUStockee_Statut == StatutDADSU.Envoyee);
                    }
                }
                else
                {
                    // Every template child that is not a data item is treated as a group.
                    SxxGroupe sousgroup = enfantbase as SxxGroupe;
                    _chercheSousGroupeNoeud(groupeCached, sourceInitiale, sousgroup, rubricgroup, idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite, null);
                }
            }

            // Pour chercher ce qui a été ajouté
            bool supprGroupe;
            // `dejaLu` is true for plain groups because their items were loaded in the loop above.
            // For nature groups it is false, so loading happens inside the pruning pass.
            _chargeRubriquesEnfants(rubricgroup, DADSUStockee_Statut, this, null, rubricgroupnature == null, true, out supprGroupe);

            return rubricgroup;
        }



        /// <summary>
        /// Finds the stored root group record matching the template number, the parent's instance
        /// id (null when there is no parent or it has no id) and the object id. It then re-reads
        /// the group from that record in `Actualisation` mode, with no payroll code.
        /// </summary>
        private Donnees.RubriqueGroupePaie _actualiseGroupe(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
            Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode,
            DateTime? finPeriode, string cle, bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
        {
            ListDADSURubriquesCached me_rubriqueCached = rubriquesCachedActualisation;

            string me_numeroCahier = noeud.Numero;
            Guid? me_idObjetParent = parent?.InstanceId;

            var me_rubriqueGroupeSalarieCached = _getRubriqueGroupeRacine(me_rubriqueCached, me_numeroCahier, me_idObjetParent, idObjetPaie);

            return _litGroupe(_actionLecture.Actualisation, groupeCached, sourceInitiale, noeud, parent, rubriquesCachedActualisation, cle, null, me_rubriqueGroupeSalarieCached,
                idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite);
        }

        /// <summary>
        /// Same lookup, narrowed by `cle`, for a subgroup expected once per object. The group built
        /// by `_litGroupe` is not returned.
        /// </summary>
        private void _actualiseSousGroupeObjetUnique(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
            Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode,
            DateTime? finPeriode, string cle, bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
        {
            ListDADSURubriquesCached me_rubriqueCached = rubriquesCachedActualisation;

            string me_numeroCahier = noeud.Numero;
            Guid? me_idObjetParent = parent?.InstanceId;

            var me_rubriqueGroupeSalarieCached = _getRubriqueSousGroupeObjetCached(me_rubriqueCached, me_numeroCahier, me_idObjetParent, idObjetPaie, cle);
            _litGroupe(_actionLecture.Actualisation, groupeCached, sourceInitiale, noeud, parent, rubriquesCachedActualisation, cle, null, me_rubriqueGroupeSalarieCached,
                idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite);
        }

        /// <summary>
        /// One `_litGroupe` call per matching cached record. When nothing matches, no group is
        /// read.
        /// </summary>
        private void _actualiseSousGroupeObjetMultiple(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
        Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode,
        DateTime? finPeriode, string cle, bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
        {
            ListDADSURubriquesCached me_rubriqueCached = rubriquesCachedActualisation;

            string me_numeroCahier = noeud.Numero;
            Guid? me_idObjetParent = parent?.InstanceId;

            var me_rubriqueGroupeSalariePeriodeActiviteCaches = _getRubriqueSousGroupeObjetMultipleCached(me_rubriqueCached, me_numeroCahier, me_idObjetParent, idObjetPaie, cle);
            foreach (var rubriqueGroupeSalariePeriodeActiviteCached in me_rubriqueGroupeSalariePeriodeActiviteCaches)
            {
                _litGroupe(_actionLecture.Actualisation, groupeCached, sourceInitiale, noeud, parent, rubriquesCachedActualisation, cle, null, rubriqueGroupeSalariePeriodeActiviteCached,
                    idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite);
            }
        }

        /// <summary>
        /// Forwards with the default Fillon/CICE value.
        /// </summary>
        private Donnees.RubriqueGroupePaie _actualiseSousGroupeUnique(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
            Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode,
            DateTime? finPeriode, string cle, bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
        {

            return _actualiseSousGroupeUnique(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, cle, Donnees.RubriqueGroupePaie.BeneficieFillonCiceEnum.Defaut, dernierePeriodeActivite, rubriquesCachedActualisation);
        }

        /// <summary>
        /// The nature lookup uses the template number, the parent instance id and `cle`, but not
        /// the object id.
        /// </summary>
        private Donnees.RubriqueGroupePaie _actualiseSousGroupeUnique(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
        Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode,
        DateTime? finPeriode, string cle, Donnees.RubriqueGroupePaie.BeneficieFillonCiceEnum beneficieFillonCice, bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
        {
            ListDADSURubriquesCached me_rubriqueCached = rubriquesCachedActualisation;

            string me_numeroCahier = noeud.Numero;
            Guid? me_idObjetParent = parent?.InstanceId;

            var me_rubriqueGroupeNatureCached = _getRubriqueGroupeNatureCached(me_rubriqueCached, me_numeroCahier, me_idObjetParent, cle);
            return _litGroupe(_actionLecture.Actualisation, groupeCached, sourceInitiale, noeud, parent, rubriquesCachedActualisation, cle, null, me_rubriqueGroupeNatureCached,
                idObjetPaie, debutPeriode, finPeriode, beneficieFillonCice, dernierePeriodeActivite);
        }

        /// <summary>
        /// Reads one group per matching cached record. When there is none and `ajoutSiAucun` is
        /// true, a single `_litGroupe` call is made with null as the cached record; otherwise
        /// nothing is read.
        /// </summary>
        private void _actualiseSousGroupeMultiple(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
            Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode,
            DateTime? finPeriode, string cle, bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation, bool ajoutSiAucun)
        {
            ListDADSURubriquesCached me_rubriqueCached = rubriquesCachedActualisation;

            string me_numeroCahier = noeud.Numero;
            Guid? me_idObjetParent = parent?.InstanceId;

            var me_rubriqueGroupeNatureCaches = _getRubriqueGroupeNatureMultipleCached(me_rubriqueCached, me_numeroCahier, me_idObjetParent, cle);
            if (me_rubriqueGroupeNatureCaches.Count > 0)
            {
                foreach (var rubriqueGroupeNatureCached in me_rubriqueGroupeNatureCaches)
                {
                    _litGroupe(_actionLecture.Actualisation, groupeCached, sourceInitiale, noeud, parent, rubriquesCachedActualisation, cle, null, rubriqueGroupeNatureCached,
                        idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite);
                }
            }
            else if (ajoutSiAucun)
            {
                _litGroupe(_actionLecture.Actualisation, groupeCached, sourceInitiale, noeud, parent, rubriquesCachedActualisation, cle, null, null,
                    idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite);
            }
        }

        /// <summary>
        /// Same as `_actualiseSousGroupeMultiple` with `ajoutSiAucun` always true: with no match,
        /// one read with a null cached record still takes place.
        /// </summary>
        private void _actualiseSousGroupeNatureMultiple(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
        Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode,
        DateTime? finPeriode, string cle, bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
        {
            ListDADSURubriquesCached me_rubriqueCached = rubriquesCachedActualisation;

            string me_numeroCahier = noeud.Numero;
            Guid? me_idObjetParent = parent?.InstanceId;

            var me_rubriqueGroupeNatureMultipleCaches = _getRubriqueGroupeNatureMultipleCached(me_rubriqueCached, me_numeroCahier, me_idObjetParent, cle);
            if (me_rubriqueGroupeNatureMultipleCaches.Count > 0)
            {
                foreach (var rubriqueGroupeNatureMultipleCached in me_rubriqueGroupeNatureMultipleCaches)
                {
                    _litGroupe(_actionLecture.Actualisation, groupeCached, sourceInitiale, noeud, parent, rubriquesCachedActualisation, cle, null, rubriqueGroupeNatureMultipleCached,
                        idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite);
                }
            }
            else
            {
                _litGroupe(_actionLecture.Actualisation, groupeCached, sourceInitiale, noeud, parent, rubriquesCachedActualisation, cle, null, null,
                    idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite);
            }
        }

        /// <summary>
        /// Periodic bonus groups are matched also on `codeRubriquePaie` and on the period,
        /// converted to `UbiDate` values. The payroll code is passed on to `_litGroupe`, unlike the
        /// other `_actualise*` methods, which pass null.
        /// </summary>
        private Donnees.RubriqueGroupePaie _actualiseSousGroupePrimePeriodique(DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
            Donnees.RubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode,
            DateTime? finPeriode, string cle, string codeRubriquePaie, bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
        {
            ListDADSURubriquesCached me_rubriqueCached = rubriquesCachedActualisation;

            string me_numeroCahier = noeud.Numero;
            Guid? me_idObjetParent = parent?.InstanceId;

            var me_rubriqueGroupePrimePeriodiqueCached = _getRubriqueGroupePrimePeriodiqueCached(me_rubriqueCached, me_numeroCahier, me_idObjetParent, cle, codeRubriquePaie, UbiDate.FromNullableDateTime(debutPeriode), UbiDate.FromNullableDateTime(finPeriode));
            return _litGroupe(_actionLecture.Actualisation, groupeCached, sourceInitiale, noeud, parent, rubriquesCachedActualisation, cle, codeRubriquePaie, me_rubriqueGroupePrimePeriodiqueCached,
                idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite);
        }
    }
}
