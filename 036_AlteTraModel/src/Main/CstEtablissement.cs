/*
 * Exposes the établissement entity model's name and its code, SIRET and APE-id property names from
 * the dossier package. Each is null when that package or model cannot be reached.
 */
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Main
{
    public sealed class CstEtablissement : CstDossier
    {
        static EtablissementModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.EtablissementModel; } }

        public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }

        public static string Code { get { return _entiteModel == null ? null : _entiteModel.CodeProperty.Name; } }
        public static string Siret { get { return _entiteModel == null ? null : _entiteModel.SiretProperty.Name; } }
        public static string IdApe { get { return _entiteModel == null ? null : _entiteModel.IdAPEProperty.Name; } }
    }
}
