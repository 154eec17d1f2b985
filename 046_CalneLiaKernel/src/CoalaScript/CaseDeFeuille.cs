/*
 * Script object type for a sheet cell. The static class object is what ThisClass reports for every
 * instance, and its NewInstance is how a new, empty cell is made.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A cell of a sheet.
    /// </summary>
    public class CaseDeFeuille : ObjetLangageGOO
    {
        public static CaseDeFeuilleClass caseDeFeuilleClass = new CaseDeFeuilleClass();

        public override CoalaClass ThisClass
        {
            get { return caseDeFeuilleClass; }
        }
    }

    public class CaseDeFeuilleClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new CaseDeFeuille();
        }
    }
}
