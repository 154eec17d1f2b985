using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.DsnControls
{
    /// <summary>
    /// Classe métier représentent les credentials pour transmettre
    /// les réponses à communiquer sur le portal DSN
    /// </summary>
    public sealed class DsnAuthorization : EdiAuthorization
    {
        /// <summary>
        /// Set once the credentials have been accepted; nothing in this class sets it.
        /// </summary>
        public bool Authenticated { get; set; }
    }
}
