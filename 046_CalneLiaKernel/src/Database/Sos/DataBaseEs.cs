using System.Collections.Generic;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>
    /// The store of a site: the state of each cluster ("local", "distant" when it is kept on
    /// another machine, "locke" while another user holds it) and the root object of each
    /// cluster name.
    /// </summary>
    public class DataBaseEs
    {
        /// <summary>
        /// Set when an object of the store was changed outside a transaction and must be committed.
        /// </summary>
        public static bool CommitRequired;

        /// <summary>
        /// True when the machine works on its own copy of the store, away from the site.
        /// </summary>
        public bool IsLocal { get; set; }

        private readonly Dictionary<string, string> etats = new Dictionary<string, string>();
        private readonly Dictionary<string, ReferenceEs> racines = new Dictionary<string, ReferenceEs>();

        /// <summary>
        /// The state of a cluster, "local" when none was set.
        /// </summary>
        public string EtatCluster_(string nomCluster)
        {
            string etat;
            return etats.TryGetValue(nomCluster, out etat) ? etat : "local";
        }

        public void EtatCluster_put_(string nomCluster, string etat)
        {
            etats[nomCluster] = etat;
        }

        /// <summary>
        /// The reference to the root object of a cluster, made empty on first use.
        /// </summary>
        public ReferenceEs RootReferenceFor_(string nomCluster)
        {
            ReferenceEs reference;
            if (!racines.TryGetValue(nomCluster, out reference))
            {
                reference = new ReferenceEs();
                racines[nomCluster] = reference;
            }
            return reference;
        }

        public void RootFor_put_(string nomCluster, object racine)
        {
            racines[nomCluster] = new ReferenceEs(racine);
        }

        /// <summary>
        /// The lock server client of the store, null while the store is not opened on one.
        /// </summary>
        public Concurency.ILocker _Locker { get; set; }

        /// <summary>
        /// Ends the work on the store: the locks of the signed-in collaborator are released and
        /// the root objects dropped.
        /// </summary>
        public void End(bool commit)
        {
            Model.Site.Collaborateur collaborateur = Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte();
            if (_Locker != null && collaborateur != null)
                _Locker.UnlockAllFor_(collaborateur.Nom);
            TryToDiscard();
        }

        /// <summary>
        /// Drops the root objects read from the store, so the next use reads them again.
        /// </summary>
        public void TryToDiscard()
        {
            racines.Clear();
        }

        /// <summary>
        /// The class side of DataBaseEs: the store of the site in use.
        /// </summary>
        public static class dataBaseEsClass
        {
            public static DataBaseEs _LaDataBase()
            {
                return Model.Site.SiteCoala.siteCoalaClass._LeSite().Database;
            }
        }
    }
}
