using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A document made of pages.
    /// </summary>
    public class DocumentComposite : ObjetLangageGOO
    {
        public static DocumentCompositeClass documentCompositeClass = new DocumentCompositeClass();

        public override CoalaClass ThisClass
        {
            get { return documentCompositeClass; }
        }
    }

    public class DocumentCompositeClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new DocumentComposite();
        }
    }
}
