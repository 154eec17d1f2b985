using System;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// /**Service permettant de récupérer des informations au niveau de l'utilisateur de coala (dossiers,collaborateurs, fonctions ...).
    /// </summary>
    public interface ICoalaService
    {
        /// <summary>
        /// Retourne le code de l'utilisateur connecté.
        /// </summary>
        /// <returns></returns>
        string GetCurrentUserCode();

        /// <summary>
        /// Retourne le login de l'utilisateur connecté ainsi que le mot de passe
        /// </summary>
        /// <returns>item1 = login, item2 = password</returns>
        Tuple<string, string> GetCurrentUserCodeAndPassword();

        /// <summary>
        /// Indique si l'utilisateur connecté est l'administrateur système.
        /// </summary>
        /// <returns></returns>
        bool CurrentUserIsSystemUser();

        /// <summary>
        /// Indique si l'utilisateur connecté fait partie des administrateurs.
        /// </summary>
        /// <returns></returns>
        bool CurrentUserIsAdministrator();

        /// <summary>
        /// Récupère les sociétés où l'utilisateur connecté peut se connecter.
        /// </summary>
        /// <returns></returns>
        List<string> GetEntitiesId();

        /// <summary>
        /// Retourne true si la clé spécifiée existe.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        bool HasKey(string key);

        /// <summary>
        /// Indique si la connexion est deconnectée (true) ou connectée en réseau (false)
        /// </summary>
        /// <returns></returns>
        bool IsDisconnected();


        /// <summary>
        /// Récupère la liste des groupes pour l'utilisateur connecté.
        /// </summary>
        /// <returns></returns>
        List<string> GetProfiles();

        /// <summary>
        /// Récupère les groupes de dossiers.
        /// </summary>
        /// <param name="excludeInactiveFolderGroup">Indique si l'on doit exclure les groupes de dossier inactif</param>
        /// <returns></returns>
        List<string> GetFolderGroups(bool excludeInactiveFolderGroup = true);
    }
}
