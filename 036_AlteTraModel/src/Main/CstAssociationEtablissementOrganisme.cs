/*
 * Exposes the établissement-id and organisme-id property names of the association model in the
 * dossier package. It builds an equality script on the organisme id only.
 */
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Main
{
    public sealed class CstAssociationEtablissementOrganisme : CstDossier
    {
        static AssociationEtablissementOrganismeModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationEtablissementOrganismeModel; } }

        public static string IdEtablissement { get { return _entiteModel == null ? null : _entiteModel.IdEtablissementProperty.Name; } }
        public static string IdOrganisme { get { return _entiteModel == null ? null : _entiteModel.IdOrganismeProperty.Name; } }

        /// <summary>
        /// Has no counterpart for IdEtablissement, so a filter on it must use the property name
        /// directly.
        /// </summary>
        public static string ScriptEgalIdOrganisme(System.Guid id)
        {
            return ScriptEgalGuid(IdOrganisme, id);
        }
    }
}
