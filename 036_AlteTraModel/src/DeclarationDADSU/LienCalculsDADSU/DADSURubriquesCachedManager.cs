/*
 * Persists and reloads a declaration's DADSU rubriques and the groups that hold them, moving data
 * between the stored entities and the in-memory cached lists (ListDADSURubriquesCached,
 * ListDADSUGroupesCached). Saving checks the declaration's status and internal version first, then
 * chooses one transaction for small volumes or a chain of bounded transactions for large ones,
 * using thresholds read from configuration. A save runs in a fixed order: mark the declaration,
 * reconcile groups so each cached group gets an InstanceId, then write modified rubriques, which
 * take their IdGroupe from their cached group. The internal version constants decide which storage
 * layout a declaration uses and which steps apply. InvalideCache frees the manager cache and
 * reloads the declaration, so callers must use the refreshed reference it hands back.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Tools;
using Sage.Common.Tools.Configuration;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    /// <summary>
    /// Ne pas utiliser si DADSURubriquesCached est modifié car il n'y a pas de rechargement.
    /// </summary>
    public static class DADSURubriquesCachedManager
    {
        /// <summary>
        /// Internal version from which rubriques are stored inside groups; declarations below it
        /// keep ungrouped rows and are rebuilt on their next save.
        /// </summary>
        private static readonly int _versionGenerationDADSU_AjoutDADSUGroupe = 1;

        /// <summary>
        /// Version à partir de laquelle on supprime la hiérarchie des DADSURubriques.
        /// </summary>
        public const int VersionGenerationDADSU_SuppressionHierarchie = 2;

        /// <summary>
        /// Version à partir de laquelle le code établissement du DADSUGroupe est sauvegardé dans la DADSU.
        /// </summary>
        internal const int VersionGenerationDADSU_DADSUGroupeCodeEtablissement = 3;

        /// <summary>
        /// Version en cours du générateur de DADSU.
        /// </summary>
        public const int VersionGenerationDADSU_EnCours = 3;

        /// <summary>
        /// Retourne true si la version de la DADSU permet de gérer l'exclusion de la rubrique 028
        /// </summary>
        /// <param name="dadsu"></param>
        /// <returns></returns>
        public static bool VersionGereExclusionHonoraires(IDADSU dadsu)
        {
            // Version 3 and above returns true; versions 0, 1 and 2 return false.
            return dadsu.VersionInterne >= VersionGenerationDADSU_DADSUGroupeCodeEtablissement;
        }

        /// <summary>
        /// Upper bound on rows written per transaction in the batched paths; defaults to 50000 when
        /// the configuration key is absent.
        /// </summary>
        private static readonly int _nbLigMaxParCommit
            = SctConfiguration.GetIntValue("NbLigMaxAvCommit", 50000);

        /// <summary>
        /// Exposed for other callers and not read in this class; defaults to 1000000.
        /// </summary>
        public static readonly int NbLigMemoireGrosVolume
            = SctConfiguration.GetIntValue("NbLigMemoireGrosVolume", 1000000);

        /// <summary>
        /// Rubrique count above which a save takes the batched path, also the estimate limit for
        /// group splitting; defaults to 500000.
        /// </summary>
        private static readonly int _nbLigGrosVolume
            = SctConfiguration.GetIntValue("NbLigGrosVolume", 
                500000);

        /// <summary>
        /// Assumed average number of rubriques per group, used to estimate volume from the group
        /// count alone; defaults to 500.
        /// </summary>
        private static readonly int _nbLigParGroupe
            = SctConfiguration.GetIntValue("NbLigParGroupe", 
                500);

        /// <summary>
        /// Retourne true si le découpage par groupe est mis en place
        /// </summary>
        /// <param name="dadsu"></param>
        /// <returns></returns>
        /// <remarks>A 20 lignes par groupe (cas particulier), on risque cependant d'avoir un SQlException pour dépassement de pile</remarks>
        private static bool _decoupeSuppressionOuLecture(IDADSU dadsu)
        {
            // Estimates volume without loading rubriques: with the defaults, 1001 groups × 500 =
            // 500500 > 500000 gives true, while 1000 groups give exactly 500000 and false.
            return (dadsu.DADSUGroupes.Count * _nbLigParGroupe > _nbLigGrosVolume);
        }

        /// <summary>
        /// Test s'il faut arrêter la boucle à cause du seuil
        /// </summary>
        /// <param name="nbLigne">Le nombre de lignes à supprimer dans la boucle qui n'est pas nécessairement traité une commande sql par ligne</param>
        /// <returns></returns>
        private static bool _finBoucleGroupes(int nbLigne)
        {
            // Integer division gives 50000 / 500 = 100 with the defaults; the check runs before
            // the counter increments, so a batch handles up to 101 groups.
            return (nbLigne > _nbLigMaxParCommit / _nbLigParGroupe);
        }

        /// <summary>
        /// Supprime des DADSURubriques par groupes
        /// </summary>
        /// <param name="groupes"></param>
        private static void _deleteDADSUGroupes(UbiList<IDADSUGroupe> groupes)
        {
            // Consumes the list from the front, so on return it holds only the groups still
            // waiting; the caller's loop relies on that to start the next transaction.
            int i = 0;
            while (groupes.Count > 0 && ! _finBoucleGroupes(i))
            {
                i += 1;
                IDADSUGroupe dadsuGroupe = groupes[0];
                // Rubriques are deleted before their group so that no row is left pointing at a
                // deleted group.
                dadsuGroupe.DeleteAllDADSURubriques();
                dadsuGroupe.Delete();
                groupes.RemoveAt(0);
            }             
        }

        /// <summary>
        /// Suppression des lignes se trouvant dans la table DADSU_DADSURubrique en base de données
        /// </summary>
        /// <param name="dadsu">Objet DADSU (table DADSU) à utiliser pour modéliser les enregistrements à supprimer dans DADSU_DADSURubrique</param>
        /// <param name="errorContainer"></param>
        public static void DeleteDADSURows(IDADSU dadsu, ref UbiErrorContainer errorContainer)
        {
            // Records whether any group was walked; if none was, ungrouped rubriques may still
            // exist and the final pass below removes them.
            bool testDeleteRubrique = false;
            if (_decoupeSuppressionOuLecture(dadsu))
            {
                // Works on a separate copy of the groups, because _deleteDADSUGroupes removes
                // entries as it goes and must not change the declaration's own collection while
                // doing so.
                UbiList<IDADSUGroupe> groupes = PaieUbiList.DeclarationDADSU.NewDADSUGroupeCollection();
                groupes.AddIfNewFromCollection(dadsu.DADSUGroupes);

                // Each pass commits up to about 101 groups (with the defaults), which keeps every
                // transaction bounded; the loop ends once the copy is empty.
                while (groupes.Count > 0)
                {
                    using (UbiTransactionScope ts = new UbiTransactionScope(dadsu.MainManager))
                    {
                        _deleteDADSUGroupes(groupes);
                        ts.Commit(errorContainer, true);
                    }
                }
                testDeleteRubrique = true;
            }
            else
            {
                using (UbiTransactionScope ts = new UbiTransactionScope(dadsu.MainManager))
                {
                    // In the single-transaction path the flag becomes true only if at least one
                    // group exists; a declaration without groups leaves it false.
                    foreach (IDADSUGroupe dg in dadsu.DADSUGroupes)
                    {
                        testDeleteRubrique = true;
                        dg.DeleteAllDADSURubriques();
                    }
                    dadsu.DeleteAllDADSUGroupes();
                    ts.Commit(errorContainer, true);
                }
            }

            // si testDeleteRubrique == false peut-être encore des rubriques orphelines
            if (testDeleteRubrique == false || dadsu.DADSURubriques.Count > 0)
            {
                using (UbiTransactionScope ts = new UbiTransactionScope(dadsu.MainManager))
                {
                    dadsu.DeleteAllDADSURubriques();
                    ts.Commit(errorContainer, true);
                }
            }
        }

        /// <summary>
        /// Lit les instructions de la table DADSU_DADSURubrique et les converti sous forme de liste d'objet DADSURubriquecached
        /// </summary>
        /// <param name="dadsu"></param>
        /// <returns></returns>
        public static ListDADSURubriquesCached LoadDADSURubriquesCached_Old(IDADSU dadsu)
        {
            // Older reader that goes through the object graph instead of SQL queries.
            ListDADSURubriquesCached dadsuRubriquesCached = new ListDADSURubriquesCached();

            // The per-group read with its own sort runs only when the group count predicts a large
            // volume.
            if (_decoupeSuppressionOuLecture(dadsu))
            {
                foreach (IDADSUGroupe dadsuGroupe in dadsu.DADSUGroupes)
                {
                    // par groupe on évitera le gros volume d'où le sort
                    ListDADSURubriquesCached temp = new ListDADSURubriquesCached();
                    foreach (IDADSURubrique dr in dadsuGroupe.DADSURubriques)
                    {
                        temp.Add(new DADSURubriqueCached(dr));
                    }
                    temp.Sort();
                    dadsuRubriquesCached.AddRange(temp);
                }
            }

            // Covers both the small-volume case and a large estimate whose groups held nothing;
            // here rubriques are read directly from the declaration and are not sorted.
            if (dadsuRubriquesCached.Count == 0)
            {
                foreach (IDADSURubrique dr in dadsu.DADSURubriques)
                {
                    dadsuRubriquesCached.Add(new DADSURubriqueCached(dr));
                }
            }

            // Frees the manager cache once everything is copied into the cached list; the list
            // itself does not depend on that cache.
            InvalideCache(ref dadsu, false);
            return dadsuRubriquesCached;
        }

        /// <summary>
        /// Lit les instructions de la table DADSU_DADSURubrique et les converti sous forme de liste d'objet DADSURubriquecached
        /// </summary>
        /// <param name="dadsu"></param>
        /// <returns></returns>
        public static ListDADSURubriquesCached LoadDADSURubriquesCached(IDADSU dadsu)
        {
            IPaieMainManager mainManager = dadsu.MainManager;

            ListDADSURubriquesCached res = new ListDADSURubriquesCached();

            #region SQL_QUERIES
                        
            // Reads groups and their rubriques through query helpers, one rubrique query per
            // group.
            UbiList<IDADSUGroupe> groupesDadsu = PaieQueriesHelper.GetDADSUGroupes(dadsu, mainManager);
            foreach (IDADSUGroupe groupe in groupesDadsu)
            {
                // par groupe on évitera le gros volume d'où le sort
                ListDADSURubriquesCached temp = new ListDADSURubriquesCached();

                UbiList<IDADSURubrique> rubriquesGroupe = PaieQueriesHelper.GetDADSURubriques(groupe.InstanceId, mainManager);
                foreach (IDADSURubrique dr in rubriquesGroupe)
                {
                    temp.Add(new DADSURubriqueCached(dr));
                }
                // Sorting happens within each group only, so the result is ordered by group first,
                // as the helper returns groups, and by the cached sort order inside each group.
                temp.Sort();
                res.AddRange(temp);
            }

            #endregion

            // The fallback read applies only to declarations saved before groups existed
            // (VersionInterne 0); for a grouped declaration an empty result stays empty.
            if (res.Count == 0 && dadsu.VersionInterne < _versionGenerationDADSU_AjoutDADSUGroupe)
            {
                // Jamais de groupe si les lignes existaient avant l'ajout des groupes
                foreach (IDADSURubrique dr in dadsu.DADSURubriques)
                {
                    res.Add(new DADSURubriqueCached(dr));
                }
            }

            return res;
        }

        private static void _synchroniseDADSU(IDADSU dadsu)
        {                        
            // Marks the declaration as initialised; it runs inside the save transaction so that it
            // commits together with the rows.
            dadsu.Initialisee = true;
        }

        /// <summary>
        /// Reconciles stored groups with the cached list; it must run before the rubriques are
        /// written, because they take their IdGroupe from the InstanceId set here.
        /// </summary>
        private static void _synchroniseGroupes(IDADSU dadsu, ListDADSUGroupesCached dadsuGroupesCached, bool sauvegardePartielle)
        {
            // Suppression des groupes
            foreach (IDADSUGroupe dg in dadsu.DADSUGroupes)
            {
                // Groups are matched on Numero and Cle, not on InstanceId, so a cached group whose
                // Cle changed counts as a new group.
                DADSUGroupeCached dgc = dadsuGroupesCached.FindByNumeroEtCle(dg.Numero, dg.Cle);

                if (dgc == null)
                {
                    // In a partial save (DADSUMode.Primitive) stored groups absent from the cache
                    // are kept; otherwise they are deleted with their rubriques.
                    if (!sauvegardePartielle)
                    {
                        dg.DeleteAllDADSURubriques();
                        dg.Delete();
                    }
                }
                else
                {
                    // Copies the stored id onto the cached group, so the creation loop below skips
                    // it and its rubriques link to the existing row.
                    dgc.InstanceId = dg.InstanceId;
                }
            }

            // Création des nouveaux groupes
            foreach (DADSUGroupeCached dgc in dadsuGroupesCached)
            {
                // Only cached groups still without an id after matching are created; each gets its
                // InstanceId at once so that rubriques can reference it.
                if (dgc.InstanceId == null)
                {
                    IDADSUGroupe dg = dadsu.MainManager.DeclarationDADSUManager.CreateDADSUGroupe();
                    dg.IdDADSU = dadsu.InstanceId;
                    dg.Numero = dgc.Numero;
                    dg.Cle = dgc.Cle;

                    dgc.InstanceId = dg.InstanceId;
                }
            }
        }

        /// <summary>
        /// Test s'il faut arrêter la boucle à cause du seuil
        /// </summary>
        /// <param name="nbLigne">Le nombre de lignes à supprimer dans la boucle qui n'est pas nécessairement traité une commande sql par ligne</param>
        /// <returns></returns>
        private static bool _finBoucleRubriques(int nbLigne, bool decoupage)
        {
            // When batching is off, the loop runs until the list is empty, in a single
            // transaction.
            if(!decoupage)
            {
                return false;
            }
            else
            {
                // The counter is tested before it increments, so with the default 50000 a batch
                // handles up to 50001 entries, unmodified ones included.
                return (nbLigne > _nbLigMaxParCommit);
            }
        }

        /// <summary>
        /// Consumes dadsuRubriquesCached from the front; the batched caller keeps calling this
        /// until the list is empty. occurence is -1 for the single-transaction path and 1, 2, 3 and
        /// so on for successive batches.
        /// </summary>
        private static void _synchroniseModifications(IDADSU dadsu, ListDADSURubriquesCached dadsuRubriquesCached, 
                                                        ListDADSUGroupesCached dadsuGroupesCached, List<Guid> rubriquesSupprimees, 
                                                        int occurence)
        {
            // Suppression des rubriques modifiées
            if (occurence <= 1) // ne pas répéter pour les grosses DADSU
            {
                foreach (Guid id in rubriquesSupprimees)
                {
                    IDADSURubrique dr = dadsu.MainManager.DeclarationDADSUManager.GetDADSURubriqueByPK(id);
                    if (dr != null)
                    {
                        dr.Delete();
                    }
                }
            }
            int i = 0;
            while (dadsuRubriquesCached.Count > 0 && ! _finBoucleRubriques(i, occurence != -1))
            {
                i += 1;

                DADSURubriqueCached drc = dadsuRubriquesCached[0];

                // Unmodified entries are dropped without any database work but still count toward
                // the batch limit.
                if (! drc.EstModifiee(true))
                {
                    dadsuRubriquesCached.RemoveAt(0);
                    continue;
                }

                // Sauvegarde
                IDADSURubrique dr = null;
                // An id that no longer resolves, for example because the rows were wiped earlier,
                // falls through to creating a new rubrique.
                if (drc.InstanceId != null)
                {
                    dr = dadsu.MainManager.DeclarationDADSUManager.GetDADSURubriqueByPK((Guid)drc.InstanceId);
                }
                if (dr == null)
                {
                    dr = dadsu.MainManager.DeclarationDADSUManager.CreateDADSURubrique();
                    dr.IdDADSU = dadsu.InstanceId;
                }

                // The cached values are copied onto the entity whether it was loaded or just
                // created.
                drc.CopyToDADSURubrique(dr);

                // IdGroupe is set only when the cached group has an id; otherwise the rubrique
                // keeps whatever group value it already has.
                if (drc.DadsuGroupeCached != null)
                {
                    if (drc.DadsuGroupeCached.InstanceId != null)
                    {
                        dr.IdGroupe = drc.DadsuGroupeCached.InstanceId.Value;
                    }
                }

                dadsuRubriquesCached.RemoveAt(0);
            }
        }

        private static bool _estGrosVolume(ListDADSURubriquesCached dadsuRubriquesCached)
        {
            // Strictly greater: with the default, 500000 entries still count as small and 500001
            // take the batched path.
            return (dadsuRubriquesCached.Count > _nbLigGrosVolume);
        }

        /// <summary>
        /// Pour les petits volumes on fait une transaction unique (ne pas supprimer le else)
        /// </summary>
        /// <param name="dadsu"></param>
        /// <param name="dadsuRubriquesCached"></param>
        /// <param name="dadsuGroupesCached"></param>
        /// <param name="rubriquesSupprimees"></param>
        private static void _savePetitVolume(IDADSU dadsu, ListDADSURubriquesCached dadsuRubriquesCached,
                                            ListDADSUGroupesCached dadsuGroupesCached, List<Guid> rubriquesSupprimees, 
                                            bool sauvegardePartielle, ref UbiErrorContainer errorContainer)
        {
            // Everything, including the declaration flag, the groups and all rubriques, commits
            // together or not at all.
            using (UbiTransactionScope ts = new UbiTransactionScope(dadsu.MainManager))
            {
                _synchroniseDADSU(dadsu);
                _synchroniseGroupes(dadsu, dadsuGroupesCached, sauvegardePartielle);
                _synchroniseModifications(dadsu, dadsuRubriquesCached, dadsuGroupesCached, rubriquesSupprimees, -1);

                ts.Commit(errorContainer, true);
            }
        }

        /// <summary>
        /// Pour les gros volumes on fait des transactions réduites (non standard)
        /// </summary>
        /// <param name="dadsu"></param>
        /// <param name="dadsuRubriquesCached"></param>
        /// <param name="dadsuGroupesCached"></param>
        /// <param name="rubriquesSupprimees"></param>
        private static void _saveGrosVolume(IDADSU dadsu, ListDADSURubriquesCached dadsuRubriquesCached,
                                            ListDADSUGroupesCached dadsuGroupesCached, List<Guid> rubriquesSupprimees, 
                                            bool sauvegardePartielle, ref UbiErrorContainer errorContainer)
        {
            // Frees the cache before starting; only the local reference is refreshed, and the
            // later steps use that fresh instance.
            InvalideCache(ref dadsu, false);
            // Groups are committed on their own first, so every cached group has a stored id
            // before any rubrique batch refers to it.
            using (UbiTransactionScope ts = new UbiTransactionScope(dadsu.MainManager))
            {
                _synchroniseDADSU(dadsu);
                _synchroniseGroupes(dadsu, dadsuGroupesCached, sauvegardePartielle);

                ts.Commit(errorContainer, true);
            }
            int i = 0;
            // Each loop pass commits one batch; the counter is pre-incremented so the first call
            // receives 1 and handles the deleted rubriques.
            while (dadsuRubriquesCached.Count > 0)
            {
                // Forces a collection between batches to keep memory down while very large lists
                // are saved.
                GC.Collect();
                using (UbiTransactionScope ts = new UbiTransactionScope(dadsu.MainManager))
                {
                    _synchroniseModifications(dadsu, dadsuRubriquesCached, dadsuGroupesCached, rubriquesSupprimees, ++i);

                    ts.Commit(errorContainer, true);
                }
            }
            InvalideCache(ref dadsu, false);
        }

        /// <summary>
        /// Enregistre la liste des rubriques
        /// </summary>
        /// <param name="dadsu"></param>
        /// <param name="dadsuRubriquesCached"></param>
        /// <param name="dadsuGroupesCached"></param>
        /// <param name="rubriquesSupprimees">Liste des rubriques supprimees à supprimer dans la DADSU</param>
        /// <param name="mode"></param>
        /// <param name="errorContainer"></param>
        public static void SaveDADSURubriquesCached(IDADSU dadsu, ListDADSURubriquesCached dadsuRubriquesCached, ListDADSUGroupesCached dadsuGroupesCached, List<Guid> rubriquesSupprimees,
                                DADSUMode mode, ref UbiErrorContainer errorContainer)
        {
            // A declaration already sent is never rewritten; the cached lists are left untouched.
            if (dadsu.Statut == StatutDADSU.Envoyee)
            {
                return;
            }

            // Ungrouped layout (version 0): the old rows are deleted and the version is raised to
            // 1 in a committed transaction, then every cached rubrique loses its id so that it is
            // recreated inside a group.
            if (dadsu.VersionInterne < _versionGenerationDADSU_AjoutDADSUGroupe)
            {
                using (UbiTransactionScope ts = new UbiTransactionScope(dadsu.MainManager))
                {
                    dadsu.DeleteAllDADSURubriques();
                    dadsu.VersionInterne = _versionGenerationDADSU_AjoutDADSUGroupe;
                    ts.Commit(errorContainer, true);
                }
                foreach (DADSURubriqueCached drc in dadsuRubriquesCached)
                {
                    drc.InstanceId = null;
                }
            }
            else if (mode == DADSUMode.Recalcul && rubriquesSupprimees.Count > 0)
            {
                DeleteDADSURows(dadsu, ref errorContainer);
                foreach (DADSUGroupeCached dgc in dadsuGroupesCached)
                {
                    dgc.InstanceId = null;
                }
                foreach (DADSURubriqueCached drc in dadsuRubriquesCached)
                {
                    drc.InstanceId = null;
                }
                rubriquesSupprimees.Clear();
            }

            if (_estGrosVolume(dadsuRubriquesCached))
            {
                // Primitive mode makes the group reconciliation partial, keeping stored groups
                // that are missing from the cache.
                _saveGrosVolume(dadsu, dadsuRubriquesCached, dadsuGroupesCached, rubriquesSupprimees, mode == DADSUMode.Primitive, ref errorContainer);
            }
            else
            {
                _savePetitVolume(dadsu, dadsuRubriquesCached, dadsuGroupesCached, rubriquesSupprimees, mode == DADSUMode.Primitive, ref errorContainer);
            }
        }

        /// <summary>
        /// Passed by ref so that the caller's variable is replaced by the freshly loaded
        /// declaration; the manager and id are captured first because the reference is nulled
        /// before the cache is freed.
        /// </summary>
        public static void InvalideCache(ref IDADSU dadsu, bool gcCollect) 
        {
            IPaieMainManager mainManager = dadsu.MainManager;
            Guid instanceId = dadsu.InstanceId;
            
            dadsu = null;            
            DADSUPaieHelper.LibereCache(mainManager, gcCollect, false);
            // If the declaration no longer exists, the reload can leave the caller holding
            // whatever GetDADSUByPK returns for a missing key.
            dadsu = mainManager.DeclarationDADSUManager.GetDADSUByPK(instanceId);            
        }

        private static UbiList<IDADSURubrique> _getDADSURubriques(Guid idDADSUGroupe, IPaieMainManager mainManager, bool requeteSQL)
        {
            UbiList<IDADSURubrique> rubriques = null;
            // The SQL path queries the rows directly; the other path goes through the group entity
            // and its navigation collection.
            if (requeteSQL)
            {
                rubriques = PaieQueriesHelper.GetDADSURubriques(idDADSUGroupe, mainManager);
            }
            else
            {
                IDADSUGroupe groupe = mainManager.DeclarationDADSUManager.GetDADSUGroupeByPK(idDADSUGroupe);
                if (groupe != null)
                {
                    rubriques = groupe.DADSURubriques;
                }
                else
                {
                    // A group id that does not resolve yields an empty list rather than null, so
                    // callers can iterate without checking.
                    rubriques = new UbiList<IDADSURubrique>();
                }
            }
            return rubriques;
        }

        private static void _loadDADSURubriques(IPaieMainManager mainManager, DADSUGroupeCached groupeCached, Guid? idGroupeCached, out ListDADSURubriquesCached rubriquesCached, bool requeteSQL)
        {
            rubriquesCached = new ListDADSURubriquesCached();

            // A group not yet saved has no rows to read, so the result stays empty.
            if (idGroupeCached == null)
            {
                return;
            }

            foreach (IDADSURubrique dr in _getDADSURubriques(idGroupeCached.Value, mainManager, requeteSQL))
            {
                DADSURubriqueCached drCached = new DADSURubriqueCached(dr);
                // Links each loaded rubrique to its cached group, which the save methods later use
                // to set IdGroupe.
                drCached.DadsuGroupeCached = groupeCached;
                rubriquesCached.Add(drCached);
            }

            rubriquesCached.Sort();
        }

        public static void LoadDADSURubriques(IPaieMainManager mainManager, DADSUGroupeCached groupeCached, out ListDADSURubriquesCached rubriquesCached, bool requeteSQL)
        {
            // Uses the cached group's own id, so a group created but not yet saved returns an
            // empty list.
            _loadDADSURubriques(mainManager, groupeCached, groupeCached.InstanceId, out rubriquesCached, requeteSQL);
        }

        public static void LoadDADSURubriques(IPaieMainManager mainManager, Guid idGroupeCached, out ListDADSURubriquesCached rubriquesCached)
        {
            // Loads by id alone, without a cached group, so the rubriques get no DadsuGroupeCached
            // link; it always uses the SQL path.
            _loadDADSURubriques(mainManager, null, idGroupeCached, out rubriquesCached, true);
        }

        private static UbiList<IDADSUGroupe> _getDADSUGroupes(IDADSU dadsu, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (requeteSQL)
            {
                return PaieQueriesHelper.GetDADSUGroupes(dadsu, mainManager);
            }
            else
            {
                return dadsu.DADSUGroupes;
            }
        }

        public static void LoadDADSUComplete(IDADSU dadsu, IPaieMainManager mainManager, out ListDADSUGroupesCached groupesCached, out ListDADSURubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL)
        {
            groupesCached = new ListDADSUGroupesCached();
            rubriquesCached = new ListDADSURubriquesCached();

            foreach (IDADSUGroupe dg in _getDADSUGroupes(dadsu, mainManager, requeteSQL))
            {
                DADSUGroupeCached dgc = new DADSUGroupeCached(dg);
                groupesCached.Add(dgc);

                // Every group is added to groupesCached, but the rubriques of a group numbered
                // "S30" are loaded only when withSalaries is true.
                if (withSalaries || dgc.Numero != "S30")
                {
                    ListDADSURubriquesCached drc;
                    LoadDADSURubriques(mainManager, dgc, out drc, requeteSQL);
                    rubriquesCached.AddRange(drc);
                }
            }
        }

        public static void LoadDADSUGroupes(IDADSU dadsu, IPaieMainManager mainManager, out ListDADSUGroupesCached groupesCached)
        {
            groupesCached = new ListDADSUGroupesCached();

            // Always uses the query helper and loads groups only, without their rubriques.
            foreach (IDADSUGroupe dg in PaieQueriesHelper.GetDADSUGroupes(dadsu, mainManager))
            {
                DADSUGroupeCached dgc = new DADSUGroupeCached(dg);
                groupesCached.Add(dgc);
            }
        }

        public static Guid SaveRubrique(IDADSU dadsu, IPaieMainManager mainManager, DADSURubriqueCached rubriqueCached)
        {
            // A sent declaration is not written to; the existing id, or Guid.Empty if there is
            // none, is returned so callers can tell that nothing was stored.
            if (dadsu.Statut == StatutDADSU.Envoyee)
            {
                if (rubriqueCached.InstanceId == null)
                {
                    return Guid.Empty;
                }
                else
                {
                    return rubriqueCached.InstanceId.Value;
                }
            }

            // An unmodified rubrique is not written either and follows the same return rule.
            if (! rubriqueCached.EstModifiee(false))
            {
                if (rubriqueCached.InstanceId == null)
                {
                    return Guid.Empty;
                }
                else
                {
                    return rubriqueCached.InstanceId.Value;
                }
            }

            IDADSURubrique dr = null;
            if (rubriqueCached.InstanceId != null)
            {
                // A stale id that no longer resolves leads to creating a new entity; the cached
                // InstanceId is not updated here, so the caller must use the returned Guid.
                dr = mainManager.DeclarationDADSUManager.GetDADSURubriqueByPK(rubriqueCached.InstanceId.Value);
            }
            if (dr == null)
            {
                dr = mainManager.DeclarationDADSUManager.CreateDADSURubrique();
                dr.IdDADSU = dadsu.InstanceId;
            }

            rubriqueCached.CopyToDADSURubrique(dr);

            if (rubriqueCached.DadsuGroupeCached != null)
            {
                if (rubriqueCached.DadsuGroupeCached.InstanceId != null)
                {
                    dr.IdGroupe = rubriqueCached.DadsuGroupeCached.InstanceId.Value;
                }
            }

            return dr.InstanceId;
        }

        /// <summary>
        /// Looks up the single rubrique with this numero and changes its ValeurInitiale; nothing
        /// happens if none is found. No transaction is opened or committed here.
        /// </summary>
        public static void UpdateRubriqueUnique(IDADSU dadsu, IPaieMainManager mainManager, string numero, string valeur)
        {
            IDADSURubrique dr = PaieQueriesHelper.GetDADSURubriqueUnique(dadsu.InstanceId, numero, mainManager, true);
            if (dr != null)
            {
                dr.ValeurInitiale = valeur;
            }
        }

        public static void SaveGroupe(IDADSU dadsu, IPaieMainManager mainManager, DADSUGroupeCached groupeCached)
        {
            if (dadsu.Statut == StatutDADSU.Envoyee)
            {
                return;
            }

            // Only unsaved groups are created; for an existing group, changes to Numero or Cle are
            // not written by this method.
            if (groupeCached.InstanceId == null)
            {
                // pas de request car c'est plus rapide de le créer
                IDADSUGroupe dg = dadsu.MainManager.DeclarationDADSUManager.CreateDADSUGroupe();
                dg.IdDADSU = dadsu.InstanceId;
                dg.Numero = groupeCached.Numero;
                dg.Cle = groupeCached.Cle;

                groupeCached.InstanceId = dg.InstanceId;
            }
        }

        public static void DeleteRubriquesSupprimees(IPaieMainManager mainManager, List<Guid> rubriquesSupprimees, bool requeteSQL)
        {
            // The SQL path deletes by id directly; the entity path loads each rubrique first and
            // skips ids that are not found.
            if (requeteSQL)
            {
                foreach (Guid id in rubriquesSupprimees)
                {
                    PaieQueriesHelper.DeleteDadsuRubrique(id, mainManager);
                }
            }
            else
            {
                foreach (Guid id in rubriquesSupprimees)
                {
                    IDADSURubrique dr = mainManager.DeclarationDADSUManager.GetDADSURubriqueByPK(id);
                    if (dr != null)
                    {
                        dr.Delete();
                    }
                }
            }
        }

        public static void SaveDADSU(IDADSU dadsu, IPaieMainManager mainManager, List<Guid> rubriquesSupprimees, bool majVersion, UbiErrorContainer errorContainer)
        {
            if (dadsu.Statut == StatutDADSU.Envoyee)
            {
                return;
            }

            // Deletes through SQL, outside the transaction below, so these deletions are not
            // rolled back if the later commit fails.
            DeleteRubriquesSupprimees(mainManager, rubriquesSupprimees, true);

            if (rubriquesSupprimees.Count > 0)
            {
                // Rows deleted through SQL can still sit in the manager cache, so the declaration
                // is reloaded before it is modified.
                dadsu = DADSUPaieHelper.LibereCacheDADSU(dadsu, mainManager);
            }
            // The list is cleared unconditionally, so calling this again does not repeat the
            // deletions.
            rubriquesSupprimees.Clear();

            using (UbiTransactionScope ts = new UbiTransactionScope(mainManager))
            {
                dadsu.Initialisee = true;
                dadsu.HeureModification = Valdera.Kernel.DateTime.UbiTime.FromNullableDateTime(DateTime.Now);
                // Only raises the version, never lowers it: a declaration at version 1 or 2 moves
                // to 3 when majVersion is true.
                if (majVersion && dadsu.VersionInterne < VersionGenerationDADSU_DADSUGroupeCodeEtablissement)
                {
                    dadsu.VersionInterne = VersionGenerationDADSU_DADSUGroupeCodeEtablissement; 
                }
                ts.Commit(errorContainer, true);
            }
        }

        /// <summary>
        /// Suppression physique d'un dadsu en base de données
        /// </summary>
        /// <param name="dadsu">DADSU en base de données à supprimer</param>
        /// <param name="mainManager"></param>
        /// <param name="invalideCache"></param>
        public static void DeleteDADSU(IDADSU dadsu, IPaieMainManager mainManager, bool invalideCache)
        {
            // Deletes through query helpers; the cache is freed afterwards only when the caller
            // asks for it.
            PaieQueriesHelper.DeleteDadsuGroupes(dadsu, mainManager);
            PaieQueriesHelper.DeleteDadsuRubriques(dadsu, mainManager);
            if (invalideCache)
            {
                dadsu = DADSUPaieHelper.LibereCacheDADSU(dadsu, mainManager);
            }
        }

        private static void _updateDADSUGroupesCodeEtablissementHorsCommit(IDADSU dadsu, IPaieMainManager mainManager, ListDADSUGroupesCached groupesCached)
        {
            foreach (IDADSUGroupe groupe in dadsu.DADSUGroupes)
            {
                // Groups are matched by InstanceId here, so cached groups that were never saved
                // are ignored.
                DADSUGroupeCached groupeCached = groupesCached.Find(item => item.InstanceId == groupe.InstanceId);
                if (groupeCached != null)
                {
                    // Cle is assigned only when it differs, so unchanged groups are not marked as
                    // modified.
                    if (PaieOutils.CompareNullableProperty(groupeCached.Cle, groupe.Cle) != 0)
                    {
                        groupe.Cle = groupeCached.Cle;
                    }
                }
            }
        }

        public static void UpdateDADSUGroupesCodeEtablissement(IDADSU dadsu, IPaieMainManager mainManager, ListDADSUGroupesCached groupesCached, 
                                                                UbiErrorContainer errorContainer, bool avecCommit = true)
        {
            // Proceeds only for internal versions 1 and 2: version 0 has no groups, and from
            // version 3 the code establishment is already saved with the group.
            if (dadsu.VersionInterne > VersionGenerationDADSU_DADSUGroupeCodeEtablissement - 1  // version suivante n'est plus mise à jour
                || dadsu.VersionInterne < _versionGenerationDADSU_AjoutDADSUGroupe)
            {
                return;
            }
            // With avecCommit false the changes are made inside whatever transaction the caller
            // has open and are not committed here.
            if (avecCommit)
            {
                using (UbiTransactionScope ts = new UbiTransactionScope(mainManager))
                {
                    _updateDADSUGroupesCodeEtablissementHorsCommit(dadsu, mainManager, groupesCached);
                    ts.Commit(errorContainer, true);
                }
            }
            else
            {
                _updateDADSUGroupesCodeEtablissementHorsCommit(dadsu, mainManager, groupesCached);
            }
        }
    }
}
