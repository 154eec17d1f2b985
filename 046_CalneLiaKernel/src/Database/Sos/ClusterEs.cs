using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>
    /// A cluster of the store: the file, named after the object that owns it, the objects of a
    /// dossier or an exercice are saved in.
    /// </summary>
    public class ClusterEs : Coala
    {
        public static ClusterEsClass clusterEsClass = new ClusterEsClass();

        public ClusterEs()
        {
        }

        public ClusterEs(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>
        /// True when the objects of the cluster may be written here: it is neither kept on
        /// another machine nor held by another user.
        /// </summary>
        public bool BeWritable()
        {
            return CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().Database.EtatCluster_(Name) == "local";
        }

        public override CoalaClass ThisClass
        {
            get { return clusterEsClass; }
        }
    }

    public sealed class ClusterEsClass : CoalaClass
    {
        public override object NewInstance()
        {
            return new ClusterEs();
        }
    }
}
