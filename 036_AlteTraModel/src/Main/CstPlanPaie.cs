/*
 * Base for plan-de-paie constants. An exception while reading the singleton's package becomes
 * null.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public class CstPlanPaie : CstClasse
    {
        protected static PlanPaieManagerModel PaquetModel { get { try { return global::AlteTra.Model.PaieModel.Instance.PlanPaieModel; } catch { return null; } } }
    }
}
