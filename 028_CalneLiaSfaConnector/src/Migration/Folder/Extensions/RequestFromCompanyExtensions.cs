/*
 * Builds a CreateClientRequest for the ERM client API from one migrated Company record. It draws
 * on lookup tables for address locales, a legal-form dictionary for the client subtype, and the
 * contacts service to vet the APE code. The request is first filled with identity, person or
 * business details and the main address. It is then corrected so that an inconsistent trade-ceased
 * date is dropped. Last, it is extended, in this order, with extra addresses and phone numbers
 * read from JSON columns, the main email, SIRET and RCS registration numbers, and at most one
 * industry code; blank company fields are left out rather than sent empty.
 */
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Erm.Requests;
using CalneLia.BusinessCloud.Erm.Responses.Extensions;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.BusinessCloud.Erm.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using AdditionalRegistrationNumberModel = CalneLia.BusinessCloud.Erm.Models.AdditionalRegistrationNumberModel;
using IndustryCodeModel = CalneLia.BusinessCloud.Erm.Models.IndustryCodeModel;
using CalneLia.SfaConnector.Models;
using Newtonsoft.Json;

namespace CalneLia.SfaConnector.Migration.Folder.Extensions
{
    /// <summary>
    /// Holds the single extension method. Being internal and static, it can only be reached inside
    /// this assembly and keeps no state between calls.
    /// </summary>
    internal static class RequestFromCompanyExtensions
    {
        /// <summary>
        /// Returns a new request on each call and changes only that request. The logger receives
        /// debug notes for data that gets dropped, and contactsService is queried at most once, for
        /// the APE check.
        /// </summary>
        public static CreateClientRequest ToCreateClientRequest(this Company company,
            MigrationLookups migrationLookups,
            ILogger<VelnoVel> logger,
            IContactsService contactsService)
        {
            // Resolves the address country. When AddressLocales has an entry keyed by
            // company.CountryCode, the result is that same code; when the lookup yields a null
            // Key, it falls back to "FR". This value feeds both the main address CountryCode and
            // its locale lookup.
            var countryCode =
                migrationLookups.AddressLocales.FirstOrDefault(x => x.Key == company.CountryCode).Key ?? "FR";
            // The subtype is chosen in order. LegalPerson "Personne physique" takes the personal
            // id; otherwise a non-empty LegalForm is looked up by exact, case-sensitive key in
            // SubtypeMapper.TranslationKeys, and anything else gets the unclassified id, so
            // "S.A.R.L." maps but "s.a.r.l." falls back. Person is filled only for "Personne
            // physique" and Business only for "Personne morale", so any other LegalPerson value,
            // null included, sends neither. Name parts fall back through FullName to the code in
            // brackets: code C42 with no names gives "(C42)". Dates that are null or fail
            // DateTime.TryParse become null instead of throwing.
            var request = new CreateClientRequest
                          {
                              Name = company.DossierName,
                              SubType = new LinkedModel
                                        {
                                            Id = company.LegalPerson == "Personne physique"
                                                ? "e09ab723-0ffc-a307-6695-98dd23c694cc" // Personal subycode
                                                : !string.IsNullOrEmpty(company.LegalForm) &&
                                                  SubtypeMapper.TranslationKeys.TryGetValue(company.LegalForm,
                                                      out var result)
                                                    ? result
                                                    : "b63bc1f8-e201-3b11-166e-f926763585b4", // Unclassified suybcode
                                        },
                              ClientCode = company.Code,
                              CountryCode = "FRA",
                              CountryOfRegistration = company.Country ?? "France",
                              LocaleCode = "fr-FR",
                              Website = company.Website,
                              Person = company.LegalPerson == "Personne physique"
                                  ? new PersonModel
                                    {
                                        Title = company.Title,
                                        FirstNames = company.FirstName ?? company.FullName ?? $"({company.Code})",
                                        LastNames  = company.LastName ?? company.FullName ?? $"({company.Code})",
                                        KnownAs    = company.FullName,
                                        DateOfBirth =
                                            DateTime.TryParse(company.DateOfBirth, out var dateOfBirth)
                                                ? (DateTimeOffset?)dateOfBirth
                                                : null,
                                    }
                                  : null,
                              Business = company.LegalPerson == "Personne morale"
                                  ? new BusinessModel
                                    {
                                        TradingName = company.Name,
                                        BusinessName = company.DossierName,
                                        RegisteredName = company.DossierName,
                                        DateOfRegistration =
                                            DateTime.TryParse(company.RegistrationDate,
                                                out var dateOfRegistration)
                                                ? (DateTimeOffset?)dateOfRegistration
                                                : null,
                                        DateTradingCeased =
                                            DateTime.TryParse(company.CeasedTradingDate,
                                                out var dateTradingCeased)
                                                ? (DateTimeOffset?)dateTradingCeased
                                                : null,
                                        DateTradingCommenced =
                                            DateTime.TryParse(company.BusinessStartDate,
                                                out var businessStartDate)
                                                ? (DateTimeOffset?)businessStartDate
                                                : null,
                                    }
                                  : null,
                              External = new ExternalModel
                                         {
                                             Id = company.IdEtablissement.ToString(),
                                             Source = "generation_experts",
                                         },
                              Addresses = new List<AddressModel>
                                          {
                                              new AddressModel // main adress
                                              {
                                                  // The main address is the list's first element and
                                                  // keeps that place because later addresses are
                                                  // appended after it. Its first line is assembled by
                                                  // GeErmAddressConverter from number, bister and
                                                  // street, and Province carries InseeCodeCommune. Its
                                                  // CountryCode and Locale both follow the resolved
                                                  // countryCode, while the client-level CountryCode
                                                  // "FRA" and LocaleCode "fr-FR" stay fixed whatever
                                                  // the address country is.
                                                  AddressTypes = new[]
                                                                 {
                                                                     new LinkedModel
                                                                     {
                                                                         // This fixed address-type id applies only to the
                                                                         // main address; extra addresses derive their type
                                                                         // from their name instead.
                                                                         Id =
                                                                             "bdb20625-53dd-82d6-aed1-8c89c8f25877",
                                                                     },
                                                                 },
                                                  AddressLine1 = GeErmAddressConverter.CalculateAddress(
                                                      company.AddressNumber, company.Bister, company.Adress1),
                                                  AddressLine2 = company.Adress2,
                                                  PostCode     = company.ZipCode,
                                                  City         = company.City,
                                                  Province     = company.InseeCodeCommune,
                                                  CountryCode  = countryCode,
                                                  Locale       = new LinkedModel
                                                                 {
                                                                     Id = migrationLookups.AddressLocales
                                                                                          .GetByCountryCodeOrDefault(
                                                                                              countryCode).Id
                                                                                          .ToString(),
                                                                 },
                                              },
                                          },
                          };

            #region CheckAndCorrectErrorsBeforeSending
            // The nested if has no braces, so the else-if below binds to the inner date check, and
            // both branches run only when Business exists, that is, for "Personne morale". A
            // ceased date is dropped when it comes before the commenced date, or when no commenced
            // date is present. The commenced date itself is never altered, and equal dates are
            // kept.
            if (request.Business is not null)
                if (request.Business.DateTradingCeased is not null &&
                    request.Business.DateTradingCommenced is not null &&
                    request.Business.DateTradingCeased < request.Business.DateTradingCommenced)
                {
                    logger.Debug(
                        "Removing Business.DateTradingCeased on CheckAndCorrectErrorsBeforeSending method because " +
                        "Business.DateTradingCommenced must be before Business.DateTradingCeased"
                    );
                    // Clearing the date instead of failing lets the client still be built, just
                    // without the inconsistent ceased date.
                    request.Business.DateTradingCeased = null;
                }
                else if (request.Business.DateTradingCeased is not null &&
                         request.Business.DateTradingCommenced is null)
                {
                    logger.Debug(
                        "Removing Business.DateTradingCeased on CheckAndCorrectErrorsBeforeSending method because " +
                        "Business.DateTradingCommenced must be specified when Business.DateTradingCeased is supplied"
                    );
                    // For example, a ceased date paired with an unparseable start date ends here,
                    // because TryParse left DateTradingCommenced null.
                    request.Business.DateTradingCeased = null;
                }
            #endregion

            #region Other Addresses
            // Extra addresses come from a JSON array stored on the company; an empty or
            // whitespace-only value skips this section.
            if (!string.IsNullOrWhiteSpace(company.OtherAddressesJson))
            {
                // Malformed JSON makes JsonConvert throw, and nothing here catches it, so building
                // the request fails for that company.
                var otherAddresses = JsonConvert.DeserializeObject<List<OtherAddress>>(company.OtherAddressesJson);

                // Each entry becomes an address whose type id comes from its Nom via
                // GetAddressTypeIdFromName, with Nom also kept as the address name. Country and
                // locale are always "FR" here, unlike the main address, which follows the company
                // country.
                var otherAddressesRequest = otherAddresses.Select(x => new AddressModel
                                                                        {
                                                                            AddressLine1 =
                                                                                GeErmAddressConverter
                                                                                   .CalculateAddress(x.Numero, x.Bister,
                                                                                        x.Adresse1),
                                                                            AddressLine2 = x.Adresse2,
                                                                            City = x.Ville,
                                                                            PostCode = x.CodePostal,
                                                                            AddressTypes = new[]
                                                                                           {
                                                                                               new LinkedModel
                                                                                               {
                                                                                                   Id = x.Nom
                                                                                                       .GetAddressTypeIdFromName(),
                                                                                               },
                                                                                           },
                                                                            CountryCode = "FR",
                                                                            Locale = new LinkedModel
                                                                                     {
                                                                                         Id =
                                                                                           migrationLookups.AddressLocales
                                                                                                .GetByCountryCodeOrDefault(
                                                                                                    "FR").Id
                                                                                                .ToString(),
                                                                                     },
                                                                            Name = x.Nom,
                                                                        })
                                                   .ToArray();
                // Concat builds a new list with the main address first and the extra addresses
                // after it, in JSON order.
                request.Addresses = request.Addresses.Concat(otherAddressesRequest).ToList();
            }
            #endregion

            #region PhoneNumbers
            // Phone numbers end up ordered as main phone, then the JSON extras, then the mobile.
            // Only the main phone has IsMainNumber set, and it is added only when Phone is
            // non-blank, so a company with only a mobile has no main number.
            if (!string.IsNullOrWhiteSpace(company.Phone))
            {
                // Primary Phone
                request.PhoneNumbers.Add(
                    new PhoneNumberModel
                    {
                        Number = company.Phone,
                        IsMainNumber = true,
                        PhoneNumberType = new LinkedModel
                        {
                            Id = "0e37a884-c843-eedd-6f27-402099064b33", // Main phone
                        },
                    });
            }


            // Extras take their type id from Nom via GetNumberTypeIdFromName, and Telephone is
            // copied as is, with no blank check.
            if (!string.IsNullOrWhiteSpace(company.OtherPhonesJson))
            {
                // Other phone numbers
                var otherTelephones = JsonConvert.DeserializeObject<List<OtherTelephone>>(company.OtherPhonesJson)
                                                 .Select(x => new PhoneNumberModel
                                                              {
                                                                  Number = x.Telephone,
                                                                  IsMainNumber = false,
                                                                  PhoneNumberType = new LinkedModel
                                                                                    {
                                                                                        Id = x.Nom.GetNumberTypeIdFromName(),
                                                                                    },
                                                              })
                                                 .ToArray();
                // Concat replaces PhoneNumbers with a new list, so the mobile Add below lands on
                // that new list, after the extras.
                request.PhoneNumbers = request.PhoneNumbers.Concat(otherTelephones).ToList();
            }

            if (!string.IsNullOrWhiteSpace(company.CellPhone))
            {
                // Mobile phone
                request.PhoneNumbers.Add(
                    new PhoneNumberModel
                    {
                        Number = company.CellPhone,
                        IsMainNumber = false,
                        PhoneNumberType = new LinkedModel
                        {
                            Id = "7b54beb0-a25a-4ac8-189f-081be47f9914", // Mobile (SFA Code : Mobile1)
                        },
                    });
            }
            #endregion

            #region EmailAddresses
            // Only the single company Email is sent, flagged as main; a blank value leaves
            // EmailAddresses untouched.
            if (!string.IsNullOrWhiteSpace(company.Email))
            {
                request.EmailAddresses.Add(new EmailAddressModel
                                           {
                                               EmailAddress = company.Email,
                                               IsMainEmail = true,
                                               EmailType = new LinkedModel
                                               {
                                                   Id = "1316c18b-a865-fd91-c16e-aab0e7c9fd87", // Email (SFA Code : Email1)
                                               }
                                           });
            }
            #endregion

            #region AdditionalRegistrationNumbers
            // A SIRET is sent only when GeErmSiretConverter accepts it, and the value it outputs
            // in siret is then used rather than the raw company.Siret.
            if (GeErmSiretConverter.TryGetValidSiret(company.Siret, out var siret))
            {
                // The type id is looked up by name. If it comes back null or empty, the number is
                // skipped without any log instead of being sent with no type.
                var siretTypeId = "Siret".AdditionalRegistrationNumbersTypeIdFromName();
                if (!string.IsNullOrEmpty(siretTypeId))
                    request.AdditionalRegistrationNumbers.Add(new AdditionalRegistrationNumberModel
                    {
                        RegistrationNumber = siret, // SIRET champ Requêtage
                        RegistrationNumberType = new LinkedModel
                        {
                            Id = siretTypeId, // SIRET
                        },
                    });
            }

            // Unlike SIRET, the RCS number gets no check beyond whitespace and is sent verbatim.
            if (!string.IsNullOrWhiteSpace(company.RCSNumber))
            {
                var rscTypeId = "RCS".AdditionalRegistrationNumbersTypeIdFromName();
                if (!string.IsNullOrEmpty(rscTypeId))
                    request.AdditionalRegistrationNumbers.Add(new AdditionalRegistrationNumberModel
                    {
                        RegistrationNumber = company.RCSNumber, // RCS Number champ Requêtage
                        RegistrationNumberType = new LinkedModel
                        {
                            Id = rscTypeId, // RCS
                        },
                    });
            }
            #endregion

            #region IndustryCodes
            // The section opens when either Activity or Ape is non-blank, but only Ape is ever
            // sent. With Activity set and Ape blank, the lookup below still runs with that blank
            // Ape.
            if (!string.IsNullOrWhiteSpace(company.Activity) || !string.IsNullOrWhiteSpace(company.Ape))
            {
                // Ape is accepted only when the contacts service returns exactly one activity for
                // it. Zero or several matches drop the code and log the reason, so at most one
                // industry code is added.
                if (contactsService.GetActivitiesByIndustryCode(company.Ape).Count() == 1)
                    request.IndustryCodes.Add(new IndustryCodeModel
                                              {
                                                  IndustryCode = company.Ape, // Code ape champ Requêtage
                                              });
                else
                    logger.Debug("IndustryCode not taken into account because "
                        +
                        $"{company.Ape} is not a valid code");
            }
            #endregion

            return request;
        }
    }
}
