/*
 * Counts whole calendar units between two dates and shifts dates by such units. The Between
 * methods return signed counts truncated toward zero, built on DaysBetween or MonthsBetween, and
 * the InRange methods turn those counts into inclusive counts that are never negative.
 */
using System;

namespace Valdera.Script.Helpers
{
    public static class DateTimeHelper
    {
        public static int DaysBetween(DateTime date1, DateTime date2)
        {
            // TotalDays includes the time of day, and the cast truncates toward zero: 1.9 days
            // gives 1, and -1.9 gives -1.
            return (int)date2.Subtract(date1).TotalDays;
        }

        public static int WeeksBetween(DateTime date1, DateTime date2)
        {
            return DaysBetween(date1, date2) / 7;
        }

        public static int MonthsBetween(DateTime date1, DateTime date2)
        {
            // Months go on one running scale, Year * 12 + Month, so the difference crosses year
            // boundaries; time of day is ignored.
            int s1 = date1.Year * 12 + date1.Month;
            int s2 = date2.Year * 12 + date2.Month;

            if (s1 < s2)
                return date1.Day <= date2.Day ? s2 - s1 : s2 - s1 - 1;
            if (s1 > s2)
                return date1.Day >= date2.Day ? s2 - s1 : s2 - s1 + 1;
            return 0;
        }

        public static int YearsBetween(DateTime date1, DateTime date2)
        {
            return MonthsBetween(date1, date2) / 12;
        }

        public static int DaysInRange(DateTime date1, DateTime date2)
        {
            int d = DaysBetween(date1, date2);
            // Inclusive count: the same day gives 0 + 1 = 1, and a date2 before date1 gives 0.
            return d < 0 ? 0 : d + 1;
        }

        public static int WeeksInRange(DateTime date1, DateTime date2)
        {
            int w = WeeksBetween(date1, date2);
            return w < 0 ? 0 : w + 1;
        }

        public static int MonthInRange(DateTime date1, DateTime date2)
        {
            int m = MonthsBetween(date1, date2);
            return m < 0 ? 0 : m + 1;
        }

        public static int YearsInRange(DateTime date1, DateTime date2)
        {
            int y = YearsBetween(date1, date2);
            return y < 0 ? 0 : y + 1;
        }

        public static DateTime AddDays(DateTime date, int days)
        {
            return date.AddDays(days);
        }

        public static DateTime AddWeeks(DateTime date, int weeks)
        {
            return date.AddDays(weeks * 7);
        }

        public static DateTime AddMonths(DateTime date, int months)
        {
            return date.AddMonths(months);
        }

        public static DateTime AddYears(DateTime date, int years)
        {
            return date.AddYears(years);
        }
    }
}
