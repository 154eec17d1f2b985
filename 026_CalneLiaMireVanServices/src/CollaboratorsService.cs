/*
 * Provides access to collaborators, the people who use the site, and identifies the one who is
 * signed in. The constructor picks the storage backend once, and every query goes through it.
 * GetAllGroupedByCode builds a lookup keyed by code from the full list. GetCurrentCollaborator
 * matches stored records against the signed-in user's name.
 */
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Repositories;
using System.Collections.Generic;

namespace CalneLia.MireVan.Services
{
    public class CollaboratorsService
    {
        private ICollaboratorsRepository CollaboratorsRepository { get; }

        public CollaboratorsService()
        {
            // The backend is fixed at construction, so a later change to the site's database
            // setting needs a new service instance.
            if (Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().Database.IsLocal) {
                CollaboratorsRepository = new SosCollaboratorsRepository();
            } else {
                CollaboratorsRepository = new MongoCollaboratorsRepository();
            }
        }

        public List<Collaborator> GetAll()
        {
            return CollaboratorsRepository.GetAll();
        }

        public Dictionary<string, Collaborator> GetAllGroupedByCode()
        {
            var collaborators = new Dictionary<string, Collaborator>();
            GetAll()?.ForEach(c =>
            {
                // Entries that are null or have an empty code are skipped; when two share a code,
                // the later one replaces the earlier.
                if (c != null && !string.IsNullOrEmpty(c.Code)) {
                    if (collaborators.ContainsKey(c.Code)) {
                        collaborators[c.Code] = c;
                    } else {
                        collaborators.Add(c.Code, c);
                    }
                }
            });
            return collaborators;
        }

        public Collaborator GetCurrentCollaborator()
        {
            // The code is read inside the predicate, so it is fetched again each time the
            // predicate runs.
            return CollaboratorsRepository.GetFirstOrDefault(c => c.Code == GetCurrentCollaboratorCode());
        }

        public string GetCurrentCollaboratorCode()
        {
            return Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
        }
    }
}
