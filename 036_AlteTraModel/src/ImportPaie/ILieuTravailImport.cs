namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface d'import de lieu de travail du client.
    /// </summary>
    public interface ILieuTravailImport : AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code du lieu de travail
        /// </summary>
        string Code
        {
            // Import rows refer to a workplace by this code, not by an identifier, so the code is
            // the key used to find it.
            get;
            set;
        }

        /// <summary>
        /// Raison sociale.
        /// </summary>
        string RaisonSociale
        {
            get;
            set;
        }

        /// <summary>
        /// Numéro SIREN
        /// </summary>
        string SIREN
        {
            // Kept apart from NIC; the two are stored as separate strings.
            get;
            set;
        }

        /// <summary>
        /// Numéro Complémentaire (pour le NIC d'un declarant)
        /// </summary>
        string NIC
        {
            get;
            set;
        }
    }
}
