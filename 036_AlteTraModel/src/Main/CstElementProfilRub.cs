/*
 * Builds an equality script on the rubrique-id property of the element-profil-rubrique model. The
 * name is re-read from the plan-de-paie package on each call.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstElementProfilRub : CstPlanPaie
    {
        static ElementProfilRubModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.ElementProfilRubModel; } }

        internal static string IdRubrique { get { return _entiteModel == null ? null : _entiteModel.IdRubriqueProperty.Name; } }

        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            return ScriptEgalGuid(IdRubrique, id);
        }
    }
}
