/*
 * Gives the duration variable its class object: one shared VariableDureeClass reports type code
 * -30023 and builds a new VariableDuree on each NewInstance call.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A duration variable.
    /// </summary>
    public class VariableDuree : Variable
    {
        /// <summary>
        /// Created once for the type, so every instance's ThisClass returns this same object.
        /// </summary>
        public static VariableDureeClass variableDureeClass = new VariableDureeClass();

        public override CoalaClass ThisClass
        {
            get { return variableDureeClass; }
        }
    }

    public class VariableDureeClass : VariableClass
    {
        public override int _VarType()
        {
            return -30023;
        }

        public override object NewInstance()
        {
            return new VariableDuree();
        }
    }
}
