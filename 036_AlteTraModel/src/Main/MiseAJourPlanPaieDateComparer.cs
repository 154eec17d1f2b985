/*
 * Orders IMiseAJourPlanPaie objects by Date for non-generic sorts, placing null dates first.
 */
using System.Collections;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Comparer de <see cref="IMiseAJourPlanPaie"/> par Date.
    /// </summary>
    public class MiseAJourPlanPaieDateComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            var m1 = x as IMiseAJourPlanPaie;
            var m2 = y as IMiseAJourPlanPaie;
            // Any other type returns -1 whatever the order. Because x is checked first, two null
            // dates also give -1.
            if (m1 == null || m2 == null)
            {
                return -1;
            }
            if (null == m1.Date)
            {
                return -1;
            }
            if (null == m2.Date)
            {
                return 1;
            }
            return m1.Date.CompareTo(m2.Date);
        }
    }
}
