/*
 * Declares the payroll establishment type with its class object: ThisClass returns the shared
 * static Etablissement2Class, and that object's NewInstance creates a new Etablissement2.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// An establishment of the payroll.
    /// </summary>
    public class Etablissement2 : ObjetLangageGOO
    {
        /// <summary>
        /// Created once and shared by every instance.
        /// </summary>
        public static Etablissement2Class etablissement2Class = new Etablissement2Class();

        public override CoalaClass ThisClass
        {
            get { return etablissement2Class; }
        }
    }

    public class Etablissement2Class : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Etablissement2();
        }
    }
}
