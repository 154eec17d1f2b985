/*
 * Names the cumul, ordre and groupe properties of the groupe–cumul association model and builds an
 * equality script for each. The Guids and the int ordre go to different inherited helpers.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationGroupeCumul : CstPlanPaie
    {
        static AssociationGroupeCumulModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationGroupeCumulModel; } }

        internal static string IdCumul { get { return _entiteModel == null ? null : _entiteModel.IdCumulProperty.Name; } }
        public static string Ordre { get { return _entiteModel == null ? null : _entiteModel.OrdreProperty.Name; } }
        /// <summary>
        /// Reads IdGroupeVariableProperty, the same property the other groupe association classes
        /// expose as IdGroupe.
        /// </summary>
        internal static string IdGroupe { get { return _entiteModel == null ? null : _entiteModel.IdGroupeVariableProperty.Name; } }

        public static string ScriptEgalIdCumul(System.Guid id)
        {
            return ScriptEgalGuid(IdCumul, id);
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
