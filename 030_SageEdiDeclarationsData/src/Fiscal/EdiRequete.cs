namespace Sage.Edi.Declarations.Data.Fiscal
{
    /// <summary>
    /// Classe métier d'un interface Requete
    /// </summary>
    public class EdiRequete : DeclarationFiscal
    {
    }
}
