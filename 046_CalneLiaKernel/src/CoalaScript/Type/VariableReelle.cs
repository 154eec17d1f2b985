/*
 * Gives the real-number variable a single shared class object, which answers type code -30006 and
 * creates a fresh VariableReelle each time NewInstance is called.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A real number variable.
    /// </summary>
    public class VariableReelle : Variable
    {
        /// <summary>
        /// Shared by all instances, so they report one and the same class.
        /// </summary>
        public static VariableReelleClass variableReelleClass = new VariableReelleClass();

        public override CoalaClass ThisClass
        {
            get { return variableReelleClass; }
        }
    }

    public class VariableReelleClass : VariableClass
    {
        public override int _VarType()
        {
            return -30006;
        }

        public override object NewInstance()
        {
            return new VariableReelle();
        }
    }
}
