/*
 * Binds the chart variable to one shared VariableGraphiqueClass, whose NewInstance yields a new
 * VariableGraphique on every call.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A chart variable.
    /// </summary>
    public class VariableGraphique : Variable
    {
        public static VariableGraphiqueClass variableGraphiqueClass = new VariableGraphiqueClass();

        public override CoalaClass ThisClass
        {
            get { return variableGraphiqueClass; }
        }
    }

    /// <summary>
    /// There is no _VarType override here, so the type code is whatever VariableClass returns.
    /// </summary>
    public class VariableGraphiqueClass : VariableClass
    {
        public override object NewInstance()
        {
            return new VariableGraphique();
        }
    }
}
