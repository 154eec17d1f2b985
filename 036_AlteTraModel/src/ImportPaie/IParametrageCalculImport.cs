using AlteTra.Model.Declarations;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface d'un paramétrage de calcul.
    /// </summary>
    public interface IParametrageCalculImport : AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code de la déclaration
        /// </summary>
        string Code
        {
            // Other import rows refer to this calculation setting by this code through their
            // CodeParametrage.
            get;
            set;
        }

        /// <summary>
        /// Type de la déclaration.
        /// </summary>
        TypeDeclarationEnum TypeDeclaration
        {
            // The declaration type is an enum value, so an imported row must map to one of its
            // defined members.
            get;
            set;
        }

        /// <summary>
        /// Libelle de la déclaration
        /// </summary>
        string Libelle
        {
            get;
            set;
        }
    }
}
