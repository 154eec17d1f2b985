/*
 * Names the compteur, ordre and groupe properties of the groupe–compteur association model. It
 * builds an equality script on each through the inherited Guid and Int32 helpers.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationGroupeCompteur : CstPlanPaie
    {
        static AssociationGroupeCompteurModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationGroupeCompteurModel; } }

        internal static string IdCompteur { get { return _entiteModel == null ? null : _entiteModel.IdCompteurProperty.Name; } }
        public static string Ordre { get { return _entiteModel == null ? null : _entiteModel.OrdreProperty.Name; } }
        /// <summary>
        /// Exposes the model's IdGroupeVariableProperty under the shorter name IdGroupe.
        /// </summary>
        internal static string IdGroupe { get { return _entiteModel == null ? null : _entiteModel.IdGroupeVariableProperty.Name; } }

        public static string ScriptEgalIdCompteur(System.Guid id)
        {
            return ScriptEgalGuid(IdCompteur, id);
        }
        /// <summary>
        /// Compares Ordre as an int, so the value goes to ScriptEgalInt32 rather than to the Guid
        /// helper.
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
