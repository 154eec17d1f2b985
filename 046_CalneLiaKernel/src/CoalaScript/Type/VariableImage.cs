/*
 * Gives the image variable one shared VariableImageClass, which reports type code -30030 and
 * creates a new VariableImage whenever NewInstance runs.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// An image variable.
    /// </summary>
    public class VariableImage : Variable
    {
        /// <summary>
        /// Shared by all instances, so they all report the same class object.
        /// </summary>
        public static VariableImageClass variableImageClass = new VariableImageClass();

        public override CoalaClass ThisClass
        {
            get { return variableImageClass; }
        }
    }

    public class VariableImageClass : VariableClass
    {
        public override int _VarType()
        {
            return -30030;
        }

        public override object NewInstance()
        {
            return new VariableImage();
        }
    }
}
