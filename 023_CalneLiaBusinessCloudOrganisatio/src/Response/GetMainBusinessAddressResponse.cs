namespace CalneLia.BusinessCloud.Organisation.Response
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CalneLia.BusinessCloud.Organisation.Infrastructure;

    /// <summary>
    /// Response from retrieving the main address.
    /// </summary>
    public class GetMainBusinessAddressResponse
    {
        /// <summary>
        /// Gets the address id.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Gets the creation time.
        /// </summary>
        public DateTimeOffset CreatedAt { get; private set; }

        /// <summary>
        /// Gets who created this business address.
        /// </summary>
        public string CreatedBy { get; private set; }

        /// <summary>
        /// Gets the time when the business address was last updated.
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; private set; }

        /// <summary>
        /// Gets who last updated the business address.
        /// </summary>
        public string UpdatedBy { get; private set; }

        /// <summary>
        /// Gets the recipient postcode.
        /// </summary>
        public string PostCode { get; private set; }

        /// <summary>
        /// Gets the recipient state unused for US address.
        /// </summary>
        public string State { get; private set; }

        /// <summary>
        /// Gets delivery city. Required.
        /// If save the record to AL, message will be trimmed to 50.
        /// If save the record to SBC, message will be trimmed to 80.
        /// </summary>
        public string City { get; private set; }

        /// <summary>
        /// Gets country.
        /// </summary>
        public string Country { get; private set; }

        /// <summary>
        /// Gets county - used in UK, required for UK address.
        /// </summary>
        public string County { get; private set; }

        /// <summary>
        /// Gets address line 1 required for US address.
        /// If save the record to AL, message will be trimmed to 50.
        /// If save the record to SBC, message will be trimmed to 80.
        /// </summary>
        public string Line1 { get; private set; }

        /// <summary>
        /// Gets address line 2 optional for all addresses.
        /// If save the record to AL, message will be trimmed to 50.
        /// If save the record to SBC, message will be trimmed to 80.
        /// </summary>
        public string Line2 { get; private set; }

        /// <summary>
        /// Creates a new instance of <see cref="GetMainBusinessAddressResponse"/> from a 
        /// collection of <see cref="Anonymous34"/>
        /// </summary>
        /// <param name="response">The web response.</param>
        /// <returns>An address or null if we don't have a result.</returns>
        internal static GetMainBusinessAddressResponse From(ICollection<Anonymous34> response)
        {
            // Anything other than exactly one address gives null, so callers cannot tell an empty
            // result from an ambiguous one. A null collection throws here instead of returning
            // null.
            if (response.Count != 1)
            {
                // Returning null when the count is wrong is the documented result, so callers must
                // check for null before using the address.
                return null;
            }

            // First() is called again for every field. It reads the same single element each time,
            // because the count check above guarantees exactly one item.
            return new GetMainBusinessAddressResponse
            {
                Id = response.First().Id,
                CreatedAt = response.First().CreatedAt,
                CreatedBy = response.First().CreatedBy,
                UpdatedAt = response.First().UpdatedAt,
                UpdatedBy = response.First().UpdatedBy,
                PostCode = response.First().Postcode,
                State = response.First().State,
                City = response.First().City,
                Country = response.First().Country,
                County = response.First().County,
                Line1 = response.First().Line1,
                Line2 = response.First().Line2
            };
        }

        /// <summary>
        /// Public parameterless constructor, so the type can be built outside From. Unset
        /// properties keep their default values.
        /// </summary>
        public GetMainBusinessAddressResponse()
        {
        }
    }
}
