/*
 * Builds filter scripts over HonoraireDADSUModel by establishment id, beneficiary id, the Date
 * column and the DateDeclaration column. Single-date comparisons feed the period helpers, which
 * drop a missing bound. These in turn feed the combined scripts by establishment or beneficiary
 * and the month-and-previous-year script. Column names are read from the package model on each
 * call, so they are null while it is unavailable.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstHonoraireDADSU : CstDeclarationDADSU
    {
        internal static HonoraireDADSUModel EntiteModel => PaquetModel?.HonoraireDADSUModel;
        public static string TableName => EntiteModel?.TableName;
        /// <summary>
        /// The entity model is returned as the factory through its conversion to
        /// UbiBaseObject.Factory.
        /// </summary>
        public static UbiBaseObject.Factory Factory => EntiteModel;
        public static string InstanceName => EntiteModel?.Name;
        internal static string IdEtablissementDADSU => EntiteModel?.IdEtablissementDADSUProperty.Name;
        internal static string IdBeneficiaireDADSU => EntiteModel?.IdBeneficiaireDADSUProperty.Name;
        internal static string DateDeclaration => EntiteModel?.DateDeclarationProperty.Name;
        internal static string Date => EntiteModel?.DateProperty.Name;

    //Scripts

        public static string ScriptEgalIdEtablissementDADSU(System.Guid idEtablissementDADSU)
        {
            return ScriptEgalGuid(IdEtablissementDADSU, idEtablissementDADSU);
        }
        public static string ScriptEgalIdBeficiaireDADSU(System.Guid idBeneficiaireDADSU)
        {
            return ScriptEgalGuid(IdBeneficiaireDADSU, idBeneficiaireDADSU);
        }
        public static string ScriptSuperieurEgalDate(UbiDate date)
        {
            return ScriptSuperieurEgalDate(Date, date);
        }
        public static string ScriptSuperieurEgalDateDeclaration(UbiDate date)
        {
            return ScriptSuperieurEgalDate(DateDeclaration, date);
        }
        public static string ScriptInferieurEgalDate(UbiDate date)
        {
            return ScriptInferieurEgalDate(Date, date);
        }
        public static string ScriptEgalDateDeclaration(UbiDate date)
        {
            return ScriptEgalDate(DateDeclaration, date);
        }
        public static string ScriptInferieurEgalDateDeclaration(UbiDate date)
        {
            return ScriptInferieurEgalDate(DateDeclaration, date);
        }
        public static string ScriptDateDeclarationHonorairesAnneeAnterieure(UbiDate dateDeclaration)
        {
            // For a declaration date in month M of year Y, this selects DateDeclaration from the
            // first to the last day of M and Date from 1 January to 31 December of Y-1, each part
            // wrapped in parentheses and the pair wrapped again. dateDeclaration must not be null,
            // since its members are read directly.
            return ScriptConcatene("((", ScriptPeriodeDateDeclaration(dateDeclaration.BegOfMonth, dateDeclaration.EndOfMonth), ")", Et, "(" + ScriptPeriodeDate(new UbiDate(dateDeclaration.Year - 1, 1, 1), new UbiDate(dateDeclaration.Year - 1, 12, 31)) + ")", ")");
        }
        public static string ScriptPeriodeDateDeclaration(UbiDate dateDebut, UbiDate dateFin)
        {
            // A missing start leaves only the upper bound and a missing end only the lower one;
            // when both are given, or both are null, both comparisons are built.
            if (dateDebut == null && dateFin != null)
                return ScriptInferieurEgalDateDeclaration(dateFin);
            if (dateDebut != null && dateFin == null)
                return ScriptSuperieurEgalDateDeclaration(dateDebut);
            return ScriptConcatene(ScriptSuperieurEgalDateDeclaration(dateDebut), Et, ScriptInferieurEgalDateDeclaration(dateFin));
        }
        public static string ScriptPeriodeDate(UbiDate dateDebut, UbiDate dateFin)
        {
            // Same rule as ScriptPeriodeDateDeclaration, applied to the Date column.
            if (dateDebut == null && dateFin != null)
                return ScriptInferieurEgalDate(dateFin);
            if (dateDebut != null && dateFin == null)
                return ScriptSuperieurEgalDate(dateDebut);
            return ScriptConcatene(ScriptSuperieurEgalDate(dateDebut), Et, ScriptInferieurEgalDate(dateFin));
        }
        public static string ScriptEgalIdEtablissementDADSUEtPeriodeDate(System.Guid idEtablissementDADSU, UbiDate dateDebut, UbiDate dateFin)
        {
            // With no dates the period test is skipped entirely, so ScriptPeriodeDate is never
            // reached with two nulls from here.
            if (dateDebut == null && dateFin == null)
                return ScriptEgalIdEtablissementDADSU(idEtablissementDADSU);
            return ScriptConcatene(ScriptEgalIdEtablissementDADSU(idEtablissementDADSU), Et, ScriptPeriodeDate(dateDebut, dateFin));
        }
        public static string ScriptBeneficiaireEtPeriodeDate(System.Guid idBeneficiaireDADSU, UbiDate dateDebut, UbiDate dateFin)
        {
            // As above, a call with neither date filters on the beneficiary alone.
            if (dateDebut == null && dateFin == null)
                return ScriptEgalIdBeficiaireDADSU(idBeneficiaireDADSU);
            return ScriptConcatene(ScriptEgalIdBeficiaireDADSU(idBeneficiaireDADSU), Et, ScriptPeriodeDate(dateDebut, dateFin));
        }
    }
}
