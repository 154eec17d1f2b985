using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    public class CstDeclarationDSN : CstClasse
    {
        protected static DeclarationDSNManagerModel PaquetModel
        {
            get
            {
                // Any failure reaching the payroll model is reported as null, which every derived
                // accessor propagates.
                try { return PaieModel.Instance.DeclarationDSNModel; }
                catch { return null; }
            }
        }
    }
}
