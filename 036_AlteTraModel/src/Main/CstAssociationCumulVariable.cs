/*
 * Builds an equality script on the variable-id property of the cumul–variable association model.
 * The property name is read from the plan-de-paie package each time.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationCumulVariable : CstPlanPaie
    {
        static AssociationCumulVariableModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationCumulVariableModel; } }

        internal static string IdVariable { get { return _entiteModel == null ? null : _entiteModel.IdVariableProperty.Name; } }

        public static string ScriptEgalIdVariable(System.Guid id)
        {
            return ScriptEgalGuid(IdVariable, id);
        }
    }
}
