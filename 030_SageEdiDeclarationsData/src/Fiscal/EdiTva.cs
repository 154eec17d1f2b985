namespace Sage.Edi.Declarations.Data.Fiscal
{
    /// <summary>
    /// Classe métier d'une déclaration TVA signalétique
    /// </summary>
    public class EdiTva : DeclarationFiscal
    {
        /// <summary>
        /// Date du premier paiement de Tva pour l'envoi du flux
        /// </summary>
        public string JourTva { get; set; }
    }
}
