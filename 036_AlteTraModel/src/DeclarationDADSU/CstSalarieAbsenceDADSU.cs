/*
 * Builds filter scripts over SalarieAbsenceDADSUModel that pick the absences of one IdSalarieDADSU
 * overlapping a period. The bound helpers compare DateDebut or DateFin with a given date, the
 * period script pairs them, and the public script puts the id test in front.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstSalarieAbsenceDADSU : CstDeclarationDADSU
    {
        internal static SalarieAbsenceDADSUModel EntiteModel => PaquetModel?.SalarieAbsenceDADSUModel;
        public static string InstanceName => EntiteModel?.Name;
        public static string InstanceId => EntiteModel?.InstanceIdProperty.Name;
        internal static string IdSalarieDADSU => EntiteModel?.IdSalarieDADSUProperty.Name;
        internal static string DateDebut => EntiteModel?.DateDebutProperty.Name;
        internal static string DateFin => EntiteModel?.DateFinProperty.Name;
        internal static string DateValidite => EntiteModel?.DateValiditeProperty.Name;

    //Scripts

        public static string ScriptEgalIdSalarieDADSU(System.Guid idSalarieDADSU)
        {
            return ScriptEgalGuid(IdSalarieDADSU, idSalarieDADSU);
        }
        internal static string ScriptSuperieurEgalDateDebut(UbiDate date)
        {
            return ScriptSuperieurEgalDate(DateDebut, date);
        }
        internal static string ScriptInferieurEgalDateDebut(UbiDate date)
        {
            return ScriptInferieurEgalDate(DateDebut, date);
        }
        internal static string ScriptSuperieurEgalDateFin(UbiDate date)
        {
            return ScriptSuperieurEgalDate(DateFin, date);
        }
        internal static string ScriptInferieurEgalDateFin(UbiDate date)
        {
            return ScriptInferieurEgalDate(DateFin, date);
        }
        internal static string ScriptPeriodeDate(UbiDate dateDebut, UbiDate dateFin)
        {
            // Overlap test: the arguments cross, with dateFin bounding the absence's DateDebut and
            // dateDebut bounding its DateFin, so an absence must start no later than the period
            // ends and end no earlier than it starts. For a period of days 1 to 31, an absence
            // running from the previous month's 25th to day 3 passes, because it starts before day
            // 31 and ends after day 1.
            return ScriptConcatene(
                ScriptInferieurEgalDateDebut(dateFin),
                Et,
                ScriptSuperieurEgalDateFin(dateDebut)
                );
        }
        public static string ScriptEgalIdSalarieDADSUEtPeriodeDate(System.Guid idSalarieDADSU, UbiDate dateDebut, UbiDate dateFin)
        {
            return ScriptConcatene(ScriptEgalIdSalarieDADSU(idSalarieDADSU), Et, ScriptPeriodeDate(dateDebut, dateFin));
        }
    }
}
