/*
 * Date variable kind with its class object. ThisClass returns that object, whose NewInstance makes
 * a blank VariableDate and whose _VarType returns a fixed code distinct from the other kinds'.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A date variable.
    /// </summary>
    public class VariableDate : Variable
    {
        public static VariableDateClass variableDateClass = new VariableDateClass();

        public override CoalaClass ThisClass
        {
            get { return variableDateClass; }
        }
    }

    public class VariableDateClass : VariableClass
    {
        public override int _VarType()
        {
            return -30022;
        }

        public override object NewInstance()
        {
            return new VariableDate();
        }
    }
}
