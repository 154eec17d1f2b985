/*
 * Ties the array variable to one shared VariableTableauClass, whose NewInstance returns a new
 * VariableTableau on each call.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// An array variable.
    /// </summary>
    public class VariableTableau : Variable
    {
        public static VariableTableauClass variableTableauClass = new VariableTableauClass();

        public override CoalaClass ThisClass
        {
            get { return variableTableauClass; }
        }
    }

    /// <summary>
    /// No _VarType override, so the code returned is VariableClass's.
    /// </summary>
    public class VariableTableauClass : VariableClass
    {
        public override object NewInstance()
        {
            return new VariableTableau();
        }
    }
}
