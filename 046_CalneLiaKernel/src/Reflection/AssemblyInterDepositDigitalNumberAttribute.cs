/*
 * Assembly-level attribute carrying a single string exposed as InterDepositDigitalNumber.
 */
using System;

namespace CalneLia.Kernel.Reflection
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AssemblyInterDepositDigitalNumberAttribute : Attribute
    {
        private string number;
               
        /// <summary>
        /// The parameterless form stores an empty string, so the property is not null unless null
        /// is passed explicitly.
        /// </summary>
        public AssemblyInterDepositDigitalNumberAttribute() : this(string.Empty)
        {
            
        }

        public AssemblyInterDepositDigitalNumberAttribute(string number)
        {
            this.number = number;
        }
              
        public string InterDepositDigitalNumber
        {
            get { return this.number; }
        }
        

    }
}
