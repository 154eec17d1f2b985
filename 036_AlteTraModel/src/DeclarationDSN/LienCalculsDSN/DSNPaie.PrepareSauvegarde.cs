/*
 * Keeps a tree of payroll declaration groups and data items in line with the database. Refresh
 * helpers look up cached child groups by parent instance and key and read them back into the tree.
 * The save-preparation methods walk the tree depth-first and fill shared lists of groups and items
 * to save or delete. `_estSourceASauver` decides which children share their parent's source. As
 * each walked instance is handled it is removed from the cached lists, so whatever is left is
 * stale and is deleted by `_supprimeGroupesRubriqueCached`. The establishment root is saved
 * together with its Ops payments inside one transaction, and establishment-level Ops payments are
 * updated for one employee.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using static AlteTra.CalculsDADSU.Donnees.RubriqueGroupe;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

using static AlteTra.CalculsDADSU.Donnees.RubriqueDonnee;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using System.Xml.Linq;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	/// <summary>
	/// Classe dédié au paramètrage et lancement des calculs de l'option paie
	/// des collaborateurs.
	/// </summary>
	public partial class DSNPaie : DSNBase
	{
        #region méthodes privées

        /// <summary>
        /// Refresh entry point that always falls back to reading a group when no cached group
        /// matches any of the keys, because it passes true for ajoutSiAucun.
        /// </summary>
        private void ActualiseSousGroupeMultipleAvecCle(DSNGroupeCached groupeCached,
            SourceDADSU_Cahier sourceInitiale,
            SxxGroupe noeud,
            DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie,
            DateTime? debutPeriode,
            DateTime? finPeriode,
            List<ClesNatureUniteComplementaire> listeCles,
            ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            _actualiseSousGroupeMultipleAvecCle_NePasAppelerDirectement(groupeCached, sourceInitiale, noeud, parent,
                idObjetPaie, debutPeriode, finPeriode, listeCles, groupesCachedActualisation, rubriquesCachedActualisation, true);
        }

        #region ajoutSiAucun
        /// <summary>
        /// Wraps the single key in a one-item list and passes false for ajoutSiAucun. Nothing is
        /// read when the cache has no group for that key.
        /// </summary>
        private void ActualiseSousGroupeMultipleAvecCleSansAjout(DSNGroupeCached groupeCached,
            SourceDADSU_Cahier sourceInitiale,
            SxxGroupe noeud,
            DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie,
            DateTime? debutPeriode,
            DateTime? finPeriode,
            ClesNatureUniteComplementaire cles,
            ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            List<ClesNatureUniteComplementaire> listeCles = new List<ClesNatureUniteComplementaire>();
            listeCles.Add(cles);
            _actualiseSousGroupeMultipleAvecCle_NePasAppelerDirectement(groupeCached, sourceInitiale, noeud, parent,
                idObjetPaie, debutPeriode, finPeriode, listeCles, groupesCachedActualisation, rubriquesCachedActualisation, false);
        }
        /// <summary>
        /// Same as the overload below, with a null list of partial-mode items. The public wrappers
        /// ignore the returned list.
        /// </summary>
        private List<DSNRubriqueGroupePaie> _actualiseSousGroupeMultipleAvecCle_NePasAppelerDirectement(DSNGroupeCached groupeCached,
            SourceDADSU_Cahier sourceInitiale,
            SxxGroupe noeud,
            DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie,
            DateTime? debutPeriode,
            DateTime? finPeriode,
            List<ClesNatureUniteComplementaire> listeCles,
            ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation,
            bool ajoutSiAucun)
        {
            return _actualiseSousGroupeMultipleAvecCle_NePasAppelerDirectement(
            null, groupeCached, sourceInitiale, noeud, parent,
            idObjetPaie, debutPeriode, finPeriode, listeCles, groupesCachedActualisation, rubriquesCachedActualisation, ajoutSiAucun);
        }
        /// <summary>
        /// For each key, reads every cached group stored under the parent's instance that matches
        /// the key. Each match is read in Actualisation mode with a key rebuilt from the cached
        /// group's own Cle, and the read groups are collected in the returned list. Groups found
        /// for different keys are all returned.
        /// </summary>
        private List<DSNRubriqueGroupePaie> _actualiseSousGroupeMultipleAvecCle_NePasAppelerDirectement(List<string> rubriquesModePartielInclus, DSNGroupeCached groupeCached,
            SourceDADSU_Cahier sourceInitiale,
            SxxGroupe noeud,
            DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie,
            DateTime? debutPeriode,
            DateTime? finPeriode,
            List<ClesNatureUniteComplementaire> listeCles,
            ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation,
            bool ajoutSiAucun)
        {
            // Set once any key finds at least one cached group. A single hit anywhere disables the
            // fallback below.
            bool groupeTrouve = false;
            List<DSNRubriqueGroupePaie> retour = new List<DSNRubriqueGroupePaie>();
            foreach (ClesNatureUniteComplementaire cles in listeCles)
            {
                #region lire le groupe
                ListDSNGroupesCached groupesTrouves =  _getDSNGroupesCachedAvecCle(groupesCachedActualisation, noeud, parent.InstanceId, cles);
                #endregion
                if (groupesTrouves.Count > 0)
                {
                    groupeTrouve = true;
                    foreach (DSNGroupeCached gtrouve in groupesTrouves)
                    {
                        retour.Add(_litGroupe(rubriquesModePartielInclus, _actionLecture.Actualisation, sourceInitiale, noeud, parent,
                            gtrouve,
                            groupesCachedActualisation, rubriquesCachedActualisation,
                            new ClesNatureUniteComplementaire(noeud, this, gtrouve.Cle), null,
                            idObjetPaie, debutPeriode, finPeriode));
                    }
                }
            }
            #region sinon
            // Fallback read, used only when no key matched and the caller allows adding. It uses
            // the first key only and does not pass the partial-mode list.
            if (!groupeTrouve && ajoutSiAucun)
            {
                // A new group is read when the first key is not null, or when the parent has no
                // child group with this node's Numero. A null key with such a child already
                // present adds nothing, which prevents a second keyless copy.
                if (listeCles[0] != null || !parent.GroupesEnfantsDuplicationOuSauvegarde.Exists((RubriqueGroupe item) => item.Numero == noeud.Numero))
                {
                    retour.Add(_litGroupe(_actionLecture.Actualisation, sourceInitiale, noeud, parent, null, 
                        groupesCachedActualisation, rubriquesCachedActualisation, 
                        listeCles[0], null,
                        idObjetPaie, debutPeriode, finPeriode));
                }
            }
            #endregion
            return retour;
        }


        #endregion
        /// <summary>
        /// Finds the cached periodic-bonus group that matches the parent instance, the key, the pay
        /// item code and the period, converting both bounds to UbiDate. It then reads that group,
        /// with keys derived from the found group by GetClesFromGroupe.
        /// </summary>
        private void ActualiseSousGroupePrimePeriodique(DSNGroupeCached groupeCached,
            SourceDADSU_Cahier sourceInitiale,
            SxxGroupe noeud,
            DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie,
            DateTime? debutPeriode,
            DateTime? finPeriode,
            ClesNatureUniteComplementaire cles,
            string codeRubriquePaie,
            ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            DSNGroupeCached groupePrimePeriodique = _getGroupePrimePeriodiqueCached(groupesCachedActualisation, noeud, parent?.InstanceId, cles, codeRubriquePaie,
                UbiDate.FromNullableDateTime(debutPeriode), UbiDate.FromNullableDateTime(finPeriode));
            _litGroupe(_actionLecture.Actualisation, sourceInitiale, noeud, parent,
                groupePrimePeriodique, groupesCachedActualisation, rubriquesCachedActualisation,
                GetClesFromGroupe(noeud, groupePrimePeriodique, cles),
                codeRubriquePaie,
                idObjetPaie, debutPeriode, finPeriode);
        }

        /// <summary>
        /// Verifie si les données de la source sont a sauver.
        /// </summary>
        /// <param name="sourceASauver"></param>
        /// <param name="sourceReference"></param>
        /// <returns></returns>
        private bool _estSourceASauver(SourceDADSU_Cahier sourceASauver, SourceDADSU_Cahier sourceReference)
        {
            // Tells whether a child with source sourceASauver is saved together with a parent of
            // source sourceReference. It returns true when the sources are equal, or when the
            // child's source is one of the secondary sources listed for that parent source. The
            // relation is one-way and not transitive. For example, a Remuneration parent accepts a
            // RemunerationBDBP child, and a RemunerationBDBP parent accepts RemunerationPeriodes.
            // A Remuneration parent still rejects RemunerationPeriodes.
            if (sourceASauver == sourceReference)
                return true;
            if (sourceReference == SourceDADSU_Cahier.CumulDeduction)
            {
                if (sourceASauver == SourceDADSU_Cahier.CumulCotisations || sourceASauver == SourceDADSU_Cahier.CumulPartCotisations)
                    return true;
            }
            else if (sourceReference == SourceDADSU_Cahier.Remuneration)
            {
                if (sourceASauver == SourceDADSU_Cahier.RemunerationBDBP || sourceASauver == SourceDADSU_Cahier.RemunerationBDES ||
                    sourceASauver == SourceDADSU_Cahier.OpsCas200 || sourceASauver == SourceDADSU_Cahier.SansOps200 ||
                    sourceASauver == SourceDADSU_Cahier.OpsCas204 || sourceASauver == SourceDADSU_Cahier.SansOps204 ||
                    sourceASauver == SourceDADSU_Cahier.OpsCas300 || sourceASauver == SourceDADSU_Cahier.Ops300
                    )
                    return true;
            }
            else if (sourceReference == SourceDADSU_Cahier.RemunerationBDBP)
            {
                if (sourceASauver == SourceDADSU_Cahier.RemunerationPeriodes)
                    return true;
            }
            else if (sourceReference == SourceDADSU_Cahier.IndemnitesEtEmploi)
            {
                if (sourceASauver == SourceDADSU_Cahier.AideLogement)
                    return true;
            }
            else if (sourceReference == SourceDADSU_Cahier.AideLogement)
            {
                if (sourceASauver == SourceDADSU_Cahier.IndemnitesEtEmploiSansCle)
                    return true;
            }
            else if (sourceReference == SourceDADSU_Cahier.ChapeauCotisationsEtablissement)
            {
                if (sourceASauver == SourceDADSU_Cahier.Etablissement)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Prépare la sauvegarde en base des enfants de la rubrique groupe.
        /// </summary>
        /// <param name="rubriqueGroupe"></param>
        /// <param name="sourceInitiale"></param>
        /// <param name="groupesToSave"></param>
        /// <param name="groupesToDelete"></param>
        /// <param name="rubriquesToSave"></param>
        /// <param name="rubriquesToDelete"></param>
        /// <param name="groupesEnfantsCached"></param>
        /// <param name="rubriquesEnfantsCached"></param>
        /// <returns></returns>
        private bool _prepareSauvegardeRubriqueGroupeEnfants(DSNRubriqueGroupePaie rubriqueGroupe, SourceDADSU_Cahier sourceInitiale,
            List<DSNRubriqueGroupePaie> groupesToSave,
            List<DSNRubriqueGroupePaie> groupesToDelete,
            List<DSNRubriqueDonneePaie> rubriquesToSave,
            List<DSNRubriqueDonneePaie> rubriquesToDelete,
            ListDSNGroupesCached groupesEnfantsCached,
            ListDSNRubriquesCached rubriquesEnfantsCached)
        {
            // Walks only the children whose source passes `_estSourceASauver` against the group's
            // source. It returns true only if no such child holds data, meaning every data item is
            // empty and every child group was found deletable. Despite its name,
            // tousDonneesSauveable means "the whole subtree is empty".
            bool tousDonneesSupprimable = true;
            bool tousDonneesSauveable = true;
            foreach (RubriqueBase rubEnfants in (List<RubriqueBase>)rubriqueGroupe.EnfantsDuplicationOuSauvegarde)
            {
                if (_estSourceASauver(rubEnfants.Source, sourceInitiale))
                {
                    DSNRubriqueDonneePaie rubEnfantDonnee = rubEnfants as DSNRubriqueDonneePaie;
                    if (rubEnfantDonnee != null)
                    {
                        // An empty item is queued for deletion only if it already has an instance
                        // id. An empty item that was never stored is simply skipped.
                        if (tousDonneesSupprimable && rubEnfantDonnee.EstVide())
                        {
                            if (rubEnfantDonnee.InstanceId.HasValue)
                            {
                                rubriquesToDelete.Add(rubEnfantDonnee);
                            }
                        }
                        else
                        {
                            // A non-empty item keeps the parent group alive. It is written only
                            // when it was modified, so unchanged items cause no write.
                            tousDonneesSauveable = false;
                            if (rubEnfantDonnee.EstModifiee())
                            {
                                rubriquesToSave.Add(rubEnfantDonnee);
                            }
                        }
                        // Any item still in the tree is taken out of the cache, so the cleanup
                        // pass does not delete it as stale. This holds even when the item is
                        // queued for deletion here.
                        if (rubriquesEnfantsCached != null)
                        {
                            if (rubEnfantDonnee.InstanceId.HasValue)
                            {
                                DSNRubriqueCached rubCached = rubriquesEnfantsCached.Find((item) => item.InstanceId == rubEnfantDonnee.InstanceId.Value);
                                if (rubCached != null)
                                {
                                    rubriquesEnfantsCached.Remove(rubCached);
                                }
                            }
                        }
                    }
                    else
                    {
                        DSNRubriqueGroupePaie rubEnfantGroupe = rubEnfants as DSNRubriqueGroupePaie;
                        if (rubEnfantGroupe != null)
                        {
                            // Child groups recurse with their own source, not the parent's. This
                            // lets a child filter its own descendants with its own source rules. A
                            // kept child also keeps this group.
                            if (!_prepareSauvegardeRubriqueGroupe(rubEnfantGroupe, rubEnfantGroupe.Source,
                            groupesToSave,
                            groupesToDelete,
                            rubriquesToSave,
                            rubriquesToDelete,
                            groupesEnfantsCached,
                            rubriquesEnfantsCached))
                            {
                                tousDonneesSauveable = false;
                            }
                        }
                    }
                }
            }
            return tousDonneesSauveable;

        }

        /// <summary>
        /// Prépare la sauvegarde en base ou suppression de la rubrique groupe.
        /// </summary>
        /// <param name="rubriqueGroupe"></param>
        /// <param name="sourceInitiale"></param>
        /// <param name="groupesToSave"></param>
        /// <param name="groupesToDelete"></param>
        /// <param name="rubriquesToSave"></param>
        /// <param name="rubriquesToDelete"></param>
        /// <param name="groupesEnfantsCached">Si renseigne, supprime le cache des instances de groupe pour de la BDD les non utilisées</param>
        /// <param name="rubriquesEnfantsCached">Si renseigne, supprime le cache des instances de rubrique pour de la BDD les non utilisées</param>
        /// <returns></returns>
        private bool _prepareSauvegardeRubriqueGroupe(DSNRubriqueGroupePaie rubriqueGroupe, SourceDADSU_Cahier sourceInitiale,
            List<DSNRubriqueGroupePaie> groupesToSave,
            List<DSNRubriqueGroupePaie> groupesToDelete,
            List<DSNRubriqueDonneePaie> rubriquesToSave,
            List<DSNRubriqueDonneePaie> rubriquesToDelete,
            ListDSNGroupesCached groupesEnfantsCached,
            ListDSNRubriquesCached rubriquesEnfantsCached)
        {
            // Child deletions are gathered in local lists first. They are passed on only when this
            // group is kept; when the group itself is deleted, these lists are dropped. Example: a
            // stored group whose only in-source children are one stored empty item and one
            // unstored empty item, and which `_estGroupeSupprimable` accepts. The group goes to
            // the front of groupesToDelete, the stored item is not queued, and the method returns
            // true.
            bool tousDonneesSupprimable = true;
            bool sauveable = true;
            List<DSNRubriqueGroupePaie> groupesArupter = new List<DSNRubriqueGroupePaie>();
            List<DSNRubriqueDonneePaie> rubriquesArupter = new List<DSNRubriqueDonneePaie>();
            if (
            _prepareSauvegardeRubriqueGroupeEnfants(rubriqueGroupe, sourceInitiale,
            groupesToSave,
            groupesArupter,
            rubriquesToSave,
            rubriquesArupter,
            groupesEnfantsCached,
            rubriquesEnfantsCached)
                && tousDonneesSupprimable && _estGroupeSupprimable(rubriqueGroupe))
            {
                // A group that was never stored needs no delete. It still reports true, so its
                // parent can be deleted too.
                if (rubriqueGroupe.InstanceId.HasValue)
                    groupesToDelete.Insert(0, rubriqueGroupe);
            }
            else
            {
                // Inserting at the front places this group before its descendants, because the
                // recursive calls above have already added those. Example: if one child item is
                // modified, the item goes to rubriquesToSave, the group goes first in
                // groupesToSave, and any stored empty siblings go to rubriquesToDelete.
                groupesToSave.Insert(0, rubriqueGroupe);
                rubriquesToDelete.AddRange(rubriquesArupter);
                groupesToDelete.AddRange(groupesArupter);
                sauveable = false;
                //gérer les exclusions éventuelles
                foreach (DSNRubriqueGroupePaie ssgr in rubriqueGroupe.GetSousGroupesExclus())
                {
                    // Excluded sub-groups are prepared on their own, with their own source, and
                    // only when this group is kept. Their results are not used to decide whether
                    // this group is deletable.
                    _prepareSauvegardeRubriqueGroupe(ssgr, ssgr.Source, groupesToSave, groupesToDelete, rubriquesToSave, rubriquesToDelete,
                        groupesEnfantsCached, rubriquesEnfantsCached);
                }
            }
            // The group is removed from the cache in both branches. A deleted group is therefore
            // not deleted a second time by the stale-instance cleanup.
            if (groupesEnfantsCached != null)
            {
                if (rubriqueGroupe.InstanceId.HasValue)
                {
                    DSNGroupeCached groupeCached = groupesEnfantsCached.Find((item) => item.InstanceId == rubriqueGroupe.InstanceId.Value);
                    if (groupeCached != null)
                    {
                        groupesEnfantsCached.Remove(groupeCached);
                    }
                }
            }
            // Returns false when the group was kept and true when it was deletable.
            return sauveable;
        }

        /// <summary>
        /// Moves from the shared removed-groups list into groupesToDelete those groups that hang
        /// under rubriqueGroupe. The list is changed in place, so a later call with another group
        /// sees only what is left.
        /// </summary>
        private void _prepareSuppressionGroupesSupprimes(DSNRubriqueGroupePaie rubriqueGroupe, SourceDADSU_Cahier sourceInitiale,

            List<DSNRubriqueGroupePaie> dsnRubriqueGroupePaieSupprimes,
            List<DSNRubriqueGroupePaie> groupesToDelete)
        {
            if (dsnRubriqueGroupePaieSupprimes != null)
            {
                //supprimer les enfants
                for (int i = dsnRubriqueGroupePaieSupprimes.Count - 1; i >= 0; i--)
                {
                    DSNRubriqueGroupePaie rubGrpSup = dsnRubriqueGroupePaieSupprimes[i];
                    bool aSupprimer = false;
                    // Drops a removed group when its former parent, or any ancestor of that
                    // parent, was itself removed. Only the outermost removed groups stay in the
                    // list.
                    for (DSNRubriqueGroupePaie r = rubGrpSup.ParentGroupeSupprime; r != null; r = r.Parent as DSNRubriqueGroupePaie)
                    {
                        if (r.ParentGroupeSupprime != null)
                        {
                            aSupprimer = true;
                            break;
                        }
                    }
                    if (aSupprimer)
                        dsnRubriqueGroupePaieSupprimes.RemoveAt(i);

                }
                #region filtrer ceux qui concernent rubriqueGroupe
                //filtrer ceux qui concernent rubriqueGroupe
                for (int i = dsnRubriqueGroupePaieSupprimes.Count - 1; i >= 0; i--)
                {
                    DSNRubriqueGroupePaie rubGrpSup = dsnRubriqueGroupePaieSupprimes[i];
                    SourceDADSU_Cahier sourceCourante = rubGrpSup.Source;
                    // Climbs from the former parent upward. It follows Parent while there is one
                    // and falls back to ParentGroupeSupprime otherwise.
                    for (DSNRubriqueGroupePaie r = rubGrpSup.ParentGroupeSupprime; 
                        r != null; 
                         r = r.Parent != null ? r.Parent as DSNRubriqueGroupePaie: r.ParentGroupeSupprime)
                    {
                        // The climb stops as soon as a link's source does not accept the source
                        // below it. A removed group is claimed only by an ancestor reached through
                        // an unbroken chain of compatible sources.
                        if (!_estSourceASauver(sourceCourante, r.Source))
                            break;
                        if (r == rubriqueGroupe)
                        {
                            groupesToDelete.Add(rubGrpSup);
                            dsnRubriqueGroupePaieSupprimes.RemoveAt(i);
                            break;
                        }
                        sourceCourante = r.Source;
                    }
                }


                #endregion
            }
        }
        /// <summary>
        /// Returns true when the parent id is either queued in groupesToDelete or still in the
        /// stale cache list, since both cases mean the parent is about to be deleted.
        /// </summary>
        private bool _parentReadyToDelete(Guid idParent,
            List<DSNRubriqueGroupePaie> groupesToDelete,
            ListDSNGroupesCached groupeCachedToDelete)
        {
            if(groupesToDelete!=null)
            {
                DSNRubriqueGroupePaie parentDsnGroupe = groupesToDelete.Find((item) => item.InstanceId == idParent);
                if(parentDsnGroupe!=null)
                { 
                    return true ;
                }
            }
            if(groupeCachedToDelete!=null)
            { 
                DSNGroupeCached parentCachedGroupe = groupeCachedToDelete.Find((item) => item.InstanceId == idParent);
                if (parentCachedGroupe != null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Entries still in the cached lists after preparation no longer match anything in the
        /// tree. An entry is deleted directly only when its parent is not already being deleted.
        /// This way only the topmost stale instance of each branch is removed explicitly.
        /// </summary>
        private void _supprimeGroupesRubriqueCached(ListDSNGroupesCached groupesEnfantsCached,
            ListDSNRubriquesCached rubriquesEnfantsCached,
            List<DSNRubriqueGroupePaie> groupesToDelete, 
            List<DSNRubriqueDonneePaie> rubriquesToDelete)
        {
            if (rubriquesEnfantsCached != null)
            {
                foreach (DSNRubriqueCached rubQuiTraine in rubriquesEnfantsCached)
                {
                    // Entries without an instance id or without a parent id are skipped. Data
                    // items are handled before groups.
                    if (rubQuiTraine.InstanceId.HasValue)
                       if (rubQuiTraine.IdParent.HasValue)
                       if (!_parentReadyToDelete(rubQuiTraine.IdParent.Value, groupesToDelete, groupesEnfantsCached))
                            DSNRubriqueDonneePaie.DeleteDSNRubrique(rubQuiTraine, MainManager);
                }
            }
            if (groupesEnfantsCached != null)
            {
                foreach (DSNGroupeCached groupeQuiTraine in groupesEnfantsCached)
                {
                    if (groupeQuiTraine.InstanceId.HasValue)
                        if (groupeQuiTraine.IdParent.HasValue)
                            if (!_parentReadyToDelete(groupeQuiTraine.IdParent.Value, groupesToDelete, groupesEnfantsCached))
                                DSNRubriqueGroupePaie.DeleteDSNGroupeAncetre(groupeQuiTraine, MainManager);
                }
            }
        }

        private void _sauveRubriqueGroupeRacineEtablissement(DSNRubriqueGroupePaie groupeEtablissement, 
            ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer)
        {
            // Actualisation mode collects every cached descendant of the establishment group.
            // Outside that mode the lists stay null, so the preparation steps skip all cache
            // removal and stale cleanup.
            DSNGroupeCached groupeCached = DSNPaieHelper.GetDSNGroupeCachedEtablissement(groupesCachedActualisation, true);
            ListDSNGroupesCached groupesEnfantsCached = null;
            ListDSNRubriquesCached rubriquesEnfantsCached = null;
            using (UbiTransactionScope um = new UbiTransactionScope(MainManager))
            {
                if (Mode == DADSUMode.Actualisation)
                {
                    FindAllDSNGroupesRubriquesEnfants(groupesCachedActualisation, rubriquesCachedActualisation,
                        groupeCached, out groupesEnfantsCached, out rubriquesEnfantsCached);
                }
                // The ChapeauCotisationsEtablissement source also accepts children whose source is
                // Etablissement, as set out in `_estSourceASauver`.
                SauveRubriqueGroupeRacine(groupeEtablissement, SourceDADSU_Cahier.ChapeauCotisationsEtablissement,
                   groupesEnfantsCached,
   rubriquesEnfantsCached, errorContainer);
                // URSSAF Ops payments are appended to the main list only when there are any. The
                // whole list is then saved for the monthly declaration within the same scope,
                // before the commit.
                if (VersementsOpsDSNCachedUrssaf?.Count > 0)
                    VersementsOpsDSNCached.AddRange(VersementsOpsDSNCachedUrssaf);
                VersementOpsDSNHelper.SauveVersementsOpsDSN(DsnStockeeMensuelle, VersementsOpsDSNCached);
                um.Commit(errorContainer, true);
            }
        }

        /// <summary>
        /// Création/actualisation des versements Ops pour les cotisations de répartition urssaf par établissement déclarant
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="errorContainer"></param>
        private void TraiteGenerationChapeauCotisationsEtablissementPourSalarieCourant(ISalarie salarie,
            UbiErrorContainer errorContainer)
        {
            #region Versions

            // Runs only from DSN008 onward. Earlier versions do nothing here.
            if (DSNVersion >= AlteTra.Model.DeclarationDSN.VersionDSN.DSN008)
            {
                // The list of Ops payments depends on the declaration's regime: the general list
                // when the regime is General, and the agricultural list for any other regime.
                List<InfosOps> listeOps = DSNStockee.Regime == RegimeDeclarationDSN.General
                    ? ListeOpsRegimeGeneral
                    : ListeOpsRegimeAgricole;

                var cotisationsEtablissement = new DSNCotisationsEtablissement(this, listeOps);

                ICalculDSN cotEtab = GetCalculDSN("S21.G00.82.001");

                // Returns without changes when the calculation for this code, the monthly
                // declaration or the employee is missing.
                if (cotEtab == null || cotisationsEtablissement == null || DsnStockeeMensuelle == null || salarie == null)
                {
                    return;
                }

                // Loads this employee's existing establishment Ops payments on the declaring
                // monthly declaration. This list is passed to every update call below.
                List<IVersementOpsDSN> versementsOpsEtablissement =
                    cotisationsEtablissement.ListeVersementsOpsCotisationsEtablissementSalariesSurDSNDeclarante(
                    new[] { salarie.InstanceId }, DsnStockeeMensuelle.InstanceId, true);

                // Each element of the calculation contributes its nature, code and element id to
                // one update of the employee's payments. The update also uses the bulletins being
                // processed and the unfiltered bulletin items.
                foreach (ElementCalculDonnee elementCalculDonnee in GetCacheListeElementsRubriques(cotEtab))
                {
                    string nature = elementCalculDonnee.Nature;
                    string code = elementCalculDonnee.Code;
                    Guid idElement = elementCalculDonnee.IdElement;

                    cotisationsEtablissement.MajVersementsOpsEtablissementPourSalarie(salarie, _bulletinsEnCours,
                        ListeBulletinsRubriquesSansFiltrageContratsSalaries, nature, code, cotEtab, versementsOpsEtablissement, idElement, errorContainer);
                }

                // Each payment still in the list after the update loop is deleted.
                if (versementsOpsEtablissement.Count > 0)
                    foreach (IVersementOpsDSN vOp in versementsOpsEtablissement)
                    {
                        vOp.Delete();
                    }
            }

            #endregion
        }


        #endregion
    }
}
