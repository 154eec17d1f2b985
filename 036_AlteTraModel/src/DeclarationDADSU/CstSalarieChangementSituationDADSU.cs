/*
 * Builds filter scripts over SalarieChangementSituationDADSUModel that pick the situation changes
 * of one IdSalarieDADSU whose DateChangement lies within a period. The period script joins two
 * bounds on that single column, and the public script puts the id test before it.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstSalarieChangementSituationDADSU : CstDeclarationDADSU
    {
        private static SalarieChangementSituationDADSUModel EntiteModel => PaquetModel?.SalarieChangementSituationDADSUModel;
        public static string InstanceName => EntiteModel?.Name;
        internal static string IdSalarieDADSU => EntiteModel?.IdSalarieDADSUProperty.Name;
        public static string DateChangement => EntiteModel?.DateChangementProperty.Name;
        public static string Motif => EntiteModel?.MotifProperty.Name;

    //Scripts

        public static string ScriptEgalIdSalarieDADSU(System.Guid idSalarieDADSU)
        {
            return ScriptEgalGuid(IdSalarieDADSU, idSalarieDADSU);
        }
        internal static string ScriptSuperieurEgalDateChangement(UbiDate date)
        {
            return ScriptSuperieurEgalDate(DateChangement, date);
        }
        internal static string ScriptInferieurEgalDateChangement(UbiDate date)
        {
            return ScriptInferieurEgalDate(DateChangement, date);
        }
        internal static string ScriptPeriodeDate(UbiDate dateDebut, UbiDate dateFin)
        {
            // Both bounds are inclusive: with a period of days 1 to 31, a change on day 1 or on
            // day 31 is kept, while one on the next month's first day is not. Neither bound is
            // optional here, unlike the period scripts over HonoraireDADSUModel.
            return ScriptConcatene(
                ScriptInferieurEgalDateChangement(dateFin),
                Et,
                ScriptSuperieurEgalDateChangement(dateDebut)
                );
        }
        public static string ScriptEgalIdSalarieDADSUEtPeriodeDate(System.Guid idSalarieDADSU, UbiDate dateDebut, UbiDate dateFin)
        {
            return ScriptConcatene(ScriptEgalIdSalarieDADSU(idSalarieDADSU), Et, ScriptPeriodeDate(dateDebut, dateFin));
        }
    }
}
