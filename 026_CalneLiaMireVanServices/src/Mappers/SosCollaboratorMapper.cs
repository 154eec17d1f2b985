/*
 * Turns site collaborators into Collaborator models, singly or as a list, through one AutoMapper
 * configuration built in the constructor; both Map overloads share it.
 */
using System.Collections.Generic;
using AutoMapper;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services.Mappers
{
    /// <summary>
    /// Maps the collaborators of the SystemOnline site; a collaborator's name is its code.
    /// </summary>
    public class SosCollaboratorMapper
    {
        public SosCollaboratorMapper()
        {
            var mapperConfig = new MapperConfiguration(cfg =>
            {
                cfg.AllowNullCollections = true;
                // Code is taken from Nom, and MemberList.None skips checks for destination members
                // left unmapped.
                cfg.CreateMap<Collaborateur, Collaborator>(MemberList.None)
                    .ForMember(dest => dest.Code, opt => opt.MapFrom(src => src.Nom));
            });

            Mapper = mapperConfig.CreateMapper();
        }

        private IMapper Mapper { get; }

        public Collaborator Map(Collaborateur collaborateur)
        {
            // Null input returns null in both overloads instead of reaching the mapper.
            return collaborateur == null ? null : Mapper.Map<Collaborator>(collaborateur);
        }

        public List<Collaborator> Map(List<Collaborateur> collaborateurs)
        {
            return collaborateurs == null ? null : Mapper.Map<List<Collaborator>>(collaborateurs);
        }
    }
}
