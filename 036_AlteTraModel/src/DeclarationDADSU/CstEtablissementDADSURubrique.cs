/*
 * Gives the column names of EtablissementDADSURubriqueModel and builds filter scripts on
 * IdEtablissementDADSU and Numero, joining both with Et for a lookup on the two columns together.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstEtablissementDADSURubrique : CstDeclarationDADSU
    {
        /// <summary>
        /// Read again on each access, so the names follow whatever model PaieModel.Instance holds
        /// at that moment.
        /// </summary>
        private static EtablissementDADSURubriqueModel EntiteModel => PaquetModel?.EtablissementDADSURubriqueModel;
        public static string InstanceName => EntiteModel?.Name;
        internal static string IdEtablissementDADSU => EntiteModel?.IdEtablissementDADSUProperty.Name;
        internal static string Numero => EntiteModel?.NumeroProperty.Name;
        internal static string DateFinValidite => EntiteModel?.DateFinValiditeProperty.Name;

    //Scripts

        private static string ScriptEgalIdEtablissementDADSU(System.Guid idEtablissementDADSU)
        {
            return ScriptEgalGuid(IdEtablissementDADSU, idEtablissementDADSU);
        }
        public static string ScriptEgalNumero(string numero)
        {
            return ScriptEgalString(Numero, numero);
        }
        public static string ScriptEgalIdEtablissementDADSUEtNumero(System.Guid idEtablissementDADSU, string numero)
        {
            // Being private, the id test is reachable only through this combined script, where it
            // is placed before the Numero test.
            return ScriptConcatene(ScriptEgalIdEtablissementDADSU(idEtablissementDADSU), Et, ScriptEgalNumero(numero));
        }
    }
}
