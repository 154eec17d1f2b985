/*
 * Gives the previous-period duration variable one shared class object, which reports type code
 * -30024 and creates a fresh VariableDureeM1 each time NewInstance is called.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A duration variable over the previous period.
    /// </summary>
    public class VariableDureeM1 : Variable
    {
        /// <summary>
        /// One object for the whole type; every instance hands back this field from ThisClass.
        /// </summary>
        public static VariableDureeM1Class variableDureeM1Class = new VariableDureeM1Class();

        public override CoalaClass ThisClass
        {
            get { return variableDureeM1Class; }
        }
    }

    public class VariableDureeM1Class : VariableClass
    {
        public override int _VarType()
        {
            return -30024;
        }

        public override object NewInstance()
        {
            return new VariableDureeM1();
        }
    }
}
