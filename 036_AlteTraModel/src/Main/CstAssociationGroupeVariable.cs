/*
 * Names the variable, ordre and groupe properties of the groupe–variable association model. It
 * builds an equality script for each through the inherited Guid and Int32 helpers.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationGroupeVariable : CstPlanPaie
    {
        static AssociationGroupeVariableModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationGroupeVariableModel; } }

        internal static string IdVariable { get { return _entiteModel == null ? null : _entiteModel.IdVariableProperty.Name; } }
        public static string Ordre { get { return _entiteModel == null ? null : _entiteModel.OrdreProperty.Name; } }
        /// <summary>
        /// Backed by the model's IdGroupeVariableProperty.
        /// </summary>
        internal static string IdGroupe { get { return _entiteModel == null ? null : _entiteModel.IdGroupeVariableProperty.Name; } }

        public static string ScriptEgalIdVariable(System.Guid id)
        {
            return ScriptEgalGuid(IdVariable, id);
        }
        /// <summary>
        /// For an ordre of 3, passes the ordre property name and 3 to ScriptEgalInt32.
        /// </summary>
        public static string ScriptEgalOrdre(int ordre)
        {
            return ScriptEgalInt32(Ordre, ordre);
        }
        public static string ScriptEgalIdGroupe(System.Guid id)
        {
            return ScriptEgalGuid(IdGroupe, id);
        }
    }
}
