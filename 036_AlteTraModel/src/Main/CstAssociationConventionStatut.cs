/*
 * Supplies the property names of the convention–statut association's two id fields. It builds
 * equality scripts on them from a Guid through inherited helpers.
 */
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationConventionStatut : CstInfosGlobales
    {
        static AssociationConventionStatutModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationConventionStatutModel; } }

        internal static string IdConvention { get { return _entiteModel == null ? null : _entiteModel.IdConventionCollectiveProperty.Name; } }
        internal static string IdStatut { get { return _entiteModel == null ? null : _entiteModel.IdStatutConventionnelProperty.Name; } }

        /// <summary>
        /// Passes the convention-id property name and the Guid to ScriptEgalGuid. The name is null
        /// if the model is absent.
        /// </summary>
        public static string ScriptEgalIdConvention(System.Guid id)
        {
            return ScriptEgalGuid(IdConvention, id);
        }
        public static string ScriptEgalIdStatut(System.Guid id)
        {
            return ScriptEgalGuid(IdStatut, id);
        }
    }
}
