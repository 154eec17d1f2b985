/*
 * Decides whether an employee is visible. Under restricted access, employees with the Cadres
 * conventional status are refused.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.Main
{
    public static class PaieConfidentialiteHelper
    {
        public static bool AccesSalarieOk(ISalarie salarie, bool AccesRestreint)
        {
            // An employee with no conventional status is always allowed.
            if (AccesRestreint && null != salarie.SalariePoste.StatutConventionnel &&
                salarie.SalariePoste.StatutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.Cadres)
            {
                return false;
            }
            return true;
        }
    }

}
