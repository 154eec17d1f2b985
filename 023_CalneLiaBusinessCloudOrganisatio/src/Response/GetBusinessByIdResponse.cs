namespace CalneLia.BusinessCloud.Organisation.Response
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CalneLia.BusinessCloud.Organisation.Infrastructure;

    /// <summary>
    /// Response from retrieving a business by its id.
    /// </summary>
    public class GetBusinessByIdResponse
    {
        /// <summary>
        /// Gets the business id.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Gets the business name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the creation time.
        /// </summary>
        public DateTimeOffset CreatedAt { get; private set; }

        /// <summary>
        /// Gets who created this business.
        /// </summary>
        public string CreatedBy { get; private set; }

        /// <summary>
        /// Gets the time when the business was last updated.
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; private set; }

        /// <summary>
        /// Gets who last updated the business.
        /// </summary>
        public string UpdatedBy { get; private set; }

        /// <summary>
        /// Gets the deleted at UNUSED.
        /// </summary>
        public object DeletedAt { get; private set; }

        /// <summary>
        /// Gets the deleted by UNUSED.
        /// </summary>
        public object DeletedBy { get; private set; }

        /// <summary>
        /// Gets the id of the main account for this business.
        /// </summary>
        public Guid? AccountId { get; private set; }

        /// <summary>
        /// Gets the unique business id on the external platform it has been imported from, such as Sage One Accounts.
        /// Unused.
        /// </summary>
        public string ExternalId { get; private set; }

        /// <summary>
        /// Gets the external source the business was imported from. Unused for now.
        /// </summary>
        public string ExternalSource { get; private set; }

        /// <summary>
        /// Gets the business website.
        /// </summary>
        public string Website { get; private set; }

        /// <summary>
        /// Gets the business telephone.
        /// </summary>
        public string Telephone { get; private set; }

        /// <summary>
        /// Gets the tax number.
        /// </summary>
        public string TaxNumber { get; private set; }

        /// <summary>
        /// Gets the registration number.
        /// </summary>
        public string RegistrationNumber { get; private set; }

        /// <summary>
        /// Gets the business mobile number.
        /// </summary>
        public string Mobile { get; private set; }

        /// <summary>
        /// Gets any other additional information relevant about the business.
        /// </summary>
        public IDictionary<string, object> AdditionalProperties { get; private set; }

        /// <summary>
        /// Gets a list of key value pairs that store settings for the business.
        /// Theses settings can be used to store things like the user's chosen accounting year end format etc...
        /// </summary>
        internal ICollection<BusinessSettings4> BusinessSettings { get; private set; }

        /// <summary>
        /// Creates a new instance of <see cref="GetBusinessByIdResponse"/> from a 
        /// <see cref="V2GetBusinessByIdResponseModel"/>
        /// </summary>
        /// <param name="response">The web response.</param>
        /// <returns>A business.</returns>
        internal static GetBusinessByIdResponse From(V2GetBusinessByIdResponseModel response)
        {
            // Copies each field across from the service model. DeletedAt and DeletedBy are never
            // set here, so they stay null. AdditionalProperties and BusinessSettings are assigned
            // by reference rather than copied, so changes made through this object are seen by the
            // model and the other way round. A null response throws a NullReferenceException when
            // the first property is read.
            return new GetBusinessByIdResponse
            {
                Id = response.Id,
                Name = response.Name,
                CreatedAt = response.CreatedAt,
                CreatedBy = response.CreatedBy,
                UpdatedAt = response.UpdatedAt,
                UpdatedBy = response.UpdatedBy,
                AccountId = response.AccountId,
                ExternalId = response.ExternalId,
                ExternalSource = response.ExternalSource,
                Website = response.Website,
                Telephone = response.Telephone,
                TaxNumber = response.TaxNumber,
                RegistrationNumber = response.RegistrationNumber,
                Mobile = response.Mobile,
                AdditionalProperties = response.AdditionalProperties,
                BusinessSettings = response.BusinessSettings
            };
        }

        /// <summary>
        /// A public parameterless constructor lets the type be created outside this factory, for
        /// example by a serializer or a test. Properties left unset keep their default values.
        /// </summary>
        public GetBusinessByIdResponse()
        {
        }
    }
}
