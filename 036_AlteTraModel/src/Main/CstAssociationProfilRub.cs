/*
 * Exposes the code-profil property name of the profil–rubrique association model and builds an
 * equality script on its rubrique id. The code has no script method here.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationProfilRub : CstPlanPaie
    {
        static AssociationProfilRubModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationProfilRubModel; } }

        public static string CodeProfil { get { return _entiteModel == null ? null : _entiteModel.CodeProfilProperty.Name; } }
        internal static string IdRubrique { get { return _entiteModel == null ? null : _entiteModel.IdRubriqueProperty.Name; } }

        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            return ScriptEgalGuid(IdRubrique, id);
        }
    }
}
