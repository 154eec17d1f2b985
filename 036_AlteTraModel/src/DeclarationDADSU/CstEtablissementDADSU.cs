/*
 * Gives the instance name and IdEtablissement column name of EtablissementDADSUModel, both null
 * while the package model is unavailable.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstEtablissementDADSU : CstDeclarationDADSU
    {
        internal static EtablissementDADSUModel EntiteModel => PaquetModel?.EtablissementDADSUModel;
        internal static string InstanceName => EntiteModel?.Name;
        internal static string IdEtablissement => EntiteModel?.IdEtablissementProperty.Name;
    }
}
