/*
 * Script object for a document of pages, paired with its class object, which ThisClass returns and
 * whose NewInstance makes an empty document.
 */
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

        /// <summary>
        /// The pages of the document.
        /// </summary>
        public System.Collections.Generic.List<ObjetLangageGOO> Pages { get; } = new System.Collections.Generic.List<ObjetLangageGOO>();
    }

    public class DocumentCompositeClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new DocumentComposite();
        }
    }
}
