using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A sheet of a report: its background and its variable parts.
    /// </summary>
    public class Feuille : ObjetLangageGOO
    {
        public static FeuilleClass feuilleClass = new FeuilleClass();

        public override CoalaClass ThisClass
        {
            get { return feuilleClass; }
        }
    }

    public class FeuilleClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Feuille();
        }
    }
}
