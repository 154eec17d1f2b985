namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier d'un utilisateur authentifié
    /// </summary>
    public sealed class User
    {
        /// <summary>
        /// Email de connexion unique de l'utilisateur
        /// </summary>
        public string Email { get; set; }
    }
}
