/*
 * Turns collaborator roles into Collaborator models through an AutoMapper mapping built once in
 * the constructor, taking Code and FullName from the role's person; null input gives null.
 */
using System.Collections.Generic;
using AutoMapper;
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services.Mappers
{
    public class MongoCollaboratorMapper
    {
        public MongoCollaboratorMapper()
        {
            MapperConfiguration mapperConfig = new MapperConfiguration(cfg => {
                // Null collection members stay null instead of becoming empty lists.
                cfg.AllowNullCollections = true;
                // MemberList.None turns off unmapped-member validation. ReverseMap also registers
                // the Collaborator-to-role direction.
                cfg.CreateMap<ICollaboratorRole, Collaborator>(MemberList.None)
                    .ForMember(dest => dest.Code, opt => opt.MapFrom(src => src.CollaboratorPerson.Code))
                    .ForMember(dest => dest.FullName, opt => opt.MapFrom(src => src.CollaboratorPerson.FullName))
                    .ReverseMap();
            });

            Mapper = mapperConfig.CreateMapper();
        }

        private IMapper Mapper { get; }


        public Collaborator Map(ICollaboratorRole contact)
        {
            if (contact != null)
                return Mapper.Map<Collaborator>(contact);
            return null;
        }

        public List<Collaborator> Map(List<ICollaboratorRole> contacts)
        {
            // A null list returns null, not an empty list.
            if (contacts != null)
                return Mapper.Map<List<Collaborator>>(contacts);
            return null;
        }


    }
}
