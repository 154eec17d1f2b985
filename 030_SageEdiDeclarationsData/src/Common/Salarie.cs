namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier d'encapsulation des données d'un salarié
    /// </summary>
    public class Salarie
    {
        /// <summary>
        /// Nom de famille du salarié
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Prenom du salarié
        /// </summary>
        public string Prenom { get; set; }
    }
}
