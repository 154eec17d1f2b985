using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>
    /// An ordered collection that is saved with the object holding it.
    /// </summary>
    public class OrderedCollectionSauvee : CoalaCollection
    {
        public static OrderedCollectionSauveeClass orderedCollectionSauveeClass = new OrderedCollectionSauveeClass();
    }

    public sealed class OrderedCollectionSauveeClass : CoalaClass
    {
        public override object NewInstance()
        {
            return new OrderedCollectionSauvee();
        }
    }
}
