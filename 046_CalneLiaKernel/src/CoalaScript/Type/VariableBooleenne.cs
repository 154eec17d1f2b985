/*
 * Yes/no variable kind with its class object. ThisClass returns that object, whose NewInstance
 * makes a blank VariableBooleenne and whose _VarType returns a fixed code distinct from those of
 * the text, colour and date kinds.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A yes/no variable, which may hold variables of its own.
    /// </summary>
    public class VariableBooleenne : Variable
    {
        public static VariableBooleenneClass variableBooleenneClass = new VariableBooleenneClass();

        public override CoalaClass ThisClass
        {
            get { return variableBooleenneClass; }
        }
    }

    public class VariableBooleenneClass : VariableClass
    {
        public override int _VarType()
        {
            return -30008;
        }

        public override object NewInstance()
        {
            return new VariableBooleenne();
        }
    }
}
