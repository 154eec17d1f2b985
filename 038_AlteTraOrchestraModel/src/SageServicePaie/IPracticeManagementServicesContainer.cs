using Sage.Common.Tools.Services;
using AlteTra.Model.SageServicePaie;

namespace AlteTra.Orchestra.Model.SageServicePaie
{
    /// <summary>
    /// container de services 
    /// </summary>
    public interface IPracticeManagementServicesContainer : ISctService
    {
        /// <summary>
        /// Gestion des dossiers de paie et des sociétés sur le serveur LinkUp
        /// </summary>
        IPayrollFoldersManager PayrollFoldersManager { get; }

        /// <summary>
        /// Gestion de l'inscription des dossiers de paies
        /// </summary>
        IPayrollFoldersFactory PayrollFoldersFactory { get; }

        /// <summary>
        /// Permet d'enregistrer une information sur les changements de données identifiées par service.
        /// </summary>
        ITrackingEntityChange TrackingEntityChange { get; }

        /// <summary>
        /// Permet de vérifier les droits d'un utilisateur
        /// </summary>
        IPermissionServices Permissions { get; }
    }
}
