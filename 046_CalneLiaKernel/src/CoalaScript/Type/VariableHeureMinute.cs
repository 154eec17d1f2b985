/*
 * Pairs the time-of-day variable with one shared class object that answers type code -30032 and
 * builds new VariableHeureMinute instances.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A time of day variable.
    /// </summary>
    public class VariableHeureMinute : Variable
    {
        /// <summary>
        /// A single instance for the type; ThisClass returns it for every variable.
        /// </summary>
        public static VariableHeureMinuteClass variableHeureMinuteClass = new VariableHeureMinuteClass();

        public override CoalaClass ThisClass
        {
            get { return variableHeureMinuteClass; }
        }
    }

    public class VariableHeureMinuteClass : VariableClass
    {
        public override int _VarType()
        {
            return -30032;
        }

        public override object NewInstance()
        {
            return new VariableHeureMinute();
        }
    }
}
