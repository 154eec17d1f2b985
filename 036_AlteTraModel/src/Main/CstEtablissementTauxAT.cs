/*
 * Exposes the name of the EtablissementTauxAT entity model from the dossier package, or null when
 * unavailable.
 */
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Main
{
    public sealed class CstEtablissementTauxAT : CstDossier
    {
        static EtablissementTauxATModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.EtablissementTauxATModel; } }

        public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }
    }
}
