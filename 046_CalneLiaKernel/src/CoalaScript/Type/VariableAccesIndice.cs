/*
 * Variable kind for a read at an index of another variable, linked to its own class object.
 * ThisClass returns that object, and its NewInstance makes a blank VariableAccesIndice; it does
 * not override _VarType.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A variable read at an index of another.
    /// </summary>
    public class VariableAccesIndice : Variable
    {
        public static VariableAccesIndiceClass variableAccesIndiceClass = new VariableAccesIndiceClass();

        public override CoalaClass ThisClass
        {
            get { return variableAccesIndiceClass; }
        }
    }

    public class VariableAccesIndiceClass : VariableClass
    {
        public override object NewInstance()
        {
            return new VariableAccesIndice();
        }
    }
}
