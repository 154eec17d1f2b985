/*
 * Builds an equality script on the variable-id property of the profil–variable association model.
 * The property name is resolved from the plan-de-paie package on each call.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationProfilVariable : CstPlanPaie
    {
        static AssociationProfilVariableModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationProfilVariableModel; } }

        internal static string IdVariable { get { return _entiteModel == null ? null : _entiteModel.IdVariableProperty.Name; } }

        public static string ScriptEgalIdVariable(System.Guid id)
        {
            return ScriptEgalGuid(IdVariable, id);
        }
    }
}
