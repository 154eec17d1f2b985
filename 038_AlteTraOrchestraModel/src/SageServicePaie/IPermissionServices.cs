using Sage.Common.Tools.Services;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using System.Web;

namespace AlteTra.Orchestra.Model.SageServicePaie
{
    /// <summary>
    /// Défini les fonctions d'accès aux permissions
    /// </summary>
    public interface IPermissionServices : ISctService
    {
        /// <summary>
        /// vrai s'il l'utilisateur actif a la permission demandée
        /// </summary>
        /// <param name="user">L'utilisateur à controler</param>
        /// <param name="permissionCode">Le code de la permisison à contrôler</param>
        /// <returns>true si l'utilisateur a la permission demandée</returns>
        bool HasPermission(IPaieMainManager paieMainManager, IUtilisateur user, string permissionCode);

        /// <summary>
        /// Vrai si le type utilisateur est autorise pour la permission donnee.
        /// </summary>
        /// <param name="typeUtilisateur"></param>
        /// <param name="permission"></param>
        /// <returns>true si le type d'utilisateur est autorise</returns>
        bool HasPermission(TypeUtilisateur typeUtilisateur, string permission);

        /// <summary>
        /// vrai s'il l'utilisateur actif a la permission demandée
        /// </summary>
        /// <param name="user">L'utilisateur à controler</param>
        /// <param name="permissionCode">Le code de la permisison à contrôler</param>
        /// <param name="asyncContext">Si la méthode est appelée depuis un nouveau thread, il peut être utile de lui passer le context de l'appel original, par exemple avec HttpContext.Current
        /// </param>
        /// <returns>
        ///   <c>true</c> si l'utilisateur a la permission demandée
        /// </returns>
        bool HasPermission(IPaieMainManager paieMainManager, IUtilisateur user, string permissionCode, HttpContext asyncContext);

        /// <summary>
        /// vrai s'il l'utilisateur actif a au moins l'une des permission(s) demandée(s)
        /// </summary>
        /// <param name="user">L'utilisateur à controler</param>
        /// <param name="permissionsCode">La liste des codes de permissions</param>
        /// <returns>true si l'utilisateur a une des permissions données</returns>
        bool HasAtLeastOnePermission(IPaieMainManager paieMainManager, IUtilisateur user, params string[] permissionCodes);

        /// <summary>
        /// vrai s'il l'utilisateur actif a les droits d'administrateur 
        /// </summary>
        /// <param name="user">L'utilisateur à controler</param>
        /// <returns>true si l'utilisateur est administrateur</returns>
        bool HasFullAccess(IUtilisateur user);

        /// <summary>
        /// vrai si le dossier en cours possède la permission demandée
        /// </summary>
        /// <param name="permissionCode">la permission</param>
        /// <returns>true si le dossier actif a la permission donnée</returns>
        bool FolderHasPermission(IPaieMainManager paieMainManager, string permissionCode);

        /// <summary>
        /// permet de setter les permissions courantes pour la prise en compte des permissions dans CIEL 
        /// </summary>
        /// <param name="permissionCode">les permissions</param>
        void SetCurrentPermissions(string[] permissionsCodes);

        /// <summary>
        /// permet de savoir si un utilisateur appartient à un cabinet d'expertise comptable
        /// </summary>
        /// <returns>true ou false</returns>
        bool IsClientEc(IUtilisateur user);
    }
}
