/*
 * Gives the previous-period money variable one shared class object, which answers type code -30025
 * and creates a fresh VariableMonnaieDureeM1 for each NewInstance call.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// An amount of money variable over the previous period.
    /// </summary>
    public class VariableMonnaieDureeM1 : Variable
    {
        /// <summary>
        /// One object for the whole type, returned by ThisClass for every instance.
        /// </summary>
        public static VariableMonnaieDureeM1Class variableMonnaieDureeM1Class = new VariableMonnaieDureeM1Class();

        public override CoalaClass ThisClass
        {
            get { return variableMonnaieDureeM1Class; }
        }
    }

    public class VariableMonnaieDureeM1Class : VariableClass
    {
        public override int _VarType()
        {
            return -30025;
        }

        public override object NewInstance()
        {
            return new VariableMonnaieDureeM1();
        }
    }
}
