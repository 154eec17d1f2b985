/*
 * Gives the column names of SalarieDADSURubriqueModel and builds filter scripts on IdSalarieDADSU
 * and Numero, either as exact tests joined with Et or as a LIKE match on Numero.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstSalarieDADSURubrique : CstDeclarationDADSU
    {
        internal static SalarieDADSURubriqueModel EntiteModel => PaquetModel?.SalarieDADSURubriqueModel;
        public static string InstanceName => EntiteModel?.Name;
        internal static string IdSalarieDADSU => EntiteModel?.IdSalarieDADSUProperty.Name;
        internal static string Numero => EntiteModel?.NumeroProperty.Name;
        internal static string DateFinValidite => EntiteModel?.DateFinValiditeProperty.Name;

    //Scripts

        private static string ScriptEgalIdSalarieDADSU(System.Guid idSalarieDadsu)
        {
            return ScriptEgalGuid(IdSalarieDADSU, idSalarieDadsu);
        }
        public static string ScriptEgalNumero(string numero)
        {
            return ScriptEgalString(Numero, numero);
        }
        public static string ScriptLikeNumero(string numero)
        {
            // Joins the Numero column name, the " LIKE " operator text and the value from
            // ValeurString through ScriptMembre, rather than the equality helper that
            // ScriptEgalNumero uses.
            return ScriptMembre(Numero, " LIKE ", ValeurString(numero));
        }
        public static string ScriptEgalIdSalarieDADSUEtNumero(System.Guid idSalarieDadsu, string numero)
        {
            return ScriptConcatene(ScriptEgalIdSalarieDADSU(idSalarieDadsu), Et, ScriptEgalNumero(numero));
        }
    }
}
