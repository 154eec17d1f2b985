/*
 * Colour variable kind with its class object. ThisClass returns that object, whose NewInstance
 * makes a blank VariableCouleur and whose _VarType returns a fixed code distinct from the other
 * kinds'.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A colour variable.
    /// </summary>
    public class VariableCouleur : Variable
    {
        public static VariableCouleurClass variableCouleurClass = new VariableCouleurClass();

        public override CoalaClass ThisClass
        {
            get { return variableCouleurClass; }
        }
    }

    public class VariableCouleurClass : VariableClass
    {
        public override int _VarType()
        {
            return -30033;
        }

        public override object NewInstance()
        {
            return new VariableCouleur();
        }
    }
}
