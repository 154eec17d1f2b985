using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// What a formula runs on: the object, the date of the values, and the date the period
    /// starts at when one is given.
    /// </summary>
    public class ContexteExecution : Coala
    {
        public static ContexteExecutionClass contexteExecutionClass = new ContexteExecutionClass();

        public override CoalaClass ThisClass
        {
            get { return contexteExecutionClass; }
        }

        public ObjetGOO Objet { get; set; }

        private readonly CalneLia.Kernel.Core.CoalaType.CoalaDictionary objets = new CalneLia.Kernel.Core.CoalaType.CoalaDictionary();

        /// <summary>
        /// The objects the scripts reach by the number of their symbol.
        /// </summary>
        public void ObjetsAt_put_(int symbole, object objet)
        {
            objets.AtPut(symbole, objet);
        }

        public object ObjetsAt_(int symbole)
        {
            return objets.At_(symbole);
        }

        public int DateCourante { get; set; }

        /// <summary>
        /// Start date of the period, as text; null when none is given.
        /// </summary>
        public string DateInitialeTexte { get; set; }

        public string DateInitiale()
        {
            return DateInitialeTexte;
        }
    }

    public class ContexteExecutionClass : CoalaClass
    {
        public override object NewInstance()
        {
            return new ContexteExecution();
        }

        /// <summary>
        /// A fresh context.
        /// </summary>
        public ContexteExecution _NextContext()
        {
            return (ContexteExecution)NewInstance();
        }
    }
}
