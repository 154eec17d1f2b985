using CalneLia.Core.CloudConnector;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>
    /// A reference of the store to an object of another cluster, resolved on Get.
    /// </summary>
    public class ReferenceEs : Coala, IContext
    {
        public static ReferenceEsClass referenceEsClass = new ReferenceEsClass();

        private object objet;

        public ReferenceEs()
        {
        }

        public ReferenceEs(object objet)
        {
            this.objet = objet;
        }

        public object Get()
        {
            return objet;
        }

        /// <summary>
        /// The context name of the object referred to, when it is a context.
        /// </summary>
        public string ContextName
        {
            get { return (objet as IContext)?.ContextName; }
        }

        public override CoalaClass ThisClass
        {
            get { return referenceEsClass; }
        }
    }

    public sealed class ReferenceEsClass : CoalaClass
    {
        public override object NewInstance()
        {
            return new ReferenceEs();
        }
    }
}
