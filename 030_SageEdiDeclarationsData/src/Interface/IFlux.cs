using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.Interface
{
    /// <summary>
    /// Interface regroupant les objets métier d'une application comptable
    /// </summary>
    public interface IFlux : IEntite
    {
        /// <summary>
        /// Chemin du fichier d'accès au blob
        /// </summary>
        string DeclarationLocation { get; set; }

        /// <summary>
        /// Emetteur
        /// </summary>
        Common.Emetteur DeclarationEmetteur { get; set; }

        /// <summary>
        /// Utilisateur
        /// </summary>
        User User { get; set; }
    }
}
