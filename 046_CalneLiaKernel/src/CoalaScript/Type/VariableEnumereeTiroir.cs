/*
 * Ties the variable-valued enumerated variable to a single shared class object that derives from
 * VariableEnumereeClass and creates VariableEnumereeTiroir instances.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// An enumerated variable whose values are variables.
    /// </summary>
    public class VariableEnumereeTiroir : VariableEnumeree
    {
        public static VariableEnumereeTiroirClass variableEnumereeTiroirClass = new VariableEnumereeTiroirClass();

        public override CoalaClass ThisClass
        {
            get { return variableEnumereeTiroirClass; }
        }
    }

    /// <summary>
    /// Overrides only NewInstance, so every other answer, the type code included, comes from
    /// VariableEnumereeClass.
    /// </summary>
    public class VariableEnumereeTiroirClass : VariableEnumereeClass
    {
        public override object NewInstance()
        {
            return new VariableEnumereeTiroir();
        }
    }
}
