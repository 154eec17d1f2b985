/*
 * Binds the multi-valued variable to one shared VariableMultipleClass, whose NewInstance yields a
 * new VariableMultiple on every call.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A variable holding several values.
    /// </summary>
    public class VariableMultiple : Variable
    {
        public static VariableMultipleClass variableMultipleClass = new VariableMultipleClass();

        public override CoalaClass ThisClass
        {
            get { return variableMultipleClass; }
        }
    }

    /// <summary>
    /// Without a _VarType override, the type code comes from VariableClass.
    /// </summary>
    public class VariableMultipleClass : VariableClass
    {
        public override object NewInstance()
        {
            return new VariableMultiple();
        }
    }
}
