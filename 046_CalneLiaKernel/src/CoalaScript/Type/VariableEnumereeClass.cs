using System;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// Class object of the enumerated variables, whose values are texts taken from a list.
    /// </summary>
    public class VariableEnumereeClass : VariableClass
    {
        public override int _VarType()
        {
            return -30007;
        }

        public override Object NewInstance()
        {
            return new VariableEnumeree();
        }
    }
}
