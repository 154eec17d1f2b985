/*
 * Turns a list of site dossier groups into CompaniesGroup models, using one AutoMapper
 * configuration that is built once in the constructor and reused by Map.
 */
using System.Collections.Generic;
using AutoMapper;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services.Mappers
{
    /// <summary>
    /// Maps the groups of dossiers of the SystemOnline site: name and folder.
    /// </summary>
    public class CompaniesGroupMapper
    {
        public CompaniesGroupMapper()
        {
            var mapperConfig = new MapperConfiguration(cfg =>
            {
                cfg.AllowNullCollections = true;
                // MemberList.None turns off validation of unmapped members; Name and Directory
                // come from Nom and Repertoire, and other members are filled only by matching
                // names.
                cfg.CreateMap<GroupeDeDossiers, CompaniesGroup>(MemberList.None)
                    .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.Nom))
                    .ForMember(dest => dest.Directory, opt => opt.MapFrom(src => src.Repertoire));
            });

            Mapper = mapperConfig.CreateMapper();
        }

        private IMapper Mapper { get; }

        public List<CompaniesGroup> Map(List<GroupeDeDossiers> groups)
        {
            // A null list returns null.
            return groups == null ? null : Mapper.Map<List<CompaniesGroup>>(groups);
        }
    }
}
