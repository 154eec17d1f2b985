/*
 * Builds an equality script on the variable-id property of the element-profil-variable model. With
 * no package loaded, a null property name reaches ScriptEgalGuid.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstElementProfilVariable : CstPlanPaie
    {
        static ElementProfilVariableModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.ElementProfilVariableModel; } }

        internal static string IdVariable { get { return _entiteModel == null ? null : _entiteModel.IdVariableProperty.Name; } }

        public static string ScriptEgalIdVariable(System.Guid id)
        {
            return ScriptEgalGuid(IdVariable, id);
        }
    }
}
