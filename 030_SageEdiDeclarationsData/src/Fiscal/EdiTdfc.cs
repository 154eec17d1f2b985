namespace Sage.Edi.Declarations.Data.Fiscal
{
    /// <summary>
    /// Classe métier d'un interface TDFC
    /// </summary>
    public class EdiTdfc : DeclarationFiscal
    {
    }
}
