/*
 * Exposes the statut-conventionnel id and rubrique id property names of the statut–rubrique
 * association model in the global-information package. Each name is null when the package or model
 * is unavailable, and no script methods are defined.
 */
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationStatutRubrique : CstInfosGlobales
    {
        static AssociationStatutRubriqueModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationStatutRubriqueModel; } }

        public static string IdStatutConventionnel { get { return _entiteModel == null ? null : _entiteModel.IdStatutConventionnelProperty.Name; } }
        public static string IdRubrique { get { return _entiteModel == null ? null : _entiteModel.IdRubriqueProperty.Name; } }
    }
}
