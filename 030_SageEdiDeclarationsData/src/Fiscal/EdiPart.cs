namespace Sage.Edi.Declarations.Data.Fiscal
{
    /// <summary>
    /// Classe métier d'un interface PART
    /// </summary>
    public class EdiPart : DeclarationFiscal
    {
    }
}
