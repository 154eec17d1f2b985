/*
 * Builds an equality script on the sous-cumul-variable id property of its association model. When
 * the plan-de-paie package cannot be read, the property name handed to ScriptEgalGuid is null.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationCumulVariableSousCumulVariable : CstPlanPaie
    {
        static AssociationCumulVariableSousCumulVariableModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationCumulVariableSousCumulVariableModel; } }

        internal static string IdSousCumulVariable { get { return _entiteModel == null ? null : _entiteModel.IdSousCumulVariableProperty.Name; } }

        public static string ScriptEgalIdSousCumulVariable(System.Guid id)
        {
            return ScriptEgalGuid(IdSousCumulVariable, id);
        }
    }
}
