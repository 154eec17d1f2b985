/*
 * Pairs the object variable with one shared class object that reports type code -30027 and builds
 * new VariableObjet instances.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// An object variable.
    /// </summary>
    public class VariableObjet : Variable
    {
        /// <summary>
        /// Created once for the type; every instance's ThisClass returns this field.
        /// </summary>
        public static VariableObjetClass variableObjetClass = new VariableObjetClass();

        public override CoalaClass ThisClass
        {
            get { return variableObjetClass; }
        }
    }

    public class VariableObjetClass : VariableClass
    {
        public override int _VarType()
        {
            return -30027;
        }

        public override object NewInstance()
        {
            return new VariableObjet();
        }
    }
}
