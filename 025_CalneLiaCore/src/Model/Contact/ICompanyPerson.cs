namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// Identity and address data for a client company. Several fields are getters only, so they are
    /// fed from outside rather than edited through this interface.
    /// </summary>
    public interface ICompanyPerson : IContactPerson
    {
        /// <summary>
        ///     Nom de la société.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Siren de la société.
        /// </summary>
        string Siren { get; }

        /// <summary>
        ///     Siret de la société.
        /// </summary>
        string Siret { get; set; }

        /// <summary>
        ///     Ape de la société.
        /// </summary>
        string Ape { get; }

        /// <summary>
        ///     Activité de la société.
        /// </summary>
        string Activity { get; }

        /// <summary>
        ///     Nom du pays de la société.
        /// </summary>
        string Country { get; }

        /// <summary>
        ///     Code ISO3166 du pays de la société.
        /// </summary>
        string CountryCode { get; }

        /// <summary>
        ///     Code postal de la société.
        /// </summary>
        string ZipCode { get; set; }

        /// <summary>
        ///     Code insee de la commune de la société.
        /// </summary>
        string InseeCodeCommune { get; }

        /// <summary>
        ///     Le site web de la société.
        /// </summary>
        string WebSite { get; }

        /// <summary>
        ///     L'adresse mail professionnelle de la société.
        /// </summary>
        string Email { get; }

        /// <summary>
        ///     L'adresse mail personnelle de la société.
        /// </summary>
        string OtherEmail { get; }

        /// <summary>
        /// Autres emails de la société
        /// </summary>
        string OtherEmailsJson { get; }

        /// <summary>
        ///     Numéro de la voie de l'adresse de la société.
        /// </summary>
        string AddressNumber { get; set; }

        /// <summary>
        ///     Première ligne d'adresse de la société.
        /// </summary>
        string Address1 { get; set; }

        /// <summary>
        ///     Deuxième ligne d'adresse de la société.
        /// </summary>
        string Address2 { get; set; }

        /// <summary>
        ///     Autres Adresses
        /// </summary>
        string OtherAddressesJson { get; set; }

        /// <summary>
        ///     La ville de la société.
        /// </summary>
        string City { get; set; }

        /// <summary>
        ///     Le code postal complémentaire de la société.
        /// </summary>
        string ComplementZipCode { get; }

        /// <summary>
        ///     Le numéro de téléphone de la société.
        /// </summary>
        string Phone1 { get; }

        /// <summary>
        ///     Un second numéro de téléphone de la société.
        /// </summary>
        string Phone2 { get; }

        /// <summary>
        /// Autres telephones de la société
        /// </summary>
        string OtherPhonesJson { get; set; }

        /// <summary>
        ///     Le numéro de fax de la société.
        /// </summary>
        string Fax { get; }

        /// <summary>
        ///     Le capital de la société.
        /// </summary>
        double? Capital { get; }

        /// <summary>
        ///     Le statut professionnel de la société.
        /// </summary>
        string LegalForm { get; set; }

        /// <summary>
        ///     Le nom du dossier associé avec l'entité
        ///     Correspond à la valeur de l'azure PM
        /// </summary>
        string DossierName { get; set; }

        /// <summary>
        ///     Le bister de la société.
        /// </summary>
        string Bister { get; }
    }
}
