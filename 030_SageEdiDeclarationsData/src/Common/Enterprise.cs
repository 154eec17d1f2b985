namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier représentant le sponsor d'une demande d'envoi
    /// </summary>
    public sealed class Enterprise : Societe
    {
    }
}
