/*
 * Turns a DSN's stored tree of groups and rubriques into two flat lists of cached wrappers, where
 * each cached group or rubrique points to its parent cached group; it also purges that tree and
 * saves a few DSN fields. Loading starts at the envoi group and goes down to the declaration
 * groups. Then, for each declaration where an entreprise group is found among the groups gathered
 * so far, it goes on to the établissement group, the salarié groups and, under each salarié, the
 * non-excluded contract and absence groups. Each lookup either runs a query through
 * PaieQueriesHelper or walks the object model, depending on requeteSQL. Overloads that take a
 * DSNCacheGroupeRubrique answer "children of this parent" lookups from that cache instead. Purge
 * and save each run in their own transaction scope and commit only at the end.
 */
using AlteTra.CalculsDADSU;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Classe publique statique permettant de mettre à jour la DSN avec les rubriques de calculs
    /// </summary>
    public static class DSNRubriquesCachedManager
    {
        #region Variables statiques
        /// <summary>
        /// Generation number of the DSN structure; SaveDSN raises a DSN's VersionInterne to the
        /// current value only when it is lower.
        /// </summary>
        internal const int VersionGenerationDSN = 1;
        /// <summary>
        /// Read-only copy of the constant used in the comparison in SaveDSN. For example, with
        /// VersionGenerationDSN = 1, a DSN at VersionInterne 0 saved with majVersion becomes 1, and
        /// one already at 1 is left as is.
        /// </summary>
        public static readonly int VersionGenerationDSN_EnCours = VersionGenerationDSN;
        #endregion

        #region Méthodes privées/internes
        /// <summary>
        /// Removes the single envoi group of the DSN through the query helper.
        /// </summary>
        private static void _purgeDSNGroupeEnvoi(IDSNAncetre dsn)
        {
            PaieQueriesHelper.DeleteDSNGroupeEnfant(dsn.DSNGroupeEnvoi);
        }

        /// <summary>
        /// Removes every declaration group of the DSN through the query helper.
        /// </summary>
        private static void _purgeDSNGroupesDeclarations(IDSNAncetre dsn)
        {
            PaieQueriesHelper.DeleteDSNGroupesEnfants(dsn.DSNGroupesDeclarations);
        }

        /// <summary>
        /// Removes every établissement group of the DSN through the query helper.
        /// </summary>
        private static void _purgeDSNGroupesEtablissements(IDSNAncetre dsn)
        {
            PaieQueriesHelper.DeleteDSNGroupesEnfants(dsn.DSNGroupesEtablissements);
        }

        /// <summary>
        /// Deletes from the bottom up for each salarié: first the absences of each contract, then
        /// the contracts, then the salarié group. Children are gone before the group that holds
        /// them.
        /// </summary>
        private static void _purgeDSNGroupesSalaries(IDSNAncetre dsn)
        {
            foreach (var groupeSalarie in dsn.DSNGroupesSalaries)
            {
                foreach (var groupeSalarieContratTravail in groupeSalarie.DSNGroupesSalarieContratTravail)
                {
                    groupeSalarieContratTravail.DSNGroupeSalarieAbsences.Delete();
                }

                groupeSalarie.DSNGroupesSalarieContratTravail.Delete();
                PaieQueriesHelper.DeleteDSNGroupeEnfant(groupeSalarie);
            }
        }

        /// <summary>
        /// Handles the two kinds of payment operations differently. For payé operations, only the
        /// link to this DSN, found by the DSN's InstanceId, is deleted, and the operation object
        /// itself stays. A payé operation with no link to this DSN is skipped. Declared operations
        /// are deleted outright.
        /// </summary>
        private static void PurgeVersementOpsDSN(IDSNAncetre dsn)
        {
            //Le payé
            foreach (IVersementOpsDSN opDSNPayes in dsn.VersementOpsDSNPayes)
            {
                IAssociationVersementOpsDSNToDSNAncetre assoc = opDSNPayes.GetFromAssociationsVersementOpsDSN(dsn.InstanceId);

                if (assoc != null)
                {
                    assoc.Delete();
                }
            }

            //Le déclaré
            dsn.VersementOpsDSNDeclares.Delete();
        }
        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Purge la DSN de tous ses groupes/sous groupes/rubriques 
        /// </summary>
        public static void PurgeDSN(IDSNAncetre dsn, ref UbiErrorContainer errorContainer, IPaieMainManager mainManager)
        {
            #region Purge
            // All five purge steps share one transaction, so nothing is committed until every step
            // has run. The order is envoi, declarations, établissements, salariés, then payment
            // operations.
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                _purgeDSNGroupeEnvoi(dsn);
                _purgeDSNGroupesDeclarations(dsn);
                _purgeDSNGroupesEtablissements(dsn);
                _purgeDSNGroupesSalaries(dsn);
                PurgeVersementOpsDSN(dsn);

                // Commit reports problems into errorContainer. The ref parameter is only passed on
                // here and never reassigned.
                scope.Commit(errorContainer, true);
            }
            #endregion
        }

        /// <summary>
        /// In SQL mode it queries the child groups by parent id. Otherwise it loads the parent
        /// group by primary key and returns its DSNGroupes. It returns null when no parent is found
        /// under that id.
        /// </summary>
        private static UbiList<IDSNGroupe> _getDSNGroupes(Guid idGroupeParent, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (requeteSQL)
                return PaieQueriesHelper.GetDSNGroupes(idGroupeParent, mainManager);

            IDSNGroupeAncetre groupeAncetre = mainManager.DeclarationDSNManager.GetDSNGroupeAncetreByPK(idGroupeParent);
            if (groupeAncetre == null)
                return null;

            return groupeAncetre.DSNGroupes;
        }

        /// <summary>
        /// When a cache is given, only the cache is used and requeteSQL is ignored, and a parent
        /// with no cached entry gives an empty list rather than null. Without a cache it behaves
        /// like the overload above, but copies the result into a List and can still return null.
        /// </summary>
        private static List<IDSNGroupe> _getDSNGroupes(Guid idGroupeParent, DSNCacheGroupeRubrique cacheGroupesRubriques, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (cacheGroupesRubriques != null)
            {
                List<IDSNGroupe> result = cacheGroupesRubriques.GetGroupesByGroupeParent(idGroupeParent);

                if (result == null)
                    result = new List<IDSNGroupe>();

                return result;
            }
            else
            {

                UbiList<IDSNGroupe> ubiListResult;
                if (requeteSQL)
                {
                    ubiListResult = PaieQueriesHelper.GetDSNGroupes(idGroupeParent, mainManager);

                    if (ubiListResult != null)
                        return ubiListResult.ToList();
                    else
                        return null;
                }

                IDSNGroupeAncetre groupeAncetre = mainManager.DeclarationDSNManager.GetDSNGroupeAncetreByPK(idGroupeParent);
                if (groupeAncetre == null)
                    return null;

                return groupeAncetre.DSNGroupes.ToList();
            }
        }

        /// <summary>
        /// Same choice as for groups: a query by parent id in SQL mode, otherwise the DSNRubriques
        /// of the parent loaded by primary key. It returns null when the parent is not found.
        /// </summary>
        private static UbiList<IDSNRubrique> _getDSNRubriques(Guid idGroupeParent, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (requeteSQL)
                return PaieQueriesHelper.GetDSNRubriques(idGroupeParent, mainManager);

            IDSNGroupeAncetre groupeAncetre = mainManager.DeclarationDSNManager.GetDSNGroupeAncetreByPK(idGroupeParent);
            if (groupeAncetre == null)
                return null;

            return groupeAncetre.DSNRubriques;
        }

        /// <summary>
        /// With a cache, rubriques come only from the cache, and a missing entry becomes an empty
        /// list. Without one, it uses the SQL or object path, copies the result into a List, and
        /// can return null.
        /// </summary>
        private static List<IDSNRubrique> _getDSNRubriques(Guid idGroupeParent, DSNCacheGroupeRubrique cacheGroupesRubriques, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (cacheGroupesRubriques != null)
            {
                List<IDSNRubrique> result = cacheGroupesRubriques.GetRubriquesByGroupeParent(idGroupeParent);

                if (result == null)
                    result = new List<IDSNRubrique>();

                return result;
            }
            else
            {

                UbiList<IDSNRubrique> ubiListResult;
                if (requeteSQL)
                {
                    ubiListResult = PaieQueriesHelper.GetDSNRubriques(idGroupeParent, mainManager);

                    if (ubiListResult != null)
                        return ubiListResult.ToList();
                    else
                        return null;
                }

                IDSNGroupeAncetre groupeAncetre = mainManager.DeclarationDSNManager.GetDSNGroupeAncetreByPK(idGroupeParent);
                if (groupeAncetre == null)
                    return null;

                return groupeAncetre.DSNRubriques.ToList();
            }
        }

        /// <summary>
        /// Gets the envoi group either by query or from the DSN object's navigation property.
        /// </summary>
        private static IDSNGroupeEnvoi _getDSNGroupeEnvoi(IDSNAncetre dsn, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (requeteSQL)
                return PaieQueriesHelper.GetDSNGroupeEnvoi(dsn, mainManager, false);

            return dsn.DSNGroupeEnvoi;
        }

        /// <summary>
        /// Gets the declaration groups of the DSN by query or through the DSN object.
        /// </summary>
        private static UbiList<IDSNGroupeDeclaration> _getDSNGroupesDeclarations(IDSNAncetre dsn, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (requeteSQL)
                return PaieQueriesHelper.GetDSNGroupesDeclarations(dsn, mainManager);

            return dsn.DSNGroupesDeclarations;
        }

        /// <summary>
        /// Gets the établissement group of one declaration by query or through the declaration
        /// object.
        /// </summary>
        private static IDSNGroupeEtablissement _getDSNGroupeEtablissement(IDSNGroupeDeclaration groupeDeclaration, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (requeteSQL)
                return PaieQueriesHelper.GetDSNGroupeEtablissement(groupeDeclaration, mainManager, false);

            return groupeDeclaration.DSNGroupeEtablissement;
        }

        /// <summary>
        /// Gets the salarié groups of one declaration by query or through the declaration object.
        /// </summary>
        private static UbiList<IDSNGroupeSalarie> _getDSNGroupesSalaries(IDSNGroupeDeclaration groupeDeclaration, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (requeteSQL)
                return PaieQueriesHelper.GetDSNGroupesSalaries(groupeDeclaration, mainManager);

            return groupeDeclaration.DSNGroupesSalaries;
        }

        /// <summary>
        /// In object mode the salarié group is loaded by primary key, and null is returned when it
        /// does not exist.
        /// </summary>
        private static UbiList<IDSNGroupeSalarieContratTravail> _getDSNGroupesContratTravail(Guid idGroupeSalarie, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (requeteSQL)
                return PaieQueriesHelper.GetDSNGroupesSalarieContratsTravail(idGroupeSalarie, mainManager);

            IDSNGroupeSalarie groupeSalarie = mainManager.DeclarationDSNManager.GetDSNGroupeSalarieByPK(idGroupeSalarie);
            if (groupeSalarie == null)
                return null;

            return groupeSalarie.DSNGroupesSalarieContratTravail;
        }

        /// <summary>
        /// Gets the absence groups of one contract by query or through the contract object.
        /// </summary>
        private static UbiList<IDSNGroupeSalarieAbsence> _getDSNGroupesAbsence(IDSNGroupeSalarieContratTravail groupeContratTravail, IPaieMainManager mainManager, bool requeteSQL)
        {
            if (requeteSQL)
                return PaieQueriesHelper.GetDSNGroupesSalarieAbsence(groupeContratTravail, mainManager);

            return groupeContratTravail.DSNGroupeSalarieAbsences;
        }

        /// <summary>
        /// Recursive depth-first walk under one parent. First the parent's rubriques are wrapped
        /// with groupeAncetreCached as their parent. Then each child group is wrapped with a key
        /// from DSNGroupeCle.CalculeCle, appended, and walked in turn. The parent wrapper itself is
        /// never added here; callers add it. For example, parent P has rubrique r1 and child B with
        /// rubrique r2: the rubriques list becomes r1, r2 and the groups list becomes B. A null
        /// rubriques list skips rubriques at every level. A null groups list stops the walk at the
        /// first level.
        /// </summary>
        public static void _loadDSNGroupeAncetre(Guid idGroupeAncetre, DSNGroupeCached groupeAncetreCached, IPaieMainManager mainManager, ref ListDSNGroupesCached groupesCached, ref ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            if (rubriquesCached != null)
            {
                foreach (IDSNRubrique rubrique in _getDSNRubriques(idGroupeAncetre, mainManager, requeteSQL))
                {
                    DSNRubriqueCached rubriqueCached = new DSNRubriqueCached(rubrique, groupeAncetreCached);
                    rubriquesCached.Add(rubriqueCached);
                }
            }

            if (groupesCached != null)
            {
                //On recense les DSNGroupes dans les groupes
                foreach (IDSNGroupe groupe in _getDSNGroupes(idGroupeAncetre, mainManager, requeteSQL))
                {
                    DSNGroupeCached groupeCached = new DSNGroupeCached(groupe, DSNGroupeCle.CalculeCle(groupe), groupeAncetreCached);
                    groupesCached.Add(groupeCached);

                    // The same two lists are passed down by ref, so every level appends to one
                    // shared result in depth-first order.
                    _loadDSNGroupeAncetre(groupe.InstanceId, groupeCached, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                }
            }
        }

        /// <summary>
        /// Same walk as the overload above, but child groups and rubriques are read through the
        /// cache-aware getters. With a filled cache, this means no query per group.
        /// </summary>
        public static void _loadDSNGroupeAncetre(Guid idGroupeAncetre, DSNCacheGroupeRubrique cacheGroupesRubriques, DSNGroupeCached groupeAncetreCached, IPaieMainManager mainManager, ref ListDSNGroupesCached groupesCached, ref ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            if (rubriquesCached != null)
            {
                foreach (IDSNRubrique rubrique in _getDSNRubriques(idGroupeAncetre, cacheGroupesRubriques, mainManager, requeteSQL))
                {
                    DSNRubriqueCached rubriqueCached = new DSNRubriqueCached(rubrique, groupeAncetreCached);
                    rubriquesCached.Add(rubriqueCached);
                }
            }

            if (groupesCached != null)
            {
                //On recense les DSNGroupes dans les groupes
                foreach (IDSNGroupe groupe in _getDSNGroupes(idGroupeAncetre, cacheGroupesRubriques, mainManager, requeteSQL))
                {
                    DSNGroupeCached groupeCached = new DSNGroupeCached(groupe, DSNGroupeCle.CalculeCle(groupe), groupeAncetreCached);
                    groupesCached.Add(groupeCached);

                    _loadDSNGroupeAncetre(groupe.InstanceId, cacheGroupesRubriques, groupeCached, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                }
            }
        }

        /// <summary>
        /// First loads the contract's own rubriques and subgroups, then its absence groups.
        /// Absences flagged Exclu are skipped along with everything below them. Each kept absence
        /// gets the contract wrapper as its parent and is walked like any other group.
        /// </summary>
        private static void _loadDSNGroupeContratTravail(IDSNGroupeSalarieContratTravail groupeContratTravail, DSNGroupeCached groupeCachedContratTravail, IPaieMainManager mainManager, ref ListDSNGroupesCached groupesCached, ref ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            _loadDSNGroupeAncetre(groupeContratTravail.InstanceId, groupeCachedContratTravail, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);

            foreach (IDSNGroupeSalarieAbsence groupeAbsence in _getDSNGroupesAbsence(groupeContratTravail, mainManager, requeteSQL))
            {
                if (!groupeAbsence.Exclu)
                {
                    DSNGroupeCached groupeCachedGroupeAbsence = new DSNGroupeCached(groupeAbsence, DSNGroupeCle.CalculeCle(groupeAbsence), groupeCachedContratTravail);
                    groupesCached.Add(groupeCachedGroupeAbsence);

                    _loadDSNGroupeAncetre(groupeAbsence.InstanceId, groupeCachedGroupeAbsence, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                }
            }
        }

        /// <summary>
        /// Cache-aware version of the contract load. Only the generic subtree walks use the cache;
        /// the absence list still comes through _getDSNGroupesAbsence and requeteSQL.
        /// </summary>
        private static void _loadDSNGroupeContratTravail(IDSNGroupeSalarieContratTravail groupeContratTravail, DSNCacheGroupeRubrique cacheGroupeRubrique, DSNGroupeCached groupeCachedContratTravail, IPaieMainManager mainManager, ref ListDSNGroupesCached groupesCached, ref ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            _loadDSNGroupeAncetre(groupeContratTravail.InstanceId, cacheGroupeRubrique, groupeCachedContratTravail, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);

            foreach (IDSNGroupeSalarieAbsence groupeAbsence in _getDSNGroupesAbsence(groupeContratTravail, mainManager, requeteSQL))
            {
                if (!groupeAbsence.Exclu)
                {
                    DSNGroupeCached groupeCachedGroupeAbsence = new DSNGroupeCached(groupeAbsence, DSNGroupeCle.CalculeCle(groupeAbsence), groupeCachedContratTravail);
                    groupesCached.Add(groupeCachedGroupeAbsence);

                    _loadDSNGroupeAncetre(groupeAbsence.InstanceId, cacheGroupeRubrique, groupeCachedGroupeAbsence, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                }
            }
        }

        /// <summary>
        /// Loads the salarié's own subtree, then each non-excluded contract. Each contract is
        /// appended with the salarié wrapper as its parent, then loaded together with its absences.
        /// </summary>
        private static void _loadDSNGroupeSalarie(Guid idGroupeSalarie, DSNGroupeCached groupeCachedSalarie, IPaieMainManager mainManager, ref ListDSNGroupesCached groupesCached, ref ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            _loadDSNGroupeAncetre(idGroupeSalarie, groupeCachedSalarie, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);

            //On recense les DSNGroupeSalarieContratTravail dans le groupe salarie
            foreach (IDSNGroupeSalarieContratTravail groupeContratTravail in _getDSNGroupesContratTravail(idGroupeSalarie, mainManager, requeteSQL))
            {
                if (!groupeContratTravail.Exclu)
                {
                    DSNGroupeCached groupeCachedContratTravail = new DSNGroupeCached(groupeContratTravail, DSNGroupeCle.CalculeCle(groupeContratTravail), groupeCachedSalarie);
                    groupesCached.Add(groupeCachedContratTravail);

                    _loadDSNGroupeContratTravail(groupeContratTravail, groupeCachedContratTravail, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                }
            }
        }

        /// <summary>
        /// Cache-aware version. The contract list is still fetched through
        /// _getDSNGroupesContratTravail, so requeteSQL decides that lookup even when a cache is
        /// given.
        /// </summary>
        private static void _loadDSNGroupeSalarie(Guid idGroupeSalarie, DSNCacheGroupeRubrique cacheGroupeRubrique, DSNGroupeCached groupeCachedSalarie, IPaieMainManager mainManager, ref ListDSNGroupesCached groupesCached, ref ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            _loadDSNGroupeAncetre(idGroupeSalarie, cacheGroupeRubrique, groupeCachedSalarie, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);

            //On recense les DSNGroupeSalarieContratTravail dans le groupe salarie
            foreach (IDSNGroupeSalarieContratTravail groupeContratTravail in _getDSNGroupesContratTravail(idGroupeSalarie, mainManager, requeteSQL))
            {
                if (!groupeContratTravail.Exclu)
                {
                    DSNGroupeCached groupeCachedContratTravail = new DSNGroupeCached(groupeContratTravail, DSNGroupeCle.CalculeCle(groupeContratTravail), groupeCachedSalarie);
                    groupesCached.Add(groupeCachedContratTravail);

                    _loadDSNGroupeContratTravail(groupeContratTravail, cacheGroupeRubrique, groupeCachedContratTravail, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                }
            }
        }

        /// <summary>
        /// Builds a root wrapper from the contract's stored Cle rather than a computed key, with no
        /// parent. This root is not added to any list. Only the rubriques found under the contract
        /// and its non-excluded absences are returned, and the groups list is discarded.
        /// </summary>
        public static ListDSNRubriquesCached LoadDSNGroupeContratCached(IDSNGroupeSalarieContratTravail groupeContratTravail, IPaieMainManager mainManager, bool requeteSQL)
        {
            ListDSNRubriquesCached result = new ListDSNRubriquesCached();
            ListDSNGroupesCached groupesCached = new ListDSNGroupesCached();

            DSNGroupeCached groupeCached = new DSNGroupeCached(groupeContratTravail, groupeContratTravail.Cle, null);

            _loadDSNGroupeContratTravail(groupeContratTravail, groupeCached, mainManager, ref groupesCached, ref result, requeteSQL);

            return result;
        }

        /// <summary>
        /// Same as above, with child groups and rubriques read through the given cache.
        /// </summary>
        public static ListDSNRubriquesCached LoadDSNGroupeContratCached(IDSNGroupeSalarieContratTravail groupeContratTravail, DSNCacheGroupeRubrique cacheGroupeRubrique, IPaieMainManager mainManager, bool requeteSQL)
        {
            ListDSNRubriquesCached result = new ListDSNRubriquesCached();
            ListDSNGroupesCached groupesCached = new ListDSNGroupesCached();

            DSNGroupeCached groupeCached = new DSNGroupeCached(groupeContratTravail, groupeContratTravail.Cle, null);

            _loadDSNGroupeContratTravail(groupeContratTravail, cacheGroupeRubrique, groupeCached, mainManager, ref groupesCached, ref result, requeteSQL);

            return result;
        }

        /// <summary>
        /// Walks the whole DSN. The envoi group is wrapped and added first. Each declaration is
        /// then added as a child of the envoi group. Where an entreprise group is found, the
        /// établissement and salarié groups follow. If there is no envoi group, nothing is loaded
        /// and both lists stay as the caller passed them. Subtrees under each group are walked only
        /// when rubriquesCached is not null.
        /// </summary>
        private static void _loadDSN(IDSNAncetre dsn, IPaieMainManager mainManager, ref ListDSNGroupesCached groupesCached, ref ListDSNRubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL)
        {
            IDSNGroupeEnvoi groupeEnvoi = _getDSNGroupeEnvoi(dsn, mainManager, requeteSQL);
            if (groupeEnvoi != null)
            {
                //On recense le principal DSNGroupeEnvoi de la DSN
                DSNGroupeCached groupeCachedEnvoi = new DSNGroupeCached(groupeEnvoi, DSNGroupeCle.CalculeCle(groupeEnvoi));
                groupesCached.Add(groupeCachedEnvoi);

                if (rubriquesCached != null)
                {
                    _loadDSNGroupeAncetre(groupeEnvoi.InstanceId, groupeCachedEnvoi, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                }

                //On recense les DSNGroupeDeclaration dans la DSN
                foreach (IDSNGroupeDeclaration groupeDeclaration in _getDSNGroupesDeclarations(dsn, mainManager, requeteSQL))
                {
                    DSNGroupeCached groupeCachedDeclaration = new DSNGroupeCached(groupeDeclaration, DSNGroupeCle.CalculeCle(groupeDeclaration), groupeCachedEnvoi);
                    groupesCached.Add(groupeCachedDeclaration);

                    if (rubriquesCached != null)
                    {
                        _loadDSNGroupeAncetre(groupeDeclaration.InstanceId, groupeCachedDeclaration, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                    }

                    //On ne continue pas le chargement, si la déclaration n'est pas celle de l'entreprise
                    DSNGroupeCached groupeCachedEntreprise = DSNPaieHelper.GetDSNGroupeCachedEntreprise(groupesCached, rubriquesCached == null);

                    if (groupeCachedEntreprise != null)
                    {
                        //On recense le principal DSNGroupeEtablissement
                        IDSNGroupeEtablissement groupeEtablissement = _getDSNGroupeEtablissement(groupeDeclaration, mainManager, requeteSQL);
                        if (groupeEtablissement != null)
                        {
                            // The établissement's parent is the entreprise group that was found,
                            // not the declaration group.
                            DSNGroupeCached groupeCachedEtablissement = new DSNGroupeCached(groupeEtablissement, DSNGroupeCle.CalculeCle(groupeEtablissement), groupeCachedEntreprise);
                            groupesCached.Add(groupeCachedEtablissement);

                            if (rubriquesCached != null)
                            {
                                _loadDSNGroupeAncetre(groupeEtablissement.InstanceId, groupeCachedEtablissement, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                            }

                            //On recense les DSNGroupeSalarie dans la DSN
                            foreach (IDSNGroupeSalarie groupeSalarie in _getDSNGroupesSalaries(groupeDeclaration, mainManager, requeteSQL))
                            {
                                // Salarié groups are always added to the groups list. Their
                                // contracts, absences and rubriques are loaded only when rubriques
                                // are requested and withSalaries is true.
                                DSNGroupeCached groupeCachedSalarie = new DSNGroupeCached(groupeSalarie, DSNGroupeCle.CalculeCle(groupeSalarie), groupeCachedEtablissement);
                                groupesCached.Add(groupeCachedSalarie);

                                if (rubriquesCached != null)
                                {
                                    if (withSalaries)
                                    {
                                        _loadDSNGroupeSalarie(groupeSalarie.InstanceId, groupeCachedSalarie, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Before the walk, the cache is filled with every rubrique and group indexed under this
        /// DSN's InstanceId. Later child lookups by parent are then answered from memory. Apart
        /// from that, the walk order and the rules match the overload above.
        /// </summary>
        private static void _loadDSN(IDSNAncetre dsn, IPaieMainManager mainManager, ref ListDSNGroupesCached groupesCached, ref ListDSNRubriquesCached rubriquesCached, DSNCacheGroupeRubrique cacheGroupesRubriques, bool withSalaries, bool requeteSQL)
        {
            if (cacheGroupesRubriques != null)
            {
                cacheGroupesRubriques.LoadRubriques(mainManager.DeclarationDSNManager.GetDSNRubriqueByIdxDSN(dsn.InstanceId).ToList());
                cacheGroupesRubriques.LoadGroupes(mainManager.DeclarationDSNManager.GetDSNGroupeByIdxDSN(dsn.InstanceId).ToList());
            }

            IDSNGroupeEnvoi groupeEnvoi = _getDSNGroupeEnvoi(dsn, mainManager, requeteSQL);
            if (groupeEnvoi != null)
            {
                //On recense le principal DSNGroupeEnvoi de la DSN
                DSNGroupeCached groupeCachedEnvoi = new DSNGroupeCached(groupeEnvoi, DSNGroupeCle.CalculeCle(groupeEnvoi));
                groupesCached.Add(groupeCachedEnvoi);

                if (rubriquesCached != null)
                {
                    _loadDSNGroupeAncetre(groupeEnvoi.InstanceId, cacheGroupesRubriques, groupeCachedEnvoi, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                }

                //On recense les DSNGroupeDeclaration dans la DSN
                foreach (IDSNGroupeDeclaration groupeDeclaration in _getDSNGroupesDeclarations(dsn, mainManager, requeteSQL))
                {
                    DSNGroupeCached groupeCachedDeclaration = new DSNGroupeCached(groupeDeclaration, DSNGroupeCle.CalculeCle(groupeDeclaration), groupeCachedEnvoi);
                    groupesCached.Add(groupeCachedDeclaration);

                    if (rubriquesCached != null)
                    {
                        _loadDSNGroupeAncetre(groupeDeclaration.InstanceId, cacheGroupesRubriques, groupeCachedDeclaration, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                    }

                    //On ne continue pas le chargement, si la déclaration n'est pas celle de l'entreprise
                    DSNGroupeCached groupeCachedEntreprise = DSNPaieHelper.GetDSNGroupeCachedEntreprise(groupesCached, rubriquesCached == null);

                    if (groupeCachedEntreprise != null)
                    {
                        //On recense le principal DSNGroupeEtablissement
                        IDSNGroupeEtablissement groupeEtablissement = _getDSNGroupeEtablissement(groupeDeclaration, mainManager, requeteSQL);
                        if (groupeEtablissement != null)
                        {
                            DSNGroupeCached groupeCachedEtablissement = new DSNGroupeCached(groupeEtablissement, DSNGroupeCle.CalculeCle(groupeEtablissement), groupeCachedEntreprise);
                            groupesCached.Add(groupeCachedEtablissement);

                            if (rubriquesCached != null)
                            {
                                _loadDSNGroupeAncetre(groupeEtablissement.InstanceId, cacheGroupesRubriques, groupeCachedEtablissement, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                            }

                            //On recense les DSNGroupeSalarie dans la DSN
                            foreach (IDSNGroupeSalarie groupeSalarie in _getDSNGroupesSalaries(groupeDeclaration, mainManager, requeteSQL))
                            {
                                DSNGroupeCached groupeCachedSalarie = new DSNGroupeCached(groupeSalarie, DSNGroupeCle.CalculeCle(groupeSalarie), groupeCachedEtablissement);
                                groupesCached.Add(groupeCachedSalarie);

                                if (rubriquesCached != null)
                                {
                                    if (withSalaries)
                                    {
                                        _loadDSNGroupeSalarie(groupeSalarie.InstanceId, cacheGroupesRubriques, groupeCachedSalarie, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates fresh lists and loads the full DSN into them. Salarié subtrees are included only
        /// if withSalaries is true.
        /// </summary>
        public static void LoadDSNComplete(IDSNAncetre dsn, IPaieMainManager mainManager, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL)
        {
            groupesCached = new ListDSNGroupesCached();
            rubriquesCached = new ListDSNRubriquesCached();

            _loadDSN(dsn, mainManager, ref groupesCached, ref rubriquesCached, withSalaries, requeteSQL);
        }

        /// <summary>
        /// Same as above, but passes the cache on so it is filled with the DSN's groups and
        /// rubriques and used for child lookups.
        /// </summary>
        public static void LoadDSNComplete(IDSNAncetre dsn, IPaieMainManager mainManager, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, DSNCacheGroupeRubrique cacheGroupesRubriques, bool withSalaries, bool requeteSQL)
        {
            groupesCached = new ListDSNGroupesCached();
            rubriquesCached = new ListDSNRubriquesCached();

            _loadDSN(dsn, mainManager, ref groupesCached, ref rubriquesCached, cacheGroupesRubriques, withSalaries, requeteSQL);
        }

        /// <summary>
        /// Passing a null rubriques list makes _loadDSN collect only the envoi, declaration,
        /// établissement and salarié groups, with no rubriques and no subgroups. The walk also
        /// gives the entreprise lookup its main-groups-only flag.
        /// </summary>
        public static void LoadDSNGroupesPrincipaux(IDSNAncetre dsn, IPaieMainManager mainManager, out ListDSNGroupesCached groupesCached, bool requeteSQL)
        {
            groupesCached = new ListDSNGroupesCached();

            ListDSNRubriquesCached rubriquesCached = null;
            _loadDSN(dsn, mainManager, ref groupesCached, ref rubriquesCached, false, requeteSQL);
        }

        /// <summary>
        /// Loads everything under an already cached group. The starting group is not included in
        /// the results. If it has no InstanceId, both returned lists are empty.
        /// </summary>
        public static void LoadDSNGroupesRubriques(IPaieMainManager mainManager, DSNGroupeCached groupeCached, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            groupesCached = new ListDSNGroupesCached();
            rubriquesCached = new ListDSNRubriquesCached();

            if (groupeCached.InstanceId.HasValue)
            {
                _loadDSNGroupeAncetre(groupeCached.InstanceId.Value, groupeCached, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
            }
        }

        /// <summary>
        /// Same as above, with child lookups served by the given cache.
        /// </summary>
        public static void LoadDSNGroupesRubriques(IPaieMainManager mainManager, DSNGroupeCached groupeCached, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, DSNCacheGroupeRubrique cacheGroupeRubrique, bool requeteSQL)
        {
            groupesCached = new ListDSNGroupesCached();
            rubriquesCached = new ListDSNRubriquesCached();

            if (groupeCached.InstanceId.HasValue)
            {
                _loadDSNGroupeAncetre(groupeCached.InstanceId.Value, cacheGroupeRubrique, groupeCached, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
            }
        }

        /// <summary>
        /// Treats the starting group as a salarié, so the results also include its non-excluded
        /// contracts and their absences. It returns empty lists when the group has no InstanceId.
        /// </summary>
        public static void LoadDSNGroupeSalarieGroupesRubriques(IPaieMainManager mainManager, DSNGroupeCached groupeCached, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            groupesCached = new ListDSNGroupesCached();
            rubriquesCached = new ListDSNRubriquesCached();

            if (groupeCached.InstanceId.HasValue)
            {
                _loadDSNGroupeSalarie(groupeCached.InstanceId.Value, groupeCached, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
            }
        }

        /// <summary>
        /// Same salarié load, with the generic subtree lookups served by the given cache.
        /// </summary>
        public static void LoadDSNGroupeSalarieGroupesRubriques(IPaieMainManager mainManager, DSNGroupeCached groupeCached, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, DSNCacheGroupeRubrique cacheGroupeRubrique, bool requeteSQL)
        {
            groupesCached = new ListDSNGroupesCached();
            rubriquesCached = new ListDSNRubriquesCached();

            if (groupeCached.InstanceId.HasValue)
            {
                _loadDSNGroupeSalarie(groupeCached.InstanceId.Value, cacheGroupeRubrique, groupeCached, mainManager, ref groupesCached, ref rubriquesCached, requeteSQL);
            }
        }

        /// <summary>
        /// Sauvegarde la DSN en mettant à jour l'état de la DSN pour la prise en compte du calcul, et le cas échéant, la version de la DSN 
        /// Attention, cette méthode ne permet pas de sauvegarder la DSN sur ses données non calculées.
        /// </summary>
        /// <param name="dsn">La DSN récupérée par les méthodes de cette classe</param>
        /// <param name="rubriquesSupprimees">Les rubriques de paie qui ont été supprimées</param>
        /// <param name="majVersion">Indique si la version doit être mise à jour ou non</param>
        /// <param name="forcerTypeDSNAnnuleRemplaceNeant">Indique si le type de déclaration doit être forcé à AnnuleRemplaceNeant</param>
        /// <param name="errorContainer">Erreurs éventuelles</param>
        /// <param name="mainManager">Le main manager</param>
        public static void SaveDSN(IDSNAncetre dsn, IPaieMainManager mainManager, List<Guid> rubriquesSupprimees, bool majVersion, bool forcerTypeDSNAnnuleRemplaceNeant, UbiErrorContainer errorContainer)
        {
            //Erreur : pour un sauvegarde de ce statut, les rubriques calculées ne le sont plus, donc
            //un recalcul des montants est obligatoire
            if (dsn.Statut == StatutDSN.Envoyee)
                return;

            #region Ajout et création transaction
            // A sent DSN has already returned above without any change. Every update below is
            // committed together at the end. rubriquesSupprimees is not read in this method.
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                dsn.Initialisee = true;
                // The modification time is taken from the local clock at save time.
                dsn.HeureModification = UbiTime.FromNullableDateTime(DateTime.Now);

                // The version is only ever raised, never lowered, and only when majVersion is
                // true.
                if (majVersion && dsn.VersionInterne < VersionGenerationDSN_EnCours)
                {
                    dsn.VersionInterne = VersionGenerationDSN_EnCours;
                }

                //Lors du recalcul, on force le calcul à AnnuleRemplaceNeant suite à la demande
                if (forcerTypeDSNAnnuleRemplaceNeant)
                {
                    // When requested, this overrides whatever declaration type the DSN had before
                    // saving.
                    dsn.TypeDeclaration = TypeDeclarationDSN.AnnuleRemplaceNeant;
                }

                // Commit reports problems into the errorContainer passed by the caller.
                scope.Commit(errorContainer, true);
            }
            #endregion
        }
        #endregion
    }
}
