/*
 * Turns an imported old value into the value a payroll field expects, and removes salary history
 * entries that this import did not process. _getValeurPaie reads the TagAncienneValeur text and
 * resolves it according to _nomPaie: an establishment, a conventional status, a collective
 * agreement and a contract each become an instance id, and any other field keeps the raw string.
 * Purge goes over three history collections: the employee's, the post's and the post parameters'.
 * In each one it deletes the entries whose period ends inside the import window, unless the
 * caller's list of processed entries contains them.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Salaries;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    partial class SalarieHistoriqueImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Tag names under which the imported old value, the change date and the end-of-validity
        /// date are read.
        /// </summary>
        public const string TagAncienneValeur = "ANCIENNEVALEUR";
        public const string TagDateChangement = "DATECHANGEMENT";
        public const string TagDateFinValidite = "DATEFINVALIDITE";

        /// <summary>
        /// The returned flag is false only when an establishment code cannot be resolved. For the
        /// other lookups a failed match yields a null Guid and the method still returns true.
        /// </summary>
        private bool _getValeurPaie(ISalarie salarie, out object valeurPaie)
        {
            string _valeur = SetString(TagAncienneValeur, null);

            string nomPaie = _nomPaie;

            if (nomPaie == CstSalariePoste.IdEtablissement)
            {
                // An establishment resolves to its primary key. A null key makes the method return
                // false, so the caller can tell that the establishment is unknown.
                Guid? valeurGuid = ImportHelper.GetPKEtablissement(_valeur, MainManager);
                valeurPaie = valeurGuid.HasValue ? valeurGuid.Value : (Guid?)null;
                return valeurPaie != null;
            }
            if (nomPaie == CstSalariePoste.IdStatutConventionnel)
            {
                // Conventional status, collective agreement and contract all reduce the matched
                // object to its InstanceId, or to null if there is no match.
                IStatutConventionnel valeurStatut = GetStatutConventionnel(_valeur, null, true);
                valeurPaie = valeurStatut != null ? valeurStatut.InstanceId : (Guid?)null;
                return true;
            }
            if (nomPaie == CstSalariePosteParametres.IdConventionCollectiveStockee)
            {
                IConventionCollective valeurConvention = GetConventionCollective(_valeur, true);
                valeurPaie = valeurConvention != null ? valeurConvention.InstanceId : (Guid?)null;
                return true;
            }
            if (nomPaie == CstSalariePoste.IdContrat)
            {
                IContrat valeurContrat = GetContrat(_valeur, true);
                valeurPaie = valeurContrat != null ? valeurContrat.InstanceId : (Guid?)null;
                return true;
            }

            // Fields with no special lookup pass the imported text through unchanged.
            valeurPaie = _valeur;
            return true;
        }

        /// <summary>
        /// Entries in the three lists are spared because they match on InstanceId. Only unprocessed
        /// entries inside the window are deleted.
        /// </summary>
        internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie,
            List<ISalarieHistorique> historiquesSalariesTraites,
            List<ISalariePosteHistorique> historiquesPostesTraites,
            List<ISalariePosteParametresHistorique> historiquesPostesParametresTraites)
        {
            foreach (ISalarieHistorique historiqueSalarie in salarie.SalarieHistoriques)
            {
                // An entry is removed when the day after its end date lies between debut and fin,
                // both included. For example, an entry ending on the 31st gives the 1st, so it
                // qualifies when debut is the 1st. Entries with no end date are never touched.
                if ((historiqueSalarie.DateFinValidite != null)
                    && (historiqueSalarie.DateFinValidite.AddDays(1) >= debut) && (historiqueSalarie.DateFinValidite.AddDays(1) <= fin))
                {
                    if (!historiquesSalariesTraites.Exists(item => item.InstanceId == historiqueSalarie.InstanceId))
                    {
                        historiqueSalarie.Delete();
                    }
                }
            }

            // The post and post-parameter histories below use the same window test and the same
            // exclusion by InstanceId.
            ISalariePoste salariePoste = salarie.SalariePoste;

            foreach (ISalariePosteHistorique historiquePoste in salariePoste.SalariePosteHistoriques)
            {
                if ((historiquePoste.DateFinValidite != null)
                    && (historiquePoste.DateFinValidite.AddDays(1) >= debut) && (historiquePoste.DateFinValidite.AddDays(1) <= fin))
                {
                    if (!historiquesPostesTraites.Exists(item => item.InstanceId == historiquePoste.InstanceId))
                    {
                        historiquePoste.Delete();
                    }
                }
            }

            foreach (ISalariePosteParametresHistorique historiquePosteParametre in salariePoste.SalariePosteParametres.SalariePosteParametresHistoriques)
            {
                if ((historiquePosteParametre.DateFinValidite != null)
                    && (historiquePosteParametre.DateFinValidite.AddDays(1) >= debut) && (historiquePosteParametre.DateFinValidite.AddDays(1) <= fin))
                {
                    if (!historiquesPostesParametresTraites.Exists(item => item.InstanceId == historiquePosteParametre.InstanceId))
                    {
                        historiquePosteParametre.Delete();
                    }
                }
            }
        }
    }
}
