/*
 * Exposes the priorité and sous-profil id property names of the profil–sous-profil association
 * model. It builds equality scripts on both, the priorité as an Int32 and the id as a Guid.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationProfilSousProfil : CstPlanPaie
    {
        static AssociationProfilSousProfilModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationProfilSousProfilModel; } }

        public static string Priorite { get { return _entiteModel == null ? null : _entiteModel.PrioriteProperty.Name; } }
        internal static string IdSousProfil { get { return _entiteModel == null ? null : _entiteModel.IdSousProfilProperty.Name; } }

        public static string ScriptEgalIdSousProfil(System.Guid id)
        {
            return ScriptEgalGuid(IdSousProfil, id);
        }
        /// <summary>
        /// Passes priorité through ScriptEgalInt32, so only whole-number priorities can be
        /// compared.
        /// </summary>
        public static string ScriptEgalPriorite(int priorite)
        {
            return ScriptEgalInt32(Priorite, priorite);
        }
    }
}
