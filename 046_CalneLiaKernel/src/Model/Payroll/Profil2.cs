/*
 * Declares the payroll profile type with its class object: ThisClass returns the shared static
 * Profil2Class, and its NewInstance creates a new Profil2.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// A payroll profile.
    /// </summary>
    public class Profil2 : ObjetLangageGOO
    {
        public static Profil2Class profil2Class = new Profil2Class();

        public override CoalaClass ThisClass
        {
            get { return profil2Class; }
        }
    }

    public class Profil2Class : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Profil2();
        }
    }
}
