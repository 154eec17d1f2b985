/*
 * Builds period labels for payroll screens: a list of selectable years and, for a declaration
 * month and year, the label of the month in which payment falls under a given periodicity.
 * GetMoisPaiementSelonPeriodicite dispatches on the periodicity to private helpers that map the
 * month to the last month of its two-, three-, six- or twelve-month period. Each result is
 * formatted through GetLibelleMois as "label year". The mapping compares MoisEnum values with <
 * and <=, so it depends on the enum's members being numbered in calendar order.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.Commun
{
    /// <summary>
    /// Classe utilitaire pour le calcul de date. 
    /// </summary>
    public static class DateHelper
    {
        #region Liste Année

        /// <summary>
        /// Builds an inclusive range from firstYear up to the current year plus
        /// yearsAfterNowNumber; if the current year is Y, firstYear Y-2 with yearsAfterNowNumber 1
        /// gives four years. A firstYear past that bound yields an empty list, and a negative
        /// yearsAfterNowNumber moves the bound before the current year.
        /// </summary>
        public static IList<int> GetYears(int firstYear, int yearsAfterNowNumber)
        {
            IList<int> result = new List<int>();
            for (int i = firstYear; i <= DateTime.Now.Year + yearsAfterNowNumber; i++)
            {
                result.Add(i);
            }
            return result;
        }
        #endregion

        #region LibelleMois
   
        /// <summary>
        /// Only February, August and December take text from PlanPaieBaseStrings; every other month
        /// falls back to the enum member's own name, and a value not defined in MoisEnum makes
        /// Enum.GetName return null.
        /// </summary>
        public static string GetLibelleMois(MoisEnum mois)
        {
            string libelle = string.Empty; 
            switch (mois)
            {
                case MoisEnum.Fevrier: libelle = PlanPaieBaseStrings.MoisEnumFevrier; break;
                case MoisEnum.Aout: libelle = PlanPaieBaseStrings.MoisEnumAout; break;
                case MoisEnum.Decembre: libelle = PlanPaieBaseStrings.MoisEnumDecembre; break;
                default: libelle = Enum.GetName(typeof (MoisEnum), mois); break;
            }
            return libelle;
        }
        #endregion
		
        #region GetMoisPaiement
        /// <summary>
        /// Months up to June map to June and all later months map to December, with the declaration
        /// year kept unchanged.
        /// </summary>
        private static string GetMoisSemestre(MoisEnum moisDeclaration, short anneeDeclaration)
        {
            if (moisDeclaration <= MoisEnum.Juin)
            {
                return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Juin), anneeDeclaration);
            }
            return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Decembre), anneeDeclaration);
        }

        /// <summary>
        /// Quarter ends: Janvier to Mars give Mars, Avril to Juin give Juin, Juillet to Septembre
        /// give Septembre, and anything later gives Decembre; for example, Mai with year N yields
        /// the June label followed by N. The lower bound in each test only repeats what the earlier
        /// returns already guarantee.
        /// </summary>
        private static string GetMoisTrimestre(MoisEnum moisDeclaration, short anneeDeclaration)
        {
            if (moisDeclaration <= MoisEnum.Mars)
            {
                return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Mars), anneeDeclaration);
            }

            if (moisDeclaration > MoisEnum.Mars
                && moisDeclaration <= MoisEnum.Juin)
            {
                return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Juin), anneeDeclaration);
            }

            if (moisDeclaration > MoisEnum.Juin
                && moisDeclaration <= MoisEnum.Septembre)
            {
                return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Septembre), anneeDeclaration);
            }

            return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Decembre), anneeDeclaration);
        }

        /// <summary>
        /// Groups months into two-month blocks that end in even months, so Novembre and Decembre
        /// both fall through to Decembre.
        /// </summary>
        private static string GetMoisBiMestriel(MoisEnum moisDeclaration, short anneeDeclaration)
        {

            if (moisDeclaration <= MoisEnum.Fevrier)
            {
                return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Fevrier), anneeDeclaration);
            }
            if (moisDeclaration > MoisEnum.Fevrier && moisDeclaration <= MoisEnum.Avril)
            {
                return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Avril), anneeDeclaration);
            }
            if (moisDeclaration > MoisEnum.Avril && moisDeclaration <= MoisEnum.Juin)
            {
                return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Juin), anneeDeclaration);
            }
            if (moisDeclaration > MoisEnum.Juin && moisDeclaration <= MoisEnum.Aout)
            {
                return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Aout), anneeDeclaration);
            }
            if (moisDeclaration > MoisEnum.Aout && moisDeclaration <= MoisEnum.Octobre)
            {
                return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Octobre), anneeDeclaration);
            }

            return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Decembre), anneeDeclaration);
        }

        /// <summary>
        /// Yearly payment lands on December of the given year, whatever the declaration month.
        /// </summary>
        private static string GetMoisAnnuel(short anneeDeclaration)
        {
            return string.Format("{0} {1}", GetLibelleMois(MoisEnum.Decembre), anneeDeclaration);
        }

        /// <summary>
        /// Monthly periodicity labels the month itself, and an unmatched periodicity returns an
        /// empty string rather than throwing. The year is never shifted, so no label can move past
        /// December of the given year.
        /// </summary>
        public static string GetMoisPaiementSelonPeriodicite(PeriodiciteEnum periodicite, MoisEnum mois, short annee)
        {

            if (periodicite == PeriodiciteEnum.Mensuel)
            {
                return string.Format("{0} {1}", GetLibelleMois(mois), annee);
            }
            else if (periodicite == PeriodiciteEnum.Bimestriel)
            {
                return GetMoisBiMestriel(mois, annee);
            }
            else if (periodicite == PeriodiciteEnum.Trimestriel)
            {
                return GetMoisTrimestre(mois, annee);
            }
            else if (periodicite == PeriodiciteEnum.Semestriel)
            {
                return GetMoisSemestre(mois, annee);
            }
            else if (periodicite == PeriodiciteEnum.Annuel)
            {
                return GetMoisAnnuel(annee);
            }
            return string.Empty;
        }
        #endregion
    }
}
