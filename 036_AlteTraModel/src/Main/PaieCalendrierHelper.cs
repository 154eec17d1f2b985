using System;
using AlteTra.Model.Outils;
using AlteTra.Model.Plannings;
using Valdera.Kernel.DateTime;
using Valdera.Script.Helpers;

namespace AlteTra.Model.Main
{
    public static class PaieCalendrierHelper
    {
        public readonly static UbiDate MaxDate = new UbiDate(2099, 12, 31);

        /// <summary>
        /// Covers eighteen months centred on the year: for 2024, from 1 July 2023 to 30 June 2025.
        /// </summary>
        public static UbiCalendar Calendrier(int year)
        {
            return UbiCalendar.NewBetween(new DateTime(year - 1, 7, 1), new DateTime(year + 1, 6, 30));
        }

        public static int NbJours(TypeJourEnum typeJour, IParametres parametres, UbiDate dateDebut, UbiDate dateFin)
        {
            return NbJours(typeJour, parametres, UbiDate.ToNullableDateTime(dateDebut), UbiDate.ToNullableDateTime(dateFin));
        }

        public static Decimal NombreJoursCalendaire(IEvenement evenement, IParametres parametres, UbiDate dateDebut, UbiDate dateFin)
        {
            // Calendar days count every day of the range, then any half days of the
            // event are removed.
            return CalculNombreJoursAvecPriseEnCompteDemiJourne(evenement, NbJours(dateDebut, dateFin));
        }

        public static Decimal NombreJoursOuvres(IEvenement evenement, IParametres parametres, UbiDate dateDebut, UbiDate dateFin)
        {
            return CalculNombreJoursAvecPriseEnCompteDemiJourne(evenement, NbJours(TypeJourEnum.Ouvres, parametres, UbiDate.ToNullableDateTime(dateDebut), UbiDate.ToNullableDateTime(dateFin)));
        }

        /// <summary>
        /// Each half-day flag removes 0.5, but only while at least 0.5 is left, so the result is
        /// never negative: 1 with both flags gives 0, 0.5 with both gives 0.
        /// </summary>
        public static Decimal CalculNombreJoursAvecPriseEnCompteDemiJourne(IEvenement evenement, Decimal nombreJoursBruts)
        {
            if (evenement.ApresMidi && nombreJoursBruts >= 0.5m)
            {
                nombreJoursBruts -= 0.5m;
            }
            if (evenement.Matin && nombreJoursBruts >= 0.5m)
            {
                nombreJoursBruts -= 0.5m;
            }
            return nombreJoursBruts;
        }

        /// <summary>
        /// Returns 0 when a date is missing, when the range is reversed, or when it spans more than
        /// five years.
        /// </summary>
        public static int NbJours(TypeJourEnum typeJour, IParametres parametres, DateTime? dateDebut, DateTime? dateFin)
        {
            if (!dateDebut.HasValue || !dateFin.HasValue)
            {
                return 0;
            }
            if (dateDebut > dateFin || dateDebut.Value.AddYears(5) < dateFin)
            {
                return 0;
            }
            UbiCalendar calendrier = null;
            // For Conges the calendar follows the paid-leave setting; any other type leaves
            // calendrier null and falls back to counting every day.
            switch (typeJour)
            {
                case TypeJourEnum.Ouvres:
                    calendrier = parametres.GetCalendrierJoursOuvres(dateDebut, dateFin);
                    break;
                case TypeJourEnum.Ouvrables:
                    calendrier = parametres.GetCalendrierJoursOuvrables(dateDebut, dateFin);
                    break;
                case TypeJourEnum.Conges:
                    if (parametres.CalculCongesPayes == CalculCongesPayesEnum.JoursOuvrables)
                    {
                        calendrier = parametres.GetCalendrierJoursOuvrables(dateDebut, dateFin);
                    }
                    else
                    {
                        calendrier = parametres.GetCalendrierJoursOuvres(dateDebut, dateFin);
                    }
                    break;
            }
            // Also reached when the parameters return no calendar for Ouvres or Ouvrables.
            if (calendrier == null)
            {
                return DateTimeHelper.DaysInRange(dateDebut.Value, dateFin.Value);
            }
            return calendrier.DaysInRange(dateDebut.Value, dateFin.Value);
        }

        /// <summary>
        /// Retourne le nombre de jours dans un intervalle de dates
        /// </summary>
        internal static int NbJours(UbiCalendar calendrier, UbiDate dateDebut, UbiDate dateFin)
        {
            if (calendrier == null || dateDebut == null || dateFin == null)
            {
                return 0;
            }
            return calendrier.DaysInRange(dateDebut.ToDateTime(), dateFin.ToDateTime());
        }

        /// <summary>
        /// Retourne le nombre de jours entre deux dates sans tenir compte d'un calendrier particulier (ici tous les jours, inclus le dimanche)
        /// </summary>
        internal static int NbJours(UbiDate dateDebut, UbiDate dateFin)
        {
            if (dateDebut == null || dateFin == null)
            {
                return 0;
            }
            return DateTimeHelper.DaysInRange(dateDebut.ToDateTime(), dateFin.ToDateTime());
        }

