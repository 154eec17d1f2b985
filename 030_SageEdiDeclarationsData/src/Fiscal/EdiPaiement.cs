namespace Sage.Edi.Declarations.Data.Fiscal
{
    /// <summary>
    /// Classe métier d'un interface Paiement
    /// </summary>
    public class EdiPaiement : DeclarationFiscal
    {
    }
}
