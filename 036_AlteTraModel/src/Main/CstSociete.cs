/*
 * Privately resolves the société entity model from the dossier package, or null.
 */
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Main
{
    public sealed class CstSociete : CstDossier
    {
        static SocieteModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.SocieteModel; } }
    }
}
