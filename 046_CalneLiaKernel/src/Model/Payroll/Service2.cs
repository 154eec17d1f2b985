/*
 * Declares the payroll department type and its class object: every Service2 returns the static
 * Service2Class from ThisClass, and Service2Class.NewInstance makes a new Service2.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// A department of the payroll.
    /// </summary>
    public class Service2 : ObjetLangageGOO
    {
        public static Service2Class service2Class = new Service2Class();

        public override CoalaClass ThisClass
        {
            get { return service2Class; }
        }
    }

    public class Service2Class : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Service2();
        }
    }
}
