/*
 * Plain data carriers for the authentication service. One describes a company to register, with
 * its identifiers, tax and industry codes, contact details and a postal address. The other is an
 * exception that reports a failed call to that service, with an optional underlying cause. The
 * classes hold no logic and only implement the Core interfaces, so callers can work against those.
 */
using System;
using CalneLia.Core.Models.Auth;

namespace CalneLia.AuthService.Models.Auth
{
    /// <summary>A company to register with the authentication service.</summary>
    public class CreateCompany : ICreateCompany
    {
        public string ExternalId { get; set; }
        public string Name { get; set; }
        public string TaxNumber { get; set; }
        public string StandardIndustrialCode { get; set; }
        public string ContactTelNo { get; set; }
        public string ContactEmail { get; set; }
        public IAddress Address { get; set; }
    }

    public class Address : IAddress
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string CountrySubdivision { get; set; }
        public string PostalCode { get; set; }
        /// <summary>ISO 3166-1 alpha-3 code.</summary>
        public string Country { get; set; }
    }
}

namespace CalneLia.Core.Exceptions.AuthService
{
    /// <summary>A call to the authentication service that failed.</summary>
    public class AuthServiceException : Exception
    {
        public AuthServiceException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
