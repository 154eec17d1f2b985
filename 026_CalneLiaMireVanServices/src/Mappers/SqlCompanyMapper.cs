/*
 * Converts rows of the viewDossiersEdmx01 view into Models.Company objects and back, using one
 * AutoMapper configuration built in the constructor. The constructor registers the view-to-Company
 * map with explicit member pairings, plus its reverse, and then compiles it into the Mapper
 * property. The four Map overloads cover single objects and lists in both directions, and each one
 * returns null for null input before it reaches AutoMapper. GetInternalMapper hands out that same
 * compiled mapper, so code outside this class uses exactly these maps.
 */
using AutoMapper;
using CalneLia.MireVan.Services.Entities;
using System.Collections.Generic;

namespace CalneLia.MireVan.Services.Mappers
{
    /// <summary>
    /// Implements the project's two-type IMapper contract for this view and model pair; all four
    /// conversions share one AutoMapper instance, so they stay consistent with each other.
    /// </summary>
    public class SqlCompanyMapper : IMapper<viewDossiersEdmx01, Models.Company>
    {
        #region Properties

        /// <summary>
        /// Set once at the end of the constructor and never replaced, so every call on this
        /// instance reuses the same compiled maps.
        /// </summary>
        private AutoMapper.IMapper Mapper { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Each new SqlCompanyMapper builds and compiles its own MapperConfiguration, so creating
        /// one does more work than the Map calls that follow.
        /// </summary>
        public SqlCompanyMapper()
        {
            // Only two type maps are registered here, view to Company and its reverse; asking the
            // resulting mapper for any other pair throws at runtime instead of mapping.
            var configMapper = new MapperConfiguration(cfg =>
            {
                // Makes a null collection member map to null rather than to an empty collection.
                // The list overloads below already check for a null list themselves, so this
                // setting matters for collection members inside the objects.
                cfg.AllowNullCollections = true;

                // MemberList.None stops configuration validation from requiring every member to be
                // covered, so Company members not listed here are not reported as errors;
                // AutoMapper still fills any of them that match a source member by name. Each
                // ForMember pairs a Company property with a view column by its number where one
                // exists, for example FreeZone07 takes dozZone07 and FreeZone40 takes dozZone40.
                // ReverseMap at the end registers the Company-to-view direction that the two
                // reverse Map overloads depend on; without it those overloads would throw because
                // the map is missing.
                cfg.CreateMap<viewDossiersEdmx01, Models.Company>(MemberList.None)
                .ForMember(dest => dest.Code, opt => opt.MapFrom(src => src.dosCodeDossier))
                .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.dosNomDossier))
                .ForMember(dest => dest.FullName, opt => opt.MapFrom(src => src.dosRaisonSociale))
                .ForMember(dest => dest.Type, opt => opt.MapFrom(src => src.dosType))
                .ForMember(dest => dest.LegalForm, opt => opt.MapFrom(src => src.dosFormeJuridique))
                .ForMember(dest => dest.Email, opt => opt.MapFrom(src => src.dosEmail))
                .ForMember(dest => dest.Fax, opt => opt.MapFrom(src => src.dosFax))
                .ForMember(dest => dest.Phone, opt => opt.MapFrom(src => src.dosTelephone))
                .ForMember(dest => dest.CellPhone, opt => opt.MapFrom(src => src.doqTelephonePortable))
                .ForMember(dest => dest.Adress1, opt => opt.MapFrom(src => src.dosAdresse1))
                .ForMember(dest => dest.Adress2, opt => opt.MapFrom(src => src.dosAdresse2))
                .ForMember(dest => dest.Adress3, opt => opt.MapFrom(src => src.dosAdresse3))
                .ForMember(dest => dest.VatPeriod, opt => opt.MapFrom(src => src.dosPeriodeTVA))
                .ForMember(dest => dest.TaxSystem, opt => opt.MapFrom(src => src.dosRegimeFiscal))
                .ForMember(dest => dest.VatSystem, opt => opt.MapFrom(src => src.dosRegimeTVA))
                .ForMember(dest => dest.TaxStatus, opt => opt.MapFrom(src => src.dosStatutFiscal))
                .ForMember(dest => dest.CompanyContributor, opt => opt.MapFrom(src => src.dosInterlocuteurClientDossier))
                .ForMember(dest => dest.CompanyManager, opt => opt.MapFrom(src => src.dosResponsableEntrepriseDossier))
                .ForMember(dest => dest.ZipCode, opt => opt.MapFrom(src => src.dosCodePostal))
                .ForMember(dest => dest.City, opt => opt.MapFrom(src => src.dosVille))
                .ForMember(dest => dest.Siret, opt => opt.MapFrom(src => src.dosSiret))
                .ForMember(dest => dest.Siren, opt => opt.MapFrom(src => src.doqSirenDossier))
                .ForMember(dest => dest.CloudConnectorId, opt => opt.MapFrom(src => src.dotIdConnecteurCloud))
                .ForMember(dest => dest.IdEtablissement, opt => opt.MapFrom(src => src.dotIdEtablissement))
                .ForMember(dest => dest.Ape, opt => opt.MapFrom(src => src.dosApe))
                .ForMember(dest => dest.Activity, opt => opt.MapFrom(src => src.dosActivite))
                .ForMember(dest => dest.Entrepreneur, opt => opt.MapFrom(src => src.doqDirigeantChefEntrepriseNom))
                .ForMember(dest => dest.OutsideAdvice, opt => opt.MapFrom(src => src.dotNomAutreConseilExterieurDossier))
                .ForMember(dest => dest.HeadOfService, opt => opt.MapFrom(src => src.dotNomChefDeServiceDossier))
                .ForMember(dest => dest.LegalRepresentative, opt => opt.MapFrom(src => src.dotNomRepresentantLegalDossier))
                .ForMember(dest => dest.ItManager, opt => opt.MapFrom(src => src.dotNomResponsableInformatiqueDossier))
                .ForMember(dest => dest.PayrollManager, opt => opt.MapFrom(src => src.dotNomResponsablePayeDossier))
                .ForMember(dest => dest.StaffService, opt => opt.MapFrom(src => src.dotNomServicePersonnelDossier))
                .ForMember(dest => dest.Archived, opt => opt.MapFrom(src => src.dosArchive))
                .ForMember(dest => dest.Group, opt => opt.MapFrom(src => src.dosGroupeDossier))
                .ForMember(dest => dest.LogicalPath, opt => opt.MapFrom(src => src.dosRepertoireLogiqueDossier))
                .ForMember(dest => dest.ClosureDate, opt => opt.MapFrom(src => src.dosDateCloture))
                .ForMember(dest => dest.SignatoryAccountantCode, opt => opt.MapFrom(src => src.SignatoryAccountantCode))
                .ForMember(dest => dest.CountryCode, opt => opt.MapFrom(src => src.dodCodePays))
                .ForMember(dest => dest.LeadersNumberOfChildrenInCharge, opt => opt.MapFrom(src => src.dodDirigeantNbreEnfantsACharge))
                .ForMember(dest => dest.LeadersMatrimonialRegime, opt => opt.MapFrom(src => src.dodDirigeantRegimeMatrimonial))
                .ForMember(dest => dest.LeadersStatus, opt => opt.MapFrom(src => src.dodDirigeantStatutConjoint))
                .ForMember(dest => dest.PersonInChargeCode, opt => opt.MapFrom(src => src.dosResponsableDossier))
                .ForMember(dest => dest.FreeZone01, opt => opt.MapFrom(src => src.dozZone01))
                .ForMember(dest => dest.FreeZone02, opt => opt.MapFrom(src => src.dozZone02))
                .ForMember(dest => dest.FreeZone03, opt => opt.MapFrom(src => src.dozZone03))
                .ForMember(dest => dest.FreeZone04, opt => opt.MapFrom(src => src.dozZone04))
                .ForMember(dest => dest.FreeZone05, opt => opt.MapFrom(src => src.dozZone05))
                .ForMember(dest => dest.FreeZone06, opt => opt.MapFrom(src => src.dozZone06))
                .ForMember(dest => dest.FreeZone07, opt => opt.MapFrom(src => src.dozZone07))
                .ForMember(dest => dest.FreeZone08, opt => opt.MapFrom(src => src.dozZone08))
                .ForMember(dest => dest.FreeZone09, opt => opt.MapFrom(src => src.dozZone09))
                .ForMember(dest => dest.FreeZone10, opt => opt.MapFrom(src => src.dozZone10))
                .ForMember(dest => dest.FreeZone11, opt => opt.MapFrom(src => src.dozZone11))
                .ForMember(dest => dest.FreeZone12, opt => opt.MapFrom(src => src.dozZone12))
                .ForMember(dest => dest.FreeZone13, opt => opt.MapFrom(src => src.dozZone13))
                .ForMember(dest => dest.FreeZone14, opt => opt.MapFrom(src => src.dozZone14))
                .ForMember(dest => dest.FreeZone15, opt => opt.MapFrom(src => src.dozZone15))
                .ForMember(dest => dest.FreeZone16, opt => opt.MapFrom(src => src.dozZone16))
                .ForMember(dest => dest.FreeZone17, opt => opt.MapFrom(src => src.dozZone17))
                .ForMember(dest => dest.FreeZone18, opt => opt.MapFrom(src => src.dozZone18))
                .ForMember(dest => dest.FreeZone19, opt => opt.MapFrom(src => src.dozZone19))
                .ForMember(dest => dest.FreeZone20, opt => opt.MapFrom(src => src.dozZone20))
                .ForMember(dest => dest.FreeZone21, opt => opt.MapFrom(src => src.dozZone21))
                .ForMember(dest => dest.FreeZone22, opt => opt.MapFrom(src => src.dozZone22))
                .ForMember(dest => dest.FreeZone23, opt => opt.MapFrom(src => src.dozZone23))
                .ForMember(dest => dest.FreeZone24, opt => opt.MapFrom(src => src.dozZone24))
                .ForMember(dest => dest.FreeZone25, opt => opt.MapFrom(src => src.dozZone25))
                .ForMember(dest => dest.FreeZone26, opt => opt.MapFrom(src => src.dozZone26))
                .ForMember(dest => dest.FreeZone27, opt => opt.MapFrom(src => src.dozZone27))
                .ForMember(dest => dest.FreeZone28, opt => opt.MapFrom(src => src.dozZone28))
                .ForMember(dest => dest.FreeZone29, opt => opt.MapFrom(src => src.dozZone29))
                .ForMember(dest => dest.FreeZone30, opt => opt.MapFrom(src => src.dozZone30))
                .ForMember(dest => dest.FreeZone31, opt => opt.MapFrom(src => src.dozZone31))
                .ForMember(dest => dest.FreeZone32, opt => opt.MapFrom(src => src.dozZone32))
                .ForMember(dest => dest.FreeZone33, opt => opt.MapFrom(src => src.dozZone33))
                .ForMember(dest => dest.FreeZone34, opt => opt.MapFrom(src => src.dozZone34))
                .ForMember(dest => dest.FreeZone35, opt => opt.MapFrom(src => src.dozZone35))
                .ForMember(dest => dest.FreeZone36, opt => opt.MapFrom(src => src.dozZone36))
                .ForMember(dest => dest.FreeZone37, opt => opt.MapFrom(src => src.dozZone37))
                .ForMember(dest => dest.FreeZone38, opt => opt.MapFrom(src => src.dozZone38))
                .ForMember(dest => dest.FreeZone39, opt => opt.MapFrom(src => src.dozZone39))
                .ForMember(dest => dest.FreeZone40, opt => opt.MapFrom(src => src.dozZone40))
                .ReverseMap();
            });

