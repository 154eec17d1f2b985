/*
 * Builds an equality script on the rubrique-id property of the cumul–rubrique association model.
 * The property name is taken from the plan-de-paie package at each call.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationCumulRub : CstPlanPaie
    {
        static AssociationCumulRubModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationCumulRubModel; } }

        internal static string IdRubrique { get { return _entiteModel == null ? null : _entiteModel.IdRubriqueProperty.Name; } }

        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            return ScriptEgalGuid(IdRubrique, id);
        }
    }
}
