/*
 * Privately resolves the groupe-convention entity model from the global-information package, or
 * null.
 */
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.Main
{
    public sealed class CstGroupeConvention : CstInfosGlobales
    {
        static GroupeConventionModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.GroupeConventionModel; } }
    }
}
