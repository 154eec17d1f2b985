using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// A report: a class of the site whose pages are printed with the values of an object.
    /// </summary>
    public class Etat : ObjetLangageGOO
    {
        public static EtatClass etatClass = new EtatClass();

        public override CoalaClass ThisClass
        {
            get { return etatClass; }
        }
    }

    public class EtatClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Etat();
        }
    }
}
