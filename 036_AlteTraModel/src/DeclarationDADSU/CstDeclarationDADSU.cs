/*
 * Gives derived constant classes the package model from PaieModel.Instance, or null if reading it
 * throws.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public class CstDeclarationDADSU : CstClasse
    {
        protected static DeclarationDADSUManagerModel PaquetModel
        {
            get
            {
                try { return PaieModel.Instance.DeclarationDADSUModel; }
                catch { return null; }
            }
        }

    }
}
