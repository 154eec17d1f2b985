using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Base class for the DSIJ constant classes. It centralises access to the package model so
    /// subclasses can return null names.
    /// </summary>
    public class CstDeclarationDSIJ : CstClasse
    {
        /// <summary>
        /// Retourne le manager du paquet de la déclaration dsij 
        /// </summary>
        protected static DeclarationDSIJManagerModel PaquetModel
        {
            get
            {
                // Any failure reaching the package model is swallowed and turned into null, so
                // callers see null instead of an exception.
                try
                {
                    return PaieModel.Instance.DeclarationDSIJModel;
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
