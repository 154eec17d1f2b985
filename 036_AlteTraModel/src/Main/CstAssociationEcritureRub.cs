/*
 * Builds an equality script on the rubrique-id property of the écriture–rubrique association
 * model. The model is reached through the comptabilité package at each call.
 */
using AlteTra.Model.Comptabilite;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationEcritureRub : CstComptabilite
    {
        static AssociationEcritureRubModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationEcritureRubModel; } }

        internal static string IdRubrique { get { return _entiteModel == null ? null : _entiteModel.IdRubriqueProperty.Name; } }

        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            return ScriptEgalGuid(IdRubrique, id);
        }
    }
}
