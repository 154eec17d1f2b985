using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>
    /// The dated values of a historised variable, kept as a list: the type code first, then for
    /// each date in rising order the date and the value. The value at a date is the last one set
    /// at or before it.
    /// </summary>
    public class Historique : CoalaCollection, IHistorique
    {
        public static HistoriqueClass historiqueClass = new HistoriqueClass();

        public Historique()
        {
            Add(0);
        }

        public Historique(int type)
        {
            Add(type);
        }

        public int NbDates()
        {
            return (Count - 1) / 2;
        }

        /// <summary>
        /// Date of the latest value, 0 with none.
        /// </summary>
        public int LastModified
        {
            get { return NbDates() == 0 ? 0 : (int)At_(NbDates() * 2); }
        }

        public int Type()
        {
            return (int)At_(1);
        }

        /// <summary>
        /// The value at a date; -1 asks for the latest one.
        /// </summary>
        public object ValeurDate_(int date)
        {
            object result = null;
            for (int i = 1; i <= NbDates(); i++)
            {
                if (date != -1 && (int)At_(i * 2) > date)
                    break;
                result = At_(i * 2 + 1);
            }
            return result;
        }

        /// <summary>
        /// Sets the value from a date on; with noFuture the values of later dates are dropped.
        /// </summary>
        public void ValeurDate_put_(int date, object valeur, bool noFuture)
        {
            int i = 1;
            while (i <= NbDates() && (int)At_(i * 2) < date)
                i++;
            if (i <= NbDates() && (int)At_(i * 2) == date)
                At_put_(i * 2 + 1, valeur);
            else
            {
                Insert(i * 2 - 1, valeur);
                Insert(i * 2 - 1, date);
            }
            if (noFuture)
                RemoveRange(i * 2 + 1, Count - (i * 2 + 1));
        }

        public bool EstNil()
        {
            return NbDates() == 0;
        }

        public CoalaCollection Copie()
        {
            return new CoalaCollection(this);
        }
    }

    public sealed class HistoriqueClass : CoalaClass
    {
        public override object NewInstance()
        {
            return new Historique();
        }
    }

    /// <summary>
    /// The date historised values are converted at, int.MinValue when none is set.
    /// </summary>
    public static class HistoriqueHelper
    {
        public static int DateConversionHistorique = int.MinValue;
    }
}
