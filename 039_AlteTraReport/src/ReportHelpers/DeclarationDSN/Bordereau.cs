/*
 * Holds one bordereau: an assignment SIRET, a start date and an end date, all fixed at
 * construction, plus an OPS label that can still be changed afterwards.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class Bordereau
    {
        public string SiretAffectation { get; }

        public UbiDate DateDebut { get; }

        public UbiDate DateFin { get; }

        public string LibelleOPS { get; set; } = String.Empty;

        public Bordereau(string siretAffectation, UbiDate dateDebut, UbiDate dateFin, string libelleOPS)
        {
            SiretAffectation = siretAffectation;
            DateDebut = dateDebut;
            DateFin = dateFin;
            LibelleOPS = libelleOPS;
        }

        /// <summary>
        /// Matches on the SIRET and both dates only and ignores LibelleOPS; each date counts as
        /// equal when PaieOutils.CompareNullableProperty returns 0.
        /// </summary>
        internal bool Equals(string siretAffectation, UbiDate dateDebut, UbiDate dateFin)
        {
            return SiretAffectation.Equals(siretAffectation) && PaieOutils.CompareNullableProperty(DateDebut, dateDebut) == 0 && PaieOutils.CompareNullableProperty(DateFin, dateFin) == 0;
        }
    }
}
