/*
 * Exposes the date property name of the MiseAJourPlanPaie model, or null when the plan-de-paie
 * package is unavailable.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstMiseAJourPlanPaie : CstPlanPaie
    {
        static MiseAJourPlanPaieModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.MiseAJourPlanPaieModel; } }

        public static string Date { get { return _entiteModel == null ? null : _entiteModel.DateProperty.Name; } }
    }
}
