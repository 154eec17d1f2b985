using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AlteTra.CalculsDADSU.Cahier
{
    public abstract class DADSUDateHelper
    {
        /// <summary>
        /// Affiche une date DADSU au format jj/mm/aaaa
        /// </summary>
        /// <param name="date">La date stockée sous forme de chaine de caractère</param>
        /// <returns>La date avec séparateurs</returns>
        public static string AfficheDate(string date)
        {
            // Expects the compact "ddMMyyyy" form. Any other length gives null. For example,
            // "05032024" gives "05/03/2024".
            if (string.IsNullOrEmpty(date) || date.Length != 8)
            {
                return null;
            }

            return date.Substring(0, 2) + "/" + date.Substring(2, 2) + "/" + date.Substring(4, 4);
        }

        /// <summary>
        /// Convertit la date en chaine de caractère. 
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string NullableDateTimeToString(DateTime? date)
        {
            if (date == null)
            {
                return null;
            }

            // Le format de la date vaut le format par défaut du DADSU
            return date.Value.ToString("d", CultureInfoHelper.DadsuCultureInfo);
        }

        /// <remarks>
        /// Cette fonction supprime les séparateurs de la chaine saisie et la retourne si elle est conforme à l'expression régulière,
        /// sinon elle retourne la date précédente
        /// </remarks>
        public static string DateLibreToString(string date, string previousDate, string regExp)
        {
            // si la chaine est vide, le champ n'est pas renseigné.
            if (string.IsNullOrEmpty(date))
            {
                return null;
            }
            else
            {
                // Supprime le séparateur
                date = date.Replace("/", "");

                // On verifie la conformité avec l'expression régulière
                if (Regex.Match(date, regExp).Success)
                {
                    // On retourne la date sans séparateurs
                    return date;
                }
                else
                {
                    // A value that does not match keeps the previous value instead of being
                    // emptied.
                    return previousDate;
                }
            }

        }


        /// <summary>
        /// Convertit la chaine de caractère en format de date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime? StringToNullableDateTime(string date)
        {
            if (IsDateStringValid(date))
            {
                // Parsed with the current culture, whereas validation uses the DADSU culture. The
                // pattern is all digits, so both agree.
                return DateTime.ParseExact(date, CultureInfoHelper.DadsuCultureInfo.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture);
            }
            else
            {
                return null;
            }
        }

        public static string StringToDateLibre(string date, string regExp)
        {
            // On vérifie la conformité avec l'expression regulière
            if (Regex.Match(date, regExp).Success)
            {
                // On poursuit et on insere les séparateurs
                return AfficheDate(date);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Convertit la chaine de caractère en format de date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime StringToDateTime(string date)
        {
            DateTime? vrai_date = StringToNullableDateTime(date);
            // An invalid or empty string gives DateTime.MinValue instead of throwing.
            return vrai_date == null ? DateTime.MinValue : vrai_date.Value;
        }

        /// <summary>
        /// Vérifie que la chaine de caractère représente bien une date valide
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool IsDateStringValid(string date)
        {
            try
            {
                if (string.IsNullOrEmpty(date))
                {
                    return false;
                }

                DateTime ladate;
                return DateTime.TryParseExact(date, CultureInfoHelper.DadsuCultureInfo.DateTimeFormat.ShortDatePattern,
                    CultureInfoHelper.DadsuCultureInfo, DateTimeStyles.None, out ladate);
            }
            catch { return false; }
        }

        /// <summary>
        /// Converti les strings en dates au format StringToDateTime
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static int CompareStringDateTime(string x, string y)
        {
            DateTime? xDate = StringToNullableDateTime(x);
            DateTime? yDate = StringToNullableDateTime(y);

            // Dans le cas il existe deux dates et elle sont identiques
            if (xDate == yDate)
            {
                return 0;
            }
            // Dans le cas ou il existe une date comparé à une date vide, la valeur de la date est plus grande 
            if (xDate == null && yDate != null)
            {
                // An invalid or empty date sorts before any valid date.
                return -1;
            }

            // Dans le cas ou il existe une date comparé à une date vide, la valeur de la date est plus grande 
            if (xDate != null && yDate == null)
            {
                return 1;
            }

            return DateTime.Compare(xDate.Value, yDate.Value);
        }

        public static bool DateX_CompriseEntre_DatesYZ(string dateX, string dateDebut, string dateFin)
        {
            // Both bounds are inclusive. An empty bound sorts first, so an empty start date never
            // excludes a valid date.
            return (CompareStringDateTime(dateX, dateDebut) >= 0 && CompareStringDateTime(dateX, dateFin) <= 0);
        }

        public static bool DateX_GreaterThan_DateY(string x, string y)
        {
            return CompareStringDateTime(x, y) > 0;
        }

        public static DateTime DernierVendrediAnnee(int annee)
        {
            DateTime decemberThirtyOne = new DateTime(annee, 12, 31);
            // Le vendredi correspond à la valeur 5 du jour de la semaine
            // Donc on calcule l'écart entre le 31/12 et le vendredi
            int lDifference = 5 - (int)decemberThirtyOne.DayOfWeek;

            // Si le 31 tombe entre dimanche et jeudi, le vendredi de la même semaine
            // est en dehors de l'année : on recule au vendredi précédent
            if (lDifference > 0)
            {
                // For example, 31/12 falling on a Wednesday gives 5 - 3 = 2, which becomes -5, so
                // Friday 26/12.
                lDifference = -(7 - lDifference);
            }

            return decemberThirtyOne.AddDays(lDifference);
        }

        /// <summary>
        /// Recupère le dernier jour du mois de la date en chaine de caractère
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string DernierJourMois(string date)
        {
            if (string.IsNullOrEmpty(date))
            {
                return null;
            }

            // An invalid date becomes MinValue, so the result is "31010001" instead of null.
            DateTime lDate = StringToDateTime(date);
            int nbjours = DateTime.DaysInMonth(lDate.Year, lDate.Month);

            DateTime lBeginDate = new DateTime(lDate.Year, lDate.Month, nbjours);
            // The result uses the invariant "ddMMyyyy" form, with no separators.
            return lBeginDate.ToString("ddMMyyyy");
        }


        /// <summary>
        /// Recupère le premier jour du mois de la date en chaine de caractère
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string PremierJourMois(string date)
        {
            if (string.IsNullOrEmpty(date))
            {
                return null;
            }

            // An invalid date gives "01010001".
            DateTime lDate = StringToDateTime(date);
            DateTime lBeginDate = new DateTime(lDate.Year, lDate.Month, 1);
            return lBeginDate.ToString("ddMMyyyy");
        }

        /// <summary>
        /// Convertit la chaine de caractère dadsu en un format local
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertDADSUFormatToLocalFormat(string value)
        {
            var lDate = StringToNullableDateTime(value);
            // The output is in the current culture's short date form, not the DADSU form.
            return !lDate.HasValue ? null : lDate.Value.ToShortDateString();
        }

        /// <summary>
        /// Donne le nombre de jours entre deux dates, dates comprises
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        internal static int NbJours(DateTime? dateDebut, DateTime? dateFin)
        {
            if (!dateDebut.HasValue || !dateFin.HasValue)
            {
                return 0;
            }

            // Ajout de 1 pour prendre en compte les jours d'embauche et sortie
            return (int)(dateFin.Value - dateDebut.Value + new TimeSpan(1, 0, 0, 0)).TotalDays;
        }

        public static string GetMoisEnLettre(int mois)
        {
            // A month outside 1-12 gives an empty string.
            string leMois = string.Empty;
            switch (mois)
            {
                case 1:
                    leMois = "Janvier";
                    break;
                case 2:
                    leMois = "Février";
                    break;
                case 3:
                    leMois = "Mars";
                    break;
                case 4:
                    leMois = "Avril";
                    break;
                case 5:
                    leMois = "Mai";
                    break;
                case 6:
                    leMois = "Juin";
                    break;
                case 7:
                    leMois = "Juillet";
                    break;
                case 8:
                    leMois = "Aout";
                    break;
                case 9:
                    leMois = "Septembre";
                    break;
                case 10:
                    leMois = "Octobre";
                    break;
                case 11:
                    leMois = "Novembre";
                    break;
                case 12:
                    leMois = "Décembre";
                    break;
            }

            return leMois;
        }
    }
}
