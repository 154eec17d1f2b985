/*
 * Pairs the money variable with a single shared class object that reports type code -30021 and
 * builds new VariableMoney instances.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// An amount of money variable.
    /// </summary>
    public class VariableMoney : Variable
    {
        /// <summary>
        /// Created once; each instance returns it from ThisClass rather than a copy.
        /// </summary>
        public static VariableMoneyClass variableMoneyClass = new VariableMoneyClass();

        public override CoalaClass ThisClass
        {
            get { return variableMoneyClass; }
        }
    }

    public class VariableMoneyClass : VariableClass
    {
        public override int _VarType()
        {
            return -30021;
        }

        public override object NewInstance()
        {
            return new VariableMoney();
        }
    }
}
