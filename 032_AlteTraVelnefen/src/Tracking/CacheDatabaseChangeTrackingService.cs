using System;
using System.Collections.Generic;
using Sage.Common.Tools.Services;
using AlteTra.Velnefen.Main;
using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Tracking;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;

namespace AlteTra.Velnefen.Tracking
{
    /// <summary>
    /// Cache implémentation de IDatabaseChangeTrackingService
    /// </summary>
    public class CacheDatabaseChangeTrackingService : IFieldChangeTrackingService, ISctService
    {
        public string ServiceName => nameof(CacheDatabaseChangeTrackingService);
        public void CreateLogTracking(IPaieMainManager mainManager, IList<ChangeTrackingCreateParameter> parameters)
        {
            // All entries of the list are created within one transaction scope; if an exception
            // leaves before Commit, none is committed.
            using (var scope = new UbiTransactionScope(mainManager))
            {
                foreach (var parameter in parameters)
                {
                    var log = mainManager.OutilsManager.CreateLogTracking();
                    log.NomEcran = parameter.NomEcran;
                    log.NomPropriete = parameter.NomPropriete;
                    log.AncienneValeur = parameter.AncienneValeur;
                    log.NouvelleValeur = parameter.NouvelleValeur;
					// The cast assumes the main manager is always a PaieMainManagerObject with a
					// current user; any other implementation fails here.
					log.IdUtilisateur = ((PaieMainManagerObject)mainManager).CurrentUser.InstanceId;
					log.IdRootObjet = parameter.IdRootObjet;
                    log.RootObjet = parameter.RootObjet;
                    log.SousObjet = parameter.SousObjet;
                    log.IdSousObjet = parameter.IdSousObjet;
                    // The local clock is used, not UTC, so timestamps follow the server time zone.
                    log.Horodatage = new UbiTimestamp(DateTime.Now);
                }

                // The logs are created through the manager and saved here; an empty list still
                // commits an empty scope.
                scope.Commit();
            }
        }

        /// <summary>
        /// Ecrit dans la base les valeurs changées avec les informations passées en paramêtres.
        /// </summary>
        /// <param name="createParameter">Informations de logs pour tracer le changement.</param>
        public void CreateLogTracking(IPaieMainManager mainManager, ChangeTrackingCreateParameter createParameter)
        {
            // This overload also copies LibellePropriete, which the list overload leaves unset.
            using (var scope = new UbiTransactionScope(mainManager))
            {
                var log = mainManager.OutilsManager.CreateLogTracking();
                log.NomEcran = createParameter.NomEcran;
                log.NomPropriete = createParameter.NomPropriete;
                log.LibellePropriete = createParameter.LibellePropriete;
                log.AncienneValeur = createParameter.AncienneValeur;
                log.NouvelleValeur = createParameter.NouvelleValeur;
				log.IdUtilisateur = ((PaieMainManagerObject)mainManager).CurrentUser.InstanceId;
				log.IdRootObjet = createParameter.IdRootObjet;
                log.RootObjet = createParameter.RootObjet;
                log.SousObjet = createParameter.SousObjet;
                log.IdSousObjet = createParameter.IdSousObjet;
                log.Horodatage = new UbiTimestamp(DateTime.Now);

                scope.Commit();
            }
        }



        /// <summary>
        /// Gets the logs tracking by screen name and context.
        /// </summary>
        /// <param name="screenName">Name of the screen.</param>
        /// <param name="objet">Le type de filtre sur la racine de DataLink est le type de l'objet ex: AlteTra.Model.PlanPaie.&lt;NomObjet&gt;</param>
        /// <param name="idObjet">Id de l'element qui filtre sur la racine de DataLink.</param>
        /// <returns>La liste des logs correpondants.</returns>
        public IEnumerable<ILogTracking> GetLogsTrackingByScreenNameAndContext(IPaieMainManager mainManager, string screenName,
            string objet, Guid idObjet)
        {
            return PaieQueriesHelper.GetLogsTrackingByScreenNameAndContext(mainManager, screenName, objet, idObjet);
        }
    }
}