            // Compiles the configuration into the mapper instance that all the Map overloads and
            // GetInternalMapper share.
            Mapper = configMapper.CreateMapper();
        }

        #endregion

        #region Explicit Mapper Interface implementation

        /// <summary>
        /// Converts one view row into a new Company through the forward map.
        /// </summary>
        public Models.Company Map(viewDossiersEdmx01 entity)
        {
            // A null row gives back null without calling AutoMapper, so callers can pass the
            // result of a lookup that found nothing.
            return entity == null ? null : Mapper.Map<Models.Company>(entity);
        }

        /// <summary>
        /// Converts a list of view rows into a new list of Company objects.
        /// </summary>
        public List<Models.Company> Map(List<viewDossiersEdmx01> entities)
        {
            // A null list gives back null; otherwise AutoMapper maps each element with the forward
            // map, so three rows in give three Company objects in the same order.
            return entities == null ? null : Mapper.Map<List<Models.Company>>(entities);
        }

        /// <summary>
        /// Converts a Company back into a view row, using the map registered by ReverseMap.
        /// </summary>
        public viewDossiersEdmx01 Map(Models.Company entity)
        {
            // A null Company gives back null instead of an empty view row.
            return entity == null ? null : Mapper.Map<viewDossiersEdmx01>(entity);
        }

        /// <summary>
        /// Converts a list of Company objects into a new list of view rows, element by element,
        /// through the reverse map.
        /// </summary>
        public List<viewDossiersEdmx01> Map(List<Models.Company> entities)
        {
            // A null list gives back null rather than an empty list.
            return entities == null ? null : Mapper.Map<List<viewDossiersEdmx01>>(entities);
        }

        /// <summary>
        /// Exposes the compiled AutoMapper instance for callers that need its own API; it knows
        /// only the two maps set up in the constructor.
        /// </summary>
        public AutoMapper.IMapper GetInternalMapper()
        {
            // Returns the shared instance itself, not a copy, so maps done through it match the
            // Map overloads exactly.
            return Mapper;
        }
        #endregion
    }
}
