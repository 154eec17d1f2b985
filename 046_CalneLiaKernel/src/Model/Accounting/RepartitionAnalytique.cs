/*
 * Declares the analytical split type and its class object, which refer to each other: ThisClass
 * yields the static RepartitionAnalytiqueClass, and RepartitionAnalytiqueClass.NewInstance yields
 * a new RepartitionAnalytique.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An analytical split of an amount.
    /// </summary>
    public class RepartitionAnalytique : ObjetLangageGOO
    {
        /// <summary>
        /// One object shared by every split.
        /// </summary>
        public static RepartitionAnalytiqueClass repartitionAnalytiqueClass = new RepartitionAnalytiqueClass();

        public override CoalaClass ThisClass
        {
            get { return repartitionAnalytiqueClass; }
        }
    }

    public class RepartitionAnalytiqueClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new RepartitionAnalytique();
        }
    }
}