        /// <summary>
        /// Retourne le nombre de jours bien spécifique entre deux dates
        /// par exemple le nombre de samedi entre ces deux dates
        /// </summary>
        internal static int NbJoursSemaine(UbiCalendar calendrier, DayOfWeek jourSemaine, UbiDate dateDebut, UbiDate dateFin)
        {
            if (calendrier == null || dateDebut == null || dateFin == null)
            {
                return 0;
            }
            return calendrier.DaysOfWeekInRange(jourSemaine, dateDebut.ToDateTime(), dateFin.ToDateTime());
        }

        /// <summary>
        /// Retourne le nombre de jours bien spécifique entre deux dates
        /// par exemple le nombre de samedi entre ces deux dates
        /// </summary>
        internal static int NbJoursSemaine(DayOfWeek jourSemaine, UbiDate dateDebut, UbiDate dateFin)
        {
            if (dateDebut == null || dateFin == null)
            {
                return 0;
            }
            // The calendar is built from the start year only, covering 1 July of the year before
            // to 30 June of the year after.
            return Calendrier(dateDebut.Year).DaysOfWeekInRange(jourSemaine, dateDebut.ToDateTime(), dateFin.ToDateTime());
        }

        /// <summary>
        /// Retourne le nombre de semaines entre deux dates de 24.5 étant égale à 25
        /// </summary>
        internal static int NbSemaines(UbiDate dateDebut, UbiDate dateFin)
        {
            if (dateDebut == null || dateFin == null)
            {
                return 0;
            }
            return DateTimeHelper.WeeksInRange(dateDebut.ToDateTime(), dateFin.ToDateTime());
        }

        /// <summary>
        /// Retourne le nombre de semaines échues entre deux dates de 24.5 étant égale à 24
        /// </summary>
        internal static int NbSemainesEchues(UbiDate dateDebut, UbiDate dateFin)
        {
            if (dateDebut == null || dateFin == null)
            {
                return 0;
            }
            return DateTimeHelper.WeeksBetween(dateDebut.ToDateTime(), dateFin.ToDateTime());
        }

        /// <summary>
        /// Retourne le nombre de mois entre deux dates
        /// </summary>
        public static int NbMois(UbiDate dateDebut, UbiDate dateFin)
        {
            if (dateDebut == null || dateFin == null)
            {
                return 0;
            }
            return DateTimeHelper.MonthInRange(dateDebut.ToDateTime(), dateFin.ToDateTime());
        }

        /// <summary>
        /// Retourne le nombre de mois entre deux dates (0 si l'une manque)
        /// </summary>
        public static int NbMois(System.DateTime? dateDebut, System.DateTime? dateFin)
        {
            return dateDebut == null || dateFin == null ? 0 : DateTimeHelper.MonthInRange(dateDebut.Value, dateFin.Value);
        }

        /// <summary>
        /// Retourne le nombre d'années entre deux dates
        /// </summary>
        internal static int NbAnnees(UbiDate dateDebut, UbiDate dateFin)
        {
            if (dateDebut == null || dateFin == null)
            {
                return 0;
            }
            return DateTimeHelper.YearsBetween(dateDebut.ToDateTime(), dateFin.ToDateTime());
        }

        /// <summary>
        /// Retourne la date auquelle la date de départ est rajoutée le nombre de jours fourni en paramètre
        /// </summary>
        internal static UbiDate AjouteJours(UbiCalendar calendrier, UbiDate date, int nbJours)
        {
            // Unlike the other helpers, date is not checked for null here, only the calendar.
            if (calendrier == null)
            {
                return null;
            }
            return new UbiDate(calendrier.AddDays(date.ToDateTime(), nbJours));
        }

        /// <summary>
        /// Retourne la date auquelle la date de départ est rajoutée le nombre de jours fourni en paramètre
        /// </summary>
        internal static UbiDate AjouteJours(UbiDate date, int nbJours)
        {
            if (date == null)
            {
                return null;
            }
            return new UbiDate(DateTimeHelper.AddDays(date.ToDateTime(), nbJours));
        }

        /// <summary>
        /// Retourne la date auquelle la date de départ est rajoutée le nombre de mois fourni en paramètre
        /// </summary>
        internal static UbiDate AjouteMois(UbiDate date, int nbMois)
        {
            if (date == null)
            {
                return null;
            }
            return new UbiDate(DateTimeHelper.AddMonths(date.ToDateTime(), nbMois));
        }

        /// <summary>
        /// Retourne la date auquelle la date de départ est rajoutée le nombre de semaines fourni en paramètre
        /// </summary>
        internal static UbiDate AjouteSemaines(UbiDate date, int nbSemaines)
        {
            if (date == null)
            {
                return null;
            }
            return new UbiDate(DateTimeHelper.AddWeeks(date.ToDateTime(), nbSemaines));
        }

        /// <summary>
        /// Retourne la date auquelle la date de départ est rajoutée le nombre d'années fourni en paramètre
        /// </summary>
        internal static UbiDate AjouteAnnees(UbiDate date, int nbAnnees)
        {
            if (date == null)
            {
                return null;
            }
            return new UbiDate(DateTimeHelper.AddYears(date.ToDateTime(), nbAnnees));
        }
    }
}
