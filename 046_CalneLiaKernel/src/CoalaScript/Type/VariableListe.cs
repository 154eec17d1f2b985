using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A list variable.
    /// </summary>
    public class VariableListe : Variable
    {
        public static VariableListeClass variableListeClass = new VariableListeClass();

        public override CoalaClass ThisClass
        {
            get { return variableListeClass; }
        }

        /// <summary>
        /// Name of the class of the elements of the list.
        /// </summary>
        public string ClasseElements { get; set; }
    }

    public class VariableListeClass : VariableClass
    {
        public override object NewInstance()
        {
            return new VariableListe();
        }
    }
}
