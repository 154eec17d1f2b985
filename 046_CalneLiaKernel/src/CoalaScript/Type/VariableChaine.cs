/*
 * Text variable kind with its class object. ThisClass returns that object, whose NewInstance makes
 * a blank VariableChaine and whose _VarType returns a fixed code distinct from the other kinds'.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A text variable.
    /// </summary>
    public class VariableChaine : Variable
    {
        public static VariableChaineClass variableChaineClass = new VariableChaineClass();

        public override CoalaClass ThisClass
        {
            get { return variableChaineClass; }
        }
    }

    public class VariableChaineClass : VariableClass
    {
        public override int _VarType()
        {
            return -30007;
        }

        public override object NewInstance()
        {
            return new VariableChaine();
        }
    }
}
