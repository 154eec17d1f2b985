/*
 * Builds an equality script on the sous-cumul id property of the cumul–sous-cumul association
 * model. The name is looked up anew on every call and is null without a loaded package.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationCumulSousCumul : CstPlanPaie
    {
        static AssociationCumulSousCumulModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationCumulSousCumulModel; } }

        internal static string IdSousCumul { get { return _entiteModel == null ? null : _entiteModel.IdSousCumulProperty.Name; } }

        public static string ScriptEgalIdSousCumul(System.Guid id)
        {
            return ScriptEgalGuid(IdSousCumul, id);
        }
    }
}
