namespace AlteTra.Model.Main
{
    /// <summary>
    /// Exposes SIRET, SIREN and NIC separately, plus the stored SIREN and NIC values as kept in the
    /// database.
    /// </summary>
    public interface ISiretProvider
    {
        /// <summary>
        /// SIRET
        /// </summary>
        string Siret { get; set; }

        /// <summary>
        /// SIREN
        /// </summary>
        string Siren { get; set; }

        /// <summary>
        /// NIC
        /// </summary>
        string Nic { get; set; }

        /// <summary>
        /// Stored SIREN value as persisted, kept apart from the Siren property.
        /// </summary>
        string SirenStocke { get; set; }

        /// <summary>
        /// Stored NIC value as persisted, kept apart from the Nic property.
        /// </summary>
        string NicStocke { get; set; }
    }
}
