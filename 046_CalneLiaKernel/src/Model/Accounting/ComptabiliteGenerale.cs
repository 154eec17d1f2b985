using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// The general accounts of a dossier: its exercices.
    /// </summary>
    public class ComptabiliteGenerale : ObjetLangageGOO
    {
        public static ComptabiliteGeneraleClass comptabiliteGeneraleClass = new ComptabiliteGeneraleClass();

        public override CoalaClass ThisClass
        {
            get { return comptabiliteGeneraleClass; }
        }
    }

    public class ComptabiliteGeneraleClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new ComptabiliteGenerale();
        }
    }
}
