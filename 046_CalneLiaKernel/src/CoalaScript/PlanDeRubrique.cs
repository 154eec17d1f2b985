/*
 * Script object type for a plan of rubrics. The static class object is what ThisClass reports for
 * every instance, and its NewInstance makes a new, empty plan.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A plan of rubrics.
    /// </summary>
    public class PlanDeRubrique : ObjetLangageGOO
    {
        public static PlanDeRubriqueClass planDeRubriqueClass = new PlanDeRubriqueClass();

        public override CoalaClass ThisClass
        {
            get { return planDeRubriqueClass; }
        }
    }

    public class PlanDeRubriqueClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new PlanDeRubrique();
        }
    }
}
