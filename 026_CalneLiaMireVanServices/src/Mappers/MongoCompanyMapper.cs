/*
 * Converts company roles from the contact model into flat Company records, in one direction only.
 * The constructor builds an AutoMapper configuration and keeps the resulting mapper in a private
 * property, which the two forward Map overloads use for single items and for lists. Most Company
 * fields are copied from the role's CompanyPerson, while code, group, logical path and the
 * archived flag are derived from the backslash-separated ExternalId. The reverse overloads throw
 * NotSupportedException, so callers can only go from ICompanyRole to Company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services.Mappers
{
    public class MongoCompanyMapper : IMapper<ICompanyRole, Company>
    {
        public MongoCompanyMapper()
        {
            // Group and LogicalPath both drop the first character of ExternalId. For "\grp\ABC"
            // the last backslash is at index 4, so Group is Substring(1, 3) = "grp" and
            // LogicalPath is "grp\ABC". Math.Max keeps the Group length from going negative. When
            // the only backslash is at index 0 or 1, the length clamps to 0 and Group is empty.
            var mapconfig = new MapperConfiguration(cfg =>
            {
                // Null source collections stay null in the result instead of becoming empty
                // collections.
                cfg.AllowNullCollections = true;
                // MemberList.None turns off AutoMapper's unmapped-member validation, so Company
                // fields not listed here raise no configuration error. Code is the text after the
                // last backslash of ExternalId, so "\grp\ABC" gives "ABC". A null, empty or
                // backslash-free ExternalId gives an empty string. Archived is 1 when ExternalId
                // contains the segment "\dosinact\" and 0 otherwise. Type is always the constant
                // "Production" and Entrepreneur is never set. Phone1 and Phone2 feed Phone and
                // CellPhone. Contact receives the whole role as its source.
                cfg.CreateMap<ICompanyRole, Company>(MemberList.None)
                    .ForMember(dest => dest.Code, opt => opt
                        .MapFrom(src => (src.ExternalId == null || src.ExternalId.Length == 0) || !src.ExternalId.Contains('\\')
                            ? string.Empty
                            : src.ExternalId.Substring((src.ExternalId.LastIndexOf('\\')) + 1)))
                    .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.CompanyPerson.Name))
                    .ForMember(dest => dest.DossierName,
                        opt => opt.MapFrom(src => src.CompanyPerson.DossierName))
                    .ForMember(dest => dest.FullName, opt => opt.MapFrom(src => src.CompanyPerson.FullName))
                    .ForMember(dest => dest.FirstName, opt => opt.MapFrom(src => src.CompanyPerson.FirstName))
                    .ForMember(dest => dest.LastName, opt => opt.MapFrom(src => src.CompanyPerson.LastName))
                    .ForMember(dest => dest.Type, opt => opt.MapFrom(src => "Production"))
                    .ForMember(dest => dest.LegalForm, opt => opt.MapFrom(src => src.CompanyPerson.LegalForm))
                    .ForMember(dest => dest.Email, opt => opt.MapFrom(src => src.CompanyPerson.Email))
                    .ForMember(dest => dest.OtherEmail, opt => opt.MapFrom(src => src.CompanyPerson.OtherEmail))
                    .ForMember(dest => dest.Fax, opt => opt.MapFrom(src => src.CompanyPerson.Fax))
                    .ForMember(dest => dest.Phone, opt => opt.MapFrom(src => src.CompanyPerson.Phone1))
                    .ForMember(dest => dest.CellPhone, opt => opt.MapFrom(src => src.CompanyPerson.Phone2))
                    .ForMember(dest => dest.Entrepreneur, opt => opt.Ignore())
                    .ForMember(dest => dest.Archived, opt => opt.MapFrom(src => src.ExternalId.Contains("\\dosinact\\") ? 1 : 0))
                    .ForMember(dest => dest.Siret, opt => opt.MapFrom(src => src.CompanyPerson.Siret))
                    .ForMember(dest => dest.RCSNumber, opt => opt.MapFrom(src => src.RCSNumber))
                    .ForMember(dest => dest.Siren, opt => opt.MapFrom(src => src.CompanyPerson.Siren))
                    .ForMember(dest => dest.CloudConnectorId, opt => opt.MapFrom(src => src.CloudConnectorId))
                    .ForMember(dest => dest.IdEtablissement, opt => opt.MapFrom(src => src.InstitutionId))
                    .ForMember(dest => dest.Ape, opt => opt.MapFrom(src => src.CompanyPerson.Ape))
                    .ForMember(dest => dest.Activity, opt => opt.MapFrom(src => src.CompanyPerson.Activity))
                    .ForMember(dest => dest.Group,
                        opt => opt.MapFrom(src => (src.ExternalId == null || src.ExternalId.Length == 0) || !src.ExternalId.Contains('\\')
                            ? string.Empty
                            : src.ExternalId.Substring(1, Math.Max(0, src.ExternalId.LastIndexOf('\\') - 1))))
                    .ForMember(dest => dest.LogicalPath,
                        opt => opt.MapFrom(src => src.ExternalId == null || src.ExternalId.Length == 0
                            ? string.Empty
                            : src.ExternalId.Substring(1)))
                    .ForMember(dest => dest.Adress1, opt => opt.MapFrom(src => src.CompanyPerson.Address1))
                    .ForMember(dest => dest.Adress2, opt => opt.MapFrom(src => src.CompanyPerson.Address2))
                    .ForMember(dest => dest.AddressNumber, opt => opt.MapFrom(src => src.CompanyPerson.AddressNumber))
                    .ForMember(dest => dest.ZipCode, opt => opt.MapFrom(src => src.CompanyPerson.ZipCode))
                    .ForMember(dest => dest.InseeCodeCommune,
                        opt => opt.MapFrom(src => src.CompanyPerson.InseeCodeCommune))
                    .ForMember(dest => dest.City, opt => opt.MapFrom(src => src.CompanyPerson.City))
                    .ForMember(dest => dest.CountryCode, opt => opt.MapFrom(src => src.CompanyPerson.CountryCode))
                    .ForMember(dest => dest.Country, opt => opt.MapFrom(src => src.CompanyPerson.Country))
                    .ForMember(dest => dest.Website, opt => opt.MapFrom(src => src.CompanyPerson.WebSite))
                    .ForMember(dest => dest.LegalPerson, opt => opt.MapFrom(src => src.CompanyPerson.LegalPerson))
                    .ForMember(dest => dest.Title, opt => opt.MapFrom(src => src.CompanyPerson.Title))
                    .ForMember(dest => dest.DateOfBirth, opt => opt.MapFrom(src => src.CompanyPerson.DateOfBirth))
                    .ForMember(dest => dest.RegistrationDate, opt => opt.MapFrom(src => src.RegistrationDate))
                    .ForMember(dest => dest.CreationDate, opt => opt.MapFrom(src => src.CreatedDate))
                    .ForMember(dest => dest.CeasedTradingDate, opt => opt.MapFrom(src => src.CeasedTradingDate))
                    .ForMember(dest => dest.ErmId, opt => opt.MapFrom(src => src.ErmId))
                    .ForMember(dest => dest.OtherAddressesJson, opt => opt.MapFrom(src => src.CompanyPerson.OtherAddressesJson))
                    .ForMember(dest => dest.OtherEmailsJson, opt => opt.MapFrom(src => src.CompanyPerson.OtherEmailsJson))
                    .ForMember(dest => dest.OtherPhonesJson, opt => opt.MapFrom(src => src.CompanyPerson.OtherPhonesJson))
                    .ForMember(dest => dest.OrgServiceBusinessId, opt => opt.MapFrom(src => src.OrgServiceBusinessId))
                    .ForMember(dest => dest.Bister, opt=>opt.MapFrom(src=>src.CompanyPerson.Bister))
                    .ForMember(dest => dest.BusinessStartDate, opt=>opt.MapFrom(src=>src.BusinessStartDate))
                    .ForMember(dest => dest.Contact, opt => opt.MapFrom(src => src));
            });
            // The configured mapper is stored so every Map call on this instance reuses the same
            // configuration instead of rebuilding it.
            Mapper = mapconfig.CreateMapper();
        }

        /// <summary>
        /// Set only in the constructor and shared by both forward Map overloads.
        /// </summary>
        private IMapper Mapper { get; }

        public Company Map(ICompanyRole entity)
        {
            // A null role returns null without calling AutoMapper.
            return entity == null ? null : Mapper.Map<Company>(entity);
        }

        public List<Company> Map(List<ICompanyRole> entities)
        {
            // A null list returns null; otherwise AutoMapper applies the ICompanyRole-to-Company
            // map to each element.
            return entities == null ? null : Mapper.Map<List<Company>>(entities);
        }

        public ICompanyRole Map(Company entity)
        {
            // No Company-to-ICompanyRole map is configured, so this overload always throws,
            // whatever the argument, including null.
            throw new NotSupportedException(
                $"Mapping from {typeof(Company)} to {typeof(ICompanyRole)} not supported");
        }

        public List<ICompanyRole> Map(List<Company> entities)
        {
            // The list form of the reverse direction always throws as well.
            throw new NotSupportedException(
                $"Mapping from {typeof(List<Company>)} to {typeof(List<ICompanyRole>)} not supported");
        }
    }
}
