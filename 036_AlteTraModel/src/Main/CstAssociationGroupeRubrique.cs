/*
 * Names the rubrique, ordre and groupe properties of the groupe–rubrique association model and
 * builds an equality script on each. Every name is resolved from the plan-de-paie package per
 * call.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationGroupeRubrique : CstPlanPaie
    {
        static AssociationGroupeRubriqueModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationGroupeRubriqueModel; } }

        internal static string IdRubrique { get { return _entiteModel == null ? null : _entiteModel.IdRubriqueProperty.Name; } }
        /// <summary>
        /// Ordre is the only public name here. The two ids stay internal and are reached from
        /// outside only through their script methods.
        /// </summary>
        public static string Ordre { get { return _entiteModel == null ? null : _entiteModel.OrdreProperty.Name; } }
        internal static string IdGroupe { get { return _entiteModel == null ? null : _entiteModel.IdGroupeVariableProperty.Name; } }

        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            return ScriptEgalGuid(IdRubrique, id);
        }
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
