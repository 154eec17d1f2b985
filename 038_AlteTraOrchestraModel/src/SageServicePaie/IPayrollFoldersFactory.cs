using Sage.Common.Tools.Services;
using System;

namespace AlteTra.Orchestra.Model.SageServicePaie
{
    /// <summary>
    /// Défini les méthodes nécessaires à la gestion des dossiers provenant du service Practice
    /// </summary>
    public interface IPayrollFoldersFactory : ISctService
    {
        /// <summary>
        /// Crée un dossier de paie pour les experts comptables.
        /// </summary>
        /// <param name="parameters">Les paramètres nécessaires à la création du dossier</param>
        /// <returns>l'id de synchro de la paie et null s'il y a une erreur lors de l'inscription</returns>
        Guid? Inscription(PayrollFolderCreateParameters parameters);

        /// <summary>
        /// Vérification que l'identifiant donné est uniq au travers des différents service connus par le host.
        /// </summary>
        void CheckCompanyHasNotBeenAlreadyCreated(string identifiantLinkUp, bool checkIsNew);
    }
}
