using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// A group of dossiers of the site: its name, code and the folder its dossiers are stored
    /// under; its values give, by collaborator code, the access to the group.
    /// </summary>
    public class GroupeDeDossiers : ObjetLangageGOO
    {
        public static GroupeDeDossiersClass groupeDeDossiersClass = new GroupeDeDossiersClass();

        public GroupeDeDossiers()
        {
            InitValeurs();
        }

        public override CoalaClass ThisClass
        {
            get { return groupeDeDossiersClass; }
        }

        public override string Nom { get; set; }

        public string Code { get; set; }

        public string Repertoire { get; set; }
    }

    public class GroupeDeDossiersClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new GroupeDeDossiers();
        }
    }
}
