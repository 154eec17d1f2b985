using System;

namespace CalneLia.Core.Models.Auth
{
    /// <summary>
    /// The two endpoints needed to authenticate: one for authorisation, one for token exchange.
    /// </summary>
    public interface IAuthServiceConfig
    {
        /// <summary>
        /// Point d'entrée de l'API d'authentification
        /// </summary>
        string AuthEndPoint { get; }

        /// <summary>
        /// Point d'entrée de l'API d'obtention de token d'accès
        /// </summary>
        string TokenEndPoint { get; }
    }


    /// <summary>
    /// A cloud organisation. CrmId and ExternalId tie it to the site or licence.
    /// </summary>
    public interface IOrganisation
    {
        /// <summary>
        /// Identifiant Cloud de l'organisation.
        /// </summary>
        Guid Id { get; set; }

        /// <summary>
        /// Nom de l'organisation.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Identifiant CRM (SiteManagement dans le cas d'une Licence / PME).
        /// </summary>
        string CrmId { get; set; }

        /// <summary>
        /// Email de l'administrateur de l'organisation.
        /// </summary>
        string AdminEmail { get; set; }

        /// <summary>
        /// Identifiant externe de l'organisation (Identifiant de la SEC ou Licence).
        /// </summary>
        string ExternalId { get; set; }

        /// <summary>
        /// Clé de signature principale de l'organisation.
        /// </summary>
        string PrimarySigningKey { get; set; }
    }

    /// <summary>
    /// The minimal organisation data: its cloud id, its signing key and its CRM code.
    /// </summary>
    public interface IOrganisationInfos
    {
        /// <summary>
        /// Identgifiant cloud de l'organisation
        /// </summary>
        Guid Id { get; set; }

        /// <summary>
        /// Identifiant métier du SiteManagement/Licence
        /// </summary>
        string SigningKey { get; set; }

        /// <summary>
        /// Code client du siteManagement pour Octave
        /// </summary>
        string CrmCode { get; set; }
    }

    /// <summary>
    /// A postal address of up to four lines. CountrySubdivision is used for the city.
    /// </summary>
    public interface IAddress
    {
        /// <summary>
        /// Première ligne d'adresse.
        /// </summary>
        string AddressLine1 { get; set; }

        /// <summary>
        /// Deuxième ligne d'adresse.
        /// </summary>
        string AddressLine2 { get; set; }

        /// <summary>
        /// Troisième ligne d'adresse.
        /// </summary>
        string AddressLine3 { get; set; }

        /// <summary>
        /// Quatrième ligne d'adresse.
        /// </summary>
        string AddressLine4 { get; set; }

        /// <summary>
        /// Ville.
        /// </summary>
        string CountrySubdivision { get; set; }

        /// <summary>
        /// Code postal.
        /// </summary>
        string PostalCode { get; set; }

        /// <summary>
        /// Pays.
        /// </summary>
        string Country { get; set; }
    }

    /// <summary>
    /// The payload used to create a company in the cloud. It has no Id, since the service assigns
    /// one.
    /// </summary>
    public interface ICreateCompany
    {
        /// <summary>
        /// Identifiant externe du dossier.
        /// </summary>
        string ExternalId { get; set; }

        /// <summary>
        /// Nom.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Numéro SIRET.
        /// </summary>
        string TaxNumber { get; set; }

        /// <summary>
        /// Code APE.
        /// </summary>
        string StandardIndustrialCode { get; set; }

        /// <summary>
        /// Numéro de téléphone.
        /// </summary>
        string ContactTelNo { get; set; }

        /// <summary>
        /// Email.
        /// </summary>
        string ContactEmail { get; set; }

        /// <summary>
        /// Adresse.
        /// </summary>
        IAddress Address { get; set; }
    }

    /// <summary>
    /// A cloud company as returned by the service, attached to OrganisationId. Its TaxNumber holds
    /// the SIRET.
    /// </summary>
    public interface ICompany
    {
        /// <summary>
        /// Identifiant Cloud de l'entreprise.
        /// </summary>
        Guid Id { get; set; }

        /// <summary>
        /// Identifiant de l'organisation parent.
        /// </summary>
        Guid OrganisationId { get; set; }

        /// <summary>
        /// Identifiant externe (code dossier).
        /// </summary>
        string ExternalId { get; set; }

        /// <summary>
        /// Nom.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Numéro SIRET.
        /// </summary>
        string TaxNumber { get; set; }

        /// <summary>
        /// Code NAF.
        /// </summary>
        string StandardIndustrialCode { get; set; }

        /// <summary>
        /// Numéro de téléphone.
        /// </summary>
        string ContactTelNo { get; set; }

        /// <summary>
        /// Email.
        /// </summary>
        string ContactEmail { get; set; }

        /// <summary>
        /// Adresse.
        /// </summary>
        IAddress Address { get; set; }

        /// <summary>
        /// Url logo
        /// </summary>
        string LogoUrl { get; set; }
    }

    /// <summary>
    /// Only the cloud id of a company.
    /// </summary>
    public interface ICompanyInfos
    {
        /// <summary>
        /// Identgifiant cloud de l'entreprise.
        /// </summary>
        Guid Id { get; set; }
    }

    /// <summary>
    /// The three possible outcomes of a captcha prompt. A cancel is kept apart from a failure.
    /// </summary>
    public enum CaptchaResultType
    {
        /// <summary>
        /// L'utilisateur a correctement résolu le captcha.
        /// </summary>
        Success,

        /// <summary>
        /// La résolution du captcha a échoué.
        /// </summary>
        Failure,

        /// <summary>
        /// L'utilisateur a annulé la résolution du captcha.
        /// </summary>
        UserCancel
    }

    /// <summary>
    /// Token is what gets submitted to Auth Service for a sign-in attempt. It has meaning only when
    /// ResultType is Success.
    /// </summary>
    public interface ICaptchaResult
    {
        /// <summary>
        /// Donnée de validation permettant de soumettre une tentative de connexion auprès d'Auth Service.
        /// </summary>
        string Token { get; }

        /// <summary>
        /// Résultat de la tentative d'acquisition du captcha.
        /// </summary>
        CaptchaResultType ResultType { get; }
    }
}
