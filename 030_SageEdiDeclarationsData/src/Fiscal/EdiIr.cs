namespace Sage.Edi.Declarations.Data.Fiscal
{
    /// <summary>
    /// Classe métier d'un interface IR
    /// </summary>
    public class EdiIR : DeclarationFiscal
    {
    }
}
