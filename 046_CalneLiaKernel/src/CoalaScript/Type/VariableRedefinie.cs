using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A variable that redefines another one.
    /// </summary>
    public class VariableRedefinie : Variable
    {
        public static VariableRedefinieClass variableRedefinieClass = new VariableRedefinieClass();

        public override CoalaClass ThisClass
        {
            get { return variableRedefinieClass; }
        }

        /// <summary>
        /// The declaration redefined.
        /// </summary>
        public Tiroir Source { get; set; }
    }

    public class VariableRedefinieClass : VariableClass
    {
        public override object NewInstance()
        {
            return new VariableRedefinie();
        }

        /// <summary>
        /// A redefinition of the declaration, named after it and put in the drawer.
        /// </summary>
        public Tiroir _Source_dans_(Tiroir source, Tiroir unTiroir)
        {
            VariableRedefinie v = (VariableRedefinie)_Nom_dans_(source.Nom, unTiroir);
            v.Source = source;
            return v;
        }
    }
}
