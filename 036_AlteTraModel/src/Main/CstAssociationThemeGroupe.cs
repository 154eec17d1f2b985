/*
 * Names the groupe, thème and priorité properties of the thème–groupe association model and builds
 * an equality script for each. The two ids use the Guid helper and priorité uses the Int32 one.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationThemeGroupe : CstPlanPaie
    {
        static AssociationThemeGroupeModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationThemeGroupeModel; } }

        /// <summary>
        /// Reads IdGroupeVariableProperty, while IdTheme below reads IdThemeVariableProperty.
        /// </summary>
        internal static string IdGroupe { get { return _entiteModel == null ? null : _entiteModel.IdGroupeVariableProperty.Name; } }
        internal static string IdTheme { get { return _entiteModel == null ? null : _entiteModel.IdThemeVariableProperty.Name; } }
        /// <summary>
        /// Public, unlike the two ids, which are internal.
        /// </summary>
        public static string Priorite { get { return _entiteModel == null ? null : _entiteModel.PrioriteProperty.Name; } }

        public static string ScriptEgalIdGroupe(System.Guid id)
        {
            return ScriptEgalGuid(IdGroupe, id);
        }
        public static string ScriptEgalIdTheme(System.Guid id)
        {
            return ScriptEgalGuid(IdTheme, id);
        }
        public static string ScriptEgalPriorite(int priorite)
        {
            return ScriptEgalInt32(Priorite, priorite);
        }
    }
}
