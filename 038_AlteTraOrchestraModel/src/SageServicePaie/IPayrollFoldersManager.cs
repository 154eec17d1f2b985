using Sage.Common.Tools.Services;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.SageServicePaie
{
    /// <summary>
    /// Manager de la gestion du cache des dossiers de paie
    /// </summary>
    public interface IPayrollFoldersManager : ISctService
    {
        /// <summary>
        /// Récupère la cache du dossier correspondant à la societe en parametre
        /// </summary>
        /// <param name="companyCode">Le code de la societe</param>
        /// <returns>Le cache utilisé par la paie</returns>
        UbiCache GetCache(string companyCode);

        /// <summary>
        /// Récupère le manager de la paie attaché au cache demandé
        /// </summary>
        /// <param name="companyCode">Le code de la societe</param>
        /// <returns>Le manager de la paie</returns>
        IPaieMainManager GetMainManager(string companyCode);

        /// <summary>
        /// Maintient actif un cache de paie
        /// </summary>
        /// <param name="companyCode">Le code de la societe</param>
        void StartPayrollFolder(string companyCode);

        /// <summary>
        /// Récupère la cache du dossier correspondant à la societe en parametre
        /// </summary>
        /// <param name="companyCode">Le code de la societe</param>
        /// <param name="option">Option pour ne pas ouvrir le dossier en local/forcer l'ouverture...</param>
        /// <returns>Le cache utilisé par la paie</returns>
        UbiCache GetCache(string companyCode, PayrollFoldersHostTrackingOption option);

        /// <summary>
        /// Récupère le manager de la paie attaché au cache demandé
        /// </summary>
        /// <param name="companyCode">Le code de la societe</param>
        /// <param name="option">Option pour ne pas ouvrir le dossier en local/forcer l'ouverture...</param>
        /// <returns>Le manager de la paie</returns>
        IPaieMainManager GetMainManager(string companyCode, PayrollFoldersHostTrackingOption option);

        /// <summary>
        /// [/!\ Bien spécifique à cet endroit et aux appels de l'api
        ///      qui n'est accessible que par les développeurs...]
        /// Maintient actif un cache de paie
        /// </summary>
        /// <param name="companyCode">Le code de la societe</param>
        /// <param name="option">Option pour ne pas ouvrir le dossier en local/forcer l'ouverture...</param>
        void StartPayrollFolder(string companyCode, PayrollFoldersHostTrackingOption option);

        /// <summary>
        /// récupère la liste des sociétés connues par la paie pour ce host
        /// </summary>
        /// <returns>Liste des sociétés connues par la paie</returns>
        IEnumerable<string> GetAllPayrollFolders();

        /// <summary>
        /// Mettre en non local les caches plus obsolètes que l'age maximum indiqué
        /// </summary>
        /// <param name="maxAge">âge maximum d'un cache au-delà duquel il est considéré comme obsolète</param>
        /// <param name="maxProcessedCaches">nombre maximum de caches traités</param>
        /// <returns>une liste des ids des dossiers passé en non local</returns>
        List<string> SetNonLocalHostTrackingForObsoleteCaches(TimeSpan maxAge, int maxProcessedCaches);

        /// <summary>
        /// En cas de problème de cohérence du tracking. Met a jour les données remonté de ce serveur au serveur centraux
        /// </summary>
        /// <param name="companyCode">Code du dossier à mettre à jour</param>
        /// <returns>True si la mise à jour a bien été faite</returns>
        bool TryToInvalidate(string companyCode);
        /// <summary>
        /// Recomputes the host tracking statistics, using maxAge as the limit for counting a cache
        /// as obsolete.
        /// </summary>
        void UpdateHostTrackingStatistics(TimeSpan maxAge);
    }

    /// <summary>
    /// The integer values are explicit, so they must stay fixed if members are reordered.
    /// </summary>
    public enum PayrollFoldersHostTrackingOption
    {
        /// <summary>
        /// Ouvre le cache comme d'habitude
        /// </summary>
        Default = 0,
        /// <summary>
        /// Force l'utilisation d'un cache local
        /// </summary>
        ByPassHostTracking = 1,
        /// <summary>
        /// Le cache sera ouvert en lecture seule s'il peut être ouvert sur un autre serveur. 
        /// </summary>
        ReadOnlyIfOnOtherHost = 2,
    }
}
