namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// Interface pour les rôles d'Entité.
    /// </summary>
    public interface IEntityRole : ICompanyRole
    {
        /// <summary>
        /// Activation du connecteur.
        /// </summary>
        bool CloudConnectorServiceEnabled { get; set; }

        /// <summary>
        /// Activation linkup.
        /// </summary>
        bool LinkUpServiceEnabled { get; set; }

        /// <summary>
        /// Code octave client.
        /// </summary>
        string OctaveCode { get; set; }

        /// <summary>
        /// Identifiant du client linkup (s'il y en a un associateud).
        /// </summary>
        int? IdEtablissementLinkUp { get; set; }
    }
}
