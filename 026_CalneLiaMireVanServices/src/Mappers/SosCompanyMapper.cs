/*
 * Converts between the kernel's dossier records (full Dossier objects and lighter InfosDossier
 * summaries) and the service-level Company model in both directions. The constructor builds one
 * AutoMapper configuration with both maps and their reverses, then keeps the resulting mapper for
 * every call. Every public Map overload returns null for null input and otherwise hands the object
 * or list to that shared mapper. Most Company members are ignored in both forward maps, so only
 * identity, name, type, group, archive state and, for summaries, Siret and logical path are
 * filled.
 */
using AutoMapper;
using CalneLia.MireVan.Services.Models;
using System;
using System.Collections.Generic;
using dossier = CalneLia.Kernel.Model.Dossier;

namespace CalneLia.MireVan.Services.Mappers
{
    /// <summary>
    /// Implements the mapper interface twice, once per source type, so a single instance can serve
    /// callers that work with either full dossiers or dossier summaries.
    /// </summary>
    public class SosCompanyMapper : IMapper<dossier.Dossier, Company>,
        IMapper<dossier.InfosDossier, Company>
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so all Map calls share the same
        /// configuration; changing a mapping means editing the constructor, not this property.
        /// </summary>
        private IMapper Mapper { get; }

        /// <summary>
        /// Does all configuration work up front, so constructing an instance costs more than
        /// calling Map on it.
        /// </summary>
        public SosCompanyMapper()
        {
            var config = new MapperConfiguration(cfg =>
            {
                // With this set, a null collection inside a source object maps to null rather than
                // to an empty collection, matching the null-in, null-out behaviour of the public
                // Map methods.
                cfg.AllowNullCollections = true;
                // MemberList.None turns off AutoMapper's unmapped-member validation, so Company
                // members not listed here are simply left unset. Name, Group and IdEtablissement
                // come from method calls on the dossier rather than properties. Type is "Prospect"
                // when EstProspect() is true and "Production" otherwise. Archived is always 0 for
                // a full dossier, whatever the dossier's own state. ReverseMap also registers
                // Company to Dossier, which the Map(Company) overload depends on.
                cfg.CreateMap<dossier.Dossier, Company>(MemberList.None)
                    .ForMember(dest => dest.Code, opt => opt.MapFrom(src => src.Code))
                    .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.GetNom()))
                    .ForMember(dest => dest.FullName, opt => opt.Ignore())
                    .ForMember(dest => dest.Type, opt => opt.MapFrom(src => src.EstProspect() ? "Prospect" : "Production"))
                    .ForMember(dest => dest.LegalForm, opt => opt.Ignore())
                    .ForMember(dest => dest.Email, opt => opt.Ignore())
                    .ForMember(dest => dest.Fax, opt => opt.Ignore())
                    .ForMember(dest => dest.Phone, opt => opt.Ignore())
                    .ForMember(dest => dest.CellPhone, opt => opt.Ignore())
                    .ForMember(dest => dest.Adress1, opt => opt.Ignore())
                    .ForMember(dest => dest.Adress2, opt => opt.Ignore())
                    .ForMember(dest => dest.Adress3, opt => opt.Ignore())
                    .ForMember(dest => dest.VatSystem, opt => opt.Ignore())
                    .ForMember(dest => dest.VatPeriod, opt => opt.Ignore())
                    .ForMember(dest => dest.TaxSystem, opt => opt.Ignore())
                    .ForMember(dest => dest.TaxStatus, opt => opt.Ignore())
                    .ForMember(dest => dest.CompanyContributor, opt => opt.Ignore())
                    .ForMember(dest => dest.CompanyManager, opt => opt.Ignore())
                    .ForMember(dest => dest.ZipCode, opt => opt.Ignore())
                    .ForMember(dest => dest.City, opt => opt.Ignore())
                    .ForMember(dest => dest.Siret, opt => opt.Ignore())
                    .ForMember(dest => dest.Siren, opt => opt.Ignore())
                    .ForMember(dest => dest.CloudConnectorId, opt => opt.Ignore())
                    .ForMember(dest => dest.IdEtablissement, opt => opt.MapFrom(src => src.Id()))
                    .ForMember(dest => dest.Ape, opt => opt.Ignore())
                    .ForMember(dest => dest.Activity, opt => opt.Ignore())
                    .ForMember(dest => dest.Entrepreneur, opt => opt.Ignore())
                    .ForMember(dest => dest.Archived, opt => opt.MapFrom(src => 0))
                    .ForMember(dest => dest.Group, opt => opt.MapFrom(src => src.GetGroupe()))
                    .ForMember(dest => dest.ClosureDate, opt => opt.Ignore())
                    .ForMember(dest => dest.CountryCode, opt => opt.Ignore())
                    .ForMember(dest => dest.LeadersNumberOfChildrenInCharge, opt => opt.Ignore())
                    .ForMember(dest => dest.LeadersMatrimonialRegime, opt => opt.Ignore())
                    .ForMember(dest => dest.LeadersStatus, opt => opt.Ignore())
                    .ForMember(dest => dest.PersonInChargeCode, opt => opt.Ignore())
                    .ForMember(dest => dest.OutsideAdvice, opt => opt.Ignore())
                    .ForMember(dest => dest.HeadOfService, opt => opt.Ignore())
                    .ForMember(dest => dest.LegalRepresentative, opt => opt.Ignore())
                    .ForMember(dest => dest.ItManager, opt => opt.Ignore())
                    .ForMember(dest => dest.PayrollManager, opt => opt.Ignore())
                    .ForMember(dest => dest.StaffService, opt => opt.Ignore())
                    .ReverseMap();
                // Summaries never yield "Prospect": Type is fixed to "Production". Archived is
                // derived from the logical path by a case-sensitive substring test. For example, a
                // path of \srv\dosinact\ABC gives 1, while \srv\DOSINACT\ABC or \srv\dosact\ABC
                // gives 0. Unlike the Dossier map, this one copies Siret and LogicalPath, and it
                // ignores the forty FreeZone members. ReverseMap registers Company to InfosDossier
                // for the explicit interface methods below.
                cfg.CreateMap<dossier.InfosDossier, Company>(MemberList.None)
                     .ForMember(dest => dest.Code, opt => opt.MapFrom(src => src.Code))
                     .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.Nom))
                     .ForMember(dest => dest.FullName, opt => opt.Ignore())
                     .ForMember(dest => dest.Type, opt => opt.MapFrom(src => "Production"))
                     .ForMember(dest => dest.Group, opt => opt.MapFrom(src => src.Groupe))
                     .ForMember(dest => dest.Adress1, opt => opt.Ignore())
                     .ForMember(dest => dest.Adress2, opt => opt.Ignore())
                     .ForMember(dest => dest.Adress3, opt => opt.Ignore())
                     .ForMember(dest => dest.ZipCode, opt => opt.Ignore())
                     .ForMember(dest => dest.City, opt => opt.Ignore())
                     .ForMember(dest => dest.Siret, opt => opt.MapFrom(src => src.Siret))
                     .ForMember(dest => dest.Siren, opt => opt.Ignore())
                     .ForMember(dest => dest.CloudConnectorId, opt => opt.Ignore())
                     .ForMember(dest => dest.IdEtablissement, opt => opt.MapFrom(src => src.Id))
                     .ForMember(dest => dest.Ape, opt => opt.Ignore())
                     .ForMember(dest => dest.Activity, opt => opt.Ignore())
                     .ForMember(dest => dest.LogicalPath, opt => opt.MapFrom(src => src.CheminLogique))
                     .ForMember(dest => dest.Archived, opt => opt.MapFrom(src => src.CheminLogique.Contains(@"\dosinact\") ? 1 : 0))
                     .ForMember(dest => dest.ClosureDate, opt => opt.Ignore())
                     .ForMember(dest => dest.CountryCode, opt => opt.Ignore())
                     .ForMember(dest => dest.LeadersNumberOfChildrenInCharge, opt => opt.Ignore())
                     .ForMember(dest => dest.LeadersMatrimonialRegime, opt => opt.Ignore())
                     .ForMember(dest => dest.LeadersStatus, opt => opt.Ignore())
                     .ForMember(dest => dest.PersonInChargeCode, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone01, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone02, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone03, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone04, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone05, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone06, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone07, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone08, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone09, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone10, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone11, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone12, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone13, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone14, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone15, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone16, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone17, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone18, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone19, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone20, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone21, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone22, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone23, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone24, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone25, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone26, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone27, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone28, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone29, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone30, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone31, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone32, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone33, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone34, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone35, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone36, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone37, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone38, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone39, opt => opt.Ignore())
                     .ForMember(dest => dest.FreeZone40, opt => opt.Ignore())
                     .ReverseMap();
            });

            // Freezes the configuration into an immutable mapper; maps added to cfg after this
            // point would have no effect.
            Mapper = config.CreateMapper();
        }

        /// <summary>
        /// Maps one full dossier to a Company using the forward Dossier map configured above.
        /// </summary>
        public Company Map(dossier.Dossier entity)
        {
            // The null check keeps AutoMapper from ever seeing a null source, so callers get null
            // back instead of a default Company.
            return entity == null ? null : Mapper.Map<Company>(entity);
        }

        /// <summary>
        /// Converts the whole list in one AutoMapper call; a null list gives null, and an empty
        /// list gives an empty list.
        /// </summary>
        public List<Company> Map(List<dossier.Dossier> entities)
        {
            return entities == null ? null : Mapper.Map<List<Company>>(entities);
        }

        /// <summary>
        /// Relies on the reverse map from ReverseMap. Company members that have no matching Dossier
        /// member receive no value.
        /// </summary>
        public dossier.Dossier Map(Company entity)
        {
            return entity == null ? null : Mapper.Map<dossier.Dossier>(entity);
        }

        /// <summary>
        /// List form of the reverse conversion; the items are mapped one by one through the same
        /// reverse map.
        /// </summary>
        public List<dossier.Dossier> Map(List<Company> entities)
        {
            return entities == null ? null : Mapper.Map<List<dossier.Dossier>>(entities);
        }


        /// <summary>
        /// Overload chosen by the static type of the argument. An InfosDossier goes through the
        /// summary map, so its Archived value depends on the path rather than being forced to 0.
        /// </summary>
        public Company Map(dossier.InfosDossier entity)
        {
            return entity == null ? null : Mapper.Map<Company>(entity);
        }

        /// <summary>
        /// Same null and empty-list rules as the Dossier list overload, but each item uses the
        /// summary map.
        /// </summary>
        public List<Company> Map(List<dossier.InfosDossier> entities)
        {
            return entities == null ? null : Mapper.Map<List<Company>>(entities);
        }

        /// <summary>
        /// Implemented explicitly because the Dossier interface already has a Map(Company) that
        /// differs only in return type, which C# cannot overload. To reach this method, callers
        /// must hold the instance as IMapper&lt;InfosDossier, Company&gt;.
        /// </summary>
        dossier.InfosDossier IMapper<dossier.InfosDossier, Company>.Map(Company entity)
        {
            return entity == null ? null : Mapper.Map<dossier.InfosDossier>(entity);
        }

        /// <summary>
        /// Explicit for the same return-type clash as the method above. It maps a Company list back
        /// to summaries through the reverse of the InfosDossier map.
        /// </summary>
        List<dossier.InfosDossier> IMapper<dossier.InfosDossier, Company>.Map(List<Company> entities)
        {
            return entities == null ? null : Mapper.Map<List<dossier.InfosDossier>>(entities);
        }
    }
}
