/*
 * Converts the current date into a day count that starts at 0 on 1 January 1901, and gives the
 * seconds since midnight. Aujourdhui fills the shared TabDate list as day, month, year, and
 * DateFromArray reads those entries back by index.
 */
using CalneLia.Kernel.Core.Common;
using System;
using System.Collections;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>
    /// Fonctions utilitaires de date et d'heure.
    /// </summary>
    public static class DateHelper
    {
        /// <summary>
        /// Shared by every Aujourdhui call; indexes 0, 1 and 2 hold the day, month and year.
        /// </summary>
        private static readonly ArrayList TabDate = new ArrayList(3);

        /// <summary>
        /// Retourne la date du jour sous forme de nombre de jours depuis le 1er janvier 1901.
        /// </summary>
        public static int Aujourdhui()
        {
            DateTime maintenant = DateTime.Now;
            TabDate.Clear();
            TabDate.Add(maintenant.Day);
            TabDate.Add(maintenant.Month);
            TabDate.Add(maintenant.Year);
            return DateFromArray(TabDate);
        }

        /// <summary>
        /// Retourne le nombre de secondes écoulées depuis minuit.
        /// </summary>
        public static int SecondesDuJour()
        {
            return SecondesDuJour(DateTime.Now);
        }

        /// <summary>
        /// Retourne le nombre de secondes écoulées depuis minuit pour la date donnée.
        /// </summary>
        public static int SecondesDuJour(this DateTime date)
        {
            return (date.Hour * 60 + date.Minute) * 60 + date.Second;
        }

        /// <summary>
        /// Retourne les secondes du jour augmentées de l'année courante.
        /// </summary>
        public static int TotalSeconds()
        {
            DateTime maintenant = DateTime.Now;
            return (maintenant.Hour * 60 + maintenant.Minute) * 60 + maintenant.Second + maintenant.Year;
        }

        private static int DateFromArray(ArrayList unTableau)
        {
            int annee = (int)unTableau[2];
            // Two-digit years are widened: 41 to 99 become 1941 to 1999, and 0 to 40 become 2000
            // to 2040.
            if (annee < 100)
            {
                if (annee > 40)
                {
                    annee += 1900;
                }
                else
                {
                    annee += 2000;
                }
            }

            // Years up to 1900 fall before the count's origin and yield int.MinValue.
            if (annee <= 1900)
            {
                return int.MinValue;
            }

            int mois = (int)unTableau[1];
            if (mois > 12)
            {
                // Carries whole years out of the month, so month 14 becomes year + 1, month 2.
                annee += Math.DivRem(mois, 12, out mois);
            }

            int reste;
            if (mois < 0)
            {
                annee -= Math.DivRem(-mois, 12, out reste) - 1;
                mois = 12 - MathHelper.Modulo(-mois, 12);
            }

            if (mois == 0)
            {
                annee += 1;
                mois = 12;
            }

            int jour = (int)unTableau[0];
            int anneesEcoulees = annee - 1901;
            // Days in the full years since 1901 plus leap days; for 2024, n = 123 gives 44895 + 30
            // + 1 - 1 = 44925.
            int resultat = anneesEcoulees * 365
                + Math.DivRem(anneesEcoulees, 4, out reste)
                + Math.DivRem(anneesEcoulees + 300, 400, out reste)
                - Math.DivRem(anneesEcoulees, 100, out reste);

            int[] joursParMois = new int[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

            // Now equals annee - 1900, so the test below follows Gregorian rules: 2000 gives 100,
            // a leap year through the 400 check, while 2100 gives 200, not a leap year.
            anneesEcoulees++;
            if (MathHelper.Modulo(anneesEcoulees, 4) == 0
                && (MathHelper.Modulo(anneesEcoulees, 100) != 0 || MathHelper.Modulo(anneesEcoulees + 300, 400) == 0))
            {
                joursParMois[2] = 29;
            }
            else
            {
                joursParMois[2] = 28;
            }

            // Index 0 holds 0, so this adds the days of the months before mois.
            for (int i = 0; i < mois; i++)
            {
                resultat += joursParMois[i];
            }

            // Day 1 adds nothing, so 1 January 1901 maps to 0.
            resultat += jour - 1;
            return resultat;
        }
    }
}
