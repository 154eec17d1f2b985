using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// The Coala site: the shared folder of a practice, named by coala.ini, and the collaborator
    /// signed in to it.
    /// </summary>
    public class SiteCoala
    {
        public SiteCoala(string repertoire)
        {
            Repertoire = repertoire;
        }

        /// <summary>
        /// Folder of the site.
        /// </summary>
        public string Repertoire { get; private set; }

        /// <summary>
        /// The class side of SiteCoala: the site in use and who is signed in.
        /// </summary>
        public static class siteCoalaClass
        {
            private static SiteCoala leSite;
            private static Collaborateur collaborateurConnecte;

            /// <summary>
            /// The site of coala.ini, opened on first use.
            /// </summary>
            public static SiteCoala _LeSite()
            {
                if (leSite == null)
                    leSite = new SiteCoala(ConfigurerCoala.configurerCoalaClass._RepertoireSite());
                return leSite;
            }

            /// <summary>
            /// The signed-in collaborator, or null.
            /// </summary>
            public static Collaborateur _CollaborateurConnecte()
            {
                return collaborateurConnecte;
            }

            public static void _CollaborateurConnecte_(Collaborateur collaborateur)
            {
                collaborateurConnecte = collaborateur;
            }
        }
    }
}
