/*
 * Builds an equality script on the cumul-id property of the écriture–cumul association model. The
 * model is taken from the comptabilité package rather than the plan de paie.
 */
using AlteTra.Model.Comptabilite;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationEcritureCumul : CstComptabilite
    {
        static AssociationEcritureCumulModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationEcritureCumulModel; } }

        internal static string IdCumul { get { return _entiteModel == null ? null : _entiteModel.IdCumulProperty.Name; } }

        public static string ScriptEgalIdCumul(System.Guid id)
        {
            return ScriptEgalGuid(IdCumul, id);
        }
    }
}
