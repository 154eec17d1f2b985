/*
 * Maps a company role and its CompanyPerson into ERM request models: a client, addresses, an
 * email, phone numbers, and SIRET and RCS registration numbers. Every mapper returns null instead
 * of an empty model when the role, its CompanyPerson or the fields it needs are missing, so
 * callers must handle null for each piece. The trading, billing and registered addresses and the
 * work phone come from JSON arrays stored on CompanyPerson. Each of these mappers picks the first
 * entry whose Nom equals the name looked up for a fixed type id, then sets that same id as the
 * type on the result. Address country and locale are resolved through
 * MigrationLookups.AddressLocales, which is dereferenced without a null check.
 */
using System;
using System.Diagnostics;
using System.Linq;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Responses.Extensions;
using CalneLia.Core.Extensions;
using CalneLia.Core.Model.Contact;
using CalneLia.SfaConnector.Migration;
using CalneLia.SfaConnector.Migration.Folder.Extensions;

namespace CalneLia.SfaConnector.FolderManagement.Extensions
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these extension methods instead of into
    /// them.
    /// </summary>
    [DebuggerStepThrough]
    internal static class CompanyRoleExtensions
    {
        /// <summary>
        /// Builds the main address from the flat address fields on CompanyPerson, with a fixed
        /// address type id. It returns null when there is no CompanyPerson or when IsAllNullOrEmpty
        /// reports all eight fields as blank. Because CountryCode and InseeCodeCommune are among
        /// those fields, a person with only a country still produces a model.
        /// </summary>
        public static AddressModel ToAddressModel(this ICompanyRole companyRole, MigrationLookups migrationLookups)
        {
            if (companyRole?.CompanyPerson == null)
            {
                return null;
            }

            if (
                StringExtensions.IsAllNullOrEmpty(companyRole.CompanyPerson.AddressNumber, companyRole.CompanyPerson.Bister, companyRole.CompanyPerson.Address1, companyRole.CompanyPerson.Address2, companyRole.CompanyPerson.ZipCode, companyRole.CompanyPerson.City, companyRole.CompanyPerson.InseeCodeCommune, companyRole.CompanyPerson.CountryCode))
            {
                return null;
            }

            // Default to France when the country code is unknown
            var defaultCountryCode = migrationLookups.AddressLocales.FirstOrDefault(x => x.Key == companyRole?.CompanyPerson?.CountryCode).Key ?? "FR";
            // CountryCode is the Key of the first AddressLocales entry whose Key equals
            // CompanyPerson.CountryCode, or FR when that Key comes back null. For example,
            // CountryCode 'BE' with a 'BE' entry gives 'BE'. The Locale id comes from
            // GetByCountryCodeOrDefault with that same resolved code. Province is filled from
            // InseeCodeCommune, and AddressLine1 is built by CalculateAddress from AddressNumber,
            // Bister and Address1.
            return new AddressModel()
                   {
                       AddressTypes = new[] { new LinkedModel { Id = "bdb20625-53dd-82d6-aed1-8c89c8f25877" } },
                       AddressLine1 = GeErmAddressConverter.CalculateAddress(companyRole?.CompanyPerson?.AddressNumber, companyRole?.CompanyPerson?.Bister, companyRole?.CompanyPerson?.Address1),
                       AddressLine2 = companyRole?.CompanyPerson?.Address2,
                       PostCode = companyRole?.CompanyPerson?.ZipCode,
                       City = companyRole?.CompanyPerson?.City,
                       Province = companyRole?.CompanyPerson?.InseeCodeCommune,
                       CountryCode = defaultCountryCode,
                       Locale = new LinkedModel() { Id = migrationLookups.AddressLocales.GetByCountryCodeOrDefault(defaultCountryCode).Id.ToString() }
                   };


        }

        /// <summary>
        /// Returns a main email model that carries CompanyPerson.Email with a fixed email type id.
        /// It returns null when there is no CompanyPerson or the email is null or empty.
        /// string.IsNullOrEmpty does not treat a whitespace-only email as blank, so such an email
        /// is passed through.
        /// </summary>
        public static EmailAddressModel ToEmailAddressModel(this ICompanyRole companyRole)
        {
            if (companyRole?.CompanyPerson == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(companyRole?.CompanyPerson?.Email))
            {
                return null;
            }

            return new EmailAddressModel
                   {
                       EmailType = new LinkedModel { Id = "1316c18b-a865-fd91-c16e-aab0e7c9fd87" },
                       EmailAddress = companyRole?.CompanyPerson?.Email,
                       IsMainEmail = true,
                   };
        }

        /// <summary>
        /// Maps Phone1 to the main phone number with a fixed type id. It returns null when there is
        /// no CompanyPerson or Phone1 is null or empty.
        /// </summary>
        public static PhoneNumberModel ToPhoneNumberModel(this ICompanyRole companyRole)
        {
            if (companyRole?.CompanyPerson == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(companyRole?.CompanyPerson?.Phone1))
            {
                return null;
            }

            return new PhoneNumberModel
                   {
                       PhoneNumberType = new LinkedModel { Id = "0e37a884-c843-eedd-6f27-402099064b33" },
                       Number = companyRole?.CompanyPerson?.Phone1,
                       IsMainNumber = true,
                   };
        }

        /// <summary>
        /// Maps Phone2 to a secondary number with its own fixed type id. It is not marked main, so
        /// among these mappers only the Phone1 result has IsMainNumber set to true.
        /// </summary>
        public static PhoneNumberModel ToCellPhoneNumberModel(this ICompanyRole companyRole)
        {
            if (companyRole?.CompanyPerson == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(companyRole?.CompanyPerson?.Phone2))
            {
                return null;
            }

            return new PhoneNumberModel
                   {
                       PhoneNumberType = new LinkedModel { Id = "7b54beb0-a25a-4ac8-189f-081be47f9914" },
                       Number = companyRole?.CompanyPerson.Phone2,
                       IsMainNumber = false,
                   };
        }

        /// <summary>
        /// Reads the work number from OtherPhonesJson, a JSON array of OtherTelephone entries,
        /// instead of from a dedicated field. It returns null when there is no CompanyPerson, the
        /// JSON is null or empty, no entry matches, or the matched entry has an empty Telephone.
        /// </summary>
        public static PhoneNumberModel ToWorkPhoneNumberModel(this ICompanyRole companyRole)
        {
            if (companyRole?.CompanyPerson == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(companyRole?.CompanyPerson?.OtherPhonesJson))
            {
                return null;
            }

            // Newtonsoft returns null for the JSON literal null, and the ?. below turns that into
            // a null match. Malformed JSON makes DeserializeObject throw, and nothing here catches
            // it.
            var otherPhones = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<CalneLia.SfaConnector.Models.OtherTelephone>>(companyRole?.CompanyPerson?.OtherPhonesJson);
            // Nom is compared with the name GetNumberTypeName returns for the same id that is set
            // as PhoneNumberType below, so the two id strings must change together. When several
            // entries match, only the first is used.
            var tel = otherPhones?.Where(tel => tel.Nom == ModelsExtensions.GetNumberTypeName("218dddb0-8aea-3feb-17cc-1363bf7de8a0")).FirstOrDefault();

            if (tel == null || string.IsNullOrEmpty(tel.Telephone))
            {
                return null;
            }

            return new PhoneNumberModel
            {
                PhoneNumberType = new LinkedModel { Id = "218dddb0-8aea-3feb-17cc-1363bf7de8a0" },
                Number = tel.Telephone,
                IsMainNumber = false,
            };
        }

        /// <summary>
        /// Produces a SIRET registration number only when GeErmSiretConverter.TryGetValidSiret
        /// accepts CompanyPerson.Siret, and returns null otherwise. The number stored is the Siret
        /// property as read, marked NotVerified.
        /// </summary>
        public static RegistrationNumberModel ToSiretRegistrationNumberModel(this ICompanyRole companyRole)
        {
            if (GeErmSiretConverter.TryGetValidSiret(companyRole?.CompanyPerson?.Siret, out var validSiret))
            {
                // The type's ValidationRegEx accepts either an empty string or exactly 14 digits.
                // '12345678901234' matches it, while a 13-digit value or one containing spaces
                // does not.
                return new RegistrationNumberModel
                       {
                           RegistrationNumberType = new RegistrationNumberType()
                                                    {
                                                        Id = new Guid("02fdb001-877f-f964-c069-506b8de8bf2e"),
                                                        Name = "Siret",
                                                        IsMainRegistrationNumberType = false,
                                                        ValidationRegEx = @"^$|^[0-9]{14}$",
                                                        IsReferenceNumber = false,
                                                        UiHints = string.Empty,
                                                    },
                           Verified = RegistrationNumberVerification.NotVerified,
                           RegistrationNumber = companyRole?.CompanyPerson?.Siret,
                       };
            }

            return null;
        }

        /// <summary>
        /// Produces an RCS registration number whenever RCSNumber on the role itself, not on
        /// CompanyPerson, is non-empty. No format is checked here and the type's ValidationRegEx is
        /// an empty string, so the text is carried over as-is, marked NotVerified.
        /// </summary>
        public static RegistrationNumberModel ToRcsRegistrationNumberModel(this ICompanyRole companyRole)
        {
            if (!string.IsNullOrEmpty(companyRole?.RCSNumber))
            {
                return new RegistrationNumberModel
                {
                    RegistrationNumberType = new RegistrationNumberType()
                    {
                        Id = new Guid("93617929-f335-30ae-5cf1-4fa9d7113800"),
                        Name = "RCS",
                        IsMainRegistrationNumberType = false,
                        ValidationRegEx = "",
                        IsReferenceNumber = false,
                        UiHints = string.Empty,
                    },
                    Verified = RegistrationNumberVerification.NotVerified,
                    RegistrationNumber = companyRole?.RCSNumber,
                };
            }

            return null;
        }

        /// <summary>
        /// Finds the trading address in OtherAddressesJson by the name GetAddressTypeName gives for
        /// its fixed type id, then builds the model through GetAddressFromOtherAddress with that
        /// same id. It returns null for a missing CompanyPerson, empty JSON, the JSON literal null,
        /// or no matching entry. Malformed JSON throws from DeserializeObject.
        /// </summary>
        public static AddressModel ToTradingAddressModel(this ICompanyRole companyRole, MigrationLookups migrationLookups)
        {
            if (companyRole?.CompanyPerson == null)
            {
                return null;
            }


            if (string.IsNullOrEmpty(companyRole?.CompanyPerson?.OtherAddressesJson))
            {
                return null;
            }

            var otherAddresses = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<CalneLia.SfaConnector.Models.OtherAddress>>(companyRole?.CompanyPerson?.OtherAddressesJson);
            // FirstOrDefault keeps the first entry with a matching Nom when the array lists the
            // same type more than once.
            var add = otherAddresses?.Where(add => add.Nom == ModelsExtensions.GetAddressTypeName("bf1e8b5c-c3a0-a926-87cc-bfbf31a25912")).FirstOrDefault();

            if (add == null)
            {
                return null;
            }

            return GetAddressFromOtherAddress(companyRole, migrationLookups, add, "bf1e8b5c-c3a0-a926-87cc-bfbf31a25912");
        }

        /// <summary>
        /// Shared by the trading, billing and registered mappers. It returns null when the six
        /// street, postcode and city fields of the chosen entry are all blank. Unlike
        /// ToAddressModel, it takes country and locale from the company person's main CountryCode,
        /// not from the entry, and leaves Province unset. A billing entry is therefore given the
        /// main address's country.
        /// </summary>
        private static AddressModel GetAddressFromOtherAddress(ICompanyRole companyRole, MigrationLookups migrationLookups, CalneLia.SfaConnector.Models.OtherAddress address, string addressTypeId)
        {
            if (StringExtensions.IsAllNullOrEmpty(address.Numero, address.Bister, address.Adresse1, address.Adresse2, address.CodePostal, address.Ville))
            {
                return null;
            }

            // Default to France when the country code is unknown
            var defaultCountryCode = migrationLookups.AddressLocales.FirstOrDefault(x => x.Key == companyRole?.CompanyPerson?.CountryCode).Key ?? "FR";
            // AddressTypes carries the id passed in by the caller, which is the same id the caller
            // used to match Nom.
            return new AddressModel()
                   {
                       AddressTypes = new[] { new LinkedModel { Id = addressTypeId } },
                       AddressLine1 = GeErmAddressConverter.CalculateAddress(address.Numero, address.Bister, address.Adresse1),
                       AddressLine2 = address.Adresse2,
                       PostCode = address.CodePostal,
                       City = address.Ville,
                       CountryCode = defaultCountryCode,
                       Locale = new LinkedModel() { Id = migrationLookups.AddressLocales.GetByCountryCodeOrDefault(defaultCountryCode).Id.ToString() }
                   };


        }

        /// <summary>
        /// Follows the same steps as ToTradingAddressModel with the billing type id. The JSON is
        /// deserialized again on each call, so mapping all three address kinds parses it three
        /// times.
        /// </summary>
        public static AddressModel ToBillingAddressModel(this ICompanyRole companyRole, MigrationLookups migrationLookups)
        {
            if (companyRole?.CompanyPerson == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(companyRole?.CompanyPerson?.OtherAddressesJson))
            {
                return null;
            }

            var otherAddresses = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<CalneLia.SfaConnector.Models.OtherAddress>>(companyRole?.CompanyPerson?.OtherAddressesJson);
            var add = otherAddresses?.Where(add => add.Nom == ModelsExtensions.GetAddressTypeName("dc214429-c215-40b2-d3fe-3056174478ab")).FirstOrDefault();

            if (add == null)
            {
                return null;
            }

            return GetAddressFromOtherAddress(companyRole, migrationLookups, add, "dc214429-c215-40b2-d3fe-3056174478ab");
        }

        /// <summary>
        /// Follows the same steps for the registered address type id. The id passed to
        /// GetAddressFromOtherAddress must stay equal to the one used in the Nom lookup above;
        /// otherwise the result would carry a different type than the entry it was read from.
        /// </summary>
        public static AddressModel ToRegisteredAddressModel(this ICompanyRole companyRole, MigrationLookups migrationLookups)
        {
            if (companyRole?.CompanyPerson == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(companyRole?.CompanyPerson?.OtherAddressesJson))
            {
                return null;
            }

            var otherAddresses = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<CalneLia.SfaConnector.Models.OtherAddress>>(companyRole?.CompanyPerson?.OtherAddressesJson);
            var add = otherAddresses?.Where(add => add.Nom == ModelsExtensions.GetAddressTypeName("a5f5bc4c-df8b-20a2-902f-2d3c2dbef897")).FirstOrDefault();

            if (add == null)
            {
                return null;
            }

            return GetAddressFromOtherAddress(companyRole, migrationLookups, add, "a5f5bc4c-df8b-20a2-902f-2d3c2dbef897");
        }

        /// <summary>
        /// Only a null role gives null. A null CompanyPerson still yields a client with this code,
        /// the fixed FRA country code and fr-FR locale code, CountryOfRegistration 'France', and
        /// neither Person nor Business.
        /// </summary>
        public static ClientModel ToClientModel(this ICompanyRole companyRole)
        {
            if (companyRole == null)
            {
                return null;
            }

            // Person is built only when LegalPerson is exactly 'Personne physique', and Business
            // only when it is 'Personne morale'. Any other value, null included, leaves both null.
            // Name parts fall back to FullName, then to the code in parentheses: with Code 'C42'
            // and no FirstName, LastName or FullName, both names become '(C42)'. The ?? operator
            // skips only null, so an empty FirstName stays empty.
            var client = new ClientModel()
                          {
                              Name = companyRole.CompanyPerson?.DossierName,
                              ClientCode = companyRole.Code,
                              CountryCode = "FRA",
                              CountryOfRegistration = companyRole.CompanyPerson?.Country ?? "France",
                              LocaleCode = "fr-FR",
                              Website = companyRole.CompanyPerson?.WebSite,
                              Person = companyRole.CompanyPerson?.LegalPerson == "Personne physique" ? new PersonModel()
                                                                                                                                                                                      {
                                                                                                                                                                                        Title = companyRole.CompanyPerson?.Title,
                                                                                                                                                                                        FirstNames = companyRole.CompanyPerson?.FirstName ?? companyRole.CompanyPerson?.FullName ?? $"({companyRole.Code})",
                                                                                                                                                                                        LastNames = companyRole.CompanyPerson?.LastName ?? companyRole.CompanyPerson?.FullName ?? $"({companyRole.Code})",
                                                                                                                                                                                        KnownAs = companyRole.CompanyPerson?.FullName,
                                                                                                                                                                                        DateOfBirth = DateTime.TryParse(companyRole.CompanyPerson?.DateOfBirth, out var dateOfBirth) ? dateOfBirth : (DateTime? )null
                                                                                                                                                                                      }
                                                                                                                                                                                    : null,
                              Business = companyRole.CompanyPerson?.LegalPerson == "Personne morale" ? new BusinessModel
                                                                                                                                                                                    {
                                                                                                                                                                                      TradingName = companyRole.CompanyPerson?.Name,
                                                                                                                                                                                      BusinessName = companyRole.CompanyPerson?.DossierName,
                                                                                                                                                                                      RegisteredName = companyRole.CompanyPerson?.DossierName,
                                                                                                                                                                                      DateOfRegistration = DateTime.TryParse(companyRole.RegistrationDate, out var registrationDate) ? registrationDate : (DateTime?)null,
                                                                                                                                                                                      DateTradingCeased = DateTime.TryParse(companyRole.CeasedTradingDate, out var ceasedTradingDate) ? ceasedTradingDate : (DateTime?)null,
                                                                                                                                                                                      DateTradingCommenced = DateTime.TryParse(companyRole.BusinessStartDate, out var tradingCommenced) ? tradingCommenced : (DateTime?)null
                                                                                                                                                                                    }
                                                                                                                                                                                  : null,
                              OrgServiceBusinessId = companyRole.OrgServiceBusinessId == Guid.Empty ? null : companyRole.OrgServiceBusinessId,
                          };

            // Each date string was read with DateTime.TryParse under the current culture, so an
            // unparsable or missing date leaves that field null instead of throwing. An
            // OrgServiceBusinessId equal to Guid.Empty was turned into null.
            return client;
        }
    }
}
