/*
 * Exposes the établissement-adresse model's name and its établissement-id property name. Both are
 * read from the dossier package and are null when it is unavailable.
 */
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Main
{
    public sealed class CstEtablissementAdresse : CstDossier
    {
        static EtablissementAdresseModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.EtablissementAdresseModel; } }

        public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }

        public static string IdEtablissement { get { return _entiteModel == null ? null : _entiteModel.IdEtablissementProperty.Name; } }
    }
}
